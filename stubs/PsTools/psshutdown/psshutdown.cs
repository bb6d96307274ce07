// Stand-in for the Sysinternals psshutdown, which shuts down, reboots, locks or logs off remote
// Windows computers and cannot run here (see stubs/PsTools/Common/StandIn.cs). It takes
// psshutdown's command line
//   psshutdown [\\computer[,computer...]] [-u user [-p password]] -s|-r|-h|-d|-k|-a|-l|-o|-x
//              [-f] [-c] [-t nn|h:m] [-n s] [-v nn] [-e [u|p]:xx:yy] [-m "message"]
//              [-accepteula] [-nobanner]
// and answers as psshutdown does for this machine ("Local system is scheduled to reboot in
// 00:00:20." ...), but NEVER shuts this machine down, reboots, locks or logs it off: it does
// nothing, and says so on a last line listing what it was asked. Without one of the actions it
// gives psshutdown's usage and exits with 1; exit code 0 otherwise, 1 when a computer cannot be
// reached.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Mitanor.Stubs.PsTools
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            CommonOptions options = new CommonOptions();
            string action = null;
            List<string> asked = new List<string>();
            string message = null;
            int countdown = 20;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (options.Take(args, ref i))
                        continue;
                    string arg = args[i].ToLowerInvariant();
                    switch (arg)
                    {
                        case "-s":
                        case "-r":
                        case "-h":
                        case "-d":
                        case "-k":
                        case "-a":
                        case "-l":
                        case "-o":
                        case "-x":
                            if (action != null)
                                throw new ArgumentException("Only one action can be given.");
                            action = arg;
                            break;
                        case "-f":
                            asked.Add("forced");
                            break;
                        case "-c":
                            asked.Add("cancellable by the user");
                            break;
                        case "-t":
                            string time = CommonOptions.Value(args, ref i);
                            Match at = Regex.Match(time, @"^(\d{1,2}):(\d{2})$");
                            if (at.Success)
                            {
                                DateTime when = DateTime.Today.AddHours(int.Parse(at.Groups[1].Value)).AddMinutes(int.Parse(at.Groups[2].Value));
                                if (when < DateTime.Now)
                                    when = when.AddDays(1);
                                countdown = (int)(when - DateTime.Now).TotalSeconds;
                            }
                            else if (!int.TryParse(time, out countdown))
                                throw new ArgumentException(string.Format("Bad time {0}.", time));
                            break;
                        case "-n":
                        case "-v":
                        case "-e":
                            // The values of -n, -v and -e are read and dropped, and do not appear
                            // on the last line either, where psshutdown uses them as the timeout
                            // for connecting to remote computers, the seconds the message is shown
                            // before the shutdown, and the shutdown reason.
                            CommonOptions.Value(args, ref i);
                            break;
                        case "-m":
                            message = CommonOptions.Value(args, ref i);
                            asked.Add(string.Format("message \"{0}\"", message));
                            break;
                        default:
                            throw new ArgumentException(string.Format("Unknown option {0}.", args[i]));
                    }
                }
                if (action == null)
                    throw new ArgumentException("No action given.");
            }
            catch (ArgumentException ex)
            {
                options.Banner("PsShutdown v2.53 - Shutdown, logoff and power manage local and remote systems", "1999-2023");
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("Usage: psshutdown [[\\\\computer[,computer[,..] | @file [-u user [-p psswd]]] -s|-r|-h|-d|-k|-a|-l|-o|-x [-f] [-c] [-t nn|h:m] [-n s] [-v nn] [-e [u|p]:xx:yy] [-m \"message\"]");
                return 1;
            }

            options.Banner("PsShutdown v2.53 - Shutdown, logoff and power manage local and remote systems", "1999-2023");
            int exitCode = 0;
            foreach (string computer in options.Targets())
            {
                string error = options.AccessError(computer);
                if (error != null)
                {
                    Console.Error.WriteLine("Could not connect to \\\\{0}:", StandIn.NameOf(computer));
                    Console.Error.WriteLine(error);
                    exitCode = 1;
                    continue;
                }
                string target = computer == null ? "Local system" : "\\\\" + StandIn.NameOf(computer);
                TimeSpan delay = TimeSpan.FromSeconds(countdown);
                string after = string.Format("{0:00}:{1:00}:{2:00}", (int)delay.TotalHours, delay.Minutes, delay.Seconds);
                switch (action)
                {
                    case "-s": Console.WriteLine("{0} is scheduled to shut down in {1}.", target, after); break;
                    case "-r": Console.WriteLine("{0} is scheduled to reboot in {1}.", target, after); break;
                    case "-k": Console.WriteLine("{0} is scheduled to power off in {1}.", target, after); break;
                    case "-h": Console.WriteLine("{0} is hibernating.", target); break;
                    case "-d": Console.WriteLine("{0} is suspending.", target); break;
                    case "-a": Console.WriteLine("Shutdown of {0} aborted.", target); break;
                    case "-l": Console.WriteLine("{0} locked.", target); break;
                    case "-o": Console.WriteLine("{0} logged off.", target); break;
                    case "-x": Console.WriteLine("{0} display turned off.", target); break;
                }
                Console.WriteLine("(psshutdown stand-in: nothing was done to this machine; asked {0}{1})", action,
                    asked.Count > 0 ? ", " + string.Join(", ", asked.ToArray()) : string.Empty);
            }
            return exitCode;
        }
    }
}
