/*
 * Acts as the root of a tree of scenario items, deriving its children and execution state from
 * TreatmentCollection and adding scenario-wide settings, variables, tables and notes. The private
 * Collect walks the top-level children and lets each add matching items to one shared list; the
 * loop, treatment and item lookups, formula conversion and component assignment all work from that
 * list. EndExecution records date and duration properties, synchronizes, and then raises
 * OnExecutionFinished for finished statuses. Renaming raises OnScenarioNameUpdate with the old and
 * new names, and Clone rebuilds the children and collections into a fresh instance.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.PaseoObjects
{
	[Serializable]
	[XmlInclude (typeof (Treatment))]
	[XmlInclude (typeof (ScenarioItem))]
	[XmlInclude (typeof (Loop))]
	[XmlInclude (typeof (ForLoop))]
	public sealed class Scenario: TreatmentCollection
	{
		#region Delegates
		public delegate void UpdateScenarioName (object sender, UpdateScenarioEventArgs e);
		#endregion

		#region Events
		public event UpdateScenarioName OnScenarioNameUpdate;
		public event ExecutionFinishedEventHandler OnExecutionFinished;
		#endregion

		#region Properties
		#region Name
		[XmlAttribute ("name")]
		public override string Name
		{
			get { return name; }
			set 
			{
				// The arguments are built before the assignment so they carry the previous name
				// alongside the new one.
				UpdateScenarioEventArgs okArgs = new UpdateScenarioEventArgs (name, value);
				this.name = value;
				if (this.OnScenarioNameUpdate != null)
				{
					this.OnScenarioNameUpdate (this, okArgs);
				}
			}
		}
		#endregion

		#region Validated
		private bool validated;
		[XmlAttribute ("validated")]
		public bool Validated
		{
			get { return validated; }
			set { validated = value; }
		}
		#endregion

		#region Technology
		private Technology technology;
		[XmlElement ("Technology")]
		public Technology Technology
		{
			get { return technology; }
			set { technology = value; }
		}
		#endregion

		#region EngineVersion
		private string engineVersion;
		[XmlElement ("EngineVersion")]
		public string EngineVersion
		{
			get { return engineVersion; }
			set { engineVersion = value; }
		}
		#endregion

		#region Group
		private string group;
		[XmlElement ("ScenarioGroup")]
		public string Group
		{
			get { return group; }
			set { group = value; }
		}
		#endregion

		#region Owner
		private string owner;
		[XmlElement ("ScenarioOwner")]
		public string Owner
		{
			get { return owner; }
			set { owner = value; }
		}
		#endregion

		#region SelectedExecutionMode
		private ExecutionMode selectedExecutionMode;
		[XmlElement ("ScenarioExecutionMode")]
		public ExecutionMode SelectedExecutionMode
		{
			get { return selectedExecutionMode; }
			set { selectedExecutionMode = value; }
		}
		#endregion

		#region LifeTime
		[XmlElement ("ScenarioLifeTime")]
		public Delay LifeTime
		{
			get { return lifeTime; }
			set { lifeTime = value; }
		}
		#endregion

		#region AutoRefresh
		private Delay autoRefresh;
		[XmlElement ("ScenarioAutoRefresh")]
		public Delay AutoRefresh
		{
			get { return autoRefresh; }
			set { autoRefresh = value; }
		}
		#endregion

		#region Variables
		private VariableCollection variables;
		[XmlArray ("Variables")]
		public VariableCollection Variables
		{
			get { return variables; }
			set { variables = value; }
		}
		#endregion

		#region Tables
		private TableCollection tables;
		[XmlArray ("Tables")]
		public TableCollection Tables
		{
			get { return tables; }
			set { tables = value; }
		}
		#endregion

		#region Notes
		private NoteCollection notes;
		[XmlArray ("Notes")]
		public NoteCollection Notes
		{
			get { return notes; }
			set { notes = value; }
		}
		#endregion
		#endregion

		#region Constructor
		public Scenario ()
		{
			// Initialize base properties
			name = "undefined";
			status = PaseoStatus.Standby;

			// Initialize Scenario properties
			autoRefresh = new Delay ();
			// A new scenario auto-refreshes every 5 seconds and has a lifetime of 0 seconds.
			autoRefresh.DelayUnit = TimeUnit.Seconds;
			autoRefresh.DelayValue = 5;

			selectedExecutionMode = ExecutionMode.Drived;

			lifeTime = new Delay ();
			lifeTime.DelayUnit = TimeUnit.Seconds;
			lifeTime.DelayValue = 0;
			variables = new VariableCollection ();
			tables = new TableCollection ();
			properties = new PropertyCollection ();
			notes = new NoteCollection ();
			// Initialize Condition Formula
			condition.Formula = "";
			RepeatCondition = new Condition ();
			// The default repeat condition is a formula comparing true with false.
			RepeatCondition.Formula = "true == false";
		}
		#endregion

		#region Methods
		public Loop CollectLoop (Guid loopID)
		{
			ArrayList buffer = this.Collect (ScenarioItemType.Loop);
			// Every collected item is cast to Loop; the first one whose InstanceID matches is
			// returned, and null is returned when none does.
			foreach (Loop loop in buffer)
			{
				if (loop.InstanceID == loopID)
				{
					return loop;
				}
			}
			return null;
		}

		public ArrayList CollectLoops ()
		{
			return this.Collect (ScenarioItemType.Loop);
		}

		public ArrayList CollectTreatments ()
		{
			return this.Collect (ScenarioItemType.Treatment);
		}

		public ArrayList CollectScenarioItems ()
		{
			return this.Collect (ScenarioItemType.ScenarioItem);
		}

		private ArrayList Collect (ScenarioItemType type)
		{
			// A single list is handed to each top-level child, so all matches end up in one
			// result, in child order.
			ArrayList collected = new ArrayList ();
			foreach (ScenarioItem item in Children)
			{
				item.Collect (type, collected);
			}
			return collected;
		}

		public void Display ()
		{
			Console.WriteLine ("Displaying scenario:");
			foreach (ScenarioItem child in Children)
			{
				child.Display (0);
			}
			Console.WriteLine ("End displaying scenario");
		}

		/// <summary>
		/// Rewrites conditions, property values and loop repeat conditions of all items, nested
		/// ones included, to the GUID form.
		/// </summary>
		public void ConvertAllFormulas ()
		{
			foreach (ScenarioItem child in this.CollectScenarioItems ())
			{
				// Each item's own condition, the values of its properties and, for loops, the
				// repeat condition are rewritten in that order.
				child.Condition.Formula = FormulaConvertor.ConvertTo (child.Condition.Formula, this, ConvertMode.ToGuid);

				// Convert Internal Properties
				foreach (Property item in child.Properties)
				{
					item.Value = FormulaConvertor.ConvertTo (item.Value, this, ConvertMode.ToGuid);
				}

				// Repeat Condition
				if (child is Loop)
				{
					Loop loop = (Loop) child;
					loop.RepeatCondition.Formula = FormulaConvertor.ConvertTo (loop.RepeatCondition.Formula, this, ConvertMode.ToGuid);
				}
			}
		}

		public ScenarioItem GetParent (Guid childItemID)
		{
			ScenarioItem child = this.GetChildren (childItemID);
			if (child != null)
			{
				// The parent is found through the observer's instance ID; an unknown child ID
				// yields null.
				return this.GetChildren (child.Observer.GetInstanceID ());
			}
			return null;
		}

		public override Scenario GetScenario ()
		{
			return this;
		}

		public override void ResetTreatmentStatus ()
		{
			// Do nothing
		}

		public override bool ResolveCondition (Condition condition)
		{
			// An empty formula always passes, a formula that is not boolean always fails, and
			// otherwise the resolved text is converted, so "True" passes.
			if (condition.Formula == string.Empty)
			{
				return true;
			}
			else
			{
				if (FormulaComputor.IsBooleanFormula (condition.Formula, this))
				{
					if (System.Convert.ToBoolean (FormulaComputor.Resolve (condition.Formula, this)))
					{
						return true;
					}
				}
				return false;
			}
		}

		public override void SetComponents (AssemblyManager components)
		{
			// Components are kept only when none are set yet, but every collected item is always
			// given the passed-in manager.
			if (this.Components == null) { this.Components = components; }
			foreach (ScenarioItem item in this.CollectScenarioItems ())
			{
				item.SetComponents (components);
			}
		}

		public override void EndExecution ()
		{
			PublicProperties.CreateExecutionDateProperties (properties);
			// Only the Minutes and Seconds parts are shown below, so a run of 1 h 2 min 3 s is
			// reported as 2 minutes 3 seconds.
			TimeSpan duration = (TimeSpan) this.endRunning.Subtract (this.startRunning);
			
			string minutes = String.Format (PaseoRessourcesManager.GetLocalizedText ("Common.Info.Minutes"), (int) duration.Minutes);
			string seconds = String.Format (PaseoRessourcesManager.GetLocalizedText ("Common.Info.Seconds"), (int) duration.Seconds);
			PublicProperties.CreateProperty (properties, "ExecutionDuration", (minutes + " " + seconds), PaseoCustomType.Text, true);

			// Si les traitements dans un sous fichier ont modifiés des variables de communication alors on
			// met à jour les variables pour que les traitements du scénario suivants soient correctes
			this.Synchronize ();
			// Only the Complete, Error and Interrupted statuses notify listeners, with the job ID;
			// any other status ends silently.
			if (status == PaseoStatus.Complete || status == PaseoStatus.Error || status == PaseoStatus.Interrupted)
			{
				if (OnExecutionFinished != null)
				{
					OnExecutionFinished (this.JobID);
				}
			}
		}

		public override string ToString ()
		{
			return Name;
		}

		public override object Clone ()
		{
			// The clone starts from the constructor defaults, so its condition and repeat
			// condition are the fresh ones set there, and it has no event subscribers.
			Scenario item = new Scenario ();

			item.Children = new ArrayList ();
			foreach (ScenarioItem child in this.Children)
			{
				// Each child is cloned individually, so the two trees do not share child items.
				item.Children.Add (child.Clone ());
			}
			item.status = this.status;
			item.name = this.name;
			item.validated = this.validated;
			item.owner = this.owner;
			item.group = this.group;
			item.engineVersion = this.engineVersion;
			item.technology = this.technology;
			item.selectedExecutionMode = this.selectedExecutionMode;
			// Delay values are copied into the clone's own Delay objects rather than sharing the
			// source's instances.
			item.autoRefresh.DelayUnit = this.autoRefresh.DelayUnit;
			item.autoRefresh.DelayValue = this.autoRefresh.DelayValue;
			item.lifeTime.DelayUnit = this.lifeTime.DelayUnit;
			item.lifeTime.DelayValue = this.lifeTime.DelayValue;
			item.Variables = (VariableCollection) this.Variables.Clone ();
			item.Tables = (TableCollection) this.tables.Clone ();
			item.properties = (PropertyCollection) this.properties.Clone ();
			item.notes = (NoteCollection) this.notes.Clone ();
			return item;
		}
		#endregion
	}
}
