// Stand-in for the Sysinternals psservice, which shows and controls the services of remote
// Windows computers and cannot run here (see stubs/PsTools/Common/StandIn.cs); it also stands in
// for the Windows service manager behind it. It takes psservice's command line
//   psservice [\\computer [-u user] [-p password]] [-accepteula] [-nobanner] <command> <options>
// with the commands query [-s active|inactive|all] [-t ...] [-g ...] [service] (all services by
// default), config [service], start, stop, restart, pause and cont <service>, and prints
// psservice's layout (SERVICE_NAME, DISPLAY_NAME, description, then TYPE, STATE... or TYPE,
// START_TYPE, ERROR_CONTROL, BINARY_PATH_NAME, LOAD_ORDER_GROUP, TAG, DEPENDENCIES,
// SERVICE_START_NAME). The services of this machine are its LSB init scripts, those of
// /etc/init.d or of the folders listed (separated by ':') in PSTOOLS_SERVICES_DIRS: the name of
// the script, the Short-Description and Description of its header, its Required-Start services
// as dependencies, RUNNING when "script status" ends with 0 (else STOPPED), AUTO_START when
// /etc/rc2.d to rc5.d start it, DISABLED when it is not executable, DEMAND_START otherwise.
// start, stop and restart run the script so; pause and cont give the error of a service that
// cannot be paused. Exit code 0, or 1 after an error (the Windows error text is printed).
// setconfig, depend, security and find are not given here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Mitanor.Stubs.PsTools
{
    public static class Program
    {
        private sealed class Service
        {
            public string Name;
            public string Path;
            public string DisplayName = string.Empty;
            public string Description = string.Empty;
            public readonly List<string> Dependencies = new List<string>();
        }

        public static int Main(string[] args)
        {
            CommonOptions options = new CommonOptions();
            List<string> rest = new List<string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (rest.Count > 0 || !options.Take(args, ref i))
                        rest.Add(args[i]);
                }
            }
            catch (ArgumentException ex)
            {
                return Usage(options, ex.Message);
            }
            options.Banner("PsService v2.26 - Service information and configuration utility", "2001-2023");
            if (options.Computers.Count > 1)
                return Usage(options, "Only one computer can be given.");
            // Beyond this access check the named computer is not used: query, config and the
            // controls below read and run this machine's init scripts, where psservice works on
            // the services of that remote computer.
            string computer = options.Computers.Count == 1 ? options.Computers[0] : null;
            string error = options.AccessError(computer);
            if (error != null)
            {
                Console.Error.WriteLine("Unable to access Service Control Manager on \\\\{0}:", StandIn.NameOf(computer));
                Console.Error.WriteLine(error);
                return 1;
            }

            string command = rest.Count > 0 ? rest[0].ToLowerInvariant() : "query";
            if (rest.Count > 0)
                rest.RemoveAt(0);
            switch (command)
            {
                case "query":
                    return Query(options, rest);
                case "config":
                    return Config(options, rest);
                case "start":
                case "stop":
                case "restart":
                case "pause":
                case "cont":
                    if (rest.Count != 1)
                        return Usage(options, string.Format("{0} takes the name of a service.", command));
                    return Control(command, rest[0]);
                default:
                    return Usage(options, string.Format("The command {0} is not given by this stand-in.", command));
            }
        }

        private static int Usage(CommonOptions options, string message)
        {
            options.Banner("PsService v2.26 - Service information and configuration utility", "2001-2023");
            Console.Error.WriteLine(message);
            Console.Error.WriteLine("Usage: psservice [\\\\computer [-u username] [-p password]] <cmd> <optns>");
            return 1;
        }

        private static int Query(CommonOptions options, List<string> args)
        {
            string state = "all";
            string name = null;
            for (int i = 0; i < args.Count; i++)
            {
                string arg = args[i].ToLowerInvariant();
                if (arg == "-s" || arg == "-t" || arg == "-g")
                {
                    if (i + 1 >= args.Count)
                        return Usage(options, string.Format("The option {0} needs a value.", args[i]));
                    // Only -s filters: the values of -t and -g are skipped, so every service is
                    // listed whatever type or group was asked, where psservice keeps just the
                    // services of that type or load order group.
                    if (arg == "-s")
                        state = args[i + 1].ToLowerInvariant();
                    i++;
                }
                else
                    name = args[i];
            }
            List<Service> services = Find(name);
            if (services == null)
                return NoSuchService();
            foreach (Service service in services)
            {
                bool running = IsRunning(service);
                if ((state == "active" && !running) || (state == "inactive" && running))
                    continue;
                WriteStatus(service, running ? 4 : 1);
            }
            return 0;
        }

        private static int Config(CommonOptions options, List<string> args)
        {
            if (args.Count > 1)
                return Usage(options, "config takes at most the name of a service.");
            List<Service> services = Find(args.Count == 1 ? args[0] : null);
            if (services == null)
                return NoSuchService();
            foreach (Service service in services)
            {
                WriteHeader(service);
                // TYPE, ERROR_CONTROL, LOAD_ORDER_GROUP, TAG and SERVICE_START_NAME are the same
                // for every service here, where the service manager reports each service's own
                // values, such as a shared-process type or another start account.
                Console.WriteLine("        TYPE              : 10 WIN32_OWN_PROCESS");
                int startType = StartType(service);
                Console.WriteLine("        START_TYPE        : {0}   {1}", startType,
                    startType == 2 ? "AUTO_START" : startType == 3 ? "DEMAND_START" : "DISABLED");
                Console.WriteLine("        ERROR_CONTROL     : 1   NORMAL");
                Console.WriteLine("        BINARY_PATH_NAME  : {0}", service.Path);
                Console.WriteLine("        LOAD_ORDER_GROUP  :");
                Console.WriteLine("        TAG               : 0");
                Console.WriteLine("        DEPENDENCIES      : {0}", service.Dependencies.Count > 0 ? service.Dependencies[0] : string.Empty);
                for (int i = 1; i < service.Dependencies.Count; i++)
                    Console.WriteLine("                          : {0}", service.Dependencies[i]);
                Console.WriteLine("        SERVICE_START_NAME: LocalSystem");
                Console.WriteLine();
            }
            return 0;
        }

        private static int Control(string command, string name)
        {
            List<Service> services = Find(name);
            if (services == null)
                return NoSuchService();
            Service service = services[0];
            bool running = IsRunning(service);
            string verb = command == "cont" ? "continuing" : command == "stop" ? "stopping" : command == "pause" ? "pausing" : command + "ing";
            if (command == "pause" || command == "cont")
                return ControlError(verb, service, "The requested control is not valid for this service.");
            if (command == "start" && running)
                return ControlError(verb, service, "An instance of the service is already running.");
            if (command == "stop" && !running)
                return ControlError(verb, service, "The service has not been started.");

            string output;
            if (running && command != "start" && Script(service, "stop", out output) != 0)
                return ControlError(verb, service, output);
            if (command != "stop" && Script(service, "start", out output) != 0)
                return ControlError(verb, service, output);
            running = IsRunning(service);
            WriteStatus(service, command == "stop" ? (running ? 3 : 1) : (running ? 4 : 2));
            return 0;
        }

        private static int ControlError(string verb, Service service, string message)
        {
            Console.Error.WriteLine("Error {0} {1} on \\\\{2}:", verb, service.Name, StandIn.ThisComputer);
            Console.Error.WriteLine(message.Trim());
            return 1;
        }

        private static int NoSuchService()
        {
            Console.Error.WriteLine("The specified service does not exist as an installed service.");
            return 1;
        }

        private static void WriteHeader(Service service)
        {
            Console.WriteLine("SERVICE_NAME: {0}", service.Name);
            Console.WriteLine("DISPLAY_NAME: {0}", service.DisplayName);
            if (service.Description.Length > 0)
                Console.WriteLine(service.Description);
        }

        private static void WriteStatus(Service service, int state)
        {
            string[] names = { "", "STOPPED", "START_PENDING", "STOP_PENDING", "RUNNING", "CONTINUE_PENDING", "PAUSE_PENDING", "PAUSED" };
            WriteHeader(service);
            Console.WriteLine("        TYPE              : 10 WIN32_OWN_PROCESS");
            Console.WriteLine("        STATE             : {0}  {1}", state, names[state]);
            // The accepted controls depend here only on whether the state is 4, and the exit
            // codes, checkpoint and wait hint are always 0, where the service manager reports what
            // each service accepts and its last exit code.
            Console.WriteLine("                               {0}", state == 4 ? "(STOPPABLE,NOT_PAUSABLE,ACCEPTS_SHUTDOWN)" : "(NOT_STOPPABLE,NOT_PAUSABLE,IGNORES_SHUTDOWN)");
            Console.WriteLine("        WIN32_EXIT_CODE   : 0  (0x0)");
            Console.WriteLine("        SERVICE_EXIT_CODE : 0  (0x0)");
            Console.WriteLine("        CHECKPOINT        : 0x0");
            Console.WriteLine("        WAIT_HINT         : 0x0");
            Console.WriteLine();
        }

        /// <summary>
        /// The services of this machine (name null), or the one named (ignoring case); null when
        /// there is no such service.
        /// </summary>
        private static List<Service> Find(string name)
        {
            string dirs = Environment.GetEnvironmentVariable("PSTOOLS_SERVICES_DIRS");
            List<Service> services = new List<Service>();
            foreach (string dir in (string.IsNullOrEmpty(dirs) ? "/etc/init.d" : dirs).Split(':'))
            {
                if (!Directory.Exists(dir))
                    continue;
                string[] files = Directory.GetFiles(dir);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    string fileName = System.IO.Path.GetFileName(file);
                    if (fileName.StartsWith(".") || fileName == "README" || fileName.StartsWith("skeleton"))
                        continue;
                    if (name != null && !string.Equals(fileName, name, StringComparison.OrdinalIgnoreCase))
                        continue;
                    services.Add(Read(file));
                }
            }
            return name != null && services.Count == 0 ? null : services;
        }

        /// <summary>
        /// A service from the LSB header of its init script.
        /// </summary>
        private static Service Read(string path)
        {
            Service service = new Service();
            service.Path = path;
            service.Name = System.IO.Path.GetFileName(path);
            string key = null;
            bool header = false;
            StringBuilder description = new StringBuilder();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("### BEGIN INIT INFO"))
                {
                    header = true;
                    continue;
                }
                if (line.StartsWith("### END INIT INFO"))
                    break;
                if (!header || !line.StartsWith("#"))
                    continue;
                string text = line.Substring(1);
                int colon = text.IndexOf(':');
                if (text.Length > 1 && text[0] == ' ' && !char.IsWhiteSpace(text[1]) && colon > 0
                    && text.Substring(0, colon).Trim().IndexOf(' ') < 0)
                {
                    key = text.Substring(0, colon).Trim();
                    string value = text.Substring(colon + 1).Trim();
                    if (key == "Short-Description")
                        service.DisplayName = value;
                    else if (key == "Description")
                        description.Append(value);
                    else if (key == "Required-Start")
                    {
                        foreach (string dependency in value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (!dependency.StartsWith("$"))
                                service.Dependencies.Add(dependency);
                        }
                    }
                }
                else if (key == "Description" && text.Trim().Length > 0)
                    description.Append(' ').Append(text.Trim());
            }
            service.Description = description.ToString();
            if (service.DisplayName.Length == 0)
                service.DisplayName = service.Name;
            return service;
        }

        private static bool IsRunning(Service service)
        {
            string output;
            return Script(service, "status", out output) == 0;
        }

        /// <summary>
        /// 2 (auto) when a runlevel folder starts the script, 4 (disabled) when it cannot run, else
        /// 3 (demand).
        /// </summary>
        private static int StartType(Service service)
        {
            if (!IsExecutable(service.Path))
                return 4;
            for (int level = 2; level <= 5; level++)
            {
                string dir = "/etc/rc" + level + ".d";
                if (Directory.Exists(dir) && Directory.GetFiles(dir, "S??" + service.Name).Length > 0)
                    return 2;
            }
            return 3;
        }

        private static string Quote(string argument)
        {
            return "'" + argument.Replace("'", "'\\''") + "'";
        }

        private static bool IsExecutable(string path)
        {
            using (Process test = Process.Start(new ProcessStartInfo("test", "-x " + Quote(path)) { UseShellExecute = false }))
            {
                test.WaitForExit();
                return test.ExitCode == 0;
            }
        }

        /// <summary>
        /// Runs the init script with one action (at most 60 s); its exit code, what it printed in
        /// output.
        /// </summary>
        private static int Script(Service service, string action, out string output)
        {
            if (!IsExecutable(service.Path))
            {
                output = "The service cannot be started, either because it is disabled or because it has no enabled devices associated with it.";
                return 1;
            }
            // The script's output goes to a file: a daemon it starts may keep what it inherited
            // open long after the script has ended.
            string log = System.IO.Path.GetTempFileName();
            ProcessStartInfo info = new ProcessStartInfo("/bin/sh", string.Format("-c 'exec \"$0\" \"$1\" >\"$2\" 2>&1 </dev/null' {0} {1} {2}",
                Quote(service.Path), Quote(action), Quote(log)));
            info.UseShellExecute = false;
            using (Process process = Process.Start(info))
            {
                bool ended = process.WaitForExit(60000);
                if (!ended)
                {
                    try { process.Kill(); } catch (InvalidOperationException) { }
                }
                output = File.ReadAllText(log);
                File.Delete(log);
                if (!ended)
                {
                    output = string.Format("The service did not respond to the {0} request in a timely fashion.", action);
                    return 1;
                }
                return process.ExitCode;
            }
        }
    }
}
