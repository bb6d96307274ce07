using System;
using System.IO;
using System.Xml.Serialization;

using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Root of the serialized XML document; the constructor builds every part, so a new command
	/// always has a header, scenario, designer settings, an empty log list and a footer.
	/// </summary>
	[Serializable]
	[XmlRootAttribute ("Paseo")]
	public sealed class PaseoCommand: ILogCollector, ICloneable
	{
		#region Properties

		#region Header
		private Header header;
		[XmlElement ("Header")]
		public Header Header
		{
			get { return header; }
			set { header = value; }
		}
		#endregion

		#region Scenario
		private Scenario scenario;
		[XmlElement ("Scenario")]
		public Scenario Scenario
		{
			get { return scenario; }
			set { scenario = value; }
		}
		#endregion

		#region DesignerProperties
		private DesignerProperties designerProperties;
		[XmlElement ("GraphicalProperties")]
		public DesignerProperties DesignerProperties
		{
			get { return designerProperties; }
			set { designerProperties = value; }
		}
		#endregion

		#region Logs
		private LogCollection logs;
		[XmlArray ("TreatmentLogs")]
		[XmlArrayItem ("TreatmentLog")]
		public LogCollection TreatmentLogs
		{
			get { return logs; }
			set { logs = value; }
		}
		#endregion

		#region Footer
		private Footer footer;
		[XmlElement ("Footer")]
		public Footer Footer
		{
			get { return footer; }
			set { footer = value; }
		}
		#endregion
		#endregion

		#region Constructors
		public PaseoCommand ()
		{
			header = new Header ();
			scenario = new Scenario ();
			designerProperties = new DesignerProperties ();
			TreatmentLogs = new LogCollection ();
			footer = new Footer ();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Logs are not copied: the clone starts with an empty log collection from the constructor.
		/// </summary>
		public object Clone ()
		{
			PaseoCommand paseo = new PaseoCommand ();
			paseo.header = (Header) this.header.Clone ();
			paseo.scenario = (Scenario) this.scenario.Clone ();
			// On met à jour observers après clonage scenario pour rétablir le lien
			paseo.Scenario.UpdateObservers ();
			paseo.designerProperties = (DesignerProperties) this.DesignerProperties.Clone ();
			paseo.footer = (Footer) this.footer.Clone ();
			return paseo;
		}

		#region Snapshot log properties
		/// <summary>
		/// Nous enregistrons un "Snapshot" des propriétés au moment de l'exécution du log (warning, erreur, information)
		/// </summary>
		public void UpdatePropertiesSnaphot (LogMessageEventArgs e)
		{
			// Unknown treatment IDs are ignored, so a message from an item outside this scenario
			// changes nothing.
			Treatment treatment = (Treatment) scenario.GetChildren (e.TreatmentID);
			if (treatment != null)
			{
				// Log key is "instance id|iteration" plus cycle count, e.g. cycle 3 gives
				// "…|iteration3", so each loop pass gets its own log entry.
				string logID = String.Format ("{0}|iteration{1}", treatment.InstanceID, treatment.GetExecutionCycles ());
				Log log = TreatmentLogs[logID];
				if (log != null)
				{
					// Only replaces the snapshot of an existing log; it never creates one, so it
					// must follow a WriteLog for the same iteration.
					log.PropertiesSnapshot = (PropertyCollection) e.PropertiesSnapshot.Clone ();
				}
			}
		}
		#endregion

		#region WriteLog
		/// <summary>
		/// Records a message into the current iteration's log, creating that log on first use, then
		/// mirrors it to the treatment's external file when one is set.
		/// </summary>
		public void WriteLog (ILogProvider item, LogMessageEventArgs e)
		{
			bool logExists = false;
			bool logChanged = false;

			Treatment treatment = (Treatment) scenario.GetChildren (e.TreatmentID);

			if (treatment != null)
			{
				string logID = String.Format ("{0}|iteration{1}", treatment.InstanceID, treatment.GetExecutionCycles ());
				Log log = TreatmentLogs[logID];

				if (log == null)
				{
					log = new Log (logID);
					this.TreatmentLogs.Add (log);
					// Despite its name, this flag is true only when the log was just created for
					// this iteration.
					logExists = true;
				}

				// Formatage du message reçu,...
				// Nous le stockons uniquement si le traitement doit inclure son log dans le log du paseo.
				// Ou si le message est une erreur
				// ... ou qu'il est temporaire (stockage dans le log du traitement uniquement: LogMessageLevel.DebugOnly)
				switch (e.Level)
				{
					case LogMessageLevel.Warning:
						// Warnings are dropped entirely when the treatment is not included in the
						// paseo log.
						if (treatment.IncludeToPaseoLog == false) break;
						log.Warnings.Add (new Warning (e.PaseoMessage));
						log.PropertiesSnapshot = (PropertyCollection) e.PropertiesSnapshot.Clone ();
						logChanged = true;
						break;
					case LogMessageLevel.DebugOnly:
						// Debug text is kept only when the header asks for it, but the snapshot is
						// refreshed either way and the change flag stays false.
						if (header.ShowDebug)
						{
							log.Informations.Add (new Information (e.PaseoMessage));
						}
						log.PropertiesSnapshot = (PropertyCollection) e.PropertiesSnapshot.Clone ();
						break;
					// Errors are always stored, whatever IncludeToPaseoLog says.
					case LogMessageLevel.Error:
						log.Errors.Add (new Error (e.PaseoMessage, e.SystemMessage));
						log.PropertiesSnapshot = (PropertyCollection) e.PropertiesSnapshot.Clone ();
						logChanged = true;
						break;
					case LogMessageLevel.ComponentOutput:
					case LogMessageLevel.Information:
						// ... les informations et sorties de composant sont envoyées au log du paseo
						if (treatment.IncludeToPaseoLog)
						{
							log.Informations.Add (new Information (e.PaseoMessage));
							log.PropertiesSnapshot = (PropertyCollection) e.PropertiesSnapshot.Clone ();
							logChanged = true;
						}
						break;
					default:
						break;
				}

				// Enregistrement dans un fichier externe si besoin
				string externalFilePath = Mitanor.MelnoRen.ToolBox.FormulaComputor.Resolve (treatment.ExternalFilePath, this.scenario);
				// The path is a formula resolved against the scenario, so it may hold variables; a
				// blank result turns off file output.
				if (externalFilePath.Trim () != string.Empty)
				{
					// Si le log n'existe pas, qu'il a changé et qu'il doit être ajouté au fichier existant
					if (logExists && logChanged && treatment.AppendToExternalFile)
					{
						// First changed message of a new iteration writes a separating blank line
						// before its text; a new iteration in create mode truncates the file instead.
						GenericTools.WriteTextFile (externalFilePath, System.Environment.NewLine, FileMode.Append);
					}
					// Si le log n'existe pas, qu'il a changé et qu'il doit être inscrit dans un nouveau fichier
					else if (logExists && logChanged && treatment.AppendToExternalFile == false)
					{
						GenericTools.WriteTextFile (externalFilePath, System.Environment.NewLine, FileMode.Create);
					}
					// Puis nous ajoutons le message au fichier
					// The message text is always appended, after the separator or reset of a new
					// iteration.
					GenericTools.WriteTextFile (externalFilePath, String.Format ("{0}{1}", e.PaseoMessage, System.Environment.NewLine), FileMode.Append);
				}
			}
		}
		#endregion
		#endregion
	}
}
