using System;
using System.Collections.Generic;
using System.Text;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// What the remote command tasks (rlogin, SSH) share: the connection, command list and option
    /// properties of the Telnet form (host, port, isSecured/login/password, timeout in seconds,
    /// commands table, useCommandPrompt/commandPrompt, abortOnTimeout), and the terminal dialogue
    /// run over the session a subclass opens. The text the commands print goes to ExecutionOutput.
    /// </summary>
    public abstract class ExecutionCommandBaseTask : SystemBaseTask
    {
        /// <summary>
        /// Column of the commands table that holds each command (a formula).
        /// </summary>
        public const string COMMAND_COLUMN = "Command";

        protected string host;
        protected int port;
        protected bool isSecured;
        protected string login;
        protected string password;
        protected int timeout;
        protected bool useCommandPrompt;
        protected string commandPrompt;
        protected bool abortOnTimeout;
        protected List<string> commands;

        /// <summary>
        /// Text received from the session and not read by WaitFor yet.
        /// </summary>
        private readonly StringBuilder pending = new StringBuilder();

        /// <summary>
        /// Set when the session ended while text was awaited.
        /// </summary>
        protected bool sessionClosed;

        /// <summary>
        /// Reads the subclass's own properties.
        /// </summary>
        protected abstract void ReadOptions();

        /// <summary>
        /// Connects and logs in; throws when the host cannot be reached or refuses the login.
        /// CloseSession follows in any case, so it must accept a session half opened.
        /// </summary>
        protected abstract void OpenSession();

        protected abstract void CloseSession();

        /// <summary>
        /// Types one line on the session's terminal.
        /// </summary>
        protected abstract void Send(string line);

        /// <summary>
        /// The text that arrives within the given time ("" when none), or null once the session is
        /// closed.
        /// </summary>
        protected abstract string Receive(int milliseconds);

        protected override void ReadProperties()
        {
            host = ResolveProperty("host", true).Trim();
            port = Convert.ToInt32(ResolveProperty("port", true));
            isSecured = ReadBoolean("isSecured");
            login = ResolveProperty("login", false);
            password = ResolveProperty("password", false);
            timeout = Convert.ToInt32(ResolveProperty("timeout", true));
            useCommandPrompt = ReadBoolean("useCommandPrompt");
            commandPrompt = ResolveProperty("commandPrompt", true);
            abortOnTimeout = ReadBoolean("abortOnTimeout");
            if (useCommandPrompt && commandPrompt.Length == 0)
                AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "commandPrompt", resMgr.GetRessource("Wrappers.Messages.IsMissing")));

            commands = new List<string>();
            Table table = GetCommandTable("commands");
            if (table != null)
            {
                foreach (Row row in table.Rows)
                {
                    string command = ResolveCell(row, COMMAND_COLUMN);
                    if (command.Trim().Length > 0)
                        commands.Add(command);
                }
            }
            ReadOptions();
        }

        protected bool ReadBoolean(string propertyName)
        {
            string value = ResolveProperty(propertyName, true).Trim();
            return value.Length > 0 && Convert.ToBoolean(value);
        }

        /// <summary>
        /// A choice-list property (terminal type, SSH version...), stored as the item text.
        /// </summary>
        protected string ReadChoice(string propertyName)
        {
            Property p = this.Properties[propertyName];
            return p == null ? string.Empty : MelnoRen.ToolBox.FormulaConvertor.UnQuoteValue(p.Value.Trim());
        }

        protected override bool Run()
        {
            pending.Length = 0;
            sessionClosed = false;
            SetOutput("ExecutionOutput", string.Empty, PaseoCustomType.Text);

            StringBuilder output = new StringBuilder();
            bool ok;
            AddInformation(string.Format("Connecting to {0}:{1}.", host, port));
            try
            {
                OpenSession();
                ok = RunCommands(output);
            }
            finally
            {
                SetOutput("ExecutionOutput", output.ToString(), PaseoCustomType.Text);
                CloseSession();
            }
            if (ok)
                AddInformation(string.Format("{0}: {1} command(s) run.", host, commands.Count));
            return ok;
        }

        /// <summary>
        /// Types the commands on the terminal. With a command prompt, waits for it after the login
        /// and after each command, and keeps what each command printed; without, types them all,
        /// then "exit", and keeps everything until the host closes the session.
        /// </summary>
        protected virtual bool RunCommands(StringBuilder output)
        {
            string text;
            if (useCommandPrompt)
            {
                if (!WaitFor(commandPrompt, out text) && !PromptMissing(null, text))
                    return false;
                foreach (string command in commands)
                {
                    Send(command);
                    bool found = WaitFor(commandPrompt, out text);
                    output.Append(WithoutEcho(text, command));
                    if (!found && !PromptMissing(command, text))
                        return false;
                }
                Send("exit");
                return true;
            }

            foreach (string command in commands)
                Send(command);
            Send("exit");
            bool closed = WaitFor(null, out text);
            output.Append(text);
            return closed || PromptMissing(null, text);
        }

        /// <summary>
        /// The prompt (or the end of the session) did not come: a closed session fails the task;
        /// a timeout fails it with abortOnTimeout, else it is only a warning and the run goes on.
        /// </summary>
        private bool PromptMissing(string command, string text)
        {
            string after = command == null ? string.Empty : string.Format(" after '{0}'", command);
            if (sessionClosed)
            {
                Fail(string.Format("{0} closed the session{1}: {2}", host, after, text.Trim()));
                return false;
            }
            string message = string.Format("Timeout ({0} s) waiting for {1}{2}.", timeout,
                useCommandPrompt ? "the prompt '" + commandPrompt + "'" : "the end of the session", after);
            if (abortOnTimeout)
            {
                Fail(message);
                return false;
            }
            AddWarning(message);
            return true;
        }

        /// <summary>
        /// Reads the session until the expected text comes (returns true, with the text before it)
        /// or, when expected is null, until the session closes (returns true). Returns false when
        /// the timeout passes or the session closes first.
        /// </summary>
        protected bool WaitFor(string expected, out string received)
        {
            DateTime end = DateTime.Now.AddSeconds(timeout);
            while (true)
            {
                string text = Clean(pending.ToString());
                int index = expected == null ? -1 : text.IndexOf(expected, StringComparison.Ordinal);
                if (index >= 0)
                {
                    received = text.Substring(0, index);
                    pending.Length = 0;
                    pending.Append(text.Substring(index + expected.Length));
                    return true;
                }
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                string chunk = left > 0 ? Receive(Math.Min(left, 200)) : string.Empty;
                if (chunk == null || left <= 0)
                {
                    received = text;
                    pending.Length = 0;
                    sessionClosed = chunk == null;
                    return expected == null && sessionClosed;
                }
                pending.Append(chunk);
            }
        }

        /// <summary>
        /// Terminal text with Unix line ends.
        /// </summary>
        private static string Clean(string text)
        {
            return text.Replace("\r\n", "\n").Replace("\n\r", "\n").Replace("\r", string.Empty).Replace("\0", string.Empty);
        }

        /// <summary>
        /// What a command printed, without the echo of the command line the terminal sends back.
        /// </summary>
        private static string WithoutEcho(string text, string command)
        {
            int end = text.IndexOf('\n');
            if (end >= 0 && text.Substring(0, end).TrimEnd().EndsWith(command.Trim(), StringComparison.Ordinal))
                return text.Substring(end + 1);
            return text;
        }
    }
}
