using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.Buttons;
using Mitanor.Controls.EditBox;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Controls.ComboBox;
using System.Windows.Forms;
namespace Mitanor.Wrappers.Design
{
    partial class frmBusinessObjectsBase
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusinessObjectsBase));
            this.txtDocument = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.gbxReport = new Janus.Windows.EditControls.UIGroupBox();
            this.chkRefreshDocument = new Janus.Windows.EditControls.UICheckBox();
            this.gbxConnection = new Janus.Windows.EditControls.UIGroupBox();
            this.chkOffline = new Janus.Windows.EditControls.UICheckBox();
            this.txtDomain = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtPassword = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtLogin = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpReports = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxReports = new Janus.Windows.EditControls.UIGroupBox();
            this.btnLoadReports = new Janus.Windows.EditControls.UIButton();
            this.lvReports = new System.Windows.Forms.ListView();
            this.chReportName = new System.Windows.Forms.ColumnHeader();
            this.chReportInfo = new System.Windows.Forms.ColumnHeader();
            this.chkSelectionActivated = new Janus.Windows.EditControls.UICheckBox();
            this.tpVariables = new Janus.Windows.UI.Tab.UITabPage();
            this.pgVariables = new Mitanor.Controls.PaseoUserControls.PaseoParametersGrid();
            this.lblVariables = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxReport)).BeginInit();
            this.gbxReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxConnection)).BeginInit();
            this.gbxConnection.SuspendLayout();
            this.tpReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxReports)).BeginInit();
            this.gbxReports.SuspendLayout();
            this.tpVariables.SuspendLayout();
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
            this.uiPanelVariables.Text = "Gestionnaire de Variables";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpReports);
            this.uiTabWrapper.Controls.Add(this.tpVariables);
            this.uiTabWrapper.Size = new System.Drawing.Size(524, 347);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpReports,
            this.tpVariables});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpVariables, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpReports, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxReport);
            this.tpSettings.Size = new System.Drawing.Size(522, 324);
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
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, Janus.Windows.UI.Dock.PanelDockStyle.Fill, false, new System.Drawing.Size(726, 160), true);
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
            // uiPanelGroupManagers
            // 
            this.uiPanelGroupManagers.Location = new System.Drawing.Point(3, 471);
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Title = "Test d\'exécution";
            // 
            // tvNavigation
            // 
            this.tvNavigation.Size = new System.Drawing.Size(194, 381);
            // 
            // tpPublicProperties
            // 
            this.tpPublicProperties.Size = new System.Drawing.Size(522, 324);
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
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 307);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Caption = "Nombre maximum d\'éléments à traiter";
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(0, 251);
            // 
            // txtMaxSizeToProcess
            // 
            this.txtMaxSizeToProcess.Caption = "Taille totale maximale d\'éléments à traiter (en Mo)";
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
            // txtDocument
            // 
            this.txtDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDocument.BackColor = System.Drawing.Color.Transparent;
            this.txtDocument.Caption = "<Report path>";
            this.txtDocument.CommonDialogTitleRessourceKey = null;
            this.txtDocument.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtDocument.DialogFilters = new string[] {
                    "ScenarioDesigner.Filter.All"};
            this.txtDocument.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtDocument.InitialDirectory = null;
            this.txtDocument.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtDocument.Location = new System.Drawing.Point(6, 19);
            this.txtDocument.MaxLength = 32767;
            this.txtDocument.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.PasswordChar = '\0';
            this.txtDocument.SelectedText = "";
            this.txtDocument.SelectionLength = 0;
            this.txtDocument.SelectionStart = 0;
            this.txtDocument.Size = new System.Drawing.Size(499, 67);
            this.txtDocument.TabIndex = 0;
            // 
            // gbxReport
            // 
            this.gbxReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxReport.BackColor = System.Drawing.Color.Transparent;
            this.gbxReport.Controls.Add(this.chkRefreshDocument);
            this.gbxReport.Controls.Add(this.gbxConnection);
            this.gbxReport.Controls.Add(this.txtDocument);
            this.gbxReport.Location = new System.Drawing.Point(4, 3);
            this.gbxReport.Name = "gbxReport";
            this.gbxReport.Size = new System.Drawing.Size(511, 316);
            this.gbxReport.TabIndex = 0;
            this.gbxReport.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkRefreshDocument
            // 
            this.chkRefreshDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRefreshDocument.Location = new System.Drawing.Point(6, 101);
            this.chkRefreshDocument.Name = "chkRefreshDocument";
            this.chkRefreshDocument.Size = new System.Drawing.Size(438, 14);
            this.chkRefreshDocument.TabIndex = 1;
            this.chkRefreshDocument.Text = "<Refresh report>";
            this.chkRefreshDocument.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // gbxConnection
            // 
            this.gbxConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxConnection.Controls.Add(this.chkOffline);
            this.gbxConnection.Controls.Add(this.txtDomain);
            this.gbxConnection.Controls.Add(this.txtPassword);
            this.gbxConnection.Controls.Add(this.txtLogin);
            this.gbxConnection.Location = new System.Drawing.Point(6, 128);
            this.gbxConnection.Name = "gbxConnection";
            this.gbxConnection.Size = new System.Drawing.Size(498, 177);
            this.gbxConnection.TabIndex = 2;
            this.gbxConnection.Text = "<Connection>";
            this.gbxConnection.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkOffline
            // 
            this.chkOffline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOffline.Location = new System.Drawing.Point(130, 150);
            this.chkOffline.Name = "chkOffline";
            this.chkOffline.Size = new System.Drawing.Size(355, 14);
            this.chkOffline.TabIndex = 3;
            this.chkOffline.Text = "<Offline>";
            this.chkOffline.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // txtDomain
            // 
            this.txtDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDomain.BackColor = System.Drawing.Color.Transparent;
            this.txtDomain.Caption = "<Domain>";
            this.txtDomain.CommonDialogTitleRessourceKey = null;
            this.txtDomain.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtDomain.DialogFilters = new string[] {
                    "ScenarioDesigner.Filter.All"};
            this.txtDomain.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtDomain.InitialDirectory = null;
            this.txtDomain.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtDomain.Location = new System.Drawing.Point(6, 103);
            this.txtDomain.MaxLength = 32767;
            this.txtDomain.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtDomain.MultiLine = false;
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.PasswordChar = '\0';
            this.txtDomain.SelectedText = "";
            this.txtDomain.SelectionLength = 0;
            this.txtDomain.SelectionStart = 0;
            this.txtDomain.ShowEllipsisButton = false;
            this.txtDomain.Size = new System.Drawing.Size(479, 36);
            this.txtDomain.TabIndex = 2;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.Caption = "<Password>";
            this.txtPassword.CommonDialogTitleRessourceKey = null;
            this.txtPassword.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtPassword.DialogFilters = new string[] {
                    "ScenarioDesigner.Filter.All"};
            this.txtPassword.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtPassword.InitialDirectory = null;
            this.txtPassword.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtPassword.Location = new System.Drawing.Point(6, 66);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtPassword.MultiLine = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.SelectedText = "";
            this.txtPassword.SelectionLength = 0;
            this.txtPassword.SelectionStart = 0;
            this.txtPassword.ShowEllipsisButton = false;
            this.txtPassword.Size = new System.Drawing.Size(479, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // txtLogin
            // 
            this.txtLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogin.BackColor = System.Drawing.Color.Transparent;
            this.txtLogin.Caption = "<Login>";
            this.txtLogin.CommonDialogTitleRessourceKey = null;
            this.txtLogin.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtLogin.DialogFilters = new string[] {
                    "ScenarioDesigner.Filter.All"};
            this.txtLogin.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtLogin.InitialDirectory = null;
            this.txtLogin.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtLogin.Location = new System.Drawing.Point(6, 29);
            this.txtLogin.MaxLength = 32767;
            this.txtLogin.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtLogin.MultiLine = false;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.PasswordChar = '\0';
            this.txtLogin.SelectedText = "";
            this.txtLogin.SelectionLength = 0;
            this.txtLogin.SelectionStart = 0;
            this.txtLogin.ShowEllipsisButton = false;
            this.txtLogin.Size = new System.Drawing.Size(479, 21);
            this.txtLogin.TabIndex = 0;
            // 
            // tpReports
            // 
            this.tpReports.Controls.Add(this.gbxReports);
            this.tpReports.Key = "tpReports";
            this.tpReports.Location = new System.Drawing.Point(1, 22);
            this.tpReports.Name = "tpReports";
            this.tpReports.Size = new System.Drawing.Size(522, 324);
            this.tpReports.TabIndex = 9;
            this.tpReports.Text = "<Reports>";
            // 
            // gbxReports
            // 
            this.gbxReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxReports.BackColor = System.Drawing.Color.Transparent;
            this.gbxReports.Controls.Add(this.btnLoadReports);
            this.gbxReports.Controls.Add(this.lvReports);
            this.gbxReports.Controls.Add(this.chkSelectionActivated);
            this.gbxReports.Location = new System.Drawing.Point(4, 7);
            this.gbxReports.Name = "gbxReports";
            this.gbxReports.Size = new System.Drawing.Size(515, 307);
            this.gbxReports.TabIndex = 0;
            this.gbxReports.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnLoadReports
            // 
            this.btnLoadReports.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLoadReports.Location = new System.Drawing.Point(123, 61);
            this.btnLoadReports.Name = "btnLoadReports";
            this.btnLoadReports.Size = new System.Drawing.Size(270, 35);
            this.btnLoadReports.TabIndex = 2;
            this.btnLoadReports.Text = "<LoadReports>";
            this.btnLoadReports.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnLoadReports.Click += new System.EventHandler(this.btnLoadReports_Click);
            // 
            // lvReports
            // 
            this.lvReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvReports.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvReports.CheckBoxes = true;
            this.lvReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chReportName,
            this.chReportInfo});
            this.lvReports.FullRowSelect = true;
            this.lvReports.Location = new System.Drawing.Point(23, 111);
            this.lvReports.MultiSelect = false;
            this.lvReports.Name = "lvReports";
            this.lvReports.Size = new System.Drawing.Size(470, 181);
            this.lvReports.TabIndex = 1;
            this.lvReports.UseCompatibleStateImageBehavior = false;
            this.lvReports.View = System.Windows.Forms.View.Details;
            // 
            // chReportName
            // 
            this.chReportName.Text = "<ReportName>";
            this.chReportName.Width = 200;
            // 
            // chReportInfo
            // 
            this.chReportInfo.Text = "<ReportInfo>";
            this.chReportInfo.Width = 250;
            // 
            // chkSelectionActivated
            // 
            this.chkSelectionActivated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectionActivated.Location = new System.Drawing.Point(23, 24);
            this.chkSelectionActivated.Name = "chkSelectionActivated";
            this.chkSelectionActivated.Size = new System.Drawing.Size(456, 17);
            this.chkSelectionActivated.TabIndex = 0;
            this.chkSelectionActivated.Text = "<Reports selection>";
            this.chkSelectionActivated.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.chkSelectionActivated.CheckedChanged += new System.EventHandler(this.chkSelectionActivated_CheckedChanged);
            // 
            // tpVariables
            // 
            this.tpVariables.Controls.Add(this.pgVariables);
            this.tpVariables.Controls.Add(this.lblVariables);
            this.tpVariables.Key = "tpVariables";
            this.tpVariables.Location = new System.Drawing.Point(1, 22);
            this.tpVariables.Name = "tpVariables";
            this.tpVariables.Size = new System.Drawing.Size(522, 324);
            this.tpVariables.TabIndex = 10;
            this.tpVariables.Text = "<Bo Variables>";
            // 
            // pgVariables
            // 
            this.pgVariables.CopiedTable = null;
            this.pgVariables.CurrentTable = ((Mitanor.MelnoRen.PaseoObjects.Table)(resources.GetObject("pgVariables.CurrentTable")));
            this.pgVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgVariables.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pgVariables.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.pgVariables.Location = new System.Drawing.Point(0, 25);
            this.pgVariables.Name = "PaseoParametersGrid";
            this.pgVariables.ShowNavigationTreeview = false;
            this.pgVariables.Size = new System.Drawing.Size(522, 299);
            this.pgVariables.TabIndex = 0;
            // 
            // lblVariables
            // 
            this.lblVariables.BackColor = System.Drawing.Color.Transparent;
            this.lblVariables.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVariables.Location = new System.Drawing.Point(0, 0);
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblVariables.Size = new System.Drawing.Size(522, 25);
            this.lblVariables.TabIndex = 1;
            this.lblVariables.Text = "<Select BO Variables>";
            this.lblVariables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBusinessObjectsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 673);
            this.Name = "frmBusinessObjectsBase";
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxReport)).EndInit();
            this.gbxReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxConnection)).EndInit();
            this.gbxConnection.ResumeLayout(false);
            this.tpReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxReports)).EndInit();
            this.gbxReports.ResumeLayout(false);
            this.tpVariables.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtDocument;
        private Janus.Windows.EditControls.UIGroupBox gbxReport;
        private Janus.Windows.EditControls.UIGroupBox gbxConnection;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtDomain;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtPassword;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtLogin;
        private Janus.Windows.EditControls.UICheckBox chkRefreshDocument;
        private Janus.Windows.EditControls.UICheckBox chkOffline;
        private Janus.Windows.UI.Tab.UITabPage tpReports;
        private Janus.Windows.EditControls.UIGroupBox gbxReports;
        protected System.Windows.Forms.ListView lvReports;
        protected Janus.Windows.EditControls.UICheckBox chkSelectionActivated;
        protected Janus.Windows.EditControls.UIButton btnLoadReports;
        private System.Windows.Forms.ColumnHeader chReportName;
        private System.Windows.Forms.ColumnHeader chReportInfo;
        private Janus.Windows.UI.Tab.UITabPage tpVariables;
        private Mitanor.Controls.PaseoUserControls.PaseoParametersGrid pgVariables;
        private System.Windows.Forms.Label lblVariables;
    }
}
