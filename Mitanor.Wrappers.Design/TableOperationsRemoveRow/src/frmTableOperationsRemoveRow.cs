/*
 * A Windows Forms design form where a user picks a table, a row range and an optional condition
 * for a remove-row step, and keeps those choices as named entries in the step's property
 * collection. SetProperties reads the stored entries back into the controls when Edited is "true",
 * converting formulas from stored to display form. UpdateProperties writes the controls back in
 * stored form and marks Edited, so the next load restores them. CheckEntries validates the table
 * and range. DoExecutionTest creates a runtime task, hands it the treatment ID and scenario, and
 * runs it only if the task reports Initialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SyntaxParser;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
	public class frmTableOperationsRemoveRow : frmNewWrapperBase
	{
		#region Component Designer generated code
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds a Table object as its SelectedValue. SetProperties assigns it from
        /// scenario.Tables, and UpdateProperties casts it back to Table to store its ID.
        /// </summary>
        private Mitanor.Controls.ComboBox.PaseoTableSelector cbxTable;
        private System.Windows.Forms.Label lblTable;
        private Janus.Windows.EditControls.UIGroupBox gbxCondition;
        /// <summary>
        /// Enabled only while chkCondition is checked. Its text is saved under Condition in GUID
        /// form and shown in formula form.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtCondition;
        private Janus.Windows.EditControls.UICheckBox chkCondition;
        private System.Windows.Forms.Label lblRangeIndex;
        /// <summary>
        /// Holds the row range formula. It is saved under SelectionValue in GUID form, and
        /// CheckEntries requires it to be non-empty and syntactically valid.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtIndex;
		#endregion

		public const string WRAPPER_ID = "b190a9e2-9eee-440e-81db-09650c58c5b9";
		
		public frmTableOperationsRemoveRow()
		{
            this.componentID = new Guid(WRAPPER_ID);
            // Size is read before InitializeComponent, so the minimum is the size the base
            // constructor leaves, not the designer's 732x673 client size.
            MinimumSize = Size;

            this.InitializeComponent();
            // This must follow InitializeComponent, because the three controls passed here are
            // created there and would still be null before it.
            RegisterICommandUser(this.txtIndex, this.cbxTable, this.txtCondition);
            // Only chkCondition_CheckedChanged enables this box, so it stays off until the box is
            // checked.
            this.txtCondition.Enabled = false;
			
			state = TaskState.Created;
		}

        #region IWrapperBase Members

		/// <summary>
		/// The base check runs first, and this method only appends messages and clears ok. With no
		/// table and an empty range, for example, msg gets both entries and the result is false
		/// even if the base returned true.
		/// </summary>
		protected override bool CheckEntries(ref string msg)
		{
            bool ok = base.CheckEntries(ref msg);

            if (cbxTable.SelectedValue == null)
            {
				// This yields one line in the form "<Parameter> 'SelectedTable' <IsMissing>",
				// built from the two resource strings around the fixed property name.
				msg += String.Format(
					"{0} '{1}' {2}\n",
					resMgr.GetRessource("Wrappers.Messages.Parameter"),
					"SelectedTable",
					resMgr.GetRessource("Wrappers.Messages.IsMissing"));
				ok = false;
            }

            // A range that is empty or fails the syntax check is rejected. A newline goes in first
            // only when earlier messages are already present.
            if (!txtIndex.HasValidSyntax || txtIndex.Text == String.Empty)
            {
                if (!msg.Trim().Equals(String.Empty))
                    msg += Environment.NewLine;

                msg += resMgr.GetRessource("Wrappers.Tables.RangeRowToModify") + Environment.NewLine;
                ok = false;
            }

            return ok;
		}

        protected override void DoExecutionTest()
        {
            // A new task is created on every test, so handlers from an earlier test stay on the
            // previous task object.
            this.localTask = new Runtime.TableOperationsRemoveRowTask();
            if (localTask != null)
            {
                // Handlers run in the order they are added, so the execution tester is notified
                // before OnTaskFinished resets the task status.
                this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
                this.localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
                // This form is registered to collect the task's log output during the test.
                localTask.RegisterLogCollector(this);
                localTask.SetProperties(treatmentID, scenario);
                // The test runs only when SetProperties left the task Initialized. Otherwise
                // nothing executes and neither handler fires.
                if (localTask.GetState() == TaskState.Initialized)
                    localTask.Execute();
            }
        }

        /// <summary>
        /// The base properties are created first. The entries below are then added to the same
        /// collection that UpdateProperties later indexes directly.
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();

            PropertyCollection properties = this.Properties;

            // Existing entries are kept, so saved values survive. SelectionValue is seeded from
            // whatever txtIndex holds at this point.
            if (!properties.ContainsKey("SelectedTable"))
                properties.Add(new Property("SelectedTable", String.Empty, PaseoCustomType.Text));

            if (!properties.ContainsKey("SelectionValue"))
                properties.Add(new Property("SelectionValue", txtIndex.Text, PaseoCustomType.Text));

            // These counters are reset to "0" on every call, whether or not they exist already.
            PublicProperties.UpdateProperty(properties, "CurrentIndex", "0", PaseoCustomType.Numeric, true);
            PublicProperties.UpdateProperty(properties, "ProcessedRowsNumber", "0", PaseoCustomType.Numeric, true);
        }

        #endregion
		
		#region IWrapperGUI Members

        /// <summary>
        /// The resource strings replace the designer's placeholder texts, such as "&lt;Table&gt;"
        /// and "&lt;Condition&gt;".
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            this.lblTable.Text = this.resMgr.GetRessource("Wrappers.Tables.SelectTableToRemoveRow");
            this.lblRangeIndex.Text = this.resMgr.GetRessource("Wrappers.Tables.RangeRowToRemove");
            this.chkCondition.Text = this.resMgr.GetRessource("Wrappers.Tabs.Inputs.ActivateCondition");
            this.txtCondition.Caption = this.resMgr.GetRessource("Common.Info.Condition");
        }

		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties(treatmentID, scenario);

            // This runs before any entry is read, so the collection used below reflects the
            // scenario command.
            UpdateScenarioCommand(scenario);

            PropertyCollection properties = this.Properties;

			// Controls are restored only when Edited is "true", compared case-insensitively. Any
			// other value resets to defaults. When Edited is missing, neither branch runs.
			Property prt = properties["Edited"];
			if(prt != null)
			{
				if(prt.Value.ToLower() == "true")
				{
                    prt = properties["SelectedTable"];
                    if (prt != null)
                    {
                        // Each property has its own try, so one bad value, such as an empty or
                        // malformed GUID here, shows a message box but does not stop the rest from
                        // loading.
                        try
                        {
                            Guid id = new Guid(prt.Value);
                            // The parsed ID is looked up in the current scenario's Tables, so the
                            // stored value must be a table ID from that scenario.
                            this.cbxTable.SelectedValue = this.scenario.Tables[id];
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }

                    // This is read after SelectedTable because the all-lines text is built from
                    // cbxTable.Text. A non-empty SelectionValue read next replaces that text.
                    // UpdateProperties removes SelectionType, so only settings not yet saved by
                    // this form carry it.
                    prt = properties["SelectionType"];
                    if (prt != null)
                    {
                        try
                        {
                            // Parsing ignores case. A Range value leaves txtIndex unchanged, and
                            // only All rewrites its text.
                            RangeType parsedRange = (RangeType)Enum.Parse(typeof(RangeType), prt.Value, true);
                            switch (parsedRange)
                            {
                                case RangeType.Range:
                                    break;
                                case RangeType.All:
                                    this.txtIndex.SetGetAllTableIndexText(this.cbxTable.Text);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }

                    prt = properties["SelectionValue"];
                    if (prt != null && prt.Value!= string.Empty)
                    {
                        try
                        {
                            // SelectionValue is stored in DB mode and shown in view mode.
                            // UpdateProperties converts it back with ToGuid.
                            this.txtIndex.Text = FormulaConvertor.ConvertTo(prt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (Mitanor.MelnoRen.Exceptions.PaseoException ex_paseo)
                        {
                            MessageBox.Show(ex_paseo.LocalizedMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);	
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }

                    prt = properties["ConditionActivated"];
                    if (prt != null)
                    {
                        try
                        {
                            // Setting Checked raises CheckStateChanged, which turns txtCondition
                            // back on when the saved condition was active.
                            this.chkCondition.Checked = Convert.ToBoolean(prt.Value);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }

                    prt = properties["Condition"];
                    if (prt != null)
                    {
                        try
                        {
                            this.txtCondition.Text = FormulaConvertor.ConvertTo(prt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
					
                    // A running task keeps its state. Otherwise loading marks the settings as
                    // filled.
                    if(state != TaskState.InProgress)
                        state = TaskState.Initialized;
                }
				else
                {
                    // CreateProperties adds any missing keys and zeroes the counters before the
                    // controls are cleared. The condition controls are not reset here.
                    CreateProperties();
					InitializeDefaultValue();
                }
			}

            // set te language
            this.InitializeText();
		}
		#endregion

		#region IInvokeJob members

        /// <summary>
        /// SelectionValue is indexed directly, so this relies on CreateProperties having added it.
        /// SelectedTable is likewise written only by index when a table is selected.
        /// </summary>
        public override void UpdateProperties()
		{
            PropertyCollection properties = this.Properties;
			if(properties != null)
			{
                // The table ID is stored only when a table is selected. CheckEntries reports it
                // as missing when SelectedValue is null.
                if (this.cbxTable.SelectedValue != null)
                    properties["SelectedTable"].Value = ((Table)this.cbxTable.SelectedValue).ID.ToString();

				// After the first save, the range lives only in SelectionValue, and the older
				// SelectionType entry is dropped.
				if(properties.ContainsKey("SelectionType"))
					properties.Remove(properties["SelectionType"]);

                // The range is stored in GUID mode, the reverse of the ToFormula conversion in
                // SetProperties.
                string id = FormulaConvertor.ConvertTo(txtIndex.Text, this.scenario, ConvertMode.ToGuid);
                properties["SelectionValue"].Value = id;

                if (!properties.ContainsKey("ConditionActivated"))
                {
                    // bool.ToString gives "True" or "False", which Convert.ToBoolean in
                    // SetProperties reads back.
                    Property prt = new Property("ConditionActivated", chkCondition.Checked.ToString(), PaseoCustomType.Boolean, false);
                    properties.Add(prt);
                }
                else
                {
                    properties["ConditionActivated"].Value = this.chkCondition.Checked.ToString();
                }

                if (!properties.ContainsKey("Condition"))
                {
                    // Missing entries are added with their current value, and existing ones are
                    // overwritten, so the stored condition always matches the box after a save.
                    Property prt = new Property("Condition", FormulaConvertor.ConvertTo(this.txtCondition.Text, this.scenario, ConvertMode.ToGuid), PaseoCustomType.Text, false);
                    properties.Add(prt);
                }
                else
                {
                    properties["Condition"].Value = FormulaConvertor.ConvertTo(this.txtCondition.Text, this.scenario, ConvertMode.ToGuid);
                }
			}

			// This is written in lower case to match the ToLower comparison in SetProperties, so
			// the next load restores the controls instead of the defaults.
			if(properties.ContainsKey("Edited"))
				properties["Edited"].Value = Boolean.TrueString.ToLower();


            // update others properties
            base.UpdateProperties();
            // Public properties are rebuilt after the base update, so they reflect the values
            // written above.
            base.PopulatePublicProperties();


			// As on load, saving marks the settings as filled unless a run is in progress.
			if(state != TaskState.InProgress)
				state = TaskState.Initialized;
		}
		
		#endregion

		#region private and protected methods
        
        /// <summary>
        /// This is called when Edited is not "true". It clears only the range and table text, and
        /// derived forms may override it.
        /// </summary>
        protected virtual void InitializeDefaultValue()
		{
			this.txtIndex.Text = String.Empty;
            this.cbxTable.Text = String.Empty;
		}

        /// <summary>
        /// This is wired to CheckStateChanged in InitializeComponent, so it runs for both user
        /// clicks and code that sets Checked.
        /// </summary>
        private void chkCondition_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCondition.Enabled = this.chkCondition.Checked;
        }

        /// <summary>
        /// The table manager is refreshed after a test run so it shows the table as the run left
        /// it.
        /// </summary>
        void OnTaskFinished(object sender, EventArgs e)
        {
            // The sender is the task raised in DoExecutionTest, the only place this handler is
            // attached. The cast fails for any other sender type.
            Mitanor.MelnoRen.PaseoComponents.Task task = (Mitanor.MelnoRen.PaseoComponents.Task)sender;
            task.ResetStatus();
            PopulatePublicProperties();
            // Edition menus are switched off after the refresh, so the refreshed table view cannot
            // be edited from here.
            this.paseoTableMgr.RefreshManager();
            this.paseoTableMgr.ToggleEditionMenus(Janus.Windows.UI.InheritableBoolean.False);
        }
        
        private void prsRowsToRemove_SelectionTypeChanged(object sender, RangeType newSelection)
        {
            // The condition group is usable only when all lines are selected.
            this.gbxCondition.Enabled = newSelection == RangeType.All;
        }
		#endregion

        /// <summary>
        /// The components container also owns cbxTable, which is constructed with it, so disposing
        /// the container releases that control.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Layout is suspended on the inherited panels and on gbxCondition before sizes change, and
        /// resumed at the end. This is so the new controls in tpSettings and gbxCondition are laid
        /// out once, at the 732 x 673 client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbxTable = new Mitanor.Controls.ComboBox.PaseoTableSelector(this.components);
            this.lblTable = new System.Windows.Forms.Label();
            this.gbxCondition = new Janus.Windows.EditControls.UIGroupBox();
            this.txtCondition = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkCondition = new Janus.Windows.EditControls.UICheckBox();
            this.lblRangeIndex = new System.Windows.Forms.Label();
            this.txtIndex = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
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
            // uiPanelMenuContainer
            // 
            this.uiPanelMenuContainer.Size = new System.Drawing.Size(194, 381);
            // 
            // uiPanelParametersContainer
            // 
            this.uiPanelParametersContainer.Size = new System.Drawing.Size(524, 381);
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
            this.uiTabWrapper.Size = new System.Drawing.Size(524, 347);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.lblRangeIndex);
            this.tpSettings.Controls.Add(this.txtIndex);
            this.tpSettings.Controls.Add(this.gbxCondition);
            this.tpSettings.Controls.Add(this.lblTable);
            this.tpSettings.Controls.Add(this.cbxTable);
            this.tpSettings.Location = new System.Drawing.Point(1, 1);
            this.tpSettings.Size = new System.Drawing.Size(522, 345);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Horizontal, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 383), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(526, 383), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // uiPanelMenu
            // 
            this.uiPanelMenu.Size = new System.Drawing.Size(200, 383);
            // 
            // uiPanelParameters
            // 
            this.uiPanelParameters.Size = new System.Drawing.Size(526, 383);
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
            // uiPanelGroupManagers
            // 
            this.uiPanelGroupManagers.Location = new System.Drawing.Point(3, 471);
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Title = "Execution test";
            // 
            // tvNavigation
            // 
            this.tvNavigation.Size = new System.Drawing.Size(194, 381);
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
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
            this.uiBackground.Size = new System.Drawing.Size(732, 673);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 634);
            // 
            // cbxTable
            // 
            this.cbxTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTable.Location = new System.Drawing.Point(9, 32);
            this.cbxTable.Name = "cbxTable";
            this.cbxTable.SelectFirstItem = false;
            this.cbxTable.Size = new System.Drawing.Size(503, 21);
            this.cbxTable.TabIndex = 1;
            this.cbxTable.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Location = new System.Drawing.Point(6, 13);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(56, 13);
            this.lblTable.TabIndex = 0;
            this.lblTable.Text = "<Table>";
            // 
            // gbxCondition
            // 
            this.gbxCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxCondition.BackColor = System.Drawing.Color.Transparent;
            this.gbxCondition.Controls.Add(this.txtCondition);
            this.gbxCondition.Controls.Add(this.chkCondition);
            this.gbxCondition.Location = new System.Drawing.Point(3, 71);
            this.gbxCondition.Name = "gbxCondition";
            this.gbxCondition.Size = new System.Drawing.Size(517, 81);
            this.gbxCondition.TabIndex = 2;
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
            this.chkCondition.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.chkCondition.CheckStateChanged += new System.EventHandler(this.chkCondition_CheckedChanged);
            // 
            // lblRangeIndex
            // 
            this.lblRangeIndex.AutoSize = true;
            this.lblRangeIndex.BackColor = System.Drawing.Color.Transparent;
            this.lblRangeIndex.Location = new System.Drawing.Point(3, 165);
            this.lblRangeIndex.Name = "lblRangeIndex";
            this.lblRangeIndex.Size = new System.Drawing.Size(98, 13);
            this.lblRangeIndex.TabIndex = 3;
            this.lblRangeIndex.Text = "<Range Index>";
            // 
            // txtIndex
            // 
            this.txtIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIndex.BackColor = System.Drawing.Color.Transparent;
            this.txtIndex.CommonDialogTitleRessourceKey = null;
            this.txtIndex.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectTable;
            this.txtIndex.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtIndex.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtIndex.InitialDirectory = null;
            this.txtIndex.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtIndex.Location = new System.Drawing.Point(2, 184);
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
            // frmTableOperationsRemoveRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 673);
            this.Name = "frmTableOperationsRemoveRow";
            this.Text = "Form1";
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
    }
}
