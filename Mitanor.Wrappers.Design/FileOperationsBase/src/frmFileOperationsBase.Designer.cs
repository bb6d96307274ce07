namespace Mitanor.Wrappers.Design
{
public partial class frmFileOperationsBase {
/// <summary>
/// Conteneur d'éléments de concepteur requis.
/// </summary>
private System.ComponentModel.IContainer components;

protected override void Dispose(bool disposing) {
if (disposing && components != null) {
components.Dispose();
}
base.Dispose(disposing);
}

#region Code généré par le Concepteur Windows Form
/// <summary>
/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
/// le contenu de cette méthode avec l'éditeur de code.
/// </summary>
private void InitializeComponent() {
this.gbxSource = new Janus.Windows.EditControls.UIGroupBox();
this.txtSourceFileMask = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
this.txtSourceDirectory = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
this.gbxFileInfosOptions = new Janus.Windows.EditControls.UIGroupBox();
this.chkCaseSensitive = new Janus.Windows.EditControls.UICheckBox();
this.chkIncludeSubDirectories = new Janus.Windows.EditControls.UICheckBox();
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
((System.ComponentModel.ISupportInitialize)(this.gbxSource)).BeginInit();
this.gbxSource.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.gbxFileInfosOptions)).BeginInit();
this.gbxFileInfosOptions.SuspendLayout();
this.SuspendLayout();
// 
// uiPanelMenuContainer
// 
this.uiPanelMenuContainer.Size = new System.Drawing.Size(194, 352);
// 
// uiPanelParametersContainer
// 
this.uiPanelParametersContainer.Size = new System.Drawing.Size(524, 352);
// 
// uiPanelVariables
// 
this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
this.uiPanelVariables.Size = new System.Drawing.Size(726, 114);
this.uiPanelVariables.Text = "Gestionnaire de Variables";
// 
// uiTabWrapper
// 
this.uiTabWrapper.ShowTabs = false;
this.uiTabWrapper.Size = new System.Drawing.Size(524, 318);
// 
// tpSettings
// 
this.tpSettings.Controls.Add(this.gbxFileInfosOptions);
this.tpSettings.Controls.Add(this.gbxSource);
this.tpSettings.Location = new System.Drawing.Point(1, 1);
this.tpSettings.Size = new System.Drawing.Size(522, 316);
// 
// paseoVarMgr
// 
this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
this.paseoVarMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
this.paseoVarMgr.Location = new System.Drawing.Point(0, 0);
this.paseoVarMgr.Name = "paseoVarMgr";
this.paseoVarMgr.ShowMenuCommandBar = false;
this.paseoVarMgr.ShowNavigationTreeview = false;
this.paseoVarMgr.ShowStatusBar = false;
this.paseoVarMgr.Size = new System.Drawing.Size(724, 113);
this.paseoVarMgr.TabIndex = 0;
// 
// uiPanelTables
// 
this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
this.uiPanelTables.Size = new System.Drawing.Size(726, 114);
this.uiPanelTables.Text = "Gestionnaire de tables";
// 
// paseoTableMgr
// 
this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
this.paseoTableMgr.Name = "paseoTableMgr";
this.paseoTableMgr.ShowMenuCommandBar = false;
this.paseoTableMgr.Size = new System.Drawing.Size(724, 113);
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
this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 139), true);
this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 354), true);
this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(526, 354), true);
this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
this.uiPanelMgr.EndPanelInfo();
// 
// uiPanelMenu
// 
this.uiPanelMenu.Size = new System.Drawing.Size(200, 354);
// 
// uiPanelParameters
// 
this.uiPanelParameters.Size = new System.Drawing.Size(526, 354);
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
this.uiPanelGroupManagers.Location = new System.Drawing.Point(3, 442);
this.uiPanelGroupManagers.Size = new System.Drawing.Size(726, 139);
// 
// executionTester
// 
this.executionTester.Lines = new string[0];
this.executionTester.Title = "Execution test";
// 
// tvNavigation
// 
this.tvNavigation.Size = new System.Drawing.Size(194, 352);
// 
// tpPublicProperties
// 
this.tpPublicProperties.Size = new System.Drawing.Size(522, 295);
// 
// paseoRulesSelector
// 
this.paseoRulesSelector.Size = new System.Drawing.Size(512, 197);
// 
// paseoOutputMapper
// 
this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
| System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Formula;
this.paseoOutputMapper.IsActive = false;
this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
this.paseoOutputMapper.Name = "paseoOutputMapper";
this.paseoOutputMapper.Size = new System.Drawing.Size(512, 278);
this.paseoOutputMapper.TabIndex = 0;
// 
// txtMaxItemsToProcess
// 
this.txtMaxItemsToProcess.Caption = "Nombre maximum d\'éléments à traiter";
this.txtMaxItemsToProcess.Location = new System.Drawing.Point(5, 235);
// 
// uiBackground
// 
this.uiBackground.Size = new System.Drawing.Size(732, 623);
this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
// 
// uiButtonsPanel
// 
this.uiButtonsPanel.Location = new System.Drawing.Point(0, 584);
// 
// gbxSource
// 
this.gbxSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.gbxSource.BackColor = System.Drawing.Color.Transparent;
this.gbxSource.Controls.Add(this.txtSourceFileMask);
this.gbxSource.Controls.Add(this.txtSourceDirectory);
this.gbxSource.Location = new System.Drawing.Point(4, 4);
this.gbxSource.Name = "gbxSource";
this.gbxSource.Size = new System.Drawing.Size(515, 93);
this.gbxSource.TabIndex = 0;
this.gbxSource.Text = "<gbxSource>";
this.gbxSource.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
// 
// txtSourceFileMask
// 
this.txtSourceFileMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.txtSourceFileMask.BackColor = System.Drawing.Color.Transparent;
this.txtSourceFileMask.Caption = "<txtSourceFileMask>";
this.txtSourceFileMask.CaptionWidth = 150;
this.txtSourceFileMask.CommonDialogTitleRessourceKey = null;
this.txtSourceFileMask.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
this.txtSourceFileMask.DialogFilters = new string[] {
"ScenarioDesigner.Filter.All"};
this.txtSourceFileMask.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
this.txtSourceFileMask.InitialDirectory = null;
this.txtSourceFileMask.IntelliSensePadding = new System.Drawing.Point(5, 1);
this.txtSourceFileMask.Location = new System.Drawing.Point(6, 61);
this.txtSourceFileMask.MaxLength = 32767;
this.txtSourceFileMask.MinimumSize = new System.Drawing.Size(25, 21);
this.txtSourceFileMask.MultiLine = false;
this.txtSourceFileMask.Name = "txtSourceFileMask";
this.txtSourceFileMask.PasswordChar = '\x0000';
this.txtSourceFileMask.SelectedText = "";
this.txtSourceFileMask.SelectionLength = 0;
this.txtSourceFileMask.SelectionStart = 0;
this.txtSourceFileMask.ShowOnlyFileName = true;
this.txtSourceFileMask.Size = new System.Drawing.Size(505, 21);
this.txtSourceFileMask.TabIndex = 1;
// 
// txtSourceDirectory
// 
this.txtSourceDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.txtSourceDirectory.BackColor = System.Drawing.Color.Transparent;
this.txtSourceDirectory.Caption = "<txtSourceDirectory>";
this.txtSourceDirectory.CaptionWidth = 150;
this.txtSourceDirectory.CommonDialogTitleRessourceKey = null;
this.txtSourceDirectory.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
this.txtSourceDirectory.DialogFilters = new string[] {
"ScenarioDesigner.Filter.All"};
this.txtSourceDirectory.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
this.txtSourceDirectory.InitialDirectory = null;
this.txtSourceDirectory.IntelliSensePadding = new System.Drawing.Point(5, 1);
this.txtSourceDirectory.Location = new System.Drawing.Point(6, 24);
this.txtSourceDirectory.MaxLength = 32767;
this.txtSourceDirectory.MinimumSize = new System.Drawing.Size(25, 21);
this.txtSourceDirectory.MultiLine = false;
this.txtSourceDirectory.Name = "txtSourceDirectory";
this.txtSourceDirectory.PasswordChar = '\x0000';
this.txtSourceDirectory.SelectedText = "";
this.txtSourceDirectory.SelectionLength = 0;
this.txtSourceDirectory.SelectionStart = 0;
this.txtSourceDirectory.Size = new System.Drawing.Size(505, 21);
this.txtSourceDirectory.TabIndex = 0;
// 
// gbxFileInfosOptions
// 
this.gbxFileInfosOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
| System.Windows.Forms.AnchorStyles.Right)));
this.gbxFileInfosOptions.BackColor = System.Drawing.Color.Transparent;
this.gbxFileInfosOptions.Controls.Add(this.chkCaseSensitive);
this.gbxFileInfosOptions.Controls.Add(this.chkIncludeSubDirectories);
this.gbxFileInfosOptions.Location = new System.Drawing.Point(4, 106);
this.gbxFileInfosOptions.Name = "gbxFileInfosOptions";
this.gbxFileInfosOptions.Size = new System.Drawing.Size(515, 42);
this.gbxFileInfosOptions.TabIndex = 1;
this.gbxFileInfosOptions.Text = "<Options>";
this.gbxFileInfosOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
// 
// chkCaseSensitive
// 
this.chkCaseSensitive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
this.chkCaseSensitive.Location = new System.Drawing.Point(257, 18);
this.chkCaseSensitive.Name = "chkCaseSensitive";
this.chkCaseSensitive.Size = new System.Drawing.Size(198, 15);
this.chkCaseSensitive.TabIndex = 1;
this.chkCaseSensitive.Text = "<chkCaseSensitive>";
this.chkCaseSensitive.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
// 
// chkIncludeSubDirectories
// 
this.chkIncludeSubDirectories.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
this.chkIncludeSubDirectories.Location = new System.Drawing.Point(38, 17);
this.chkIncludeSubDirectories.Name = "chkIncludeSubDirectories";
this.chkIncludeSubDirectories.Size = new System.Drawing.Size(198, 15);
this.chkIncludeSubDirectories.TabIndex = 0;
this.chkIncludeSubDirectories.Text = "<chkIncludeSubDirectories>";
this.chkIncludeSubDirectories.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
// 
// frmFileOperationsBase
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(732, 623);
this.Name = "frmFileOperationsBase";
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
((System.ComponentModel.ISupportInitialize)(this.gbxSource)).EndInit();
this.gbxSource.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.gbxFileInfosOptions)).EndInit();
this.gbxFileInfosOptions.ResumeLayout(false);
this.ResumeLayout(false);

}
#endregion

private Janus.Windows.EditControls.UIGroupBox gbxSource;
private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSourceDirectory;
private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSourceFileMask;
private Janus.Windows.EditControls.UIGroupBox gbxFileInfosOptions;
private Janus.Windows.EditControls.UICheckBox chkCaseSensitive;
private Janus.Windows.EditControls.UICheckBox chkIncludeSubDirectories;
}
}
