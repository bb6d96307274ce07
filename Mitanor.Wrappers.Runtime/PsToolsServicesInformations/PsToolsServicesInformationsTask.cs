/*
 * Each computer is queried twice with psservice: "query -s all" lists the services with their
 * state, and "config" gives their settings. A non-zero exit from either call fails that computer
 * before any row is added. The configs are indexed by name, each listed service is merged with its
 * config in Describe, and the merged values go to AddRow. Value sets which of the two sources wins
 * for each field, and StartupType turns START_TYPE into a label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Lists the services of each computer with psservice (query -s all for their state, config
    /// for the rest) and writes one output row per service passing the rules: ServiceName,
    /// ServiceDisplayName, ServiceDescription, ServiceType, ServiceGroup, ServiceStatus (the
    /// PsToolsServiceStatus name in upper case), ServiceStartupType (the startup type text in
    /// upper case), ServiceBinaryPathName, ServiceDependencies (separated by ';') and
    /// ServiceAccount.
    /// </summary>
    public class PsToolsServicesInformationsTask : PsToolsBaseTask
    {
        public const string WRAPPER_ID = "65a7e749-108c-4436-bb32-d40bea097cf3";

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override bool RunOn(string computer)
        {
            string output;
            int code = RunTool("psservice", computer, new List<string> { "query", "-s", "all" }, null, out output);
            if (code != 0)
                return Fail(computer, code, output);
            List<Dictionary<string, string>> states = PsServiceOutput.Parse(output);

            code = RunTool("psservice", computer, new List<string> { "config" }, null, out output);
            if (code != 0)
                return Fail(computer, code, output);
            // The lookup ignores case. If a name appears twice, the last config is kept.
            Dictionary<string, Dictionary<string, string>> configs = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (Dictionary<string, string> config in PsServiceOutput.Parse(output))
                configs[config["SERVICE_NAME"]] = config;

            int kept = 0;
            foreach (Dictionary<string, string> state in states)
            {
                Dictionary<string, string> config;
                if (!configs.TryGetValue(state["SERVICE_NAME"], out config))
                    config = new Dictionary<string, string>();
                if (AddRow(computer, Describe(state, config)))
                    kept++;
            }
            AddInformation(string.Format("{0}: {1} service(s), {2} kept by the rules.", ComputerName(computer), states.Count, kept));
            return true;
        }

        private Hashtable Describe(Dictionary<string, string> state, Dictionary<string, string> config)
        {
            Hashtable values = new Hashtable();
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_NAME] = state["SERVICE_NAME"];
            // Display name and description come from the query output first. Binary path,
            // dependencies, account and load order group come from config first.
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DISPLAY_NAME] = Value(state, config, "DISPLAY_NAME");
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DESCRIPTION] = Value(state, config, PsServiceOutput.DESCRIPTION);
            // TYPE is taken from the state when it has one, otherwise from the config.
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_TYPE] = PsServiceOutput.Text(state.ContainsKey("TYPE") ? state : config, "TYPE");
            string group = Value(config, state, "LOAD_ORDER_GROUP");
            // When LOAD_ORDER_GROUP is missing or empty, GROUP is used instead.
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_GROUP] = group.Length > 0 ? group : Value(state, config, "GROUP");
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_STATUS] = PsServiceOutput.Status(state);
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_STARTUP_TYPE] = StartupType(config);
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_BINARY_PATH_NAME] = Value(config, state, "BINARY_PATH_NAME");
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_DEPENDENCIES] = Value(config, state, "DEPENDENCIES");
            values[HandledDataBuilder.OUTPUT_PSTOOLS_SERVICE_ACCOUNT] = Value(config, state, "SERVICE_START_NAME");
            return values;
        }

        private static string Value(Dictionary<string, string> first, Dictionary<string, string> second, string key)
        {
            string value;
            // The second dictionary is read only when the key is absent from the first. An empty
            // value in the first is still returned.
            if (first.TryGetValue(key, out value) || second.TryGetValue(key, out value))
                return value;
            return string.Empty;
        }

        /// <summary>
        /// START_TYPE 0 to 2 (boot, system, auto) is Automatic, 3 (demand) Manual, 4 Disabled; the
        /// value is the text of the type, in upper case, as the startup type rule offers it.
        /// </summary>
        private string StartupType(Dictionary<string, string> config)
        {
            int code = PsServiceOutput.Code(config, "START_TYPE");
            // A negative code gives an empty startup type.
            if (code < 0)
                return string.Empty;
            // 0, 1 or 2 gives Automatic, 3 gives Manual, and 4 or any higher code gives Disabled.
            PsToolsServiceStartupType type = code <= 2 ? PsToolsServiceStartupType.Automatic
                : code == 3 ? PsToolsServiceStartupType.Manual : PsToolsServiceStartupType.Disabled;
            // The enum name forms the resource key, for example
            // "Wrappers.PsTools.StartupTypes.Manual", and the localized text is upper-cased.
            return resMgr.GetRessource(string.Format("Wrappers.PsTools.StartupTypes.{0}", type)).ToUpper();
        }
    }
}
