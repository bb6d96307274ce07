/*
 * Drives the designer's execution view from start to finish. RunInView launches a separate engine
 * process on a free port and points the command's header at it. It then loads and shows the view
 * and hands it to a check delegate. The checks call WaitFor, which pumps the message loop so that
 * the view can handle replies, then read the status, variables, error text and backup path that
 * the view exposes. The test with no engine listening uses only free ports and never starts a
 * process. Each scenario gets a unique name, so its backup folder can be deleted afterwards
 * together with the engine's temporary home.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.RPDScenarioDesigner.Forms;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Tests.Engine;
using Xunit;
using File = System.IO.File;

namespace Mitanor.Tests.Designer
{
    /// <summary>
    /// Runs started by the designer's execution view against an engine started as the engine tests
    /// start one (127.0.0.1, a free port, the SetVariableTask component): the view sends the
    /// scenario, shows the replies and backs up the finished run.
    /// </summary>
    public class ExecutionViewTests
    {
        [Fact]
        public void RunComesBackCompleteAndIsBackedUp()
        {
            PaseoCommand command = NewScenario();
            command.Scenario.Variables.Add(new Variable("result", "", PaseoCustomType.Text));
            // The formula is a quoted text literal, which the task resolves to done, as the
            // assertion on the variable shows.
            command.Scenario.Add(EngineTests.SetVariable("result", "\"done\""));

            RunInView(command, delegate (frmScenarioExecutionView view)
            {
                // The backup is waited for first because BackupFilePath is only filled in once the
                // run has ended, so the status and variables read next are final.
                string backup = WaitForBackup(view);
                Assert.Equal(PaseoStatus.Complete, view.ScenarioCommand.Scenario.Status);
                Assert.Equal("done", view.ScenarioCommand.Scenario.Variables["result"].Value);
                // The backup goes under the execution backup path, in a folder named after the
                // scenario and a file named after the job ID; RunInView's cleanup relies on that
                // folder name.
                Assert.Equal(Path.Combine(Preferences.GetExecutionBackupPath(), command.Scenario.Name, command.Header.JobID + ".xml"), backup);
                PaseoCommand saved = SerializationTools.DeserializePaseoCommand(backup);
                // Reading the file back shows that the saved copy also records the final status of
                // the first treatment, not only the scenario's status.
                Assert.Equal(PaseoStatus.Complete, ((Treatment)saved.Scenario.Children[0]).Status);
            });
        }

        // A loop that never ends is stopped by the view's Stop command.
        [Fact]
        public void StopEndsALongRunInError()
        {
            PaseoCommand command = NewScenario();
            command.Scenario.Variables.Add(new Variable("count", "0", PaseoCustomType.Numeric));
            Loop loop = new Loop();
            // The count starts at 0 and only grows, so it is always above -1 and the loop never
            // stops by itself.
            loop.RepeatCondition.Formula = "@count@ > -1";
            loop.Add(EngineTests.SetVariable("count", "@count@ + 1"));
            command.Scenario.Add(loop);

            RunInView(command, delegate (frmScenarioExecutionView view)
            {
                // Stop is pressed only once the view shows the run as Running, so there is a live
                // run for it to end.
                Assert.True(WaitFor(() => view.ScenarioCommand.Scenario.Status == PaseoStatus.Running), "the run never showed as running");
                // The stop button is found by position (first item of the tool strip that is the
                // view's second control), so reordering the form's controls breaks this cast.
                ToolStripButton stop = (ToolStripButton)((ToolStrip)view.Controls[1]).Items[0];
                Assert.True(stop.Enabled);
                stop.PerformClick();

                WaitForBackup(view);
                Assert.Equal(PaseoStatus.Error, view.ScenarioCommand.Scenario.Status);
                Assert.Equal(PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.ExecutionStoppedByUser"), view.ScenarioCommand.Scenario.ErrorMessage);
                Assert.False(stop.Enabled);
            });
        }

        [Fact]
        public void EngineNotListeningGivesTheDesignersMessage()
        {
            PaseoCommand command = NewScenario();
            // Both ports are freshly found free ones with nothing listening, so the view's attempt
            // to reach the engine fails.
            command.Header.ExecutionEngine = new ExecutionEngine("127.0.0.1", (ushort)EngineTests.FreePort());
            command.Header.ScenarioEmitter.Port = (ushort)EngineTests.FreePort();
            using (frmScenarioExecutionView view = NewView(command))
            {
                // LoadScenario reports the failure through ExecutionError rather than throwing,
                // and the scenario is left in Standby.
                view.LoadScenario(null, command);
                Assert.Equal(new PaseoRessourcesManager().GetRessource("ScenarioDesigner.Info.CheckCommunicationService"), view.ExecutionError);
                Assert.Equal(PaseoStatus.Standby, view.ScenarioCommand.Scenario.Status);
            }
        }

        private static PaseoCommand NewScenario()
        {
            PaseoCommand command = new PaseoCommand();
            // The GUID suffix gives each test its own scenario name, and so its own backup folder
            // for RunInView to remove.
            command.Scenario.Name = "ExecutionViewTest-" + Guid.NewGuid().ToString("N");
            return command;
        }

        private static frmScenarioExecutionView NewView(PaseoCommand command)
        {
            // A new design-time AssemblyManager for each view; the view's constructor takes it by
            // ref.
            AssemblyManager components = new AssemblyManager(PaseoAssemblyType.Design);
            return new frmScenarioExecutionView(command, Profile, ref components);
        }

        /// <summary>
        /// Starts an engine, shows the view of the command (emitter port chosen as the designer
        /// does, from free ones; engine named in the command) and checks it.
        /// </summary>
        private static void RunInView(PaseoCommand command, Action<frmScenarioExecutionView> check)
        {
            string home = Path.Combine(Path.GetTempPath(), "view-test-" + Guid.NewGuid().ToString("N"));
            int port = EngineTests.FreePort();
            Process engine = EngineTests.StartEngine(home, port);
            try
            {
                // The engine address and emitter port are written into the command before the view
                // is built from it.
                command.Header.ExecutionEngine = new ExecutionEngine("127.0.0.1", (ushort)port);
                command.Header.ScenarioEmitter.Port = (ushort)EngineTests.FreePort();
                using (frmScenarioExecutionView view = NewView(command))
                {
                    view.LoadScenario(null, command);
                    view.Show();
                    // A null ExecutionError means LoadScenario reached the engine, so a failed
                    // check afterwards concerns the run itself.
                    Assert.Null(view.ExecutionError);
                    check(view);
                    view.Close();
                }
            }
            finally
            {
                // Cleanup runs even when a check fails. The engine is killed and awaited before
                // its home folder is deleted, so the process no longer holds files there.
                engine.Kill();
                engine.WaitForExit();
                Directory.Delete(home, true);
                // The scenario's backup folder exists only if the run got far enough to write a
                // backup.
                string backups = Path.Combine(Preferences.GetExecutionBackupPath(), command.Scenario.Name);
                if (Directory.Exists(backups))
                    Directory.Delete(backups, true);
            }
        }

        private static string WaitForBackup(frmScenarioExecutionView view)
        {
            // A non-null path is the end-of-run signal; the file check then confirms a backup was
            // really written there.
            Assert.True(WaitFor(() => view.BackupFilePath != null), "the run never ended");
            Assert.True(File.Exists(view.BackupFilePath));
            return view.BackupFilePath;
        }

        /// <summary>
        /// Lets the view handle the engine's replies until the condition holds (60 s at most).
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            // Polls every 20 ms for up to 60 seconds. Application.DoEvents lets the view process
            // its queued messages on this thread, which is how engine replies reach it during the
            // test.
            for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                Application.DoEvents();
                if (condition())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The connected user (the profile of the editions without accounts); its preferences give
        /// the local address, 127.0.0.1 by default.
        /// </summary>
        private static readonly Profile Profile = new Profile(ProfileManager.INDEPENDENTPROFILE_ID, "", "", "test", "");
    }
}
