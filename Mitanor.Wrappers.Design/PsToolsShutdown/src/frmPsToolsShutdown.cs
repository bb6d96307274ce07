/*
 * Builds the designer form for a shutdown task. The user picks one action from a combo that lists
 * every PsToolsShutdownOption value, and may set force-close, allow-abort and display-message
 * options plus a message formula. SetProperties copies stored properties into the controls.
 * UpdateProperties writes the controls back as text. The two stay in step through enum names,
 * "True"/"False" strings and the FormulaConvertor ToFormula/ToGuid pair. The selection handler
 * enables the options group only for Reboot and Shutdown, and GetSpecificPsToolsTask hands the
 * base form a PsToolsShutdownTask to run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Mitanor.Controls;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.EditBox;
using Mitanor.Controls.EditBox.Advanced;

using Mitanor.MelnoRen;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;

using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Adds an Execution tab and navigation node to the base PsTools form and maps its controls to
    /// the ShutdownOption, ForceClose, AllowAbort, DisplaySpecificMessage and ShutdownMessage
    /// properties.
    /// </summary>
    public class frmPsToolsShutdown : Mitanor.Wrappers.Design.frmPsToolsBase
    {
        /// <summary>
        /// Parsed with new Guid in the constructor, so it must stay a well-formed GUID string;
        /// otherwise the constructor throws FormatException before any control exists.
        /// </summary>
        public const string WRAPPER_ID = "1b3b6580-a613-4ebc-bc94-9174e7f5795b";

        #region --- FIELDS --- //

        /// <summary>
        /// Disposed in Dispose only when it is not null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These controls are null until InitializeComponent runs, so no member that touches them
        /// may be called earlier in the constructor.
        /// </summary>
        private Janus.Windows.UI.Tab.UITabPage tpExecution;
        private Janus.Windows.EditControls.UIGroupBox gbxActions;
        private System.Windows.Forms.Label lblAction;
        private Janus.Windows.EditControls.UIComboBox cbxAction;
        /// <summary>
        /// Its Enabled state is not saved; cbxAction_SelectedValueChanged recomputes it each time
        /// the selected action changes.
        /// </summary>
        private Janus.Windows.EditControls.UIGroupBox gbxOptions;
        private Janus.Windows.EditControls.UICheckBox chkDisplaySpecificMessage;
        private Janus.Windows.EditControls.UICheckBox chkAllowAbort;
        private Janus.Windows.EditControls.UICheckBox chkForceClose;
        /// <summary>
        /// Holds the message in display form; it is registered as a command user after
        /// InitializeComponent.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMessage;
        #endregion --- FIELDS --- //

        #region --- CTOR --- //
        public frmPsToolsShutdown()
        {
            // Assigned before any other step, from the constant above.
            this.componentID = new Guid(WRAPPER_ID);

            // Taken before InitializeComponent, so the minimum is the size the base form leaves,
            // not the 732x673 client size the designer code sets below.
            this.MinimumSize = this.Size;

            // Must run before LoadActions and RegisterICommandUser, because cbxAction and
            // txtMessage are created here and the SelectedValueChanged handler is wired here.
            InitializeComponent();

            // /!\ Always initialize treeview after System.Windows.Forms.Form.InitializeComponent()
            InitializeTreeview();

            // Load the available actions
            LoadActions();

            // txtMessage exists only after InitializeComponent, so this registration cannot move
            // above it.
            this.RegisterICommandUser(new ICommandUser[] { this.txtMessage });

            this.ShowRulesNode = false;
            this.ShowOutputsNode = false;

            // Set last, once the controls, tree node and action list are all in place.
            this.state = TaskState.Created;
        }
        #endregion --- CTOR --- //

        #region --- METHODS --- //

        #region PRIVATE METHODS

        /// <summary>
        /// The new node gets the key "Execution", so later code can find it with
        /// Nodes["Execution"], the same way the Configuration node is found here.
        /// </summary>
        private void InitializeTreeview()
        {
            // If the base tree has no Configuration node, no Execution node is added and nothing
            // is reported.
            TreeNode configNode = this.tvNavigation.Nodes["Configuration"];
            if (configNode != null)
            {
                // Uses the same resource key as tpExecution.Text in InitializeText, so the node
                // and the tab page show the same caption.
                TreeNode executionNode = new TreeNode(this.resMgr.GetRessource("ScenarioDesigner.Info.Execution"));
                executionNode.Name = "Execution";
                configNode.Nodes.Add(executionNode);
            }
        }

        private void LoadActions()
        {
            // Cleared first so a second call does not list every action twice.
            this.cbxAction.Items.Clear();
            // Enum.GetValues returns the members sorted by their underlying value, so the combo
            // lists actions in numeric order, not alphabetical order.
            PsToolsShutdownOption[] options = (PsToolsShutdownOption[])Enum.GetValues(typeof(PsToolsShutdownOption));
            foreach (PsToolsShutdownOption option in options)
            {
                // Each item shows the text found under the enum name, for example
                // "Wrappers.PsTools.Reboot", and keeps the enum value as its value.
                this.cbxAction.Items.Add(this.resMgr.GetRessource(String.Format("Wrappers.PsTools.{0}", option.ToString())), option);
            }
            // This raises SelectedValueChanged, and because Normal is neither Reboot nor Shutdown,
            // the options group starts disabled.
            this.cbxAction.SelectedValue = PsToolsShutdownOption.Normal;
        }
        #endregion
        #region PROTECTED METHODS

        /// <summary>
        /// Returns a new runtime task instance on each call; the form keeps no reference to it.
        /// </summary>
        protected override Mitanor.Wrappers.Runtime.PsToolsBaseTask GetSpecificPsToolsTask()
        {
            return new Mitanor.Wrappers.Runtime.PsToolsShutdownTask();
        }

        /// <summary>
        /// Runs the base first, then replaces the designer placeholder texts such as
        /// "&lt;Execution&gt;" and "&lt;Message&gt;" with resource strings.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();

            this.tpExecution.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Execution");

            this.gbxActions.Text = this.resMgr.GetRessource("Common.Info.ActionToDo");
            this.gbxOptions.Text = this.resMgr.GetRessource("Wrappers.AdvancedParameters");

            this.lblAction.Text = this.resMgr.GetRessource("Common.Info.Action");

            this.chkAllowAbort.Text = this.resMgr.GetRessource("Wrappers.PsTools.AllowAbort");
            this.chkDisplaySpecificMessage.Text = this.resMgr.GetRessource("Wrappers.PsTools.DisplaySpecificMessage");

            this.chkForceClose.Text = this.resMgr.GetRessource("Wrappers.PsTools.ForceClose");
            this.txtMessage.Caption = this.resMgr.GetRessource("Wrappers.PsTools.ShutdownMessage");
        }

        /// <summary>
        /// Returns true for every instance, whichever action is selected.
        /// </summary>
        protected override Boolean IsCriticalOperation()
        {
            return true;
        }
        #endregion
        #region PUBLIC METHODS

        /// <summary>
        /// The base call comes first because the reads below use base.Properties and this.scenario.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            PropertyCollection properties = base.Properties;
            Property reqProp = null;

            // Each property is read in its own try block, so one bad value does not stop the
            // others from loading. A missing property leaves the control at its default.
            reqProp = properties["ShutdownOption"];
            if (reqProp != null)
            {
                try
                {
                    // The name is matched ignoring case. An unknown name throws, the error is
                    // shown and the combo keeps Normal.
                    this.cbxAction.SelectedValue = Enum.Parse(typeof(PsToolsShutdownOption), reqProp.Value, true);
                }
                catch (Exception ex)
                {
                    // The error is wrapped and shown but not rethrown, so loading goes on with
                    // ForceClose and the rest.
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }

            reqProp = properties["ForceClose"];
            if (reqProp != null)
            {
                try
                {
                    // Only "true" in any case checks the box; any other text, such as "1" or
                    // "yes", leaves it unchecked.
                    this.chkForceClose.Checked = reqProp.Value.ToLower().Equals(Boolean.TrueString.ToLower());
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }

            reqProp = properties["AllowAbort"];
            if (reqProp != null)
            {
                try
                {
                    // Same rule as ForceClose: only a case-insensitive "true" checks the box.
                    this.chkAllowAbort.Checked = reqProp.Value.ToLower().Equals(Boolean.TrueString.ToLower());
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }

            reqProp = properties["DisplaySpecificMessage"];
            if (reqProp != null)
            {
                try
                {
                    this.chkDisplaySpecificMessage.Checked = reqProp.Value.ToLower().Equals(Boolean.TrueString.ToLower());
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }

            reqProp = properties["ShutdownMessage"];
            if (reqProp != null)
            {
                try
                {
                    // Turns the stored formula into its display form. UpdateProperties converts it
                    // back with ToGuid, so the two must stay paired.
                    this.txtMessage.Text = FormulaConvertor.ConvertTo(reqProp.Value, this.scenario, ConvertMode.ToFormula);
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
        }

        /// <summary>
        /// Calls the base first, then writes all five properties each time, whatever action is
        /// chosen.
        /// </summary>
        public override void UpdateProperties()
        {
            // The writes below go into the collection read back from base.Properties, so the base
            // call has already filled it.
            base.UpdateProperties();
            PropertyCollection properties = base.Properties;

            // Saves the enum name, for example "Shutdown", which SetProperties parses back with
            // Enum.Parse.
            PublicProperties.UpdateProperty(properties, "ShutdownOption", this.cbxAction.SelectedValue.ToString(), PaseoCustomType.Text, false);
            // Boolean.ToString gives "True" or "False", which SetProperties compares
            // case-insensitively.
            PublicProperties.UpdateProperty(properties, "ForceClose", this.chkForceClose.Checked.ToString(), PaseoCustomType.Boolean, false);
            PublicProperties.UpdateProperty(properties, "AllowAbort", this.chkAllowAbort.Checked.ToString(), PaseoCustomType.Boolean, false);
            PublicProperties.UpdateProperty(properties, "DisplaySpecificMessage", this.chkDisplaySpecificMessage.Checked.ToString(), PaseoCustomType.Boolean, false);

            // The message and the three options are saved even while gbxOptions is disabled, so
            // values entered for Reboot survive a switch to another action.
            String msgValue = FormulaConvertor.ConvertTo(this.txtMessage.Text, this.scenario, ConvertMode.ToGuid);
            // The message is stored as Text after ToGuid conversion; an empty box still writes the
            // property, with whatever ConvertTo returns for it.
            PublicProperties.UpdateProperty(properties, "ShutdownMessage", msgValue, PaseoCustomType.Text, false);
        }

        #endregion
        #endregion --- METHODS --- //

        #region --- EVENTS HANDLERS --- //

        /// <summary>
        /// Raised by the assignments in LoadActions and SetProperties as well as by user choice, so
        /// loading a Reboot task enables the options group right away.
        /// </summary>
        private void cbxAction_SelectedValueChanged(object sender, EventArgs e)
        {
            // The type check also rejects null, so while the list is empty the group keeps its
            // current enabled state.
            if (this.cbxAction.SelectedValue != null && this.cbxAction.SelectedValue is Mitanor.Wrappers.Runtime.PsToolsShutdownOption)
            {
                // The cast is safe here because the type check above has already passed.
                Mitanor.Wrappers.Runtime.PsToolsShutdownOption option = (Mitanor.Wrappers.Runtime.PsToolsShutdownOption)this.cbxAction.SelectedValue;
                // Only Reboot and Shutdown use the force, abort and message options; every other
                // action disables them.
                this.gbxOptions.Enabled = option == Mitanor.Wrappers.Runtime.PsToolsShutdownOption.Reboot || option == Mitanor.Wrappers.Runtime.PsToolsShutdownOption.Shutdown;
            }
        }
        #endregion --- EVENTS HANDLERS --- //

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean all used resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When called with disposing false, the managed container is left alone and only the
            // base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases, so the base form releases its own resources even when components
            // is null.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer use : do not change content
        /// </summary>
        private void InitializeComponent()
        {
            this.tpExecution = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxOptions = new Janus.Windows.EditControls.UIGroupBox();
            this.txtMessage = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkDisplaySpecificMessage = new Janus.Windows.EditControls.UICheckBox();
            this.chkAllowAbort = new Janus.Windows.EditControls.UICheckBox();
            this.chkForceClose = new Janus.Windows.EditControls.UICheckBox();
            this.gbxActions = new Janus.Windows.EditControls.UIGroupBox();
            this.lblAction = new System.Windows.Forms.Label();
            this.cbxAction = new Janus.Windows.EditControls.UIComboBox();
            this.uiPanelMenuContainer.SuspendLayout();
            this.uiPanelParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
            this.uiTabWrapper.SuspendLayout();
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
            this.tpExecution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxActions)).BeginInit();
            this.gbxActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpExecution);
            this.uiTabWrapper.ShowTabs = true;
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpExecution});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpExecution, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Location = new System.Drawing.Point(1, 22);
            this.tpSettings.Size = new System.Drawing.Size(522, 324);
            // 
            // paseoVarMgr
            // 
            this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
            this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F);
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
            // 
            // paseoTableMgr
            // 
            this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoTableMgr.Name = "paseoTableMgr";
            this.paseoTableMgr.ShowMenuCommandBar = false;
            this.paseoTableMgr.Size = new System.Drawing.Size(724, 134);
            this.paseoTableMgr.TabIndex = 0;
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 383), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(526, 383), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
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
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // tpExecution
            // 
            this.tpExecution.Controls.Add(this.gbxOptions);
            this.tpExecution.Controls.Add(this.gbxActions);
            this.tpExecution.Key = "tpExecution";
            this.tpExecution.Location = new System.Drawing.Point(1, 22);
            this.tpExecution.Name = "tpExecution";
            this.tpExecution.Size = new System.Drawing.Size(522, 324);
            this.tpExecution.TabIndex = 9;
            this.tpExecution.Text = "<Execution>";
            // 
            // gbxOptions
            // 
            this.gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbxOptions.Controls.Add(this.txtMessage);
            this.gbxOptions.Controls.Add(this.chkDisplaySpecificMessage);
            this.gbxOptions.Controls.Add(this.chkAllowAbort);
            this.gbxOptions.Controls.Add(this.chkForceClose);
            this.gbxOptions.Location = new System.Drawing.Point(4, 140);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(511, 179);
            this.gbxOptions.TabIndex = 1;
            this.gbxOptions.Text = "<Advanced Options>";
            this.gbxOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.BackColor = System.Drawing.Color.Transparent;
            this.txtMessage.Caption = "<Message>";
            this.txtMessage.CommonDialogTitleRessourceKey = null;
            this.txtMessage.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMessage.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMessage.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMessage.InitialDirectory = null;
            this.txtMessage.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMessage.Location = new System.Drawing.Point(19, 134);
            this.txtMessage.MaxLength = 32767;
            this.txtMessage.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtMessage.MultiLine = false;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.PasswordChar = '\0';
            this.txtMessage.SelectedText = "";
            this.txtMessage.SelectionLength = 0;
            this.txtMessage.SelectionStart = 0;
            this.txtMessage.ShowEllipsisButton = false;
            this.txtMessage.Size = new System.Drawing.Size(463, 21);
            this.txtMessage.TabIndex = 3;
            // 
            // chkDisplaySpecificMessage
            // 
            this.chkDisplaySpecificMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDisplaySpecificMessage.Location = new System.Drawing.Point(19, 98);
            this.chkDisplaySpecificMessage.Name = "chkDisplaySpecificMessage";
            this.chkDisplaySpecificMessage.Size = new System.Drawing.Size(436, 16);
            this.chkDisplaySpecificMessage.TabIndex = 2;
            this.chkDisplaySpecificMessage.Text = "<Display specific message>";
            this.chkDisplaySpecificMessage.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // chkAllowAbort
            // 
            this.chkAllowAbort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllowAbort.Location = new System.Drawing.Point(19, 65);
            this.chkAllowAbort.Name = "chkAllowAbort";
            this.chkAllowAbort.Size = new System.Drawing.Size(436, 16);
            this.chkAllowAbort.TabIndex = 1;
            this.chkAllowAbort.Text = "<Allow the shutdown to be aborted>";
            this.chkAllowAbort.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // chkForceClose
            // 
            this.chkForceClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkForceClose.Location = new System.Drawing.Point(19, 32);
            this.chkForceClose.Name = "chkForceClose";
            this.chkForceClose.Size = new System.Drawing.Size(436, 16);
            this.chkForceClose.TabIndex = 0;
            this.chkForceClose.Text = "<Force applications to close>";
            this.chkForceClose.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // gbxActions
            // 
            this.gbxActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxActions.BackColor = System.Drawing.Color.Transparent;
            this.gbxActions.Controls.Add(this.lblAction);
            this.gbxActions.Controls.Add(this.cbxAction);
            this.gbxActions.Location = new System.Drawing.Point(4, 3);
            this.gbxActions.Name = "gbxActions";
            this.gbxActions.Size = new System.Drawing.Size(511, 131);
            this.gbxActions.TabIndex = 0;
            this.gbxActions.Text = "<Action>";
            this.gbxActions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(16, 47);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(60, 13);
            this.lblAction.TabIndex = 1;
            this.lblAction.Text = "<Action>";
            // 
            // cbxAction
            // 
            this.cbxAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxAction.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxAction.Location = new System.Drawing.Point(143, 43);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.Size = new System.Drawing.Size(339, 21);
            this.cbxAction.TabIndex = 0;
            this.cbxAction.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.cbxAction.SelectedValueChanged += new System.EventHandler(this.cbxAction_SelectedValueChanged);
            // 
            // frmPsToolsShutdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 673);
            this.Name = "frmPsToolsShutdown";
            this.Text = "frmPsToolsShutdown";
            this.uiPanelMenuContainer.ResumeLayout(false);
            this.uiPanelParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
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
            this.tpExecution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxActions)).EndInit();
            this.gbxActions.ResumeLayout(false);
            this.gbxActions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
