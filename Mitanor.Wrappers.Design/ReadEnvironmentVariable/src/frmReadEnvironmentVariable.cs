/*
 * Edits the settings of a task that reads environment variables: a workstation box plus a grid
 * where each row gives a key type, key name and action. SetProperties fills the controls from
 * stored properties, converted to formula form, or creates defaults when the wrapper is not yet
 * edited. UpdateProperties writes the controls back in Guid form, stores the grid table in the
 * scenario, and merges the pending per-row output properties. Adding or removing a grid row
 * rebuilds those pending ENV_EXIST_n / ENV_VALUE_n properties, and saveTable holds the table that
 * Cancel and closing put back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.Controls.Buttons;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls;

using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

using Janus.Windows.EditControls;

using Mitanor.Wrappers.Runtime;


namespace Mitanor.Wrappers.Design
{
	public partial class frmReadEnvironmentVariable : frmNewWrapperBase
	{

		/// <summary>
		/// Parsed into componentID in the constructor.
		/// </summary>
		public const string WRAPPER_ID = "70eac23c-b910-46f4-b366-a22f8e4f71ba";

		#region === Variables ===
		
		/// <summary>
		/// Pending per-row output properties built by CreateLog; null when nothing is pending;
		/// UpdateProperties moves them into Properties and then drops them.
		/// </summary>
		protected PropertyCollection pCollDynamic;

		/// <summary>
		/// Use for save or not on cancel
		/// </summary>
		protected Table saveTable;
		/// <summary>
		/// Set by CreateLog and cleared by UpdateProperties and OnLoad; together with a non-null
		/// pCollDynamic it decides whether UpdateProperties merges the pending properties.
		/// </summary>
		protected bool isAdd;

		#endregion === Variables ===

		#region === Constructors and Initializers ===

		/// <summary>
		/// Designer initialization.
		/// </summary>
		public frmReadEnvironmentVariable()
			: base()
		{
			// MinimumSize is read before InitializeComponent sets ClientSize, so it takes the size
			// left by the base constructor; saveTable is cloned only after the grid defaults are
			// set, so Cancel returns to a configured table.
			componentID = new Guid(WRAPPER_ID);
			
			// Init
			MinimumSize = this.Size;
			
			// Component Initializer
			InitializeComponent();

			// Initialize Parameter Grid
			InitializeParameterGrid();

			// Initialize default values
			InitializeDefaultValue();

			// Copy table
			saveTable = (Table)pgEnvironment.CurrentTable.Clone();

			// Attach events
			pgEnvironment.AfterAddRow += new AfterAddRowEventHandler(pgEnvironment_AfterAddRow);
			// Both row events rebuild the pending output properties, so every add or remove
			// renumbers them from the grid's current rows.
			pgEnvironment.AfterRemoveRow += new AfterRemoveRowEventHandler(pgEnvironment_AfterRemoveRow);
			
			// Register ICommandUser
			RegisterICommandUser(new ICommandUser[]{ txtWorkstation, pgEnvironment });
		
			// Task state
			state = TaskState.Created;
		}

		/// <summary>
		/// Sets up the four grid columns: KeyType and Action as dropdowns, KeyName as a variable
		/// box, and PropertyResult read-only. Column defaults are set on the current table itself,
		/// so this runs again in SetProperties and OnLoad once CurrentTable may have been replaced.
		/// </summary>
		private void InitializeParameterGrid()
		{
			PaseoColumnHeader col;
			UIComboBoxItem itemSystem;
			UIComboBoxItem itemUser;

			col = ((PaseoColumnHeader)pgEnvironment.ColumnHeaders["KeyType"]);
			col.EditingControlType = PaseoEditingControlType.ComboBox;
			col.ComboStyle = PaseoEditingStyle.Dropdown;
			col.Text = resMgr.GetRessource("Wrappers.Environment.Type");
			itemUser = new UIComboBoxItem("User", "User");
			itemSystem = new UIComboBoxItem("System", "System");
			// System is listed first and is also the default for new rows.
			col.ItemList = new UIComboBoxItem[] { itemSystem, itemUser };
			pgEnvironment.CurrentTable.Columns["KeyType"].DefaultValue = itemSystem.Text;

			col = ((PaseoColumnHeader)pgEnvironment.ColumnHeaders["KeyName"]);
			col.EditingControlType = PaseoEditingControlType.VariableBox;
			col.Text = resMgr.GetRessource("Wrappers.Environment.Name");
			
			col = ((PaseoColumnHeader)pgEnvironment.ColumnHeaders["Action"]);
			col.EditingControlType = PaseoEditingControlType.ComboBox;
			col.ComboStyle = PaseoEditingStyle.Dropdown;
			UIComboBoxItem iNone = new UIComboBoxItem("None", "None");
			UIComboBoxItem iError = new UIComboBoxItem("Error Status", "Error Status");
			UIComboBoxItem[] items = new UIComboBoxItem[] { iNone, iError };
			col.ItemList = items;
			// New rows default to "None".
			pgEnvironment.CurrentTable.Columns["Action"].DefaultValue = items[0].Text;
			col.Text = resMgr.GetRessource("Wrappers.INI.Action");

			col = ((PaseoColumnHeader)pgEnvironment.ColumnHeaders["PropertyResult"]);
			col.EditingControlType = PaseoEditingControlType.None;
			col.Text = resMgr.GetRessource("Wrappers.INI.PropertyResult");
			// Shows "None" until CreateLog writes the property names for the row.
			pgEnvironment.CurrentTable.Columns["PropertyResult"].DefaultValue = "None";
		}

		private void InitializeDefaultValue()
		{
			// The double quotes are part of the text, while CreateProperties stores the
			// workstation property unquoted.
			txtWorkstation.Text = "\"localhost\"";
		}

		/// <summary>
		/// Removes ENV_VALUE_0, ENV_VALUE_1, … and then ENV_EXIST_0, … from the pending collection,
		/// stopping at the first missing index; for example, with indices 0 to 2 it removes three
		/// of each and stops when index 3 is not found. Properties itself is not touched here.
		/// </summary>
		private void RemoveLog()
		{
			Property p;
			ulong index = 0;

			if (pCollDynamic != null)
			{
				p = pCollDynamic[string.Format("ENV_VALUE_{0}", index)];
				while (p != null)
				{
					pCollDynamic.Remove(p);
					p = pCollDynamic[string.Format("ENV_VALUE_{0}", ++index)];
				}

				index = 0;
				p = pCollDynamic[string.Format("ENV_EXIST_{0}", index)];
				while (p != null)
				{
					pCollDynamic.Remove(p);
					p = pCollDynamic[string.Format("ENV_EXIST_{0}", ++index)];
				}

				pCollDynamic = null;
			}
			index = 0;
		}

		/// <summary>
		/// Builds one pair per grid row in row order: ENV_EXIST_n as a Boolean "false" and
		/// ENV_VALUE_n as empty text, and writes "ENV_EXIST_n ; ENV_VALUE_n" into the row's
		/// PropertyResult cell. With three rows this gives six properties, and the second row shows
		/// "ENV_EXIST_1 ; ENV_VALUE_1".
		/// </summary>
		private void CreateLog()
		{
			pCollDynamic = new PropertyCollection();
			Property p;
			int rIndex = 0;

			isAdd = true;
			string existVar, itemVar;

			foreach (Row row in pgEnvironment.CurrentTable.Rows)
			{
				existVar = string.Format("ENV_EXIST_{0}", rIndex);
				itemVar = string.Format("ENV_VALUE_{0}", rIndex);
					
				// Bool
				p = new Property(existVar, bool.FalseString.ToLower(), PaseoCustomType.Boolean, true);
				pCollDynamic.Add(p);

				// String
				p = new Property(itemVar, string.Empty, PaseoCustomType.Text, true);
				pCollDynamic.Add(p);

				row.SetCellValue("PropertyResult", string.Format("{0} ; {1}", existVar, itemVar));

				rIndex++;
			}

			// Publishes the new names and refreshes the grid so the PropertyResult text appears.
			PopulatePublicProperties();
			pgEnvironment.RefreshManager();
		}

		#endregion === Constructors and Initializers ===

		#region === Methods ===

		/// <summary>
		/// Check the form validity according to business rules
		/// </summary>
		/// <param name="msg">the error message if any</param>
		/// <returns>true if complete, false otherwise</returns>
		protected override bool CheckEntries(ref string msg)
		{
			// Errors are appended rather than returned at the first failure, so one message lists
			// every problem.
			bool ok = base.CheckEntries(ref msg);

			if (!txtWorkstation.HasValidSyntax)
			{
				msg += resMgr.GetRessource("Wrappers.Messages.InvalidParameters");
				msg += Environment.NewLine;
				ok = false;
			}

			string envKeyName;
			int rIndex = 0;
			RowCollection rowColl = (RowCollection)pgEnvironment.CurrentTable.Rows.Clone();
			// rIndex is incremented before use, so messages number rows from 1.
			foreach (Row row in rowColl)
			{
				rIndex++;
				envKeyName = row.GetCellValue("KeyName");
				// A key name fails when it is not a valid formula for the scenario or when it is
				// blank.
				if (!FormulaComputor.IsValidFormula(envKeyName, scenario) || envKeyName.Trim().Length == 0)
				{
					msg += string.Format(resMgr.GetRessource("Wrappers.Environment.InvalidEnvironmentName"), rIndex);
					msg += Environment.NewLine;
					ok = false;
				}
			}
			return ok;
		}

		/// <summary>
		/// Do a execution test of the wrapper
		/// </summary>
		protected override void DoExecutionTest()
		{
			// Runs the runtime task against the current treatment and scenario, only if
			// SetProperties leaves it Initialized; OnTaskFinished then resets its status and
			// refreshes the public properties.
			localTask = new ReadEnvironmentVariableTask();
			if (localTask != null)
			{
				localTask.OnTaskFinished +=new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
				localTask.OnTaskFinished +=new TaskExecutionFinishedEventHandler(OnTaskFinished);
				localTask.RegisterLogCollector(this);
				localTask.SetProperties(treatmentID, scenario);
				if (localTask.GetState() == TaskState.Initialized)
				{
					localTask.Execute();
				}
			}
		}

		#region === Type Redesigned ===

		/// <summary>
		/// Adds the default properties for a new wrapper; each is added only when its key is
		/// absent, so existing values survive. The key "envionmentCommand" is spelled the same way
		/// in SetProperties and UpdateProperties and must stay matched.
		/// </summary>
		public override void CreateProperties()
		{
			base.CreateProperties();
			PropertyCollection props = Properties;
			PublicProperties.CreateReturnProperties(props);

			if (pgEnvironment != null && pgEnvironment.CurrentTable != null)
			{
				// This new ID is what envionmentCommand stores and what UpdateProperties uses as
				// the table's key in scenario.Tables.
				pgEnvironment.CurrentTable.ID = Guid.NewGuid();
			}

			Property prop;
			// Property workstation
			if (!props.ContainsKey("workstation"))
			{
				prop = new Property("workstation", "localhost", PaseoCustomType.Text, false);
				props.Add(prop);
			}
			// Property envionmentCommand
			if (!props.ContainsKey("envionmentCommand"))
			{
				prop = new Property("envionmentCommand", pgEnvironment.CurrentTable.ID.ToString(), PaseoCustomType.Text, false);
				props.Add(prop);
			}
			// Property itemFound
			if (!props.ContainsKey("itemFound"))
			{
				prop = new Property("itemFound", "0", PaseoCustomType.Numeric, true);
				props.Add(prop);
			}
			// Property itemNotFound
			if (!props.ContainsKey("itemNotFound"))
			{
				prop = new Property("itemNotFound", "0", PaseoCustomType.Numeric, true);
				props.Add(prop);
			}
			// Property environmentOperation
			if (!props.ContainsKey("environmentOperation"))
			{
				prop = new Property("environmentOperation", "read", PaseoCustomType.Text, false);
				props.Add(prop);
			}
			
			InitializeDefaultValue();
			PopulatePublicProperties();
		}

		/// <summary>
		/// Allow cultural changes
		/// </summary>
		protected override void InitializeText()
		{
			base.InitializeText();
			txtWorkstation.Caption = resMgr.GetRessource("Wrappers.Net.MachineName");
		}

		/// <summary>
		/// Parse and set the properties for the wrapper. Be carefull with the syntax used for generic wrappers
		/// </summary>
		/// <param name="treatmentID">the treatment identifier</param>
		/// <param name="scenario">the scenario where the wrapper is located</param>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			// When Edited is "true" in any letter case, the controls are restored from the stored
			// properties; otherwise defaults are created. Load errors are shown in ExceptionBox
			// and not rethrown, so the rest of the form still loads.
			base.SetProperties(treatmentID, scenario);
			UpdateScenarioCommand(scenario);

			PropertyCollection pColl = Properties;
			Property pEdited = pColl["Edited"];
			Property pWorkstation;
			Property pSubCommandRef;
			if (pEdited != null && pEdited.Value.ToLower() == bool.TrueString.ToLower())
			{
				pWorkstation = pColl["workstation"];
				if (pWorkstation != null)
				{
					try
					{
						txtWorkstation.Text = FormulaConvertor.ConvertTo(pWorkstation.Value, this.scenario, ConvertMode.ToFormula);
					}
					catch (PaseoException pe) { ExceptionBox.Show(pe); }
					catch (Exception e) { ExceptionBox.Show(new PaseoException(e)); }
				}
				
				pSubCommandRef = pColl["envionmentCommand"];
				if (pSubCommandRef != null)
				{
					try
					{
						// The stored value is parsed as a Guid; text that is not a Guid throws and
						// is shown by the generic catch. The grid gets a clone of the scenario
						// table, and keeps its current table when no match is found.
						Table subTable = this.scenario.Tables[new Guid(pSubCommandRef.Value)];
						if (subTable != null)
						{
							pgEnvironment.CurrentTable = (Table)subTable.Clone();
						}
						if (pgEnvironment.CurrentTable != null)
						{
							InitializeParameterGrid();
							RowCollection rowColl = (RowCollection)pgEnvironment.CurrentTable.Rows.Clone();
							string keyType, keyName, action;
							foreach (Row row in rowColl)
							{
								keyType = row.GetCellValue("KeyType");
								keyName = row.GetCellValue("KeyName");
								action = row.GetCellValue("Action");

								// Cells are converted to formula form for editing, the inverse of
								// the ToGuid conversion in UpdateProperties.
								row.SetCellValue("KeyType", FormulaConvertor.ConvertTo(keyType, this.scenario, ConvertMode.ToFormula));
								row.SetCellValue("KeyName", FormulaConvertor.ConvertTo(keyName, this.scenario, ConvertMode.ToFormula));
								row.SetCellValue("Action", FormulaConvertor.ConvertTo(action, this.scenario, ConvertMode.ToFormula));
							}
							pgEnvironment.RefreshManager();
							pgEnvironment.AutoAdjustColumns();
						}
					}
					catch (PaseoException pe) { ExceptionBox.Show(pe); }
					catch (Exception e) { ExceptionBox.Show(new PaseoException(e)); }
				}

				// A task that has already finished keeps its Done state.
				if (state != TaskState.Done)
				{
					state = TaskState.Initialized;
				}
			}
			else
			{
				CreateProperties();
			}

			InitializeText();
		}


		/// <summary>
		/// Update the properties from the form entries
		/// </summary>
		public override void UpdateProperties()
		{
			PropertyCollection pColl = Properties;

			if(pColl != null)
			{
				Property p;
				if (!pColl.ContainsKey("workstation"))
				{
					p = new Property("workstation", txtWorkstation.Text, PaseoCustomType.Text, false);
					pColl.Add(p);
				}
				else
				{
					pColl["workstation"].Value = FormulaConvertor.ConvertTo(txtWorkstation.Text, this.scenario, ConvertMode.ToGuid);
				}
				if (!pColl.ContainsKey("environmentOperation"))
				{
					p = new Property("environmentOperation", "read", PaseoCustomType.Text, false);
					pColl.Add(p);
				}
				else
				{
					pColl["environmentOperation"].Value = "read";
				}
				
				if (pgEnvironment.CurrentTable != null)
				{
					if (!pColl.ContainsKey("envionmentCommand"))
					{
						p = new Property("envionmentCommand", pgEnvironment.CurrentTable.ID.ToString(), PaseoCustomType.Text, false);
						pColl.Add(p);
					}
					else
					{
						pColl["envionmentCommand"].Value = pgEnvironment.CurrentTable.ID.ToString();
					}
					
					// Tables
					if (scenario.Tables.ContainsKey(pgEnvironment.CurrentTable.ID))
					{
						scenario.Tables.RemoveByID(pgEnvironment.CurrentTable.ID);
					}
					scenario.Tables.Add(pgEnvironment.CurrentTable);

					RowCollection rowColl = (RowCollection)pgEnvironment.CurrentTable.Rows.Clone();
					string keyType, keyName, action;
					foreach (Row row in rowColl)
					{
						keyType = row.GetCellValue("KeyType");
						keyName = row.GetCellValue("KeyName");
						action = row.GetCellValue("Action");

						row.SetCellValue("KeyType", FormulaConvertor.ConvertTo(keyType, scenario, ConvertMode.ToGuid));
						row.SetCellValue("KeyName", FormulaConvertor.ConvertTo(keyName, scenario, ConvertMode.ToGuid));
						row.SetCellValue("Action", FormulaConvertor.ConvertTo(action, scenario, ConvertMode.ToGuid));
					}
				}
				// Log properties
				if (pCollDynamic != null && isAdd)
				{
					ulong ulIndex = 0;

					// Remove old prop
					p = Properties[string.Format("ENV_VALUE_{0}", ulIndex)];
					while (p != null)
					{
						Properties.Remove(p);
						p = Properties[string.Format("ENV_VALUE_{0}", ++ulIndex)];
					}

					ulIndex = 0;
					p = Properties[string.Format("ENV_EXIST_{0}", ulIndex)];
					while (p != null)
					{
						Properties.Remove(p);
						p = Properties[string.Format("ENV_EXIST_{0}", ++ulIndex)];
					}

					// Add new props
					foreach (Property item in pCollDynamic)
					{
						Properties.Add(item);
					}
					pCollDynamic = null;
					isAdd = false;
				}
			}

			// Marks the wrapper as edited so the next SetProperties restores these values instead
			// of recreating defaults.
			if (pColl.ContainsKey("Edited"))
			{
				pColl["Edited"].Value = bool.TrueString.ToLower();
			}

			base.UpdateProperties();
			PopulatePublicProperties();

			if (state != TaskState.Done)
			{
				state = TaskState.Initialized;
			}
		}
		#endregion === Type Redesigned ===

		/// <summary>
		/// Also drops the grid's table from the scenario, keyed by the same ID that
		/// UpdateProperties used.
		/// </summary>
		public override void DeleteSpecificResources()
		{
			base.DeleteSpecificResources();
			scenario.Tables.RemoveByID(pgEnvironment.CurrentTable.ID);
		}

		/// <summary>
		/// Puts back the table saved at construction or load; a table already added to
		/// scenario.Tables by UpdateProperties is left as it is.
		/// </summary>
		public override void Cancel()
		{
			pgEnvironment.CurrentTable = saveTable;
			pgEnvironment.Items.Clear();
			base.Cancel();
		}

		/// <summary>
		/// Applies the same restore on every close, whether or not the properties were saved first.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			pgEnvironment.CurrentTable = saveTable;
			pgEnvironment.Items.Clear();
			base.OnClosing(e);
		}

		/// <summary>
		/// Lets the finished task be run again by resetting its status, and publishes the values it
		/// produced.
		/// </summary>
		private void OnTaskFinished(object sender, EventArgs e)
		{
			Task tsk = (Task)sender;
			
			tsk.ResetStatus();
			PopulatePublicProperties();
		}

		#endregion === Methods ===

		#region === Events===

		/// <summary>
		/// Events from any other sender are ignored; the pending set is rebuilt in full because its
		/// indices follow row positions.
		/// </summary>
		public void pgEnvironment_AfterRemoveRow(object sender, Int32 index)
		{
			if (sender == pgEnvironment && pgEnvironment != null && pgEnvironment.CurrentTable != null)
			{
				RemoveLog();
				CreateLog();
			}
		}

		public void pgEnvironment_AfterAddRow(object sender, Row row, System.Windows.Forms.ListViewItem item)
		{
			if (sender == pgEnvironment && pgEnvironment != null && pgEnvironment.CurrentTable != null)
			{
				RemoveLog();
				CreateLog();
			}
		}

		#region === Form ===
		/// <summary>
		/// Load Event
		/// </summary>
		/// <param name="e">Event</param>
		protected override void OnLoad(System.EventArgs e)
		{
			// saveTable is cloned again here, after SetProperties may have loaded a stored table,
			// so Cancel returns to the loaded state; clearing isAdd means nothing is merged unless
			// a row is later added or removed.
			InitializeParameterGrid();
			pgEnvironment.UpdateScenarioCommand(scenario);
			saveTable = (Table)pgEnvironment.CurrentTable.Clone();
			isAdd = false;
			base.OnLoad(e);
		}

		#endregion === Form ===

		#region === Component ===
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion === Component ===

		#endregion === Events ===
	}
}
