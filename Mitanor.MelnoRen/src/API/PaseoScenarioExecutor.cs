/*
 * Sends a command to a remote execution engine and waits until that engine reports a final result
 * back to a local listener. The full constructor builds the local listener and then fills the
 * command header with a fresh job ID, the emitter address (a local IP plus the listener port), the
 * engine endpoint and the Execution task type. SendScenario starts the listener, sends the
 * serialized command, raises the waiting flag and picks the response file path. The
 * incoming-command handler matches the job ID and a final status, writes the reply to that file
 * and clears the flag. WaitForAnswer spins on the flag, then shuts the listener down, so the calls
 * must come in the order constructor, SendScenario, WaitForAnswer.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoCommunication;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.API;
using Mitanor.MelnoRen.XML;

namespace Mitanor.MelnoRen.API
{
    public class PaseoScenarioExecutor : IServiceControl
    {
        #region Private Members
        /// <summary>
        /// Looks up message templates by key for the console output below.
        /// </summary>
        private PaseoRessourcesManager resMgr;
        private ParamManager PM;
        private string login;
        private string password;
        private IPEndPoint endPoint;
        private PaseoCommand command;
        /// <summary>
        /// Where the engine's final reply is written; SendScenario replaces it only when
        /// LogDirectory is set.
        /// </summary>
        private string responseFilePath;
        private string logDirectory;
        private string userID;
        private IPServer server;
        #endregion
        #region Public Members
        public string ResponseFilePath
        {
            get { return this.responseFilePath; }
            set { this.responseFilePath = value; }
        }
        public string LogDirectory
        {
            get { return this.logDirectory; }
            set { this.logDirectory = value; }
        }
        public string UserID
        {
            get { return this.userID; }
            set { this.userID = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Constructeur à vide
        /// </summary>
        public PaseoScenarioExecutor()
        {
            // Only the resource manager is created here; the listener, command and endpoint that
            // the other methods use are set by the constructor below.
            this.resMgr = new PaseoRessourcesManager();
        }
        /// <summary>
        /// The listener is created and initialized before InitializeHeader because the header reads
        /// its Port as the address replies must come back to.
        /// </summary>
        public PaseoScenarioExecutor(PaseoCommand command, string login, string password, IPAddress targetIP, int port)
            : this()
        {
            this.PM = new ParamManager();
            this.command = command;
            this.login = login;
            this.password = password;
            this.endPoint = new IPEndPoint(targetIP, port);
            this.server = new IPServer();
            this.server.Initialize();
            server.OnDisplayInformation += new DisplayInformationEventHandler(listener_OnDisplayInformation);
            server.OnIncomingCommand += new IncomingCommandEventHandler(listener_OnIncomingCommand);
            this.InitializeHeader();
        }
        #endregion Constructors
        #region Private methods
        /// <summary>
        /// InitializeHeader method
        /// </summary>
        private void InitializeHeader()
        {
            Console.WriteLine("Génération de l'en-tête");
            // The GUID is kept in a field as well as in the header so the incoming-command handler
            // can tell this job's replies from others.
            this.jobID = Guid.NewGuid();
            this.command.Header.JobID = this.jobID;
            Console.WriteLine("\tJobID: {0}", command.Header.JobID);
            // Emetteur
            this.command.Header.ScenarioEmitter = new ScenarioEmitter();
            RegistryManager reg = new RegistryManager();
            PaseoEditions pe = reg.ProductEdition;
            ArrayList al = NetworkTools.GetIPAdressList();
            // With one local address, or on the Community edition, the first address is used;
            // otherwise the second. For example, the list [A, B] gives B, or A on Community. With
            // an empty list on any other edition the IP is left unset.
            if ((al.Count == 1) || (pe == PaseoEditions.Community))
            {
                this.command.Header.ScenarioEmitter.IP = al[0].ToString();
            }
            else if (al.Count > 1)
            {
                this.command.Header.ScenarioEmitter.IP = al[1].ToString();
            }
            this.command.Header.ScenarioEmitter.Port = this.server.Port;
            Console.WriteLine("\tEmetteur: {0}:{1}", command.Header.ScenarioEmitter.IP, command.Header.ScenarioEmitter.Port);
            // Client
            this.command.Header.ExecutionEngine = new ExecutionEngine(endPoint.Address.ToString(), Convert.ToUInt16(endPoint.Port));
            Console.WriteLine("\tDestinataire: {0}:{1}", command.Header.ExecutionEngine.IP, command.Header.ExecutionEngine.Port);
            // TaskType
            this.command.Header.TaskType = PaseoTaskType.Execution;
        }
        #endregion Private methods
        #region Public methods
        public bool SendScenario()
        {
            // The listener is started before sending so that it is already listening when the
            // engine replies. Start only prints failures, so the send goes ahead even if the
            // listener did not start.
            Start();
            string paseoCommandString = SerializationTools.ObjectToXml(command);
            // IP Client
            IPClient client = new IPClient(this.endPoint);
            // On failure the waiting flag stays false, so a later WaitForAnswer returns at once.
            if (!client.SendCommand(paseoCommandString))
            {
                Console.WriteLine(string.Format(this.resMgr.GetRessource("Com.Error.FailedToSentData"), DateTime.Now, this.command.Scenario.Name, this.command.Header.JobID, this.endPoint.Address.ToString(), this.endPoint.Port.ToString()));
                return false;
            }
            else
            {
                // The flag is raised only after a successful send; the handler ignores every reply
                // until then.
                this.waitingJobID = true;
                Console.WriteLine(string.Format(this.resMgr.GetRessource("Com.Info.DataSentToEmitter"), this.endPoint.Address.ToString(), this.endPoint.Port.ToString(), DateTime.Now));
                // With no log directory the response file path keeps whatever value was assigned
                // through the property.
                if (!string.IsNullOrEmpty(this.logDirectory))
                {
                    DateTime dtNow = DateTime.Now;
                    string logFileName;
                    if (!string.IsNullOrEmpty(this.userID))
                    {
                        // The name is the local time as a four-digit year followed by two digits
                        // each for month, day, hour, minute and second, then an underscore and the
                        // user ID.
                        logFileName = string.Format("{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}_{6}.xml", dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, this.userID);                        
                    }
                    else
                    {
                        // Without a user ID the scenario name takes its place in the file name.
                        logFileName = string.Format("{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}_{6}.xml", dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, this.command.Scenario.Name);
                    }
                    this.responseFilePath = Path.Combine(this.logDirectory, logFileName);
                }
                return true;
            }
        }
        public TimeSpan WaitForAnswer()
        {
            // Busy-waits on the flag; stop holds the time of the last check, so the returned span
            // is roughly how long the wait took, and close to zero if nothing was pending.
            DateTime start = DateTime.Now;
            DateTime stop = DateTime.Now;
            while (this.waitingJobID)
            {
                stop = DateTime.Now;
            }
            this.server.ShutDown();
            return stop - start;
        }
        #endregion Public methods


        #region Events
        void listener_OnDisplayInformation(object sender, DisplayInformationEventArgs e)
        {
        }
        /// <summary>
        /// Synchronized locks the instance, so only one reply at a time is checked and written.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        void listener_OnIncomingCommand(object sender, IncomingCommandEventArgs e)
        {
            // Replies carrying any other job ID are ignored, and so are replies after the first
            // final one (the engine may send the finished command more than once).
            if (this.waitingJobID && e.JobID == this.jobID)
            {
                // Any status other than Complete or Error is an intermediate report; it is ignored
                // and the wait goes on.
                if ((e.Command.Scenario.Status == PaseoStatus.Complete) || (e.Command.Scenario.Status == PaseoStatus.Error))
                {
                    // The file is written before the flag is cleared, so it is complete when
                    // WaitForAnswer returns.
                    SerializationTools.SerializePaseoCommand(e.Command, this.responseFilePath);
                    this.waitingJobID = false;
                    Console.ForegroundColor = ConsoleColor.DarkGreen;
                    Console.WriteLine("Serialize command to file : {0}", this.responseFilePath);
                    Console.ResetColor();
                }
            }
        }
        #endregion
        #region IServiceControl Membres

        /// <summary>
        /// Start, Stop and ShutDown pass through to the listener and print any exception in red
        /// instead of rethrowing it.
        /// </summary>
        public void Start()
        {
            try
            {
                this.server.Start();
            }
            catch (Exception ex)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(string.Format(this.resMgr.GetRessource("Com.Error.GenericException"), "IPServer", ex.Message), DateTime.Now.ToString(), NoteType.Error);

                Console.ResetColor();
            }
        }

        public void Stop()
        {
            try
            {
                this.server.Stop();
            }
            catch (Exception ex)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(string.Format(this.resMgr.GetRessource("Com.Error.GenericException"), "IPServer", ex.Message), DateTime.Now.ToString(), NoteType.Error);

                Console.ResetColor();

            }
        }

        public void ShutDown()
        {
            try
            {
                this.server.ShutDown();
            }
            catch (Exception ex)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(string.Format(this.resMgr.GetRessource("Com.Error.GenericException"), "IPServer", ex.Message), DateTime.Now.ToString(), NoteType.Error);

                Console.ResetColor();
            }
        }

        #endregion

        /// <summary>
        /// Raised by SendScenario and cleared by the incoming-command handler; WaitForAnswer polls
        /// it.
        /// </summary>
        private bool waitingJobID;
        /// <summary>
        /// Set once in InitializeHeader and compared against each incoming reply.
        /// </summary>
        private Guid jobID;
    }
}
