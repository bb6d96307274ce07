/*
 * Provides the designer form for a mail-sending task. It edits the sender, recipients, subject,
 * body, priority, format, receipt flags, server host, port and timeout, credentials, SSL mode, and
 * a table of attachments. SetProperties loads stored properties into the controls, converting each
 * value to formula text, but only when the "Edited" property is "true"; otherwise it creates
 * default properties and blanks the controls. UpdateProperties does the reverse: it converts the
 * control values back with ConvertMode.ToGuid and replaces the attachments table in the scenario.
 * The attachments exist twice: savedAttachments is the table registered in the scenario under
 * attachmentsTableId, and attachments is a clone with an empty ID that the grid edits.
 * CheckEntries validates the fields, and DoExecutionTest runs an SMTPTask for the current
 * treatment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net.Mime;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Buttons;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.ListView;
using Mitanor.Controls.TreeView;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;



namespace Mitanor.Wrappers.Design
{
	public partial class frmSMTP : frmNewWrapperBase
    {
        /// <summary>
        /// Parsed with new Guid in the constructor to become componentID, so it must stay a
        /// well-formed GUID string or construction throws.
        /// </summary>
        public const string WRAPPER_ID = "3f420349-820e-4e3e-8d15-54987e503023";
        private const string WRAPPER_VERSION = "1.0";
        #region TREENODE_NAME
        /// <summary>
        /// Names given to the three child nodes that InitializeNavigationTree adds under the
        /// "Configuration" node; their visible texts come from resources in InitializeText.
        /// </summary>
        public const string TREE_NODE_MAIL_BODY = "MailBody";
        public const string TREE_NODE_CONNECTION_PARAMETERS = "ConnectionParameters";        
        public const string TREE_NODE_ATTACHED_FILES = "AttachedFiles";
        #endregion

        #region ATTACHMENTS
        private const int COLUMN_HEADER_MARGIN = 10;
        /// <summary>
        /// Width applied to each of the three attachment grid columns in FormatAttachmentsTable.
        /// </summary>
        private const int COLUMN_WIDTH = 150;
        /// <summary>
        /// Column names are shared by CreateProperties, which creates the columns,
        /// ConvertAttachmentsTable, which reads and writes cells, and FormatAttachmentsTable, which
        /// looks headers up by name, so all three places must use the same strings.
        /// </summary>
        private const string COLUMN_NAME_FILE_ATTACHMENT = "FileAttachment";
        private const string COLUMN_NAME_INCLUDE_TO_MESSAGE = "IncludeToMessage";
        private const string COLUMN_NAME_ATTACHMENT_ENCODING = "AttachmentEncoding";
        #endregion

        /// <summary>
        /// Created only when the navigation tree has a "Configuration" node; InitializeText assigns
        /// their texts.
        /// </summary>
        private TreeNode tnMailBody;
        private TreeNode tnConnectionParameters;
        private TreeNode tnAttachedFiles;
        /// <summary>
        /// Working copy bound to pgAttachments, with ID Guid.Empty and the file column in formula
        /// form; null until CreateProperties or SetProperties builds it.
        /// </summary>
        private Table attachments;
        /// <summary>
        /// Table that UpdateProperties adds to scenario.Tables under attachmentsTableId, with the
        /// file column in GUID form.
        /// </summary>
        private Table savedAttachments;
        /// <summary>
        /// Id of the saved attachments table, mirrored in the "SmtpAttachmentFileTableId" property
        /// and used by DeleteSpecificResources to remove the table.
        /// </summary>
        private Guid attachmentsTableId;

		/// <summary>
		/// Sets up the controls and their fixed combo items; no property values are loaded here, so
		/// the form stays in TaskState.Created until SetProperties or UpdateProperties runs.
		/// </summary>
		public frmSMTP()
        {
            this.componentID = new Guid(WRAPPER_ID);
            // Captured before InitializeComponent, so the minimum size is the size the base form
            // has at this point, not the 732x666 client size the designer code sets later.
            this.MinimumSize = this.Size;
            
            // Must run before RegisterICommandUser and InitializeNavigationTree, because the
            // control fields are null until InitializeComponent creates them.
            this.InitializeComponent();

            // Only these ten edit controls are registered; the attachments grid, combo boxes and
            // check boxes are not part of this list.
            this.RegisterICommandUser(new ICommandUser[]{txtMailSenderName,
                                                                    txtMailFrom,
                                                                    txtMailTo,
                                                                    txtMailCarbonCopy,
                                                                    txtMailBlindCarbonCopy,
                                                                    txtMailSubject,
                                                                    txtMailBody,
                                                                    uctSmtpServer,                                                               
                                                                    uctSmtpLogin,
                                                                    txtSmtpTimeout});

            this.InitializeNavigationTree();
            // Attachment state stays empty until CreateProperties or SetProperties assigns a table
            // and its id.
            this.attachments = null;
            this.attachmentsTableId = Guid.Empty;

            // Items are the lower-cased MailPriority names "high", "low" and "normal";
            // UpdateProperties stores the selected text quoted, and SetProperties unquotes it to
            // select the same item again.
            this.cbxMailPriority.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(System.Net.Mail.MailPriority.High.ToString().ToLower()));
            this.cbxMailPriority.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(System.Net.Mail.MailPriority.Low.ToString().ToLower()));
            this.cbxMailPriority.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(System.Net.Mail.MailPriority.Normal.ToString().ToLower()));

            // Each item shows the localized text of resource "Wrappers.MailFormatType.<name>" and
            // carries the enum name as its value; for example, the Html item displays the text of
            // "Wrappers.MailFormatType.Html" and UpdateProperties stores "Html", quoted.
            this.cbxMailFormat.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(this.resMgr.GetRessource(string.Format("Wrappers.MailFormatType.{0}",PaseoMailFormatType.Default.ToString())),PaseoMailFormatType.Default.ToString()));
            this.cbxMailFormat.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(this.resMgr.GetRessource(string.Format("Wrappers.MailFormatType.{0}", PaseoMailFormatType.Html.ToString())), PaseoMailFormatType.Html.ToString()));
            this.cbxMailFormat.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(this.resMgr.GetRessource(string.Format("Wrappers.MailFormatType.{0}", PaseoMailFormatType.PlainText.ToString())), PaseoMailFormatType.PlainText.ToString()));

            // The SSL mode is stored as the raw item text, either "None" or "SSL", in the
            // SmtpUseSSL property, with no quoting.
            this.cbxSmtpUseSSL.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("None"));
            this.cbxSmtpUseSSL.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("SSL"));

            this.state = TaskState.Created;
        }

        /// <summary>
        /// Puts every control into its blank state; SetProperties calls it right after
        /// CreateProperties when the task has not been edited yet.
        /// </summary>
        private void InitializeDefaultValue()
        {
            this.txtMailBlindCarbonCopy.Text = string.Empty;
            this.txtMailBody.Text = string.Empty;
            this.txtMailCarbonCopy.Text = string.Empty;
            this.txtMailFrom.Text = string.Empty;
            this.txtMailSenderName.Text = string.Empty;
            this.txtMailSubject.Text = string.Empty;
            this.txtMailTo.Text = string.Empty;
            // "normal" matches the lower-cased priority item text, and PlainText matches the
            // fallback format that UpdateProperties writes when no format item is selected.
            this.cbxMailPriority.Text = System.Net.Mail.MailPriority.Normal.ToString().ToLower();
            this.cbxMailFormat.Text = this.resMgr.GetRessource(string.Format("Wrappers.MailFormatType.{0}", PaseoMailFormatType.PlainText.ToString()));
            this.cbxSmtpUseSSL.Text = "None";

            // The login control is disabled directly as well as by unchecking, so it ends up
            // disabled even when Checked was already false and no change event fires.
            this.chkSmtpSecured.Checked = false;
            this.uctSmtpLogin.Enabled = false;
            // Port "25" matches the default value CreateProperties gives to SmtpServerPort.
            this.uctSmtpServer.Port = 25.ToString();
            this.uctSmtpServer.Hostname = String.Empty;
            this.txtSmtpTimeout.Text = String.Empty;
            this.uctSmtpLogin.Login = String.Empty;
            this.uctSmtpLogin.Password = string.Empty;
            this.chkSmtpUseSPA.Checked = false;
        }

        /// <summary>
        /// Searches only the direct children of tvNavigation.Nodes (searchAllChildren is false) for
        /// "Configuration"; if none is found, no nodes are added and the three node fields stay
        /// null.
        /// </summary>
        private void InitializeNavigationTree()
        {
            TreeNode[] nodes = this.tvNavigation.Nodes.Find("Configuration", false);
            if (nodes.Length > 0)
            {
                this.tnMailBody = new TreeNode();
                this.tnMailBody.Name = TREE_NODE_MAIL_BODY;

                this.tnAttachedFiles = new TreeNode();
                this.tnAttachedFiles.Name = TREE_NODE_ATTACHED_FILES;

                this.tnConnectionParameters = new TreeNode();
                this.tnConnectionParameters.Name = TREE_NODE_CONNECTION_PARAMETERS;

                // Appends the nodes in the same order as the tab pages are listed in the designer:
                // mail body, attachments, connection parameters.
                nodes[0].Nodes.Add(this.tnMailBody);
                nodes[0].Nodes.Add(this.tnAttachedFiles);                
                nodes[0].Nodes.Add(this.tnConnectionParameters);

                // Selects the first child of "Configuration", which is tnMailBody when that node
                // had no children before this method ran.
                this.tvNavigation.SelectedNode = nodes[0].Nodes[0];
            }
        }
        /// <summary>
        /// Rewrites only the FileAttachment cell of each row of the working table between its
        /// formula and GUID forms; the include and encoding columns are left as they are. The
        /// working table must be non-null, and SetProperties and UpdateProperties call this only
        /// after checking it.
        /// </summary>
        private void ConvertAttachmentsTable(ConvertMode mode)
        {
            string cellValue;
            foreach (Row row in this.attachments.Rows)
            {
                cellValue = row.GetCellValue(COLUMN_NAME_FILE_ATTACHMENT);
                row.SetCellValue(COLUMN_NAME_FILE_ATTACHMENT, FormulaConvertor.ConvertTo(cellValue, this.scenario, mode));
            }
        }
        /// <summary>
        /// Starts from the base result and runs every check even after one fails, so msg collects
        /// all problems and result ends false if any check failed. Checked fields are trimmed and
        /// the trimmed text is written back into the controls.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            bool result = base.CheckEntries(ref msg);

            this.txtMailTo.Text = this.txtMailTo.Text.Trim();
            this.txtMailCarbonCopy.Text = this.txtMailCarbonCopy.Text.Trim();
            this.txtMailBlindCarbonCopy.Text = this.txtMailBlindCarbonCopy.Text.Trim();
            // Fails only when all three recipient fields are empty or have invalid syntax. For
            // example, an empty To with a valid Cc passes; the message always names 'To', even
            // though any of the three fields would have satisfied the check.
            if ((!this.txtMailTo.HasValidSyntax || this.txtMailTo.Text == String.Empty)
                && (!this.txtMailCarbonCopy.HasValidSyntax || this.txtMailCarbonCopy.Text == String.Empty)
                && (!this.txtMailBlindCarbonCopy.HasValidSyntax || this.txtMailBlindCarbonCopy.Text == String.Empty))
            {
                msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "To", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                result = false;
            }

            // Host and port must each be a valid formula for the scenario and non-empty after
            // trimming.
            this.uctSmtpServer.Hostname = this.uctSmtpServer.Hostname.Trim();
            if (!FormulaComputor.IsValidFormula(this.uctSmtpServer.Hostname, this.scenario) ||
                this.uctSmtpServer.Hostname == String.Empty)
            {
                msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "SmtpServerHost", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                result = false;
            }

            this.uctSmtpServer.Port = this.uctSmtpServer.Port.Trim();
            if (!FormulaComputor.IsValidFormula(this.uctSmtpServer.Port, this.scenario) ||
                this.uctSmtpServer.Port == String.Empty)
            {
                msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "SmtpServerPort", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                result = false;
            }

            // Login and password are validated only while chkSmtpSecured is checked, which is also
            // the only state in which chkSmtpSecured_CheckedChanged enables their control.
            if (this.chkSmtpSecured.Checked)
            {
                this.uctSmtpLogin.Login = this.uctSmtpLogin.Login.Trim();                
                if (!FormulaComputor.IsValidFormula(this.uctSmtpLogin.Login, this.scenario) ||
                    this.uctSmtpLogin.Login == String.Empty)
                {
                    msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "SmtpLogin", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                    result = false;
                }

                // Trimming is written back, so leading and trailing spaces in the password are
                // removed from the control before UpdateProperties stores it.
                this.uctSmtpLogin.Password = this.uctSmtpLogin.Password.Trim();
                if (!FormulaComputor.IsValidFormula(this.uctSmtpLogin.Password, this.scenario) ||
                    this.uctSmtpLogin.Password == String.Empty)
                {
                    msg += string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "SmtpPassword", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                    result = false;
                }
            }
            return result;
        }
        #region COMMAND
        /// <summary>
        /// Runs a real send as a test. Both finish handlers are attached and the form is registered
        /// as log collector before Execute, so the completion and the log output reach the form.
        /// Execute is called only when SetProperties leaves the task in TaskState.Initialized.
        /// </summary>
        protected override void DoExecutionTest()
        {
            this.localTask = new SMTPTask();
            if (this.localTask != null)
            {
                this.localTask.OnTaskFinished += this.executionTester_OnTaskFinished;
                // Attached after the tester's handler, so OnTaskFinished runs second when the task
                // finishes.
                this.localTask.OnTaskFinished += this.OnTaskFinished;
                (this.localTask as SMTPTask).RegisterLogCollector(this as ILogCollector);
                this.localTask.SetProperties(this.treatmentID, this.scenario);
                if (this.localTask.GetState() == TaskState.Initialized)
                {
                    this.localTask.Execute();
                }
            }
        }
        /// <summary>
        /// The attachments table is a separate entry in scenario.Tables, so it must be removed by
        /// id in addition to the base cleanup.
        /// </summary>
        public override void DeleteSpecificResources()
        {
            base.DeleteSpecificResources();
            this.scenario.Tables.RemoveByID(this.attachmentsTableId);
        }
        #endregion
        /// <summary>
        /// Replaces the angle-bracketed designer placeholders with localized texts; the tree node
        /// texts set here need the nodes created by InitializeNavigationTree in the constructor.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            #region  INIT. MAIL HEADER
            this.gbxMailHeader.Text = resMgr.GetRessource("Wrappers.Mail.Header");
            this.txtMailSenderName.Caption = resMgr.GetRessource("Wrappers.Mail.Sender");
            this.txtMailFrom.Caption = resMgr.GetRessource("Wrappers.Mail.From");
            this.txtMailTo.Caption = resMgr.GetRessource("Wrappers.Mail.To");
            this.txtMailCarbonCopy.Caption = resMgr.GetRessource("Wrappers.Mail.CarbonCopy");
            this.txtMailBlindCarbonCopy.Caption = resMgr.GetRessource("Wrappers.Mail.BlindCarbonCopy");

            // Mail Body
            this.tnMailBody.Text = resMgr.GetRessource("Wrappers.Mail.Body");
            this.gbxMailBody.Text = resMgr.GetRessource("Wrappers.Mail.Body");
            this.txtMailSubject.Caption = resMgr.GetRessource("Wrappers.Mail.Subject");
            this.txtMailBody.Caption = resMgr.GetRessource("Wrappers.Mail.Body");
            this.lblMailPriority.Text = resMgr.GetRessource("Wrappers.Mail.Priority");
            this.lblMailFormat.Text = resMgr.GetRessource("Wrappers.Mail.Format");
            this.chkMailReadReceiptTo.Text = resMgr.GetRessource("Wrappers.Mail.ReadReceiptTo");
            this.chkMailReturnReceiptTo.Text = resMgr.GetRessource("Wrappers.Mail.ReturnToReceipt");
            
            // Attached Files
            this.tnAttachedFiles.Text = resMgr.GetRessource("Wrappers.Mail.Attachments");
            this.gbxAttachedFiles.Text = resMgr.GetRessource("Wrappers.Mail.Attachments");
            
            // Serveur parameter and connection parameters
            this.tnConnectionParameters.Text = resMgr.GetRessource("Wrappers.Net.Parameters");
            this.gbxNetworkParameters.Text = resMgr.GetRessource("Wrappers.Net.Parameters");            
            this.gbxAuthentication.Text = resMgr.GetRessource("Wrappers.Net.Authentication");
            this.chkSmtpSecured.Text = resMgr.GetRessource("Wrappers.Net.Secured");
            this.lblSmtpUseSSL.Text = resMgr.GetRessource("Wrappers.Net.UseSSL");
            this.chkSmtpUseSPA.Text = resMgr.GetRessource("Wrappers.Net.UseSPA");
            this.txtSmtpTimeout.Caption = resMgr.GetRessource("Wrappers.Net.Timeout");
            #endregion
        }

        /// <summary>
        /// Builds a fresh, empty attachments schema with a new id and points the
        /// "SmtpAttachmentFileTableId" property at it. All other properties are added only when
        /// their key is missing, so existing values survive and only new keys get defaults. The new
        /// saved table is not added to the scenario here; UpdateProperties does that.
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();

            #region INIT. ATTACHMENTS TABLE
            this.savedAttachments = new Table("SmtpAttachmentFileTable");
            this.savedAttachments.SystemTable = true;
            // FileAttachment holds a path or formula as text, IncludeToMessage is boolean, and
            // AttachmentEncoding is text holding a TransferEncoding name.
            Column cFileAttachment = new Column(COLUMN_NAME_FILE_ATTACHMENT, ColumnType.Text);
            Column cIncludeToMessage = new Column(COLUMN_NAME_INCLUDE_TO_MESSAGE, ColumnType.Boolean);
            Column cAttachmentEncoding = new Column(COLUMN_NAME_ATTACHMENT_ENCODING, ColumnType.Text);
            // The default "QuotedPrintable" is one of the names FormatAttachmentsTable offers in
            // the encoding combo.
            cAttachmentEncoding.DefaultValue = TransferEncoding.QuotedPrintable.ToString();
            this.savedAttachments.Columns.Add(cFileAttachment);
            this.savedAttachments.Columns.Add(cIncludeToMessage);
            this.savedAttachments.Columns.Add(cAttachmentEncoding);
            // The id carried by the newly constructed table becomes the persisted id.
            this.attachmentsTableId = savedAttachments.ID;
            #endregion
            PropertyCollection properties = this.Properties;
            Property ppt = null;

            // This property is overwritten, not just added when missing, so after this call it
            // always refers to the table created just above.
            ppt = properties["SmtpAttachmentFileTableId"];
            if (ppt != null)
            {
                ppt.Value = this.attachmentsTableId.ToString();
            }
            else
            {
                ppt = new Property("SmtpAttachmentFileTableId", this.attachmentsTableId.ToString(), PaseoCustomType.Text);
                properties.Add(ppt);
            }

            // init table's editor
            this.attachments = (Table)this.savedAttachments.Clone();
            // Clearing the clone's ID keeps the working table distinct from the saved one; only
            // savedAttachments carries the persisted id.
            this.attachments.ID = Guid.Empty;
            this.pgAttachments.CurrentTable = this.attachments;
            pgAttachments.UpdateScenarioCommand(this.scenario);

            // "Bc" and "Bci" are the keys that SetProperties and UpdateProperties map to the
            // carbon-copy and blind-carbon-copy boxes.
            if (!properties.ContainsKey("Name"))
            {
                ppt = new Property("Name", string.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("From"))
            {
                ppt = new Property("From", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("To"))
            {
                ppt = new Property("To", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("Bc"))
            {
                ppt = new Property("Bc", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("Bci"))
            {
                ppt = new Property("Bci", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("Subject"))
            {
                ppt = new Property("Subject", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("Body"))
            {
                ppt = new Property("Body", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("Priority"))
            {
                ppt = new Property("Priority", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("Format"))
            {
                ppt = new Property("Format", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("ReadReceiptTo"))
            {
                // Boolean defaults are stored lower-case as "false", the same form
                // UpdateProperties writes and Convert.ToBoolean reads back.
                ppt = new Property("ReadReceiptTo", false.ToString().ToLower(), PaseoCustomType.Boolean);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("ReturnReceiptTo"))
            {
                ppt = new Property("ReturnReceiptTo", false.ToString().ToLower(), PaseoCustomType.Boolean);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("SmtpServerHost"))
            {
                ppt = new Property("SmtpServerHost", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("SmtpServerPort"))
            {
                // Numeric properties hold text: the port defaults to "25" and the timeout to an
                // empty string.
                ppt = new Property("SmtpServerPort", 25.ToString(), PaseoCustomType.Numeric);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("SmtpTimeout"))
            {
                ppt = new Property("SmtpTimeout", String.Empty, PaseoCustomType.Numeric);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("SmtpLogin"))
            {
                ppt = new Property("SmtpLogin", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("SmtpPassword"))
            {
                ppt = new Property("SmtpPassword", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("SmtpSecured"))
            {
                ppt = new Property("SmtpSecured", false.ToString().ToLower(), PaseoCustomType.Boolean);
                properties.Add(ppt);
            }

            if (!properties.ContainsKey("SmtpUseSSL"))
            {
                ppt = new Property("SmtpUseSSL", String.Empty, PaseoCustomType.Text);
                properties.Add(ppt);
            }
            if (!properties.ContainsKey("SmtpUseSPA"))
            {
                ppt = new Property("SmtpUseSPA", false.ToString().ToLower(), PaseoCustomType.Boolean);
                properties.Add(ppt);
            }
            // Return properties are created after all input properties exist, and then the public
            // property view is refreshed.
            PublicProperties.CreateReturnProperties(properties);
            this.PopulatePublicProperties();
        }

        /// <summary>
        /// Loads the form from the stored properties. If "Edited" is missing, nothing is loaded and
        /// only the grid columns are formatted. The comparison with "true" is case-sensitive and
        /// matches the lower-case value UpdateProperties writes. Any other value creates default
        /// properties and blanks the controls.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            UpdateScenarioCommand(scenario);
            PropertyCollection properties = this.Properties;
            Property edited = properties["Edited"];
            if (edited != null)
            {
                if (edited.Value == "true")
                {
                    Property ppt = null;

                    // Attachment file table
                    ppt = properties["SmtpAttachmentFileTableId"];
                    // Without the id property there is no table to load, so the working table is
                    // cleared; FormatAttachmentsTable still runs at the end of this method.
                    if (ppt != null)
                    {
                        try
                        {
                            this.attachmentsTableId = new Guid(ppt.Value);
                            // The id comes from the stored property, and a string that is not a
                            // GUID throws FormatException, caught below. If no table has this id,
                            // CreateProperties builds a new empty table with a new id.
                            this.savedAttachments = this.scenario.Tables[this.attachmentsTableId];
                            if (this.savedAttachments != null)
                            {
                                // The display copy is a clone with an empty ID, and its file
                                // column is converted to formula form so the grid shows editable
                                // formulas instead of stored GUID form.
                                this.attachments = (Table)this.savedAttachments.Clone();
                                this.attachments.ID = Guid.Empty;
                                this.ConvertAttachmentsTable(ConvertMode.ToFormula);
                                this.pgAttachments.CurrentTable = this.attachments;
                                pgAttachments.UpdateScenarioCommand(this.scenario);
                            }
                            else
                            {
                                // This recreates the id property and binds an empty table, but
                                // does not call InitializeDefaultValue, so the remaining fields
                                // below still load from their stored properties.
                                this.CreateProperties();
                            }
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    else
                    {
                        this.attachments = null;
                        this.attachmentsTableId = Guid.Empty;
                    }

                    // Wrapper
                    ppt = properties["Name"];
                    if (ppt != null)
                    {
                        try
                        {
                            // Each text field is converted from stored GUID form to formula text;
                            // on a PaseoException the box keeps its previous text and loading goes
                            // on.
                            this.txtMailSenderName.Text = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["From"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.txtMailFrom.Text = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["To"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.txtMailTo.Text = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["Bc"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.txtMailCarbonCopy.Text = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["Bci"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.txtMailBlindCarbonCopy.Text = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["Subject"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.txtMailSubject.Text = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["Body"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.txtMailBody.Text = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["Priority"];
                    if (ppt != null)
                    {
                        try
                        {
                            // Priority is stored quoted, so it is unquoted to match the item texts
                            // "high", "low" and "normal".
                            this.cbxMailPriority.Text = ppt.Value.UnQuoteValue();
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["Format"];
                    if (ppt != null)
                    {
                        try
                        {
							string paseoMailFormatType = ppt.Value.UnQuoteValue();
	                     	// Parsing ignores case, so a stored "html" selects Html. An unknown or
	                     	// empty name makes Enum.Parse throw an ArgumentException, which the
	                     	// general catch reports.
	                     	PaseoMailFormatType pmft = (PaseoMailFormatType)Enum.Parse(typeof(PaseoMailFormatType), paseoMailFormatType, true);
                            // The enum name is mapped back to the localized display text, because
                            // the combo items show resource text, not the enum names.
                            this.cbxMailFormat.Text = this.resMgr.GetRessource(string.Format("Wrappers.MailFormatType.{0}", pmft.ToString())).UnQuoteValue();
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    ppt = properties["ReadReceiptTo"];
                    if (ppt != null)
                    {
                        try
                        {
                            // Convert.ToBoolean accepts "true" and "false" in any case and returns
                            // false for a null string; other text throws a FormatException, which
                            // is reported here.
                            this.chkMailReadReceiptTo.Checked = Convert.ToBoolean(ppt.Value);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    ppt = properties["ReturnReceiptTo"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.chkMailReturnReceiptTo.Checked = Convert.ToBoolean(ppt.Value);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    ppt = properties["SmtpServerHost"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.uctSmtpServer.Hostname = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["SmtpServerPort"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.uctSmtpServer.Port = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["SmtpTimeout"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.txtSmtpTimeout.Text = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["SmtpLogin"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.uctSmtpLogin.Login = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["SmtpPassword"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.uctSmtpLogin.Password = FormulaConvertor.ConvertTo(ppt.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException paseEx)
                        {
                            ExceptionBox.Show(paseEx);
                        }
                    }
                    ppt = properties["SmtpSecured"];
                    if (ppt != null)
                    {
                        try
                        {
                            // Changing Checked raises chkSmtpSecured_CheckedChanged, which enables
                            // or disables the login control to match.
                            this.chkSmtpSecured.Checked = Convert.ToBoolean(ppt.Value);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    ppt = properties["SmtpUseSSL"];
                    if (ppt != null)
                    {
                        try
                        {
                            // The stored text is assigned as-is, mirroring UpdateProperties, which
                            // writes cbxSmtpUseSSL.Text without quoting.
                            this.cbxSmtpUseSSL.Text = ppt.Value;
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }                        
                    ppt = properties["SmtpUseSPA"];
                    if (ppt != null)
                    {
                        try
                        {
                            this.chkSmtpUseSPA.Checked = Convert.ToBoolean(ppt.Value);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }                       
                    // A task that has already run keeps TaskState.Done; otherwise loading marks it
                    // Initialized so DoExecutionTest will execute it.
                    if (state != TaskState.Done)
                    {
                        state = TaskState.Initialized;
                    }
                }
                else
                {
                    // An existing but non-"true" Edited value means the task was never saved, so
                    // defaults are created and the controls are blanked.
                    this.CreateProperties();
                    this.InitializeDefaultValue();
                }
            }
            // Runs on every path, including when Edited is missing, so the grid headers always get
            // their captions, widths and editors.
            this.FormatAttachmentsTable();
        }
        /// <summary>
        /// Driving display and editing of the attachment table.
        /// </summary>
        private void FormatAttachmentsTable()
        {
            #region File Attachment            
            // Headers are found by column name, so they must match the names used when the table
            // was created in CreateProperties.
            PaseoColumnHeader chFileAttachment = this.pgAttachments.ColumnHeaders[COLUMN_NAME_FILE_ATTACHMENT] as PaseoColumnHeader;
            chFileAttachment.Text = this.resMgr.GetRessource("Wrappers.IO.FileName");
            // File names are edited in a VariableBox with an ellipsis button, giving the file
            // column a formula editor plus a browse button.
            chFileAttachment.EditingControlType = PaseoEditingControlType.VariableBox;
            (chFileAttachment.EditingControl as PaseoAdvancedEditBox).ShowEllipsisButton = true;
            chFileAttachment.Width = COLUMN_WIDTH;
            #endregion

            #region Include To Message            
            PaseoColumnHeader chIncludeToMessage = this.pgAttachments.ColumnHeaders[COLUMN_NAME_INCLUDE_TO_MESSAGE] as PaseoColumnHeader;
            chIncludeToMessage.Text = this.resMgr.GetRessource("Wrappers.Mail.IncludeToMessage");
            chIncludeToMessage.EditingControlType = PaseoEditingControlType.ComboBox;
            chIncludeToMessage.Width = COLUMN_WIDTH;
            List<Janus.Windows.EditControls.UIComboBoxItem> attachmentTypeItems = new List<Janus.Windows.EditControls.UIComboBoxItem>();
            // Items are bool.TrueString and bool.FalseString, "True" and "False", with a capital
            // first letter.
            attachmentTypeItems.Add(new Janus.Windows.EditControls.UIComboBoxItem(bool.TrueString));
            attachmentTypeItems.Add(new Janus.Windows.EditControls.UIComboBoxItem(bool.FalseString));
            chIncludeToMessage.ItemList = attachmentTypeItems.ToArray();            
            #endregion

            #region Encoding            
            PaseoColumnHeader chEncoding = this.pgAttachments.ColumnHeaders[COLUMN_NAME_ATTACHMENT_ENCODING] as PaseoColumnHeader;
            chEncoding.Text = this.resMgr.GetRessource("Wrappers.Mail.Encoding");
            chEncoding.EditingControlType = PaseoEditingControlType.ComboBox;
            chEncoding.Width = COLUMN_WIDTH;
            List<Janus.Windows.EditControls.UIComboBoxItem> encodingTypeItems = new List<Janus.Windows.EditControls.UIComboBoxItem>();
            // Enum names are sorted alphabetically before being listed, so Base64 comes before
            // QuotedPrintable, which comes before SevenBit.
            string[] transferEncodings = Enum.GetNames(typeof(TransferEncoding));
            List<string> lstTransferEncodings = new List<string>(transferEncodings);
            lstTransferEncodings.Sort();
            foreach (string encoding in lstTransferEncodings)
            {
                // Unknown is left out, so only concrete encodings can be chosen.
                if (encoding != TransferEncoding.Unknown.ToString())
                {
                    encodingTypeItems.Add(new Janus.Windows.EditControls.UIComboBoxItem(encoding));
                }
            }
            chEncoding.ItemList = encodingTypeItems.ToArray();
            #endregion
        }
        /// <summary>
        /// Writes the controls back into the properties and replaces the saved attachments table in
        /// the scenario. The unchecked property lookups rely on CreateProperties having added every
        /// key.
        /// </summary>
        public override void UpdateProperties()
        { 
            PropertyCollection properties = this.Properties;
            Property ppt = null;

            // Attachment file table
            ppt = properties["SmtpAttachmentFileTableId"];
            if (ppt != null)
            {                
                // The old table is removed under the current id before the new copy is added, so
                // the scenario holds one attachments table for this task, not one per save.
                ppt.Value = this.attachmentsTableId.ToString();                
                // Delete previously saved table
                this.scenario.Tables.RemoveByID(this.attachmentsTableId);                
            }
            if (this.attachments != null)
            {                
                // The conversion to GUID form is done in place on the working table before it is
                // cloned, so the grid's table also holds GUID-form file names after this call.
                this.ConvertAttachmentsTable(ConvertMode.ToGuid);
                this.savedAttachments = (Table)this.attachments.Clone();
                // The clone takes the persisted id that the working table deliberately does not
                // carry.
                this.savedAttachments.ID = this.attachmentsTableId;
            }

            // Add table into scenario
            this.scenario.Tables.Add(this.savedAttachments);

            // Wrapper
            ppt = properties["Name"];
            // Each text field is converted from formula text to GUID form before storing, the
            // reverse of the ToFormula conversion in SetProperties.
            ppt.Value = FormulaConvertor.ConvertTo(this.txtMailSenderName.Text, this.scenario, ConvertMode.ToGuid);
            ppt = properties["From"];
            ppt.Value = FormulaConvertor.ConvertTo(this.txtMailFrom.Text, this.scenario, ConvertMode.ToGuid);
            ppt = properties["To"];
            ppt.Value = FormulaConvertor.ConvertTo(this.txtMailTo.Text, this.scenario, ConvertMode.ToGuid);
            ppt = properties["Bc"];
            ppt.Value = FormulaConvertor.ConvertTo(this.txtMailCarbonCopy.Text, this.scenario, ConvertMode.ToGuid);
            ppt = properties["Bci"];
            ppt.Value = FormulaConvertor.ConvertTo(this.txtMailBlindCarbonCopy.Text, this.scenario, ConvertMode.ToGuid);
            ppt = properties["Subject"];
            ppt.Value = FormulaConvertor.ConvertTo(this.txtMailSubject.Text, this.scenario, ConvertMode.ToGuid);
            ppt = properties["Body"];
            ppt.Value = FormulaConvertor.ConvertTo(this.txtMailBody.Text, this.scenario, ConvertMode.ToGuid);
            ppt = properties["Priority"];
            // Priority is stored quoted; SetProperties unquotes it.
            ppt.Value = this.cbxMailPriority.Text.QuoteValue();
            ppt = properties["Format"];
            if (ppt != null)
            {
                if (this.cbxMailFormat.SelectedItem != null)
                {
                    // The item value holds the enum name, for example "Html", not the localized
                    // display text, so the stored format does not depend on the UI language.
                    string mailFormatType = this.cbxMailFormat.SelectedItem.Value as string;
                    ppt.Value = mailFormatType.QuoteValue();
                }
                else
                {
                    // With no item selected, PlainText is stored, matching the default that
                    // InitializeDefaultValue selects.
                    ppt.Value = PaseoMailFormatType.PlainText.ToString().QuoteValue();
                }
            }
            ppt = properties["ReadReceiptTo"];
            // Booleans are stored lower-case as "true" or "false", the same form CreateProperties
            // uses for its defaults.
            ppt.Value = chkMailReadReceiptTo.Checked.ToString().ToLower();
            ppt = properties["ReturnReceiptTo"];
            ppt.Value = chkMailReturnReceiptTo.Checked.ToString().ToLower();
            ppt = properties["SmtpServerHost"];
            ppt.Value = FormulaConvertor.ConvertTo(this.uctSmtpServer.Hostname, this.scenario, ConvertMode.ToGuid);
            ppt = properties["SmtpServerPort"];
            ppt.Value = FormulaConvertor.ConvertTo(this.uctSmtpServer.Port, this.scenario, ConvertMode.ToGuid);
            ppt = properties["SmtpTimeout"];
            ppt.Value = FormulaConvertor.ConvertTo(this.txtSmtpTimeout.Text, this.scenario, ConvertMode.ToGuid);
            ppt = properties["SmtpLogin"];
            ppt.Value = FormulaConvertor.ConvertTo(this.uctSmtpLogin.Login, this.scenario, ConvertMode.ToGuid);
            ppt = properties["SmtpPassword"];
            ppt.Value = FormulaConvertor.ConvertTo(this.uctSmtpLogin.Password, this.scenario, ConvertMode.ToGuid);
            ppt = properties["SmtpSecured"];
            ppt.Value = this.chkSmtpSecured.Checked.ToString().ToLower();
            ppt = properties["SmtpUseSSL"];
            ppt.Value = this.cbxSmtpUseSSL.Text;            
            ppt = properties["SmtpUseSPA"];
            ppt.Value = chkSmtpUseSPA.Checked.ToString().ToLower();

            if (properties.ContainsKey("Edited"))
            {
                // Marking the task as edited makes the next SetProperties load these values
                // instead of resetting to defaults.
                properties["Edited"].Value = bool.TrueString.ToLower();
            }                              

            // The base properties are updated first, then the public property view is refreshed; a
            // task already in TaskState.Done keeps that state.
            base.UpdateProperties();
            this.PopulatePublicProperties();
            if (state != TaskState.Done)
            {
                state = TaskState.Initialized;
            }
        }
        /// <summary>
        /// The base form is shown first, then ResetToDefault is called on it.
        /// </summary>
        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);
            this.ResetToDefault();
        }
        #region UI EVENT HANDLER
        /// <summary>
        /// The login and password control is enabled only while secured authentication is checked,
        /// the same condition under which CheckEntries validates them.
        /// </summary>
        void chkSmtpSecured_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSmtpSecured.Checked)
            {
                this.uctSmtpLogin.Enabled = true;
            }
            else
            {
                this.uctSmtpLogin.Enabled = false;
            }
        }
        #endregion
        #region TASK EVENT HANDLER
        /// <summary>
        /// Registered by DoExecutionTest and run after the tester's handler: resets the finished
        /// task's status and refreshes the public properties.
        /// </summary>
        private void OnTaskFinished(object sender, EventArgs e)
        {
            Task task = (Task)sender;
            task.ResetStatus();
            this.PopulatePublicProperties();
        }
        #endregion
    }
}
