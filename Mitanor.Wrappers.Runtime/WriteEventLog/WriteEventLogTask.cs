using System;
using System.Diagnostics;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Writes one entry (sourceLog, messageLog, logType, eventCodeLog) to the event log logFile of
    /// the workstation, registering the source in that log first when it is not known yet.
    /// Under Mono the entries are kept in the store named by MONO_EVENTLOG_TYPE (local:&lt;dir&gt;).
    /// </summary>
    public class WriteEventLogTask : SystemBaseTask
    {
        public const string WRAPPER_ID = "c641853b-e318-44bf-b72c-e1dcf10bef3e";

        private string machine;
        private string logName;
        private EventLogEntryType entryType;
        private string source;
        private int eventId;
        private string message;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            string workstation = ResolveProperty("workstation", true).Trim();
            machine = IsLocalMachine(workstation) ? "." : workstation;
            logName = ResolveProperty("logFile", true).Trim();
            entryType = (EventLogEntryType)Enum.Parse(typeof(EventLogEntryType), ResolveProperty("logType", true).Trim(), true);
            source = ResolveProperty("sourceLog", true).Trim();
            string code = ResolveProperty("eventCodeLog", true).Trim();
            eventId = code.Length == 0 ? 0 : Convert.ToInt32(code);
            message = ResolveProperty("messageLog", true);
        }

        protected override bool Run()
        {
            if (!EventLog.SourceExists(source, machine))
            {
                EventSourceCreationData data = new EventSourceCreationData(source, logName);
                data.MachineName = machine;
                EventLog.CreateEventSource(data);
                AddDebugInformation(string.Format("Source '{0}' registered in log '{1}' on '{2}'.", source, logName, machine));
            }

            using (EventLog log = new EventLog(logName, machine, source))
            {
                log.WriteEntry(message, entryType, eventId);
            }
            AddInformation(string.Format("{0} entry {1} written by '{2}' to log '{3}' on '{4}'.", entryType, eventId, source, logName, machine));
            return true;
        }
    }
}
