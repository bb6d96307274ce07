/*
 * Runs the environment, ping, event log, INI, registry and XPath tasks on the local machine and
 * checks the properties and files they leave. Grid-form steps get their rows from CommandTable,
 * which stores a table in the scenario and points a step property at it. Every cell and property
 * is an expression, so quoted text and sums such as "2 + 3" are evaluated before use. Tests that
 * touch the event log or the registry use a name made unique by a new GUID and remove it in a
 * finally block, so a failing assertion leaves nothing behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using File = System.IO.File;
using Microsoft.Win32;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Runtime;
using Xunit;

// Not "...Wrappers.System": a namespace of that name would hide the System namespace from the
// other wrapper tests.
namespace Mitanor.Tests.Wrappers.SystemTasks
{
    public class SystemTasksTests
    {
        /// <summary>
        /// The grid table a form saves in the scenario (one row per string array), named by the
        /// step property that holds its ID.
        /// </summary>
        private static Table CommandTable(FileTaskRunner runner, string property, string[] columns, params string[][] rows)
        {
            // The table is named after the property, and each row fills its cells by position in
            // the order of the columns array.
            Table table = new Table(property);
            foreach (string column in columns)
                table.Columns.Add(new Column(column, ColumnType.Text));
            foreach (string[] cells in rows)
            {
                Row row = table.AddNewRow();
                for (int i = 0; i < cells.Length; i++)
                    row.SetCellValue(i, cells[i]);
            }
            runner.Scenario.Tables.Add(table);
            // The task finds the table only through this ID, so the property must be set after the
            // table has been added.
            runner.Set(property, table.ID.ToString());
            return table;
        }

        /// <summary>
        /// Column order matters: CommandTable fills cells by index in this order.
        /// </summary>
        private static readonly string[] EnvironmentColumns = { "KeyType", "KeyName", "Action", "PropertyResult" };

        [Fact]
        public void EnvironmentVariablesAreRead()
        {
            // The variable is set only in the test process's environment, where the task reads it
            // when the workstation is the local host.
            Environment.SetEnvironmentVariable("MITANOR_TEST_VARIABLE", "hello");
            using (FileTaskRunner runner = new FileTaskRunner("Env"))
            {
                runner.Set("workstation", "\"localhost\"").Set("environmentOperation", "read");
                // The first key name joins two strings into the variable's name, which shows that
                // the cells are evaluated and not taken literally.
                CommandTable(runner, "envionmentCommand", EnvironmentColumns,
                    new[] { "System", "\"MITANOR_TEST_\" + \"VARIABLE\"", "None", "" },
                    new[] { "User", "\"MITANOR_NO_SUCH_VARIABLE\"", "None", "" });

                runner.Completes(new ReadEnvironmentVariableTask());
                // Per-row results end in the row index, so row 0 is found with "hello", row 1 is
                // missing with an empty value, and the counts are one found and one not found.
                Assert.Equal(new[] { "true", "hello", "false", "", "1", "1" }, new[] { runner["ENV_EXIST_0"], runner["ENV_VALUE_0"],
                    runner["ENV_EXIST_1"], runner["ENV_VALUE_1"], runner["itemFound"], runner["itemNotFound"] });
            }
        }

        [Fact]
        public void MissingVariableWithErrorStatusAndRemoteWorkstationFail()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Env"))
            {
                runner.Set("workstation", "\"localhost\"");
                CommandTable(runner, "envionmentCommand", EnvironmentColumns,
                    new[] { "System", "\"MITANOR_NO_SUCH_VARIABLE\"", "Error Status", "" });
                // Action "Error Status" turns a missing variable into a failed run with return
                // code "1" and the variable's name in the message.
                Assert.Equal(PaseoStatus.Error, runner.Run(new ReadEnvironmentVariableTask()));
                Assert.Equal("1", runner["ReturnCode"]);
                Assert.Contains("MITANOR_NO_SUCH_VARIABLE", runner["ReturnMessage"]);

                // Mono has no remote registry, where a remote workstation's variables are read.
                runner.Set("workstation", "\"otherhost\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ReadEnvironmentVariableTask()));
                Assert.Contains("otherhost", runner["ReturnMessage"]);
            }
        }

        private static FileTaskRunner PingStep(string host)
        {
            // The result properties start as false, empty or zero, so the later asserts can only
            // pass if the task wrote them.
            return new FileTaskRunner("Ping").Set("Hostname", host).Set("IpAddress", "").Set("Timeout", "1000")
                .Set("Attempts", "2").Set("TimeToLive", "128").Set("BufferSize", "32").Set("DontFragment", "true")
                .Set("RoundTripTime", "0").Set("PingResultStatus", "").Set("PingAnswer", "false").Set("PingHostError", "false");
        }

        [Fact]
        public void LoopbackAnswersThePing()
        {
            using (FileTaskRunner runner = PingStep("\"127.0.0.1\""))
            {
                PingTask task = new PingTask();
                runner.Completes(task);
                // The task also writes back the resolved address, which for this host equals the
                // host name it was given.
                Assert.Equal(new[] { "true", "Success", "false", "127.0.0.1" },
                    new[] { runner["PingAnswer"], runner["PingResultStatus"], runner["PingHostError"], runner["IpAddress"] });

                // Clearing the execution values resets the answer to false and the status to
                // empty.
                task.ClearExecutionValues();
                Assert.Equal(new[] { "false", "" }, new[] { runner["PingAnswer"], runner["PingResultStatus"] });
            }
        }

        [Fact]
        public void UnknownHostAndBadAttemptsFail()
        {
            using (FileTaskRunner runner = PingStep("\"no-such-host.invalid\""))
            {
                // A ".invalid" name cannot resolve, so the task flags a host error.
                Assert.Equal(PaseoStatus.Error, runner.Run(new PingTask()));
                Assert.Equal("true", runner["PingHostError"]);

                // Text where the attempt count should be a number fails parameter checking rather
                // than the ping itself.
                runner.Set("Hostname", "\"127.0.0.1\"").Set("Attempts", "\"four\"");
                PingTask task = new PingTask();
                Assert.Equal(PaseoStatus.Error, runner.Run(task));
                Assert.Equal(MelnoRen.PaseoComponents.TaskState.ParametersErrors, task.GetState());
            }
        }

        private static FileTaskRunner EventLogStep(string source)
        {
            return new FileTaskRunner("Log").Set("workstation", "\"localhost\"").Set("logFile", "\"Application\"")
                .Set("logType", "\"Warning\"").Set("sourceLog", "\"" + source + "\"").Set("eventCodeLog", "42")
                .Set("messageLog", "\"disk \" + \"full\"");
        }

        [Fact]
        public void EventLogEntryIsWritten()
        {
            // The GUID makes a new event source on each run, so SourceExists can only pass if the
            // task registered it.
            string source = "MitanorTest" + Guid.NewGuid().ToString("N");
            try
            {
                using (FileTaskRunner runner = EventLogStep(source))
                {
                    runner.Completes(new WriteEventLogTask());
                    Assert.True(EventLog.SourceExists(source));
                    using (EventLog log = new EventLog("Application"))
                    {
                        // The last entry of the Application log is taken as the task's entry, so
                        // other writers must not log in between.
                        EventLogEntry entry = log.Entries[log.Entries.Count - 1];
                        // The event code 42 shows up as InstanceId, a long, so the expected value
                        // is 42L.
                        Assert.Equal(new object[] { source, "disk full", EventLogEntryType.Warning, 42L },
                            new object[] { entry.Source, entry.Message, entry.EntryType, entry.InstanceId });
                    }
                }
            }
            finally
            {
                if (EventLog.SourceExists(source))
                    EventLog.DeleteEventSource(source);
            }
        }

        [Fact]
        public void BadEventCodeAndEntryTypeFail()
        {
            using (FileTaskRunner runner = EventLogStep("MitanorTest"))
            {
                // 70000 lies above 65535, the largest event ID the event log accepts, and the run
                // fails with return code "1".
                runner.Set("eventCodeLog", "70000");
                Assert.Equal(PaseoStatus.Error, runner.Run(new WriteEventLogTask()));
                Assert.Equal("1", runner["ReturnCode"]);

                // An entry type the task does not know is caught while parameters are checked.
                runner.Set("eventCodeLog", "1").Set("logType", "\"Loud\"");
                WriteEventLogTask task = new WriteEventLogTask();
                Assert.Equal(PaseoStatus.Error, runner.Run(task));
                Assert.Equal(MelnoRen.PaseoComponents.TaskState.ParametersErrors, task.GetState());
            }
        }

        private static readonly string[] IniColumns = { "Section", "Key", "Value", "Action", "PropertyResult" };

        [Fact]
        public void IniKeysAreWrittenByAction()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Ini"))
            {
                // The INI file has a leading comment, two sections and a blank line between them,
                // and these must all survive the write.
                File.WriteAllLines(runner.PathOf("a.ini"), new[] { "; settings", "[Main]", "name=old", "other=1", "", "[Last]", "x=1" });
                runner.Set("iniFile", runner.Quoted("a.ini")).Set("iniOperation", "Write");
                // Rows: an existing key looked up with other casing, a new key with Create, a
                // missing section without Create, and a new section with Create.
                CommandTable(runner, "iniCommand", IniColumns,
                    new[] { "\"MAIN\"", "\"Name\"", "\"new\"", "None", "" },
                    new[] { "\"Main\"", "\"added\"", "\"2\"", "Create", "" },
                    new[] { "\"Other\"", "\"k\"", "\"v\"", "None", "" },
                    new[] { "\"New\"", "\"k\"", "\"v\"", "Create", "" });

                runner.Completes(new WriteINIFileTask());
                // The matched key takes the row's casing ("Name=new"), the added key goes after
                // the section's last key, and the new section is appended after a blank line.
                Assert.Equal(new[] { "; settings", "[Main]", "Name=new", "other=1", "added=2", "", "[Last]", "x=1", "", "[New]", "k=v" },
                    File.ReadAllLines(runner.PathOf("a.ini")));
                // The first byte is the comment character, so no byte order mark is written before
                // the text.
                Assert.Equal((byte)';', File.ReadAllBytes(runner.PathOf("a.ini"))[0]);
                // Only row 0 existed; rows 1 and 3 were created, and row 2 was neither found nor
                // created.
                Assert.Equal(new[] { "true", "false", "false", "true", "false", "false", "false", "true" },
                    new[] { runner["INI_EXISTS_0"], runner["INI_CREATE_0"], runner["INI_EXISTS_1"], runner["INI_CREATE_1"],
                        runner["INI_EXISTS_2"], runner["INI_CREATE_2"], runner["INI_EXISTS_3"], runner["INI_CREATE_3"] });
            }
        }

        [Fact]
        public void MissingIniKeyWithErrorStatusAndMissingTableFail()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Ini"))
            {
                runner.Set("iniFile", runner.Quoted("b.ini"));
                // The file does not exist and the row asks for an error status, so the run fails
                // and the file is not created.
                CommandTable(runner, "iniCommand", IniColumns, new[] { "\"S\"", "\"k\"", "\"v\"", "Error Status", "" });
                Assert.Equal(PaseoStatus.Error, runner.Run(new WriteINIFileTask()));
                Assert.False(File.Exists(runner.PathOf("b.ini")));

                // A fresh GUID names no table in the scenario, so the task has no rows and fails.
                runner.Set("iniCommand", Guid.NewGuid().ToString());
                Assert.Equal(PaseoStatus.Error, runner.Run(new WriteINIFileTask()));
            }
        }

        private static readonly string[] RegistryColumns = { "BranchType", "BranchPath", "KeyName", "Value", "Action", "PropertyResult" };

        [Fact]
        public void RegistryValuesAreWrittenByAction()
        {
            // Writing under HKEY_LOCAL_MACHINE needs rights to that branch; the GUID keeps the key
            // apart from other runs.
            string path = @"SOFTWARE\MitanorTests" + Guid.NewGuid().ToString("N");
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
                    key.SetValue("Count", 1, RegistryValueKind.DWord);
                using (FileTaskRunner runner = new FileTaskRunner("Reg"))
                {
                    runner.Set("workstation", "\"localhost\"").Set("registryOperation", "Write");
                    string quotedPath = "\"" + path + "\"";
                    // Row 0 evaluates "2 + 3" to 5 over the existing value, row 1 builds a subkey
                    // path by joining strings and creates it, and row 2 names a missing value
                    // without Create.
                    CommandTable(runner, "registryCommand", RegistryColumns,
                        new[] { "\"HKEY_LOCAL_MACHINE\"", quotedPath, "\"Count\"", "2 + 3", "None", "" },
                        new[] { "\"HKEY_LOCAL_MACHINE\"", quotedPath + " + \"\\sub\"", "\"Name\"", "\"x\"", "Create", "" },
                        new[] { "\"HKEY_LOCAL_MACHINE\"", quotedPath, "\"Skipped\"", "\"y\"", "None", "" });

                    runner.Completes(new WriteRegistryTask());
                    // One value was found, two were missing, and one was created; row 2 was
                    // missing and left unwritten.
                    Assert.Equal(new[] { "1", "2", "1", "true", "false", "false", "true", "false", "false" },
                        new[] { runner["NmberOfItemFound"], runner["NumberOfItemNotFound"], runner["NumberOfItemCreate"],
                            runner["REG_EXISTS_0"], runner["REG_CREATE_0"], runner["REG_EXISTS_1"], runner["REG_CREATE_1"],
                            runner["REG_EXISTS_2"], runner["REG_CREATE_2"] });
                }
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                {
                    // The DWORD value is read back as the integer 5.
                    Assert.Equal(5, key.GetValue("Count"));
                    Assert.Null(key.GetValue("Skipped"));
                }
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path + @"\sub"))
                    Assert.Equal("x", key.GetValue("Name"));
            }
            finally
            {
                // Passing false makes the delete quiet when the key was never created.
                Registry.LocalMachine.DeleteSubKeyTree(path, false);
            }
        }

        [Fact]
        public void MissingRegistryValueWithErrorStatusAndRemoteWorkstationFail()
        {
            using (FileTaskRunner runner = new FileTaskRunner("Reg"))
            {
                runner.Set("workstation", "\"localhost\"");
                CommandTable(runner, "registryCommand", RegistryColumns,
                    new[] { "\"HKEY_CURRENT_USER\"", "\"SOFTWARE\\MitanorTests\\None\"", "\"v\"", "\"1\"", "Error Status", "" });
                Assert.Equal(PaseoStatus.Error, runner.Run(new WriteRegistryTask()));
                Assert.Equal("1", runner["NumberOfItemNotFound"]);

                runner.Set("workstation", "\"otherhost\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new WriteRegistryTask()));
                Assert.Contains("otherhost", runner["ReturnMessage"]);
            }
        }

        private static FileTaskRunner XPathStep()
        {
            FileTaskRunner runner = new FileTaskRunner("XPath");
            // Three elements carry an n attribute, but only the two i elements match the query.
            File.WriteAllText(runner.PathOf("in.xml"), "<r><i n=\"a\"/><i n=\"b\"/><j n=\"c\"/></r>");
            return runner.Set("sourceFile", runner.Quoted("in.xml")).Set("query", "\"//i/@n\"")
                .Set("targetFile", runner.Quoted("out.txt")).Set("separator", "\";\"").Set("overwrite", "false");
        }

        [Fact]
        public void XPathValuesAreJoinedIntoTheTargetFile()
        {
            using (FileTaskRunner runner = XPathStep())
            {
                runner.Completes(new XPathTask());
                // The two matches are joined with the separator and no separator follows the last
                // one: "a;b".
                Assert.Equal("a;b", File.ReadAllText(runner.PathOf("out.txt")));
            }
        }

        [Fact]
        public void XPathTargetIsOverwrittenOnlyWhenAskedAndSourceMustExist()
        {
            using (FileTaskRunner runner = XPathStep())
            {
                File.WriteAllText(runner.PathOf("out.txt"), "old");
                // A count query gives one number instead of a node set; here it counts all three
                // elements.
                runner.Set("query", "\"count(//*[@n])\"");
                // The target already exists and overwrite is off, so the run fails and the old
                // content stays.
                Assert.Equal(PaseoStatus.Error, runner.Run(new XPathTask()));
                Assert.Equal("old", File.ReadAllText(runner.PathOf("out.txt")));

                runner.Set("overwrite", "true");
                runner.Completes(new XPathTask());
                // With overwrite on, the count 3 replaces the old content.
                Assert.Equal("3", File.ReadAllText(runner.PathOf("out.txt")));

                runner.Set("sourceFile", runner.Quoted("none.xml"));
                // A missing source file fails the run.
                Assert.Equal(PaseoStatus.Error, runner.Run(new XPathTask()));
            }
        }
    }
}
