/*
 * Lets a user design a table operation: the dialog loads a task's saved settings into a table
 * mapper, an index box and an optional condition box, checks them, and writes them back.
 * SetProperties reads the property collection, clones the referenced mapping table or creates a
 * new one, and hands it to the mapper. UpdateProperties converts the formulas back, stores them,
 * and replaces the scenario's table of the same ID with the dialog's copy. ManageIndex and
 * ManageCondition switch parts of the layout, the checks and the saving. DoExecutionTest runs a
 * task that a subclass supplies, and OnTaskFinished resets that task and refreshes the tables
 * manager.
 */
#region imports

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Mitanor.Controls.CommonForms;

using Janus.Windows.UI.Dock;
using Janus.Windows.EditControls;

using Mitanor.MelnoRen.PaseoObjects;
using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.Interfaces;


using Mitanor.Wrappers.Runtime;

using Mitanor.Controls.PaseoUserControls;

#endregion imports

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// SetProperties is expected before UpdateProperties, because that is where mappingTable and
	/// mappingTableID get their values.
	/// </summary>
	public class frmTableOperationsBase : frmNewWrapperBase
	{
		#region constants

		public const String WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

		#endregion constants

		#region members

		/// <summary>
		/// Working copy edited by the mapper. It is a clone of the scenario's table or a new table,
		/// and UpdateProperties puts it into the scenario in place of the entry with the same ID.
		/// </summary>
		private Table mappingTable;
		/// <summary>
		/// Key used to find the scenario's table in UpdateProperties and DeleteSpecificResources.
		/// It stays Guid.Empty until SetProperties runs.
		/// </summary>
		private Guid mappingTableID;
		/// <summary>
		/// When true, the index box asks for a row range and must be filled in. When false,
		/// InitializeText captions it as a row count.
		/// </summary>
		private bool manageIndex = false;
        /// <summary>
        /// When false, the condition box is hidden, CheckEntries skips it and UpdateProperties
        /// leaves the condition properties alone.
        /// </summary>
        private bool manageCondition = false;

		private System.ComponentModel.IContainer components;
		protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtIndex;
		private Mitanor.Controls.PaseoUserControls.PaseoTableMapper tableMapper;
		protected Label lblInvite;
		private Label lblRangeIndex;
		private UICheckBox chkCondition;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtCondition;
		private UIGroupBox gbxCondition;

        #endregion members

        #region properties

		/// <summary>
		/// Get or set the manageIndex value.
		/// </summary>
		public bool ManageIndex
		{
			get { return manageIndex; }
            set
            {
                // The caption is chosen from manageIndex only in InitializeText, so this setter
                // changes the ellipsis button but not the caption text.
                manageIndex = value;
                txtIndex.ShowEllipsisButton = value;
            }
		}

        /// <summary>
        /// Get or sets a boolean indicatng if the Condition has to be managed.
        /// </summary>
        public bool ManageCondition
        {
            get { return manageCondition; }
            set
            {
                manageCondition = value;
                // Hiding the box does not clear chkCondition or txtCondition; the manageCondition
                // flag is what makes the other methods ignore them.
                gbxCondition.Visible = value;
                if (!value)
                {
                    // Without the condition box the mapper stretches down to the range label: 265
                    // - 24 - 5 = 236 pixels with the designer positions, leaving a 5-pixel gap.
                    tableMapper.Height = lblRangeIndex.Top - tableMapper.Top - 5;
                }
                else
                {
                    // With the condition box shown the mapper stops above it: 181 - 24 - 5 = 152
                    // pixels.
                    tableMapper.Height = gbxCondition.Top - tableMapper.Top - 5;
                }
            }
        }

		#endregion properties

		#region constructors

		public frmTableOperationsBase()
		{
			// A virtual call from the constructor, so an override runs before the subclass
			// constructor body and must not rely on fields that body sets.
			componentID = GetTableComponentID();

			// Taken before InitializeComponent, so it holds the size the base constructor left,
			// not the 732x666 client size set below.
			MinimumSize = Size;

			// Creates the controls that the lines below and the ManageCondition setter use.
			InitializeComponent();

			tableMapper.ShowHandledData = false;

			RegisterICommandUser(new ICommandUser[] { tableMapper, txtIndex, txtCondition });
            // Matches the unchecked chkCondition. From here on chkCondition_CheckedChanged keeps
            // the two in step, including when SetProperties checks the box.
            txtCondition.Enabled = false;

            // Set after InitializeComponent because the setter touches gbxCondition and
            // tableMapper, and it runs the mapper resize for the hidden box.
            ManageCondition = false;

			// Stays Created until SetProperties finds an edited task or UpdateProperties runs.
			state = TaskState.Created;
		}

		#endregion constructors

		#region public methods

		/// <summary>
		/// Called from the constructor to fill componentID. The base version uses GetComponentID.
		/// </summary>
		protected virtual Guid GetTableComponentID()
		{
			return GetComponentID();
		}

		/// <summary>
		/// Called by SetProperties for a task that has not been edited yet. Overrides can add their
		/// own defaults.
		/// </summary>
		protected virtual void InitializeDefaultValue()
		{
			this.txtIndex.Text = String.Empty;
		}

		/// <summary>
		/// Each failing check appends its own message and clears retVal, so one msg reports every
		/// problem at once.
		/// </summary>
		protected override bool CheckEntries(ref string msg)
		{
			bool retVal = base.CheckEntries (ref msg);

			// The mapper call sits on the left of && so it still runs, and adds its message, when
			// the base check has already failed.
			retVal = tableMapper.CheckMapping(ref msg) && retVal;

			if (manageIndex)
			{
				// An empty text fails even when its syntax is valid.
				if (!this.txtIndex.HasValidSyntax || this.txtIndex.Text == String.Empty)
				{
					// Separates this message from earlier ones only when some text is already
					// present.
					if (!msg.Trim().Equals(String.Empty))
					{
						msg += System.Environment.NewLine;
					}

					// Example: with msg "A" already present, the result is "A", a newline, the
					// range message and another newline; with an empty msg, only the message and
					// its newline are added.
					msg += resMgr.GetRessource("Wrappers.Tables.RangeRowToModify") + System.Environment.NewLine;
					retVal = false;				
				}
			}
            // The condition is checked only when the box is shown and activated.
            if (manageCondition && chkCondition.Checked)
            {
                if (!this.txtCondition.HasValidSyntax || this.txtCondition.Text == String.Empty)
                {
                    if (!msg.Trim().Equals(String.Empty))
                    {
                        msg += System.Environment.NewLine;
                    }

                    msg += resMgr.GetRessource("Wrappers.Tables.EnterCondition") + System.Environment.NewLine;
                    retVal = false;
                }
            }

			return retVal;
		}

		/// <summary>
		/// Removes the dialog's mapping table from the scenario by the stored ID, in addition to
		/// what the base removes.
		/// </summary>
		public override void DeleteSpecificResources()
		{
			base.DeleteSpecificResources ();
			scenario.Tables.RemoveByID(mappingTableID);
		}

		#endregion public methods

		#region events

		#region SmoothForm

		protected override void DoExecutionTest()
		{
			localTask = GetTableOperationTask();
			if (localTask != null)
			{
				// Both the base tester handler and the local OnTaskFinished listen, so the task is
				// reset after every test run.
				localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler (executionTester_OnTaskFinished);		
				localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler (OnTaskFinished);
				// The form itself collects the task's log output.
				localTask.RegisterLogCollector(this);
				localTask.SetProperties(treatmentID, scenario);
				// SetProperties decides the state, so the test runs only when the task accepts its
				// stored settings.
				if (localTask.GetState() == TaskState.Initialized)
				{
					localTask.Execute ();
				}
			}
		}

		protected virtual TableOperationsBaseTask GetTableOperationTask()
		{
			// With this base result, DoExecutionTest does nothing; subclasses supply the task.
			return null;
		}

		/// <summary>
		/// The index caption follows manageIndex as it is at the time of this call, and
		/// lblRangeIndex copies that caption.
		/// </summary>
		protected override void InitializeText()
		{
			base.InitializeText();

			if (manageIndex)
			{
				this.txtIndex.Caption = resMgr.GetRessource("Wrappers.Tables.RangeRowToModify");
			}
			else
			{
				this.txtIndex.Caption = resMgr.GetRessource("Wrappers.Tables.NumberOfRowsToAddInTable");
			}
			this.lblRangeIndex.Text = this.txtIndex.Caption;
			lblInvite.Text = resMgr.GetRessource("Wrappers.Tables.SelectTableToAddRow");
            chkCondition.Text = resMgr.GetRessource("Wrappers.Tabs.Inputs.ActivateCondition");
            txtCondition.Caption = resMgr.GetRessource("Common.Info.Condition");
		}

		/// <summary>
		/// The base call runs first so that Properties and this.scenario are set before they are
		/// read below.
		/// </summary>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties (treatmentID, scenario);
			UpdateScenarioCommand (scenario);
			tableMapper.UpdateScenarioCommand (scenario);

			PropertyCollection properties = Properties;
			if (properties != null)
			{
				// The "Edited" flag decides between loading the saved values and starting from
				// defaults.
				Property editedProp = properties["Edited"];
				if (editedProp != null)
				{
					// Case-insensitive because UpdateProperties stores "true" in lower case.
					if (editedProp.Value.ToLower() == (true.ToString().ToLower()))
					{
						Property mappingIDProp = properties["MappingTableId"];
						if (mappingIDProp != null)
						{
							try
							{
								// Malformed text makes the Guid constructor throw. The catch shows
								// the message, and mappingTable keeps its earlier value, which is
								// null on a first load, so a new table is made below.
								Guid tableId = new Guid (mappingIDProp.Value);
								Table table = this.scenario.Tables[tableId];
								if (table != null)
								{
									// A clone, so mapping edits stay out of the scenario until
									// UpdateProperties swaps it in.
									this.mappingTable = (Table)table.Clone();
                                    this.mappingTableID = tableId;
								}
								else
								{
									// A missing table falls through to the new mapping table
									// created below.
									this.mappingTable = null;
								}
							}
							catch (Exception excep)
							{
								MessageBox.Show(excep.Message, Application.ProductName, MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}

						// The same local is reused for each property name in turn.
						mappingIDProp = properties["Index"];
						if (mappingIDProp != null)
						{
							try
							{
								// Stored values are in execution-time form and are turned back
								// into design-time text for editing. UpdateProperties does the
								// reverse.
								this.txtIndex.Text = FormulaConvertor.ConvertTo (mappingIDProp.Value, this.scenario, ConvertMode.ToFormula);
							}
							catch (Exception excep)
							{
								MessageBox.Show(excep.Message, Application.ProductName, MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}

                        mappingIDProp = properties["ConditionActivated"];
                        if (mappingIDProp != null)
                        {
                            try
                            {
                                // Convert.ToBoolean accepts only "true" or "false", ignoring case.
                                // Other text throws and lands in the message box.
                                this.chkCondition.Checked = Convert.ToBoolean(mappingIDProp.Value);
                            }
                            catch (Exception excep)
                            {
                                MessageBox.Show(excep.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        mappingIDProp = properties["Condition"];
                        if (mappingIDProp != null)
                        {
                            try
                            {
                                this.txtCondition.Text = FormulaConvertor.ConvertTo(mappingIDProp.Value, this.scenario, ConvertMode.ToFormula);
                            }
                            catch (Exception excep)
                            {
                                MessageBox.Show(excep.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

						// A locked task keeps its state.
						if (state != TaskState.InProgress)
						{
							state = TaskState.Initialized;
						}
					}
					else
					{
						// Not edited yet: the property set is created and the defaults are
						// applied.
						CreateProperties();
						InitializeDefaultValue();
					}
					// The run counters restart at 0 every time the dialog loads its settings.
					PublicProperties.UpdateProperty(properties,"CurrentIndex","0", PaseoCustomType.Numeric, true);
					PublicProperties.UpdateProperty(properties,"ProcessedRowsNumber","0", PaseoCustomType.Numeric, true);
				}				
			}
		
			// Reached on first use, or when the saved ID names no table in the scenario.
			if (this.mappingTable == null)
			{
				// The new table's own ID becomes mappingTableID, so the next UpdateProperties
				// saves it as MappingTableId.
				this.mappingTable = PublicTableStructure.CreateMappingTable();
				this.mappingTableID = mappingTable.ID;
			}
			// The mapper edits this object in place, so UpdateProperties sees its changes without
			// copying them back.
			this.tableMapper.SetMappingTable (this.mappingTable);
		}


		/// <summary>
		/// Each stored value is added if its key is missing and overwritten otherwise.
		/// </summary>
		public override void UpdateProperties()
		{
			PropertyCollection theProps = Properties;
			if (theProps != null)
			{
				Property theProp;

				if (!theProps.ContainsKey("MappingTableId"))
				{
					// Guid.ToString gives the hyphenated form that new Guid in SetProperties
					// parses back.
					theProp = new Property("MappingTableId",this.mappingTableID.ToString(), PaseoCustomType.Text);
					theProps.Add(theProp);
				}
				else
				{
					theProps["MappingTableId"].Value =	this.mappingTableID.ToString();
				}

				// Converted to execution-time form, matching what SetProperties converts back.
				string index = FormulaConvertor.ConvertTo(txtIndex.Text, scenario, ConvertMode.ToGuid);
				if (!theProps.ContainsKey("Index"))
				{
					theProp = new Property("Index", index, PaseoCustomType.Text,false);
					theProps.Add(theProp);
				}
				else
				{
					theProps["Index"].Value = index;
				}

                // When the condition is not managed, any stored condition properties are left as
                // they were.
                if (manageCondition)
                {
                    if (!theProps.ContainsKey("ConditionActivated"))
                    {
                        // bool.ToString gives "True" or "False", which Convert.ToBoolean in
                        // SetProperties reads back.
                        theProp = new Property("ConditionActivated", chkCondition.Checked.ToString(), PaseoCustomType.Boolean, false);
                        theProps.Add(theProp);
                    }
                    else
                    {
                        theProps["ConditionActivated"].Value = chkCondition.Checked.ToString();
                    }

                    string condition = FormulaConvertor.ConvertTo(txtCondition.Text, scenario, ConvertMode.ToGuid);
                    if (!theProps.ContainsKey("Condition"))
                    {
                        theProp = new Property("Condition", condition, PaseoCustomType.Text, false);
                        theProps.Add(theProp);
                    }
                    else
                    {
                        theProps["Condition"].Value = condition;
                    }
                }

				// Removing before adding leaves exactly one table with this ID, the dialog's copy.
				if (scenario.Tables.ContainsKey(mappingTableID))
				{
					Table theTable = scenario.Tables[mappingTableID];
					if (theTable != null)
					{
						scenario.Tables.Remove(theTable);
					}
				}

				// Added even when no table had this ID before, as on the first save of a new
				// mapping table.
				scenario.Tables.Add(mappingTable);

				// Only an existing flag is updated. The lower-case value matches the check in
				// SetProperties.
				if (theProps.ContainsKey("Edited"))
				{
					theProps["Edited"].Value = bool.TrueString.ToLower();
				}
			}

			// The base runs after this class has written its own properties.
			base.UpdateProperties ();

			this.PopulatePublicProperties();

			// An InProgress task keeps its state, as in SetProperties.
			if (state != TaskState.InProgress)
			{
				state = TaskState.Initialized;
			}
		}

		#endregion SmoothForm

		/// <summary>
		/// The box can only be typed in while the condition is activated.
		/// </summary>
		private void chkCondition_CheckedChanged(object sender, EventArgs e)
        {
            txtCondition.Enabled = chkCondition.Checked;        
        }

		private void OnTaskFinished (object sender, EventArgs e)
		{
			// The sender is taken to be the finished task raised by localTask.
			Task theTask = (Task) sender;
			// Resets the task so the test can be run again, then refreshes the tables manager to
			// show rows the run may have changed.
			theTask.ResetStatus ();
			this.paseoTableMgr.RefreshManager ();
			// Turns the tables manager's edition menus on after the refresh.
			this.paseoTableMgr.ToggleEditionMenus(Janus.Windows.UI.InheritableBoolean.True);
		}

		#endregion events

        #region component inialization

        /// <summary>
        /// Disposes the designer container before the base cleanup.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. The mapper is anchored on all four sides, while the condition box, the
		/// range label and the index box are anchored to the bottom, so when the form resizes the
		/// mapper takes up the change in height. ManageCondition relies on these tops (mapper 24,
		/// condition box 181, label 265) to size the mapper.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblInvite = new Label();
            this.txtIndex = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tableMapper = new Mitanor.Controls.PaseoUserControls.PaseoTableMapper();
            this.lblRangeIndex = new Label();
            this.chkCondition = new UICheckBox();
            this.txtCondition = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.gbxCondition = new UIGroupBox();
            this.uiPanelMenuContainer.SuspendLayout();
            this.uiPanelParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
            this.uiTabWrapper.SuspendLayout();
            this.tpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).BeginInit();
            this.uiPanelMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).BeginInit();
            this.uiPanelParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).BeginInit();
            this.uiPanelGroupManagers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxCondition)).BeginInit();
            this.gbxCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.Text = "Variable Manager";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.ShowTabs = false;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxCondition);
            this.tpSettings.Controls.Add(this.lblRangeIndex);
            this.tpSettings.Controls.Add(this.tableMapper);
            this.tpSettings.Controls.Add(this.txtIndex);
            this.tpSettings.Controls.Add(this.lblInvite);
            this.tpSettings.Location = new System.Drawing.Point(1, 1);
            this.tpSettings.Size = new System.Drawing.Size(522, 338);
            // 
            // paseoVarMgr
            // 
            this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
            this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoVarMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoVarMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoVarMgr.Name = "paseoVarMgr";
            this.paseoVarMgr.ShowMenuCommandBar = false;
            this.paseoVarMgr.ShowNavigationTreeview = false;
            this.paseoVarMgr.ShowStatusBar = false;
            this.paseoVarMgr.Size = new System.Drawing.Size(724, 134);
            this.paseoVarMgr.TabIndex = 0;
            // 
            // uiPanelTables
            // 
            this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelTables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelTables.Text = "Tables manager";
            // 
            // paseoTableMgr
            // 
            this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoTableMgr.Name = "paseoTableMgr";
            this.paseoTableMgr.ShowMenuCommandBar = false;
            this.paseoTableMgr.Size = new System.Drawing.Size(724, 134);
            this.paseoTableMgr.TabIndex = 0;
            // 
            // chPropertyName
            // 
            this.chPropertyName.Text = "Property name";
            // 
            // chPropertyType
            // 
            this.chPropertyType.Text = "Property type";
            // 
            // uiPanelMgr
            // 
            this.uiPanelMgr.DefaultPanelSettings.CaptionVisible = false;
            this.uiPanelMgr.DefaultPanelSettings.CloseButtonVisible = false;
            this.uiPanelHeadband.Id = new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079");
            this.uiPanelMgr.Panels.Add(this.uiPanelHeadband);
            this.uiPanelGroupManagers.Id = new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c");
            this.uiPanelVariables.Id = new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelVariables);
            this.uiPanelTables.Id = new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelTables);
            this.uiPanelMgr.Panels.Add(this.uiPanelGroupManagers);
            this.uiPanelMenu.Id = new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff");
            this.uiPanelMgr.Panels.Add(this.uiPanelMenu);
            this.uiPanelParameters.Id = new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a");
            this.uiPanelMgr.Panels.Add(this.uiPanelParameters);
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 376), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(526, 376), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // chkIncludeTreatmentResultsInLog
            // 
            this.chkIncludeTreatmentResultsInLog.Text = "Add to Paseo log";
            // 
            // chkAppendFile
            // 
            this.chkAppendFile.Text = "Add at the end of existing log file";
            // 
            // txtSaveLogInFilePath
            // 
            this.txtSaveLogInFilePath.Caption = "Log filename";
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Title = "Execution test";
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Caption = "Maximum number of items to process";
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // lblInvite
            // 
            this.lblInvite.AutoSize = true;
            this.lblInvite.BackColor = System.Drawing.Color.Transparent;
            this.lblInvite.Location = new System.Drawing.Point(5, 5);
            this.lblInvite.Name = "lblInvite";
            this.lblInvite.Size = new System.Drawing.Size(151, 13);
            this.lblInvite.TabIndex = 0;
            this.lblInvite.Text = "<Please indicate values>";
            // 
            // txtIndex
            // 
            this.txtIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIndex.BackColor = System.Drawing.Color.Transparent;
            this.txtIndex.CommonDialogTitleRessourceKey = null;
            this.txtIndex.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectTable;
            this.txtIndex.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtIndex.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtIndex.InitialDirectory = null;
            this.txtIndex.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtIndex.Location = new System.Drawing.Point(3, 284);
            this.txtIndex.MaxLength = 32767;
            this.txtIndex.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtIndex.MultiLine = false;
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.PasswordChar = '\0';
            this.txtIndex.SelectedText = "";
            this.txtIndex.SelectionLength = 0;
            this.txtIndex.SelectionStart = 0;
            this.txtIndex.ShowCaption = false;
            this.txtIndex.Size = new System.Drawing.Size(516, 21);
            this.txtIndex.TabIndex = 4;
            // 
            // tableMapper
            // 
            this.tableMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableMapper.BackColor = System.Drawing.Color.Transparent;
            this.tableMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
            this.tableMapper.Location = new System.Drawing.Point(0, 24);
            this.tableMapper.Name = "tableMapper";
            this.tableMapper.ShowActivateOption = false;
            this.tableMapper.ShowNewTableButton = false;
            this.tableMapper.Size = new System.Drawing.Size(519, 151);
            this.tableMapper.TabIndex = 1;
            // 
            // lblRangeIndex
            // 
            this.lblRangeIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRangeIndex.AutoSize = true;
            this.lblRangeIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblRangeIndex.Location = new System.Drawing.Point(4, 265);
            this.lblRangeIndex.Name = "lblRangeIndex";
            this.lblRangeIndex.Size = new System.Drawing.Size(98, 13);
            this.lblRangeIndex.TabIndex = 3;
            this.lblRangeIndex.Text = "<Range Index>";
            // 
            // chkCondition
            // 
            this.chkCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCondition.BackColor = System.Drawing.Color.Transparent;
            this.chkCondition.Location = new System.Drawing.Point(4, 15);
            this.chkCondition.Name = "chkCondition";
            this.chkCondition.Size = new System.Drawing.Size(432, 15);
            this.chkCondition.TabIndex = 0;
            this.chkCondition.Text = "<Activate Condition>";
            this.chkCondition.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkCondition.CheckedChanged += new System.EventHandler(this.chkCondition_CheckedChanged);
            // 
            // txtCondition
            // 
            this.txtCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCondition.BackColor = System.Drawing.Color.Transparent;
            this.txtCondition.Behavior = Mitanor.Controls.PaseoUserControls.FormulaBehavior.Validate;
            this.txtCondition.Caption = "<Condition>";
            this.txtCondition.CommonDialogTitleRessourceKey = null;
            this.txtCondition.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtCondition.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtCondition.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtCondition.InitialDirectory = null;
            this.txtCondition.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtCondition.Location = new System.Drawing.Point(4, 40);
            this.txtCondition.MaxLength = 32767;
            this.txtCondition.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.PasswordChar = '\0';
            this.txtCondition.SelectedText = "";
            this.txtCondition.SelectionLength = 0;
            this.txtCondition.SelectionStart = 0;
            this.txtCondition.ShowEllipsisButton = false;
            this.txtCondition.Size = new System.Drawing.Size(505, 35);
            this.txtCondition.TabIndex = 1;
            // 
            // gbxCondition
            // 
            this.gbxCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxCondition.BackColor = System.Drawing.Color.Transparent;
            this.gbxCondition.Controls.Add(this.txtCondition);
            this.gbxCondition.Controls.Add(this.chkCondition);
            this.gbxCondition.Location = new System.Drawing.Point(2, 181);
            this.gbxCondition.Name = "gbxCondition";
            this.gbxCondition.Size = new System.Drawing.Size(517, 81);
            this.gbxCondition.TabIndex = 2;
            // 
            // frmTableOperationsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmTableOperationsBase";
            this.uiPanelMenuContainer.ResumeLayout(false);
            this.uiPanelParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.tpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).EndInit();
            this.uiPanelMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).EndInit();
            this.uiPanelParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).EndInit();
            this.uiPanelGroupManagers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxCondition)).EndInit();
            this.gbxCondition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion component initalization
    }
}
