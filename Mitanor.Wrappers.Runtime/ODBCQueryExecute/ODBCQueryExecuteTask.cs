using System;
using System.Data;
using System.IO;
using System.Text;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs the SQL of the step on its ODBC data source: the text of SqlTextQuery (SqlUseTextQuery)
    /// or the content of the file SqlFileNameQuery (SqlUseFileNameQuery), as given. The rows it
    /// returns go into the step's result table.
    /// </summary>
    public class ODBCQueryExecuteTask : ODBCBaseTask
    {
        public const string WRAPPER_ID = "363d37d8-4082-478c-b8da-aa6bbe157b54";

        private bool useFileQuery;
        private string fileNameQuery = string.Empty;
        private string textQuery = string.Empty;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            this.useFileQuery = this.ReadBoolean("SqlUseFileNameQuery");
            bool useTextQuery = this.ReadBoolean("SqlUseTextQuery");
            if (this.useFileQuery)
                this.fileNameQuery = this.Resolve("SqlFileNameQuery").Trim();
            else if (useTextQuery)
                this.textQuery = this.Resolve("SqlTextQuery");
            else
                this.AddMissing("SqlTextQuery");
            this.ReadResultTableProperties();
        }

        protected override void Run(PaseoDatabaseManager manager)
        {
            // The query file is read when the task runs (in the system's default encoding, or the
            // one its byte order mark gives).
            string query = this.useFileQuery ? File.ReadAllText(this.fileNameQuery, Encoding.Default) : this.textQuery;
            if (query.Trim().Length == 0)
                throw new ArgumentException(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    this.useFileQuery ? "SqlFileNameQuery" : "SqlTextQuery", resMgr.GetRessource("Wrappers.Messages.IsMissing")));
            DataSet result = manager.QueryExecute(query);
            DataTable rows = result == null ? null : result.Tables["QueryTableID"];
            this.AddInformation(string.Format("{0} row(s) returned.", rows == null ? 0 : rows.Rows.Count));
            this.WriteResultTable(rows);
        }
    }
}
