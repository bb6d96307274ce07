// Stand-in for the Sysinternals psexec, which runs a program on remote Windows computers and
// cannot run here (see stubs/PsTools/Common/StandIn.cs). It takes psexec's command line
//   psexec [\\computer[,computer...]] [-u user [-p password]] [-n s] [-l] [-s|-e] [-i [session]]
//          [-x] [-c [-f|-v]] [-d] [-w directory] [-low|-belownormal|-abovenormal|-high|-realtime]
//          [-a n,n...] [-h] [-accepteula] [-nobanner] program [arguments]
// and runs the program on this machine, the only computer it reaches: in the working folder of
// -w, at the priority given, its output passed through. With -c the program must be a file of
// this machine (psexec copies it to the remote computer). Waiting for it, it ends with
// "program exited on COMPUTER with error code N." and exits with N; with -d it does not wait
// and ends with "program started on COMPUTER with process ID N.". -n, -l, -s, -e, -i, -x, -a
// and -h are taken and have no effect here. A program that cannot be started gives psexec's
// "could not start" error.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Mitanor.Stubs.PsTools
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            CommonOptions options = new CommonOptions();
            string directory = null;
            bool copy = false, detach = false;
            ProcessPriorityClass? priority = null;
            string program = null;
            StringBuilder programArguments = new StringBuilder();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (program != null)
                    {
                        if (programArguments.Length > 0)
                            programArguments.Append(' ');
                        programArguments.Append(Quote(args[i]));
                        continue;
                    }
                    if (options.Take(args, ref i))
                        continue;
                    switch (args[i].ToLowerInvariant())
                    {
                        case "-n":
                        case "-a":
                            CommonOptions.Value(args, ref i);
                            break;
                        case "-i":
                            int session;
                            if (i + 1 < args.Length && int.TryParse(args[i + 1], out session))
                                i++;
                            break;
                        case "-l":
                        case "-s":
                        case "-e":
                        case "-x":
                        case "-h":
                        case "-f":
                        case "-v":
                            break;
                        case "-c":
                            copy = true;
                            break;
                        case "-d":
                            detach = true;
                            break;
                        case "-w":
                            directory = CommonOptions.Value(args, ref i);
                            break;
                        case "-low":
                            priority = ProcessPriorityClass.Idle;
                            break;
                        case "-belownormal":
                            priority = ProcessPriorityClass.BelowNormal;
                            break;
                        case "-abovenormal":
                            priority = ProcessPriorityClass.AboveNormal;
                            break;
                        case "-high":
                            priority = ProcessPriorityClass.High;
                            break;
                        case "-realtime":
                            priority = ProcessPriorityClass.RealTime;
                            break;
                        default:
                            if (args[i].StartsWith("-"))
                                throw new ArgumentException(string.Format("Unknown option {0}.", args[i]));
                            program = args[i];
                            break;
                    }
                }
                if (program == null)
                    throw new ArgumentException("No program to run.");
            }
            catch (ArgumentException ex)
            {
                options.Banner("PsExec v2.43 - Execute processes remotely", "2001-2023");
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("Usage: psexec [\\\\computer[,computer2[,...] | @file]][-u user [-p psswd][-n s][-r servicename][-h][-l][-s|-e][-x][-i [session]][-c executable [-f|-v]][-w directory][-d][-<priority>][-a n,n,...] cmd [arguments]");
                return 1;
            }

            options.Banner("PsExec v2.43 - Execute processes remotely", "2001-2023");
            int exitCode = 0;
            foreach (string computer in options.Targets())
                exitCode = RunOn(options, computer, program, programArguments.ToString(), directory, copy, detach, priority);
            return exitCode;
        }

        private static int RunOn(CommonOptions options, string computer, string program, string arguments,
            string directory, bool copy, bool detach, ProcessPriorityClass? priority)
        {
            string name = StandIn.NameOf(computer);
            string error = options.AccessError(computer);
            if (error != null)
            {
                Console.Error.WriteLine("Couldn't access {0}:", name);
                Console.Error.WriteLine(error);
                return 1;
            }
            if (copy && !File.Exists(program))
            {
                Console.Error.WriteLine("Error copying {0} to remote system:", program);
                Console.Error.WriteLine("The system cannot find the file specified.");
                return 1;
            }

            ProcessStartInfo info = new ProcessStartInfo(copy ? Path.GetFullPath(program) : program, arguments);
            info.UseShellExecute = false;
            if (directory != null)
                info.WorkingDirectory = directory;
            Process process;
            try
            {
                if (directory != null && !Directory.Exists(directory))
                    throw new Win32Exception(267, "The directory name is invalid.");
                process = Process.Start(info);
            }
            catch (Win32Exception ex)
            {
                Console.Error.WriteLine("PsExec could not start {0} on {1}:", program, name);
                Console.Error.WriteLine(ex.Message);
                return ex.NativeErrorCode != 0 ? ex.NativeErrorCode : 1;
            }
            using (process)
            {
                if (priority.HasValue)
                {
                    try
                    {
                        process.PriorityClass = priority.Value;
                    }
                    catch (Exception)
                    {
                        // A priority this machine refuses leaves the process at the normal one.
                    }
                }
                if (detach)
                {
                    Console.Error.WriteLine("{0} started on {1} with process ID {2}.", program, name, process.Id);
                    return process.Id;
                }
                process.WaitForExit();
                Console.Out.Flush();
                Console.Error.WriteLine("{0} exited on {1} with error code {2}.", program, name, process.ExitCode);
                return process.ExitCode;
            }
        }

        /// <summary>
        /// An argument as it goes back into a command line (Mono splits it as a shell does).
        /// </summary>
        private static string Quote(string argument)
        {
            return "'" + argument.Replace("'", "'\\''") + "'";
        }
    }
}
