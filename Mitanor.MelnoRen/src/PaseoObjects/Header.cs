using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summarize header sent with scenario
	/// </summary>
	[Serializable]
	public sealed class Header : ICloneable
	{
		#region Properties

		/// <summary>
		/// Specify the TaskType of this message
		/// </summary>
		[XmlElement("TaskType")]
		public PaseoTaskType TaskType
		{
			set
			{
				this.taskType = value;
			}
			get
			{
				return this.taskType;
			}
		}
		/// <summary>
		/// Specify a unique Job ID for this check
		/// </summary>
		[XmlElement("JobID")]
		public Guid JobID
		{
			set
			{
				this.jobID = value;
			}
			get
			{
				return this.jobID;
			}
		}

		/// <summary>
		/// Specify the server and port of the scenario sender
		/// </summary>
		[XmlElement("ScenarioEmitter")]
		public ScenarioEmitter ScenarioEmitter
		{
			set
			{
				this.emitter = value;
			}
			get
			{
				return this.emitter;
			}
		}
		/// <summary>
		/// Specify the server and port that must receive the scenario
		/// </summary>
		[XmlElement("ExecutionEngine")]
		public ExecutionEngine ExecutionEngine
		{
			set
			{
				this.recipient = value;
			}
			get
			{
				return this.recipient;
			}
		}
		/// <summary>
		/// Allow to indicate the GMT timestamp of the reception time
		/// </summary>
		[XmlElement("ReceiveTime")]
		public DateTime ReceiveTime
		{
			set
			{
				this.receiveTime = value;
			}
			get
			{
				return this.receiveTime;
			}
		}
		/// <summary>
		/// On debug mode, indicate that the client has to send debug informations
		/// </summary>
		[XmlElement("ShowDebugInformations")]
		public bool ShowDebug
		{
			set
			{
				this.showDebug = value;
			}
			get
			{
				return this.showDebug;
			}
		}

		/// <summary>
		/// XmlElement writes each supervisor directly under the header, with no wrapper element.
		/// </summary>
		[XmlElement("Supervisors")]
		public List<Computer> Supervisors
		{
			set
			{
				this.supervisors = value;
			}
			get
			{
				return this.supervisors;
			}
		}

		[XmlElement("Signature")]
		public string Signature
		{
			get
			{
				return signature;
			}
			set
			{
				signature = value;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Create a new Header
		/// </summary>
		public Header()
		{
			this.taskType = PaseoTaskType.Execution;
			// Every new header gets a fresh job ID, clones included, until it is overwritten.
			this.GenerateNewJobID();
			this.emitter = new ScenarioEmitter();
			this.recipient = new ExecutionEngine();
			this.supervisors = new List<Computer>();
			this.signature = string.Empty;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Generate a unique Job ID
		/// </summary>
		public void GenerateNewJobID()
		{
			this.jobID = Guid.NewGuid();
		}
		#endregion
		#region ICloneable Members

		public object Clone()
		{
			// The new Header supplies its defaults. Only the job ID and the two computers are
			// copied, and the computers are the same object references, not copies.
			Header clone = new Header();
			clone.jobID = this.jobID;
			clone.emitter = this.emitter;
			clone.recipient = this.recipient;
			return clone;
		}

		#endregion

		private PaseoTaskType taskType;
		private Guid jobID;
		private ScenarioEmitter emitter;
		private ExecutionEngine recipient;
		private DateTime receiveTime;
		private bool showDebug;
		private List<Computer> supervisors;
		private string signature;
	}
}
