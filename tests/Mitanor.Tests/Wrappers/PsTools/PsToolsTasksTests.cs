using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using File = System.IO.File;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.PaseoUserControls.Rules;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Design;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.PsTools
{
    /// <summary>
    /// The PsTools tasks run the stand-ins of psexec, psinfo, psservice and psshutdown (copied
    /// beside the tests), which answer about this machine.
    /// </summary>
    public class PsToolsTasksTests
    {
        /// <summary>
        /// A step with the properties frmPsToolsBase creates, aimed at this machine.
        /// </summary>
        private static FileTaskRunner Step(string name)
        {
            return new FileTaskRunner(name).Set("MachineName", "\"127.0.0.1\"").Set("Login", "").Set("Password", "")
                .Set("PsToolsDirectory", "\"" + AppDomain.CurrentDomain.BaseDirectory + "\"")
                .Set("OutputActivated", "true").Set("ExecutionOutput", "");
        }

        /// <summary>
        /// The step opened in its design form (which creates the step's properties and rules
        /// table), a rule row added on its Rules page, then OK.
        /// </summary>
        private static void Rules(FileTaskRunner runner, frmPsToolsBase form, string attribute, string ruleOperator, string value)
        {
            using (form)
            {
                form.SetProperties(runner.Step.InstanceID, runner.Scenario);
                PaseoRulesManager page = (PaseoRulesManager)typeof(frmNewWrapperBase)
                    .GetField("paseoRulesSelector", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Row row = page.RulesTable.AddNewRow();
                row.SetCellValue(PublicTableStructure.KEY_RULE_ATTRIBUTE, attribute);
                row.SetCellValue(PublicTableStructure.KEY_RULE_OPERATOR, ruleOperator);
                row.SetCellValue(PublicTableStructure.KEY_RULE_VALUE, value);
                form.Accept();
            }
        }

        private static List<string> Column(Table table, string column)
        {
            List<string> values = new List<string>();
            foreach (Row row in table.Rows)
                values.Add(row.GetCellValue(column));
            return values;
        }

        [Fact]
        public void SystemInformationRowsPassTheRules()
        {
            using (FileTaskRunner runner = Step("Info"))
            {
                Table output = runner.MapOutputs("OutputTableId", "InformationName", "InformationValue");
                Rules(runner, new frmPsToolsSystemInformations(), "PsTools", "Contains", "\"Processor\"");
                runner.Completes(new PsToolsSystemInformationsTask());
                Assert.Equal(new[] { "Processors", "Processor speed", "Processor type" }, Column(output, "InformationName"));
                Assert.Equal(Environment.ProcessorCount.ToString(), output.Rows[0].GetCellValue("InformationValue"));
                Assert.Contains("System information for", runner["ExecutionOutput"]);
            }
        }

        [Fact]
        public void InstalledApplicationsAreListed()
        {
            using (FileTaskRunner runner = Step("Software"))
            {
                Table output = runner.MapOutputs("OutputTableId", "Software");
                runner.Completes(new PsToolsSoftwareInformationsTask());
                Assert.Contains(Column(output, "Software"), s => s.StartsWith("bash "));

                // The computers rule keeps no row of another computer.
                Rules(runner, new frmPsToolsSoftwareInformations(), "HostsRule", "EqualTo", "\"otherhost\"");
                output.ClearAllRows();
                runner.Completes(new PsToolsSoftwareInformationsTask());
                Assert.Empty(output.Rows);
            }
        }

        [Fact]
        public void VolumesAreListed()
        {
            using (FileTaskRunner runner = Step("Disks"))
            {
                Table output = runner.MapOutputs("OutputTableId", "VolumeLetter", "VolumeType", "VolumeFormat", "VolumeSize", "FreeSpacePercent");
                runner.Completes(new PsToolsDiskInformationsTask());
                DriveInfo root = new DriveInfo("/");
                Assert.Contains("/", Column(output, "VolumeLetter"));
                Row row = output.Rows[Column(output, "VolumeLetter").IndexOf("/")];
                Assert.Equal("Fixed", row.GetCellValue("VolumeType"));
                Assert.NotEmpty(row.GetCellValue("VolumeFormat"));
                Assert.InRange(long.Parse(row.GetCellValue("VolumeSize")), (long)(root.TotalSize * 0.99), (long)(root.TotalSize * 1.01));
                double free = 100.0 * root.AvailableFreeSpace / root.TotalSize;
                Assert.InRange(double.Parse(row.GetCellValue("FreeSpacePercent"), CultureInfo.InvariantCulture), free - 1, free + 1);
            }
        }

        [Fact]
        public void VolumeSizesAreComparedAsNumbers()
        {
            using (FileTaskRunner runner = Step("Disks"))
            {
                Table output = runner.MapOutputs("OutputTableId", "VolumeLetter");
                Rules(runner, new frmPsToolsDiskInformations(), "VolumeSize", "GreaterThan", "1000");
                runner.Completes(new PsToolsDiskInformationsTask());
                Assert.Contains("/", Column(output, "VolumeLetter"));

                Rules(runner, new frmPsToolsDiskInformations(), "FreeSpacePercent", "LowerThan", "0");
                output.ClearAllRows();
                runner.Completes(new PsToolsDiskInformationsTask());
                Assert.Empty(output.Rows);
            }
        }

        private static string InstalledVersion(string package)
        {
            ProcessStartInfo info = new ProcessStartInfo("dpkg-query", "-W -f=${Version} " + package) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
                return process.StandardOutput.ReadToEnd();
        }

        [Fact]
        public void HotfixesAreListedAndTheRulesKeepOne()
        {
            try
            {
                using (FileTaskRunner runner = Step("Hotfixes"))
                {
                    // Upgrades dpkg logged: two to the versions installed, one to a version gone since.
                    string bash = InstalledVersion("bash"), coreutils = InstalledVersion("coreutils");
                    File.WriteAllText(runner.PathOf("dpkg.log"), "2024-03-05 10:00:00 upgrade bash:arm64 1 " + bash
                        + "\n2024-03-06 10:00:00 upgrade coreutils:arm64 1 " + coreutils + "\n2024-03-07 10:00:00 upgrade bash:arm64 1 0.1\n");
                    Environment.SetEnvironmentVariable("PSTOOLS_DPKG_LOGS", runner.Folder);
                    Table output = runner.MapOutputs("OutputTableId", "Hotfix", "InstallationDate");
                    Rules(runner, new frmPsToolsHotfixesInformations(), "Hotfix", "Contains", "\"bash\"");
                    runner.Completes(new PsToolsHotfixesInformationsTask());
                    Assert.Equal(new[] { "bash " + bash }, Column(output, "Hotfix"));
                    Assert.Equal(new DateTimeConvertor().FormatDate(new DateTime(2024, 3, 5)), output.Rows[0].GetCellValue("InstallationDate"));
                    Assert.Contains("coreutils " + coreutils, runner["ExecutionOutput"]);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PSTOOLS_DPKG_LOGS", null);
            }
        }

        [Fact]
        public void HotfixDatesAreComparedAsDates()
        {
            try
            {
                using (FileTaskRunner runner = Step("Hotfixes"))
                {
                    string bash = InstalledVersion("bash"), coreutils = InstalledVersion("coreutils"), dpkg = InstalledVersion("dpkg");
                    File.WriteAllText(runner.PathOf("dpkg.log"), "1998-06-01 10:00:00 upgrade bash:arm64 1 " + bash
                        + "\n2019-03-15 10:00:00 upgrade coreutils:arm64 1 " + coreutils + "\n2023-11-20 10:00:00 upgrade dpkg:arm64 1 " + dpkg + "\n");
                    Environment.SetEnvironmentVariable("PSTOOLS_DPKG_LOGS", runner.Folder);
                    Table output = runner.MapOutputs("OutputTableId", "Hotfix");
                    Rules(runner, new frmPsToolsHotfixesInformations(), "InstallationDate", "GreaterThan", "#2000-01-01#");
                    runner.Completes(new PsToolsHotfixesInformationsTask());
                    Assert.Equal(new[] { "coreutils " + coreutils, "dpkg " + dpkg }, Column(output, "Hotfix"));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PSTOOLS_DPKG_LOGS", null);
            }
        }

        /// <summary>
        /// A service of its own (an init script in the runner's folder) for the psservice stand-in.
        /// </summary>
        private static void TestService(FileTaskRunner runner)
        {
            Directory.CreateDirectory(runner.PathOf("init.d"));
            string script = runner.PathOf("init.d/mitanortest");
            File.WriteAllText(script, "#!/bin/sh\n### BEGIN INIT INFO\n# Provides:          mitanortest\n"
                + "# Required-Start:    $local_fs mitanordep\n# Short-Description: Mitanor test service\n"
                + "# Description:       A service the tests\n#                    start and stop.\n### END INIT INFO\n"
                + "flag=\"$(dirname \"$0\")/../running.flag\"\ncase \"$1\" in\n  start) touch \"$flag\";;\n"
                + "  stop) rm -f \"$flag\";;\n  status) [ -f \"$flag\" ];;\n  *) exit 3;;\nesac\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("PSTOOLS_SERVICES_DIRS", runner.PathOf("init.d"));
        }

        [Fact]
        public void ServicesAreDescribed()
        {
            try
            {
                using (FileTaskRunner runner = Step("Services"))
                {
                    TestService(runner);
                    string[] keys = { "ServiceName", "ServiceDisplayName", "ServiceDescription", "ServiceType", "ServiceStatus",
                        "ServiceStartupType", "ServiceBinaryPathName", "ServiceDependencies", "ServiceAccount" };
                    Table output = runner.MapOutputs("OutputTableId", keys);
                    runner.Completes(new PsToolsServicesInformationsTask());
                    Assert.Equal(1, output.Rows.Count);
                    Assert.Equal(new[] { "mitanortest", "Mitanor test service", "A service the tests start and stop.", "WIN32_OWN_PROCESS",
                        "STOPPED", "MANUAL", runner.PathOf("init.d/mitanortest"), "mitanordep", "LocalSystem" },
                        Array.ConvertAll(keys, k => output.Rows[0].GetCellValue(k)));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PSTOOLS_SERVICES_DIRS", null);
            }
        }

        [Fact]
        public void ServiceIsStartedThenRefusesAnotherStartAndPause()
        {
            try
            {
                using (FileTaskRunner runner = Step("Service").Set("ServiceName", "\"MitanorTest\"").Set("ServiceAction", "Start")
                    .Set("ServiceStatus", ""))
                {
                    TestService(runner);
                    runner.Completes(new PsToolsServiceStatusManagementTask());
                    Assert.Equal("RUNNING", runner["ServiceStatus"]);
                    Assert.True(File.Exists(runner.PathOf("running.flag")));

                    Assert.Equal(PaseoStatus.Error, runner.Run(new PsToolsServiceStatusManagementTask()));
                    Assert.Contains("already running", runner["ReturnMessage"]);

                    runner.Set("ServiceAction", "Pause");
                    Assert.Equal(PaseoStatus.Error, runner.Run(new PsToolsServiceStatusManagementTask()));
                    Assert.Contains("not valid for this service", runner["ReturnMessage"]);

                    runner.Set("ServiceAction", "Stop");
                    runner.Completes(new PsToolsServiceStatusManagementTask());
                    Assert.Equal("STOPPED", runner["ServiceStatus"]);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PSTOOLS_SERVICES_DIRS", null);
            }
        }

        private static FileTaskRunner ExecutionStep(FileTaskRunner runner, string arguments)
        {
            return runner.Set("Command", "\"sh\"").Set("Arguments", "\"" + arguments + "\"").Set("WaitEndOfExecution", "True")
                .Set("RemoteWorkingDirectory", runner.Quoted("")).Set("ConnectionTimeOut", "0").Set("CopyProgram", "False")
                .Set("CopyMode", "CopyIfNewer").Set("RunMode", "SystemAccount").Set("RunAsLimitedUser", "False")
                .Set("InteractWithDesktop", "False").Set("Session", "\"\"").Set("DisplayUI", "False")
                .Set("Priority", "BelowNormal").Set("Processors", "\"\"");
        }

        [Fact]
        public void RemoteCommandRunsAndItsExitCodeIsKept()
        {
            using (FileTaskRunner runner = ExecutionStep(Step("Exec"), "-c 'pwd; exit 0'"))
            {
                runner.Completes(new PsToolsRemoteExecutionTask());
                Assert.Contains(runner.Folder, runner["ExecutionOutput"]);
                Assert.Equal("0", runner["ReturnCode"]);

                runner.Set("Arguments", "\"-c 'exit 3'\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new PsToolsRemoteExecutionTask()));
                Assert.Equal("3", runner["ReturnCode"]);

                // Without waiting, the command only has to start.
                runner.Set("WaitEndOfExecution", "False");
                runner.Completes(new PsToolsRemoteExecutionTask());
                Assert.Contains("started on", runner["ExecutionOutput"]);
            }
        }

        [Fact]
        public void ShutdownIsAskedWithItsOptionsAndNormalIsRefused()
        {
            using (FileTaskRunner runner = Step("Shutdown").Set("ShutdownOption", "Reboot").Set("ForceClose", "True")
                .Set("AllowAbort", "False").Set("DisplaySpecificMessage", "True").Set("ShutdownMessage", "\"bye \" + \"now\""))
            {
                runner.Completes(new PsToolsShutdownTask());
                Assert.Contains("scheduled to reboot", runner["ExecutionOutput"]);
                Assert.Contains("asked -r, forced, message \"bye now\"", runner["ExecutionOutput"]);

                // psshutdown takes no command line without an action.
                runner.Set("ShutdownOption", "Normal");
                Assert.Equal(PaseoStatus.Error, runner.Run(new PsToolsShutdownTask()));
            }
        }

        [Fact]
        public void OtherComputerUnknownAccountAndMissingToolsFail()
        {
            using (FileTaskRunner runner = Step("Info"))
            {
                runner.Set("MachineName", "\"otherhost\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new PsToolsSystemInformationsTask()));
                Assert.Contains("network path was not found", runner["ReturnMessage"]);

                runner.Set("MachineName", "\"localhost\"").Set("Login", "\"nosuchuser\"").Set("Password", "\"x\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new PsToolsSystemInformationsTask()));
                Assert.Contains("user name or password is incorrect", runner["ReturnMessage"]);

                runner.Set("Login", "\"\"").Set("PsToolsDirectory", runner.Quoted("nowhere"));
                Assert.Equal(PaseoStatus.Error, runner.Run(new PsToolsSystemInformationsTask()));
                Assert.Contains("psinfo.exe", runner["ReturnMessage"]);
            }
        }
    }
}
