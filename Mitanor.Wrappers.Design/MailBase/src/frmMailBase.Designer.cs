using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.GridEX;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.ListView;
using Mitanor.Controls.TreeView;
using Mitanor.Controls.PaseoUserControls.Rules;
using Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
	#region frmMailBase

	public partial class frmMailBase
	{
		#region Designer

		private System.ComponentModel.IContainer components = null;
		private Janus.Windows.EditControls.UIGroupBox gbxServerParameters;
		private Janus.Windows.EditControls.UIGroupBox gbxAuthentication;
		protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtTimeout;
		protected Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoServerConnection uctHost;
		protected Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection uctAuthentication;
		private Janus.Windows.UI.Tab.UITabPage tpSaveMail;
		private Janus.Windows.EditControls.UIGroupBox gbxSaveMailParameters;
		private Janus.Windows.EditControls.UIComboBox cbxSaveMethod;
		private System.Windows.Forms.Label lblSaveMethod;
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtRootDirectoryDestination;
		private Janus.Windows.EditControls.UICheckBox chkGetAttachment;
		private Janus.Windows.EditControls.UICheckBox chkGetBody;
		private Janus.Windows.EditControls.UICheckBox chkDeleteFromServer;
		private System.Windows.Forms.Label lblRootDestinationDirectory;
		private Janus.Windows.EditControls.UIComboBox cbxUseSSL;
		private System.Windows.Forms.Label lblUseSSL;
		private Janus.Windows.EditControls.UICheckBox chkUseSPA;

		private void InitializeComponent()
		{
			this.gbxServerParameters = new Janus.Windows.EditControls.UIGroupBox();
			this.chkUseSPA = new Janus.Windows.EditControls.UICheckBox();
			this.cbxUseSSL = new Janus.Windows.EditControls.UIComboBox();
			this.lblUseSSL = new System.Windows.Forms.Label();
			this.txtTimeout = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.uctHost = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoServerConnection();
			this.gbxAuthentication = new Janus.Windows.EditControls.UIGroupBox();
			this.uctAuthentication = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection();
			this.tpSaveMail = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxSaveMailParameters = new Janus.Windows.EditControls.UIGroupBox();
			this.lblRootDestinationDirectory = new System.Windows.Forms.Label();
			this.chkDeleteFromServer = new Janus.Windows.EditControls.UICheckBox();
			this.txtRootDirectoryDestination = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			this.chkGetAttachment = new Janus.Windows.EditControls.UICheckBox();
			this.chkGetBody = new Janus.Windows.EditControls.UICheckBox();
			this.cbxSaveMethod = new Janus.Windows.EditControls.UIComboBox();
			this.lblSaveMethod = new System.Windows.Forms.Label();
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
			((System.ComponentModel.ISupportInitialize)(this.gbxServerParameters)).BeginInit();
			this.gbxServerParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxAuthentication)).BeginInit();
			this.gbxAuthentication.SuspendLayout();
			this.tpSaveMail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxSaveMailParameters)).BeginInit();
			this.gbxSaveMailParameters.SuspendLayout();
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
			this.uiTabWrapper.Controls.Add(this.tpSaveMail);
			this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpSaveMail});
			this.uiTabWrapper.Controls.SetChildIndex(this.tpSaveMail, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
			this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
			// 
			// tpSettings
			// 
			this.tpSettings.Controls.Add(this.gbxAuthentication);
			this.tpSettings.Controls.Add(this.gbxServerParameters);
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
			this.uiPanelTables.Text = "Gestionnaire de tables";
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
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.LeftRight, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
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
			this.executionTester.Title = "Test d\'exécution";
			// 
			// paseoOutputMapper
			// 
			this.paseoOutputMapper.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
			this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Formula;
			this.paseoOutputMapper.IsActive = false;
			this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
			this.paseoOutputMapper.Name = "paseoOutputMapper";
			this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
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
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
			// 
			// gbxServerParameters
			// 
			this.gbxServerParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxServerParameters.BackColor = System.Drawing.Color.Transparent;
			this.gbxServerParameters.Controls.Add(this.chkUseSPA);
			this.gbxServerParameters.Controls.Add(this.cbxUseSSL);
			this.gbxServerParameters.Controls.Add(this.lblUseSSL);
			this.gbxServerParameters.Controls.Add(this.txtTimeout);
			this.gbxServerParameters.Controls.Add(this.uctHost);
			this.gbxServerParameters.Location = new System.Drawing.Point(4, 4);
			this.gbxServerParameters.Name = "gbxServerParameters";
			this.gbxServerParameters.Size = new System.Drawing.Size(515, 169);
			this.gbxServerParameters.TabIndex = 0;
			this.gbxServerParameters.Text = "<Server Parameters>";
			this.gbxServerParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// chkUseSPA
			// 
			this.chkUseSPA.Enabled = false;
			this.chkUseSPA.Location = new System.Drawing.Point(130, 132);
			this.chkUseSPA.Name = "chkUseSPA";
			this.chkUseSPA.Size = new System.Drawing.Size(200, 20);
			this.chkUseSPA.TabIndex = 5;
			this.chkUseSPA.Text = "<Use SPA>";
			this.chkUseSPA.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.chkUseSPA.Visible = false;
			// 
			// cbxUseSSL
			// 
			this.cbxUseSSL.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cbxUseSSL.Location = new System.Drawing.Point(130, 105);
			this.cbxUseSSL.Name = "cbxUseSSL";
			this.cbxUseSSL.Size = new System.Drawing.Size(180, 21);
			this.cbxUseSSL.TabIndex = 4;
			this.cbxUseSSL.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.cbxUseSSL.Visible = false;
			// 
			// lblUseSSL
			// 
			this.lblUseSSL.Location = new System.Drawing.Point(6, 106);
			this.lblUseSSL.Name = "lblUseSSL";
			this.lblUseSSL.Size = new System.Drawing.Size(118, 21);
			this.lblUseSSL.TabIndex = 3;
			this.lblUseSSL.Text = "<Use SSL>";
			this.lblUseSSL.Visible = false;
			// 
			// txtTimeout
			// 
			this.txtTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTimeout.BackColor = System.Drawing.Color.Transparent;
			this.txtTimeout.Caption = "<Timeout>";
			this.txtTimeout.CommonDialogTitleRessourceKey = null;
			this.txtTimeout.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtTimeout.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.txtTimeout.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtTimeout.InitialDirectory = null;
			this.txtTimeout.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtTimeout.Location = new System.Drawing.Point(6, 76);
			this.txtTimeout.MaxLength = 32767;
			this.txtTimeout.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtTimeout.MultiLine = false;
			this.txtTimeout.Name = "txtTimeout";
			this.txtTimeout.PasswordChar = '\0';
			this.txtTimeout.SelectedText = "";
			this.txtTimeout.SelectionLength = 0;
			this.txtTimeout.SelectionStart = 0;
			this.txtTimeout.ShowEllipsisButton = false;
			this.txtTimeout.Size = new System.Drawing.Size(503, 21);
			this.txtTimeout.TabIndex = 2;
			// 
			// uctHost
			// 
			this.uctHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uctHost.BackColor = System.Drawing.Color.Transparent;
			this.uctHost.Hostname = "";
			this.uctHost.Location = new System.Drawing.Point(6, 20);
			this.uctHost.Name = "uctHost";
			this.uctHost.Port = "";
			this.uctHost.Size = new System.Drawing.Size(503, 50);
			this.uctHost.TabIndex = 0;
			// 
			// gbxAuthentication
			// 
			this.gbxAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxAuthentication.BackColor = System.Drawing.Color.Transparent;
			this.gbxAuthentication.Controls.Add(this.uctAuthentication);
			this.gbxAuthentication.Location = new System.Drawing.Point(4, 179);
			this.gbxAuthentication.Name = "gbxAuthentication";
			this.gbxAuthentication.Size = new System.Drawing.Size(515, 79);
			this.gbxAuthentication.TabIndex = 1;
			this.gbxAuthentication.Text = "<Authentication>";
			this.gbxAuthentication.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// uctAuthentication
			// 
			this.uctAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uctAuthentication.BackColor = System.Drawing.Color.Transparent;
			this.uctAuthentication.Location = new System.Drawing.Point(6, 20);
			this.uctAuthentication.Login = "";
			this.uctAuthentication.Name = "uctAuthentication";
			this.uctAuthentication.Password = "";
			this.uctAuthentication.Size = new System.Drawing.Size(503, 49);
			this.uctAuthentication.TabIndex = 0;
			// 
			// tpSaveMail
			// 
			this.tpSaveMail.Controls.Add(this.gbxSaveMailParameters);
			this.tpSaveMail.Key = "tpSaveMail";
			this.tpSaveMail.Location = new System.Drawing.Point(1, 22);
			this.tpSaveMail.Name = "tpSaveMail";
			this.tpSaveMail.Size = new System.Drawing.Size(522, 317);
			this.tpSaveMail.TabIndex = 9;
			this.tpSaveMail.Text = "<SaveMail>";
			// 
			// gbxSaveMailParameters
			// 
			this.gbxSaveMailParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxSaveMailParameters.BackColor = System.Drawing.Color.Transparent;
			this.gbxSaveMailParameters.Controls.Add(this.lblRootDestinationDirectory);
			this.gbxSaveMailParameters.Controls.Add(this.chkDeleteFromServer);
			this.gbxSaveMailParameters.Controls.Add(this.txtRootDirectoryDestination);
			this.gbxSaveMailParameters.Controls.Add(this.chkGetAttachment);
			this.gbxSaveMailParameters.Controls.Add(this.chkGetBody);
			this.gbxSaveMailParameters.Controls.Add(this.cbxSaveMethod);
			this.gbxSaveMailParameters.Controls.Add(this.lblSaveMethod);
			this.gbxSaveMailParameters.Location = new System.Drawing.Point(4, 3);
			this.gbxSaveMailParameters.Name = "gbxSaveMailParameters";
			this.gbxSaveMailParameters.Size = new System.Drawing.Size(515, 163);
			this.gbxSaveMailParameters.TabIndex = 0;
			this.gbxSaveMailParameters.Text = "<Save Mail Parameters>";
			this.gbxSaveMailParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// lblRootDestinationDirectory
			// 
			this.lblRootDestinationDirectory.Location = new System.Drawing.Point(3, 102);
			this.lblRootDestinationDirectory.Name = "lblRootDestinationDirectory";
			this.lblRootDestinationDirectory.Size = new System.Drawing.Size(121, 41);
			this.lblRootDestinationDirectory.TabIndex = 6;
			this.lblRootDestinationDirectory.Text = "<Root Destination Directory>";
			// 
			// chkDeleteFromServer
			// 
			this.chkDeleteFromServer.Location = new System.Drawing.Point(130, 129);
			this.chkDeleteFromServer.Name = "chkDeleteFromServer";
			this.chkDeleteFromServer.Size = new System.Drawing.Size(251, 18);
			this.chkDeleteFromServer.TabIndex = 5;
			this.chkDeleteFromServer.Text = "<Delete from server>";
			this.chkDeleteFromServer.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// txtRootDirectoryDestination
			// 
			this.txtRootDirectoryDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtRootDirectoryDestination.BackColor = System.Drawing.Color.Transparent;
			this.txtRootDirectoryDestination.Caption = "<Root destination directory>";
			this.txtRootDirectoryDestination.CommonDialogTitleRessourceKey = null;
			this.txtRootDirectoryDestination.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
			this.txtRootDirectoryDestination.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.txtRootDirectoryDestination.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtRootDirectoryDestination.InitialDirectory = null;
			this.txtRootDirectoryDestination.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtRootDirectoryDestination.Location = new System.Drawing.Point(130, 102);
			this.txtRootDirectoryDestination.MaxLength = 32767;
			this.txtRootDirectoryDestination.MinimumSize = new System.Drawing.Size(100, 21);
			this.txtRootDirectoryDestination.MultiLine = false;
			this.txtRootDirectoryDestination.Name = "txtRootDirectoryDestination";
			this.txtRootDirectoryDestination.PasswordChar = '\0';
			this.txtRootDirectoryDestination.SelectedText = "";
			this.txtRootDirectoryDestination.SelectionLength = 0;
			this.txtRootDirectoryDestination.SelectionStart = 0;
			this.txtRootDirectoryDestination.ShowCaption = false;
			this.txtRootDirectoryDestination.Size = new System.Drawing.Size(332, 21);
			this.txtRootDirectoryDestination.TabIndex = 4;
			// 
			// chkGetAttachment
			// 
			this.chkGetAttachment.Location = new System.Drawing.Point(130, 73);
			this.chkGetAttachment.Name = "chkGetAttachment";
			this.chkGetAttachment.Size = new System.Drawing.Size(251, 18);
			this.chkGetAttachment.TabIndex = 3;
			this.chkGetAttachment.Text = "<Get attachment>";
			this.chkGetAttachment.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// chkGetBody
			// 
			this.chkGetBody.Location = new System.Drawing.Point(130, 44);
			this.chkGetBody.Name = "chkGetBody";
			this.chkGetBody.Size = new System.Drawing.Size(251, 18);
			this.chkGetBody.TabIndex = 2;
			this.chkGetBody.Text = "<Get body>";
			this.chkGetBody.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// cbxSaveMethod
			// 
			this.cbxSaveMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbxSaveMethod.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cbxSaveMethod.Location = new System.Drawing.Point(130, 19);
			this.cbxSaveMethod.Name = "cbxSaveMethod";
			this.cbxSaveMethod.Size = new System.Drawing.Size(332, 21);
			this.cbxSaveMethod.TabIndex = 1;
			this.cbxSaveMethod.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.cbxSaveMethod.SelectedIndexChanged += new System.EventHandler(this.cbxSaveMethod_SelectedIndexChanged);
			// 
			// lblSaveMethod
			// 
			this.lblSaveMethod.Location = new System.Drawing.Point(3, 23);
			this.lblSaveMethod.Name = "lblSaveMethod";
			this.lblSaveMethod.Size = new System.Drawing.Size(121, 30);
			this.lblSaveMethod.TabIndex = 0;
			this.lblSaveMethod.Text = "<Save method>";
			// 
			// frmMailBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 666);
			this.Name = "frmMailBase";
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
			((System.ComponentModel.ISupportInitialize)(this.gbxServerParameters)).EndInit();
			this.gbxServerParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxAuthentication)).EndInit();
			this.gbxAuthentication.ResumeLayout(false);
			this.tpSaveMail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxSaveMailParameters)).EndInit();
			this.gbxSaveMailParameters.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}

	#endregion

}
