/*
 * Defines the event argument classes used across the program for column and cell changes, security
 * checks, treatment status and logging, parser errors, collection changes, notes, dll loading,
 * incoming commands and scenario renames. Most are holders filled in their constructors, some with
 * setters that let a handler change what later handlers see. Three do more. ParsingErrorEventArgs
 * builds a localized message from a resource string. LogMessageEventArgs reads and writes named
 * entries of its property snapshot. IncomingCommandEventArgs copies the job id out of the command
 * header.
 */
using System;
using com.calitha.goldparser;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.Events
{
	/// <summary>
	/// Columns changed event arguments
	/// </summary>
	public class ColumnsChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Kinds of column change a handler can tell apart through Type.
		/// </summary>
		public enum ColumnsChangedEventType
		{
			ColumnAdded, ColumnRemoved, ColumnsReOrdered
		}

		/// <summary>
		/// Settable through Type after construction, so a handler can change the kind seen by
		/// handlers after it.
		/// </summary>
		ColumnsChangedEventType type;

		public ColumnsChangedEventType Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>
		/// Without an argument, the change type defaults to ColumnAdded.
		/// </summary>
		public ColumnsChangedEventArgs() : this(ColumnsChangedEventType.ColumnAdded)
		{}

		public ColumnsChangedEventArgs(ColumnsChangedEventType type)
		{
			this.type = type;
		}
	}
	
	public class CellAddedEventArgs:EventArgs
	{
		/// <summary>
		/// Carries no data; the event itself tells handlers that a cell was added.
		/// </summary>
		public CellAddedEventArgs()
		{}
	}
	
	/// <summary>
	/// Security Check Event arguments
	/// </summary>
	public class SecurityCheckEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor; there is no setter.
		/// </summary>
		private string remoteIPAdress;
        private PaseoCommand receivedCommand;
        
		public string RemoteIPAdress
		{
			get { return remoteIPAdress; }
		}

		public PaseoCommand ReceivedCommand
		{
			get { return receivedCommand; }
        }
        
        /// <summary>
        /// Both values are fixed here; handlers can read them but not replace them.
        /// </summary>
        public SecurityCheckEventArgs(string IpAdress, PaseoCommand receivedCommand)
		{
			remoteIPAdress = IpAdress;
            this.receivedCommand = receivedCommand;
		}
	}

	/// <summary>
	/// Provides data about the status change after task is performed
	/// </summary>
	public class TaskFinishedEventArgs : EventArgs
	{
		#region Private properties
		/// <summary>
		/// Settable like FinalStatus; the same args object goes to every handler, so a change made
		/// by one handler is seen by the next.
		/// </summary>
		private Guid treatmentID;
		private PaseoStatus finalStatus;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets a unique id to identify the treatment launched
		/// </summary>
		public System.Guid TreatmentID
		{
			get { return treatmentID; }
			set { treatmentID = value; }
		}

		/// <summary>
		/// Gets or sets the final status of the treatment launched pointed by
		/// treatment ID
		/// </summary>
		public Mitanor.MelnoRen.PaseoObjects.PaseoStatus FinalStatus
		{
			get { return finalStatus; }
			set { finalStatus = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="treatmentID">treatment id</param>
		/// <param name="finalStatus">final status</param>
		public TaskFinishedEventArgs(Guid treatmentID, PaseoStatus finalStatus)
		{
			this.treatmentID = treatmentID;
			this.finalStatus = finalStatus;
		}
		#endregion
	}

	/// <summary>
	/// Parser Error Event Arguments
	/// </summary>
	public class ParsingErrorEventArgs : EventArgs
	{
		#region Private Properties
		/// <summary>
		/// True when built from plain text, which GetErrorMessage then returns unchanged instead of
		/// formatting.
		/// </summary>
		private bool isException;
		private string errorElement;
		/// <summary>
		/// Position taken from the token's location; 0 when the error came as text.
		/// </summary>
		private int location;
		#endregion

		/// <summary>
		/// Error Element
		/// </summary>
		public string ErrorElement
		{
			get { return errorElement; }
		}

		/// <summary>
		/// Error Location
		/// </summary>
		public int ErrorLocation
		{
			get { return location; }
		}

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="errorToken">Terminal token in error</param>
		public ParsingErrorEventArgs(TerminalToken errorToken)
		{
			// errorToken must not be null; its text and position are copied, and the token itself
			// is not kept.
			errorElement = errorToken.Text;
			location = errorToken.Location.Position;
			isException = false;
		}
	
		/// <summary>
		/// For errors given only as text, with no position.
		/// </summary>
		public ParsingErrorEventArgs(string errorText)
		{
			isException = true;
			errorElement = errorText;
			location = 0;
		}
		#endregion

	
		#region public methods
		/// <summary>
		/// Get Error Message
		/// </summary>
		public string GetErrorMessage()
		{
			if (!isException)
			{
				// The resource string is passed to string.Format with errorElement as argument 0
				// and location as argument 1.
				PaseoRessourcesManager ressourceManager = new PaseoRessourcesManager();
				string message = ressourceManager.GetRessource("Common.Info.Syntax.ParsingError");
			
				return string.Format(message, errorElement, location);
			}

			return errorElement;
		}
		#endregion
	}

	/// <summary>
	/// Provides data about the status changed
	/// </summary>
	public class StatusChangedEventArgs : EventArgs
	{
		#region Private properties
		/// <summary>
		/// Settable like NewStatus, so a handler can change the id or status seen by handlers after
		/// it.
		/// </summary>
		private Guid treatmentID;
		private PaseoStatus newStatus;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets a unique id to identify the treatment launched
		/// </summary>
		public System.Guid TreatmentID
		{
			get { return treatmentID; }
			set { treatmentID = value; }
		}

		/// <summary>
		/// Gets or sets the new status of the treatment identified by treatmnet id
		/// </summary>
		public Mitanor.MelnoRen.PaseoObjects.PaseoStatus NewStatus
		{
			get { return newStatus; }
			set { newStatus = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="treatmentID">tratment id</param>
		/// <param name="newStatus">new status of the treatment</param>
		public StatusChangedEventArgs(Guid treatmentID, PaseoStatus newStatus)
		{
			this.treatmentID = treatmentID;
			this.newStatus = newStatus;
		}
		#endregion
	}
	
	/// <summary>
	/// Log event handling arguments
	/// </summary>
	public class LogMessageEventArgs : EventArgs
	{
		#region Private Properties
		private Guid treatmentID;
		/// <summary>
		/// Defaults to Information when the Guid-and-message constructor is used.
		/// </summary>
		private PaseoObjects.LogMessageLevel level;
		private string paseoMessage;
		private string systemMessage;
		/// <summary>
		/// Each Property accessor below goes through this collection's string indexer and its
		/// Value, so what they return depends on the entries the snapshot holds.
		/// </summary>
		private PaseoObjects.PropertyCollection propertiesSnapshot;
		#endregion

		#region Properties
		/// <summary>
		/// Scenario's treatment ID
		/// </summary>
		public Guid TreatmentID
		{
			get { return treatmentID; }
			set { treatmentID = value; }
		}

		/// <summary>
		/// Log level
		/// </summary>
		public PaseoObjects.LogMessageLevel Level
		{
			get { return level; }
			set { level = value; }
		}

		/// <summary>
		/// Message to display
		/// </summary>
		public string PaseoMessage
		{
			get { return paseoMessage; }
			set { paseoMessage = value; }
		}

		/// <summary>
		/// Message inducted by launched process
		/// </summary>
		public string SystemMessage
		{
			get { return systemMessage; }
			set { systemMessage = value; }
		}

		/// <summary>
		/// Snapshot of properties collection for the scenario subject to log message
		/// </summary>
		public PaseoObjects.PropertyCollection PropertiesSnapshot
		{
			get { return propertiesSnapshot; }
			set { propertiesSnapshot = value; }
		}

		/// <summary>
		/// Gets or sets the propert status of the element managed the snpashot collection
		/// </summary>
		public string PropertyStatus
		{
			// Reads and writes go to the snapshot entry, not to a field here, so setting this
			// changes the collection that PropertiesSnapshot returns.
			get { return propertiesSnapshot["Status"].Value; }
			set { propertiesSnapshot["Status"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets the execution start of the element managed by the snapshot collection
		/// </summary>
		public string PropertyStartExecution
		{
			get { return propertiesSnapshot["ExecutionStartDate"].Value; }
			set { propertiesSnapshot["ExecutionStartDate"].Value = value; }

		}
		
		/// <summary>
		/// Gets or sets the execution end time of the element managed by the snapshot collection
		/// </summary>
		public string PropertyEndExecution
		{
			get { return propertiesSnapshot["ExecutionEndDate"].Value; }
			set { propertiesSnapshot["ExecutionEndDate"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets a boolean whether the element managed by the snapshot collection has timeouted or not
		/// </summary>
		public string PropertyTimeOut
		{
			// Returned as a string, like every snapshot accessor.
			get { return propertiesSnapshot["HasTimedOut"].Value; }
			set { propertiesSnapshot["HasTimedOut"].Value = value; }
		}

		/// <summary>
		/// Gets or sets the return code of the snapsnot collection's element
		/// </summary>
		public string PropertyReturnCode
		{
			get { return propertiesSnapshot["ReturnCode"].Value; }
			set { propertiesSnapshot["ReturnCode"].Value = value; }
		}

		/// <summary>
		/// Gets or sets the return message of the snapsnot collection's element
		/// </summary>
		public string PropertyReturnMessage
		{
			get { return propertiesSnapshot["ReturnMessage"].Value; }
			set { propertiesSnapshot["ReturnMessage"].Value = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="treatmentID">treatment id</param>
		/// <param name="level">level of the written log</param>
		/// <param name="message">message passed to log media</param>
		public LogMessageEventArgs(Guid treatmentID, PaseoObjects.LogMessageLevel level, string message) : this(treatmentID, level, message, string.Empty)
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="treatmentID">treatment id</param>
		/// <param name="message">message passed to log media</param>
		public LogMessageEventArgs(Guid treatmentID, string message): this(treatmentID, PaseoObjects.LogMessageLevel.Information, message, string.Empty)
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="treatmentID">treatment id</param>
		/// <param name="message">message passed to log media</param>
		/// <param name="level">level of the written log</param>
		/// <param name="systemMessage">message generated by underlying operating system</param>
		public LogMessageEventArgs(Guid treatmentID, PaseoObjects.LogMessageLevel level, string message, string systemMessage)
		{
			// Both shorter constructors end here with an empty system message.
			this.treatmentID = treatmentID;
			this.level = level;
			paseoMessage = message;
			this.systemMessage = systemMessage;
			// Every instance starts with its own empty snapshot, so a handler filling it does not
			// affect other events.
			propertiesSnapshot = new Mitanor.MelnoRen.PaseoObjects.PropertyCollection();
		}
		#endregion
	}

	/// <summary>
	/// Abstract class describing a object adding and or updating process
	/// </summary>
	public abstract class ObjectCollectionEventArgs : EventArgs
	{
		#region Private Properties
		/// <summary>
		/// Set once in the constructor. ObjectAddedEventArgs and ObjectRemovedEventArgs differ only
		/// in type, which tells a handler which change happened.
		/// </summary>
		private object source;
		#endregion

		#region Properties
		public object Source
		{
			get { return source; }
		}
		#endregion

		#region Constructors
		public ObjectCollectionEventArgs(object eventSource)
		{
			source = eventSource;
		}
		#endregion
	}

	/// <summary>
	/// Class dealing with object removed process from collection
	/// </summary>
	public class ObjectRemovedEventArgs : ObjectCollectionEventArgs
	{
		#region Constructors
		public ObjectRemovedEventArgs(object source) : base(source)
		{
		}
		#endregion
	}


	/// <summary>
	/// Class dealing with object added process from collection
	/// </summary>
	public class ObjectAddedEventArgs : ObjectCollectionEventArgs
	{
		#region Constructors
		public ObjectAddedEventArgs(object source) : base(source)
		{
		}
		#endregion
	}

	/// <summary>
	/// Table added to output event argument class
	/// </summary>
	public class TableAddedEventArgs : EventArgs
	{
		#region Constructor
		/// <summary>
		/// Carries no data; the event itself is the message.
		/// </summary>
		public TableAddedEventArgs()
		{
		}
		#endregion
	}

	/// <summary>
	/// Provides data about the information raising an event
	/// </summary>
	public class DisplayInformationEventArgs : EventArgs
	{
		#region Private Properties
		private string message;
		/// <summary>
		/// Defaults to Information when only a message is given.
		/// </summary>
		private MelnoRen.PaseoObjects.NoteType type;
		private DateTime date;
		private MelnoRen.PaseoObjects.LogMedia[] targets;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the note message
		/// </summary>
		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		/// <summary>
		/// Gets or sets the nature of the note
		/// </summary>
		public Mitanor.MelnoRen.PaseoObjects.NoteType Type
		{
			get { return type; }
			set { type = value; }
		}
		
		/// <summary>
		/// Gets or sets the date the note was raised
		/// </summary>
		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="message">the note message</param>
		public DisplayInformationEventArgs(string message) : this(message, MelnoRen.PaseoObjects.NoteType.Information)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="message">note message</param>
		/// <param name="type">type of note</param>
		public DisplayInformationEventArgs(string message, MelnoRen.PaseoObjects.NoteType type) : this(message, type, new MelnoRen.PaseoObjects.LogMedia[] {MelnoRen.PaseoObjects.LogMedia.Console})
		{
			// Chains to the three-argument constructor with Console as the only target, which also
			// sets Date.
			this.message = message;
			this.type = type;
		}

		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="message">note message</param>
		/// <param name="type">type of note</param>
		/// <param name="targets">log middias targetted</param>
		public DisplayInformationEventArgs(string message, MelnoRen.PaseoObjects.NoteType type, params MelnoRen.PaseoObjects.LogMedia[] targets)
		{
			// Local time of construction; every constructor chains here, so it is always set.
			date = DateTime.Now;
			this.message = message;
			this.type = type;
			// The params array lets callers list targets inline; passing none gives an empty
			// array.
			this.targets = targets;
		}
		#endregion
	}

	/// <summary>
	/// Provides data about the dll loaded
	/// </summary>
	public class DllLoadedEventArgs : EventArgs
	{
		#region Private properties
		private string dllName;
		/// <summary>
		/// Set once in the constructor, like DllName; both are read-only.
		/// </summary>
		private int currentIndex;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the dlls full name
		/// </summary>
		public string DllName
		{
			get { return dllName; }
		}
		
		/// <summary>
		/// Gets or sets the actual dll index loading
		/// </summary>
		public int CurrentIndex
		{
			get { return currentIndex; }
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the class using specified parameters
		/// </summary>
		/// <param name="dllName">dll name</param>
		/// <param name="Index">current loaded index</param>
		public DllLoadedEventArgs(string dllName, int Index)
		{
			this.dllName = dllName;
			currentIndex = Index; 
		}
		#endregion
	}

	/// <summary>
	/// Provides data about the command received event
	/// </summary>
	public class IncomingCommandEventArgs : EventArgs
	{
		#region Private Properties
		/// <summary>
		/// Settable afterwards, but JobID is not recomputed when it changes.
		/// </summary>
		private MelnoRen.PaseoObjects.PaseoCommand command;
		private Guid jobID;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the received command
		/// </summary>
		public MelnoRen.PaseoObjects.PaseoCommand Command
		{
			get { return command; }
			set { command = value; }
		}

		/// <summary>
		/// Gets or sets the unique job id attached to a scenario tree
		/// </summary>
		public Guid JobID
		{
			get { return jobID; }
			set { jobID = value; }
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the class
		/// </summary>
		/// <param name="cmd">coming command to analyze</param>
		public IncomingCommandEventArgs(Mitanor.MelnoRen.PaseoObjects.PaseoCommand cmd)
		{
			command = cmd;
			// cmd and its Header must not be null. JobID is copied once, so setting Command later
			// leaves JobID as it was.
			jobID = cmd.Header.JobID;
		}
		#endregion
	}

	/// <summary>
	/// Provides data about the processed updating scenario name process event
	/// </summary>
	public class UpdateScenarioEventArgs : EventArgs
	{
		#region Private Properties
		private string oldScenarioName;
		private string newScenarioName;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the actual scenario name
		/// </summary>
		public string OldScenarioName
		{
			get { return oldScenarioName; }
			set { oldScenarioName = value; }
		}

		/// <summary>
		/// Gets or sets the updated scenario name
		/// </summary>
		public string NewScenarioName
		{
			get { return newScenarioName; }
			set { newScenarioName = value; }
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initializses a new instance of the class
		/// </summary>
		/// <param name="oldScenarioName">old scenario name</param>
		/// <param name="newScenarioName">new scenario name</param>
		public UpdateScenarioEventArgs(string oldScenarioName, string newScenarioName)
		{
			// Both names stay settable, so a handler can adjust them for handlers that run after
			// it.
			this.newScenarioName = newScenarioName;
			this.oldScenarioName = oldScenarioName;
		}
		#endregion
	}
}
