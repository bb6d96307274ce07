/*
 * Edits a database connection for a wrapper task and keeps it in the task's property collection.
 * CreateProperties adds each connection property with its default only when it is missing.
 * SetProperties turns the stored values into formula text for the editors, or applies defaults
 * when the task was never edited. UpdateProperties converts the editors back into stored form.
 * UpdateConnectionControls enables the editors for the chosen connection mode and runs again
 * whenever a radio button or the authentication text changes, so the enabled state always follows
 * what is shown.
 */
using System;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Base form of the database wrappers: the connection, on the Settings page, either as
    /// parameters (server name and port, authentication mode, login and password, default
    /// database) or as a connection string of the wrapper's database client. The subclass gives
    /// the runtime task through GetTask and adds its pages under the Configuration node
    /// (InitializeNavigationTree).
    /// </summary>
    public class frmDatabaseBase : frmNewWrapperTaskBase
    {
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Protected so subclasses can place or read the connection editors directly.
        /// </summary>
        protected Janus.Windows.EditControls.UIGroupBox gbxDatabaseConnection;
        /// <summary>
        /// Paired with rdbUseConnectionString: the one that is checked decides which editors are
        /// enabled, which entry CheckEntries requires, and the UseConnectionString flag that is
        /// stored.
        /// </summary>
        protected Janus.Windows.EditControls.UIRadioButton rdbUseConnectionParameters;
        protected Janus.Windows.EditControls.UIGroupBox gbxAuthentication;
        protected System.Windows.Forms.Label lblAuthenticationMode;
        /// <summary>
        /// Its text is a formula: either the quoted name of an authentication mode or a formula the
        /// user typed.
        /// </summary>
        protected Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxAuthenticationMode;
        protected Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxDatabaseServerName;
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtDatabaseServerPort;
        protected Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection uctDatabaseUser;
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtDefaultDatabaseName;
        protected Janus.Windows.EditControls.UIRadioButton rdbUseConnectionString;
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtConnectionString;

        public frmDatabaseBase()
        {
            componentID = Guid.Empty;
            // Takes the base form's current size as the smallest size the window can shrink to.
            this.MinimumSize = this.Size;
            InitializeComponent();
            RegisterICommandUser(new ICommandUser[] { cbxAuthenticationMode, cbxDatabaseServerName, txtDatabaseServerPort,
                uctDatabaseUser, txtDefaultDatabaseName, txtConnectionString });

            // The stored value of a mode is its quoted name, the formula of that text.
            foreach (string mode in Enum.GetNames(typeof(DatabaseBaseTask.AuthenticationMode)))
            {
                // For example, the mode DatabaseAuthentication gets the text and value
                // "DatabaseAuthentication" wrapped in double quotes, the same form used as the
                // default in CreateProperties and InitializeDefaultValue.
                string text = string.Format("\"{0}\"", mode);
                cbxAuthenticationMode.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(text, text));
            }
            // Set only after the controls and the mode list are ready.
            state = TaskState.Created;
        }

        /// <summary>
        /// The runtime task the execution test runs; none in the base form.
        /// </summary>
        protected virtual DatabaseBaseTask GetTask()
        {
            // RunExecutionTest receives this null unless a subclass overrides GetTask.
            return null;
        }

        /// <summary>
        /// Adds the subclass's nodes to the navigation tree; the connection is on the Settings page
        /// the base tree already has.
        /// </summary>
        protected virtual void InitializeNavigationTree()
        {
        }

        /// <summary>
        /// Used by SetProperties when the task has no edited flag set to true. Starts in parameter
        /// mode with database authentication and every other field empty. The last call matters
        /// because setting these values does not by itself settle the enabled state of every
        /// editor.
        /// </summary>
        protected virtual void InitializeDefaultValue()
        {
            rdbUseConnectionParameters.Checked = true;
            rdbUseConnectionString.Checked = false;
            cbxAuthenticationMode.ComboBox.Text = string.Format("\"{0}\"", DatabaseBaseTask.AuthenticationMode.DatabaseAuthentication);
            cbxDatabaseServerName.ComboBox.Text = string.Empty;
            txtDatabaseServerPort.Text = string.Empty;
            uctDatabaseUser.Login = string.Empty;
            uctDatabaseUser.Password = string.Empty;
            txtDefaultDatabaseName.Text = string.Empty;
            txtConnectionString.Text = string.Empty;
            UpdateConnectionControls();
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        protected override void InitializeText()
        {
            // Only these four texts come from resources; the radio buttons and the database
            // caption keep their designer text.
            base.InitializeText();
            gbxDatabaseConnection.Text = resMgr.GetRessource("Wrappers.Net.Parameters");
            lblAuthenticationMode.Text = resMgr.GetRessource("Wrappers.Net.Authentication");
            cbxDatabaseServerName.Caption = resMgr.GetRessource("Wrappers.Net.Host");
            txtDatabaseServerPort.Caption = resMgr.GetRessource("Wrappers.Net.Port");
        }

        /// <summary>
        /// Parameters: the server name is required; connection string: the string is.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // The base result and message are kept; each missing entry appends one line to msg and
            // makes the result false.
            bool result = base.CheckEntries(ref msg);
            if (rdbUseConnectionString.Checked)
            {
                // The trimmed text is written back to the editor, so UpdateProperties stores it
                // trimmed, and a string of only spaces counts as empty.
                txtConnectionString.Text = txtConnectionString.Text.Trim();
                if (!txtConnectionString.HasValidSyntax || txtConnectionString.Text == string.Empty)
                {
                    msg += string.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "ConnectionString", resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                    result = false;
                }
            }
            else
            {
                cbxDatabaseServerName.ComboBox.Text = cbxDatabaseServerName.ComboBox.Text.Trim();
                // Only the field for the chosen mode is checked. With the connection string
                // chosen, an empty server name passes, and with parameters chosen, no other
                // parameter is required.
                if (!FormulaComputor.IsValidFormula(cbxDatabaseServerName.ComboBox.Text, scenario) || cbxDatabaseServerName.ComboBox.Text == string.Empty)
                {
                    msg += string.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "DatabaseServerName", resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                    result = false;
                }
            }
            return result;
        }

        protected override void DoExecutionTest()
        {
            // Whatever task the subclass builds is what the execution test runs.
            RunExecutionTest(GetTask());
        }

        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection properties = Properties;
            // Each property is added only when absent, so values already saved are never
            // overwritten and the method can run again on a saved task.
            if (!properties.ContainsKey("UseConnectionString"))
                properties.Add(new Property("UseConnectionString", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false));
            if (!properties.ContainsKey("ConnectionString"))
                properties.Add(new Property("ConnectionString", string.Empty, PaseoCustomType.Text, false));
            if (!properties.ContainsKey("DatabaseServerName"))
                properties.Add(new Property("DatabaseServerName", string.Empty, PaseoCustomType.Text, false));
            if (!properties.ContainsKey("DatabaseServerPort"))
                properties.Add(new Property("DatabaseServerPort", string.Empty, PaseoCustomType.Numeric, false));
            if (!properties.ContainsKey("AuthenticationMode"))
                properties.Add(new Property("AuthenticationMode", string.Format("\"{0}\"", DatabaseBaseTask.AuthenticationMode.DatabaseAuthentication), PaseoCustomType.Text, false));
            if (!properties.ContainsKey("DatabaseLogin"))
                properties.Add(new Property("DatabaseLogin", string.Empty, PaseoCustomType.Text, false));
            if (!properties.ContainsKey("DatabasePassword"))
                properties.Add(new Property("DatabasePassword", string.Empty, PaseoCustomType.Password, false));
            if (!properties.ContainsKey("DefaultDatabaseName"))
                properties.Add(new Property("DefaultDatabaseName", string.Empty, PaseoCustomType.Text, false));
            PublicProperties.CreateReturnProperties(properties);
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            PropertyCollection properties = Properties;
            // An Edited flag that is missing or not exactly "true" means a new task, and the
            // defaults are applied instead.
            Property edited = properties["Edited"];
            if (edited != null && edited.Value == bool.TrueString.ToLower())
            {
                try
                {
                    // Each property is optional here; a missing one leaves its editor as it is.
                    Property property = properties["UseConnectionString"];
                    if (property != null)
                    {
                        rdbUseConnectionString.Checked = Convert.ToBoolean(property.Value);
                        // Both buttons are set so they always stay opposite. Each change raises
                        // CheckedChanged, which re-runs UpdateConnectionControls.
                        rdbUseConnectionParameters.Checked = !rdbUseConnectionString.Checked;
                    }
                    property = properties["ConnectionString"];
                    if (property != null)
                        txtConnectionString.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["DatabaseServerName"];
                    if (property != null)
                        cbxDatabaseServerName.ComboBox.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["DatabaseServerPort"];
                    if (property != null)
                        txtDatabaseServerPort.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["AuthenticationMode"];
                    if (property != null)
                        cbxAuthenticationMode.ComboBox.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["DatabaseLogin"];
                    if (property != null)
                        uctDatabaseUser.Login = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["DatabasePassword"];
                    if (property != null)
                        uctDatabaseUser.Password = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["DefaultDatabaseName"];
                    if (property != null)
                        txtDefaultDatabaseName.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException ex)
                {
                    ExceptionBox.Show(ex);
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
                // Runs even after a failure, so the enabled state matches whatever was loaded.
                UpdateConnectionControls();
            }
            else
            {
                InitializeDefaultValue();
            }
        }

        public override void UpdateProperties()
        {
            // The indexers assume CreateProperties already added every key.
            PropertyCollection properties = Properties;
            // For example, Checked true is written as "true", which Convert.ToBoolean in
            // SetProperties reads back.
            properties["UseConnectionString"].Value = rdbUseConnectionString.Checked.ToString().ToLower();
            properties["ConnectionString"].Value = FormulaConvertor.ConvertTo(txtConnectionString.Text, scenario, ConvertMode.ToGuid);
            properties["DatabaseServerName"].Value = FormulaConvertor.ConvertTo(cbxDatabaseServerName.ComboBox.Text, scenario, ConvertMode.ToGuid);
            properties["DatabaseServerPort"].Value = FormulaConvertor.ConvertTo(txtDatabaseServerPort.Text, scenario, ConvertMode.ToGuid);
            properties["AuthenticationMode"].Value = FormulaConvertor.ConvertTo(cbxAuthenticationMode.ComboBox.Text, scenario, ConvertMode.ToGuid);
            properties["DatabaseLogin"].Value = FormulaConvertor.ConvertTo(uctDatabaseUser.Login, scenario, ConvertMode.ToGuid);
            properties["DatabasePassword"].Value = FormulaConvertor.ConvertTo(uctDatabaseUser.Password, scenario, ConvertMode.ToGuid);
            properties["DefaultDatabaseName"].Value = FormulaConvertor.ConvertTo(txtDefaultDatabaseName.Text, scenario, ConvertMode.ToGuid);
            // The connection values are written before base.UpdateProperties runs.
            base.UpdateProperties();
        }

        /// <summary>
        /// The parameters are edited only when they give the connection, the login only for the
        /// database's own authentication.
        /// </summary>
        private void UpdateConnectionControls()
        {
            bool parameters = rdbUseConnectionParameters.Checked;
            cbxAuthenticationMode.Enabled = parameters;
            cbxDatabaseServerName.Enabled = parameters;
            txtDatabaseServerPort.Enabled = parameters;
            txtDefaultDatabaseName.Enabled = parameters;
            // The test is a substring match on the text. For example, the quoted
            // "WindowsAuthentication" disables the login editor, and so does any typed formula
            // that contains that name.
            uctDatabaseUser.Enabled = parameters && !cbxAuthenticationMode.ComboBox.Text.Contains(DatabaseBaseTask.AuthenticationMode.WindowsAuthentication.ToString());
            txtConnectionString.Enabled = !parameters;
        }

        /// <summary>
        /// Wired to both radio buttons' CheckedChanged and to the authentication combo box's
        /// TextChanged.
        /// </summary>
        private void ConnectionChoiceChanged(object sender, EventArgs e)
        {
            UpdateConnectionControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the connection group on the base form's Settings tab page with the parameter
        /// radio button checked. It also connects the three change events to
        /// ConnectionChoiceChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxDatabaseConnection = new Janus.Windows.EditControls.UIGroupBox();
            this.rdbUseConnectionParameters = new Janus.Windows.EditControls.UIRadioButton();
            this.gbxAuthentication = new Janus.Windows.EditControls.UIGroupBox();
            this.lblAuthenticationMode = new System.Windows.Forms.Label();
            this.cbxAuthenticationMode = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.cbxDatabaseServerName = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.txtDatabaseServerPort = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.uctDatabaseUser = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection();
            this.txtDefaultDatabaseName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.rdbUseConnectionString = new Janus.Windows.EditControls.UIRadioButton();
            this.txtConnectionString = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpSettings.SuspendLayout();
            this.gbxDatabaseConnection.SuspendLayout();
            this.gbxAuthentication.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxDatabaseConnection);
            // 
            // gbxDatabaseConnection
            // 
            this.gbxDatabaseConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxDatabaseConnection.BackColor = System.Drawing.Color.Transparent;
            this.gbxDatabaseConnection.Controls.Add(this.rdbUseConnectionParameters);
            this.gbxDatabaseConnection.Controls.Add(this.gbxAuthentication);
            this.gbxDatabaseConnection.Controls.Add(this.cbxDatabaseServerName);
            this.gbxDatabaseConnection.Controls.Add(this.txtDatabaseServerPort);
            this.gbxDatabaseConnection.Controls.Add(this.uctDatabaseUser);
            this.gbxDatabaseConnection.Controls.Add(this.txtDefaultDatabaseName);
            this.gbxDatabaseConnection.Controls.Add(this.rdbUseConnectionString);
            this.gbxDatabaseConnection.Controls.Add(this.txtConnectionString);
            this.gbxDatabaseConnection.Location = new System.Drawing.Point(4, 3);
            this.gbxDatabaseConnection.Name = "gbxDatabaseConnection";
            this.gbxDatabaseConnection.Size = new System.Drawing.Size(515, 305);
            this.gbxDatabaseConnection.TabIndex = 0;
            this.gbxDatabaseConnection.Text = "<Connection>";
            // 
            // rdbUseConnectionParameters
            // 
            this.rdbUseConnectionParameters.Checked = true;
            this.rdbUseConnectionParameters.Location = new System.Drawing.Point(6, 20);
            this.rdbUseConnectionParameters.Name = "rdbUseConnectionParameters";
            this.rdbUseConnectionParameters.Size = new System.Drawing.Size(429, 23);
            this.rdbUseConnectionParameters.TabIndex = 0;
            this.rdbUseConnectionParameters.Text = "Connection parameters";
            this.rdbUseConnectionParameters.CheckedChanged += new System.EventHandler(this.ConnectionChoiceChanged);
            // 
            // gbxAuthentication
            // 
            this.gbxAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAuthentication.BackColor = System.Drawing.Color.Transparent;
            this.gbxAuthentication.Controls.Add(this.lblAuthenticationMode);
            this.gbxAuthentication.Controls.Add(this.cbxAuthenticationMode);
            this.gbxAuthentication.Location = new System.Drawing.Point(6, 46);
            this.gbxAuthentication.Name = "gbxAuthentication";
            this.gbxAuthentication.Size = new System.Drawing.Size(503, 50);
            this.gbxAuthentication.TabIndex = 1;
            // 
            // lblAuthenticationMode
            // 
            this.lblAuthenticationMode.Location = new System.Drawing.Point(6, 22);
            this.lblAuthenticationMode.Name = "lblAuthenticationMode";
            this.lblAuthenticationMode.Size = new System.Drawing.Size(95, 21);
            this.lblAuthenticationMode.TabIndex = 1;
            this.lblAuthenticationMode.Text = "<Authentication>";
            // 
            // cbxAuthenticationMode
            // 
            this.cbxAuthenticationMode.BackColor = System.Drawing.Color.Transparent;
            this.cbxAuthenticationMode.Caption = "";
            this.cbxAuthenticationMode.CaptionWidth = 0;
            this.cbxAuthenticationMode.Location = new System.Drawing.Point(101, 20);
            this.cbxAuthenticationMode.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxAuthenticationMode.Name = "cbxAuthenticationMode";
            this.cbxAuthenticationMode.ShowEllipsisButton = false;
            this.cbxAuthenticationMode.Size = new System.Drawing.Size(334, 21);
            this.cbxAuthenticationMode.TabIndex = 2;
            this.cbxAuthenticationMode.ComboBox.TextChanged += new System.EventHandler(this.ConnectionChoiceChanged);
            // 
            // cbxDatabaseServerName
            // 
            this.cbxDatabaseServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDatabaseServerName.BackColor = System.Drawing.Color.Transparent;
            this.cbxDatabaseServerName.Caption = "<Server>";
            this.cbxDatabaseServerName.Location = new System.Drawing.Point(6, 104);
            this.cbxDatabaseServerName.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxDatabaseServerName.Name = "cbxDatabaseServerName";
            this.cbxDatabaseServerName.ShowEllipsisButton = false;
            this.cbxDatabaseServerName.Size = new System.Drawing.Size(429, 21);
            this.cbxDatabaseServerName.TabIndex = 3;
            // 
            // txtDatabaseServerPort
            // 
            this.txtDatabaseServerPort.BackColor = System.Drawing.Color.Transparent;
            this.txtDatabaseServerPort.Caption = "<Port>";
            this.txtDatabaseServerPort.Location = new System.Drawing.Point(6, 131);
            this.txtDatabaseServerPort.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtDatabaseServerPort.MultiLine = false;
            this.txtDatabaseServerPort.Name = "txtDatabaseServerPort";
            this.txtDatabaseServerPort.Size = new System.Drawing.Size(200, 21);
            this.txtDatabaseServerPort.TabIndex = 4;
            // 
            // uctDatabaseUser
            // 
            this.uctDatabaseUser.Location = new System.Drawing.Point(6, 158);
            this.uctDatabaseUser.Name = "uctDatabaseUser";
            this.uctDatabaseUser.Size = new System.Drawing.Size(429, 48);
            this.uctDatabaseUser.TabIndex = 5;
            // 
            // txtDefaultDatabaseName
            // 
            this.txtDefaultDatabaseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultDatabaseName.BackColor = System.Drawing.Color.Transparent;
            this.txtDefaultDatabaseName.Caption = "Database";
            this.txtDefaultDatabaseName.Location = new System.Drawing.Point(6, 212);
            this.txtDefaultDatabaseName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtDefaultDatabaseName.MultiLine = false;
            this.txtDefaultDatabaseName.Name = "txtDefaultDatabaseName";
            this.txtDefaultDatabaseName.Size = new System.Drawing.Size(429, 21);
            this.txtDefaultDatabaseName.TabIndex = 6;
            // 
            // rdbUseConnectionString
            // 
            this.rdbUseConnectionString.Location = new System.Drawing.Point(6, 242);
            this.rdbUseConnectionString.Name = "rdbUseConnectionString";
            this.rdbUseConnectionString.Size = new System.Drawing.Size(429, 23);
            this.rdbUseConnectionString.TabIndex = 7;
            this.rdbUseConnectionString.Text = "Connection string";
            this.rdbUseConnectionString.CheckedChanged += new System.EventHandler(this.ConnectionChoiceChanged);
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConnectionString.BackColor = System.Drawing.Color.Transparent;
            this.txtConnectionString.Caption = "";
            this.txtConnectionString.CaptionWidth = 0;
            this.txtConnectionString.Location = new System.Drawing.Point(6, 270);
            this.txtConnectionString.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtConnectionString.MultiLine = false;
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(503, 21);
            this.txtConnectionString.TabIndex = 8;
            // 
            // frmDatabaseBase
            // 
            this.Name = "frmDatabaseBase";
            this.tpSettings.ResumeLayout(false);
            this.gbxAuthentication.ResumeLayout(false);
            this.gbxDatabaseConnection.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
