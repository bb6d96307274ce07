using System;
using System.Text;
using Mitanor.Wrappers.Runtime.ExecutionCommandRlogin;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Logs in to the host over rlogin (port 513) as the connection's login (or, unsecured, as the
    /// local login) with the terminal type and speed of the step, answers the password prompt with
    /// the connection's password, and runs the command list on the remote terminal.
    /// </summary>
    public class ExecutionCommandRloginTask : ExecutionCommandBaseTask
    {
        public const string WRAPPER_ID = "8aa64a50-0e80-43f1-b987-c8251b9ee2e7";

        private string localLogin;
        private string terminal;
        private RloginClient client;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadOptions()
        {
            // Without useLocalLogin the host sees the account that runs the task.
            localLogin = ReadBoolean("useLocalLogin") ? ResolveProperty("localLogin", true).Trim() : Environment.UserName;
            // "Xterm", "VT100" or "VT52" with the speed, as the server expects it: "xterm/9600".
            terminal = string.Format("{0}/{1}", ReadChoice("temrinalType").ToLower(), ResolveProperty("terminalSpeed", true).Trim());
        }

        protected override void OpenSession()
        {
            client = new RloginClient();
            client.Connect(host, port, timeout * 1000);
            client.Handshake(localLogin, isSecured ? login : localLogin, terminal, timeout * 1000);

            // The host asks for the password unless it trusts this one (.rhosts); the session has
            // started when it asks for the window size, and a refused login closes the connection.
            StringBuilder received = new StringBuilder();
            bool passwordSent = false;
            DateTime end = DateTime.Now.AddSeconds(timeout);
            while (!client.SessionStarted)
            {
                if (DateTime.Now > end)
                    throw new TimeoutException(string.Format("Timeout ({0} s) waiting for the rlogin session on {1}: {2}", timeout, host, received.ToString().Trim()));
                string text = client.Receive(200);
                if (text == null)
                    throw new InvalidOperationException(string.Format("{0} refused the rlogin session: {1}", host, received.ToString().Trim()));
                received.Append(text);
                if (!passwordSent && received.ToString().IndexOf("assword:", StringComparison.Ordinal) >= 0)
                {
                    if (!isSecured)
                        throw new InvalidOperationException(string.Format("{0} asks for a password and the connection has none.", host));
                    client.Send(password + "\r");
                    passwordSent = true;
                    received.Length = 0;
                }
            }
            AddDebugInformation(string.Format("rlogin session open on {0} as {1}.", host, isSecured ? login : localLogin));
        }

        protected override void CloseSession()
        {
            if (client != null)
                client.Dispose();
            client = null;
        }

        protected override void Send(string line)
        {
            client.Send(line + "\r");
        }

        protected override string Receive(int milliseconds)
        {
            return client.Receive(milliseconds);
        }
    }
}
