using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using File = System.IO.File;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs the SQL of the step on its connection: the text of SqlTextQuery (SqlUseTextQuery) or
    /// the content of the file SqlFileNameQuery (SqlUseFileNameQuery), as given. The rows it
    /// returns go through the step's output mapping (one output row per result row, each column's
    /// value under the column's name) when the step maps its outputs.
    /// </summary>
    public class DatabaseQueryBaseTask : DatabaseBaseTask
    {
        protected bool useFileQuery;
        protected string fileNameQuery = string.Empty;
        protected bool useTextQuery;
        protected string textQuery = string.Empty;

        protected override void ReadProperties()
        {
            this.useFileQuery = this.ReadBoolean("SqlUseFileNameQuery");
            this.useTextQuery = this.ReadBoolean("SqlUseTextQuery");
            if (this.useFileQuery)
                this.fileNameQuery = this.Resolve("SqlFileNameQuery").Trim();
            else if (this.useTextQuery)
                this.textQuery = this.Resolve("SqlTextQuery");
            else
                this.AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "SqlTextQuery", resMgr.GetRessource("Wrappers.Messages.IsMissing")));
        }

        /// <summary>
        /// The SQL to run: the query file is read when the task runs (in the system's default
        /// encoding, or the one its byte order mark gives).
        /// </summary>
        protected string GetQuery()
        {
            string query = this.useFileQuery ? File.ReadAllText(this.fileNameQuery, Encoding.Default) : this.textQuery;
            if (query.Trim().Length == 0)
                throw new ArgumentException(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    this.useFileQuery ? "SqlFileNameQuery" : "SqlTextQuery", resMgr.GetRessource("Wrappers.Messages.IsMissing")));
            return query;
        }

        protected override void Run()
        {
            string query = this.GetQuery();
            using (DbConnection connection = this.OpenConnection())
            {
                DataTable result = this.ExecuteQuery(connection, query);
                int rows = result == null ? 0 : result.Rows.Count;
                this.AddInformation(string.Format("{0} row(s) returned.", rows));
                if (result != null)
                    this.WriteOutputRows(result);
            }
        }

        /// <summary>
        /// Runs the query and gives the rows of its first result (none for a statement that
        /// returns no rows).
        /// </summary>
        protected virtual DataTable ExecuteQuery(DbConnection connection, string query)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = query;
                command.CommandTimeout = 0;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable("QueryTableID");
                    table.Load(reader);
                    if (reader.RecordsAffected >= 0)
                        this.AddInformation(string.Format("{0} row(s) affected.", reader.RecordsAffected));
                    return table;
                }
            }
        }

        /// <summary>
        /// One output row per result row, when the outputs of the step are mapped.
        /// </summary>
        protected void WriteOutputRows(DataTable result)
        {
            if (!this.outputActivated || this.outputTable == null)
                return;
            foreach (DataRow row in result.Rows)
            {
                Hashtable values = new Hashtable();
                foreach (DataColumn column in result.Columns)
                    values[column.ColumnName] = row.IsNull(column) ? string.Empty : Convert.ToString(row[column], System.Globalization.CultureInfo.InvariantCulture);
                OutputRows.Add(this.scenario, this.outputTable, values);
            }
        }
    }
}
