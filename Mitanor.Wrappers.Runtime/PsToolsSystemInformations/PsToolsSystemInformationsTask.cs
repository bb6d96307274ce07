using System;
using System.Collections;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.Wrappers.Runtime.Rules;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Reads the system information of each computer with psinfo and writes one output row per
    /// field ("Name: value" after "System information for \\computer:") passing the rules:
    /// InformationName and InformationValue (the rule attribute PsTools tests the name).
    /// </summary>
    public class PsToolsSystemInformationsTask : PsToolsBaseTask
    {
        public const string WRAPPER_ID = "24b6cddc-d22e-42d9-8ccf-4a19f1dbe6ed";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override bool RunOn(string computer)
        {
            string output;
            int code = RunTool("psinfo", computer, new List<string>(), null, out output);
            List<string> lines = PsInfoOutput.Section(output, null);
            if (lines == null)
                return Fail(computer, code == 0 ? 1 : code, output);

            int kept = 0;
            foreach (string line in lines)
            {
                int colon = line.IndexOf(':');
                if (colon <= 0)
                    continue;
                Hashtable values = new Hashtable();
                string name = line.Substring(0, colon).Trim();
                values[HandledDataBuilder.OUTPUT_PSTOOLS_INFORMATION_NAME] = name;
                values[HandledDataBuilder.OUTPUT_PSTOOLS_INFORMATION_VALUE] = line.Substring(colon + 1).Trim();
                values[PsToolsRuleType.PsTools.ToString()] = name;
                if (AddRow(computer, values))
                    kept++;
            }
            AddInformation(string.Format("{0}: {1} information(s) kept by the rules.", ComputerName(computer), kept));
            return true;
        }
    }
}
