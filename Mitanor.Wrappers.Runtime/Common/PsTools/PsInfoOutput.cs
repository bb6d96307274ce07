using System;
using System.Collections.Generic;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// The parts of what psinfo prints: the fields after "System information for \\computer:",
    /// then the lists it adds under their header line (-s "Applications:").
    /// </summary>
    public static class PsInfoOutput
    {
        private const string SystemHeader = "System information for ";

        /// <summary>
        /// The non-empty lines of a part: header null for the system fields (up to the first list
        /// header), else the lines after that header line. Null when the part is missing.
        /// </summary>
        public static List<string> Section(string output, string header)
        {
            List<string> lines = null;
            foreach (string rawLine in output.Replace("\r", string.Empty).Split('\n'))
            {
                string line = rawLine.TrimEnd();
                if (lines == null)
                {
                    if (header == null ? line.StartsWith(SystemHeader) : line == header)
                        lines = new List<string>();
                    continue;
                }
                if (header == null && (line == "Applications:" || line.StartsWith(SystemHeader)))
                    break;
                if (line.Trim().Length > 0)
                    lines.Add(line);
            }
            return lines;
        }
    }
}
