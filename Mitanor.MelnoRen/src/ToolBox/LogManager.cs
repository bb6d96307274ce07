/*
 * Process-wide logger that formats a timestamped message and sends it to any mix of a daily text
 * file, the Windows event log, the console and the debugger. GetInstance creates the single
 * instance on first use, and its constructor reads the "EventLogging" parameter group for debug
 * mode, the log directory and the event source. All WriteLine overloads funnel into the (message,
 * type, media) overload and are synchronized on the instance. As an ILogCollector, it forwards
 * provider messages to the file only while debug mode is on.
 */
using System;
using System.Collections;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.XML;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
    public class LogManager : ILogCollector
    {
        #region Constantes
        private const string EVENT_DEFAULT_LOG = "Application";
        private const string EVENT_DEFAULT_SOURCE = "PaseoExecutionEngine";
        /// <summary>
        /// Used when the parameters give no LogFileDirectory.
        /// </summary>
        private const string EVENT_DEFAULT_DIR = "c:\\temp";
        private const string FORMAT_MSG = "({0}) - {1}";
        private const string FORMAT_ERROR = "({0}) - ERROR : {1}";
        private const string FORMAT_EXCEPTION = "Function '{0}' has throw this message : {1}";
        private const string FORMAT_LOGFILENAME = "Log_Y{0}M{1}D{2}.txt";

        #endregion
        #region Champs
        private static LogManager instance;
        private bool debugMode;
        private string logFileDirectory;
        /// <summary>
        /// Reopened and closed on every file write, so it holds no open handle between calls.
        /// </summary>
        private StreamWriter fileLog;
        /// <summary>
        /// Null when the source could not be created or opened; writes to the event log are then
        /// skipped.
        /// </summary>
        private EventLog windowsEventLog;
        #endregion
        #region Proprietes
        public bool DebugMode
        {
            get { return debugMode; }
        }
        #endregion
        #region Constructeurs
        private LogManager()
        {
            ParamManager paramMgr = new ParamManager();
            Hashtable paramTable = paramMgr.GetParameters(new string[] { "EventLogging" });

            // Each setting is optional, and a missing ShowDebugInformations means false; a present
            // value other than true or false in any letter case makes Convert.ToBoolean throw
            // here.
            XmlGroup eventParameters = (XmlGroup)paramTable["EventLogging"];

            // RECUPERATION DES PARAMETRES DE L'EVENTLOGMANAGER
            // ET INITIALISATION DE L'EVENTLOG LORSQUE L'ON
            // LIT LES PARAMETRES
            if (eventParameters["ShowDebugInformations"] != null)
                debugMode = Convert.ToBoolean(eventParameters["ShowDebugInformations"].Value);
            else
                debugMode = false;

            if (eventParameters["LogFileDirectory"] != null)
                logFileDirectory = eventParameters["LogFileDirectory"].Value;
            else
                logFileDirectory = EVENT_DEFAULT_DIR;

            // With no ExecutionEngineSource, the default source name is registered under the
            // Application log.
            if (eventParameters["ExecutionEngineSource"] != null)
                windowsEventLog = InitializeEventLog(eventParameters["ExecutionEngineSource"].Value);
            else
                windowsEventLog = InitializeEventLog();
        }
        #endregion
        #region Méthode d'instanciation
        // METHODE PERMETTANT L'INSTANCIATION UNIQUE DE CETTE CLASSE
        public static LogManager GetInstance()
        {
            // Locking around the null check makes concurrent first calls build exactly one
            // instance and share it.
            lock (typeof(LogManager))
            {
                if (instance == null)
                {
                    instance = new LogManager();
                }
            }

            return instance;
        }
        #endregion
        #region Méthode d'initialisation
        private EventLog InitializeEventLog()
        {
            return InitializeEventLog(EVENT_DEFAULT_SOURCE, EVENT_DEFAULT_LOG);
        }

        private EventLog InitializeEventLog(string logSource)
        {
            return InitializeEventLog(logSource, EVENT_DEFAULT_LOG);
        }

        private EventLog InitializeEventLog(string logSource, string eventLogName)
        {
            try
            {
                // Any failure here, including while checking or creating the source, is printed
                // and yields null, so construction still completes.
                if (!EventLog.SourceExists(logSource))
                {
                    EventLog.CreateEventSource(logSource, eventLogName);
                    Console.WriteLine("Création source d'événements {0} pour le journal {1}", logSource, eventLogName);
                }
                EventLog log = new EventLog();
                log.Source = logSource;
                return log;
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception dans InitializeEventLog(): {0}", e.Message);
            }

            return null;
        }

        private StreamWriter InitializeLogFile()
        {
            DirectoryInfo di = new DirectoryInfo(logFileDirectory);
            if (!di.Exists)
            {
                Directory.CreateDirectory(logFileDirectory);
            }

            DateTime now = DateTime.Now;

            // Numbers are not zero-padded, so month 3 and day 7 give "M3D7" in the name; each
            // calendar day still gets its own file.
            string fileName = string.Format(FORMAT_LOGFILENAME, now.Year, now.Month, now.Day);
            // Opened in append mode, so writes on the same day accumulate in one file.
            return new StreamWriter(Path.Combine(logFileDirectory, fileName), true, Encoding.Default);
        }
        #endregion
        #region Méthode d'écriture
        /// <summary>
        /// Synchronized locks the instance for the whole call, so lines from concurrent callers are
        /// not interleaved; the other overloads call in while holding the same reentrant lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLine(string msg, EventLogEntryType eventType, params LogMedia[] medias)
        {
            string eventMessage = string.Empty;
            // Error entries get an "ERROR :" marker, and both formats start with the current time
            // in parentheses.
            if (eventType == EventLogEntryType.Error)
                eventMessage = string.Format(FORMAT_ERROR, DateTime.Now, msg);
            else
                eventMessage = string.Format(FORMAT_MSG, DateTime.Now, msg);

            // Each listed medium is written in order, so a medium listed twice writes twice and an
            // empty list writes nothing.
            foreach (LogMedia media in medias)
            {
                switch (media)
                {
                    case LogMedia.File:
                        // The file is opened, written and closed for each message, so every line
                        // is flushed at once.
                        fileLog = InitializeLogFile();
                        fileLog.WriteLine(eventMessage);
                        fileLog.Close();
                        break;
                    case LogMedia.EventLog:
                        if (windowsEventLog != null)
                            windowsEventLog.WriteEntry(eventMessage, eventType);
                        break;
                    case LogMedia.Console:
                            // Errors print in red and warnings in yellow, with the colour reset
                            // after each line; other types use the current colour.
                            if (eventType == EventLogEntryType.Error)
                            {
                                Console.ForegroundColor = ConsoleColor.Red;
                                Console.WriteLine(eventMessage);
                                Console.ResetColor();
                            }
                            else if (eventType == EventLogEntryType.Warning)
                            {
                                Console.ForegroundColor = ConsoleColor.Yellow;
                                Console.WriteLine(eventMessage);
                                Console.ResetColor();
                            }
                            else
                            {
                                Console.WriteLine(eventMessage);
                            }
                        break;
                    case LogMedia.Debugger:
                        System.Diagnostics.Debug.WriteLine(eventMessage);
                        break;
                    default:
                        break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLine(string msg, EventLogEntryType type)
        {
            // Besides Console and File, the zero value of LogMedia is passed, and the switch
            // routes it like any other member.
            WriteLine(msg,
                type,
                LogMedia.Console, LogMedia.File, default(LogMedia));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLine(string msg, params LogMedia[] medias)
        {
            WriteLine(msg,
                EventLogEntryType.Information,
                medias);
        }


        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLine(string msg)
        {
            WriteLine(msg,
                EventLogEntryType.Information,
                LogMedia.Console, LogMedia.File, default(LogMedia));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLine(Exception e, params LogMedia[] medias)
        {
            // TargetSite is null for an exception that was never thrown, and only the message is
            // logged in that case.
            if (e.TargetSite != null)
            {
                string message = string.Format(FORMAT_EXCEPTION, e.TargetSite.Name, e.Message);
                WriteLine(message,
                    EventLogEntryType.Error,
                    medias);
            }
            else
            {
                WriteLine(e.Message,
                    EventLogEntryType.Error,
                    medias);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLine(Exception e)
        {
            WriteLine(e,
                LogMedia.Console, LogMedia.File, default(LogMedia));
        }
        #endregion
        #region Implementation de ILogCollector
        public void UpdatePropertiesSnaphot(
            LogMessageEventArgs e)
        {
        }

        public void WriteLog(ILogProvider provider, LogMessageEventArgs e)
        {
            // Provider messages are dropped unless ShowDebugInformations was true when the
            // instance was created.
            if (debugMode)
            {
                // Levels with a numeric value up to 4 are logged as Information and higher ones as
                // Error; both go to the zero LogMedia member and to the file.
                if ((int)e.Level <= 4)
                {
                    this.WriteLine(e.PaseoMessage, 
                        EventLogEntryType.Information, 
                        default(LogMedia), LogMedia.File);
                }
                else
                {
                    this.WriteLine(e.PaseoMessage, 
                        EventLogEntryType.Error, 
                        default(LogMedia), LogMedia.File);
                }
            }
        }
        #endregion
    }
}
