using System;
using System.Collections.Generic;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Runs psshutdown on each computer with the action of ShutdownOption (Reboot -r, Shutdown -s,
    /// Logoff -o, Lock -l, Hibernate -h, Suspend -d, PowerOff -k; Normal gives none) and, for a
    /// reboot or a shutdown, -f ForceClose, -c AllowAbort and -m ShutdownMessage when
    /// DisplaySpecificMessage is set.
    /// </summary>
    public class PsToolsShutdownTask : PsToolsBaseTask
    {
        public const string WRAPPER_ID = "1b3b6580-a613-4ebc-bc94-9174e7f5795b";

        private List<string> switches;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            switches = new List<string>();
            PsToolsShutdownOption option = (PsToolsShutdownOption)Enum.Parse(typeof(PsToolsShutdownOption), RawValue("ShutdownOption"), true);
            switch (option)
            {
                case PsToolsShutdownOption.Reboot: switches.Add("-r"); break;
                case PsToolsShutdownOption.Shutdown: switches.Add("-s"); break;
                case PsToolsShutdownOption.Logoff: switches.Add("-o"); break;
                case PsToolsShutdownOption.Lock: switches.Add("-l"); break;
                case PsToolsShutdownOption.Hibernate: switches.Add("-h"); break;
                case PsToolsShutdownOption.Suspend: switches.Add("-d"); break;
                case PsToolsShutdownOption.PowerOff: switches.Add("-k"); break;
            }
            if (option == PsToolsShutdownOption.Reboot || option == PsToolsShutdownOption.Shutdown)
            {
                if (RawBoolean("ForceClose"))
                    switches.Add("-f");
                if (RawBoolean("AllowAbort"))
                    switches.Add("-c");
                if (RawBoolean("DisplaySpecificMessage"))
                    switches.AddRange(new[] { "-m", ResolveOptional("ShutdownMessage") });
            }
        }

        protected override bool RunOn(string computer)
        {
            string output;
            int code = RunTool("psshutdown", computer, switches, null, out output);
            if (code != 0)
                return Fail(computer, code, output);
            AddInformation(string.Format("{0}: {1}", ComputerName(computer), output.Trim()));
            return true;
        }
    }
}
