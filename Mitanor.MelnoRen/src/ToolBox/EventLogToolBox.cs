/*
 * Static helpers that bind a Windows event log to a source, registering the source under the given
 * log if it is missing, and that write entries to it. Failures are printed to the console and
 * reported as null or false instead of being thrown.
 */
using System;
using System.Diagnostics;

namespace Mitanor.MelnoRen.ToolBox
{
    public class EventLogToolBox
    {
        private EventLogToolBox()
        {
        }

        public static EventLog InitializeLog(string LogSource, string LogName)
        {
            try
            {
                if (!EventLog.SourceExists(LogSource))
                {
                    EventLog.CreateEventSource(LogSource, LogName);
                    Console.WriteLine("Création source d'événements {0} pour le journal {1}", LogSource, LogName);
                }
                EventLog log = new EventLog();
                log.Source = LogSource;
                // Lets the log overwrite old entries when it is full, with 0 as the minimum number
                // of retention days.
                log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);
                return log;
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception dans InitializeLog(): {0}", e.Message);
            }

            return null;
        }

        public static bool WriteToLog(EventLog log, EventLogEntryType EventType, string textToWrite)
        {
            try
            {
                // Entries are written with event ID 1 and category 1; a null log ends in the catch
                // and returns false.
                log.WriteEntry(textToWrite, EventType, 1, 1);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }
    }
}
