using System;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs a SQL Server stored procedure of the step with its parameter table, its return value
    /// included, through the ODBC driver named "SQL Server" (ODBC call escape).
    /// </summary>
    public class DatabaseStoredProcedureSQLServerTask : DatabaseStoredProcedureBaseTask
    {
        public const string WRAPPER_ID = "3318ca28-e759-4f0c-92cb-6318b5f1aad0";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override string BuildConnectionString()
        {
            return this.BuildOdbcConnectionString("SQL Server");
        }
    }
}
