#pragma warning disable 1591 // Disables the xml comments warnings

namespace Mitanor.Wrappers.Design 
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.InteropServices;
    using Janus.Windows.EditControls;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using Janus.Windows.UI;
    using Janus.Windows.UI.CommandBars;
    using Janus.Windows.UI.Dock;
    using Janus.Windows.UI.StatusBar;
    using Janus.Windows.UI.Tab;
    using Janus.Windows.ButtonBar;

    using Mitanor.Controls.CommonForms;
    using Mitanor.Controls.Interfaces;
    using Mitanor.Controls.PaseoUserControls;
    using Mitanor.Controls.EditBox;
    using Mitanor.Controls.ComboBox;


    using Mitanor.MelnoRen;
    using Mitanor.MelnoRen.ToolBox;
    using Mitanor.MelnoRen.PaseoObjects;

    using Mitanor.Controls.EditBox.Advanced;
    using Mitanor.MelnoRen.Interfaces;
    using Mitanor.Controls.Buttons;

    using Mitanor.MelnoRen.PaseoComponents;
	
	using Mitanor.Wrappers.Runtime;
    
    /// <summary>
    /// frmExecutionCommandSSH
    /// </summary>
    public partial class frmExecutionCommandSSH : frmExecutionCommandTelnet {
        
        /// <summary>
        /// frmExecutionCommandSSH
        /// </summary>
        public const string WRAPPER_ID="aa5c0bb4-3b89-4661-8690-7679ff5a0540";
        
        /// <summary>
        /// frmExecutionCommandSSH
        /// </summary>
        public const string TREE_NODE_PROXY="Proxy";
        
        /// <summary>
        /// frmExecutionCommandSSH
        /// </summary>
        public const string TREE_NODE_ATHENTIFICATION="Authentification";
        
        /// <summary>
        /// frmExecutionCommandSSH
        /// </summary>
        public const string TREE_NODE_ADVANCED_PARAMETERS="AdvancedParameters";
		
        /// <summary>
        /// frmExecutionCommandSSH
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region   frmExecutionCommandSSH Designer generated code

        /// <summary>
        /// frmExecutionCommandSSH
        /// </summary>
        public frmExecutionCommandSSH()
			: base() 
        {

            // Required for Windows Form Designer support
            //
            componentID=new Guid(WRAPPER_ID);
            this.MinimumSize=this.Size;
            this.InitializeComponent();
            base.RegisterICommandUser(
	            this.txtProxyHost,
	            this.txtProxyPort,
	            this.txtProxyLogin,
	            this.txtProxyPassword,
	            this.txtAuthentificationPassword,
	            this.txtAuthentificationPrivateKey,
	            this.txtAuthentificationPassphrase);
			//------------
            state=TaskState.Created;

        }
        #endregion
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) 
		{ 
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tpProxy = new Janus.Windows.UI.Tab.UITabPage();
            this.txtProxyPassword = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtProxyLogin = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkProxySecured = new Janus.Windows.EditControls.UICheckBox();
            this.txtProxyPort = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtProxyHost = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkProxy = new Janus.Windows.EditControls.UICheckBox();
            this.tpAuthentification = new Janus.Windows.UI.Tab.UITabPage();
            this.txtAuthentificationPassphrase = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkAuthentificationPassPhrase = new Janus.Windows.EditControls.UICheckBox();
            this.txtAuthentificationPrivateKey = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkAuthentificationPrivateKey = new Janus.Windows.EditControls.UICheckBox();
            this.txtAuthentificationPassword = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkAuthentificationPassword = new Janus.Windows.EditControls.UICheckBox();
            this.tpAdvancedParameters = new Janus.Windows.UI.Tab.UITabPage();
            this.chkAllocationPTY = new Janus.Windows.EditControls.UICheckBox();
            this.cbxSSHEncryption = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.cbxSSHVersion = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.tpOptions.SuspendLayout();
            this.tpCommands.SuspendLayout();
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
            this.tpProxy.SuspendLayout();
            this.tpAuthentification.SuspendLayout();
            this.tpAdvancedParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkCommandPrompt
            // 
            this.chkCommandPrompt.Text = "Use command prompt";
            // 
            // txtCommandPrompt
            // 
            this.txtCommandPrompt.Caption = "Command prompt";
            // 
            // chkAbortOnTimeout
            // 
            this.chkAbortOnTimeout.Text = "Abort on timeout";
            // 
            // tpCommands
            // 
            this.tpCommands.Text = "Options";
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.Text = "Gestionnaire de Variables";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpProxy);
            this.uiTabWrapper.Controls.Add(this.tpAuthentification);
            this.uiTabWrapper.Controls.Add(this.tpAdvancedParameters);
            this.uiTabWrapper.ShowTabs = true;
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpProxy,
            this.tpAuthentification,
            this.tpAdvancedParameters});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpAdvancedParameters, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpAuthentification, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpProxy, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpOptions, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpCommands, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Location = new System.Drawing.Point(1, 22);
            this.tpSettings.Size = new System.Drawing.Size(522, 317);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Inner, Janus.Windows.UI.Dock.PanelDockStyle.Fill, false, new System.Drawing.Size(726, 160), true);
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
            this.chkIncludeTreatmentResultsInLog.Text = "Ajouter au log Sysarel";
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
            this.txtMaxItemsToProcess.Caption = "Nombre maximum d\'éléments à traiter";
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // tpProxy
            // 
            this.tpProxy.Controls.Add(this.txtProxyPassword);
            this.tpProxy.Controls.Add(this.txtProxyLogin);
            this.tpProxy.Controls.Add(this.chkProxySecured);
            this.tpProxy.Controls.Add(this.txtProxyPort);
            this.tpProxy.Controls.Add(this.txtProxyHost);
            this.tpProxy.Controls.Add(this.chkProxy);
            this.tpProxy.Key = "tpProxy";
            this.tpProxy.Location = new System.Drawing.Point(1, 22);
            this.tpProxy.Name = "tpProxy";
            this.tpProxy.Size = new System.Drawing.Size(522, 317);
            this.tpProxy.TabIndex = 12;
            this.tpProxy.Text = "<Proxy>";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProxyPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtProxyPassword.Behavior = Mitanor.Controls.PaseoUserControls.FormulaBehavior.Password;
            this.txtProxyPassword.Caption = "<Password>";
            this.txtProxyPassword.CommonDialogTitleRessourceKey = null;
            this.txtProxyPassword.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtProxyPassword.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtProxyPassword.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtProxyPassword.InitialDirectory = null;
            this.txtProxyPassword.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtProxyPassword.Location = new System.Drawing.Point(70, 157);
            this.txtProxyPassword.MaxLength = 32767;
            this.txtProxyPassword.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtProxyPassword.MultiLine = false;
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.SelectedText = "";
            this.txtProxyPassword.SelectionLength = 0;
            this.txtProxyPassword.SelectionStart = 0;
            this.txtProxyPassword.ShowEllipsisButton = false;
            this.txtProxyPassword.Size = new System.Drawing.Size(445, 21);
            this.txtProxyPassword.TabIndex = 5;
            // 
            // txtProxyLogin
            // 
            this.txtProxyLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProxyLogin.BackColor = System.Drawing.Color.Transparent;
            this.txtProxyLogin.Caption = "<Login>";
            this.txtProxyLogin.CommonDialogTitleRessourceKey = null;
            this.txtProxyLogin.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtProxyLogin.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtProxyLogin.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtProxyLogin.InitialDirectory = null;
            this.txtProxyLogin.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtProxyLogin.Location = new System.Drawing.Point(70, 128);
            this.txtProxyLogin.MaxLength = 32767;
            this.txtProxyLogin.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtProxyLogin.MultiLine = false;
            this.txtProxyLogin.Name = "txtProxyLogin";
            this.txtProxyLogin.PasswordChar = '\0';
            this.txtProxyLogin.SelectedText = "";
            this.txtProxyLogin.SelectionLength = 0;
            this.txtProxyLogin.SelectionStart = 0;
            this.txtProxyLogin.ShowEllipsisButton = false;
            this.txtProxyLogin.Size = new System.Drawing.Size(445, 21);
            this.txtProxyLogin.TabIndex = 4;
            // 
            // chkProxySecured
            // 
            this.chkProxySecured.BackColor = System.Drawing.Color.Transparent;
            this.chkProxySecured.Checked = true;
            this.chkProxySecured.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProxySecured.Location = new System.Drawing.Point(22, 99);
            this.chkProxySecured.Name = "chkProxySecured";
            this.chkProxySecured.Size = new System.Drawing.Size(493, 23);
            this.chkProxySecured.TabIndex = 3;
            this.chkProxySecured.Text = "<Secured>";
            this.chkProxySecured.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.chkProxySecured.CheckedChanged += new System.EventHandler(this.chkProxySecured_CheckedChanged);
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProxyPort.BackColor = System.Drawing.Color.Transparent;
            this.txtProxyPort.Caption = "<Port>";
            this.txtProxyPort.CommonDialogTitleRessourceKey = null;
            this.txtProxyPort.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtProxyPort.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtProxyPort.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtProxyPort.InitialDirectory = null;
            this.txtProxyPort.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtProxyPort.Location = new System.Drawing.Point(22, 59);
            this.txtProxyPort.MaxLength = 32767;
            this.txtProxyPort.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtProxyPort.MultiLine = false;
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.PasswordChar = '\0';
            this.txtProxyPort.SelectedText = "";
            this.txtProxyPort.SelectionLength = 0;
            this.txtProxyPort.SelectionStart = 0;
            this.txtProxyPort.ShowEllipsisButton = false;
            this.txtProxyPort.Size = new System.Drawing.Size(493, 21);
            this.txtProxyPort.TabIndex = 2;
            // 
            // txtProxyHost
            // 
            this.txtProxyHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProxyHost.BackColor = System.Drawing.Color.Transparent;
            this.txtProxyHost.Caption = "<Host>";
            this.txtProxyHost.CommonDialogTitleRessourceKey = null;
            this.txtProxyHost.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtProxyHost.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtProxyHost.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtProxyHost.InitialDirectory = null;
            this.txtProxyHost.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtProxyHost.Location = new System.Drawing.Point(22, 32);
            this.txtProxyHost.MaxLength = 32767;
            this.txtProxyHost.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtProxyHost.MultiLine = false;
            this.txtProxyHost.Name = "txtProxyHost";
            this.txtProxyHost.PasswordChar = '\0';
            this.txtProxyHost.SelectedText = "";
            this.txtProxyHost.SelectionLength = 0;
            this.txtProxyHost.SelectionStart = 0;
            this.txtProxyHost.ShowEllipsisButton = false;
            this.txtProxyHost.Size = new System.Drawing.Size(493, 21);
            this.txtProxyHost.TabIndex = 1;
            // 
            // chkProxy
            // 
            this.chkProxy.BackColor = System.Drawing.Color.Transparent;
            this.chkProxy.Checked = true;
            this.chkProxy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProxy.Location = new System.Drawing.Point(4, 3);
            this.chkProxy.Name = "chkProxy";
            this.chkProxy.Size = new System.Drawing.Size(511, 23);
            this.chkProxy.TabIndex = 0;
            this.chkProxy.Text = "<Use Proxy>";
            this.chkProxy.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.chkProxy.CheckedChanged += new System.EventHandler(this.chkProxy_CheckedChanged);
            // 
            // tpAuthentification
            // 
            this.tpAuthentification.Controls.Add(this.txtAuthentificationPassphrase);
            this.tpAuthentification.Controls.Add(this.chkAuthentificationPassPhrase);
            this.tpAuthentification.Controls.Add(this.txtAuthentificationPrivateKey);
            this.tpAuthentification.Controls.Add(this.chkAuthentificationPrivateKey);
            this.tpAuthentification.Controls.Add(this.txtAuthentificationPassword);
            this.tpAuthentification.Controls.Add(this.chkAuthentificationPassword);
            this.tpAuthentification.Key = "tpAuthentification";
            this.tpAuthentification.Location = new System.Drawing.Point(1, 22);
            this.tpAuthentification.Name = "tpAuthentification";
            this.tpAuthentification.Size = new System.Drawing.Size(522, 317);
            this.tpAuthentification.TabIndex = 13;
            this.tpAuthentification.Text = "<Authentification>";
            // 
            // txtAuthentificationPassphrase
            // 
            this.txtAuthentificationPassphrase.BackColor = System.Drawing.Color.Transparent;
            this.txtAuthentificationPassphrase.Caption = "<Passphrase>";
            this.txtAuthentificationPassphrase.CommonDialogTitleRessourceKey = null;
            this.txtAuthentificationPassphrase.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtAuthentificationPassphrase.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtAuthentificationPassphrase.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtAuthentificationPassphrase.InitialDirectory = null;
            this.txtAuthentificationPassphrase.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtAuthentificationPassphrase.Location = new System.Drawing.Point(22, 181);
            this.txtAuthentificationPassphrase.MaxLength = 32767;
            this.txtAuthentificationPassphrase.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtAuthentificationPassphrase.MultiLine = false;
            this.txtAuthentificationPassphrase.Name = "txtAuthentificationPassphrase";
            this.txtAuthentificationPassphrase.PasswordChar = '\0';
            this.txtAuthentificationPassphrase.SelectedText = "";
            this.txtAuthentificationPassphrase.SelectionLength = 0;
            this.txtAuthentificationPassphrase.SelectionStart = 0;
            this.txtAuthentificationPassphrase.ShowEllipsisButton = false;
            this.txtAuthentificationPassphrase.Size = new System.Drawing.Size(493, 21);
            this.txtAuthentificationPassphrase.TabIndex = 5;
            // 
            // chkAuthentificationPassPhrase
            // 
            this.chkAuthentificationPassPhrase.BackColor = System.Drawing.Color.Transparent;
            this.chkAuthentificationPassPhrase.Checked = true;
            this.chkAuthentificationPassPhrase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuthentificationPassPhrase.Location = new System.Drawing.Point(4, 152);
            this.chkAuthentificationPassPhrase.Name = "chkAuthentificationPassPhrase";
            this.chkAuthentificationPassPhrase.Size = new System.Drawing.Size(511, 23);
            this.chkAuthentificationPassPhrase.TabIndex = 4;
            this.chkAuthentificationPassPhrase.Text = "<Use Passphrase>";
            this.chkAuthentificationPassPhrase.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.chkAuthentificationPassPhrase.CheckedChanged += new System.EventHandler(this.chkAuthentificationPassPhrase_CheckedChanged);
            // 
            // txtAuthentificationPrivateKey
            // 
            this.txtAuthentificationPrivateKey.BackColor = System.Drawing.Color.Transparent;
            this.txtAuthentificationPrivateKey.Caption = "<Private Key>";
            this.txtAuthentificationPrivateKey.CommonDialogTitleRessourceKey = null;
            this.txtAuthentificationPrivateKey.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtAuthentificationPrivateKey.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtAuthentificationPrivateKey.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtAuthentificationPrivateKey.InitialDirectory = null;
            this.txtAuthentificationPrivateKey.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtAuthentificationPrivateKey.Location = new System.Drawing.Point(22, 110);
            this.txtAuthentificationPrivateKey.MaxLength = 32767;
            this.txtAuthentificationPrivateKey.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtAuthentificationPrivateKey.MultiLine = false;
            this.txtAuthentificationPrivateKey.Name = "txtAuthentificationPrivateKey";
            this.txtAuthentificationPrivateKey.PasswordChar = '\0';
            this.txtAuthentificationPrivateKey.SelectedText = "";
            this.txtAuthentificationPrivateKey.SelectionLength = 0;
            this.txtAuthentificationPrivateKey.SelectionStart = 0;
            this.txtAuthentificationPrivateKey.Size = new System.Drawing.Size(493, 21);
            this.txtAuthentificationPrivateKey.TabIndex = 3;
            // 
            // chkAuthentificationPrivateKey
            // 
            this.chkAuthentificationPrivateKey.BackColor = System.Drawing.Color.Transparent;
            this.chkAuthentificationPrivateKey.Checked = true;
            this.chkAuthentificationPrivateKey.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuthentificationPrivateKey.Location = new System.Drawing.Point(4, 81);
            this.chkAuthentificationPrivateKey.Name = "chkAuthentificationPrivateKey";
            this.chkAuthentificationPrivateKey.Size = new System.Drawing.Size(511, 23);
            this.chkAuthentificationPrivateKey.TabIndex = 2;
            this.chkAuthentificationPrivateKey.Text = "<Use Private Key>";
            this.chkAuthentificationPrivateKey.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.chkAuthentificationPrivateKey.CheckedChanged += new System.EventHandler(this.chkAuthentificationPrivateKey_CheckedChanged);
            // 
            // txtAuthentificationPassword
            // 
            this.txtAuthentificationPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtAuthentificationPassword.Behavior = Mitanor.Controls.PaseoUserControls.FormulaBehavior.Password;
            this.txtAuthentificationPassword.Caption = "<Password>";
            this.txtAuthentificationPassword.CommonDialogTitleRessourceKey = null;
            this.txtAuthentificationPassword.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtAuthentificationPassword.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtAuthentificationPassword.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtAuthentificationPassword.InitialDirectory = null;
            this.txtAuthentificationPassword.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtAuthentificationPassword.Location = new System.Drawing.Point(22, 41);
            this.txtAuthentificationPassword.MaxLength = 32767;
            this.txtAuthentificationPassword.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtAuthentificationPassword.MultiLine = false;
            this.txtAuthentificationPassword.Name = "txtAuthentificationPassword";
            this.txtAuthentificationPassword.PasswordChar = '*';
            this.txtAuthentificationPassword.SelectedText = "";
            this.txtAuthentificationPassword.SelectionLength = 0;
            this.txtAuthentificationPassword.SelectionStart = 0;
            this.txtAuthentificationPassword.ShowEllipsisButton = false;
            this.txtAuthentificationPassword.Size = new System.Drawing.Size(493, 21);
            this.txtAuthentificationPassword.TabIndex = 1;
            // 
            // chkAuthentificationPassword
            // 
            this.chkAuthentificationPassword.BackColor = System.Drawing.Color.Transparent;
            this.chkAuthentificationPassword.Checked = true;
            this.chkAuthentificationPassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuthentificationPassword.Location = new System.Drawing.Point(4, 12);
            this.chkAuthentificationPassword.Name = "chkAuthentificationPassword";
            this.chkAuthentificationPassword.Size = new System.Drawing.Size(511, 23);
            this.chkAuthentificationPassword.TabIndex = 0;
            this.chkAuthentificationPassword.Text = "<Use Password>";
            this.chkAuthentificationPassword.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.chkAuthentificationPassword.CheckedChanged += new System.EventHandler(this.chkAuthentificationPassword_CheckedChanged);
            // 
            // tpAdvancedParameters
            // 
            this.tpAdvancedParameters.Controls.Add(this.chkAllocationPTY);
            this.tpAdvancedParameters.Controls.Add(this.cbxSSHEncryption);
            this.tpAdvancedParameters.Controls.Add(this.cbxSSHVersion);
            this.tpAdvancedParameters.Key = "tpAdvancedParameters";
            this.tpAdvancedParameters.Location = new System.Drawing.Point(1, 22);
            this.tpAdvancedParameters.Name = "tpAdvancedParameters";
            this.tpAdvancedParameters.Size = new System.Drawing.Size(522, 317);
            this.tpAdvancedParameters.TabIndex = 14;
            this.tpAdvancedParameters.Text = "<Advanced Parameters>";
            // 
            // chkAllocationPTY
            // 
            this.chkAllocationPTY.BackColor = System.Drawing.Color.Transparent;
            this.chkAllocationPTY.Location = new System.Drawing.Point(4, 78);
            this.chkAllocationPTY.Name = "chkAllocationPTY";
            this.chkAllocationPTY.Size = new System.Drawing.Size(511, 23);
            this.chkAllocationPTY.TabIndex = 2;
            this.chkAllocationPTY.Text = "<Allocation PTY>";
            this.chkAllocationPTY.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            // 
            // cbxSSHEncryption
            // 
            this.cbxSSHEncryption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSSHEncryption.BackColor = System.Drawing.Color.Transparent;
            this.cbxSSHEncryption.Caption = "<SSH Encryption>";
            this.cbxSSHEncryption.CommonDialogTitleRessourceKey = null;
            this.cbxSSHEncryption.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxSSHEncryption.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxSSHEncryption.InitialDirectory = null;
            this.cbxSSHEncryption.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxSSHEncryption.Location = new System.Drawing.Point(4, 42);
            this.cbxSSHEncryption.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxSSHEncryption.Name = "cbxSSHEncryption";
            this.cbxSSHEncryption.ShowEllipsisButton = false;
            this.cbxSSHEncryption.Size = new System.Drawing.Size(511, 21);
            this.cbxSSHEncryption.TabIndex = 1;
            // 
            // cbxSSHVersion
            // 
            this.cbxSSHVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSSHVersion.BackColor = System.Drawing.Color.Transparent;
            this.cbxSSHVersion.Caption = "<SSH Version>";
            this.cbxSSHVersion.CommonDialogTitleRessourceKey = null;
            this.cbxSSHVersion.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxSSHVersion.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxSSHVersion.InitialDirectory = null;
            this.cbxSSHVersion.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxSSHVersion.Location = new System.Drawing.Point(4, 15);
            this.cbxSSHVersion.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxSSHVersion.Name = "cbxSSHVersion";
            this.cbxSSHVersion.ShowEllipsisButton = false;
            this.cbxSSHVersion.Size = new System.Drawing.Size(511, 21);
            this.cbxSSHVersion.TabIndex = 0;
            // 
            // frmExecutionCommandSSH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmExecutionCommandSSH";
            this.tpOptions.ResumeLayout(false);
            this.tpCommands.ResumeLayout(false);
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
            this.tpProxy.ResumeLayout(false);
            this.tpAuthentification.ResumeLayout(false);
            this.tpAdvancedParameters.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private Janus.Windows.UI.Tab.UITabPage tpProxy;
        private Janus.Windows.EditControls.UICheckBox chkProxy;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtProxyPassword;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtProxyLogin;
        private Janus.Windows.EditControls.UICheckBox chkProxySecured;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtProxyPort;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtProxyHost;
        private Janus.Windows.UI.Tab.UITabPage tpAuthentification;
        private Janus.Windows.EditControls.UICheckBox chkAuthentificationPrivateKey;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtAuthentificationPassword;
        private Janus.Windows.EditControls.UICheckBox chkAuthentificationPassword;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtAuthentificationPrivateKey;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtAuthentificationPassphrase;
        private Janus.Windows.EditControls.UICheckBox chkAuthentificationPassPhrase;
        private Janus.Windows.UI.Tab.UITabPage tpAdvancedParameters;
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxSSHVersion;
        private Janus.Windows.EditControls.UICheckBox chkAllocationPTY;
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxSSHEncryption;
    }
}

#pragma warning restore 1591 // Restores the warnings
