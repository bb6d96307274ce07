using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// The services psservice describes (query, config and the control commands print the same
    /// layout): "SERVICE_NAME: name", "DISPLAY_NAME: text", the description lines, then indented
    /// "KEY : value" lines, a line with an empty key continuing the value above (DEPENDENCIES).
    /// Each service is a dictionary of its keys, the description under DESCRIPTION.
    /// </summary>
    public static class PsServiceOutput
    {
        public const string DESCRIPTION = "DESCRIPTION";

        private static readonly Regex KeyLine = new Regex(@"^\s+([A-Z_0-9]*)\s*:\s?(.*)$");

        public static List<Dictionary<string, string>> Parse(string output)
        {
            List<Dictionary<string, string>> services = new List<Dictionary<string, string>>();
            Dictionary<string, string> service = null;
            string lastKey = null;
            foreach (string rawLine in output.Replace("\r", string.Empty).Split('\n'))
            {
                string line = rawLine.TrimEnd();
                if (line.StartsWith("SERVICE_NAME:"))
                {
                    service = new Dictionary<string, string>();
                    service["SERVICE_NAME"] = line.Substring("SERVICE_NAME:".Length).Trim();
                    services.Add(service);
                    lastKey = null;
                    continue;
                }
                if (service == null || line.Length == 0)
                    continue;
                if (line.StartsWith("DISPLAY_NAME:"))
                {
                    service["DISPLAY_NAME"] = line.Substring("DISPLAY_NAME:".Length).Trim();
                    continue;
                }
                Match match = KeyLine.Match(line);
                if (match.Success)
                {
                    string key = match.Groups[1].Value;
                    string value = match.Groups[2].Value.Trim();
                    if (key.Length == 0 && lastKey != null)
                    {
                        if (value.Length > 0)
                            service[lastKey] = service[lastKey].Length > 0 ? service[lastKey] + ";" + value : value;
                    }
                    else if (key.Length > 0)
                    {
                        service[key] = value;
                        lastKey = key;
                    }
                }
                else if (lastKey == null && !char.IsWhiteSpace(line[0]))
                {
                    string description;
                    service.TryGetValue(DESCRIPTION, out description);
                    service[DESCRIPTION] = string.IsNullOrEmpty(description) ? line.Trim() : description + " " + line.Trim();
                }
            }
            return services;
        }

        /// <summary>
        /// The number a value starts with ("4  RUNNING" gives 4), or -1.
        /// </summary>
        public static int Code(Dictionary<string, string> service, string key)
        {
            string value;
            int code;
            if (!service.TryGetValue(key, out value))
                return -1;
            Match match = Regex.Match(value, @"^\d+");
            return match.Success && int.TryParse(match.Value, out code) ? code : -1;
        }

        /// <summary>
        /// The words after the number of a value ("20 WIN32_SHARE_PROCESS" gives WIN32_SHARE_PROCESS).
        /// </summary>
        public static string Text(Dictionary<string, string> service, string key)
        {
            string value;
            if (!service.TryGetValue(key, out value))
                return string.Empty;
            return Regex.Replace(value, @"^\d+\s*", string.Empty).Trim();
        }

        /// <summary>
        /// The state of a service as the PsToolsServiceStatus name in upper case (the values the
        /// status rule offers), or the text psservice gives when it is not one of them.
        /// </summary>
        public static string Status(Dictionary<string, string> service)
        {
            int code = Code(service, "STATE");
            if (Enum.IsDefined(typeof(PsToolsServiceStatus), code))
                return ((PsToolsServiceStatus)code).ToString().ToUpper();
            return Text(service, "STATE");
        }
    }
}
