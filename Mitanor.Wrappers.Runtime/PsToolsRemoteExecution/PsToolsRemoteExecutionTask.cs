/*
 * ReadProperties builds one list of psexec switches and reads the command from the step's
 * properties. RunOn copies that list for each computer, appends the command and runs psexec,
 * passing the command's arguments separately. The outcome is then read from psexec's output text,
 * not from its exit code: a "started ... with process ID" line means the command was launched
 * without waiting for it; otherwise the last "exited ... with error code" line decides the result.
 * RunOn depends on ReadProperties having set switches and command first.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs Command (with Arguments) on each computer with psexec, the switches built from the
    /// step: -n ConnectionTimeOut, -l RunAsLimitedUser, -s or -e (RunMode), -i [Session]
    /// (InteractWithDesktop), -x DisplayUI, -c with -v or -f (CopyProgram, CopyMode), -d when not
    /// WaitEndOfExecution, -w RemoteWorkingDirectory, the Priority switch (-low ... -realtime)
    /// and -a Processors. The command's exit code is the step's ReturnCode: a command that does
    /// not end with 0 ends the step in Error. Without waiting, psexec gives the process ID.
    /// </summary>
    public class PsToolsRemoteExecutionTask : PsToolsBaseTask
    {
        public const string WRAPPER_ID = "9997663e-7fb3-4e63-bc14-b614a0a11c97";

        /// <summary>
        /// Multiline lets ^ and $ match each line of the full psexec output. Group 3 is the
        /// command's exit code and may be negative: "cmd exited on PC1 with error code -1." gives
        /// -1.
        /// </summary>
        private static readonly Regex ExitedLine = new Regex(@"^(.*) exited on (.*) with error code (-?\d+)\.\s*$", RegexOptions.Multiline);
        /// <summary>
        /// Group 3 holds the process ID, which psexec prints only when it did not wait for the
        /// command to end.
        /// </summary>
        private static readonly Regex StartedLine = new Regex(@"^(.*) started on (.*) with process ID (\d+)\.\s*$", RegexOptions.Multiline);

        /// <summary>
        /// These fields are set once by ReadProperties and shared by every RunOn call.
        /// </summary>
        private string command;
        private string commandArguments;
        private List<string> switches;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            command = ResolveProperty("Command", true).Trim();
            // A missing command is recorded as an error, but reading goes on, so the switches are
            // still built.
            if (command.Length == 0)
                AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "Command", resMgr.GetRessource("Wrappers.Messages.IsMissing")));
            commandArguments = ResolveOptional("Arguments").Trim();

            switches = new List<string>();
            string timeout = ResolveOptional("ConnectionTimeOut").Trim();
            // Convert.ToInt32 throws on text that is not a number. A zero or negative timeout adds
            // no switch; "30" adds "-n" then "30".
            if (timeout.Length > 0 && Convert.ToInt32(timeout) > 0)
                switches.AddRange(new[] { "-n", timeout });
            if (RawBoolean("RunAsLimitedUser"))
                switches.Add("-l");
            string runMode = RawValue("RunMode");
            // Enum.Parse ignores case and throws on an unknown name. Any run mode other than
            // AccountSpecified gives -s.
            if (runMode.Length > 0)
                switches.Add((PsToolsExecutionRunMode)Enum.Parse(typeof(PsToolsExecutionRunMode), runMode, true) == PsToolsExecutionRunMode.AccountSpecified ? "-e" : "-s");
            if (RawBoolean("InteractWithDesktop"))
            {
                switches.Add("-i");
                string session = ResolveOptional("Session").Trim();
                if (session.Length > 0)
                    switches.Add(Convert.ToInt32(session).ToString());
            }
            if (RawBoolean("DisplayUI"))
                switches.Add("-x");
            if (RawBoolean("CopyProgram"))
            {
                switches.Add("-c");
                string copyMode = RawValue("CopyMode");
                if (copyMode.Length > 0)
                    switches.Add((PsToolsExecutionCopyMode)Enum.Parse(typeof(PsToolsExecutionCopyMode), copyMode, true) == PsToolsExecutionCopyMode.ForceCopy ? "-f" : "-v");
            }
            // With -d, psexec reports the process ID instead of an exit code, which RunOn checks
            // first.
            if (!RawBoolean("WaitEndOfExecution"))
                switches.Add("-d");
            string directory = ResolveOptional("RemoteWorkingDirectory").Trim();
            if (directory.Length > 0)
                switches.AddRange(new[] { "-w", directory });
            string priority = RawValue("Priority");
            if (priority.Length > 0)
            {
                PsToolsExecutionPriority value = (PsToolsExecutionPriority)Enum.Parse(typeof(PsToolsExecutionPriority), priority, true);
                // Normal adds no switch. Any other priority is passed as a dash followed by its
                // enum name in lower case.
                if (value != PsToolsExecutionPriority.Normal)
                    switches.Add("-" + value.ToString().ToLower());
            }
            string processors = ResolveOptional("Processors").Trim();
            if (processors.Length > 0)
                switches.AddRange(new[] { "-a", processors.Replace(" ", string.Empty) });
        }

        protected override bool RunOn(string computer)
        {
            // A copy is made so that appending the command does not grow the shared switches list
            // from one computer to the next.
            List<string> arguments = new List<string>(switches);
            arguments.Add(command);
            string output;
            int code = RunTool("psexec", computer, arguments, commandArguments, out output);

            Match started = StartedLine.Match(output);
            // This is the no-wait case: it succeeds without an exit code, and SetReturn is not
            // called.
            if (started.Success)
            {
                AddInformation(string.Format("{0}: {1} started with process ID {2}.", ComputerName(computer), command, started.Groups[3].Value));
                return true;
            }
            MatchCollection exited = ExitedLine.Matches(output);
            // With neither line present, psexec's own code is reported; a code of 0 is turned into
            // 1 so that the failure cannot look like success.
            if (exited.Count == 0)
                return Fail(computer, code == 0 ? 1 : code, output);
            // When there are several exited lines, the last one wins, and its code replaces
            // psexec's own.
            code = Convert.ToInt32(exited[exited.Count - 1].Groups[3].Value);
            if (code != 0)
                return Fail(computer, code, string.Format("{0} exited with error code {1}: {2}", command, code, output));
            // The step's return code is set to 0 only on this path.
            SetReturn(0, string.Empty);
            AddInformation(string.Format("{0}: {1} exited with error code 0.", ComputerName(computer), command));
            return true;
        }
    }
}
