/*
 * Lets a scenario step that runs a PsTools program be set up and tried out. Four formula boxes
 * edit the computers, login, password and tool folder. CreateProperties declares these as
 * properties, SetProperties loads them into the boxes and UpdateProperties writes them back.
 * Values pass through FormulaConvertor both ways: ConvertMode.ToFormula for display and
 * ConvertMode.ToGuid for storage. A test run asks the subclass for its task, wires it to this form
 * and executes it. The task finishes and logs on its own thread, so OnTaskFinished and WriteLog
 * hand their work to the form's thread. Subclasses override GetSpecificPsToolsTask and
 * IsCriticalOperation, and extend the property methods by calling the base first.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Base of the PsTools wrappers (042-049): the computers the step works on (MachineName, names
    /// separated by commas, empty for this computer), the account that reaches them (Login,
    /// Password), the folder of the PsTools programs (PsToolsDirectory, empty for the PaseoTools
    /// folder of the registry), and the test run of the task a subclass gives through
    /// GetSpecificPsToolsTask. The step keeps what the program printed in ExecutionOutput.
    /// </summary>
    public class frmPsToolsBase : frmNewWrapperBase
    {
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// The handled data the subclasses declare (outputs and rule attributes).
        /// </summary>
        protected static HandledDataBuilder HDBuilder = HandledDataBuilder.GetInstance();

        /// <summary>
        /// The rule attributes a subclass builds with its handled data.
        /// </summary>
        protected ArrayList rulesList;

        protected System.ComponentModel.IContainer components;

        /// <summary>
        /// These controls are built in InitializePsToolsComponent. The four edit boxes are
        /// registered as command users in the constructor.
        /// </summary>
        private Janus.Windows.EditControls.UIGroupBox gbxConnection;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMachineName;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtPsToolsDirectory;
        private Janus.Windows.EditControls.UIGroupBox gbxAuthentication;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtLogin;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtPassword;

        public frmPsToolsBase()
        {
            componentID = Guid.Empty;
            // Size is read here, before InitializePsToolsComponent adds the group boxes, so the
            // form cannot shrink below the size the base constructor gave it.
            this.MinimumSize = this.Size;
            InitializePsToolsComponent();
            // The boxes are registered after InitializePsToolsComponent has created them; an
            // earlier call would pass null fields.
            RegisterICommandUser(new ICommandUser[] { txtMachineName, txtPsToolsDirectory, txtLogin, txtPassword });
            // Both nodes are switched on here, so every subclass gets them without setting them
            // itself.
            ShowOutputsNode = true;
            ShowRulesNode = true;
            state = TaskState.Created;
        }

        /// <summary>
        /// The task the test runs: subclasses give theirs; none here, so no test runs.
        /// </summary>
        protected virtual PsToolsBaseTask GetSpecificPsToolsTask()
        {
            return null;
        }

        /// <summary>
        /// True makes the test ask first, for steps that change the computers.
        /// </summary>
        protected virtual bool IsCriticalOperation()
        {
            return false;
        }

        protected override void InitializeText()
        {
            // The base runs first, then these lines replace the designer placeholders such as
            // "<Computers>" with localized text.
            base.InitializeText();
            gbxConnection.Text = resMgr.GetRessource("Wrappers.Net.Parameters");
            txtMachineName.Caption = resMgr.GetRessource("Wrappers.Net.MachineName");
            txtPsToolsDirectory.Caption = resMgr.GetRessource("Wrappers.PsTools.ToolsDirectory");
            gbxAuthentication.Text = resMgr.GetRessource("Wrappers.Net.Authentication");
            txtLogin.Caption = resMgr.GetRessource("Wrappers.Net.Login");
            txtPassword.Caption = resMgr.GetRessource("Wrappers.Net.Password");
        }

        /// <summary>
        /// Only missing properties are added, so values already stored stay.
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection properties = Properties;
            // PARAM_PASSWORD is typed PaseoCustomType.Password and the others Text. Only
            // ExecutionOutput, the value that holds what the program printed, passes true as the
            // last flag.
            PublicProperties.CreateProperty(properties, PublicProperties.PARAM_MACHINE_NAME, string.Empty, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(properties, PublicProperties.PARAM_LOGIN, string.Empty, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(properties, PublicProperties.PARAM_PASSWORD, string.Empty, PaseoCustomType.Password, false);
            PublicProperties.CreateProperty(properties, "PsToolsDirectory", string.Empty, PaseoCustomType.Text, false);
            PublicProperties.CreateProperty(properties, "ExecutionOutput", string.Empty, PaseoCustomType.Text, true);
            // A subclass that adds properties after base.CreateProperties must call
            // PopulatePublicProperties again, as frmPsToolsServiceStartupManagement does.
            PublicProperties.CreateReturnProperties(properties);
            PopulatePublicProperties();
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            // CreateProperties runs before the boxes are filled, so a step saved without some of
            // these properties gets them empty first. It is virtual, so a subclass's override runs
            // here too and its properties exist before the subclass's own SetProperties reads
            // them.
            CreateProperties();
            txtMachineName.Text = LoadFormula(PublicProperties.PARAM_MACHINE_NAME);
            txtLogin.Text = LoadFormula(PublicProperties.PARAM_LOGIN);
            txtPassword.Text = LoadFormula(PublicProperties.PARAM_PASSWORD);
            txtPsToolsDirectory.Text = LoadFormula("PsToolsDirectory");
        }

        /// <summary>
        /// A stored formula as the edit box shows it; "" when the step lacks it.
        /// </summary>
        private string LoadFormula(string propertyName)
        {
            Property property = Properties[propertyName];
            if (property == null)
                return string.Empty;
            try
            {
                // The stored value is in the form UpdateProperties wrote with ConvertMode.ToGuid;
                // ConvertMode.ToFormula turns it back into the text shown in the box.
                return FormulaConvertor.ConvertTo(property.Value, this.scenario, ConvertMode.ToFormula);
            }
            catch (Exception ex)
            {
                // A value that does not convert shows the error and leaves this box empty, and the
                // remaining boxes still load.
                ExceptionBox.Show(new PaseoException(ex));
                return string.Empty;
            }
        }

        public override void UpdateProperties()
        {
            base.UpdateProperties();
            PropertyCollection properties = Properties;
            // Each box is trimmed and converted with ConvertMode.ToGuid, the reverse of
            // LoadFormula.
            PublicProperties.UpdateProperty(properties, PublicProperties.PARAM_MACHINE_NAME,
                FormulaConvertor.ConvertTo(txtMachineName.Text.Trim(), scenario, ConvertMode.ToGuid), PaseoCustomType.Text, false);
            PublicProperties.UpdateProperty(properties, PublicProperties.PARAM_LOGIN,
                FormulaConvertor.ConvertTo(txtLogin.Text.Trim(), scenario, ConvertMode.ToGuid), PaseoCustomType.Text, false);
            // The password alone is not trimmed, so leading or trailing spaces in it are kept.
            PublicProperties.UpdateProperty(properties, PublicProperties.PARAM_PASSWORD,
                FormulaConvertor.ConvertTo(txtPassword.Text, scenario, ConvertMode.ToGuid), PaseoCustomType.Password, false);
            PublicProperties.UpdateProperty(properties, "PsToolsDirectory",
                FormulaConvertor.ConvertTo(txtPsToolsDirectory.Text.Trim(), scenario, ConvertMode.ToGuid), PaseoCustomType.Text, false);
        }

        /// <summary>
        /// Every box may stay empty, but what it holds must be a valid formula.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // The base checks run first and their messages come before these. A failure there
            // keeps result false whatever the boxes hold.
            bool result = base.CheckEntries(ref msg);
            // Every box with bad syntax adds one line naming its caption, with the same message as
            // a missing value. All bad boxes are reported, not only the first.
            foreach (Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox box in new[] { txtMachineName, txtPsToolsDirectory, txtLogin, txtPassword })
            {
                if (!box.HasValidSyntax)
                {
                    msg += string.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), box.Caption,
                        resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the subclass's task on the step (after a confirmation for critical steps); nothing
        /// runs when the user declines or there is no task.
        /// </summary>
        protected override void DoExecutionTest()
        {
            // IsCriticalOperation is evaluated first, so the dialog appears only for steps that
            // return true. Any answer but Yes ends the test before a task is built.
            if (IsCriticalOperation() && MessageBox.Show(resMgr.GetRessource("Wrappers.Messages.ExecutionWarning"),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return;
            // A task is requested afresh on every test and kept in localTask.
            localTask = GetSpecificPsToolsTask();
            if (localTask == null)
                return;
            // The handler and log collector are attached before SetProperties and Execute, so a
            // task that finishes at once still reports back.
            localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
            localTask.RegisterLogCollector(this);
            localTask.SetProperties(treatmentID, scenario);
            // SetProperties gives the task this step's treatment and scenario, and the state it
            // leaves tells whether the settings are usable.
            if (localTask.GetState() == TaskState.Initialized)
            {
                localTask.Execute();
                return;
            }
            // On any other state nothing runs. The message goes to the tester and the finish
            // handler is called directly, so the test view ends as if a task had finished.
            // ResetStatus and PopulatePublicProperties are not called on this path.
            executionTester.Text += string.Format("{0}{1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), Environment.NewLine);
            executionTester_OnTaskFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// The task ends on its own thread: the form is updated on its own.
        /// </summary>
        private void OnTaskFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues this same method on the form's thread and returns at once, so
                // the task's thread is not held. The queued call finds InvokeRequired false and
                // runs the body.
                BeginInvoke(new TaskExecutionFinishedEventHandler(OnTaskFinished), sender, e);
                return;
            }
            // The tester is told first, then the sending task's status is reset, then the public
            // properties are refreshed.
            executionTester_OnTaskFinished(sender, e);
            ((Task)sender).ResetStatus();
            PopulatePublicProperties();
        }

        /// <summary>
        /// The task writes its log from its own thread: the messages reach the test preview on the
        /// form's thread (Mono's X11 driver blocks a control scrolled from another thread).
        /// </summary>
        public override void WriteLog(ILogProvider provider, LogMessageEventArgs e)
        {
            if (InvokeRequired)
            {
                // base.WriteLog is bound as the delegate, so the queued call skips this override
                // and its thread check.
                BeginInvoke(new Action<ILogProvider, LogMessageEventArgs>(base.WriteLog), provider, e);
                return;
            }
            base.WriteLog(provider, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true; the base Dispose always runs
            // last.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializePsToolsComponent()
        {
            this.gbxConnection = new Janus.Windows.EditControls.UIGroupBox();
            this.txtMachineName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtPsToolsDirectory = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.gbxAuthentication = new Janus.Windows.EditControls.UIGroupBox();
            this.txtLogin = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtPassword = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            // Layout is suspended on tpSettings and both group boxes while controls are added, and
            // it is resumed in reverse order at the end.
            this.tpSettings.SuspendLayout();
            this.gbxConnection.SuspendLayout();
            this.gbxAuthentication.SuspendLayout();
            //
            // gbxConnection
            //
            this.gbxConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxConnection.BackColor = System.Drawing.Color.Transparent;
            this.gbxConnection.Controls.Add(this.txtMachineName);
            this.gbxConnection.Controls.Add(this.txtPsToolsDirectory);
            // The two group boxes stack at y 4 and y 84, each 76 high. This leaves y 164 free,
            // where frmPsToolsServiceStartupManagement places its service box.
            this.gbxConnection.Location = new System.Drawing.Point(4, 4);
            this.gbxConnection.Name = "gbxConnection";
            this.gbxConnection.Size = new System.Drawing.Size(503, 76);
            this.gbxConnection.TabIndex = 0;
            this.gbxConnection.Text = "<Connection>";
            this.gbxConnection.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            //
            // txtMachineName
            //
            this.txtMachineName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtMachineName.BackColor = System.Drawing.Color.Transparent;
            this.txtMachineName.Caption = "<Computers>";
            this.txtMachineName.Location = new System.Drawing.Point(6, 18);
            this.txtMachineName.MultiLine = false;
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.ShowEllipsisButton = false;
            this.txtMachineName.Size = new System.Drawing.Size(490, 21);
            this.txtMachineName.TabIndex = 0;
            //
            // txtPsToolsDirectory
            //
            this.txtPsToolsDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPsToolsDirectory.BackColor = System.Drawing.Color.Transparent;
            this.txtPsToolsDirectory.Caption = "<PsTools folder>";
            // With SelectDirectory and the ellipsis button, the folder can be picked in a dialog.
            // The other three boxes have no button.
            this.txtPsToolsDirectory.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
            this.txtPsToolsDirectory.Location = new System.Drawing.Point(6, 46);
            this.txtPsToolsDirectory.MultiLine = false;
            this.txtPsToolsDirectory.Name = "txtPsToolsDirectory";
            this.txtPsToolsDirectory.ShowEllipsisButton = true;
            this.txtPsToolsDirectory.Size = new System.Drawing.Size(490, 21);
            this.txtPsToolsDirectory.TabIndex = 1;
            //
            // gbxAuthentication
            //
            this.gbxAuthentication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxAuthentication.BackColor = System.Drawing.Color.Transparent;
            this.gbxAuthentication.Controls.Add(this.txtLogin);
            this.gbxAuthentication.Controls.Add(this.txtPassword);
            this.gbxAuthentication.Location = new System.Drawing.Point(4, 84);
            this.gbxAuthentication.Name = "gbxAuthentication";
            this.gbxAuthentication.Size = new System.Drawing.Size(503, 76);
            this.gbxAuthentication.TabIndex = 1;
            this.gbxAuthentication.Text = "<Authentication>";
            this.gbxAuthentication.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            //
            // txtLogin
            //
            this.txtLogin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLogin.BackColor = System.Drawing.Color.Transparent;
            this.txtLogin.Caption = "<Login>";
            this.txtLogin.Location = new System.Drawing.Point(6, 18);
            this.txtLogin.MultiLine = false;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.ShowEllipsisButton = false;
            this.txtLogin.Size = new System.Drawing.Size(490, 21);
            this.txtLogin.TabIndex = 0;
            //
            // txtPassword
            //
            this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.Caption = "<Password>";
            this.txtPassword.Location = new System.Drawing.Point(6, 46);
            this.txtPassword.MultiLine = false;
            this.txtPassword.Name = "txtPassword";
            // The typed password is masked with '*' in the box.
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ShowEllipsisButton = false;
            this.txtPassword.Size = new System.Drawing.Size(490, 21);
            this.txtPassword.TabIndex = 1;
            //
            // tpSettings
            //
            this.tpSettings.Controls.Add(this.gbxConnection);
            this.tpSettings.Controls.Add(this.gbxAuthentication);
            // Group boxes resume before tpSettings, the reverse of the suspend order.
            this.gbxAuthentication.ResumeLayout(false);
            this.gbxConnection.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
        }
    }
}
