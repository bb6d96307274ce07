/*
 * Opens an SSH session from the step's options and runs the command list through it. ReadOptions
 * fills the fields that OpenSession then turns into authentication methods, a ConnectionInfo with
 * a filtered cipher list and a connected SshClient, so it must run first. With useAllocationPTY,
 * OpenSession also opens a shell stream that Send and Receive work on, and RunCommands hands over
 * to the base class. Without it, RunCommands runs each command on its own channel and the shell is
 * never created. CloseSession disposes the shell and the client and clears both fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Connects to the host over SSH (version 2, through an HTTP proxy when the step has one) as
    /// the connection's login, by password and/or private key (with its passphrase), with the
    /// chosen encryption. With a terminal (useAllocationPTY) it runs the command list on the remote
    /// shell like the other terminal tasks; without, it runs each command on its own channel.
    /// </summary>
    public class ExecutionCommandSSHTask : ExecutionCommandBaseTask
    {
        public const string WRAPPER_ID = "aa5c0bb4-3b89-4661-8690-7679ff5a0540";

        private bool useProxy;
        private string hostProxy;
        private int portProxy;
        private bool useProxySecured;
        private string loginProxy;
        private string passwordProxy;
        private bool usePassword;
        private string authentificationPassword;
        private bool usePrivateKey;
        private string privateKey;
        private bool usePassphrase;
        private string passphrase;
        private string encryption;
        private bool useAllocationPTY;

        private SshClient client;
        private ShellStream shell;
        /// <summary>
        /// Set by the shell's Closed handler and read by Receive, which then returns null; volatile
        /// so the polling loop rereads it on each pass.
        /// </summary>
        private volatile bool shellClosed;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadOptions()
        {
            useProxy = ReadBoolean("useProxy");
            if (useProxy)
            {
                hostProxy = ResolveProperty("hostProxy", true).Trim();
                // Convert.ToInt32 throws a FormatException for a port that is not a whole number,
                // before any connection is tried.
                portProxy = Convert.ToInt32(ResolveProperty("portProxy", true));
                useProxySecured = ReadBoolean("useProxySecured");
                // The proxy login and password are read in any case but passed to ConnectionInfo
                // only when useProxySecured is set.
                loginProxy = ResolveProperty("loginProxy", false);
                passwordProxy = ResolveProperty("passwordProxy", false);
            }
            usePassword = ReadBoolean("authentificationUsePassword");
            authentificationPassword = ResolveProperty("authentificationPassword", false);
            usePrivateKey = ReadBoolean("authentificationUsePrivateKey");
            privateKey = ResolveProperty("authentificationPrivateKey", true).Trim();
            usePassphrase = ReadBoolean("authentificationUsePassphrase");
            passphrase = ResolveProperty("authentificationPassphrase", false);
            encryption = ReadChoice("encryptionSSH");
            useAllocationPTY = ReadBoolean("useAllocationPTY");

            // The SSH library speaks version 2 only.
            if (ReadChoice("versionSSH") == "SSH V1")
                AddError("SSH version 1 is not supported: choose SSH V2 or Auto.");
        }

        protected override void OpenSession()
        {
            // An unsecured connection logs in under the name of the local account that runs the
            // task.
            string user = isSecured ? login : Environment.UserName;
            List<AuthenticationMethod> methods = new List<AuthenticationMethod>();
            if (usePassword)
                methods.Add(new PasswordAuthenticationMethod(user, authentificationPassword));
            if (usePrivateKey)
            {
                PrivateKeyFile key = usePassphrase ? new PrivateKeyFile(privateKey, passphrase) : new PrivateKeyFile(privateKey);
                methods.Add(new PrivateKeyAuthenticationMethod(user, key));
            }
            // Without a method of its own the step logs in with the connection's password.
            if (methods.Count == 0 && isSecured)
                methods.Add(new PasswordAuthenticationMethod(user, password));
            // Last resort: unsecured and with neither password nor key chosen, the server is
            // offered the none method only.
            if (methods.Count == 0)
                methods.Add(new NoneAuthenticationMethod(user));

            ConnectionInfo info = useProxy
                ? new ConnectionInfo(host, port, user, ProxyTypes.Http, hostProxy, portProxy,
                    useProxySecured ? loginProxy : null, useProxySecured ? passwordProxy : null, methods.ToArray())
                : new ConnectionInfo(host, port, user, methods.ToArray());
            // timeout is in seconds here, and the same value bounds each command in RunCommands.
            info.Timeout = TimeSpan.FromSeconds(timeout);
            // Must run before the SshClient is built, so that only the kept ciphers are offered
            // when Connect negotiates.
            KeepCiphers(info);

            client = new SshClient(info);
            client.Connect();
            AddDebugInformation(string.Format("SSH session open on {0} as {1} ({2}).", host, user, info.CurrentClientEncryption));
            if (useAllocationPTY)
            {
                shellClosed = false;
                // An xterm terminal of 80 columns by 24 rows, with a 4096-byte buffer.
                shell = client.CreateShellStream("xterm", 80, 24, 0, 0, 4096);
                shell.Closed += delegate { shellClosed = true; };
            }
        }

        /// <summary>
        /// Keeps the ciphers of the chosen encryption ("Aes" takes every AES cipher, "Auto" all).
        /// </summary>
        private void KeepCiphers(ConnectionInfo info)
        {
            // An empty choice behaves like Auto and leaves every cipher of the library offered.
            if (encryption.Length == 0 || encryption == "Auto")
                return;
            string prefix;
            switch (encryption)
            {
                case "Aes": prefix = "aes"; break;
                case "Aes128": prefix = "aes128-"; break;
                case "Aes192": prefix = "aes192-"; break;
                case "Aes256": prefix = "aes256-"; break;
                case "TripleDes": prefix = "3des-"; break;
                case "Blowfish": prefix = "blowfish-"; break;
                case "Des": prefix = "des-"; break;
                // Any other choice is used, lowercased, as the prefix itself.
                default: prefix = encryption.ToLower(); break;
            }
            // The keys are copied first because removing entries while enumerating the dictionary
            // itself would throw. With "Aes128" only names beginning "aes128-" stay, such as
            // aes128-ctr and aes128-cbc.
            foreach (string cipher in new List<string>(info.Encryptions.Keys))
            {
                if (!cipher.StartsWith(prefix, StringComparison.Ordinal))
                    info.Encryptions.Remove(cipher);
            }
            // A prefix that matches no cipher fails here, before any connection is attempted.
            if (info.Encryptions.Count == 0)
                throw new NotSupportedException(string.Format("The encryption '{0}' is not available.", encryption));
        }

        protected override bool RunCommands(StringBuilder output)
        {
            if (useAllocationPTY)
                return base.RunCommands(output);

            // Each command runs in its own channel, so state such as the current directory does
            // not carry from one command to the next.
            foreach (string command in commands)
            {
                using (SshCommand run = client.CreateCommand(command))
                {
                    run.CommandTimeout = TimeSpan.FromSeconds(timeout);
                    try
                    {
                        run.Execute();
                    }
                    catch (SshOperationTimeoutException)
                    {
                        string message = string.Format("Timeout ({0} s) running '{1}'.", timeout, command);
                        // With abortOnTimeout the task fails and the remaining commands are
                        // skipped; otherwise a warning is logged and the timed-out command adds
                        // nothing to the output.
                        if (abortOnTimeout)
                        {
                            Fail(message);
                            return false;
                        }
                        AddWarning(message);
                        continue;
                    }
                    // Standard output and then standard error of the command, appended one after
                    // the other rather than interleaved.
                    output.Append(run.Result).Append(run.Error);
                    AddDebugInformation(string.Format("'{0}' exited with {1}.", command, run.ExitStatus));
                }
            }
            return true;
        }

        protected override void CloseSession()
        {
            // The shell is disposed before the client that carries it, and both fields are nulled
            // so a second call does nothing.
            if (shell != null)
                shell.Dispose();
            shell = null;
            if (client != null)
                client.Dispose();
            client = null;
        }

        protected override void Send(string line)
        {
            // Each line ends in a line feed, and Flush pushes it to the channel at once instead of
            // leaving it in the stream's buffer.
            shell.Write(line + "\n");
            shell.Flush();
        }

        protected override string Receive(int milliseconds)
        {
            // Polls every 20 ms. Data already buffered is returned even after the shell has
            // closed; null means closed or disconnected with nothing left; an empty string means
            // the time ran out.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!shell.DataAvailable)
            {
                if (shellClosed || !client.IsConnected)
                    return null;
                if (DateTime.Now >= end)
                    return string.Empty;
                System.Threading.Thread.Sleep(20);
            }
            return shell.Read();
        }
    }
}
