namespace Mitanor.Wrappers.Design
{
	partial class frmTableOperationsCopyRows
	{
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    this.tpDestinationTable = new Janus.Windows.UI.Tab.UITabPage();
		    this.ptmCopyMapper = new Mitanor.Controls.PaseoUserControls.PaseoTableMapper();
		    this.cbxSourceTable = new Mitanor.Controls.ComboBox.PaseoTableSelector(this.components);
		    this.lblSourceTable = new System.Windows.Forms.Label();
		    this.txtCondition = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
		    this.chkIndexCondition = new Janus.Windows.EditControls.UICheckBox();
		    this.txtIndexesToCopy = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
		    this.lblIndexes = new System.Windows.Forms.Label();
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
		    this.tpDestinationTable.SuspendLayout();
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
		    this.uiPanelVariables.Text = "Variable Manager";
		    // 
		    // uiTabWrapper
		    // 
		    this.uiTabWrapper.Controls.Add(this.tpDestinationTable);
		    this.uiTabWrapper.ShowTabs = false;
		    this.uiTabWrapper.Size = new System.Drawing.Size(524, 347);
		    this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
		            this.tpDestinationTable});
		    this.uiTabWrapper.Controls.SetChildIndex(this.tpDestinationTable, 0);
		    this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
		    this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
		    // 
		    // tpSettings
		    // 
		    this.tpSettings.Controls.Add(this.lblIndexes);
		    this.tpSettings.Controls.Add(this.txtIndexesToCopy);
		    this.tpSettings.Controls.Add(this.chkIndexCondition);
		    this.tpSettings.Controls.Add(this.txtCondition);
		    this.tpSettings.Controls.Add(this.lblSourceTable);
		    this.tpSettings.Controls.Add(this.cbxSourceTable);
		    this.tpSettings.Location = new System.Drawing.Point(1, 1);
		    this.tpSettings.Size = new System.Drawing.Size(522, 345);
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
		    this.uiPanelTables.Text = "Tables manager";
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
		    this.chPropertyName.Text = "Property name";
		    // 
		    // chPropertyType
		    // 
		    this.chPropertyType.Text = "Property type";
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
		    this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 383), true);
		    this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(526, 383), true);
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
		    this.chkIncludeTreatmentResultsInLog.Text = "Add to Paseo log";
		    // 
		    // chkAppendFile
		    // 
		    this.chkAppendFile.Text = "Add at the end of existing log file";
		    // 
		    // txtSaveLogInFilePath
		    // 
		    this.txtSaveLogInFilePath.Caption = "Log filename";
		    // 
		    // uiPanelGroupManagers
		    // 
		    this.uiPanelGroupManagers.Location = new System.Drawing.Point(3, 471);
		    // 
		    // executionTester
		    // 
		    this.executionTester.Lines = new string[0];
		    this.executionTester.Title = "Execution test";
		    // 
		    // tvNavigation
		    // 
		    this.tvNavigation.Size = new System.Drawing.Size(194, 381);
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
		    this.paseoOutputMapper.Size = new System.Drawing.Size(512, 307);
		    this.paseoOutputMapper.TabIndex = 0;
		    // 
		    // txtMaxItemsToProcess
		    // 
		    this.txtMaxItemsToProcess.Caption = "Maximum number of items to process";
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
		    // tpDestinationTable
		    // 
		    this.tpDestinationTable.Controls.Add(this.ptmCopyMapper);
		    this.tpDestinationTable.Key = "tpDestinationTable";
		    this.tpDestinationTable.Location = new System.Drawing.Point(1, 22);
		    this.tpDestinationTable.Name = "tpDestinationTable";
		    this.tpDestinationTable.Size = new System.Drawing.Size(522, 324);
		    this.tpDestinationTable.TabIndex = 9;
		    this.tpDestinationTable.Text = "<Destination Table>";
		    // 
		    // ptmCopyMapper
		    // 
		    this.ptmCopyMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		            | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.ptmCopyMapper.BackColor = System.Drawing.Color.Transparent;
		    this.ptmCopyMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
		    this.ptmCopyMapper.Location = new System.Drawing.Point(4, 3);
		    this.ptmCopyMapper.Name = "ptmCopyMapper";
		    this.ptmCopyMapper.ShowActivateOption = false;
		    this.ptmCopyMapper.ShowNewTableButton = false;
		    this.ptmCopyMapper.Size = new System.Drawing.Size(515, 316);
		    this.ptmCopyMapper.TabIndex = 4;
		    // 
		    // cbxSourceTable
		    // 
		    this.cbxSourceTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.cbxSourceTable.Location = new System.Drawing.Point(4, 43);
		    this.cbxSourceTable.Name = "cbxSourceTable";
		    this.cbxSourceTable.Size = new System.Drawing.Size(511, 21);
		    this.cbxSourceTable.TabIndex = 1;
		    this.cbxSourceTable.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
		    this.cbxSourceTable.SelectedValueChanged += new System.EventHandler(this.cbxSourceTable_SelectedValueChanged);
		    // 
		    // lblSourceTable
		    // 
		    this.lblSourceTable.AutoSize = true;
		    this.lblSourceTable.BackColor = System.Drawing.Color.Transparent;
		    this.lblSourceTable.Location = new System.Drawing.Point(4, 23);
		    this.lblSourceTable.Name = "lblSourceTable";
		    this.lblSourceTable.Size = new System.Drawing.Size(100, 13);
		    this.lblSourceTable.TabIndex = 0;
		    this.lblSourceTable.Text = "<Source Table>";
		    // 
		    // txtCondition
		    // 
		    this.txtCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.txtCondition.BackColor = System.Drawing.Color.Transparent;
		    this.txtCondition.Caption = "<Condition>";
		    this.txtCondition.CommonDialogTitleRessourceKey = null;
		    this.txtCondition.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
		    this.txtCondition.DialogFilters = new string[] {
		            "ScenarioDesigner.Filter.All"};
		    this.txtCondition.EditBoxForeColor = System.Drawing.Color.Green;
		    this.txtCondition.InitialDirectory = null;
		    this.txtCondition.IntelliSensePadding = new System.Drawing.Point(5, 1);
		    this.txtCondition.Location = new System.Drawing.Point(7, 126);
		    this.txtCondition.MaxLength = 32767;
		    this.txtCondition.MinimumSize = new System.Drawing.Size(100, 21);
		    this.txtCondition.Name = "txtCondition";
		    this.txtCondition.PasswordChar = '\0';
		    this.txtCondition.SelectedText = "";
		    this.txtCondition.SelectionLength = 0;
		    this.txtCondition.SelectionStart = 0;
		    this.txtCondition.ShowEllipsisButton = false;
		    this.txtCondition.Size = new System.Drawing.Size(508, 36);
		    this.txtCondition.TabIndex = 3;
		    // 
		    // chkIndexCondition
		    // 
		    this.chkIndexCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.chkIndexCondition.BackColor = System.Drawing.Color.Transparent;
		    this.chkIndexCondition.Location = new System.Drawing.Point(7, 93);
		    this.chkIndexCondition.Name = "chkIndexCondition";
		    this.chkIndexCondition.Size = new System.Drawing.Size(508, 18);
		    this.chkIndexCondition.TabIndex = 2;
		    this.chkIndexCondition.Text = "<Activate condition>";
		    this.chkIndexCondition.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
		    this.chkIndexCondition.CheckedChanged += new System.EventHandler(this.chkIndexCondition_CheckedChanged);
		    // 
		    // txtIndexesToCopy
		    // 
		    this.txtIndexesToCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		            | System.Windows.Forms.AnchorStyles.Right)));
		    this.txtIndexesToCopy.BackColor = System.Drawing.Color.Transparent;
		    this.txtIndexesToCopy.Caption = "<Condition>";
		    this.txtIndexesToCopy.CommonDialogTitleRessourceKey = null;
		    this.txtIndexesToCopy.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectTable;
		    this.txtIndexesToCopy.DialogFilters = new string[] {
		            "ScenarioDesigner.Filter.All"};
		    this.txtIndexesToCopy.EditBoxForeColor = System.Drawing.Color.Green;
		    this.txtIndexesToCopy.InitialDirectory = null;
		    this.txtIndexesToCopy.IntelliSensePadding = new System.Drawing.Point(5, 1);
		    this.txtIndexesToCopy.Location = new System.Drawing.Point(7, 217);
		    this.txtIndexesToCopy.MaxLength = 32767;
		    this.txtIndexesToCopy.MinimumSize = new System.Drawing.Size(100, 21);
		    this.txtIndexesToCopy.MultiLine = false;
		    this.txtIndexesToCopy.Name = "txtIndexesToCopy";
		    this.txtIndexesToCopy.PasswordChar = '\0';
		    this.txtIndexesToCopy.SelectedText = "";
		    this.txtIndexesToCopy.SelectionLength = 0;
		    this.txtIndexesToCopy.SelectionStart = 0;
		    this.txtIndexesToCopy.ShowCaption = false;
		    this.txtIndexesToCopy.Size = new System.Drawing.Size(508, 21);
		    this.txtIndexesToCopy.TabIndex = 5;
		    // 
		    // lblIndexes
		    // 
		    this.lblIndexes.AutoSize = true;
		    this.lblIndexes.BackColor = System.Drawing.Color.Transparent;
		    this.lblIndexes.Location = new System.Drawing.Point(4, 197);
		    this.lblIndexes.Name = "lblIndexes";
		    this.lblIndexes.Size = new System.Drawing.Size(117, 13);
		    this.lblIndexes.TabIndex = 4;
		    this.lblIndexes.Text = "<Indexes to copy>";
		    // 
		    // frmTableOperationsCopyRows
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(732, 673);
		    this.Name = "frmTableOperationsCopyRows";
		    this.Text = "frmTableOperationsCopyRows";
		    this.uiPanelMenuContainer.ResumeLayout(false);
		    this.uiPanelParametersContainer.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
		    this.uiTabWrapper.ResumeLayout(false);
		    this.tpSettings.ResumeLayout(false);
		    this.tpSettings.PerformLayout();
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
		    this.tpDestinationTable.ResumeLayout(false);
		    this.ResumeLayout(false);

		}
		#endregion
	}
}
