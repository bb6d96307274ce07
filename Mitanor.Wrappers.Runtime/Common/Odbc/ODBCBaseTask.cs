using System;
using System.Data;
using System.Globalization;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Run protocol and data source of the ODBC tasks, from the step's properties written by
    /// frmODBCBase: the data source name (DataSourceName, one of the machine's ODBC DSNs), the login
    /// OdbcLogin/OdbcPassword when OdbcSecured (otherwise the DSN's own), the connection timeout in
    /// seconds (OdbcConnectionTimeout) and, for the tasks that read rows, the scenario table that
    /// receives them (UseResultTable, ResultTableName). The data source goes through the suite's
    /// PaseoDatabaseManager, which picks its driver from the DSN's driver name. The task is
    /// Initialized only when every property read; Execute runs the job on the task thread and ends
    /// in Complete, or in Error with the message in the log and in ReturnCode/ReturnMessage.
    /// </summary>
    public class ODBCBaseTask : ConnectionBaseTask
    {
        protected string dataSourceName = string.Empty;
        protected bool secured;
        protected string login = string.Empty;
        protected string password = string.Empty;
        protected int connectionTimeout = PaseoDatabaseManager.DEFAULT_ODBC_CONNECTION_TIMEOUT;
        protected bool useResultTable;
        protected string resultTableName = string.Empty;

        protected override void ReadConnectionProperties()
        {
            this.dataSourceName = this.Resolve("DataSourceName").Trim();
            if (this.dataSourceName.Length == 0)
                this.AddMissing("DataSourceName");
            this.secured = this.ReadBoolean("OdbcSecured");
            if (this.secured)
            {
                this.login = this.Resolve("OdbcLogin");
                this.password = this.Resolve("OdbcPassword");
            }
            string timeout = this.Resolve("OdbcConnectionTimeout").Trim();
            if (timeout.Length > 0 && (!int.TryParse(timeout, out this.connectionTimeout) || this.connectionTimeout < 0))
                this.AddError(string.Format("OdbcConnectionTimeout: '{0}' is not a number of seconds", timeout));
        }

        /// <summary>
        /// Reads the result table of the step (UseResultTable, ResultTableName), for the tasks that
        /// return rows.
        /// </summary>
        protected void ReadResultTableProperties()
        {
            this.useResultTable = this.ReadBoolean("UseResultTable");
            if (this.useResultTable)
            {
                this.resultTableName = this.Resolve("ResultTableName").Trim();
                if (this.resultTableName.Length == 0)
                    this.AddMissing("ResultTableName");
            }
        }

        /// <summary>
        /// Does the job on an open data source. Throwing ends the run in Error.
        /// </summary>
        protected virtual void Run(PaseoDatabaseManager manager)
        {
        }

        /// <summary>
        /// Opens the data source for the job and closes it after.
        /// </summary>
        protected override void Run()
        {
            PaseoDatabaseManager manager = this.OpenDataSource();
            try
            {
                this.Run(manager);
            }
            finally
            {
                manager.Close();
            }
        }

        /// <summary>
        /// The step's data source, connected with its login and timeout.
        /// </summary>
        protected PaseoDatabaseManager OpenDataSource()
        {
            PaseoDataSourceName source = PaseoODBCManager.GetDataSourceName(this.dataSourceName);
            if (source == null)
                throw new ArgumentException(string.Format("The ODBC data source '{0}' does not exist.", this.dataSourceName));
            if (this.secured)
            {
                source.UserID = this.login;
                source.Password = this.password;
            }
            PaseoDatabaseManager manager = new PaseoDatabaseManager(source);
            manager.ConnectionTimeout = this.connectionTimeout;
            manager.Open();
            this.AddDebugInformation(string.Format("Connected to the ODBC data source {0} ({1})", source.Name, source.Driver));
            return manager;
        }

        /// <summary>
        /// Puts the rows of a result into the scenario table named by ResultTableName, when the step
        /// asks for it: the table is created with the result's columns if the scenario has none of
        /// that name, otherwise emptied and given the columns it lacks; each cell is set by column
        /// name.
        /// </summary>
        protected void WriteResultTable(DataTable result)
        {
            if (!this.useResultTable || result == null)
                return;
            Table table = this.scenario.Tables[this.resultTableName];
            if (table == null)
            {
                table = new Table(this.resultTableName);
                this.scenario.Tables.Add(table);
            }
            table.ClearAllRows();
            foreach (DataColumn column in result.Columns)
            {
                if (!table.Columns.ContainsKey(column.ColumnName))
                    table.Columns.Add(new Column(column.ColumnName, Column.ToColumnType(column.DataType)));
            }
            DateTimeConvertor dates = new DateTimeConvertor();
            foreach (DataRow row in result.Rows)
            {
                Row target = table.AddNewRow();
                foreach (DataColumn column in result.Columns)
                {
                    object value = row[column];
                    string text;
                    if (value == DBNull.Value)
                        text = string.Empty;
                    else if (value is DateTime)
                        text = dates.FormatDate((DateTime)value);
                    else
                        text = Convert.ToString(value, CultureInfo.InvariantCulture);
                    target.SetCellValue(column.ColumnName, text);
                }
            }
            this.AddInformation(string.Format("{0} row(s) written to the table {1}.", result.Rows.Count, this.resultTableName));
        }
    }
}
