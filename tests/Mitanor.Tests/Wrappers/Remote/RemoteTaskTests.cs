/*
 * Runs the rlogin and SSH tasks against live local servers and checks their output and result
 * properties. Step builds a runner whose step properties are expression strings (text wrapped in
 * escaped quotes) and whose commands come from a scenario table the step refers to by ID.
 * RloginStep and SshStep add each protocol's own properties on top of it. Each test reuses one
 * runner, changes a few properties with Set and runs the task again, so later runs see every
 * earlier change.
 */
using System;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Tests.Wrappers.Files;
using Mitanor.Wrappers.Runtime;
using Xunit;

namespace Mitanor.Tests.Wrappers.Remote
{
    /// <summary>
    /// The rlogin and SSH tasks against the servers of scripts/services/remote.sh on 127.0.0.1
    /// (account mitremote / mitremote, prompt "mitremote$ ", key with a passphrase).
    /// </summary>
    public class RemoteTaskTests
    {
        private const string KeyFile = "/srv/mitanor-remote-keys/id_ed25519";

        /// <summary>
        /// A step with the Telnet form's properties, the given commands in its commands table.
        /// </summary>
        private static FileTaskRunner Step(int port, string password, params string[] commands)
        {
            // Every run waits for the prompt text set here, and gives up after 5 seconds.
            FileTaskRunner runner = new FileTaskRunner("Remote").Set("host", "\"127.0.0.1\"").Set("port", port.ToString())
                .Set("isSecured", "true").Set("login", "\"mitremote\"").Set("password", "\"" + password + "\"").Set("timeout", "5")
                .Set("useCommandPrompt", "true").Set("commandPrompt", "\"mitremote$ \"").Set("abortOnTimeout", "true")
                .Set("ExecutionOutput", "", true);
            // Each command is one row of the single text column the command tasks read.
            Table table = new Table("Commands");
            table.Columns.Add(new Column(ExecutionCommandBaseTask.COMMAND_COLUMN, ColumnType.Text));
            foreach (string command in commands)
                table.AddNewRow().SetCellValue(0, command);
            runner.Scenario.Tables.Add(table);
            // The step holds only the table's ID, so the table must already be in the runner's
            // scenario when the task looks it up.
            return runner.Set("commands", table.ID.ToString());
        }

        private static FileTaskRunner RloginStep(string password, params string[] commands)
        {
            // Port 513 is the rlogin port; the odd property names are the keys the task reads and
            // must stay as written.
            return Step(513, password, commands).Set("useLocalLogin", "true").Set("localLogin", "\"tester\"")
                .Set("temrinalType", "Xterm").Set("terminalSpeed", "9600");
        }

        private static FileTaskRunner SshStep(params string[] commands)
        {
            // Port 22 is the SSH port; password login is on and key login is off, so tests that
            // use the key switch both flags.
            return Step(22, "mitremote", commands).Set("useProxy", "false").Set("authentificationUsePassword", "true")
                .Set("authentificationPassword", "\"mitremote\"").Set("authentificationUsePrivateKey", "false")
                .Set("authentificationPrivateKey", "").Set("authentificationUsePassphrase", "false").Set("authentificationPassphrase", "")
                .Set("versionSSH", "\"Auto\"").Set("encryptionSSH", "Auto").Set("useAllocationPTY", "true");
        }

        [Fact]
        public void RloginRunsTheCommandsAtThePrompt()
        {
            // The first cell joins two strings into the shell command echo hello $((1+2)), which
            // the remote shell expands to "hello 3".
            using (FileTaskRunner runner = RloginStep("mitremote", "\"echo hello $((1+\" + \"2))\"", "\"id -un\""))
            {
                runner.Completes(new ExecutionCommandRloginTask());
                // The output holds each command's own output in command order; the prompt text is
                // not part of it.
                Assert.Equal("hello 3\nmitremote\n", runner["ExecutionOutput"]);
                Assert.Equal("0", runner["ReturnCode"]);
            }
        }

        [Fact]
        public void RefusedRloginAndClosedPortFail()
        {
            using (FileTaskRunner runner = RloginStep("wrong", "\"id -un\""))
            {
                Assert.Equal(PaseoStatus.Error, runner.Run(new ExecutionCommandRloginTask()));
                Assert.Contains("refused", runner["ReturnMessage"]);

                // Nothing listens on port 1, so the connection itself fails, which is reported
                // with return code "1".
                runner.Set("password", "\"mitremote\"").Set("port", "1");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ExecutionCommandRloginTask()));
                Assert.Equal("1", runner["ReturnCode"]);
            }
        }

        [Fact]
        public void SshRunsTheCommandsOnATerminal()
        {
            using (FileTaskRunner runner = SshStep("\"echo hello\"", "\"id -un\""))
            {
                runner.Completes(new ExecutionCommandSSHTask());
                Assert.Equal("hello\nmitremote\n", runner["ExecutionOutput"]);
            }
        }

        [Fact]
        public void SshKeyWithPassphraseRunsEachCommandOnItsOwnChannel()
        {
            // The second command writes to stderr and exits with 3, yet the run completes and its
            // stderr line appears in the output.
            using (FileTaskRunner runner = SshStep("\"echo one\"", "\"echo two >&2; exit 3\""))
            {
                runner.Set("authentificationUsePassword", "false").Set("authentificationUsePrivateKey", "true")
                    .Set("authentificationPrivateKey", "\"" + KeyFile + "\"").Set("authentificationUsePassphrase", "true")
                    .Set("authentificationPassphrase", "\"mitanor-passphrase\"").Set("useAllocationPTY", "false")
                    .Set("encryptionSSH", "Aes256");
                runner.Completes(new ExecutionCommandSSHTask());
                Assert.Equal("one\ntwo\n", runner["ExecutionOutput"]);

                // The wrong passphrase does not open the key.
                runner.Set("authentificationPassphrase", "\"wrong\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ExecutionCommandSSHTask()));
            }
        }

        [Fact]
        public void SshOptionsNothingServesFail()
        {
            using (FileTaskRunner runner = SshStep("\"id -un\""))
            {
                runner.Set("authentificationPassword", "\"wrong\"");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ExecutionCommandSSHTask()));

                // An SSH version the task does not support is rejected while parameters are
                // checked, before any connection is made.
                runner.Set("authentificationPassword", "\"mitremote\"").Set("versionSSH", "\"SSH V1\"");
                ExecutionCommandSSHTask task = new ExecutionCommandSSHTask();
                Assert.Equal(PaseoStatus.Error, runner.Run(task));
                Assert.Equal(TaskState.ParametersErrors, task.GetState());

                runner.Set("versionSSH", "\"SSH V2\"").Set("encryptionSSH", "Blowfish");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ExecutionCommandSSHTask()));
                // The error message names the rejected cipher.
                Assert.Contains("Blowfish", runner["ReturnMessage"]);

                // No proxy runs here: the connection through it fails.
                runner.Set("encryptionSSH", "Auto").Set("useProxy", "true").Set("hostProxy", "\"127.0.0.1\"").Set("portProxy", "1")
                    .Set("useProxySecured", "false").Set("loginProxy", "").Set("passwordProxy", "");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ExecutionCommandSSHTask()));
            }
        }

        [Fact]
        public void MissingPromptFailsOrWarnsAndTheEndOfSessionEndsAPromptlessRun()
        {
            using (FileTaskRunner runner = SshStep("\"echo hello\""))
            {
                // The prompt never appears, so each run waits the full 2 seconds.
                runner.Set("commandPrompt", "\"no-such-prompt> \"").Set("timeout", "2");
                Assert.Equal(PaseoStatus.Error, runner.Run(new ExecutionCommandSSHTask()));
                Assert.Contains("Timeout", runner["ReturnMessage"]);

                runner.Set("abortOnTimeout", "false");
                // With abortOnTimeout off, the same timeout only adds a message and the run
                // completes.
                runner.Completes(new ExecutionCommandSSHTask());
                Assert.Contains("Timeout", string.Join(" ", runner.Messages.ToArray()));

                runner.Set("useCommandPrompt", "false").Set("abortOnTimeout", "true");
                // Without a prompt to wait for, the run ends when the remote session closes, and
                // the command's output is still captured.
                runner.Completes(new ExecutionCommandSSHTask());
                Assert.Contains("hello\n", runner["ExecutionOutput"]);
            }
        }
    }
}
