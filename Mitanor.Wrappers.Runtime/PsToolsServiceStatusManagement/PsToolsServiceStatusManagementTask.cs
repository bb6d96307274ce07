/*
 * ReadProperties reads the service name and action once. RunOn then, for each computer, clears
 * ServiceStatus and runs psservice with the action verb and the service name. It parses the output
 * and copies the status of the entry whose name matches. When no entry matches, ServiceStatus
 * stays empty for that computer.
 */
using System;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Starts, stops, restarts, pauses or resumes (ServiceAction, a PsToolsServiceStatusAction
    /// name) the service ServiceName of each computer with psservice, and writes the state the
    /// service is left in to ServiceStatus (the PsToolsServiceStatus name in upper case).
    /// </summary>
    public class PsToolsServiceStatusManagementTask : PsToolsBaseTask
    {
        public const string WRAPPER_ID = "f4ae7395-0312-4eb8-9a1f-d3642ba554a7";

        private string serviceName;
        private PsToolsServiceStatusAction action;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            base.ReadProperties();
            serviceName = ResolveProperty("ServiceName", true).Trim();
            if (serviceName.Length == 0)
                AddError(string.Format("{0} '{1}' {2}", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "ServiceName", resMgr.GetRessource("Wrappers.Messages.IsMissing")));
            // The match ignores case. Enum.Parse throws when ServiceAction is empty or unknown.
            action = (PsToolsServiceStatusAction)Enum.Parse(typeof(PsToolsServiceStatusAction), RawValue("ServiceAction"), true);
        }

        protected override bool RunOn(string computer)
        {
            // The output is cleared first so that a status from the previous computer is not
            // carried over.
            SetOutput("ServiceStatus", string.Empty, PaseoCustomType.Text);
            // Continue is sent as "cont". Every other action is sent as its name in lower case, so
            // Stop becomes "stop".
            string command = action == PsToolsServiceStatusAction.Continue ? "cont" : action.ToString().ToLower();
            string output;
            int code = RunTool("psservice", computer, new List<string> { command, serviceName }, null, out output);
            if (code != 0)
                return Fail(computer, code, output);
            foreach (Dictionary<string, string> service in PsServiceOutput.Parse(output))
            {
                // Names are compared without regard to case. If several entries match, the last
                // one sets the status.
                if (string.Equals(service["SERVICE_NAME"], serviceName, StringComparison.OrdinalIgnoreCase))
                    SetOutput("ServiceStatus", PsServiceOutput.Status(service), PaseoCustomType.Text);
            }
            AddInformation(string.Format("{0}: {1} {2}: {3}", ComputerName(computer), command, serviceName, this.Properties["ServiceStatus"].Value));
            return true;
        }
    }
}
