// Part of the PsTools stand-ins (stubs/PsTools/psexec, psinfo, psservice, psshutdown). The
// Sysinternals PsTools command Windows computers through SMB and RPC and cannot run here. Each
// stand-in takes its tool's command line and answers in the tool's output format about this
// machine, the only computer it reaches: "\\computer" must name this machine (its host name,
// localhost, ".", 127.0.0.1 or ::1); any other gives the tool's "network path was not found"
// error. An account given with -u must exist on this machine (its password is not checked).
// -accepteula and -nobanner are taken as the tools take them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Mitanor.Stubs.PsTools
{
    /// <summary>
    /// The part of the command line all the PsTools share: the computers, the account, the
    /// banner switches.
    /// </summary>
    internal sealed class CommonOptions
    {
        public readonly List<string> Computers = new List<string>();
        public string User;
        public string Password;
        public bool NoBanner;

        /// <summary>
        /// Takes the shared argument at args[i] (moving i past its value); false when it is not one.
        /// </summary>
        public bool Take(string[] args, ref int i)
        {
            string arg = args[i];
            if (arg.StartsWith(@"\\"))
            {
                foreach (string name in arg.Substring(2).Split(','))
                {
                    if (name.Trim().Length > 0)
                        Computers.Add(name.Trim());
                }
                return true;
            }
            switch (arg.ToLowerInvariant())
            {
                case "-u":
                    User = Value(args, ref i);
                    return true;
                case "-p":
                    Password = Value(args, ref i);
                    return true;
                case "-accepteula":
                    return true;
                case "-nobanner":
                    NoBanner = true;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The value following an option; throws when the line ends there.
        /// </summary>
        public static string Value(string[] args, ref int i)
        {
            if (i + 1 >= args.Length)
                throw new ArgumentException(string.Format("The option {0} needs a value.", args[i]));
            return args[++i];
        }

        /// <summary>
        /// The computers named, or this one (null) when none is.
        /// </summary>
        public List<string> Targets()
        {
            return Computers.Count > 0 ? Computers : new List<string> { null };
        }

        public void Banner(string title, string years)
        {
            if (NoBanner)
                return;
            Console.Error.WriteLine();
            Console.Error.WriteLine(title);
            Console.Error.WriteLine("Copyright (C) {0} Mark Russinovich", years);
            Console.Error.WriteLine("Sysinternals - www.sysinternals.com");
            Console.Error.WriteLine();
        }

        /// <summary>
        /// Why the computer cannot be reached with the account (the Windows error text), or null
        /// when it can.
        /// </summary>
        public string AccessError(string computer)
        {
            if (computer != null && !StandIn.IsThisComputer(computer))
                return "The network path was not found.";
            if (!string.IsNullOrEmpty(User) && !StandIn.AccountExists(User))
                return "The user name or password is incorrect.";
            return null;
        }
    }

    internal static class StandIn
    {
        /// <summary>
        /// This machine's name as the tools show it.
        /// </summary>
        public static string ThisComputer
        {
            get { return Environment.MachineName.ToUpperInvariant(); }
        }

        /// <summary>
        /// The name the tools give a computer: this machine's name for null.
        /// </summary>
        public static string NameOf(string computer)
        {
            return computer == null ? ThisComputer : computer.ToUpperInvariant();
        }

        public static bool IsThisComputer(string name)
        {
            string n = name.Trim();
            return n == "." || n == "127.0.0.1" || n == "::1"
                || string.Equals(n, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(n, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(n, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Whether an account (DOMAIN\user or user@domain) is a user of this machine.
        /// </summary>
        public static bool AccountExists(string account)
        {
            string user = account;
            int slash = user.LastIndexOf('\\');
            if (slash >= 0)
                user = user.Substring(slash + 1);
            int at = user.IndexOf('@');
            if (at >= 0)
                user = user.Substring(0, at);
            foreach (string line in File.ReadAllLines("/etc/passwd"))
            {
                if (line.StartsWith(user + ":", StringComparison.Ordinal))
                    return true;
            }
            return false;
        }
    }
}
