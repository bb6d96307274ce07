/*
 * Runs the database step types against live local servers. Step builds a FileTaskRunner holding
 * the connection properties that a database form writes, and each test adds query, stored
 * procedure or bulk copy properties to it. Completes or Run then executes a runtime task and
 * exposes its status and resulting properties through the runner. Execute and Scalar prepare and
 * read tables directly over ODBC, so each test first recreates the objects it uses. The SQL Server
 * and Oracle tasks are pointed at the same port 5432 as the PostgreSQL tasks. The form tests set
 * and call private members of the design forms through reflection.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using File = System.IO.File;
using Janus.Windows.EditControls;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Design;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Database
{
    /// <summary>
    /// The database tasks against the servers of scripts/services/database.sh: PostgreSQL and
    /// MariaDB on 127.0.0.1 (database and user "mitanor"), SQL Server and Oracle through their
    /// ODBC stand-ins (stubs/SQLServer, stubs/Oracle), which hand on to the PostgreSQL server.
    /// </summary>
    public class DatabaseTasksTests
    {
        /// <summary>
        /// Used by Execute and Scalar to prepare and check tables outside the tasks under test; the
        /// MariaDB string only serves the MySQL procedure test.
        /// </summary>
        private const string PostgreSQL = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Database=mitanor;Uid=mitanor;Pwd=mitanor";
        private const string MariaDB = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=mitanor;Uid=mitanor;Pwd=mitanor";

        /// <summary>
        /// Runs a statement that returns no rows; one string can hold several statements separated
        /// by semicolons, as the table setups here do.
        /// </summary>
        private static void Execute(string connectionString, string sql)
        {
            using (OdbcConnection connection = new OdbcConnection(connectionString))
            using (OdbcCommand command = new OdbcCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static string Scalar(string sql)
        {
            using (OdbcConnection connection = new OdbcConnection(PostgreSQL))
            using (OdbcCommand command = new OdbcCommand(sql, connection))
            {
                connection.Open();
                // Convert.ToString turns a null or database NULL result into an empty string and a
                // count into its decimal text, so results are compared as strings.
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// A step with the connection properties frmDatabaseBase creates.
        /// </summary>
        private static FileTaskRunner Step(string port, string password = "mitanor")
        {
            // Values are formulas as the forms store them: text is wrapped in quotes, while
            // booleans and the port are written bare. UseConnectionString false makes the task
            // build its connection from the separate fields.
            return new FileTaskRunner("Database").Set("UseConnectionString", "false").Set("ConnectionString", "\"\"")
                .Set("DatabaseServerName", "\"127.0.0.1\"").Set("DatabaseServerPort", port)
                .Set("AuthenticationMode", "\"DatabaseAuthentication\"").Set("DatabaseLogin", "\"mitanor\"")
                .Set("DatabasePassword", "\"" + password + "\"").Set("DefaultDatabaseName", "\"mitanor\"");
        }

        [Fact]
        public void ConnectionChecksReachTheServerAndReportARefusedLogin()
        {
            // The same connection properties are checked first by the PostgreSQL task and then by
            // the Oracle task before only the password is changed.
            using (FileTaskRunner runner = Step("5432"))
            {
                runner.Completes(new DatabaseConnectionCheckPostgreSQLTask());
                runner.Completes(new DatabaseConnectionCheckOracleTask());

                // Only the password differs, so the error message must come from the server
                // refusing the login.
                runner.Set("DatabasePassword", "\"wrong\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new DatabaseConnectionCheckPostgreSQLTask()));
                Assert.Contains("password authentication failed", runner["ReturnMessage"]);
            }
            using (FileTaskRunner runner = Step("5432"))
            {
                // With UseConnectionString true the task uses this string, and the unknown
                // database name it gives must appear in the error message.
                runner.Set("UseConnectionString", "true").Set("ConnectionString", "\"Host=127.0.0.1;Username=mitanor;Password=mitanor;Database=nosuchdb\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new DatabaseConnectionCheckPostgreSQLTask()));
                Assert.Contains("nosuchdb", runner["ReturnMessage"]);
            }
        }

        [Fact]
        public void SqlServerQueryRowsGoToTheMappedTable()
        {
            // Rows are inserted out of id order, so it is the ORDER BY in the step's query, not
            // insertion order, that decides the mapped rows.
            Execute(PostgreSQL, "DROP TABLE IF EXISTS mitanor_query; CREATE TABLE mitanor_query(id int, name text); INSERT INTO mitanor_query VALUES (2, 'Bob'), (1, 'Anne')");
            using (FileTaskRunner runner = Step("5432"))
            {
                runner.Set("SqlUseFileNameQuery", "false").Set("SqlFileNameQuery", "\"\"").Set("SqlUseTextQuery", "true")
                    .Set("SqlTextQuery", "\"SELECT id, name FROM mitanor_query ORDER BY id\"").Set("OutputActivated", "true");
                // MapOutputs returns the scenario table that receives the query's id and name
                // columns through OutputTableId.
                Table target = runner.MapOutputs("OutputTableId", "id", "name");

                runner.Completes(new DatabaseQuerySQLServerTask());
                // Cells come back as text, sorted by the ORDER BY: id 1 with Anne first, then 2
                // with Bob.
                Assert.Equal(new[] { "1", "Anne", "2", "Bob" }, new[] { target.Rows[0].GetCellValue("id"), target.Rows[0].GetCellValue("name"),
                    target.Rows[1].GetCellValue("id"), target.Rows[1].GetCellValue("name") });

                // The query file is read when the task runs.
                File.WriteAllText(runner.PathOf("query.sql"), "DELETE FROM mitanor_query WHERE id = 2");
                // SqlUseFileNameQuery switches the source from the text query to the file, whose
                // name is quoted like any text formula.
                runner.Set("SqlUseFileNameQuery", "true").Set("SqlFileNameQuery", runner.Quoted("query.sql"));
                runner.Completes(new DatabaseQuerySQLServerTask());
                // The delete left only id 1, so the count read directly from the server is 1.
                Assert.Equal("1", Scalar("SELECT count(*) FROM mitanor_query"));

                runner.Set("SqlFileNameQuery", runner.Quoted("missing.sql"));
                // A query file that does not exist gives Error status and a message that names the
                // file.
                Assert.Equal(PaseoStatus.Error, runner.Run(new DatabaseQuerySQLServerTask()));
                Assert.Contains("missing.sql", runner["ReturnMessage"]);
            }
        }

        /// <summary>
        /// The parameter table of a stored procedure step, as PaseoStoredProcedureParametersManager
        /// fills it: name, type, direction, value, output property, DbType, size.
        /// </summary>
        private static void Parameters(FileTaskRunner runner, string name, string schema, params string[][] rows)
        {
            Table table = new Table("Parameters");
            table.SystemTable = true;
            // Rows are filled by column index, so these seven names must stay in the order that
            // every row array passed to Parameters uses.
            foreach (string column in new[] { "ParameterName", "ParameterType", "ParameterDirection", "ParameterValue", "ParameterNameOutput", "ParameterDatasetType", "ParameterSize" })
                table.Columns.Add(new Column(column, ColumnType.Text));
            foreach (string[] cells in rows)
            {
                Row row = table.AddNewRow();
                for (int i = 0; i < cells.Length; i++)
                    row.SetCellValue(i, cells[i]);
            }
            runner.Scenario.Tables.Add(table);
            // The step refers to the parameter table only through its ID, which the task resolves
            // against the scenario's tables.
            runner.Set("StoredProcedureParametersTableId", table.ID.ToString()).Set("SqlStoredProcedureName", name).Set("SqlStoredProcedureSchema", schema);
        }

        [Fact]
        public void PostgreSQLFunctionOutputsBecomeProperties()
        {
            Execute(PostgreSQL, "CREATE OR REPLACE FUNCTION mitanor_addup(a int, b int, OUT total int, OUT label text) AS $$ SELECT a + b, 'sum' $$ LANGUAGE sql");
            using (FileTaskRunner runner = Step("5432"))
            {
                // Input values are formulas: 2 + 3 resolves to 5, so total is 4 + 5 = 9. The
                // output rows name SP_total and SP_label as the properties that receive the
                // results.
                Parameters(runner, "mitanor_addup", "public",
                    new[] { "a", "integer", "input", "4", "", "int32", "0" },
                    new[] { "b", "integer", "input", "2 + 3", "", "int32", "0" },
                    new[] { "total", "integer", "output", "", "SP_total", "int32", "0" },
                    new[] { "label", "text", "output", "", "SP_label", "string", "0" });
                runner.Completes(new DatabaseStoredProcedurePostgreSQLTask());
                Assert.Equal(new[] { "9", "sum" }, new[] { runner["SP_total"], runner["SP_label"] });
                // The int32 DbType of an output parameter gives its property the Numeric type.
                Assert.Equal(PaseoCustomType.Numeric, runner.Step.Properties["SP_total"].Type);
            }
        }

        [Fact]
        public void MySQLProcedureOutputBecomesAPropertyAndAnUnknownProcedureFails()
        {
            // Here the parameter names carry an @ prefix and the schema is the database name; 40 +
            // 2 gives 42.
            Execute(MariaDB, "CREATE OR REPLACE PROCEDURE mitanor_addup(IN a INT, IN b INT, OUT total INT) BEGIN SET total = a + b; END");
            using (FileTaskRunner runner = Step("3306"))
            {
                Parameters(runner, "mitanor_addup", "mitanor",
                    new[] { "@a", "int32", "input", "40", "", "int32", "0" },
                    new[] { "@b", "int32", "input", "2", "", "int32", "0" },
                    new[] { "@total", "int32", "output", "", "SP_total", "int32", "0" });
                runner.Completes(new DatabaseStoredProcedureMySQLTask());
                Assert.Equal("42", runner["SP_total"]);

                // Only the procedure name changes, so the Error comes from the server not finding
                // it.
                runner.Set("SqlStoredProcedureName", "mitanor_nosuchprocedure");
                Assert.Equal(PaseoStatus.Error, runner.Run(new DatabaseStoredProcedureMySQLTask()));
            }
        }

        [Fact]
        public void SqlServerAndOracleProceduresRunThroughOdbc()
        {
            // One script creates a scalar function for the SQL Server case and a function with an
            // OUT parameter under its own schema for the Oracle case.
            Execute(PostgreSQL, "CREATE OR REPLACE FUNCTION mitanor_twice(n int) RETURNS int AS $$ SELECT 2 * n $$ LANGUAGE sql;"
                + "CREATE SCHEMA IF NOT EXISTS mitanor_pkg;"
                + "CREATE OR REPLACE FUNCTION mitanor_pkg.greet(who varchar, OUT greeting varchar) AS $$ SELECT 'Hello ' || who $$ LANGUAGE sql");
            using (FileTaskRunner runner = Step("5432"))
            {
                // No schema is given; the returnvalue row receives the function's result, 2 × 21 =
                // 42, in SP_RETURN_VALUE.
                Parameters(runner, "mitanor_twice", "",
                    new[] { "@n", "int", "input", "21", "", "int32", "0" },
                    new[] { "@RETURN_VALUE", "int", "returnvalue", "", "SP_RETURN_VALUE", "int32", "0" });
                runner.Completes(new DatabaseStoredProcedureSQLServerTask());
                Assert.Equal("42", runner["SP_RETURN_VALUE"]);
            }
            using (FileTaskRunner runner = Step("5432"))
            {
                // Names are upper case and the varchar parameters carry sizes; the input is a
                // quoted text formula, which gives Hello Ada.
                Parameters(runner, "greet", "mitanor_pkg",
                    new[] { "WHO", "varchar", "input", "\"Ada\"", "", "string", "40" },
                    new[] { "GREETING", "varchar", "output", "", "SP_GREETING", "string", "80" });
                runner.Completes(new DatabaseStoredProcedureOracleTask());
                Assert.Equal("Hello Ada", runner["SP_GREETING"]);
            }
        }

        private static object Control(frmDatabaseStoredProcedureBase form, string name)
        {
            // Reads a private field of the base form by name; if the control is renamed, GetField
            // returns null and this line throws.
            return typeof(frmDatabaseStoredProcedureBase).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The design form opened on a new step, its connection filled in as a user types it.
        /// </summary>
        private static T Form<T>(FileTaskRunner runner) where T : frmDatabaseStoredProcedureBase, new()
        {
            // The new() constraint lets each test build its own form type; SetProperties binds the
            // form to the runner's new step and scenario before the controls are filled.
            T form = new T();
            form.SetProperties(runner.Step.InstanceID, runner.Scenario);
            ((PaseoAdvancedComboBox)Control(form, "cbxDatabaseServerName")).ComboBox.Text = "\"127.0.0.1\"";
            PaseoUserConnection user = (PaseoUserConnection)Control(form, "uctDatabaseUser");
            // Control text is typed as formulas, so each value carries its own quotes.
            user.Login = user.Password = "\"mitanor\"";
            ((PaseoAdvancedEditBox)Control(form, "txtDefaultDatabaseName")).Text = "\"mitanor\"";
            return form;
        }

        [Fact]
        public void PostgreSQLFormListsTheParametersOfTheChosenFunction()
        {
            Execute(PostgreSQL, "CREATE OR REPLACE FUNCTION mitanor_sp28(a int, b int, OUT total int) AS $$ SELECT a + b $$ LANGUAGE sql");
            using (FileTaskRunner runner = new FileTaskRunner("Procedure"))
            using (frmDatabaseStoredProcedurePostgreSQL form = Form<frmDatabaseStoredProcedurePostgreSQL>(runner))
            {
                // Invokes the list button's private click handler, as a click would, so that the
                // form loads the function list from the server.
                typeof(frmDatabaseStoredProcedureBase).GetMethod("btnLoadStoredProcedureList_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
                ((UIComboBox)Control(form, "cbxStoredProcedureList")).Text = "mitanor_sp28";
                // Choosing the function through the combo text makes the form fill a parameter
                // table and store its ID in the step's StoredProcedureParametersTableId.
                Table table = runner.Scenario.Tables[new Guid(runner["StoredProcedureParametersTableId"])];
                // The two inputs and the OUT total appear in declaration order, each with its
                // direction.
                Assert.Equal(new[] { "a input", "b input", "total output" },
                    table.Rows.Cast<Row>().Select(r => r.GetCellValue("ParameterName") + " " + r.GetCellValue("ParameterDirection")));
            }
        }

        [Fact]
        public void NewSqlServerProcedureStepIsFilledAndRuns()
        {
            Execute(PostgreSQL, "CREATE OR REPLACE FUNCTION mitanor_sp28_one() RETURNS int AS $$ SELECT 1 $$ LANGUAGE sql");
            using (FileTaskRunner runner = new FileTaskRunner("Procedure"))
            using (frmDatabaseStoredProcedureSQLServer form = Form<frmDatabaseStoredProcedureSQLServer>(runner))
            {
                ((UIComboBox)Control(form, "cbxStoredProcedureList")).Text = "mitanor_sp28_one";
                // UpdateProperties writes the form's controls to the step; without it the task
                // would run with the new step's empty properties.
                form.UpdateProperties();
                // The function takes no arguments, so the connection and the name chosen in the
                // form are all the step needs.
                runner.Completes(new DatabaseStoredProcedureSQLServerTask());
            }
        }

        /// <summary>
        /// A bulk copy step as frmDatabaseBCPBase creates it, running the bcp stand-in.
        /// </summary>
        private static FileTaskRunner BcpStep(string table)
        {
            // The bulk copy program path is a quoted text formula pointing at bcp.exe beside the
            // test assembly.
            FileTaskRunner runner = Step("5432").Set("BCPExecutablePath", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bcp.exe") + "\"")
                .Set("BCPCommand", "in").Set("BCPObjectName", "\"" + table + "\"");
            // Every file option starts switched off; only the data file is switched on at the end.
            foreach (string use in new[] { "BCPUseDataFile", "BCPUseFormatFile", "BCPUseErrorFile", "BCPUseOutputFile" })
                runner.Set(use, "false");
            foreach (string path in new[] { "BCPDataFilePath", "BCPFormatFilePath", "BCPErrorFilePath", "BCPOutputFilePath", "BCPOptionPreviousMSSQLServerVersion" })
                runner.Set(path, "\"\"");
            // Terminators are formulas whose escapes are left to the task: the C# text here is a
            // quoted backslash-t, not a tab character.
            runner.Set("BCPOptionMaxErrors", "0").Set("BCPOptionFirstRow", "0").Set("BCPOptionLastRow", "0").Set("BCPOptionPacketSize", "4096")
                .Set("BCPOptionCodePageSpecifier", "\"OEM\"").Set("BCPOptionFieldTerminator", "\"\\t\"").Set("BCPOptionRowTerminator", "\"\\n\"");
            foreach (string flag in new[] { "UsePreviousMSSQLServerVersion", "NativeType", "WideCharacterType", "KeepNonTextNative", "QuotedIdentifier", "RegionalEnable", "KeepNullValues", "KeepIdentityValues" })
                runner.Set("BCPOption" + flag, "false");
            // Character data is the default data type; tests that want another type switch it off
            // first.
            runner.Set("BCPOptionCharacterType", "true");
            // Quoted gives the same file as PathOf, written as a text formula.
            runner.Set("BCPUseDataFile", "true").Set("BCPDataFilePath", runner.Quoted("data.txt"));
            return runner;
        }

        [Fact]
        public void BulkCopyImportsAndRefusesBadRows()
        {
            Execute(PostgreSQL, "DROP TABLE IF EXISTS mitanor_bcp; CREATE TABLE mitanor_bcp(id int, name text)");
            using (FileTaskRunner runner = BcpStep("mitanor_bcp"))
            {
                // The first line is a header, so FirstRow 2 skips it; the three-Cid row has text
                // in the int column and is refused.
                File.WriteAllText(runner.PathOf("data.txt"), "id\tname\n1\tAnne\n2\tBob\nthree\tCid\n");
                // One refused row stays within MaxErrors 1, so the copy completes and the refused
                // row is written to errors.txt.
                runner.Set("BCPOptionFirstRow", "2").Set("BCPUseErrorFile", "true").Set("BCPErrorFilePath", runner.Quoted("errors.txt"))
                    .Set("BCPOptionMaxErrors", "1");
                runner.Completes(new DatabaseBCPImportTask());
                Assert.Equal("Anne,Bob", Scalar("SELECT string_agg(name, ',' ORDER BY id) FROM mitanor_bcp"));
                Assert.Contains("three\tCid", File.ReadAllText(runner.PathOf("errors.txt")));

                // More refused rows than the maximum: the copy fails.
                File.WriteAllText(runner.PathOf("data.txt"), "x\ta\ny\tb\n");
                // FirstRow 0 reads from the first line, where both rows have text ids; two refused
                // rows exceed MaxErrors 1.
                runner.Set("BCPOptionFirstRow", "0");
                Assert.Equal(PaseoStatus.Error, runner.Run(new DatabaseBCPImportTask()));
                // The program's exit code 1 is exposed as the ReturnCode property.
                Assert.Equal("1", runner["ReturnCode"]);

                // A program path that does not exist also ends in Error.
                runner.Set("BCPExecutablePath", runner.Quoted("no-bcp.exe"));
                Assert.Equal(PaseoStatus.Error, runner.Run(new DatabaseBCPImportTask()));
            }
        }

        [Fact]
        public void BulkCopyExportsATableWithItsFormatFileAndAQuery()
        {
            Execute(PostgreSQL, "DROP TABLE IF EXISTS mitanor_bcp_out; CREATE TABLE mitanor_bcp_out(id int, name text); INSERT INTO mitanor_bcp_out VALUES (1, 'Anne'), (2, 'Bob')");
            using (FileTaskRunner runner = BcpStep("mitanor_bcp_out"))
            {
                // Exports the whole table: the object source is on, both query sources are off,
                // and an XML format file is written next to the data.
                runner.Set("BCPUseDatabasObject", "true").Set("BCPUseDatabasQuery", "false").Set("BCPUseDatabasQueryFile", "false")
                    .Set("BCPDatabasQueryFileName", "\"\"").Set("BCPUseDatabasQueryText", "false").Set("BCPDatabasQueryText", "\"\"")
                    .Set("BCPOptionUseExportFormat", "true").Set("BCPOptionUseExportXmlFormat", "true").Set("BCPFormatFilePath", runner.Quoted("format.xml"))
                    .Set("BCPOptionFieldTerminator", "\",\"");
                runner.Completes(new DatabaseBCPExportTask());
                // The comma terminator set above gives 1,Anne and 2,Bob, and each row in the
                // written file ends in CR LF.
                Assert.Equal("1,Anne\r\n2,Bob\r\n", File.ReadAllText(runner.PathOf("data.txt")));
                // The XML format file names each column, here name.
                Assert.Contains("NAME=\"name\"", File.ReadAllText(runner.PathOf("format.xml")));

                // Switching to a text query exports only what it selects; data.txt is overwritten
                // with the single row Bob.
                runner.Set("BCPUseDatabasObject", "false").Set("BCPUseDatabasQuery", "true").Set("BCPUseDatabasQueryText", "true")
                    .Set("BCPDatabasQueryText", "\"SELECT name FROM mitanor_bcp_out WHERE id = 2\"");
                runner.Completes(new DatabaseBCPExportTask());
                Assert.Equal("Bob\r\n", File.ReadAllText(runner.PathOf("data.txt")));
            }
        }

        // In native (-n, the forms' default), character (-c) and wide character (-w) data: a NULL, an empty text and an empty
        // binary value, a tab and a new line, binary values and a fraction of a second finer than the millisecond go out and
        // back in (character data with terminators the rows do not hold).
        [Theory]
        [InlineData("NativeType")]
        [InlineData("CharacterType")]
        [InlineData("WideCharacterType")]
        public void BulkCopyExportsAndImportsNativeAndCharacterData(string dataType)
        {
            // Row 1 holds a tab and a new line inside text, three bytes and microseconds; rows 2
            // to 4 cover all NULLs, empty text and empty binary.
            Execute(PostgreSQL, "DROP TABLE IF EXISTS mitanor_bcp_native, mitanor_bcp_native_copy; CREATE TABLE mitanor_bcp_native(id int, name text, data bytea, stamp timestamp);"
                + " INSERT INTO mitanor_bcp_native VALUES (1, 'a\tb\nc', '\\x00ff10', '2024-05-06 07:08:09.123456'), (2, NULL, NULL, NULL), (3, '', NULL, NULL), (4, 'd', '\\x', NULL);"
                + " CREATE TABLE mitanor_bcp_native_copy (LIKE mitanor_bcp_native)");
            // The CharacterType flag set by BcpStep is cleared first, so only the data type under
            // test is switched on.
            using (FileTaskRunner runner = BcpStep("mitanor_bcp_native").Set("BCPOptionCharacterType", "false").Set("BCPOption" + dataType, "true"))
            {
                // Pipe and tilde are used because no value contains them, unlike the tab and new
                // line in row 1.
                runner.Set("BCPOptionFieldTerminator", "\"|\"").Set("BCPOptionRowTerminator", "\"~\"");
                runner.Set("BCPUseDatabasObject", "true").Set("BCPUseDatabasQuery", "false").Set("BCPOptionUseExportFormat", "false");
                runner.Completes(new DatabaseBCPExportTask());
                // The file just exported is imported into the copy, which has the same columns
                // because it was created with LIKE.
                runner.Set("BCPObjectName", "\"mitanor_bcp_native_copy\"").Completes(new DatabaseBCPImportTask());
                // format with %L quotes each value as a literal and writes NULL bare, so NULL,
                // empty text and empty bytes stay distinct in the compared strings.
                string rows = "SELECT string_agg(format('%s %L %L %L', id, name, data, stamp), ',' ORDER BY id) FROM ";
                Assert.Equal(Scalar(rows + "mitanor_bcp_native"), Scalar(rows + "mitanor_bcp_native_copy"));
            }
        }

        // The export form's own check: a query needs no table name, an object does.
        [Fact]
        public void BulkCopyExportFormAsksATableNameOnlyForAnObject()
        {
            // BcpStep with an empty name leaves the object name empty, which is the case the check
            // is about.
            using (FileTaskRunner runner = BcpStep("").Set("Edited", "true"))
            using (frmDatabaseBCPExport form = new frmDatabaseBCPExport())
            {
                form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                Func<string, object> field = name => typeof(frmDatabaseBCPExport).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Calls the form's private CheckEntries with an empty string and returns its
                // verdict.
                Func<bool> check = () => (bool)typeof(frmDatabaseBCPExport).GetMethod("CheckEntries", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { "" });
                ((PaseoAdvancedComboBox)field("cbxBCPObjectList")).ComboBox.Text = "";
                ((UIRadioButton)field("rdbBCPUseDatabseQuery")).Checked = true;
                ((UIRadioButton)field("rdbBCPUseDatabaseQueryText")).Checked = true;
                ((PaseoAdvancedEditBox)field("txtBCPDatabaseQueryText")).Text = "\"SELECT 1\"";
                // With a query text chosen, the empty table name passes the check.
                Assert.True(check());
                ((UIRadioButton)field("rdbBCPUseDatabseObject")).Checked = true;
                // Selecting the object option with the same empty name makes the check fail.
                Assert.False(check());
            }
        }
    }
}
