/*
 * Both tests drive the command line builder wizard through reflection, setting its private
 * controls and calling the validation it runs when a step is left with Next. Leaving the scenario
 * step loads the scenario's variables into the list, and leaving the execution step writes the
 * batch file. The first test compares the batch file's last line with the expected command. The
 * second runs that line with mono against an engine started for the test, then reads the result
 * from the log the executor saved. Each test works in its own temporary directory and deletes it
 * at the end.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mitanor.Controls.ListView;
using Mitanor.MelnoRen.API;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.SysarelApps;
using Mitanor.Tests.Engine;
using Xunit;

namespace Mitanor.Tests.CommandLineBuilder
{
    public class CommandLineBuilderTests
    {
        /// <summary>
        /// Reads a private instance field of the wizard by name; if the name matches no field,
        /// GetField returns null and the GetValue call throws, so a renamed control fails the test
        /// here.
        /// </summary>
        private static T Field<T>(frmCommandLineBuilder wizard, string name)
        {
            return (T)typeof(frmCommandLineBuilder).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard);
        }

        // The validation functions the wizard runs when the user leaves a step with Next.
        private static bool Leave(frmCommandLineBuilder wizard, string validation)
        {
            // Calls the named private method with one argument, false, and casts its result to
            // bool; that method must take exactly one parameter that accepts a bool.
            return (bool)typeof(frmCommandLineBuilder).GetMethod(validation, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wizard, new object[] { false });
        }

        // Step 1 reads a scenario with two variables, step 2 edits one value in the list, step 3
        // takes a login, the engine and the log file; leaving step 3 writes the batch file.
        [Fact]
        public void BatchFileHoldsTheSwitchesAndTheEditedValues()
        {
            // A GUID in the directory name keeps runs from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "command-line-builder-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                PaseoCommand command = new PaseoCommand();
                // The variables are added in this order, so Items[0] in the list is greeting;
                // count keeps its value 2 in the expected line.
                command.Scenario.Variables.Add(new Variable("greeting", "Hello", PaseoCustomType.Text));
                command.Scenario.Variables.Add(new Variable("count", "2", PaseoCustomType.Numeric));
                string scenario = Path.Combine(dir, "scenario.xml");
                string log = Path.Combine(dir, "scenario.log.xml");
                string batch = Path.Combine(dir, "scenario.bat");
                SerializationTools.SerializePaseoCommand(command, scenario);

                using (frmCommandLineBuilder wizard = new frmCommandLineBuilder())
                {
                    Field<TextBox>(wizard, "txtScenarioFilePath").Text = scenario;
                    Assert.True(Leave(wizard, "StepScenarionSelectionAction"));

                    PaseoAdvancedListView list = Field<PaseoAdvancedListView>(wizard, "lvVarMapping");
                    // Column 2 of the list holds the variable's value; the expected line's
                    // "/V:greeting,Bonjour" shows the edit replaces "Hello".
                    list.EditCell(list.Items[0], 2);
                    ((PaseoColumnHeader)list.Columns[2]).EditingControl.Text = "Bonjour";
                    // Passing true makes the edit keep the typed text.
                    list.EndEdit(true);

                    // With this box cleared, the login and password go into the command, as the
                    // "/L:operator" and "/P:pw" switches show.
                    Field<CheckBox>(wizard, "chkAutonomousAuthentictaion").Checked = false;
                    Field<TextBox>(wizard, "txtUser").Text = "operator";
                    Field<TextBox>(wizard, "txtPassword").Text = "pw";
                    Field<TextBox>(wizard, "txtEnginePort").Text = "8800";
                    Field<TextBox>(wizard, "txtLogFilePath").Text = log;
                    Field<TextBox>(wizard, "txtBatFilePath").Text = batch;
                    Assert.True(Leave(wizard, "StepExecutionSettingsAction"));
                }

                // The first line turns echo off, and the last line holds the command.
                string[] lines = System.IO.File.ReadAllLines(batch);
                Assert.Equal("@echo off", lines[0]);
                // The executor's path is built from the home directory in the registry, so the
                // expected line follows the local install.
                Assert.Equal(string.Format("\"{0}\" \"/S:{1}\" \"/D:{2}\" /T:127.0.0.1,8800 \"/L:operator\" \"/P:pw\" \"/V:greeting,Bonjour\" \"/V:count,2\"",
                    Path.Combine(RegistryManager.GetPaseoHome(), "sdk", "bin", "SysarelScenarioExecutor.exe"), scenario, log), lines[lines.Length - 1]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // The batch file's command line, run with mono, sends the scenario with the edited value to
        // an engine; the scenario executor exits 0 once the saved answer says Complete.
        [Fact]
        public void BatchCommandRunsTheScenarioOnTheEngine()
        {
            string dir = Path.Combine(Path.GetTempPath(), "command-line-builder-" + System.Guid.NewGuid().ToString("N"));
            // A free port stops the test's engine from clashing with anything already listening.
            int port = EngineTests.FreePort();
            Process engine = EngineTests.StartEngine(dir, port);
            try
            {
                PaseoCommand command = new PaseoCommand();
                command.Scenario.Variables.Add(new Variable("name", "World", PaseoCustomType.Text));
                command.Scenario.Variables.Add(new Variable("result", "", PaseoCustomType.Text));
                command.Scenario.Add(EngineTests.SetVariable("result", "\"Hello \" + @name@"));
                string scenario = Path.Combine(dir, "scenario.xml");
                string log = Path.Combine(dir, "scenario.log.xml");
                string batch = Path.Combine(dir, "scenario.bat");
                SerializationTools.SerializePaseoCommand(command, scenario);

                using (frmCommandLineBuilder wizard = new frmCommandLineBuilder())
                {
                    Field<TextBox>(wizard, "txtScenarioFilePath").Text = scenario;
                    Assert.True(Leave(wizard, "StepScenarionSelectionAction"));
                    // The value is set straight on the "Value" subitem, without the editing
                    // control; "Hello Bonjour" at the end shows the wizard reads this text.
                    Field<PaseoAdvancedListView>(wizard, "lvVarMapping").Items[0].SubItems["Value"].Text = "Bonjour";
                    Field<TextBox>(wizard, "txtEnginePort").Text = port.ToString();
                    Field<TextBox>(wizard, "txtLogFilePath").Text = log;
                    Field<TextBox>(wizard, "txtBatFilePath").Text = batch;
                    Assert.True(Leave(wizard, "StepExecutionSettingsAction"));
                }

                string[] lines = System.IO.File.ReadAllLines(batch);
                // The command line starts with the quoted executor path, so mono gets that path as
                // the program to run and the switches as its arguments.
                ProcessStartInfo start = new ProcessStartInfo("mono", lines[lines.Length - 1]);
                start.UseShellExecute = false;
                Process executor = Process.Start(start);
                Assert.True(executor.WaitForExit(60000), "the scenario executor did not end");
                Assert.Equal(0, executor.ExitCode);
                // "result" is filled by the scenario's SetVariable step as "Hello " + name, so
                // "Bonjour" here proves the edited value reached the engine.
                Assert.Equal("Hello Bonjour", PaseoSDK.LoadScenario(log).Scenario.Variables["result"].Value);
            }
            finally
            {
                // The engine is stopped, and its exit awaited, before its directory is deleted.
                engine.Kill();
                engine.WaitForExit();
                Directory.Delete(dir, true);
            }
        }
    }
}
