/*
 * Designer form for a BCP import task, built on frmDatabaseBCPBase and inheriting its controls and
 * docking panels. The constructor sets the component identifier from WRAPPER_ID, records the
 * minimum size, then calls InitializeComponent, which relabels, repositions and docks those
 * inherited controls. It finally marks the form's state as Created. GetTask supplies a new import
 * task, and CheckEntries adds a required-object-name check on top of the base validation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen.PaseoComponents;
using Janus.Windows.UI.Dock;
using System.Drawing.Design;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.Buttons;
using System.IO;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Permet la gestion du wrapper d'import BCP
    /// </summary>
    public class frmDatabaseBCPImport : frmDatabaseBCPBase
    {
        #region Gestionnaire de composant PaseoStudio

        /// <summary>
        /// Identifie le composant PaseoStudio
        /// </summary>
        public const string WRAPPER_ID = "228e3b4a-914d-4c39-a4bb-6f02e6348eae";

        /// <summary>
        /// Le numéro de version du composant PaseoStudio
        /// </summary>
        private const string WRAPPER_VERSION = "1.0";

        #endregion

        /// <summary>
        /// Conteneur des composants
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructeur

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public frmDatabaseBCPImport()
        {
            // The GUID constructor parses WRAPPER_ID, so a badly formatted constant would throw
            // FormatException here.
            componentID = new Guid(WRAPPER_ID);
            // Captures the size left by the base constructor, before InitializeComponent sets
            // ClientSize to 732x666. Moving this line after that call would make 732x666 the
            // minimum instead.
            this.MinimumSize = this.Size;
            // The base constructor runs before this body, so the inherited controls this method
            // configures already exist.
            InitializeComponent();
            // The form is marked Created only after its layout has been built.
            state = TaskState.Created;
        }

        #endregion

        #region Méthodes d'instances protégées

		/// <summary>
		/// Renvoie la tâche associée au designer de l'import BCP
		/// </summary>
		/// <returns>Renvoie une tâche</returns>
        protected override DatabaseBaseTask GetTask()
        {
            // Each call returns a new task instance.
            return new DatabaseBCPImportTask();
        }

        /// <summary>
        /// Cette méthode permet de vérifier le contenu des paramètres de la tâche
        /// </summary>
		/// <param name="sMsg">Un message d'état</param>
		/// <returns>Renvoie True si les paramètres sont OK</returns>
        protected override Boolean CheckEntries(ref string sMsg)
        {
            // Base checks run first. The checks below only append to sMsg and can set bOk to
            // false, never back to true.
            bool bOk = base.CheckEntries(ref sMsg);
            
            #region Vérification BCPObjectName

            // The object name is required while its list is enabled (an export by query disables
            // it). It is trimmed in place, like the format file path.
            this.cbxBCPObjectList.ComboBox.Text = this.cbxBCPObjectList.ComboBox.Text.Trim();

            // The formula test runs first, and the empty test only runs if it passes. Example: "
            // " trims to "", so this reports an error even if IsValidFormula accepts an empty
            // string. A disabled list skips the check entirely.
            if (this.cbxBCPObjectList.Enabled && (!FormulaComputor.IsValidFormula(this.cbxBCPObjectList.ComboBox.Text, this.scenario) || (this.cbxBCPObjectList.ComboBox.Text == string.Empty)))
            {
                // The same line is produced whether the name is empty or an invalid formula. Each
                // failed check adds its own line, so messages stack after the base ones.
                sMsg += this.resMgr.GetRessource("Wrappers.Messages.Parameter") + " '" + "BCPObjectName" + "' " + this.resMgr.GetRessource("Wrappers.Messages.IsMissing") + Environment.NewLine;
                bOk = false;
            }

            #endregion

            // Returns false if either the base checks or the object-name check failed; sMsg holds
            // every reason.
            return bOk;

        }

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The null test skips disposal when no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, even when disposing is false, so the base form releases its own
            // resources.
            base.Dispose(disposing);
        }

		/// <summary>
		/// Initialisation du composant visuel
		/// </summary>
        private void InitializeComponent()
        {
			((System.ComponentModel.ISupportInitialize)(this.gbxBCPBaseOptions)).BeginInit();
			this.gbxBCPBaseOptions.SuspendLayout();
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
			this.SuspendLayout();
			// 
			// cbxBCPObjectList
			// 
			this.cbxBCPObjectList.BackColor = System.Drawing.Color.Transparent;
			this.cbxBCPObjectList.Caption = "<BCP object list>";
			this.cbxBCPObjectList.CommonDialogTitleRessourceKey = null;
			this.cbxBCPObjectList.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.cbxBCPObjectList.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.cbxBCPObjectList.InitialDirectory = null;
			this.cbxBCPObjectList.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.cbxBCPObjectList.Location = new System.Drawing.Point(139, 47);
			this.cbxBCPObjectList.MinimumSize = new System.Drawing.Size(100, 21);
			this.cbxBCPObjectList.Name = "cbxBCPObjectList";
			this.cbxBCPObjectList.ShowCaption = false;
			this.cbxBCPObjectList.ShowEllipsisButton = false;
			this.cbxBCPObjectList.Size = new System.Drawing.Size(284, 21);
			this.cbxBCPObjectList.TabIndex = 1;
			// 
			// chkBCPKeepIdentityValues
			// 
			this.chkBCPKeepIdentityValues.Text = "Conserver les valeurs identitées";
			// 
			// lblBCPPacketSize
			// 
			this.lblBCPPacketSize.Text = "Taille des paquet";
			// 
			// cbxBCPCodePageSpecifier
			// 
			this.cbxBCPCodePageSpecifier.BackColor = System.Drawing.Color.Transparent;
			this.cbxBCPCodePageSpecifier.CommonDialogTitleRessourceKey = null;
			this.cbxBCPCodePageSpecifier.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.cbxBCPCodePageSpecifier.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.cbxBCPCodePageSpecifier.InitialDirectory = null;
			this.cbxBCPCodePageSpecifier.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.cbxBCPCodePageSpecifier.Location = new System.Drawing.Point(138, 74);
			this.cbxBCPCodePageSpecifier.MinimumSize = new System.Drawing.Size(100, 21);
			this.cbxBCPCodePageSpecifier.Name = "cbxBCPCodePageSpecifier";
			this.cbxBCPCodePageSpecifier.ShowCaption = false;
			this.cbxBCPCodePageSpecifier.ShowEllipsisButton = false;
			this.cbxBCPCodePageSpecifier.Size = new System.Drawing.Size(171, 21);
			this.cbxBCPCodePageSpecifier.TabIndex = 33;
			// 
			// chkBCPKeepNullValues
			// 
			this.chkBCPKeepNullValues.Text = "Conserver les valeurs nulls";
			// 
			// lblBCPCodePageSpecifier
			// 
			this.lblBCPCodePageSpecifier.Text = "Code de la page";
			// 
			// chkBCPRegionalEnable
			// 
			this.chkBCPRegionalEnable.Text = "Activer la localisation";
			// 
			// lblBCPPreviousSQLServerVersion
			// 
			this.lblBCPPreviousSQLServerVersion.Text = "Précédente version de MS SQL Server";
			// 
			// chkBCPUsePreviousMSSQLServerVersion
			// 
			this.chkBCPUsePreviousMSSQLServerVersion.Text = "Utiliser Précédente version de MS SQL Server";
			// 
			// chkBCPQuotedIdentifier
			// 
			this.chkBCPQuotedIdentifier.Text = "Quote";
			// 
			// chkBCPKeepNonTextNative
			// 
			this.chkBCPKeepNonTextNative.Text = "Données non caractères en type natif";
			// 
			// lblBCPLastRow
			// 
			this.lblBCPLastRow.Text = "Dernière ligne";
			// 
			// lblBCPFirstRow
			// 
			this.lblBCPFirstRow.Text = "Première ligne";
			// 
			// lblBCPObjectList
			// 
			this.lblBCPObjectList.Text = "Nom de l'objet";
			// 
			// lblBCPMaxErrors
			// 
			this.lblBCPMaxErrors.Text = "Nombre maximum d\'erreurs";
			// 
			// gbxBCPBaseOptions
			// 
			this.gbxBCPBaseOptions.Text = "Options";
			// 
			// lblBCPRowTerminator
			// 
			this.lblBCPRowTerminator.Text = "Fin de ligne";
			// 
			// lblBCPFieldTerminator
			// 
			this.lblBCPFieldTerminator.Text = "Fin de champ";
			// 
			// cbxBCPPreviousSQLServerVersion
			// 
			this.cbxBCPPreviousSQLServerVersion.BackColor = System.Drawing.Color.Transparent;
			this.cbxBCPPreviousSQLServerVersion.CommonDialogTitleRessourceKey = null;
			this.cbxBCPPreviousSQLServerVersion.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.cbxBCPPreviousSQLServerVersion.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.cbxBCPPreviousSQLServerVersion.InitialDirectory = null;
			this.cbxBCPPreviousSQLServerVersion.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.cbxBCPPreviousSQLServerVersion.Location = new System.Drawing.Point(138, 210);
			this.cbxBCPPreviousSQLServerVersion.MinimumSize = new System.Drawing.Size(100, 21);
			this.cbxBCPPreviousSQLServerVersion.Name = "cbxBCPPreviousSQLServerVersion";
			this.cbxBCPPreviousSQLServerVersion.ShowCaption = false;
			this.cbxBCPPreviousSQLServerVersion.ShowEllipsisButton = false;
			this.cbxBCPPreviousSQLServerVersion.Size = new System.Drawing.Size(171, 21);
			this.cbxBCPPreviousSQLServerVersion.TabIndex = 31;
			// 
			// chkUseBCPDataFile
			// 
			this.chkUseBCPDataFile.Text = "Utiliser Fichier de données";
			// 
			// chkUseBCPFormatFile
			// 
			this.chkUseBCPFormatFile.Text = "Utiliser Fichier format";
			// 
			// chkUseBCPErrorFile
			// 
			this.chkUseBCPErrorFile.Text = "Utiliser Fichier d\'erreurs";
			// 
			// chkUseBCPOutputFile
			// 
			this.chkUseBCPOutputFile.Text = "Utiliser Fichier de sorties";
			// 
			// cbxDatabaseServerName
			// 
			this.cbxDatabaseServerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.cbxDatabaseServerName.BackColor = System.Drawing.Color.Transparent;
			this.cbxDatabaseServerName.Caption = "Serveur";
			this.cbxDatabaseServerName.CommonDialogTitleRessourceKey = null;
			this.cbxDatabaseServerName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.cbxDatabaseServerName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.cbxDatabaseServerName.Enabled = false;
			this.cbxDatabaseServerName.InitialDirectory = null;
			this.cbxDatabaseServerName.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.cbxDatabaseServerName.Location = new System.Drawing.Point(6, 104);
			this.cbxDatabaseServerName.MinimumSize = new System.Drawing.Size(100, 21);
			this.cbxDatabaseServerName.Name = "cbxDatabaseServerName";
			this.cbxDatabaseServerName.ShowEllipsisButton = false;
			this.cbxDatabaseServerName.Size = new System.Drawing.Size(429, 21);
			this.cbxDatabaseServerName.TabIndex = 0;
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
			this.cbxAuthenticationMode.Enabled = false;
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
			this.uiTabWrapper.ShowTabs = false;
			// 
			// tpSettings
			// 
			this.tpSettings.Location = new System.Drawing.Point(1, 1);
			this.tpSettings.Size = new System.Drawing.Size(522, 338);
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
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Document, Janus.Windows.UI.Dock.PanelDockStyle.Fill, false, new System.Drawing.Size(726, 160), true);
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
			// frmDatabaseBCPImport
			// 
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 666);
			this.Name = "frmDatabaseBCPImport";
			((System.ComponentModel.ISupportInitialize)(this.gbxBCPBaseOptions)).EndInit();
			this.gbxBCPBaseOptions.ResumeLayout(false);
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
			this.ResumeLayout(false);

        }

        #endregion
    }
}
