/*
 * Checks the ODBC tasks and the database manager against a live data source. Execute sets up
 * tables and functions with raw SQL. Step returns a runner already pointed at the DSN; each test
 * runs a task, reads its return properties or result table, then changes single properties to
 * force errors. For stored procedures, the procedure list is read once through
 * PaseoDatabaseManager, and Parameters turns one entry into the parameter table that the step
 * refers to by ID.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using File = System.IO.File;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Odbc
{
    /// <summary>
    /// The ODBC tasks against the data source of scripts/services/odbc.sh: the system DSN
    /// "mitanor_odbc" (unixODBC, driver "PostgreSQL Unicode") on the PostgreSQL server of
    /// 127.0.0.1, holding the login mitanor/mitanor.
    /// </summary>
    public class OdbcTasksTests
    {
        /// <summary>
        /// Opens a fresh connection from the DSN alone on each call and disposes it afterwards.
        /// Callers pass several statements joined by semicolons and rely on the data source running
        /// them all as one command.
        /// </summary>
        private static void Execute(string sql)
        {
            using (OdbcConnection connection = new OdbcConnection("dsn=mitanor_odbc;"))
            using (OdbcCommand command = new OdbcCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A step with the data source properties frmODBCBase creates.
        /// </summary>
        private static FileTaskRunner Step()
        {
            // With OdbcSecured false and an empty login, the first connection check still
            // succeeds, so the login stored with the data source is the one used. The result table
            // name matches the "Result" table the query test reads. The caller owns the runner and
            // disposes it.
            return new FileTaskRunner("Odbc").Set("DataSourceName", "\"mitanor_odbc\"").Set("OdbcSecured", "false")
                .Set("OdbcLogin", "\"\"").Set("OdbcPassword", "\"\"").Set("OdbcConnectionTimeout", "5")
                .Set("UseResultTable", "true").Set("ResultTableName", "\"Result\"");
        }

        [Fact]
        public void ConnectionCheckOpensTheDataSourceAndReportsARefusedLogin()
        {
            using (FileTaskRunner runner = Step())
            {
                runner.Completes(new ODBCConnectionCheckTask());
                Assert.Equal("0", runner["ReturnCode"]);

                runner.Set("OdbcSecured", "true").Set("OdbcLogin", "\"mitanor\"").Set("OdbcPassword", "\"wrong\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ODBCConnectionCheckTask()));
                // A refused login gives ReturnCode "1" and the driver's own text in ReturnMessage,
                // where success gave "0".
                Assert.Equal("1", runner["ReturnCode"]);
                Assert.Contains("password authentication failed", runner["ReturnMessage"]);

                runner.Set("DataSourceName", "\"mitanor_nosuchdsn\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ODBCConnectionCheckTask()));
                Assert.Contains("mitanor_nosuchdsn", runner["ReturnMessage"]);
            }
        }

        [Fact]
        public void TablesColumnsAndPrimaryKeysOfTheDataSourceAreListed()
        {
            Execute("DROP TABLE IF EXISTS odbc_listed; CREATE TABLE odbc_listed(id int PRIMARY KEY, name text)");
            PaseoDatabaseManager manager = new PaseoDatabaseManager(PaseoODBCManager.GetDataSourceName("mitanor_odbc"));
            manager.Open();
            Assert.Contains("odbc_listed", manager.GetTableList().ConvertAll(t => t.Name));
            Dictionary<string, PaseoSQLColumnInfo> columns = manager.GetColumnsInfo("odbc_listed");
            manager.Close();
            // Keys are compared as a sequence, so the columns must come back in declaration order.
            Assert.Equal(new[] { "id", "name" }, columns.Keys);
            Assert.True(columns["id"].PrimaryKey);
            Assert.False(columns["name"].PrimaryKey);

            // The manager is never opened here; the refused login is expected to surface from
            // GetTableList as exactly DatabaseDriverException, since Assert.Throws rejects
            // subclasses.
            PaseoDataSourceName refused = new PaseoDataSourceName("mitanor_odbc", "mitanor", "wrong", "", "PostgreSQL Unicode");
            Assert.Throws<DatabaseDriverException>(() => new PaseoDatabaseManager(refused).GetTableList());
        }

        [Fact]
        public void QueryRowsGoToTheResultTable()
        {
            // Rows are inserted as 2 then 1, so only the ORDER BY puts Anne first.
            Execute("DROP TABLE IF EXISTS odbc_query; CREATE TABLE odbc_query(id int, name text); INSERT INTO odbc_query VALUES (2, 'Bob'), (1, 'Anne')");
            using (FileTaskRunner runner = Step())
            {
                runner.Set("SqlUseFileNameQuery", "false").Set("SqlFileNameQuery", "\"\"").Set("SqlUseTextQuery", "true")
                    .Set("SqlTextQuery", "\"SELECT id, name FROM odbc_query ORDER BY id\"");
                runner.Completes(new ODBCQueryExecuteTask());
                Table result = runner.Scenario.Tables["Result"];
                // The int column is expected to come back typed Numeric, while cell values are
                // still read as text.
                Assert.Equal(ColumnType.Numeric, result.Columns["id"].Type);
                Assert.Equal(new[] { "1", "Anne", "2", "Bob" }, new[] { result.Rows[0].GetCellValue("id"), result.Rows[0].GetCellValue("name"),
                    result.Rows[1].GetCellValue("id"), result.Rows[1].GetCellValue("name") });

                // The query file is read when the task runs; the table is filled again, not added to.
                File.WriteAllText(runner.PathOf("query.sql"), "SELECT name FROM odbc_query WHERE id = 2");
                // SqlUseTextQuery is still true; the single "Bob" row shows that the file query is
                // the one that runs.
                runner.Set("SqlUseFileNameQuery", "true").Set("SqlFileNameQuery", runner.Quoted("query.sql"));
                runner.Completes(new ODBCQueryExecuteTask());
                Assert.Single(result.Rows);
                Assert.Equal("Bob", result.Rows[0].GetCellValue("name"));

                runner.Set("SqlFileNameQuery", runner.Quoted("missing.sql"));
                Assert.Equal(PaseoStatus.Error, runner.Run(new ODBCQueryExecuteTask()));
                Assert.Contains("missing.sql", runner["ReturnMessage"]);
            }
        }

        /// <summary>
        /// The parameter table of a stored procedure step, filled from the data source's procedure
        /// list as frmODBCStoredProcedureExecute fills it (name, type, direction, value, output
        /// property, ODBC type, size), with the values given to the inputs.
        /// </summary>
        private static void Parameters(FileTaskRunner runner, List<PaseoSQLStoredProcedure> procedures, string name, params string[] inputs)
        {
            // Seven text columns, in the order the loop below fills them by index.
            Table table = new Table();
            table.SystemTable = true;
            foreach (string column in new[] { "ParameterName", "ParameterType", "ParameterDirection", "ParameterValue", "ParameterNameOutput", "ParameterDatasetType", "ParameterSize" })
                table.Columns.Add(new Column(column, ColumnType.Text));
            // Position in inputs: only Input parameters take the next value, so inputs must follow
            // the procedure's input order.
            int input = 0;
            // Find returns null for an unknown name, which makes this loop throw before any row is
            // added.
            foreach (PaseoSQLColumn parameter in procedures.Find(p => p.Name == name).Parameters)
            {
                bool output = parameter.Direction != ParameterDirection.Input;
                // Outputs get an empty value and an output property named SP_ plus the parameter
                // name. Direction and ODBC type are stored as lowercased enum names, so
                // ParameterDirection.ReturnValue becomes "returnvalue".
                string[] cells = { parameter.Name, parameter.Type, parameter.Direction.ToString().ToLower(), output ? "" : inputs[input++],
                    output ? "SP_" + parameter.Name : "", parameter.OdbcType.ToString().ToLower(), parameter.Size.ToString() };
                Row row = table.AddNewRow();
                for (int i = 0; i < cells.Length; i++)
                    row.SetCellValue(i, cells[i]);
            }
            // Fails when more inputs are given than the procedure has input parameters; too few
            // would already have thrown inside the loop.
            Assert.Equal(inputs.Length, input);
            runner.Scenario.Tables.Add(table);
            runner.Set("StoredProcedureParametersTableId", table.ID.ToString()).Set("SqlStoredProcedureName", name);
        }

        [Fact]
        public void ListedStoredProceduresRunAndTheirOutputsBecomeProperties()
        {
            // odbc_addup has two inputs and two OUT parameters, and odbc_twice returns a plain
            // int. CREATE OR REPLACE keeps reruns working.
            Execute("CREATE OR REPLACE FUNCTION odbc_addup(a int, b int, OUT total int, OUT label text) AS $$ SELECT a + b, 'sum' $$ LANGUAGE sql;"
                + "CREATE OR REPLACE FUNCTION odbc_twice(n int) RETURNS int AS $$ SELECT 2 * n $$ LANGUAGE sql");
            PaseoDatabaseManager manager = new PaseoDatabaseManager(PaseoODBCManager.GetDataSourceName("mitanor_odbc"));
            manager.Open();
            List<PaseoSQLStoredProcedure> procedures = manager.GetStoredProcedureList();
            manager.Close();

            using (FileTaskRunner runner = Step())
            {
                // The second input is an expression: "2 + 3" gives 5, so total is 4 + 5 = 9 and
                // label is "sum".
                Parameters(runner, procedures, "odbc_addup", "4", "2 + 3");
                runner.Completes(new ODBCStoredProcedureExecuteTask());
                Assert.Equal(new[] { "9", "sum" }, new[] { runner["SP_total"], runner["SP_label"] });
                // The outputs are also written to the Result table, under the OUT parameter's
                // name.
                Assert.Equal("sum", runner.Scenario.Tables["Result"].Rows[0].GetCellValue("label"));
            }
            using (FileTaskRunner runner = Step())
            {
                // The list gives the return value after the arguments; the call takes it first.
                Parameters(runner, procedures, "odbc_twice", "21");
                runner.Completes(new ODBCStoredProcedureExecuteTask());
                // The return value lands in SP_RETURN_VALUE: 2 × 21 = 42.
                Assert.Equal("42", runner["SP_RETURN_VALUE"]);

                // Only the name changes; odbc_twice's parameter table stays, and the unknown
                // procedure ends the step in Error.
                runner.Set("SqlStoredProcedureName", "odbc_nosuchprocedure");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ODBCStoredProcedureExecuteTask()));
            }
        }
    }
}
