using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs the SQL of the step on the SQL Server of the step, through the ODBC driver named
    /// "SQL Server" and the suite's SQL Server driver (PaseoSQLServer).
    /// </summary>
    public class DatabaseQuerySQLServerTask : DatabaseQueryBaseTask
    {
        public const string WRAPPER_ID = "446a2eb0-1286-47fb-b2ec-1dba5399cd77";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override string BuildConnectionString()
        {
            return this.BuildOdbcConnectionString("SQL Server");
        }

        protected override DataTable ExecuteQuery(DbConnection connection, string query)
        {
            DataSet result = new PaseoSQLServer().QueryExecute(query, (OdbcConnection)connection);
            return result.Tables["QueryTableID"];
        }
    }
}
