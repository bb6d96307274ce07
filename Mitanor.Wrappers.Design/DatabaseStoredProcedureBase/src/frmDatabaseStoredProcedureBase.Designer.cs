using Mitanor.Controls.PaseoUserControls;

namespace Mitanor.Wrappers.Design
{
    partial class frmDatabaseStoredProcedureBase
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tpStoredProcedure = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxStoredProcedureParameters = new Janus.Windows.EditControls.UIGroupBox();
            this.lvStoredProcedureParameterManager = new Mitanor.Wrappers.Design.PaseoStoredProcedureParametersManager();
            this.gbxStoredProcedure = new Janus.Windows.EditControls.UIGroupBox();
            this.cbxStoredProcedureList = new Janus.Windows.EditControls.UIComboBox();
            this.btnLoadStoredProcedureList = new Janus.Windows.EditControls.UIButton();
            this.uiPanelMenuContainer.SuspendLayout();
            this.uiPanelParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
            this.uiTabWrapper.SuspendLayout();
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
            this.tpStoredProcedure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxStoredProcedureParameters)).BeginInit();
            this.gbxStoredProcedureParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxStoredProcedure)).BeginInit();
            this.gbxStoredProcedure.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDatabaseServerPort
            // 
            this.txtDatabaseServerPort.Caption = "Port";
            // 
            // cbxDatabaseServerName
            // 
            this.cbxDatabaseServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDatabaseServerName.BackColor = System.Drawing.Color.Transparent;
            this.cbxDatabaseServerName.Caption = "Serveur";
            this.cbxDatabaseServerName.CommonDialogTitleRessourceKey = null;
            this.cbxDatabaseServerName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxDatabaseServerName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxDatabaseServerName.InitialDirectory = null;
            this.cbxDatabaseServerName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxDatabaseServerName.Location = new System.Drawing.Point(6, 104);
            this.cbxDatabaseServerName.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxDatabaseServerName.Name = "cbxDatabaseServerName";
            this.cbxDatabaseServerName.ShowEllipsisButton = false;
            this.cbxDatabaseServerName.Size = new System.Drawing.Size(429, 21);
            this.cbxDatabaseServerName.TabIndex = 0;
            // 
            // txtDefaultDatabaseName
            // 
            this.txtDefaultDatabaseName.Caption = "Nom de la Base de données";
            // 
            // rdbUseConnectionParameters
            // 
            this.rdbUseConnectionParameters.Text = "Paramètres de connexion";
            // 
            // rdbUseConnectionString
            // 
            this.rdbUseConnectionString.Text = "Chaîne de connexion";
            // 
            // cbxAuthenticationMode
            // 
            this.cbxAuthenticationMode.BackColor = System.Drawing.Color.Transparent;
            this.cbxAuthenticationMode.Caption = "";
            this.cbxAuthenticationMode.CaptionWidth = 0;
            this.cbxAuthenticationMode.CommonDialogTitleRessourceKey = null;
            this.cbxAuthenticationMode.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxAuthenticationMode.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxAuthenticationMode.InitialDirectory = null;
            this.cbxAuthenticationMode.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxAuthenticationMode.Location = new System.Drawing.Point(101, 20);
            this.cbxAuthenticationMode.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxAuthenticationMode.Name = "cbxAuthenticationMode";
            this.cbxAuthenticationMode.ShowEllipsisButton = false;
            this.cbxAuthenticationMode.Size = new System.Drawing.Size(334, 21);
            this.cbxAuthenticationMode.TabIndex = 1;
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpStoredProcedure);
            this.uiTabWrapper.ShowTabs = true;
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpStoredProcedure});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpStoredProcedure, 0);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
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
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            // 
            // paseoRulesSelector
            // 
            this.paseoRulesSelector.Size = new System.Drawing.Size(522, 251);
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(0, 251);
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // tpStoredProcedure
            // 
            this.tpStoredProcedure.Controls.Add(this.gbxStoredProcedureParameters);
            this.tpStoredProcedure.Controls.Add(this.gbxStoredProcedure);
            this.tpStoredProcedure.Key = "tpStoredProcedure";
            this.tpStoredProcedure.Location = new System.Drawing.Point(1, 22);
            this.tpStoredProcedure.Name = "tpStoredProcedure";
            this.tpStoredProcedure.Size = new System.Drawing.Size(522, 317);
            this.tpStoredProcedure.TabIndex = 10;
            this.tpStoredProcedure.Text = "<Stored Procedure>";
            // 
            // gbxStoredProcedureParameters
            // 
            this.gbxStoredProcedureParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxStoredProcedureParameters.BackColor = System.Drawing.Color.Transparent;
            this.gbxStoredProcedureParameters.Controls.Add(this.lvStoredProcedureParameterManager);
            this.gbxStoredProcedureParameters.Location = new System.Drawing.Point(2, 61);
            this.gbxStoredProcedureParameters.Name = "gbxStoredProcedureParameters";
            this.gbxStoredProcedureParameters.Size = new System.Drawing.Size(518, 251);
            this.gbxStoredProcedureParameters.TabIndex = 1;
            this.gbxStoredProcedureParameters.Text = "<Stored Procedure Parameters>";
            this.gbxStoredProcedureParameters.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // lvStoredProcedureParameterManager
            // 
            this.lvStoredProcedureParameterManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvStoredProcedureParameterManager.Location = new System.Drawing.Point(7, 20);
            this.lvStoredProcedureParameterManager.Name = "lvStoredProcedureParameterManager";
            this.lvStoredProcedureParameterManager.Size = new System.Drawing.Size(505, 225);
            this.lvStoredProcedureParameterManager.TabIndex = 0;
            // 
            // gbxStoredProcedure
            // 
            this.gbxStoredProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxStoredProcedure.BackColor = System.Drawing.Color.Transparent;
            this.gbxStoredProcedure.Controls.Add(this.cbxStoredProcedureList);
            this.gbxStoredProcedure.Controls.Add(this.btnLoadStoredProcedureList);
            this.gbxStoredProcedure.Location = new System.Drawing.Point(3, 3);
            this.gbxStoredProcedure.Name = "gbxStoredProcedure";
            this.gbxStoredProcedure.Size = new System.Drawing.Size(516, 57);
            this.gbxStoredProcedure.TabIndex = 0;
            this.gbxStoredProcedure.Text = "<Stored Procedure>";
            this.gbxStoredProcedure.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cbxStoredProcedureList
            // 
            this.cbxStoredProcedureList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxStoredProcedureList.Location = new System.Drawing.Point(6, 23);
            this.cbxStoredProcedureList.Name = "cbxStoredProcedureList";
            this.cbxStoredProcedureList.Size = new System.Drawing.Size(394, 21);
            this.cbxStoredProcedureList.TabIndex = 2;
            this.cbxStoredProcedureList.SelectedIndexChanged += new System.EventHandler(this.cbxStoredProcedureList_SelectedIndexChanged);
            this.cbxStoredProcedureList.TextChanged += new System.EventHandler(this.cbxStoredProcedureList_TextChanged);
            // 
            // btnLoadStoredProcedureList
            // 
            this.btnLoadStoredProcedureList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadStoredProcedureList.Location = new System.Drawing.Point(406, 21);
            this.btnLoadStoredProcedureList.Name = "btnLoadStoredProcedureList";
            this.btnLoadStoredProcedureList.Size = new System.Drawing.Size(103, 23);
            this.btnLoadStoredProcedureList.TabIndex = 1;
            this.btnLoadStoredProcedureList.Text = "<Load>";
            this.btnLoadStoredProcedureList.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnLoadStoredProcedureList.Click += new System.EventHandler(this.btnLoadStoredProcedureList_Click);
            // 
            // frmDatabaseStoredProcedureBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmDatabaseStoredProcedureBase";
            this.uiPanelMenuContainer.ResumeLayout(false);
            this.uiPanelParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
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
            this.tpStoredProcedure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxStoredProcedureParameters)).EndInit();
            this.gbxStoredProcedureParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxStoredProcedure)).EndInit();
            this.gbxStoredProcedure.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.UI.Tab.UITabPage tpStoredProcedure;
        private Janus.Windows.EditControls.UIGroupBox gbxStoredProcedure;
        private Janus.Windows.EditControls.UIGroupBox gbxStoredProcedureParameters;
        private PaseoStoredProcedureParametersManager lvStoredProcedureParameterManager;
        private Janus.Windows.EditControls.UIButton btnLoadStoredProcedureList;
        private Janus.Windows.EditControls.UIComboBox cbxStoredProcedureList;
    }
}
