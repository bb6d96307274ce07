using System;
using System.Collections;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Lists the applications installed on each computer with psinfo -s and writes one output row
    /// (Software) per line of its "Applications:" list passing the rules (the rule attribute
    /// HostsRule tests the computer).
    /// </summary>
    public class PsToolsSoftwareInformationsTask : PsToolsBaseTask
    {
        public const string WRAPPER_ID = "1eb561ed-f058-4c26-ac10-e8b2aead960e";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override bool RunOn(string computer)
        {
            string output;
            int code = RunTool("psinfo", computer, new List<string> { "-s" }, null, out output);
            if (PsInfoOutput.Section(output, null) == null)
                return Fail(computer, code == 0 ? 1 : code, output);

            List<string> applications = PsInfoOutput.Section(output, "Applications:") ?? new List<string>();
            int kept = 0;
            foreach (string application in applications)
            {
                Hashtable values = new Hashtable();
                values[HandledDataBuilder.OUTPUT_PSTOOLS_SOFTWARE] = application.Trim();
                if (AddRow(computer, values))
                    kept++;
            }
            AddInformation(string.Format("{0}: {1} application(s), {2} kept by the rules.", ComputerName(computer), applications.Count, kept));
            return true;
        }
    }
}
