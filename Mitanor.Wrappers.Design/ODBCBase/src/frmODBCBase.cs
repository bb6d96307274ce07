/*
 * Provides the shared design-time form for ODBC wrapper tasks, with connection settings on the
 * Settings page and an optional result table on its own page. Stored properties flow into the
 * controls in SetProperties through ToFormula conversion, and back out in UpdateProperties through
 * ToGuid conversion. CheckEntries validates the controls and trims their text before they are
 * saved. SetProperties reloads saved values when the Edited property is "true"; otherwise it
 * creates the properties and applies the defaults. Subclasses override the virtual hooks, and the
 * base calls to CreateProperties and InitializeDefaultValue reach those overrides through virtual
 * dispatch.
 */
using System;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Database;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Base form of the ODBC wrappers. The Settings page holds the data source, chosen among the
    /// machine's ODBC data source names (PaseoODBCManager), with an optional login (secured) and a
    /// connection timeout; the "DatabaseOutputs" page (tpDatabaseOutputs, node tnDatabaseOutputs
    /// under Configuration) names the scenario table that receives the rows a query or procedure
    /// returns. The subclass gives the runtime task through GetExecutionCommand and adds its pages
    /// under the Configuration node (InitializeNavigationTree, called from its constructor).
    /// </summary>
    public class frmODBCBase : frmNewWrapperTaskBase
    {
        /// <summary>
        /// Subclasses declare their own WRAPPER_ID, which hides this constant; frmODBCQueryExecute
        /// builds its componentID from its own.
        /// </summary>
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// Assigned as the Name of the result-table node, which is the key that
        /// TreeNodeCollection.Find matches.
        /// </summary>
        public const string TREE_NODE_DATABASE_OUTPUTS = "DatabaseOutputs";

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stays null when no top-level Configuration node exists, which is why InitializeText
        /// checks it before setting its text.
        /// </summary>
        protected TreeNode tnDatabaseOutputs;
        protected Janus.Windows.EditControls.UIGroupBox gbxOdbcDataSource;
        protected Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxDataSourceNameList;
        /// <summary>
        /// Its CheckedChanged event goes to OptionChanged, so toggling it enables or disables
        /// uctOdbcLogin immediately.
        /// </summary>
        protected Janus.Windows.EditControls.UICheckBox chkOdbcSecured;
        protected Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection uctOdbcLogin;
        /// <summary>
        /// Holds the timeout as text, loaded and saved through FormulaConvertor like the other text
        /// fields, with DEFAULT_ODBC_CONNECTION_TIMEOUT as its default.
        /// </summary>
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtOdbcConnectionTimeout;
        protected Janus.Windows.UI.Tab.UITabPage tpDatabaseOutputs;
        protected Janus.Windows.EditControls.UIGroupBox gbxDatabaseOutputs;
        /// <summary>
        /// Decides both whether txtResultTableName is enabled and whether CheckEntries requires a
        /// table name.
        /// </summary>
        protected Janus.Windows.EditControls.UICheckBox chkUseResultTable;
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtResultTableName;

        /// <summary>
        /// MinimumSize is taken from Size before InitializeComponent runs. The controls are
        /// registered only afterwards, because RegisterICommandUser needs the instances that
        /// InitializeComponent creates.
        /// </summary>
        public frmODBCBase()
        {
            componentID = Guid.Empty;
            this.MinimumSize = this.Size;
            InitializeComponent();
            RegisterICommandUser(new ICommandUser[] { cbxDataSourceNameList, uctOdbcLogin, txtOdbcConnectionTimeout, txtResultTableName });
            // Subclass constructors run after this one and set their own componentID and state.
            state = TaskState.Created;
        }

        /// <summary>
        /// The runtime task the execution test runs; none in the base form.
        /// </summary>
        protected virtual ODBCBaseTask GetExecutionCommand()
        {
            return null;
        }

        /// <summary>
        /// Adds the result table's node under Configuration, after Settings.
        /// </summary>
        protected virtual void InitializeNavigationTree()
        {
            // The search is not recursive, so only a top-level node named TREENODE_CONFIGURATION
            // qualifies; without one, no node is added.
            TreeNode[] nodes = this.tvNavigation.Nodes.Find(TREENODE_CONFIGURATION, false);
            if (nodes.Length > 0)
            {
                this.tnDatabaseOutputs = new TreeNode();
                this.tnDatabaseOutputs.Name = TREE_NODE_DATABASE_OUTPUTS;
                // The node is appended at the end of Configuration's children; the subclass calls
                // this base method before adding its own node, so this one comes first.
                nodes[0].Nodes.Add(this.tnDatabaseOutputs);
            }
        }

        /// <summary>
        /// Gives the controls the same values that CreateProperties uses as property defaults, so a
        /// new step shows what would be stored. UpdateControls then disables the login and table
        /// name boxes, since both checkboxes end up unchecked.
        /// </summary>
        protected virtual void InitializeDefaultValue()
        {
            cbxDataSourceNameList.ComboBox.Text = string.Empty;
            chkOdbcSecured.Checked = false;
            uctOdbcLogin.Login = string.Empty;
            uctOdbcLogin.Password = string.Empty;
            txtOdbcConnectionTimeout.Text = PaseoDatabaseManager.DEFAULT_ODBC_CONNECTION_TIMEOUT.ToString();
            chkUseResultTable.Checked = false;
            txtResultTableName.Text = string.Empty;
            UpdateControls();
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        /// <summary>
        /// Replaces the designer captions with resource strings; the group box and the navigation
        /// node share the Wrappers.Tabs.Results key.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            gbxOdbcDataSource.Text = resMgr.GetRessource("Wrappers.Net.Parameters");
            chkOdbcSecured.Text = resMgr.GetRessource("Wrappers.Net.Secured");
            txtOdbcConnectionTimeout.Caption = resMgr.GetRessource("Wrappers.Database.ConnectionTimeout");
            gbxDatabaseOutputs.Text = resMgr.GetRessource("Wrappers.Tabs.Results");
            if (tnDatabaseOutputs != null)
                tnDatabaseOutputs.Text = resMgr.GetRessource("Wrappers.Tabs.Results");
        }

        /// <summary>
        /// The data source is required; the result table's name when the rows go to a table.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // The base result is carried forward and only ever set to false here, so a base
            // failure is never turned into success; each failure appends one line to msg.
            bool result = base.CheckEntries(ref msg);
            // The trimmed text is written back into the combo box, so UpdateProperties later saves
            // the trimmed name, and a name of only spaces ends up empty.
            cbxDataSourceNameList.ComboBox.Text = cbxDataSourceNameList.ComboBox.Text.Trim();
            // An unparsable formula and an empty name both produce the same line, for example the
            // resource text for Parameter, then 'DataSourceName', then the resource text for
            // IsMissing.
            if (!FormulaComputor.IsValidFormula(cbxDataSourceNameList.ComboBox.Text, scenario) || cbxDataSourceNameList.ComboBox.Text == string.Empty)
            {
                msg += string.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "DataSourceName", resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                result = false;
            }
            // The table name is checked only while the result-table option is on; a name left in
            // the disabled box is not validated but is still saved.
            if (chkUseResultTable.Checked)
            {
                txtResultTableName.Text = txtResultTableName.Text.Trim();
                if (!txtResultTableName.HasValidSyntax || txtResultTableName.Text == string.Empty)
                {
                    msg += string.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "ResultTableName", resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Passes whatever GetExecutionCommand returns, so the subclass override chooses the task
        /// that is tested.
        /// </summary>
        protected override void DoExecutionTest()
        {
            RunExecutionTest(GetExecutionCommand());
        }

        /// <summary>
        /// A key is added only if it is absent, so calling this on a loaded collection keeps stored
        /// values. Booleans are stored as lowercase "true"/"false", the same form UpdateProperties
        /// writes.
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection properties = Properties;
            if (!properties.ContainsKey("DataSourceName"))
                properties.Add(new Property("DataSourceName", string.Empty, PaseoCustomType.Text, false));
            if (!properties.ContainsKey("OdbcSecured"))
                properties.Add(new Property("OdbcSecured", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false));
            if (!properties.ContainsKey("OdbcLogin"))
                properties.Add(new Property("OdbcLogin", string.Empty, PaseoCustomType.Text, false));
            if (!properties.ContainsKey("OdbcPassword"))
                properties.Add(new Property("OdbcPassword", string.Empty, PaseoCustomType.Password, false));
            if (!properties.ContainsKey("OdbcConnectionTimeout"))
                properties.Add(new Property("OdbcConnectionTimeout", PaseoDatabaseManager.DEFAULT_ODBC_CONNECTION_TIMEOUT.ToString(), PaseoCustomType.Numeric, false));
            if (!properties.ContainsKey("UseResultTable"))
                properties.Add(new Property("UseResultTable", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false));
            if (!properties.ContainsKey("ResultTableName"))
                properties.Add(new Property("ResultTableName", string.Empty, PaseoCustomType.Text, false));
            // Called once every ODBC key exists in the collection.
            PublicProperties.CreateReturnProperties(properties);
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            // Runs on both paths, so the data source list is refreshed each time, before any
            // stored name is written into the combo box text.
            LoadDataSourceNames();
            PropertyCollection properties = Properties;
            Property edited = properties["Edited"];
            // The comparison is an exact string match against lowercase "true"; any other value
            // takes the new-step path.
            if (edited != null && edited.Value == bool.TrueString.ToLower())
            {
                // All reads share one try block. An exception in one conversion, such as
                // Convert.ToBoolean on text other than true or false, skips the properties after
                // it, and UpdateControls still runs after the message box.
                try
                {
                    Property property = properties["DataSourceName"];
                    if (property != null)
                        cbxDataSourceNameList.ComboBox.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["OdbcSecured"];
                    if (property != null)
                        chkOdbcSecured.Checked = Convert.ToBoolean(property.Value);
                    property = properties["OdbcLogin"];
                    if (property != null)
                        uctOdbcLogin.Login = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["OdbcPassword"];
                    if (property != null)
                        uctOdbcLogin.Password = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["OdbcConnectionTimeout"];
                    if (property != null)
                        txtOdbcConnectionTimeout.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["UseResultTable"];
                    if (property != null)
                        chkUseResultTable.Checked = Convert.ToBoolean(property.Value);
                    property = properties["ResultTableName"];
                    if (property != null)
                        txtResultTableName.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException ex)
                {
                    ExceptionBox.Show(ex);
                }
                catch (Exception ex)
                {
                    ExceptionBox.Show(new PaseoException(ex));
                }
                // Runs after the checkboxes are set, so the enabled state of the login and table
                // name boxes follows the loaded flags.
                UpdateControls();
            }
            else
            {
                // A new step: its properties are created before the controls take their defaults.
                CreateProperties();
                // This call is virtual, so a subclass's defaults are applied here as well, after
                // its overriding CreateProperties has added its own keys.
                InitializeDefaultValue();
            }
        }

        /// <summary>
        /// Writes each control back through the indexer with no null check, so every key must
        /// already exist, which CreateProperties ensures; the base update runs last.
        /// </summary>
        public override void UpdateProperties()
        {
            PropertyCollection properties = Properties;
            properties["DataSourceName"].Value = FormulaConvertor.ConvertTo(cbxDataSourceNameList.ComboBox.Text, scenario, ConvertMode.ToGuid);
            // Checkbox states are stored through ToString().ToLower(), which gives "true" or
            // "false".
            properties["OdbcSecured"].Value = chkOdbcSecured.Checked.ToString().ToLower();
            properties["OdbcLogin"].Value = FormulaConvertor.ConvertTo(uctOdbcLogin.Login, scenario, ConvertMode.ToGuid);
            properties["OdbcPassword"].Value = FormulaConvertor.ConvertTo(uctOdbcLogin.Password, scenario, ConvertMode.ToGuid);
            properties["OdbcConnectionTimeout"].Value = FormulaConvertor.ConvertTo(txtOdbcConnectionTimeout.Text, scenario, ConvertMode.ToGuid);
            properties["UseResultTable"].Value = chkUseResultTable.Checked.ToString().ToLower();
            properties["ResultTableName"].Value = FormulaConvertor.ConvertTo(txtResultTableName.Text, scenario, ConvertMode.ToGuid);
            base.UpdateProperties();
        }

        /// <summary>
        /// Lists the machine's ODBC data sources in the combo box: the item shows the name and holds
        /// the PaseoDataSourceName (choosing one writes the quoted name as the formula).
        /// </summary>
        private void LoadDataSourceNames()
        {
            // The text is saved before Items.Clear and restored after the list is rebuilt, so the
            // shown formula is the one from before the reload even if it names no listed source.
            string text = cbxDataSourceNameList.ComboBox.Text;
            cbxDataSourceNameList.ComboBox.Items.Clear();
            try
            {
                // If listing fails, the error is shown and the combo box keeps whatever items were
                // added before the failure; the text is restored either way.
                foreach (PaseoDataSourceName source in PaseoODBCManager.GetDataSourceNameList())
                    cbxDataSourceNameList.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(source.Name, source));
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(new PaseoException(ex));
            }
            cbxDataSourceNameList.ComboBox.Text = text;
        }

        /// <summary>
        /// The login is edited only for a secured connection, the table name only when the rows go
        /// to a table.
        /// </summary>
        private void UpdateControls()
        {
            // Only the enabled state changes; values in disabled controls stay and are still saved
            // by UpdateProperties.
            uctOdbcLogin.Enabled = chkOdbcSecured.Checked;
            txtResultTableName.Enabled = chkUseResultTable.Checked;
        }

        /// <summary>
        /// Shared handler for the CheckedChanged events of both checkboxes.
        /// </summary>
        private void OptionChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Disposes this form's designer container, if there is one, before the base form releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the connection group box on the inherited Settings page and adds the result-table
        /// page to uiTabWrapper, with layout suspended on every touched container until all
        /// settings are applied. The captions set here are replaced from resources by
        /// InitializeText.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxOdbcDataSource = new Janus.Windows.EditControls.UIGroupBox();
            this.cbxDataSourceNameList = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.chkOdbcSecured = new Janus.Windows.EditControls.UICheckBox();
            this.uctOdbcLogin = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection();
            this.txtOdbcConnectionTimeout = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpDatabaseOutputs = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxDatabaseOutputs = new Janus.Windows.EditControls.UIGroupBox();
            this.chkUseResultTable = new Janus.Windows.EditControls.UICheckBox();
            this.txtResultTableName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
            this.uiTabWrapper.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.gbxOdbcDataSource.SuspendLayout();
            this.tpDatabaseOutputs.SuspendLayout();
            this.gbxDatabaseOutputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpDatabaseOutputs);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
                this.tpDatabaseOutputs});
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxOdbcDataSource);
            // 
            // gbxOdbcDataSource
            // 
            this.gbxOdbcDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOdbcDataSource.BackColor = System.Drawing.Color.Transparent;
            this.gbxOdbcDataSource.Controls.Add(this.cbxDataSourceNameList);
            this.gbxOdbcDataSource.Controls.Add(this.chkOdbcSecured);
            this.gbxOdbcDataSource.Controls.Add(this.uctOdbcLogin);
            this.gbxOdbcDataSource.Controls.Add(this.txtOdbcConnectionTimeout);
            this.gbxOdbcDataSource.Location = new System.Drawing.Point(4, 3);
            this.gbxOdbcDataSource.Name = "gbxOdbcDataSource";
            this.gbxOdbcDataSource.Size = new System.Drawing.Size(515, 165);
            this.gbxOdbcDataSource.TabIndex = 0;
            this.gbxOdbcDataSource.Text = "<Connection settings>";
            // 
            // cbxDataSourceNameList
            // 
            this.cbxDataSourceNameList.BackColor = System.Drawing.Color.Transparent;
            this.cbxDataSourceNameList.Caption = "Data source";
            this.cbxDataSourceNameList.CaptionWidth = 150;
            this.cbxDataSourceNameList.Location = new System.Drawing.Point(15, 20);
            this.cbxDataSourceNameList.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxDataSourceNameList.Name = "cbxDataSourceNameList";
            this.cbxDataSourceNameList.ShowEllipsisButton = false;
            this.cbxDataSourceNameList.Size = new System.Drawing.Size(415, 21);
            this.cbxDataSourceNameList.TabIndex = 0;
            // 
            // chkOdbcSecured
            // 
            this.chkOdbcSecured.BackColor = System.Drawing.Color.Transparent;
            this.chkOdbcSecured.Location = new System.Drawing.Point(15, 50);
            this.chkOdbcSecured.Name = "chkOdbcSecured";
            this.chkOdbcSecured.Size = new System.Drawing.Size(415, 23);
            this.chkOdbcSecured.TabIndex = 1;
            this.chkOdbcSecured.Text = "<Secured>";
            this.chkOdbcSecured.CheckedChanged += new System.EventHandler(this.OptionChanged);
            // 
            // uctOdbcLogin
            // 
            this.uctOdbcLogin.Location = new System.Drawing.Point(15, 78);
            this.uctOdbcLogin.Name = "uctOdbcLogin";
            this.uctOdbcLogin.Size = new System.Drawing.Size(415, 48);
            this.uctOdbcLogin.TabIndex = 2;
            // 
            // txtOdbcConnectionTimeout
            // 
            this.txtOdbcConnectionTimeout.BackColor = System.Drawing.Color.Transparent;
            this.txtOdbcConnectionTimeout.Caption = "<Timeout>";
            this.txtOdbcConnectionTimeout.CaptionWidth = 150;
            this.txtOdbcConnectionTimeout.Location = new System.Drawing.Point(15, 132);
            this.txtOdbcConnectionTimeout.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtOdbcConnectionTimeout.MultiLine = false;
            this.txtOdbcConnectionTimeout.Name = "txtOdbcConnectionTimeout";
            this.txtOdbcConnectionTimeout.Size = new System.Drawing.Size(250, 21);
            this.txtOdbcConnectionTimeout.TabIndex = 3;
            // 
            // tpDatabaseOutputs
            // 
            this.tpDatabaseOutputs.Controls.Add(this.gbxDatabaseOutputs);
            this.tpDatabaseOutputs.Key = "tpDatabaseOutputs";
            this.tpDatabaseOutputs.Location = new System.Drawing.Point(1, 22);
            this.tpDatabaseOutputs.Name = "tpDatabaseOutputs";
            this.tpDatabaseOutputs.Size = new System.Drawing.Size(522, 317);
            this.tpDatabaseOutputs.TabIndex = 5;
            this.tpDatabaseOutputs.Text = "<Results>";
            // 
            // gbxDatabaseOutputs
            // 
            this.gbxDatabaseOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxDatabaseOutputs.BackColor = System.Drawing.Color.Transparent;
            this.gbxDatabaseOutputs.Controls.Add(this.chkUseResultTable);
            this.gbxDatabaseOutputs.Controls.Add(this.txtResultTableName);
            this.gbxDatabaseOutputs.Location = new System.Drawing.Point(4, 3);
            this.gbxDatabaseOutputs.Name = "gbxDatabaseOutputs";
            this.gbxDatabaseOutputs.Size = new System.Drawing.Size(515, 90);
            this.gbxDatabaseOutputs.TabIndex = 0;
            this.gbxDatabaseOutputs.Text = "<Results>";
            // 
            // chkUseResultTable
            // 
            this.chkUseResultTable.BackColor = System.Drawing.Color.Transparent;
            this.chkUseResultTable.Location = new System.Drawing.Point(15, 20);
            this.chkUseResultTable.Name = "chkUseResultTable";
            this.chkUseResultTable.Size = new System.Drawing.Size(415, 23);
            this.chkUseResultTable.TabIndex = 0;
            this.chkUseResultTable.Text = "Use a result table";
            this.chkUseResultTable.CheckedChanged += new System.EventHandler(this.OptionChanged);
            // 
            // txtResultTableName
            // 
            this.txtResultTableName.BackColor = System.Drawing.Color.Transparent;
            this.txtResultTableName.Caption = "Result table name";
            this.txtResultTableName.CaptionWidth = 150;
            this.txtResultTableName.Location = new System.Drawing.Point(15, 50);
            this.txtResultTableName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtResultTableName.MultiLine = false;
            this.txtResultTableName.Name = "txtResultTableName";
            this.txtResultTableName.Size = new System.Drawing.Size(415, 21);
            this.txtResultTableName.TabIndex = 1;
            // 
            // frmODBCBase
            // 
            this.Name = "frmODBCBase";
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.gbxOdbcDataSource.ResumeLayout(false);
            this.tpDatabaseOutputs.ResumeLayout(false);
            this.gbxDatabaseOutputs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
