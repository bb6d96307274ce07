using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Lists the volumes of each computer with psinfo -d and writes one output row per line of its
    /// volume list ("C: Fixed NTFS label 61.90 GB 11.53 GB 18.6%") passing the rules:
    /// VolumeLetter, VolumeType, VolumeFormat, VolumeLabel, VolumeSize and FreeSpace (in bytes)
    /// and FreeSpacePercent. A volume without medium has no format, label or sizes.
    /// </summary>
    public class PsToolsDiskInformationsTask : PsToolsBaseTask
    {
        public const string WRAPPER_ID = "7f75b0d0-d933-45cc-a95c-4f0b66c334f6";

        private const string VolumesHeader = "Volume Type       Format     Label                      Size       Free   Free";

        private static readonly Regex VolumeLine = new Regex(@"^\s*(?<letter>\S+)\s+(?<type>RAM Disk|\S+)\s+"
            + @"(?:(?<format>\S+)\s+(?<label>.*?)\s+(?<size>[\d.]+ [KMGT]?B)\s+(?<free>[\d.]+ [KMGT]?B)\s+)?(?<percent>[\d.]+)%$");

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override bool RunOn(string computer)
        {
            string output;
            int code = RunTool("psinfo", computer, new List<string> { "-d" }, null, out output);
            List<string> volumes = PsInfoOutput.Section(output, VolumesHeader);
            if (volumes == null)
                return Fail(computer, code == 0 ? 1 : code, output);

            int kept = 0;
            foreach (string volume in volumes)
            {
                Match match = VolumeLine.Match(volume);
                if (!match.Success)
                    continue;
                Hashtable values = new Hashtable();
                values[HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_LETTER] = match.Groups["letter"].Value;
                values[HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_TYPE] = match.Groups["type"].Value;
                values[HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_FORMAT] = match.Groups["format"].Value;
                values[HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_LABEL] = match.Groups["label"].Value;
                values[HandledDataBuilder.OUTPUT_PSTOOLS_VOLUME_SIZE] = Bytes(match.Groups["size"].Value);
                values[HandledDataBuilder.OUTPUT_DRIVE_FREE_SPACE] = Bytes(match.Groups["free"].Value);
                values[HandledDataBuilder.OUTPUT_DRIVE_FREE_SPACE_PERCENT] = match.Groups["percent"].Value;
                if (AddRow(computer, values))
                    kept++;
            }
            AddInformation(string.Format("{0}: {1} volume(s), {2} kept by the rules.", ComputerName(computer), volumes.Count, kept));
            return true;
        }

        /// <summary>
        /// The bytes of a size psinfo shows ("61.90 GB"); "0" for none.
        /// </summary>
        private static string Bytes(string size)
        {
            if (size.Length == 0)
                return "0";
            string[] parts = size.Split(' ');
            int power = Array.IndexOf(new[] { "B", "KB", "MB", "GB", "TB" }, parts[1]);
            return Math.Round(double.Parse(parts[0], CultureInfo.InvariantCulture) * Math.Pow(1024, power)).ToString(CultureInfo.InvariantCulture);
        }
    }
}
