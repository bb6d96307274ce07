/*
 * Builds a bcp command line from the step's properties and runs it as a child process. The base
 * class's SetProperties calls ReadProperties, which fills the fields. Run passes the step's
 * object, command, data file and format file to BuildArguments, then hands the list to
 * RunBulkCopy. RunBulkCopy quotes the list with JoinArguments, starts the program and collects
 * what it prints. BuildArguments takes the source, command and files as parameters, so one run can
 * combine other values with the step's options and connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs SQL Server's bulk copy program (BCPExecutablePath) with the command line built from
    /// the BCP* properties of the step and its server, login and database: bcp object command
    /// datafile, then the options (-m -f -e -F -L -n/-c/-w -N -V -q -C -t -r -o -a -R -k -E) and
    /// the connection (-S server[,port] -T or -U -P, -d database). The program's output goes to
    /// the log; a non-zero exit code ends the step in Error.
    /// </summary>
    public class DatabaseBCPBaseTask : DatabaseBaseTask
    {
        protected string executablePath = string.Empty;
        protected string bcpCommand = string.Empty;
        protected string objectName = string.Empty;
        protected string dataFilePath;
        protected string formatFilePath;
        protected string errorFilePath;
        protected string outputFilePath;
        protected string maxErrors;
        protected string firstRow;
        protected string lastRow;
        protected string codePage;
        protected string fieldTerminator;
        protected string rowTerminator;
        protected string packetSize;
        protected string previousVersion;
        protected bool nativeType;
        protected bool characterType;
        protected bool wideCharacterType;
        protected bool keepNonTextNative;
        protected bool quotedIdentifier;
        protected bool regionalEnable;
        protected bool keepNullValues;
        protected bool keepIdentityValues;

        protected override void ReadProperties()
        {
            // The error is logged, but reading goes on, so every other problem of the step also
            // shows in the same log.
            if (this.useConnectionString)
                this.AddError("The bulk copy program takes the server, login and database, not a connection string.");
            this.executablePath = this.Resolve("BCPExecutablePath").Trim();
            this.bcpCommand = this.Raw("BCPCommand").Trim();
            this.objectName = this.Resolve("BCPObjectName").Trim();
            this.dataFilePath = this.ReadOptional("BCPUseDataFile", "BCPDataFilePath");
            this.formatFilePath = this.ReadOptional("BCPUseFormatFile", "BCPFormatFilePath");
            this.errorFilePath = this.ReadOptional("BCPUseErrorFile", "BCPErrorFilePath");
            this.outputFilePath = this.ReadOptional("BCPUseOutputFile", "BCPOutputFilePath");
            this.maxErrors = this.Resolve("BCPOptionMaxErrors").Trim();
            this.firstRow = this.Resolve("BCPOptionFirstRow").Trim();
            this.lastRow = this.Resolve("BCPOptionLastRow").Trim();
            this.codePage = this.Resolve("BCPOptionCodePageSpecifier").Trim();
            // The terminators are not trimmed, because a terminator may be a space or a tab that
            // Trim would remove.
            this.fieldTerminator = this.Resolve("BCPOptionFieldTerminator");
            this.rowTerminator = this.Resolve("BCPOptionRowTerminator");
            this.packetSize = this.Resolve("BCPOptionPacketSize").Trim();
            // With the flag unset this is null. BuildArguments tests IsNullOrEmpty, so an empty
            // version adds no -V either.
            this.previousVersion = this.ReadBoolean("BCPOptionUsePreviousMSSQLServerVersion")
                ? this.Resolve("BCPOptionPreviousMSSQLServerVersion").Trim() : null;
            this.nativeType = this.ReadBoolean("BCPOptionNativeType");
            this.characterType = this.ReadBoolean("BCPOptionCharacterType");
            this.wideCharacterType = this.ReadBoolean("BCPOptionWideCharacterType");
            this.keepNonTextNative = this.ReadBoolean("BCPOptionKeepNonTextNative");
            this.quotedIdentifier = this.ReadBoolean("BCPOptionQuotedIdentifier");
            this.regionalEnable = this.ReadBoolean("BCPOptionRegionalEnable");
            this.keepNullValues = this.ReadBoolean("BCPOptionKeepNullValues");
            this.keepIdentityValues = this.ReadBoolean("BCPOptionKeepIdentityValues");
        }

        /// <summary>
        /// The path of a file option when its "use" flag is set, else null.
        /// </summary>
        private string ReadOptional(string useProperty, string pathProperty)
        {
            // Null means the option is off. BuildArguments tests for null, not for emptiness, to
            // decide whether to add the file switch.
            return this.ReadBoolean(useProperty) ? this.Resolve(pathProperty).Trim() : null;
        }

        protected override void Run()
        {
            // Passing true adds the data-transfer options (-m, -e, -F, -L, -a, -k, -E) to this
            // run.
            this.RunBulkCopy(this.BuildArguments(this.objectName, this.bcpCommand, this.dataFilePath, this.formatFilePath, true));
        }

        /// <summary>
        /// The arguments of one bcp run: the object (table, view or query), the command and its
        /// file, then the options of the step.
        /// </summary>
        protected List<string> BuildArguments(string source, string command, string dataFile, string formatFile, bool withDataOptions)
        {
            List<string> arguments = new List<string>();
            // The object, command and data file are bcp's three positional arguments. An absent
            // data file stays in place as an empty argument, which JoinArguments still quotes as
            // its own argument.
            arguments.Add(source);
            arguments.Add(command);
            arguments.Add(dataFile ?? string.Empty);
            if (withDataOptions)
            {
                // A number option is added only when its text parses as a positive integer. For
                // example, "100" gives -m 100, while "", "0", "-5" and "abc" add nothing. The
                // original text is passed on, not the parsed number.
                AddNumber(arguments, "-m", this.maxErrors);
                if (this.errorFilePath != null)
                    arguments.AddRange(new[] { "-e", this.errorFilePath });
                AddNumber(arguments, "-F", this.firstRow);
                AddNumber(arguments, "-L", this.lastRow);
                AddNumber(arguments, "-a", this.packetSize);
                if (this.keepNullValues)
                    arguments.Add("-k");
                if (this.keepIdentityValues)
                    arguments.Add("-E");
            }
            // The format file and the switches after it are added whether or not the data options
            // are.
            if (formatFile != null)
                arguments.AddRange(new[] { "-f", formatFile });
            if (this.nativeType)
                arguments.Add("-n");
            if (this.characterType)
                arguments.Add("-c");
            if (this.wideCharacterType)
                arguments.Add("-w");
            if (this.keepNonTextNative)
                arguments.Add("-N");
            if (!string.IsNullOrEmpty(this.previousVersion))
                arguments.AddRange(new[] { "-V", this.previousVersion });
            if (this.quotedIdentifier)
                arguments.Add("-q");
            if (this.regionalEnable)
                arguments.Add("-R");
            if (this.codePage.Length > 0)
                arguments.AddRange(new[] { "-C", this.codePage });
            if (this.fieldTerminator.Length > 0)
                arguments.AddRange(new[] { "-t", this.fieldTerminator });
            if (this.rowTerminator.Length > 0)
                arguments.AddRange(new[] { "-r", this.rowTerminator });
            if (this.outputFilePath != null)
                arguments.AddRange(new[] { "-o", this.outputFilePath });

            // When a port is given it is appended after a comma: server "db01" with port "1433"
            // gives -S db01,1433.
            arguments.AddRange(new[] { "-S", this.serverPort.Length > 0 ? this.serverName + "," + this.serverPort : this.serverName });
            if (this.authenticationMode == AuthenticationMode.WindowsAuthentication)
                arguments.Add("-T");
            else
                arguments.AddRange(new[] { "-U", this.login, "-P", this.password });
            if (this.defaultDatabaseName.Length > 0)
                arguments.AddRange(new[] { "-d", this.defaultDatabaseName });
            return arguments;
        }

        private static void AddNumber(List<string> arguments, string option, string value)
        {
            long number;
            if (long.TryParse(value, out number) && number > 0)
                arguments.AddRange(new[] { option, value });
        }

        /// <summary>
        /// Runs the program and waits for it; its output lines are logged.
        /// </summary>
        protected void RunBulkCopy(List<string> arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(this.executablePath, JoinArguments(arguments));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.RedirectStandardInput = true;
            info.CreateNoWindow = true;
            // Every argument whose text equals a non-empty password is masked, so another argument
            // with the same text is masked too.
            this.AddDebugInformation(this.executablePath + " " + JoinArguments(arguments.ConvertAll(a => a == this.password && a.Length > 0 ? "****" : a)));

            // Standard output and standard error share this buffer. It is locked because the error
            // handler runs on another thread while this thread reads standard output.
            StringBuilder output = new StringBuilder();
            using (Process process = Process.Start(info))
            {
                // Closing standard input means a prompt in bcp reads end of input instead of
                // blocking the run.
                process.StandardInput.Close();
                process.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                // Standard error is read asynchronously before standard output is read to its end.
                // Otherwise either pipe could fill and stall the child.
                process.BeginErrorReadLine();
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    lock (output)
                        output.AppendLine(line);
                    // Only standard output lines go to the component output. Error lines reach the
                    // log through the exception message or the final information entry.
                    this.AddComponentOutput(line);
                }
                // The parameterless WaitForExit also waits for the asynchronous error reads to
                // finish, so the buffer is complete before the exit code is checked.
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(string.Format("bcp ended with code {0}: {1}", process.ExitCode, output.ToString().Trim()));
            }
            // On success the whole output is logged once more, as a single information entry.
            this.AddInformation(output.ToString().Trim());
        }

        /// <summary>
        /// A command line from its arguments. On Windows each argument holding a space, a quote or
        /// nothing is quoted (a quote inside escaped with a backslash); Mono on Unix splits the
        /// line as a shell does, so there each argument is single-quoted.
        /// </summary>
        protected static string JoinArguments(List<string> arguments)
        {
            StringBuilder line = new StringBuilder();
            // A '/' directory separator is taken to mean a Unix platform.
            bool unix = System.IO.Path.DirectorySeparatorChar == '/';
            foreach (string argument in arguments)
            {
                if (line.Length > 0)
                    line.Append(' ');
                if (unix)
                {
                    // Each single quote becomes '\'' (close, escaped quote, reopen), so it's
                    // becomes 'it'\''s'.
                    line.Append('\'').Append(argument.Replace("'", "'\\''")).Append('\'');
                    continue;
                }
                // An empty argument falls through to the quoted form and becomes "", so it is not
                // lost.
                if (argument.Length > 0 && argument.IndexOfAny(new[] { ' ', '\t', '"', '\n', '\r' }) < 0)
                {
                    line.Append(argument);
                    continue;
                }
                line.Append('"');
                // Backslashes are counted rather than copied, because their meaning depends on
                // what follows. A run of n backslashes before a quote becomes 2n+1 backslashes, so
                // a\"b is written as "a\\\"b". Before any other character the run is copied
                // unchanged.
                int backslashes = 0;
                foreach (char c in argument)
                {
                    if (c == '\\')
                    {
                        backslashes++;
                        continue;
                    }
                    line.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                    backslashes = 0;
                    line.Append(c);
                }
                // Trailing backslashes are doubled so the closing quote is not escaped: C:\my dir\
                // becomes "C:\my dir\\".
                line.Append('\\', backslashes * 2);
                line.Append('"');
            }
            return line.ToString();
        }
    }
}
