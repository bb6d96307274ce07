/*
 * Provides the settings editor for an rlogin step, built on the Telnet settings form, with a local
 * login, a terminal type and a terminal speed. SetProperties first resets the controls through
 * InitializeDefaultValue, then fills them from the step's properties in ToFormula mode.
 * UpdateProperties writes the control values back in ToGuid mode, and CreateProperties adds any
 * property still missing from the current control values. CheckEntries gathers every field error
 * into one message. DoExecutionTest runs a fresh ExecutionCommandRloginTask, and OnTaskFinished
 * resets that task and refreshes the public properties.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Buttons;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Wrappers.Runtime;
using Mitanor.Wrappers.Runtime.ExecutionCommandRlogin;

using Mitanor.Controls.PaseoUserControls;

using System.Resources;
using Janus.Windows.EditControls;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.ComboBox;
using System.Drawing;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Rlogin settings form. It builds on the Telnet form's connection and checks and adds a local
    /// login, a terminal type and a terminal speed.
    /// </summary>
    public class frmExecutionCommandRlogin : frmExecutionCommandTelnet
    {
        #region Class Member Declarations
        /// <summary>
        /// Define GUID for this  Wrapper.
        /// </summary>
        public const string WRAPPER_ID = "8aa64a50-0e80-43f1-b987-c8251b9ee2e7";
        #endregion

        #region Constructors
        /// <summary>
        /// The order matters: componentID and MinimumSize are set before InitializeComponent, so
        /// MinimumSize takes the size the form has before InitializeComponent sets ClientSize to
        /// 732 by 666. Registration must follow InitializeComponent, because txtLocalLogin and
        /// txtTerminalSpeed are null until it runs.
        /// </summary>
        public frmExecutionCommandRlogin()
        {
            // The Guid constructor parses the WRAPPER_ID text and throws FormatException if it is
            // not valid GUID text.
            componentID = new Guid(WRAPPER_ID);
            //
            // Let this form grow or shrink to this minimum size.
            //
            MinimumSize = Size;
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Only the local login and terminal speed boxes are registered here; the terminal type
            // combo is not.
            base.RegisterICommandUser(new ICommandUser[]
            {
                this.txtLocalLogin,
                this.txtTerminalSpeed
            }
            );
            // The state becomes Created only after the controls exist and are registered.
            state = TaskState.Created;
        }
        #endregion
        #region Class Methods


        #region UI Methods
        /// <summary>
        /// SetProperties also calls this method before it loads stored values, so each load starts
        /// from these defaults. The base defaults are applied first, and the lines below then
        /// replace the ones that differ for rlogin.
        /// </summary>
        public override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();

            // 513 is the rlogin port, and it replaces the port the Telnet base sets.
            this.uctTelnetConnection.Port = "513";
            // DropDownList stops the user from typing a terminal type. Xterm is selected first as
            // the default.
            this.cbxTerminalType.ComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            // Without the clear, each call through SetProperties would add another three entries.
            this.cbxTerminalType.ComboBox.Items.Clear();
            this.cbxTerminalType.ComboBox.Items.Add(new UIComboBoxItem("Xterm", "Xterm"));
            this.cbxTerminalType.ComboBox.Items.Add(new UIComboBoxItem("VT100", "VT100"));
            this.cbxTerminalType.ComboBox.Items.Add(new UIComboBoxItem("VT52", "VT52"));
            // Index 0 is the first item added, Xterm.
            this.cbxTerminalType.ComboBox.SelectedIndex = 0;
            // The speed is kept as text, matching the Text property type under which terminalSpeed
            // is stored.
            this.txtTerminalSpeed.Text = "9600";

        }

        #endregion
        #region Form Validation

        /// <summary>
        /// The base checks for the inherited Telnet fields run first, so their messages come first
        /// in msg. For example, a ticked local login box with a blank login and a blank speed adds
        /// two messages and returns false, even when the base checks pass.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // Messages from every failed field are added to msg, so the user sees them all at
            // once. Once returnCode is false it never becomes true again.
            bool returnCode = base.CheckEntries(ref msg);
            if (chkLocalLogin.Checked)
            {
                // The local login is checked only while the box is ticked. A formula that resolves
                // to blank text fails here even when its syntax is valid.
                if (!txtLocalLogin.HasValidSyntax || FormulaComputor.Resolve(this.txtLocalLogin.Text, this.scenario).Trim() == string.Empty)
                {
                    // This message uses the literal label "Local Login"; the other two messages
                    // take their labels from resource keys.
                    msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), "Local Login");
                    returnCode = false;
                }
            }

            // The terminal type is checked whether or not the local login box is ticked.
            if (this.cbxTerminalType.ComboBox.Text.Trim() == string.Empty)
            {
                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), this.resMgr.GetRessource("Wrappers.Rlogin.TerminalType"));
                returnCode = false;
            }
            // Only blank text is rejected here; any other text passes.
            if (this.txtTerminalSpeed.Text.Trim() == string.Empty)
            {
                msg += string.Format("{0}: {1}", this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), this.resMgr.GetRessource("Wrappers.Rlogin.TerminalSpeed"));
                returnCode = false;
            }

            return returnCode;
        }

        #endregion
        #region Form Execution

        /// <summary>
        /// The test uses the task's own SetProperties with treatmentID and scenario rather than
        /// reading the controls here.
        /// </summary>
        protected override void DoExecutionTest()
        {
            // A new task is created for every test run. Its handlers are attached before
            // SetProperties and Execute so that its finish event is caught.
            this.localTask = new ExecutionCommandRloginTask();

            if (this.localTask != null)
            {
                // Handlers run in the order they are attached, so executionTester_OnTaskFinished
                // sees the task before OnTaskFinished below calls ResetStatus on it.
                localTask.OnTaskFinished += new Mitanor.MelnoRen.PaseoComponents.TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
                localTask.OnTaskFinished += new Mitanor.MelnoRen.PaseoComponents.TaskExecutionFinishedEventHandler(this.OnTaskFinished);

                // This form is registered as the task's log collector before the task is
                // configured or run.
                localTask.RegisterLogCollector(this);
                localTask.SetProperties(this.treatmentID, this.scenario);

                // If SetProperties leaves the task in any other state, the test does not run and
                // nothing is reported here.
                if (localTask.GetState() == Mitanor.MelnoRen.PaseoComponents.TaskState.Initialized)
                {
                    localTask.Execute();
                }
            }
        }

        #endregion

        #region Properties & Output
        //
        //	NOTE: THOSE METHODS MUST ONLY BE USED BY THE DESIGNER FOR THIS WRAPPER, AND MUST BE ADAPTED TO
        //	WRAPPER'S SPECIFICS
        //

        public override void CreateProperties()
        {
            // Only missing properties are added, and existing values are left as they are. The
            // control values seed a property only the first time.
            base.CreateProperties();

            // Each lookup returns null when the key is missing, and only then is a property built
            // from the control. For example, an unticked box gives "False", which ToLower turns
            // into "false".
            Property property = base.Properties["useLocalLogin"];
            if (property == null)
            {
                // Here useLocalLogin is created with the Boolean type and the value "true" or
                // "false".
                property = new Property("useLocalLogin", chkLocalLogin.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
                base.Properties.Add(property);
            }
            property = base.Properties["localLogin"];
            if (property == null)
            {
                property = new Property("localLogin", this.txtLocalLogin.Text, PaseoCustomType.Text, false);
                base.Properties.Add(property);
            }
            property = base.Properties["temrinalType"];
            if (property == null)
            {
                property = new Property("temrinalType", this.cbxTerminalType.ComboBox.Text, PaseoCustomType.Text, false);
                base.Properties.Add(property);
            }
            property = base.Properties["terminalSpeed"];
            if (property == null)
            {
                property = new Property("terminalSpeed", this.txtTerminalSpeed.Text, PaseoCustomType.Text, false);
                base.Properties.Add(property);
            }
        }

        //
        //	NOTE: THOSE METHODS MUST ONLY BE USED BY THE DESIGNER FOR THIS WRAPPER, AND MUST BE ADAPTED TO
        //	WRAPPER'S SPECIFICS
        //
        protected override void InitializeText()
        {
            // The base captions are set first. The resource texts then replace the placeholder
            // captions the designer gave, such as "<Local Login>".
            base.InitializeText();

            this.txtLocalLogin.Caption = this.resMgr.GetRessource("Wrappers.Rlogin.LocalLogin");
            this.chkLocalLogin.Text = this.resMgr.GetRessource("Wrappers.Rlogin.UseLocalLogin");
            this.txtTerminalSpeed.Caption = this.resMgr.GetRessource("Wrappers.Rlogin.TerminalSpeed");
            this.cbxTerminalType.Caption = this.resMgr.GetRessource("Wrappers.Rlogin.TerminalType");
        }

        /// <summary>
        /// The first two properties restored are localLogin and then useLocalLogin. When
        /// useLocalLogin is restored as true, the CheckedChanged handler enables the login box that
        /// already holds the restored text.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // Defaults are applied before the stored values are read, so any property the step
            // lacks keeps its default. This also refills the terminal type list before a stored
            // type is set on it.
            this.InitializeDefaultValue();

            // The base restores the inherited Telnet settings, which can replace the port 513 just
            // set as a default.
            base.SetProperties(treatmentID, scenario);

            Property property = base.Properties["localLogin"];
            if (property != null)
            {
                try
                {
                    // ToFormula mode reverses the ToGuid conversion that UpdateProperties applies
                    // when it saves.
                    this.txtLocalLogin.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException except)
                {
                    // A PaseoException is shown as it is. Any other exception is wrapped in a
                    // PaseoException at the next catch so that ExceptionBox always gets the same
                    // type.
                    ExceptionBox.Show(except);
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }
            // Each property is restored in its own try block, so one bad value shows an error box
            // and the others still load.
            property = base.Properties["useLocalLogin"];
            if (property != null)
            {
                try
                {
                    // The value is stored as lower-case "true" or "false", which Convert.ToBoolean
                    // accepts. Any other text throws, and the catch below reports it.
                    this.chkLocalLogin.Checked = Convert.ToBoolean(FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula));
                }
                catch (PaseoException except)
                {
                    ExceptionBox.Show(except);
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }
            // The key "temrinalType" must stay spelled exactly as it is in CreateProperties and
            // UpdateProperties, or steps saved earlier will no longer find their terminal type.
            property = base.Properties["temrinalType"];
            if (property != null)
            {
                try
                {
                    this.cbxTerminalType.ComboBox.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException except)
                {
                    ExceptionBox.Show(except);
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }
            property = base.Properties["terminalSpeed"];
            if (property != null)
            {
                try
                {
                    // Any stored text is accepted here; the speed is checked for blank text only
                    // later, in CheckEntries.
                    this.txtTerminalSpeed.Text = FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException except)
                {
                    ExceptionBox.Show(except);
                }
                catch (Exception exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }

        }

        //
        // 
        //	NOTE: THOSE METHODS MUST ONLY BE USED BY THE DESIGNER FOR THIS WRAPPER, AND MUST BE ADAPTED TO
        //	WRAPPER'S SPECIFICS
        //

        public override void UpdateProperties()
        {
            // The base saves the inherited Telnet settings first; the four rlogin values follow.
            base.UpdateProperties();

            Property property;
            // Each value is added if it is missing and overwritten if not. Values are written in
            // ToGuid mode and read back in ToFormula mode by SetProperties.
            if (!this.Properties.ContainsKey("localLogin"))
            {
                // The local login is saved even while its box is unticked, so the text comes back
                // when the box is ticked again.
                property = new Property("localLogin",
                    FormulaConvertor.ConvertTo(this.txtLocalLogin.Text, scenario, ConvertMode.ToGuid),
                    PaseoCustomType.Text, false);
                base.Properties.Add(property);
            }
            else
            {
                ((Property)base.Properties["localLogin"]).Value = FormulaConvertor.ConvertTo(this.txtLocalLogin.Text, scenario, ConvertMode.ToGuid); ;
            }
            // The check state is written as lower-case text, so true is saved as "true" and false
            // as "false".
            if (!this.Properties.ContainsKey("useLocalLogin"))
            {
                property = new Property("useLocalLogin",
                    FormulaConvertor.ConvertTo(this.chkLocalLogin.Checked.ToString().ToLower(), scenario, ConvertMode.ToGuid),
                    PaseoCustomType.Text, false);
                base.Properties.Add(property);
            }
            else
            {
                ((Property)base.Properties["useLocalLogin"]).Value = FormulaConvertor.ConvertTo(this.chkLocalLogin.Checked.ToString().ToLower(), scenario, ConvertMode.ToGuid); ;
            }
            // The combo's current Text is saved. The terminal type list is filled only in
            // InitializeDefaultValue, so the saved text is one of those items or whatever text the
            // combo holds.
            if (!this.Properties.ContainsKey("temrinalType"))
            {
                property = new Property("temrinalType",
                    FormulaConvertor.ConvertTo(this.cbxTerminalType.ComboBox.Text, scenario, ConvertMode.ToGuid),
                    PaseoCustomType.Text, false);
                base.Properties.Add(property);
            }
            else
            {
                ((Property)base.Properties["temrinalType"]).Value = FormulaConvertor.ConvertTo(this.cbxTerminalType.ComboBox.Text, scenario, ConvertMode.ToGuid); ;
            }
            if (!this.Properties.ContainsKey("terminalSpeed"))
            {
                property = new Property("terminalSpeed",
                    FormulaConvertor.ConvertTo(this.txtTerminalSpeed.Text, scenario, ConvertMode.ToGuid),
                    PaseoCustomType.Text, false);
                base.Properties.Add(property);
            }
            else
            {
                ((Property)base.Properties["terminalSpeed"]).Value = FormulaConvertor.ConvertTo(this.txtTerminalSpeed.Text, scenario, ConvertMode.ToGuid); ;
            }
        }
        #endregion

        #region Event Handling
        //
        //
        // EVENT HANDLING SECTION FOR EXECUTION $TEST$ PURPOSES
        //
        //
        private void OnTaskFinished(object sender, EventArgs e)
        {
            // The sender must be a Task; anything else raises an InvalidCastException. Its status
            // is reset and the public properties are refreshed once the run ends.
            Task runnedTask = (Task)sender;
            // The status is reset so the task does not keep the finished state of this run.
            runnedTask.ResetStatus();

            // Refreshes the public properties after the test run, so they show what the run left
            // behind.
            PopulatePublicProperties();
        }
        private void OnLocalLoginChecked(object sender, EventArgs e)
        {
            // The sender check ties the login box only to events raised by chkLocalLogin.
            if (sender == this.chkLocalLogin)
            {
                // The designer starts this box disabled. Restoring the check state fires this
                // handler only when the state changes, which keeps the box and the check in step.
                this.txtLocalLogin.Enabled = this.chkLocalLogin.Checked;
            }
        }
        #endregion
        #region Dispose

        /// <summary>
        /// components is disposed only when disposing is true and it is not null. base.Dispose runs
        /// in both cases and disposes the inherited controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #endregion
        #region Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#region Instance Variabl Declarations
        /// <summary>
        /// Ticking this box enables txtLocalLogin, turns on the local login check in CheckEntries
        /// and sets the value of the useLocalLogin property.
        /// </summary>
        private Janus.Windows.EditControls.UICheckBox chkLocalLogin;
        /// <summary>
        /// Registered as a command user in the constructor. It is saved under localLogin whether or
        /// not its box is ticked.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtLocalLogin;
        /// <summary>
        /// Holds the terminal type. The choices are set in InitializeDefaultValue, not here in the
        /// designer code.
        /// </summary>
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxTerminalType;
        /// <summary>
        /// Registered as a command user. Its default, "9600", is set in InitializeDefaultValue.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtTerminalSpeed;
        #endregion

        /// <summary>
        /// Builds the four rlogin controls and adds them to the inherited tpOptions tab, below the
        /// Telnet fields, at heights 184 to 291. The inherited panels already exist when this runs,
        /// because the base constructor runs first; their layout is suspended so the added controls
        /// do not trigger layout repeatedly and all of it runs once when layout resumes. The
        /// CheckedChanged hookup here is what keeps txtLocalLogin enabled only while its box is
        /// ticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkLocalLogin = new Janus.Windows.EditControls.UICheckBox();
            this.txtLocalLogin = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.cbxTerminalType = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.txtTerminalSpeed = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpOptions.SuspendLayout();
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
            this.SuspendLayout();
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.txtTerminalSpeed);
            this.tpOptions.Controls.Add(this.cbxTerminalType);
            this.tpOptions.Controls.Add(this.chkLocalLogin);
            this.tpOptions.Controls.Add(this.txtLocalLogin);
            this.tpOptions.Controls.SetChildIndex(this.txtLocalLogin, 0);
            this.tpOptions.Controls.SetChildIndex(this.chkLocalLogin, 0);
            this.tpOptions.Controls.SetChildIndex(this.cbxTerminalType, 0);
            this.tpOptions.Controls.SetChildIndex(this.txtTerminalSpeed, 0);
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, Janus.Windows.UI.Dock.PanelDockStyle.Fill, false, new System.Drawing.Size(726, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 376), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(526, 376), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            this.executionTester.Lines = new string[0];
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Ignore;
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
            // chkLocalLogin
            // 
            this.chkLocalLogin.BackColor = System.Drawing.Color.Transparent;
            this.chkLocalLogin.Location = new System.Drawing.Point(4, 184);
            this.chkLocalLogin.Name = "chkLocalLogin";
            this.chkLocalLogin.Size = new System.Drawing.Size(137, 27);
            this.chkLocalLogin.TabIndex = 4;
            this.chkLocalLogin.Text = "<Use Local Login>";
            this.chkLocalLogin.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chkLocalLogin.CheckedChanged += new System.EventHandler(this.OnLocalLoginChecked);
            // 
            // txtLocalLogin
            // 
            this.txtLocalLogin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtLocalLogin.BackColor = System.Drawing.Color.Transparent;
            this.txtLocalLogin.Caption = "<Local Login>";
            this.txtLocalLogin.CommonDialogTitleRessourceKey = null;
            this.txtLocalLogin.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtLocalLogin.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtLocalLogin.Enabled = false;
            this.txtLocalLogin.InitialDirectory = null;
            this.txtLocalLogin.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtLocalLogin.Location = new System.Drawing.Point(27, 217);
            this.txtLocalLogin.MaxLength = 32767;
            this.txtLocalLogin.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtLocalLogin.Name = "txtLocalLogin";
            this.txtLocalLogin.PasswordChar = '\0';
            this.txtLocalLogin.SelectedText = "";
            this.txtLocalLogin.SelectionLength = 0;
            this.txtLocalLogin.SelectionStart = 0;
            this.txtLocalLogin.ShowEllipsisButton = false;
            this.txtLocalLogin.Size = new System.Drawing.Size(488, 21);
            this.txtLocalLogin.TabIndex = 5;
            // 
            // cbxTerminalType
            // 
            this.cbxTerminalType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbxTerminalType.BackColor = System.Drawing.Color.Transparent;
            this.cbxTerminalType.Caption = "<Terminal Type>";
            this.cbxTerminalType.CommonDialogTitleRessourceKey = null;
            this.cbxTerminalType.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxTerminalType.InitialDirectory = null;
            this.cbxTerminalType.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxTerminalType.Location = new System.Drawing.Point(4, 254);
            this.cbxTerminalType.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxTerminalType.Name = "cbxTerminalType";
            this.cbxTerminalType.ShowEllipsisButton = false;
            this.cbxTerminalType.Size = new System.Drawing.Size(511, 21);
            this.cbxTerminalType.TabIndex = 6;
            // 
            // txtTerminalSpeed
            // 
            this.txtTerminalSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTerminalSpeed.BackColor = System.Drawing.Color.Transparent;
            this.txtTerminalSpeed.Caption = "<Terminal Speed>";
            this.txtTerminalSpeed.CommonDialogTitleRessourceKey = null;
            this.txtTerminalSpeed.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtTerminalSpeed.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtTerminalSpeed.InitialDirectory = null;
            this.txtTerminalSpeed.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtTerminalSpeed.Location = new System.Drawing.Point(4, 291);
            this.txtTerminalSpeed.MaxLength = 32767;
            this.txtTerminalSpeed.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtTerminalSpeed.Name = "txtTerminalSpeed";
            this.txtTerminalSpeed.PasswordChar = '\0';
            this.txtTerminalSpeed.SelectedText = "";
            this.txtTerminalSpeed.SelectionLength = 0;
            this.txtTerminalSpeed.SelectionStart = 0;
            this.txtTerminalSpeed.ShowEllipsisButton = false;
            this.txtTerminalSpeed.Size = new System.Drawing.Size(511, 21);
            this.txtTerminalSpeed.TabIndex = 7;
            // 
            // frmExecutionCommandRlogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmExecutionCommandRlogin";
            this.tpOptions.ResumeLayout(false);
            this.uiPanelMenuContainer.ResumeLayout(false);
            this.uiPanelParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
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
            this.ResumeLayout(false);
        }

		#endregion


    }
}
