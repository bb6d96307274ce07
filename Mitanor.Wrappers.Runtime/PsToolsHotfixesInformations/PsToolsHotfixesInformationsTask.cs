using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Lists the hotfixes installed on each computer with psinfo -h and writes one output row per
    /// line of its "OS Hot Fix  Installed" list passing the rules: Hotfix and InstallationDate (a
    /// scenario date when psinfo's date reads as one, else its text).
    /// </summary>
    public class PsToolsHotfixesInformationsTask : PsToolsBaseTask
    {
        public const string WRAPPER_ID = "dde2086a-d986-436b-bf7f-39adfa5d6fca";

        private const string HotfixesHeader = "OS Hot Fix                 Installed";

        private static readonly Regex HotfixLine = new Regex(@"^(?<hotfix>.+?)\s+(?<date>\S+)$");

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override bool RunOn(string computer)
        {
            string output;
            int code = RunTool("psinfo", computer, new List<string> { "-h" }, null, out output);
            List<string> hotfixes = PsInfoOutput.Section(output, HotfixesHeader);
            if (hotfixes == null)
                return Fail(computer, code == 0 ? 1 : code, output);

            DateTimeConvertor dates = new DateTimeConvertor();
            int kept = 0;
            foreach (string hotfix in hotfixes)
            {
                Match match = HotfixLine.Match(hotfix.Trim());
                if (!match.Success)
                    continue;
                DateTime date;
                Hashtable values = new Hashtable();
                values[HandledDataBuilder.OUTPUT_PSTOOLS_HOTFIX] = match.Groups["hotfix"].Value;
                values[HandledDataBuilder.OUTPUT_PSTOOLS_INSTALL_DATE] = DateTime.TryParse(match.Groups["date"].Value, CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out date) ? dates.FormatDate(date) : match.Groups["date"].Value;
                if (AddRow(computer, values))
                    kept++;
            }
            AddInformation(string.Format("{0}: {1} hotfix(es), {2} kept by the rules.", ComputerName(computer), hotfixes.Count, kept));
            return true;
        }
    }
}
