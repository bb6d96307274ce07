/*
 * Receives scenario commands from remote emitters over IP, checks them, runs scenarios on
 * background threads and sends each command back to its emitter and to its supervisors as it
 * progresses. The constructor reads configuration, loads the runtime components, loads security
 * profiles on Enterprise editions and wires the listener events; Start must then be called to
 * begin listening. Running jobs are kept in instanceStartedList, keyed by job ID. Incoming
 * commands, refresh events and finish events all look jobs up in that table. ReportItem is a small
 * name and status pair whose equality uses both fields.
 */
namespace Mitanor.MelnoRen.PaseoExecutionEngine
{
	using System;
	using System.Collections;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.IO;
	using System.Threading;
	using System.Net;
	using System.Net.Sockets;
	using System.Windows.Forms;
	using System.Security.Cryptography;
	using System.Reflection.Emit;
	using System.Runtime.CompilerServices;
	using System.Diagnostics;

	using Mitanor.MelnoRen.XML;
	using Mitanor.MelnoRen.RegistryOps;
	using Mitanor.MelnoRen.ToolBox;
	using Mitanor.MelnoRen.PaseoObjects;
	using Mitanor.MelnoRen.SettingsObjects;
	using Mitanor.MelnoRen.Ressources;
	using Mitanor.MelnoRen.PaseoCommunication;
	using Mitanor.MelnoRen.PaseoComponents;
	using Mitanor.MelnoRen.Cryptography;
	using Mitanor.MelnoRen.Events;

	using Mitanor.MelnoRen.Interfaces;

	/// <summary>
	/// Classe représente l'objet CORE de l'application.
	/// </summary>
	[Serializable]
	public class PaseoExecutionEngine : IServiceControl
	{
		#region Variables
		/// <summary>
		/// Collection de paramètres contenus dans le fichier app.config.
		/// </summary>
		private System.Collections.Hashtable myParameters;
		
		/// <summary>
		/// Gestionnaire des logs.
		/// </summary>
		private LogManager logManagerExecutor;

		/// <summary>
		/// Gestionnaire de ressources contenus dans les fichiers satellites attachés à l'assembly.
		/// </summary>
		private PaseoRessourcesManager ResMgr;

		/// <summary>
		/// Objet permettant de communiquer avec l'extérieur en IP.
		/// </summary>
		private IPServer listener;
		
		/// <summary>
		/// Liste répertoriant l'ensemble des instances de scénarios envoyées depuis le PSD en attente de traitement.
		/// </summary>
		private Hashtable instanceStartedList;

		/// <summary>
		/// Mode vernat pour le traçage sous la console.
		/// </summary>
		private bool verboseMode;

		/// <summary>
		/// Arbor de gestion des wrappers.
		/// </summary>
		private AssemblyManager globalComponentsManager;

		/// <summary>
		/// Fréquence de rafraichissement.
		/// </summary>
		private int cycleInterval;

		/// <summary>
		/// Port Client.
		/// </summary>
		private ushort Port;

		/// <summary>
		/// Port Java.
		/// </summary>
		private ushort JavaPort;

		/// <summary>
		/// List of Security Checked profiles
		/// </summary>
		private ProfileManager profiles;

		/// <summary>
		/// Authenticated commands
		/// </summary>
		private Hashtable authenticatedCommands;
		#endregion
		
		#region Methods
		/// <summary>
		/// Constructeur de la classe.
		/// </summary>
		public PaseoExecutionEngine()
		{
			// Initialisation des variables.
			instanceStartedList = Hashtable.Synchronized(new Hashtable());
			// Chargement des paramètres dans le fichier XML app.config
			ParamManager mngParams = new ParamManager();
			// The three groups are cast and indexed by key below; EventLogging is also kept in
			// myParameters so ExecuteCommand can read ShowDebugInformations again for each
			// command.
			myParameters = mngParams.GetParameters("Common","PaseoExecutionEngine","EventLogging");
			XmlGroup commonGroup = (XmlGroup)myParameters["Common"];
			XmlGroup executionEngineGroup = (XmlGroup)myParameters["PaseoExecutionEngine"];
			XmlGroup eventLoggingGroup = (XmlGroup)myParameters["EventLogging"];

			// Initialisation des clés XML.
			this.verboseMode = Convert.ToBoolean(commonGroup["VerboseMode"].Value);
			// The language code is lower-cased before it is used to choose the satellite
			// resources.
			this.ResMgr = new PaseoRessourcesManager(commonGroup["Language"].Value.ToLower());
			this.cycleInterval = Convert.ToInt32(executionEngineGroup["CycleInterval"].Value);
			// Convert.ToUInt16 throws an OverflowException for values outside 0 to 65535, so an
			// out-of-range port stops construction.
			this.Port = Convert.ToUInt16(executionEngineGroup["ListenPort"].Value);
			this.JavaPort = Convert.ToUInt16(executionEngineGroup["JavaPort"].Value);

			// On charge les composants.
			this.logManagerExecutor = LogManager.GetInstance();
			this.logManagerExecutor.WriteLine(ResMgr.GetRessource("Execution.Info.Loading"),EventLogEntryType.Information);
			DateTime timeBegin = DateTime.Now;
			// Loading must finish before the next line reads the loaded, excluded and total
			// component counts from globalComponentsManager.
			this.LoadWrappers();
			this.logManagerExecutor.WriteLine(string.Format(ResMgr.GetRessource("Execution.Info.LoadedComponentsNumber"),
				this.globalComponentsManager.LoadedComponents,this.globalComponentsManager.ExcludedComponents,this.globalComponentsManager.TotalComponents),EventLogEntryType.Information);
			// The elapsed time covers the component loading and the count message, and is logged
			// in seconds, for example 2.5 for two and a half seconds.
			TimeSpan totalTime = DateTime.Now - timeBegin;
			this.logManagerExecutor.WriteLine(string.Format(ResMgr.GetRessource("Execution.Info.LoadingFinished"),totalTime.TotalSeconds),EventLogEntryType.Information);
			
			// Load Profiles
			RegistryManager reg = new RegistryManager();
			// Only Enterprise or higher editions create profiles and authenticatedCommands.
			// Whether authenticatedCommands is null is what switches the security and signature
			// checks in listener_IncomingCommand on or off.
			if (reg.ProductEdition >= PaseoEditions.Enterprise)
			{
				string securityFilePath = reg.GetStringValue("Paseo Security Manager","LastSecurityFile",PaseoKeys.Configuration);
				profiles = SerializationTools.DeserializeProfileManager(securityFilePath);
				authenticatedCommands = new Hashtable();
			}
			//Mise en place du listener IP.
			this.listener = new IPServer(this.Port);
			this.listener.OnIncomingCommand += new IncomingCommandEventHandler(listener_IncomingCommand);
			this.listener.OnDisplayInformation +=new DisplayInformationEventHandler(listener_OnDisplayInformation);
			// listener_IncomingCommand accepts a job only if this handler has already recorded its
			// job ID, so on secured editions both handlers must stay attached.
			listener.OnSecurityCheckRequest += new SecurityCheckEventHandler(listener_OnSecurityCheckRequest);

			// This names the thread that runs the constructor, not the scenario threads.
			Thread.CurrentThread.Name = "PaseoExecutionEngine Main Listen Loop";
		}

		/// <summary>
		/// Executes a remote command read in XML.
		/// </summary>
		/// <param name="commandToExecute">Command object built from the XML order transmitted by the PSD.</param>
		private void ExecuteCommand(PaseoCommand commandToExecute)
		{
			XmlGroup eventLoggingGroup = (XmlGroup)myParameters["EventLogging"];
			// The flag is read from the loaded parameters on each execution and copied into the
			// command header.
			bool traceEnabled = Convert.ToBoolean(eventLoggingGroup["ShowDebugInformations"].Value);
			
			commandToExecute.Header.ShowDebug = traceEnabled;
			commandToExecute.Scenario.UpdateObservers();
			commandToExecute.Scenario.IsResumed = false;
			// Every scenario shares the single component manager loaded at startup.
			commandToExecute.Scenario.SetComponents(this.globalComponentsManager);
			ArrayList logCollectors = new ArrayList();
			// The scenario logs both into the command itself, so the log travels back with it, and
			// into the global log manager.
			logCollectors.Add(commandToExecute);
			logCollectors.Add(this.logManagerExecutor);
			commandToExecute.Scenario.LogCollectors = logCollectors;
			
			// Subscribe to execution complete event of the scenario.
			commandToExecute.Scenario.OnExecutionFinished +=new ExecutionFinishedEventHandler(instance_OnExecutionFinished);
			// Finish and refresh events come back with a job ID, which is looked up in
			// instanceStartedList to find the command to send.
			commandToExecute.Scenario.HookRefreshEvent(new RefreshExecutionEventHandler(this.Scenario_OnRefresh));
			commandToExecute.Scenario.SetJobID(commandToExecute.Header.JobID);
			
			// Lancement du scénario dans un thread.
			Thread threadInstance = new Thread(new ThreadStart(commandToExecute.Scenario.Run));
			// A background thread does not keep the process alive once the service stops.
			threadInstance.IsBackground=true;
			threadInstance.Priority =ThreadPriority.Normal;
			threadInstance.Name = string.Format("{0}/{1}",commandToExecute.Scenario.Name,commandToExecute.Header.JobID);
			// The job is registered before the thread starts so that finish or refresh events
			// raised by the new thread can find it. Hashtable.Add throws on a duplicate job ID,
			// which is why the Execution case checks for it first.
			this.instanceStartedList.Add(commandToExecute.Header.JobID,commandToExecute);
			threadInstance.Start();
			logManagerExecutor.WriteLine(string.Format(ResMgr.GetRessource("Execution.Info.ScenarioRunning"),commandToExecute.Scenario.Name),EventLogEntryType.Information);
		}
		
		/// <summary>
		/// Renvoie la commande à son émetteur puis aux superviseurs enregistrés.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void SendCommand(PaseoCommand commandToSend)
		{
			// The synchronized attribute serializes all sends on this engine instance, whether
			// they come from scenario threads or from the listener.
			IPAddress remoteIp = IPAddress.Parse(commandToSend.Header.ScenarioEmitter.IP);
			IPEndPoint endPoint = new IPEndPoint(remoteIp,commandToSend.Header.ScenarioEmitter.Port);
			IPClient client = new IPClient(endPoint);
			// The lock keeps out any other code that locks the same command while it is being
			// serialized.
			lock(commandToSend)
			{
				string xmlOutput = SerializationTools.ObjectToXml(commandToSend);
				// Supervisors are contacted only when the XML is not empty and the emitter
				// accepted it; failures to reach a supervisor are ignored.
				if (!string.IsNullOrEmpty(xmlOutput) && client.SendCommand(xmlOutput))
				{
					foreach(Computer supervisor in commandToSend.Header.Supervisors)
					{
						remoteIp = IPAddress.Parse(supervisor.IP);
						endPoint = new IPEndPoint(remoteIp,supervisor.Port);
						client = new IPClient(endPoint);
						client.SendCommand(xmlOutput);
					}
				}
				else
				{
					// In this branch remoteIp still holds the emitter's address, so the message
					// names the emitter.
					string mesg = string.Format(ResMgr.GetRessource("Com.Error.FailedToSentData"),System.DateTime.Now,commandToSend.Scenario.Name,commandToSend.Header.JobID,
						remoteIp.ToString(),commandToSend.Header.ScenarioEmitter.Port);
					this.logManagerExecutor.WriteLine(mesg,EventLogEntryType.Information);
				}
			}
		}
		/// <summary>
		/// Charge l'ensemble des wrappers (et leurs wrappers fils) prêts à l'emploi pour le scénario.
		/// </summary>
		private void LoadWrappers()
		{
			RegistryManager localReg = new RegistryManager();
		
			try
			{
				this.globalComponentsManager = new AssemblyManager(PaseoAssemblyType.Runtime);
				// Any exception from creating or loading the manager is caught and logged, and
				// construction continues.
				this.globalComponentsManager.Load();
			}
			catch 
			{
				logManagerExecutor.WriteLine(ResMgr.GetRessource("ScenarioDesigner.Error.LoadWrappers"),EventLogEntryType.Error);
			}
		}

		private void TransferFooterFiles(PaseoCommand command)
		{
		}

		private void ReportError(PaseoCommand command, string message)
		{
			this.logManagerExecutor.WriteLine(message);
			// The command is marked as failed and sent back to its emitter. It was never added to
			// instanceStartedList, so nothing has to be removed.
			command.Scenario.Status = PaseoStatus.Error;
			command.Scenario.ErrorMessage = message;
			this.SendCommand(command);
		}
		#endregion

		#region Events
		
		#region Scenario Events
		private void Scenario_OnRefresh(Guid jobID)
		{
			// A refresh for a job that is no longer registered, for example one that was cleared,
			// is ignored.
			if (this.instanceStartedList.ContainsKey(jobID))
			{
				PaseoCommand command = (PaseoCommand)this.instanceStartedList[jobID];
				this.SendCommand(command);
			}
		}

		/// <summary>
		/// Hook method called by the running scenario when it terminates its execution.
		/// </summary>
		private void instance_OnExecutionFinished(Guid jobID)
		{
			//Renvoi de la commande au DS.
			if (this.instanceStartedList.ContainsKey(jobID))
			{
				PaseoCommand command = (PaseoCommand)this.instanceStartedList[jobID];
				this.SendCommand(command);

				// Only a Complete or Error status removes the job. Any other status keeps it
				// registered, so a later Resume, Refresh or Stop can still find it.
				if (command.Scenario.Status == PaseoStatus.Complete || command.Scenario.Status == PaseoStatus.Error)
				{
					// Removing from the instances started list the current instance.
					this.instanceStartedList.Remove(command.Header.JobID);
					this.logManagerExecutor.WriteLine(string.Format(this.ResMgr.GetRessource("Execution.Info.JobIDCleaned"),command.Header.JobID),EventLogEntryType.Information);
				}
			}
		}
		#endregion

		#region Listeners Events
		private void listener_IncomingCommand(object sender, IncomingCommandEventArgs e)
		{
			if (e.Command != null)
			{
				this.logManagerExecutor.WriteLine(string.Format(this.ResMgr.GetRessource("Com.Info.MessageReceived"),System.DateTime.Now,e.Command.Header.JobID),EventLogEntryType.Information);
				// The receive time is set to the local clock here, and the lifetime check below
				// uses it.
				e.Command.Header.ReceiveTime = System.DateTime.Now;

				// The job ID is looked up as a string because listener_OnSecurityCheckRequest
				// stores it in that form.
				if (this.authenticatedCommands != null)
				{
					if (!this.authenticatedCommands.ContainsKey(e.Command.Header.JobID.ToString()))
					{
						this.ReportError(e.Command,ResMgr.GetRessource("Execution.Error.SecurityCheckFailed"));
						return;
					}
				}

				// 1st step, signature check
				if (this.authenticatedCommands != null && !CryptographyManager.ValidateMD5Signature(e.Command.Scenario,e.Command.Header.Signature))
				{
					string mesg = string.Format(this.ResMgr.GetRessource("Execution.Error.SignatureCheckFailed"),e.Command.Scenario.Name);
					this.ReportError(e.Command,mesg);
					return;
				}
				string mesgErrCheck = string.Format(this.ResMgr.GetRessource("Execution.Info.SignatureCheckSuccess"),e.Command.Scenario.Name);
				this.logManagerExecutor.WriteLine(mesgErrCheck);

				// 2nd step, duration check
				if (e.Command.Scenario.LifeTime.DelayValue > 0.0)
				{
					// Verifier date limite
					double delayInSeconds = e.Command.Scenario.LifeTime.GetDelayInSeconds();
					DateTime receivedTime = e.Command.Header.ReceiveTime;
					DateTime dateLimite = receivedTime.AddSeconds(delayInSeconds);
					if (DateTime.Now > dateLimite)
					{
						this.logManagerExecutor.WriteLine(string.Format(this.ResMgr.GetRessource("Execution.Error.OrderLifeTimeElapsed"),e.Command.Header.JobID),EventLogEntryType.Error);
						return;
					}
				}
 
				// 3nd step, treat only if all criteria checked
				switch(e.Command.Header.TaskType)
				{
					// No Information
					case PaseoTaskType.None:
						break;

						// Clear a job
					case PaseoTaskType.ClearJob:
						// ClearJob only removes the job from the list; it does not call
						// StopExecution, so a running thread keeps going.
						if (this.instanceStartedList.ContainsKey(e.Command.Header.JobID))
						{
							Trace.WriteLine(string.Format("# PaseoExecutionEngine: 'ClearJob' command received for id {0}",e.Command.Header.JobID));
							this.instanceStartedList.Remove(e.Command.Header.JobID);
							this.logManagerExecutor.WriteLine(string.Format(this.ResMgr.GetRessource("Execution.Info.JobIDCleaned"),e.Command.Header.JobID),EventLogEntryType.Information);
							return;
						}
						break;
						
						// Running the scenario.
					case PaseoTaskType.Execution:
						// Duplication de l'activation du scénario (même jobID).
						if (this.instanceStartedList.ContainsKey(e.Command.Header.JobID))
						{
							this.logManagerExecutor.WriteLine(string.Format(this.ResMgr.GetRessource("Execution.Error.MultipleExecutionAttempt"),e.Command.Header.JobID,e.Command.Scenario.Name),EventLogEntryType.Error);
							return;
						}
						
						Trace.WriteLine(string.Format("# PaseoExecutionEngine: 'Execution' command received for id {0}",e.Command.Header.JobID));
						this.logManagerExecutor.WriteLine(string.Format(this.ResMgr.GetRessource("Execution.Info.InitializeScenario"),e.Command.Header.JobID),EventLogEntryType.Information);
						this.ExecuteCommand(e.Command);
						break;

						// Resuming the scenario after a breakpoint.
					case PaseoTaskType.Resume:
						// Resume copies the new execution mode, puts paused treatments back on
						// Standby and, in Drived mode, disables every breakpoint. It then calls
						// Run directly on the thread that raised this event, not on a new thread.
						if (this.instanceStartedList.ContainsKey(e.Command.Header.JobID))
						{
							Trace.WriteLine(string.Format("# PaseoExecutionEngine: 'Resume' command received for id {0}",e.Command.Header.JobID));
							PaseoCommand command = (PaseoCommand)this.instanceStartedList[e.Command.Header.JobID];
							if (command != null)
							{
								command.Scenario.SelectedExecutionMode = e.Command.Scenario.SelectedExecutionMode;
								command.Scenario.Status = PaseoStatus.Standby;
								ArrayList treatmentsList = command.Scenario.CollectTreatments();
								foreach(Treatment treatment in treatmentsList)
								{
									if (treatment.Status == PaseoStatus.Pause)
									{
										treatment.Status = PaseoStatus.Standby;
									}
									if (command.Scenario.SelectedExecutionMode == ExecutionMode.Drived)
									{
										treatment.Breakpoint.Enabled = false;
									}
								}
								command.Scenario.IsResumed = true;
								command.Scenario.Run();
								return;
							}
						}
						break;

						// Refresh status for long time running scenario.
					case PaseoTaskType.Refresh:
						if (this.instanceStartedList.ContainsKey(e.Command.Header.JobID))
						{
							// Refresh asks the scenario to refresh; the resulting refresh event is
							// what sends the command back through Scenario_OnRefresh.
							Trace.WriteLine(string.Format("# PaseoExecutionEngine: 'Refresh' command received for id {0}",e.Command.Header.JobID));
							PaseoCommand command = (PaseoCommand)this.instanceStartedList[e.Command.Header.JobID];
							if (command != null)
							{
								command.Scenario.Refresh();
							}
							if (verboseMode) this.logManagerExecutor.WriteLine(string.Format(ResMgr.GetRessource("Execution.Info.RefreshRequest"),command.Scenario.Name,command.Header.JobID));
							return;
						}
						break;

						// Getting back list of scenarios being executed by PaseoExecutionEngine
					case PaseoTaskType.GetExecutionsList:
						// Enumerating a synchronized Hashtable is not thread-safe by itself, so
						// the SyncRoot is locked while scenario threads may add or remove jobs.
						lock(this.instanceStartedList.SyncRoot)
						{
							foreach(PaseoCommand command in this.instanceStartedList.Values)
							{
								// Each job becomes a variable named by its job ID whose value is
								// name and status joined by a bar, for example "Import|Complete".
								// The filled command is then returned to the requester.
								Variable executionVariable = new Variable(command.Header.JobID.ToString(),string.Format("{0}|{1}",command.Scenario.Name,command.Scenario.Status));
								e.Command.Scenario.Variables.Add(executionVariable);
							}
						}
						SendCommand(e.Command);
						return;

						// Register supervisors for a job
					case PaseoTaskType.RegisterSupervisor:
						if (this.instanceStartedList.ContainsKey(e.Command.Header.JobID))
						{
							PaseoCommand command = (PaseoCommand)this.instanceStartedList[e.Command.Header.JobID];
							// Contains relies on Computer equality, so a supervisor already
							// registered is not added twice.
							foreach(Computer computer in e.Command.Header.Supervisors)
							{
								if (!command.Header.Supervisors.Contains(computer))
									command.Header.Supervisors.Add(computer);
							}
						}
						break;

						// Unregister a supervisor from a job
					case PaseoTaskType.UnregisterSupervisor:
						if (this.instanceStartedList.ContainsKey(e.Command.Header.JobID))
						{
							PaseoCommand command = (PaseoCommand)this.instanceStartedList[e.Command.Header.JobID];
							Computer computerReference = null;
							// Only the last incoming supervisor found in the job's list is
							// removed, so each request removes at most one supervisor.
							foreach(Computer computer in e.Command.Header.Supervisors)
							{
								if (command.Header.Supervisors.Contains(computer))
									computerReference = computer;
							}
							if (computerReference != null)
								command.Header.Supervisors.Remove(computerReference);
							return;
						}
						break;

						// Update last security file (created by Editor)
					case PaseoTaskType.UpdateSecurityFile:
						RegistryManager local = new RegistryManager();
						string filePathOutput = local.GetStringValue("Paseo Security Manager","LastSecurityFile",PaseoKeys.Configuration);
						// An empty value or the sentinel text compared here is treated as no
						// security file. A default path is then written to the registry.
						if (string.IsNullOrEmpty(filePathOutput) || filePathOutput == "Clé de registre non trouvé")
						{
							// The default file is SecurityFile.xml in the executable's folder, for
							// example C:\Paseo\SecurityFile.xml when the executable is in
							// C:\Paseo.
							filePathOutput = string.Format(@"{0}\SecurityFile.xml",System.IO.Path.GetDirectoryName(Application.ExecutablePath));
							local.SetValue(PaseoKeys.Configuration,"Paseo Security Manager","LastSecurityFile",filePathOutput);
						}
						this.TransferFooterFiles(e.Command);
						SendCommand(e.Command);
						break;

						// Stop Execution Request
					case PaseoTaskType.Stop:
						if (this.instanceStartedList.ContainsKey(e.Command.Header.JobID))
						{
							Trace.WriteLine(string.Format("# PaseoExecutionEngine: 'Stop' command received for id {0}",e.Command.Header.JobID));
							PaseoCommand command = (PaseoCommand)this.instanceStartedList[e.Command.Header.JobID];
							if (command != null)
							{
								// StopExecution is called with false on the registered scenario,
								// and the job stays in the list until its finish event removes it.
								command.Scenario.StopExecution(false);
							}
							if (verboseMode) logManagerExecutor.WriteLine(string.Format(ResMgr.GetRessource("Execution.Info.StopByUser"),command.Scenario.Name));
							return;
						}
						break;
					default:
						// An unknown task type throws out of this handler to whatever raised the
						// event.
						throw new Exception(string.Format(ResMgr.GetRessource("Execution.Error.TakTypeNotImplemented"),e.Command.Header.TaskType.ToString()));
				}
			}
		}

		private void listener_OnDisplayInformation(object sender, DisplayInformationEventArgs e)
		{
			// Information, warning and unknown notes go to console and file. Errors use the log
			// manager's default media.
			switch(e.Type)
			{
				case NoteType.Information:
					this.logManagerExecutor.WriteLine(e.Message,EventLogEntryType.Information,LogMedia.Console,LogMedia.File);
					break;
		
				case NoteType.Warning:
					this.logManagerExecutor.WriteLine(e.Message,EventLogEntryType.Warning,LogMedia.Console,LogMedia.File);
					break;

				case NoteType.Error:
					this.logManagerExecutor.WriteLine(e.Message,EventLogEntryType.Error);
					break;

				default :
					this.logManagerExecutor.WriteLine(e.Message,EventLogEntryType.Information,LogMedia.Console,LogMedia.File);
					break;
			}
		}

		private void listener_OnSecurityCheckRequest(object sender, SecurityCheckEventArgs e)
		{
			if (profiles != null)
			{
				// The rows are cloned before the loop, so changes to the publication list during
				// the loop do not disturb it.
				RowCollection currentList = (RowCollection)profiles.PublicationList.Rows.Clone();

				foreach(Row row in currentList)
				{
					// The third cell of a row is compared with the caller's address. The first
					// matching row records the job ID with that address. If a job ID is already
					// present it is left unchanged, and if no row matches nothing is recorded, so
					// the command is later rejected.
					if (row.Cells[2].CellValue == e.RemoteIPAdress)
					{
						if (authenticatedCommands.ContainsKey(e.ReceivedCommand.Header.JobID.ToString()))
						{
							break;
						}
						authenticatedCommands.Add(e.ReceivedCommand.Header.JobID.ToString(),e.RemoteIPAdress);
						break;
					}
				}
			}
		}

		#endregion

		#region IServiceControl Members

		public void Start (bool debug)
		{
			try
			{
				// Socket and other errors are logged and not rethrown, so the service keeps
				// running without listening.
				this.listener.Start();
			}
			catch(System.Net.Sockets.SocketException ex)
			{
				this.logManagerExecutor.WriteLine(string.Format("SocketException in 'IP LISTENER' Start : {0}\n{1}",ex.Message,ex.StackTrace),EventLogEntryType.Error);
			}
			catch(Exception ex)
			{
				this.logManagerExecutor.WriteLine(string.Format("Exception in 'IP LISTENER' Start : {0}\n{1}",ex.Message,ex.StackTrace),EventLogEntryType.Error);
			}
		}

		public void Start ()
		{
			this.Start(false);
		}

		public void Stop ()
		{
			// Stop and ShutDown both only stop the listener; scenario threads already started are
			// not stopped here.
			this.listener.Stop();
		}

		public void ShutDown ()
		{
			this.listener.Stop();
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// A scenario item name paired with its status; two items are equal when both name and status
	/// match.
	/// </summary>
	public class ReportItem
	{
		#region Variables
		private string itemName;

		private PaseoStatus itemState;
		#endregion

		#region Properties
		public string ItemName
		{
			get {return this.itemName;}
			set {this.itemName = value;}
		}

		public PaseoStatus ItemState
		{
			get {return this.itemState;}
			set {this.itemState = value;}
		}

		#endregion
		
		#region Methods
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public ReportItem () {}

		public ReportItem (string name, PaseoStatus state)
		{
			this.itemName = name;
			this.itemState = state;
		}

		public override bool Equals (object obj) 
		{
			ReportItem item = (ReportItem)obj;
			if (this.itemName == item.ItemName && this.itemState == item.ItemState)
			{
				return true;
			}
			return false;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public override string ToString()
		{
			// Formats the item as name and status in parentheses, for example "(Copy|Error)".
			return string.Format("({0}|{1})",this.itemName,this.itemState);
		}
		#endregion
	}
}
