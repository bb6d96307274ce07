namespace Mitanor.Wrappers.Design
{
    partial class frmSMTP
    {
        private System.ComponentModel.IContainer components;
        private Janus.Windows.EditControls.UIGroupBox gbxMailHeader;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMailSenderName;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMailBlindCarbonCopy;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMailCarbonCopy;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMailTo;
        private Janus.Windows.UI.Tab.UITabPage tpConnectionParameters;
        private Janus.Windows.UI.Tab.UITabPage tpAttachedFiles;
        private Janus.Windows.EditControls.UIGroupBox gbxNetworkParameters;
        private Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection uctSmtpLogin;
        private Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoServerConnection uctSmtpServer;
        private Janus.Windows.EditControls.UICheckBox chkSmtpUseSPA;
        private Janus.Windows.EditControls.UICheckBox chkSmtpSecured;
        private Janus.Windows.EditControls.UIGroupBox gbxAttachedFiles;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMailFrom;
        private Janus.Windows.UI.Tab.UITabPage tpMailBody;
        private Janus.Windows.EditControls.UIGroupBox gbxMailBody;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMailBody;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMailSubject;
        private Mitanor.Controls.PaseoUserControls.PaseoParametersGrid pgAttachments;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSmtpTimeout;
        private System.Windows.Forms.Label lblMailFormat;
        private System.Windows.Forms.Label lblMailPriority;
        private Janus.Windows.EditControls.UICheckBox chkMailReturnReceiptTo;
        private Janus.Windows.EditControls.UICheckBox chkMailReadReceiptTo;
        private Janus.Windows.EditControls.UIComboBox cbxMailFormat;
        private Janus.Windows.EditControls.UIComboBox cbxMailPriority;
        private Janus.Windows.EditControls.UIComboBox cbxSmtpUseSSL;
        private System.Windows.Forms.Label lblSmtpUseSSL;
        private Janus.Windows.EditControls.UIGroupBox gbxAuthentication;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbxMailHeader = new Janus.Windows.EditControls.UIGroupBox();
            this.txtMailFrom = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtMailBlindCarbonCopy = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtMailCarbonCopy = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtMailTo = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtMailSenderName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpConnectionParameters = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxAuthentication = new Janus.Windows.EditControls.UIGroupBox();
            this.uctSmtpLogin = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection();
            this.chkSmtpUseSPA = new Janus.Windows.EditControls.UICheckBox();
            this.chkSmtpSecured = new Janus.Windows.EditControls.UICheckBox();
            this.gbxNetworkParameters = new Janus.Windows.EditControls.UIGroupBox();
            this.cbxSmtpUseSSL = new Janus.Windows.EditControls.UIComboBox();
            this.lblSmtpUseSSL = new System.Windows.Forms.Label();
            this.txtSmtpTimeout = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.uctSmtpServer = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoServerConnection();
            this.tpAttachedFiles = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxAttachedFiles = new Janus.Windows.EditControls.UIGroupBox();
            this.pgAttachments = new Mitanor.Controls.PaseoUserControls.PaseoParametersGrid();
            this.tpMailBody = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxMailBody = new Janus.Windows.EditControls.UIGroupBox();
            this.cbxMailFormat = new Janus.Windows.EditControls.UIComboBox();
            this.cbxMailPriority = new Janus.Windows.EditControls.UIComboBox();
            this.chkMailReadReceiptTo = new Janus.Windows.EditControls.UICheckBox();
            this.chkMailReturnReceiptTo = new Janus.Windows.EditControls.UICheckBox();
            this.txtMailBody = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.lblMailFormat = new System.Windows.Forms.Label();
            this.txtMailSubject = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.lblMailPriority = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxMailHeader)).BeginInit();
            this.gbxMailHeader.SuspendLayout();
            this.tpConnectionParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAuthentication)).BeginInit();
            this.gbxAuthentication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxNetworkParameters)).BeginInit();
            this.gbxNetworkParameters.SuspendLayout();
            this.tpAttachedFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAttachedFiles)).BeginInit();
            this.gbxAttachedFiles.SuspendLayout();
            this.tpMailBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxMailBody)).BeginInit();
            this.gbxMailBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.Text = "Gestionnaire de Variables";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpMailBody);
            this.uiTabWrapper.Controls.Add(this.tpAttachedFiles);
            this.uiTabWrapper.Controls.Add(this.tpConnectionParameters);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpMailBody,
            this.tpAttachedFiles,
            this.tpConnectionParameters});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpConnectionParameters, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpAttachedFiles, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpMailBody, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxMailHeader);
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
            this.uiPanelTables.Text = "Gestionnaire de tables";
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
            this.chPropertyName.Text = "Nom de la propriété";
            // 
            // chPropertyType
            // 
            this.chPropertyType.Text = "Type de la propriété";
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
            // 
            // Design Time Panel Info
            // 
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
            this.chkIncludeTreatmentResultsInLog.Text = "Ajouter au log Paseo";
            // 
            // chkAppendFile
            // 
            this.chkAppendFile.Text = "Ajouter à la fin du fichier log existant";
            // 
            // txtSaveLogInFilePath
            // 
            this.txtSaveLogInFilePath.Caption = "Nom du fichier de log";
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Title = "Test d'exécution";
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Ignore;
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
            // gbxMailHeader
            // 
            this.gbxMailHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxMailHeader.BackColor = System.Drawing.Color.Transparent;
            this.gbxMailHeader.Controls.Add(this.txtMailFrom);
            this.gbxMailHeader.Controls.Add(this.txtMailBlindCarbonCopy);
            this.gbxMailHeader.Controls.Add(this.txtMailCarbonCopy);
            this.gbxMailHeader.Controls.Add(this.txtMailTo);
            this.gbxMailHeader.Controls.Add(this.txtMailSenderName);
            this.gbxMailHeader.Location = new System.Drawing.Point(4, 4);
            this.gbxMailHeader.Name = "gbxMailHeader";
            this.gbxMailHeader.Size = new System.Drawing.Size(515, 310);
            this.gbxMailHeader.TabIndex = 0;
            this.gbxMailHeader.Text = "<Mail Header>";
            this.gbxMailHeader.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // txtMailFrom
            // 
            this.txtMailFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailFrom.BackColor = System.Drawing.Color.Transparent;
            this.txtMailFrom.Caption = "<Mail From>";
            this.txtMailFrom.CommonDialogTitleRessourceKey = null;
            this.txtMailFrom.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMailFrom.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMailFrom.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMailFrom.InitialDirectory = null;
            this.txtMailFrom.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMailFrom.Location = new System.Drawing.Point(6, 66);
            this.txtMailFrom.MaxLength = 32767;
            this.txtMailFrom.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMailFrom.MultiLine = false;
            this.txtMailFrom.Name = "txtMailFrom";
            this.txtMailFrom.PasswordChar = '\0';
            this.txtMailFrom.SelectedText = "";
            this.txtMailFrom.SelectionLength = 0;
            this.txtMailFrom.SelectionStart = 0;
            this.txtMailFrom.ShowEllipsisButton = false;
            this.txtMailFrom.Size = new System.Drawing.Size(503, 40);
            this.txtMailFrom.TabIndex = 1;
            // 
            // txtMailBlindCarbonCopy
            // 
            this.txtMailBlindCarbonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailBlindCarbonCopy.BackColor = System.Drawing.Color.Transparent;
            this.txtMailBlindCarbonCopy.Caption = "<Mail Blind Carbon Copy>";
            this.txtMailBlindCarbonCopy.CommonDialogTitleRessourceKey = null;
            this.txtMailBlindCarbonCopy.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMailBlindCarbonCopy.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMailBlindCarbonCopy.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMailBlindCarbonCopy.InitialDirectory = null;
            this.txtMailBlindCarbonCopy.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMailBlindCarbonCopy.Location = new System.Drawing.Point(6, 204);
            this.txtMailBlindCarbonCopy.MaxLength = 32767;
            this.txtMailBlindCarbonCopy.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMailBlindCarbonCopy.MultiLine = false;
            this.txtMailBlindCarbonCopy.Name = "txtMailBlindCarbonCopy";
            this.txtMailBlindCarbonCopy.PasswordChar = '\0';
            this.txtMailBlindCarbonCopy.SelectedText = "";
            this.txtMailBlindCarbonCopy.SelectionLength = 0;
            this.txtMailBlindCarbonCopy.SelectionStart = 0;
            this.txtMailBlindCarbonCopy.ShowEllipsisButton = false;
            this.txtMailBlindCarbonCopy.Size = new System.Drawing.Size(503, 40);
            this.txtMailBlindCarbonCopy.TabIndex = 4;
            // 
            // txtMailCarbonCopy
            // 
            this.txtMailCarbonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailCarbonCopy.BackColor = System.Drawing.Color.Transparent;
            this.txtMailCarbonCopy.Caption = "<Mail Carbon Copy>";
            this.txtMailCarbonCopy.CommonDialogTitleRessourceKey = null;
            this.txtMailCarbonCopy.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMailCarbonCopy.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMailCarbonCopy.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMailCarbonCopy.InitialDirectory = null;
            this.txtMailCarbonCopy.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMailCarbonCopy.Location = new System.Drawing.Point(6, 158);
            this.txtMailCarbonCopy.MaxLength = 32767;
            this.txtMailCarbonCopy.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMailCarbonCopy.MultiLine = false;
            this.txtMailCarbonCopy.Name = "txtMailCarbonCopy";
            this.txtMailCarbonCopy.PasswordChar = '\0';
            this.txtMailCarbonCopy.SelectedText = "";
            this.txtMailCarbonCopy.SelectionLength = 0;
            this.txtMailCarbonCopy.SelectionStart = 0;
            this.txtMailCarbonCopy.ShowEllipsisButton = false;
            this.txtMailCarbonCopy.Size = new System.Drawing.Size(503, 40);
            this.txtMailCarbonCopy.TabIndex = 3;
            // 
            // txtMailTo
            // 
            this.txtMailTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailTo.BackColor = System.Drawing.Color.Transparent;
            this.txtMailTo.Caption = "<Mail To>";
            this.txtMailTo.CommonDialogTitleRessourceKey = null;
            this.txtMailTo.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMailTo.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMailTo.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMailTo.InitialDirectory = null;
            this.txtMailTo.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMailTo.Location = new System.Drawing.Point(6, 112);
            this.txtMailTo.MaxLength = 32767;
            this.txtMailTo.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMailTo.MultiLine = false;
            this.txtMailTo.Name = "txtMailTo";
            this.txtMailTo.PasswordChar = '\0';
            this.txtMailTo.SelectedText = "";
            this.txtMailTo.SelectionLength = 0;
            this.txtMailTo.SelectionStart = 0;
            this.txtMailTo.ShowEllipsisButton = false;
            this.txtMailTo.Size = new System.Drawing.Size(503, 40);
            this.txtMailTo.TabIndex = 2;
            // 
            // txtMailSenderName
            // 
            this.txtMailSenderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailSenderName.BackColor = System.Drawing.Color.Transparent;
            this.txtMailSenderName.Caption = "<Mail Sender Name>";
            this.txtMailSenderName.CommonDialogTitleRessourceKey = null;
            this.txtMailSenderName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMailSenderName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMailSenderName.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMailSenderName.InitialDirectory = null;
            this.txtMailSenderName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMailSenderName.Location = new System.Drawing.Point(6, 20);
            this.txtMailSenderName.MaxLength = 32767;
            this.txtMailSenderName.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMailSenderName.MultiLine = false;
            this.txtMailSenderName.Name = "txtMailSenderName";
            this.txtMailSenderName.PasswordChar = '\0';
            this.txtMailSenderName.SelectedText = "";
            this.txtMailSenderName.SelectionLength = 0;
            this.txtMailSenderName.SelectionStart = 0;
            this.txtMailSenderName.ShowEllipsisButton = false;
            this.txtMailSenderName.Size = new System.Drawing.Size(503, 40);
            this.txtMailSenderName.TabIndex = 0;
            // 
            // tpConnectionParameters
            // 
            this.tpConnectionParameters.Controls.Add(this.gbxAuthentication);
            this.tpConnectionParameters.Controls.Add(this.gbxNetworkParameters);
            this.tpConnectionParameters.Key = "tpConnectionParameters";
            this.tpConnectionParameters.Location = new System.Drawing.Point(1, 22);
            this.tpConnectionParameters.Name = "tpConnectionParameters";
            this.tpConnectionParameters.Size = new System.Drawing.Size(522, 317);
            this.tpConnectionParameters.TabIndex = 10;
            this.tpConnectionParameters.Text = "<Connection Parameters>";
            // 
            // gbxAuthentication
            // 
            this.gbxAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAuthentication.BackColor = System.Drawing.Color.Transparent;
            this.gbxAuthentication.Controls.Add(this.uctSmtpLogin);
            this.gbxAuthentication.Controls.Add(this.chkSmtpUseSPA);
            this.gbxAuthentication.Controls.Add(this.chkSmtpSecured);
            this.gbxAuthentication.Location = new System.Drawing.Point(5, 173);
            this.gbxAuthentication.Name = "gbxAuthentication";
            this.gbxAuthentication.Size = new System.Drawing.Size(515, 139);
            this.gbxAuthentication.TabIndex = 1;
            this.gbxAuthentication.Text = "<Authentication>";
            this.gbxAuthentication.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // uctSmtpLogin
            // 
            this.uctSmtpLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctSmtpLogin.BackColor = System.Drawing.Color.Transparent;
            this.uctSmtpLogin.Enabled = false;
            this.uctSmtpLogin.Location = new System.Drawing.Point(6, 45);
            this.uctSmtpLogin.Login = "";
            this.uctSmtpLogin.Name = "uctSmtpLogin";
            this.uctSmtpLogin.Password = "";
            this.uctSmtpLogin.Size = new System.Drawing.Size(503, 52);
            this.uctSmtpLogin.TabIndex = 1;
            // 
            // chkSmtpUseSPA
            // 
            this.chkSmtpUseSPA.Location = new System.Drawing.Point(15, 103);
            this.chkSmtpUseSPA.Name = "chkSmtpUseSPA";
            this.chkSmtpUseSPA.Size = new System.Drawing.Size(407, 15);
            this.chkSmtpUseSPA.TabIndex = 2;
            this.chkSmtpUseSPA.Text = "<Use SPA>";
            this.chkSmtpUseSPA.Visible = false;
            this.chkSmtpUseSPA.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkSmtpSecured
            // 
            this.chkSmtpSecured.Location = new System.Drawing.Point(15, 20);
            this.chkSmtpSecured.Name = "chkSmtpSecured";
            this.chkSmtpSecured.Size = new System.Drawing.Size(407, 15);
            this.chkSmtpSecured.TabIndex = 0;
            this.chkSmtpSecured.Text = "<Smtp Secured>";
            this.chkSmtpSecured.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkSmtpSecured.CheckedChanged += new System.EventHandler(this.chkSmtpSecured_CheckedChanged);
            // 
            // gbxNetworkParameters
            // 
            this.gbxNetworkParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxNetworkParameters.BackColor = System.Drawing.Color.Transparent;
            this.gbxNetworkParameters.Controls.Add(this.cbxSmtpUseSSL);
            this.gbxNetworkParameters.Controls.Add(this.lblSmtpUseSSL);
            this.gbxNetworkParameters.Controls.Add(this.txtSmtpTimeout);
            this.gbxNetworkParameters.Controls.Add(this.uctSmtpServer);
            this.gbxNetworkParameters.Location = new System.Drawing.Point(4, 3);
            this.gbxNetworkParameters.Name = "gbxNetworkParameters";
            this.gbxNetworkParameters.Size = new System.Drawing.Size(515, 164);
            this.gbxNetworkParameters.TabIndex = 0;
            this.gbxNetworkParameters.Text = "<Network Parameters>";
            this.gbxNetworkParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // cbxSmtpUseSSL
            // 
            this.cbxSmtpUseSSL.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxSmtpUseSSL.Location = new System.Drawing.Point(129, 115);
            this.cbxSmtpUseSSL.Name = "cbxSmtpUseSSL";
            this.cbxSmtpUseSSL.Size = new System.Drawing.Size(176, 21);
            this.cbxSmtpUseSSL.TabIndex = 2;
            this.cbxSmtpUseSSL.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lblSmtpUseSSL
            // 
            this.lblSmtpUseSSL.AutoSize = true;
            this.lblSmtpUseSSL.Location = new System.Drawing.Point(4, 119);
            this.lblSmtpUseSSL.Name = "lblSmtpUseSSL";
            this.lblSmtpUseSSL.Size = new System.Drawing.Size(106, 13);
            this.lblSmtpUseSSL.TabIndex = 6;
            this.lblSmtpUseSSL.Text = "<Smtp Use SSL>";
            // 
            // txtSmtpTimeout
            // 
            this.txtSmtpTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSmtpTimeout.BackColor = System.Drawing.Color.Transparent;
            this.txtSmtpTimeout.Caption = "<Smtp Timeout>";
            this.txtSmtpTimeout.CommonDialogTitleRessourceKey = null;
            this.txtSmtpTimeout.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtSmtpTimeout.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtSmtpTimeout.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtSmtpTimeout.InitialDirectory = null;
            this.txtSmtpTimeout.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtSmtpTimeout.Location = new System.Drawing.Point(4, 76);
            this.txtSmtpTimeout.MaxLength = 32767;
            this.txtSmtpTimeout.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtSmtpTimeout.MultiLine = false;
            this.txtSmtpTimeout.Name = "txtSmtpTimeout";
            this.txtSmtpTimeout.PasswordChar = '\0';
            this.txtSmtpTimeout.SelectedText = "";
            this.txtSmtpTimeout.SelectionLength = 0;
            this.txtSmtpTimeout.SelectionStart = 0;
            this.txtSmtpTimeout.ShowEllipsisButton = false;
            this.txtSmtpTimeout.Size = new System.Drawing.Size(505, 27);
            this.txtSmtpTimeout.TabIndex = 1;
            // 
            // uctSmtpServer
            // 
            this.uctSmtpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctSmtpServer.BackColor = System.Drawing.Color.Transparent;
            this.uctSmtpServer.Hostname = "";
            this.uctSmtpServer.Location = new System.Drawing.Point(4, 19);
            this.uctSmtpServer.Name = "uctSmtpServer";
            this.uctSmtpServer.Port = "";
            this.uctSmtpServer.Size = new System.Drawing.Size(505, 54);
            this.uctSmtpServer.TabIndex = 0;
            // 
            // tpAttachedFiles
            // 
            this.tpAttachedFiles.Controls.Add(this.gbxAttachedFiles);
            this.tpAttachedFiles.Key = "tpAttachedFiles";
            this.tpAttachedFiles.Location = new System.Drawing.Point(1, 22);
            this.tpAttachedFiles.Name = "tpAttachedFiles";
            this.tpAttachedFiles.Size = new System.Drawing.Size(522, 317);
            this.tpAttachedFiles.TabIndex = 9;
            this.tpAttachedFiles.Text = "<Attached Files>";
            // 
            // gbxAttachedFiles
            // 
            this.gbxAttachedFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAttachedFiles.BackColor = System.Drawing.Color.Transparent;
            this.gbxAttachedFiles.Controls.Add(this.pgAttachments);
            this.gbxAttachedFiles.Location = new System.Drawing.Point(4, 3);
            this.gbxAttachedFiles.Name = "gbxAttachedFiles";
            this.gbxAttachedFiles.Size = new System.Drawing.Size(515, 264);
            this.gbxAttachedFiles.TabIndex = 0;
            this.gbxAttachedFiles.Text = "<Attached Files>";
            // 
            // pgAttachments
            // 
            this.pgAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgAttachments.Location = new System.Drawing.Point(6, 20);
            this.pgAttachments.Name = "lvAttachments";
            this.pgAttachments.Size = new System.Drawing.Size(503, 238);
            this.pgAttachments.TabIndex = 0;
            // 
            // tpMailBody
            // 
            this.tpMailBody.Controls.Add(this.gbxMailBody);
            this.tpMailBody.Key = "tpMailBody";
            this.tpMailBody.Location = new System.Drawing.Point(1, 22);
            this.tpMailBody.Name = "tpMailBody";
            this.tpMailBody.Size = new System.Drawing.Size(522, 317);
            this.tpMailBody.TabIndex = 8;
            this.tpMailBody.Text = "<Mail Body>";
            // 
            // gbxMailBody
            // 
            this.gbxMailBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxMailBody.BackColor = System.Drawing.Color.Transparent;
            this.gbxMailBody.Controls.Add(this.cbxMailFormat);
            this.gbxMailBody.Controls.Add(this.cbxMailPriority);
            this.gbxMailBody.Controls.Add(this.chkMailReadReceiptTo);
            this.gbxMailBody.Controls.Add(this.chkMailReturnReceiptTo);
            this.gbxMailBody.Controls.Add(this.txtMailBody);
            this.gbxMailBody.Controls.Add(this.lblMailFormat);
            this.gbxMailBody.Controls.Add(this.txtMailSubject);
            this.gbxMailBody.Controls.Add(this.lblMailPriority);
            this.gbxMailBody.Location = new System.Drawing.Point(4, 3);
            this.gbxMailBody.Name = "gbxMailBody";
            this.gbxMailBody.Size = new System.Drawing.Size(515, 311);
            this.gbxMailBody.TabIndex = 0;
            this.gbxMailBody.Text = "<Mail Body>";
            this.gbxMailBody.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // cbxMailFormat
            // 
            this.cbxMailFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxMailFormat.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxMailFormat.Location = new System.Drawing.Point(32, 276);
            this.cbxMailFormat.Name = "cbxMailFormat";
            this.cbxMailFormat.Size = new System.Drawing.Size(172, 21);
            this.cbxMailFormat.TabIndex = 3;
            this.cbxMailFormat.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cbxMailPriority
            // 
            this.cbxMailPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxMailPriority.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxMailPriority.Location = new System.Drawing.Point(31, 235);
            this.cbxMailPriority.Name = "cbxMailPriority";
            this.cbxMailPriority.Size = new System.Drawing.Size(174, 21);
            this.cbxMailPriority.TabIndex = 2;
            this.cbxMailPriority.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkMailReadReceiptTo
            // 
            this.chkMailReadReceiptTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMailReadReceiptTo.Location = new System.Drawing.Point(320, 230);
            this.chkMailReadReceiptTo.Name = "chkMailReadReceiptTo";
            this.chkMailReadReceiptTo.Size = new System.Drawing.Size(164, 15);
            this.chkMailReadReceiptTo.TabIndex = 4;
            this.chkMailReadReceiptTo.Text = "<Read Receipt To>";
            this.chkMailReadReceiptTo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkMailReturnReceiptTo
            // 
            this.chkMailReturnReceiptTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMailReturnReceiptTo.Location = new System.Drawing.Point(320, 273);
            this.chkMailReturnReceiptTo.Name = "chkMailReturnReceiptTo";
            this.chkMailReturnReceiptTo.Size = new System.Drawing.Size(164, 15);
            this.chkMailReturnReceiptTo.TabIndex = 5;
            this.chkMailReturnReceiptTo.Text = "<Return Receipt To>";
            this.chkMailReturnReceiptTo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // txtMailBody
            // 
            this.txtMailBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailBody.BackColor = System.Drawing.Color.Transparent;
            this.txtMailBody.Caption = "<Mail Body>";
            this.txtMailBody.CommonDialogTitleRessourceKey = null;
            this.txtMailBody.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMailBody.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMailBody.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMailBody.InitialDirectory = null;
            this.txtMailBody.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMailBody.Location = new System.Drawing.Point(6, 66);
            this.txtMailBody.MaxLength = 32767;
            this.txtMailBody.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMailBody.Name = "txtMailBody";
            this.txtMailBody.PasswordChar = '\0';
            this.txtMailBody.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMailBody.SelectedText = "";
            this.txtMailBody.SelectionLength = 0;
            this.txtMailBody.SelectionStart = 0;
            this.txtMailBody.ShowEllipsisButton = false;
            this.txtMailBody.Size = new System.Drawing.Size(503, 148);
            this.txtMailBody.TabIndex = 1;
            // 
            // lblMailFormat
            // 
            this.lblMailFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMailFormat.AutoSize = true;
            this.lblMailFormat.Location = new System.Drawing.Point(27, 259);
            this.lblMailFormat.Name = "lblMailFormat";
            this.lblMailFormat.Size = new System.Drawing.Size(91, 13);
            this.lblMailFormat.TabIndex = 14;
            this.lblMailFormat.Text = "<Mail Format>";
            // 
            // txtMailSubject
            // 
            this.txtMailSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailSubject.BackColor = System.Drawing.Color.Transparent;
            this.txtMailSubject.Caption = "<Mail Subject>";
            this.txtMailSubject.CommonDialogTitleRessourceKey = null;
            this.txtMailSubject.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMailSubject.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMailSubject.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMailSubject.InitialDirectory = null;
            this.txtMailSubject.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMailSubject.Location = new System.Drawing.Point(6, 20);
            this.txtMailSubject.MaxLength = 32767;
            this.txtMailSubject.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtMailSubject.MultiLine = false;
            this.txtMailSubject.Name = "txtMailSubject";
            this.txtMailSubject.PasswordChar = '\0';
            this.txtMailSubject.SelectedText = "";
            this.txtMailSubject.SelectionLength = 0;
            this.txtMailSubject.SelectionStart = 0;
            this.txtMailSubject.ShowEllipsisButton = false;
            this.txtMailSubject.Size = new System.Drawing.Size(503, 40);
            this.txtMailSubject.TabIndex = 0;
            // 
            // lblMailPriority
            // 
            this.lblMailPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMailPriority.AutoSize = true;
            this.lblMailPriority.Location = new System.Drawing.Point(27, 216);
            this.lblMailPriority.Name = "lblMailPriority";
            this.lblMailPriority.Size = new System.Drawing.Size(92, 13);
            this.lblMailPriority.TabIndex = 13;
            this.lblMailPriority.Text = "<Mail Priority>";
            // 
            // frmSMTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmSMTP";
            this.Text = "Form1";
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxMailHeader)).EndInit();
            this.gbxMailHeader.ResumeLayout(false);
            this.tpConnectionParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxAuthentication)).EndInit();
            this.gbxAuthentication.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxNetworkParameters)).EndInit();
            this.gbxNetworkParameters.ResumeLayout(false);
            this.gbxNetworkParameters.PerformLayout();
            this.tpAttachedFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxAttachedFiles)).EndInit();
            this.gbxAttachedFiles.ResumeLayout(false);
            this.tpMailBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxMailBody)).EndInit();
            this.gbxMailBody.ResumeLayout(false);
            this.gbxMailBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
