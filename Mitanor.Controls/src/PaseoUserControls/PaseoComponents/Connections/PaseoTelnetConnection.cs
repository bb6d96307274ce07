/*
 * Edits the settings for one connection: a host or IP address, a port, a timeout, and an optional
 * login and password, all held in edit boxes inside one group box. The public properties read and
 * write the child controls directly, so the control keeps no copy of the values. The ICommandUser
 * members pass each call on to the group box's children, so renaming, deletion, lookup and change
 * hooks reach every edit box. UpdateScenarioCommand stores the scenario that HasValidValue later
 * resolves formulas against, so HasValidValue is false until it has been called.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

#endregion

namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
    /// <summary>
    /// Summary description for PaseoTelnetConnection.
    /// </summary>
    public class PaseoTelnetConnection : UserControl, ICommandUser
    {
        #region Privates and protected members

        /// <summary>
        /// Supplies the localized captions that InitializeText reads; it is created in the
        /// constructor before InitializeComponent runs.
        /// </summary>
        protected PaseoRessourcesManager resMgr;
        private System.ComponentModel.IContainer components;

        #endregion

        private PaseoAdvancedEditBox txtPort;
        private PaseoAdvancedEditBox txtIP;
        private UIRadioButton rdbHost;
        private UIRadioButton rdbIP;
        private PaseoAdvancedEditBox txtConnectionTimeout;
        protected UIGroupBox gbxServerParameters;
        protected UICheckBox chkSecured;
        protected PaseoAdvancedEditBox txtPassword;
        protected PaseoAdvancedEditBox txtLogin;
        /// <summary>
        /// Holds the scenario given to UpdateScenarioCommand and is null until then; HasValidValue
        /// needs it to resolve the text of the boxes.
        /// </summary>
        protected Scenario m_scenario;

        #region Public properties

        /// <summary>
        /// These properties pass raw box text through with no parsing; Port and Timeout stay
        /// strings because their text is only resolved through FormulaComputor inside
        /// HasValidValue.
        /// </summary>
        public string Host
        {
            set { txtIP.Text = value; }
            get { return txtIP.Text; }
        }

        public string Port
        {
            set { txtPort.Text = value; }
            get { return txtPort.Text; }
        }

        public string Login
        {
            set { txtLogin.Text = value; }
            get { return txtLogin.Text; }
        }

        public string Password
        {
            set { txtPassword.Text = value; }
            get { return txtPassword.Text; }
        }

        public string Timeout
        {
            set { txtConnectionTimeout.Text = value; }
            get { return txtConnectionTimeout.Text; }
        }

        public bool IsSecured
        {
            set { chkSecured.Checked = value; }
            get { return chkSecured.Checked; }
        }

        public bool HasValidSyntax
        {
            get
            {
                // The non-short-circuit & evaluates every box; for example, a valid IP and port
                // with an invalid timeout gives false whatever the Secured state is.
                var bValid = txtIP.HasValidSyntax & txtPort.HasValidSyntax & txtConnectionTimeout.HasValidSyntax;

                // Login and password syntax only counts while Secured is checked, so invalid text
                // in the disabled boxes is ignored.
                if (chkSecured.Checked)
                    bValid = bValid & txtLogin.HasValidSyntax & txtPassword.HasValidSyntax;

                return bValid;
            }
        }

        public bool HasValidValue
        {
            get
            {
                // Without a scenario no formula can be resolved, so the value is reported as not
                // valid.
                if (m_scenario == null)
                    return false;

                bool bValid = false;

                // Each text is resolved against the scenario and then trimmed; for example, a port
                // that resolves to "  " trims to empty, which makes the whole result false.
                if (FormulaComputor.Resolve(txtIP.Text, m_scenario).Trim() != String.Empty &&
                    FormulaComputor.Resolve(txtPort.Text, m_scenario).Trim() != String.Empty &&
                    FormulaComputor.Resolve(txtConnectionTimeout.Text, m_scenario).Trim() != String.Empty)
                    bValid = true;
                else
                    return false;

                // The credentials only need non-empty resolved values when Secured is checked;
                // otherwise the first test decides alone.
                if (chkSecured.Checked)
                {
                    if (FormulaComputor.Resolve(txtLogin.Text, m_scenario).Trim() != String.Empty &&
                        FormulaComputor.Resolve(txtPassword.Text, m_scenario).Trim() != String.Empty)
                        bValid = true;
                    else
                        return false;
                }

                return bValid;
            }
        }

        public bool IsIPAddress
        {
            set
            {
                // Setting rdbHost to the opposite of rdbIP keeps exactly one of the two selected,
                // and the getter reads rdbIP alone.
                rdbIP.Checked = value;
                rdbHost.Checked = !rdbIP.Checked;
            }
            get { return rdbIP.Checked; }
        }

        /// <summary>
        /// These three setters change only visibility; the enabled state of the login and password
        /// boxes still follows the Secured check box.
        /// </summary>
        public bool ShowSecured
        {
            set { chkSecured.Visible = value; }
        }

        public bool ShowLogin
        {
            set { txtLogin.Visible = value; }
        }

        public bool ShowPassword
        {
            set { txtPassword.Visible = value; }
        }
        #endregion

        #region Constructors & Destructors

        public PaseoTelnetConnection()
        {
            #region Initialize manager and componenets

            //Initialize the manager and the components composing the custom control
            resMgr = new PaseoRessourcesManager();
            InitializeComponent();

            #endregion

            //Initialize text accrodingly to current language selected
            InitializeText();
            //Initialize the state
            chkSecured.Checked = false;
            // Login and password start disabled to match the unchecked Secured box, because
            // chkSecured_CheckedChanged flips their state instead of copying Checked, so the two
            // stay in step only from this starting pairing.
            txtLogin.Enabled = false;
            txtPassword.Enabled = false;
            m_scenario = null;
        }

        #endregion

        #region Private and Protected methods

        private void InitializeText()
        {
            txtIP.Caption = resMgr.GetRessource(@"Wrappers.Net.Host");
            txtPort.Caption = resMgr.GetRessource(@"Wrappers.Net.Port");
            txtLogin.Caption = resMgr.GetRessource(@"SecurityManager.Profile.Login");
            txtPassword.Caption = resMgr.GetRessource(@"SecurityManager.Profile.Password");
            // The timeout caption is set to a fixed literal rather than read from resMgr like the
            // others.
            txtConnectionTimeout.Caption = @"Timeout";
            chkSecured.Text = resMgr.GetRessource(@"Wrappers.Net.Secured");
            gbxServerParameters.Text = resMgr.GetRessource(@"Wrappers.Net.Parameters");
        }

        #endregion

        #region ICommandUser Members

        /// <summary>
        /// This procedure apply the renaming to all conditional commands in all controls attached
        /// to this control
        /// </summary>
        /// <param name="element"></param>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        public void ApplyRename(PaseoElement element, string oldName, string newName)
        {
            // The type test visits only children that implement ICommandUser, so the radio buttons
            // and the check box are skipped.
            foreach (Control ctl in gbxServerParameters.Controls)
            {
                if (ctl is ICommandUser)
                {
                    var rDic = (ICommandUser) ctl;
                    rDic.ApplyRename(element, oldName, newName);
                }
            }
        }

        /// <summary>
        /// This procedure apply the deletion to all conditional commands in all controls attached
        /// to this control
        /// </summary>
        /// <param name="element"></param>
        /// <param name="elementToDelete"></param>
        public void ApplyDelete(PaseoElement element, string elementToDelete)
        {
            foreach (Control ctl in gbxServerParameters.Controls)
            {
                if (ctl is ICommandUser)
                {
                    var rDic = (ICommandUser) ctl;
                    rDic.ApplyDelete(element, elementToDelete);
                }
            }
        }

        /// <summary>
        /// Returns true at the first child that reports the element and false when no child does,
        /// including when the group box has no ICommandUser children.
        /// </summary>
        public bool Contains(PaseoElement element, string elementToFind)
        {
            foreach (Control ctl in gbxServerParameters.Controls)
            {
                if (ctl is ICommandUser)
                {
                    var rDic = (ICommandUser) ctl;
                    if (rDic.Contains(element, elementToFind))
                        return true;
                }
            }
            return false;
        }

        public Scenario GetScenarioCommand()
        {
            // The scenario comes from the IP box alone, not from the other boxes.
            return txtIP.GetScenarioCommand();
        }

        /// <summary>
        /// Update the command in all controls enclosed into this control
        /// </summary>
        /// <param name="scenario"></param>
        public void UpdateScenarioCommand(Scenario scenario)
        {
            // The scenario is stored before it is passed on, so HasValidValue can resolve formulas
            // against it afterwards.
            m_scenario = scenario;
            foreach (Control ctl in gbxServerParameters.Controls)
            {
                // Children are excluded here by reference instead of by a type test, and the cast
                // below is direct, so any other control added to the group box must implement
                // ICommandUser or this call throws an InvalidCastException.
                if (ctl != rdbHost && ctl != rdbIP && ctl != chkSecured) //We avoid thin kind of toggle buttons
                {
                    var rDic = (ICommandUser) ctl;
                    rDic.UpdateScenarioCommand(scenario);
                }
            }
        }

        /// <summary>
        /// Hook the event to all controls attached to this control
        /// </summary>
        /// <param name="e"></param>
        public void HookHasChangedEvent(EventHandler e)
        {
            foreach (Control ctl in gbxServerParameters.Controls)
            {
                if (ctl is ICommandUser)
                {
                    var rDic = (ICommandUser) ctl;
                    rDic.HookHasChangedEvent(e);
                }
            }
        } 
        #endregion

        #region Events procedures and delegates

        private void chkSecured_CheckedChanged(object sender, EventArgs e)
        {
            // The sender check makes the handler act only for chkSecured if it is wired to other
            // controls too.
            if (sender == chkSecured)
            {
                // Each change flips both boxes, so starting disabled with Secured unchecked means
                // checking the box enables login and password and unchecking it disables them
                // again.
                if (txtLogin.Enabled)
                    txtLogin.Enabled = false;
                else
                    txtLogin.Enabled = true;

                if (txtPassword.Enabled)
                    txtPassword.Enabled = false;
                else
                    txtPassword.Enabled = true;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here; base.Dispose releases the
            // child controls through the Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gbxServerParameters = new Janus.Windows.EditControls.UIGroupBox();
            txtPassword = new PaseoAdvancedEditBox();
            txtLogin = new PaseoAdvancedEditBox();
            chkSecured = new Janus.Windows.EditControls.UICheckBox();
            txtConnectionTimeout = new PaseoAdvancedEditBox();
            rdbHost = new Janus.Windows.EditControls.UIRadioButton();
            rdbIP = new Janus.Windows.EditControls.UIRadioButton();
            txtPort = new PaseoAdvancedEditBox();
            txtIP = new PaseoAdvancedEditBox();
            ((ISupportInitialize) (gbxServerParameters)).BeginInit();
            gbxServerParameters.SuspendLayout();
            SuspendLayout();
            // 
            // gbxServerParameters
            // 
            gbxServerParameters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbxServerParameters.BackColor = Color.Transparent;
            gbxServerParameters.Controls.Add(txtPassword);
            gbxServerParameters.Controls.Add(txtLogin);
            gbxServerParameters.Controls.Add(chkSecured);
            gbxServerParameters.Controls.Add(txtConnectionTimeout);
            gbxServerParameters.Controls.Add(rdbHost);
            gbxServerParameters.Controls.Add(rdbIP);
            gbxServerParameters.Controls.Add(txtPort);
            gbxServerParameters.Controls.Add(txtIP);
            gbxServerParameters.Location = new Point(6, -1);
            gbxServerParameters.Name = "gbxServerParameters";
            gbxServerParameters.Size = new Size(342, 232);
            gbxServerParameters.TabIndex = 0;
            gbxServerParameters.Text = "<Connection Parameters>";
            gbxServerParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtPassword
            // 
            txtPassword.Anchor =
                ((AnchorStyles)
                    ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            txtPassword.BackColor = Color.Transparent;
            txtPassword.Behavior = FormulaBehavior.Password;
            txtPassword.Caption = "<Password>";
            txtPassword.CommonDialogTitleRessourceKey = null;
            txtPassword.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            txtPassword.DialogFilters = new[] {
                                                  "ScenarioDesigner.Filter.All"};
            txtPassword.EditBoxForeColor = Color.Green;
            txtPassword.InitialDirectory = null;
            txtPassword.IntelliSensePadding = new Point(5, 1);
            txtPassword.Location = new Point(10, 203);
            txtPassword.MaxLength = 32767;
            txtPassword.MinimumSize = new Size(100, 21);
            txtPassword.MultiLine = false;
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = new char();
            txtPassword.SelectedText = "";
            txtPassword.SelectionLength = 0;
            txtPassword.SelectionStart = 0;
            txtPassword.ShowEllipsisButton = false;
            txtPassword.Size = new Size(326, 21);
            txtPassword.TabIndex = 7;
            // 
            // txtLogin
            // 
            txtLogin.Anchor =
                ((AnchorStyles)
                    ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            txtLogin.BackColor = Color.Transparent;
            txtLogin.Caption = "<Login>";
            txtLogin.CommonDialogTitleRessourceKey = null;
            txtLogin.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            txtLogin.DialogFilters = new[] {
                                               "ScenarioDesigner.Filter.All"};
            txtLogin.EditBoxForeColor = Color.Green;
            txtLogin.InitialDirectory = null;
            txtLogin.IntelliSensePadding = new Point(5, 1);
            txtLogin.Location = new Point(10, 176);
            txtLogin.MaxLength = 32767;
            txtLogin.MinimumSize = new Size(100, 21);
            txtLogin.MultiLine = false;
            txtLogin.Name = "txtLogin";
            txtLogin.PasswordChar = new char();
            txtLogin.SelectedText = "";
            txtLogin.SelectionLength = 0;
            txtLogin.SelectionStart = 0;
            txtLogin.ShowEllipsisButton = false;
            txtLogin.Size = new Size(326, 21);
            txtLogin.TabIndex = 6;
            // 
            // chkSecured
            // 
            chkSecured.Location = new Point(10, 147);
            chkSecured.Name = "chkSecured";
            chkSecured.Size = new Size(120, 15);
            chkSecured.TabIndex = 5;
            chkSecured.Text = "<Secured>";
            chkSecured.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            chkSecured.CheckedChanged += chkSecured_CheckedChanged;
            // 
            // txtConnectionTimeout
            // 
            txtConnectionTimeout.Anchor =
                ((AnchorStyles)
                    ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            txtConnectionTimeout.BackColor = Color.Transparent;
            txtConnectionTimeout.Caption = "<Timeout>";
            txtConnectionTimeout.CommonDialogTitleRessourceKey = null;
            txtConnectionTimeout.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            txtConnectionTimeout.DialogFilters = new[] {
                                                           "ScenarioDesigner.Filter.All"};
            txtConnectionTimeout.EditBoxForeColor = Color.Green;
            txtConnectionTimeout.InitialDirectory = null;
            txtConnectionTimeout.IntelliSensePadding = new Point(5, 1);
            txtConnectionTimeout.Location = new Point(10, 105);
            txtConnectionTimeout.MaxLength = 10;
            txtConnectionTimeout.MinimumSize = new Size(100, 21);
            txtConnectionTimeout.MultiLine = false;
            txtConnectionTimeout.Name = "txtConnectionTimeout";
            txtConnectionTimeout.PasswordChar = new char();
            txtConnectionTimeout.SelectedText = "";
            txtConnectionTimeout.SelectionLength = 0;
            txtConnectionTimeout.SelectionStart = 0;
            txtConnectionTimeout.ShowEllipsisButton = false;
            txtConnectionTimeout.Size = new Size(326, 21);
            txtConnectionTimeout.TabIndex = 4;
            // 
            // rdbHost
            // 
            rdbHost.Checked = true;
            rdbHost.Location = new Point(134, 25);
            rdbHost.Name = "rdbHost";
            rdbHost.Size = new Size(51, 15);
            rdbHost.TabIndex = 0;
            rdbHost.TabStop = true;
            rdbHost.Text = "Host";
            rdbHost.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rdbIP
            // 
            rdbIP.Location = new Point(191, 25);
            rdbIP.Name = "rdbIP";
            rdbIP.Size = new Size(46, 15);
            rdbIP.TabIndex = 1;
            rdbIP.Text = "IP";
            rdbIP.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // txtPort
            // 
            txtPort.Anchor =
                ((AnchorStyles)
                    ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            txtPort.BackColor = Color.Transparent;
            txtPort.Caption = "<Port>";
            txtPort.CommonDialogTitleRessourceKey = null;
            txtPort.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            txtPort.DialogFilters = new[] {
                                              "ScenarioDesigner.Filter.All"};
            txtPort.EditBoxForeColor = Color.Green;
            txtPort.InitialDirectory = null;
            txtPort.IntelliSensePadding = new Point(5, 1);
            txtPort.Location = new Point(10, 78);
            txtPort.MaxLength = 10;
            txtPort.MinimumSize = new Size(100, 21);
            txtPort.MultiLine = false;
            txtPort.Name = "txtPort";
            txtPort.PasswordChar = new char();
            txtPort.SelectedText = "";
            txtPort.SelectionLength = 0;
            txtPort.SelectionStart = 0;
            txtPort.ShowEllipsisButton = false;
            txtPort.Size = new Size(326, 21);
            txtPort.TabIndex = 3;
            // 
            // txtIP
            // 
            txtIP.Anchor =
                ((AnchorStyles)
                    ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            txtIP.BackColor = Color.Transparent;
            txtIP.Caption = "<IP>";
            txtIP.CommonDialogTitleRessourceKey = null;
            txtIP.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            txtIP.DialogFilters = new[] {
                                            "ScenarioDesigner.Filter.All"};
            txtIP.EditBoxForeColor = Color.Green;
            txtIP.InitialDirectory = null;
            txtIP.IntelliSensePadding = new Point(5, 1);
            txtIP.Location = new Point(10, 49);
            txtIP.MaxLength = 32767;
            txtIP.MinimumSize = new Size(100, 21);
            txtIP.MultiLine = false;
            txtIP.Name = "txtIP";
            txtIP.PasswordChar = new char();
            txtIP.SelectedText = "";
            txtIP.SelectionLength = 0;
            txtIP.SelectionStart = 0;
            txtIP.ShowEllipsisButton = false;
            txtIP.Size = new Size(326, 21);
            txtIP.TabIndex = 2;
            // 
            // PaseoTelnetConnection
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(gbxServerParameters);
            Name = "PaseoTelnetConnection";
            Size = new Size(351, 243);
            ((ISupportInitialize) (gbxServerParameters)).EndInit();
            gbxServerParameters.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
