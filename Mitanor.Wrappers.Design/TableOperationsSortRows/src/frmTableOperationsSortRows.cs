/*
 * A settings form for a row-sorting step in which the user picks a table, a column of that table
 * and an ascending or descending order. SetProperties loads stored values into the controls when
 * the "Edited" flag reads true, and otherwise creates default properties and resets the controls.
 * UpdateProperties writes the controls back and sets Edited. Choosing a table rebuilds the column
 * list, so a stored table must be restored before its column. CheckEntries validates the two
 * selections, and DoExecutionTest runs a separate task instance whose completion refreshes the
 * table manager.
 */
#region  Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Wrappers.Runtime;

#endregion

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Settings screen for the sort-rows step. It edits the SelectedTable, ColumnToSort and
    /// SortOder properties.
    /// </summary>
    public class frmTableOperationsSortRows : frmNewWrapperBase
    {
        /// <summary>
        /// Parsed into componentID in the constructor, so it must stay a well-formed Guid string or
        /// construction throws a FormatException.
        /// </summary>
        public const string WRAPPER_ID = "c0f1b7c5-bcfb-49ae-9122-4d76d5c092f2";
        private IContainer components;
        private Label lblTable;
        private PaseoTableSelector cbxTable;
        // The sort settings of the step being designed (defaults until the step is loaded).
        private TableOperationsSortRows DesignSettings;

        #region Contructor

        public frmTableOperationsSortRows()
        {
            DesignSettings = new TableOperationsSortRows(null);

            // Identifies this step by the fixed WRAPPER_ID Guid.
            componentID = new Guid(WRAPPER_ID);

            // Captures the size before InitializeComponent changes ClientSize, so the form cannot
            // shrink below it.
            MinimumSize = Size;
            InitializeComponent();
            // Runs after InitializeComponent because cbxTable only exists once the designer code
            // has created it.
            RegisterICommandUser(new ICommandUser[]
                                 {cbxTable});
            // The form starts in Created. SetProperties and UpdateProperties move it to
            // Initialized unless it is already Done.
            state = TaskState.Created;
        }

        #endregion

        /// <summary>
        /// SetProperties calls this when Edited is present but not "true". It leaves no table or
        /// column text and checks Ascending.
        /// </summary>
        protected virtual void InitializeDefaultValue()
        {
            cbxColumnToSort.Text = string.Empty;
            cbxTable.Text = string.Empty;
            rdbAscending.Checked = true;
            rdbDescending.Checked = false;
        }

        /// <summary>
        /// The base checks run first, then each missing selection appends one line to msg. With
        /// neither a table nor a column chosen, msg gains two lines naming 'SelectedTable' and
        /// 'ColumnToSort', and the result is false.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // Every check runs, so all missing parameters are reported together in msg.
            var result = base.CheckEntries(ref msg);

            if (cbxTable.SelectedValue == null)
            {
                msg = msg + string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                                          "SelectedTable", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                result = false;
            }
            // The column is checked by its text rather than its value, so a cleared or disabled
            // column list counts as missing.
            if (string.IsNullOrEmpty(cbxColumnToSort.Text))
            {
                msg = msg + string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"),
                                          "ColumnToSort", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                result = false;
            }
            return result;
        }

        protected override void DoExecutionTest()
        {
            // Each test run uses a new task instance, separate from the form's own settings.
            localTask = new TableOperationsSortRowsTask();

            if (localTask != null)
            {
                // Assignation des evenements du ITask

                localTask.OnTaskFinished += executionTester_OnTaskFinished;
                // Both handlers run when the task finishes, in the order they were added.
                localTask.OnTaskFinished += OnTaskFinished;

                // Assignation du LogCollector
                localTask.RegisterLogCollector(this);

                // Assignation des parametres
                localTask.SetProperties(treatmentID, scenario);

                // Execution de la tache
                if (localTask.GetState() == TaskState.Initialized)
                {
                    // The task runs only if it reports Initialized after receiving the treatment
                    // and scenario. Otherwise the test does nothing here.
                    localTask.Execute();
                }
            }
        }

        public override void CreateProperties()
        {
            // The base properties are created first, then the three sort keys are added if absent.
            base.CreateProperties();
            PropertyCollection properties = Properties;

            // Defaults are added only for missing keys, so stored values survive.
            if (!properties.ContainsKey("SelectedTable"))
            {
                var p = new Property("SelectedTable", string.Empty, PaseoCustomType.Text);
                properties.Add(p);
            }
            if (!properties.ContainsKey("ColumnToSort"))
            {
                // The default takes whatever text the column list holds when this runs.
                var p = new Property("ColumnToSort", cbxColumnToSort.Text, PaseoCustomType.Text);
                properties.Add(p);
            }
            // The key "SortOder" is spelled this way here, at reload and at save. All three must
            // stay identical, or saved steps lose their order.
            if (!properties.ContainsKey("SortOder"))
            {
                // Stored as the enum name, "Ascending", which SetProperties later reads back with
                // Enum.Parse.
                var p = new Property("SortOder", SortOrder.Ascending.ToString(), PaseoCustomType.Text);
                properties.Add(p);
            }
            // Runs only after all three keys exist.
            PopulatePublicProperties();
        }

        /// <summary>
        /// Replaces the designer placeholder texts such as "&lt;Table&gt;" with localized strings.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            lblTable.Text = resMgr.GetRessource("Wrappers.Tables.SelectTableToSortRow");
            lblColumn.Text = resMgr.GetRessource("Wrappers.Tables.ColumnNameToSort");
            rdbAscending.Text = resMgr.GetRessource("Wrappers.Tables.Ascending");
            rdbDescending.Text = resMgr.GetRessource("Wrappers.Tables.Descending");
            gbxSortOrder.Text = resMgr.GetRessource("Wrappers.Tables.SortOrder");
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // The base call must come first because the lookups below read Properties and
            // this.scenario, which it sets.
            base.SetProperties(treatmentID, scenario);
            UpdateScenarioCommand(scenario);
            PropertyCollection properties = Properties;
            // If Edited is "true" (any case), stored values are reloaded. Any other value
            // recreates missing properties and resets the controls. If Edited is absent, only the
            // labels are set.
            Property p = properties["Edited"];
            if (p != null)
            {
                if (p.Value.ToLower() == "true")
                {
                    p = properties["SelectedTable"];
                    if (p != null)
                    {
                        try
                        {
                            // The stored value is the table's ID as a Guid string, as
                            // UpdateProperties writes it.
                            Guid selectedTableID = new Guid(p.Value);
                            // The table is looked up in this.scenario, the field set by
                            // base.SetProperties, not in the parameter. Assigning it raises
                            // cbxTable_SelectedValueChanged, which rebuilds the column list, and
                            // DoEvents lets pending messages run before the column is restored.
                            cbxTable.SelectedValue = this.scenario.Tables[selectedTableID];
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            // Callers receive a plain Exception that carries only the original
                            // message.
                            throw new Exception(ex.Message);
                        }
                    }
                    p = properties["ColumnToSort"];
                    if (p != null)
                    {
                        try
                        {
                            // Runs after the table is restored, because setting the table clears
                            // and refills the column list. Done the other way round, the column
                            // selection is wiped. The stored value is the column's ID as a Guid
                            // string, matching the item values built from column.ID.
                            cbxColumnToSort.SelectedValue = new Guid(p.Value);
                        }
                        catch (Exception ex)
                        {
                            // The rethrow works the same way as for the table.
                            throw new Exception(ex.Message);
                        }
                    }
                    p = properties["SortOder"];
                    if (p != null)
                    {
                        try
                        {
                            // Parsing ignores case. Any parsed value other than Descending checks
                            // Ascending. Text that does not parse throws.
                            SortOrder sortOrder = (SortOrder) Enum.Parse(typeof (SortOrder), p.Value, true);
                            switch (sortOrder)
                            {
                                default:
                                    rdbAscending.Checked = true;
                                    break;
                                case SortOrder.Descending:
                                    rdbDescending.Checked = true;
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                    // A Done state is never downgraded to Initialized.
                    if (state != TaskState.Done)
                    {
                        state = TaskState.Initialized;
                    }
                }
                else
                {
                    // The properties are created before the controls are reset, so the keys exist
                    // for the next UpdateProperties.
                    CreateProperties();
                    InitializeDefaultValue();
                }
            }
            // Runs on every path, including when Edited is absent.
            InitializeText();
        }

        public override void UpdateProperties()
        {
            PropertyCollection properties = Properties;
            if (properties != null)
            {
                // The table and column IDs are stored only when a table and a column are selected.
                if (cbxTable.SelectedValue != null)
                    properties["SelectedTable"].Value = ((Table) cbxTable.SelectedValue).ID.ToString();
                if (cbxColumnToSort.SelectedValue != null)
                    properties["ColumnToSort"].Value = ((Guid) cbxColumnToSort.SelectedValue).ToString();
                // Ascending unless Descending is checked. For example, a checked Descending stores
                // "Descending", which SetProperties turns back into a checked rdbDescending.
                SortOrder sortOrder = SortOrder.Ascending;
                if (rdbDescending.Checked)
                {
                    sortOrder = SortOrder.Descending;
                }
                // The indexer expects the key to exist, which CreateProperties ensures.
                properties["SortOder"].Value = sortOrder.ToString();
            }
            if (properties.ContainsKey("Edited"))
            {
                // Written in lowercase so the reload check in SetProperties recognises it.
                properties["Edited"].Value = bool.TrueString.ToLower();
            }

            // The base update runs after this form's values are written, and the public properties
            // are refreshed after that.
            base.UpdateProperties();

            PopulatePublicProperties();
            if (state != TaskState.Done)
            {
                state = TaskState.Initialized;
            }
        }

        private void cbxTable_SelectedValueChanged(object sender, EventArgs e)
        {
            // The selection is cleared before the items so no column ID from the previous table
            // survives.
            cbxColumnToSort.SelectedItem = null;
            cbxColumnToSort.Items.Clear();

            Table selectedTable = (Table) cbxTable.SelectedValue;
            if (selectedTable != null)
            {
                // A table without columns disables column and order choice. CheckEntries then
                // fails on the empty column text.
                if (selectedTable.Columns.Count == 0)
                {
                    MessageBox.Show(resMgr.GetRessource("Controls.TableNotContainsColumns"),
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cbxColumnToSort.Enabled = false;
                    gbxSortOrder.Enabled = false;
                }
                else
                {
                    cbxColumnToSort.Enabled = true;
                    gbxSortOrder.Enabled = true;
                    foreach (Column column in selectedTable.Columns)
                    {
                        // Each item shows the column name and carries the column ID as its value.
                        UIComboBoxItem item = new UIComboBoxItem(column.Name, column.ID);
                        // "Columns" is the key that InitializeComponent gives to the first image
                        // in ilColumn.
                        item.Image = ilColumn.Images["Columns"];
                        cbxColumnToSort.Items.Add(item);
                    }
                }
            }
        }

        private void OnTaskFinished(object sender, EventArgs e)
        {
            // The sender is cast to Task, so the event must come from a Task, or an
            // InvalidCastException is thrown.
            Task task = (Task) sender;
            // Resets the task and refreshes the table manager so the sorted rows show after a test
            // run.
            task.ResetStatus();
            paseoTableMgr.RefreshManager();
            // Turns the table manager's edit menus off after the refresh.
            paseoTableMgr.ToggleEditionMenus(Janus.Windows.UI.InheritableBoolean.False);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the controls created with it, such as cbxTable and ilColumn, so
            // disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableOperationsSortRows));
            this.lblTable = new System.Windows.Forms.Label();
            this.cbxTable = new Mitanor.Controls.ComboBox.PaseoTableSelector(this.components);
            this.ilColumn = new System.Windows.Forms.ImageList(this.components);
            this.lblColumn = new System.Windows.Forms.Label();
            this.rdbAscending = new Janus.Windows.EditControls.UIRadioButton();
            this.rdbDescending = new Janus.Windows.EditControls.UIRadioButton();
            this.gbxSortOrder = new Janus.Windows.EditControls.UIGroupBox();
            this.cbxColumnToSort = new Janus.Windows.EditControls.UIComboBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxSortOrder)).BeginInit();
            this.gbxSortOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.Text = "Variable Manager";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.ShowTabs = false;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.cbxColumnToSort);
            this.tpSettings.Controls.Add(this.gbxSortOrder);
            this.tpSettings.Controls.Add(this.lblColumn);
            this.tpSettings.Controls.Add(this.lblTable);
            this.tpSettings.Controls.Add(this.cbxTable);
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
            this.uiPanelVariables.Id = new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b");
            this.uiPanelTables.Id = new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelVariables);
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelTables);
            this.uiPanelGroupManagers.Id = new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c");
            this.uiPanelMgr.Panels.Add(this.uiPanelGroupManagers);
            this.uiPanelMenu.Id = new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff");
            this.uiPanelMgr.Panels.Add(this.uiPanelMenu);
            this.uiPanelParameters.Id = new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a");
            this.uiPanelMgr.Panels.Add(this.uiPanelParameters);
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
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Title = "Execution test";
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
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Location = new System.Drawing.Point(9, 17);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(56, 13);
            this.lblTable.TabIndex = 4;
            this.lblTable.Text = "<Table>";
            // 
            // cbxTable
            // 
            this.cbxTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTable.Location = new System.Drawing.Point(12, 36);
            this.cbxTable.Name = "cbxTable";
            this.cbxTable.SelectFirstItem = false;
            this.cbxTable.Size = new System.Drawing.Size(503, 21);
            this.cbxTable.TabIndex = 0;
            this.cbxTable.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbxTable.SelectedValueChanged += new System.EventHandler(this.cbxTable_SelectedValueChanged);
            // 
            // ilColumn
            // 
            this.ilColumn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilColumn.ImageStream")));
            this.ilColumn.TransparentColor = System.Drawing.Color.Transparent;
            this.ilColumn.Images.SetKeyName(0, "Columns");
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.BackColor = System.Drawing.Color.Transparent;
            this.lblColumn.Location = new System.Drawing.Point(9, 104);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(69, 13);
            this.lblColumn.TabIndex = 6;
            this.lblColumn.Text = "<Column>";
            // 
            // rdbAscending
            // 
            this.rdbAscending.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbAscending.BackColor = System.Drawing.Color.Transparent;
            this.rdbAscending.Checked = true;
            this.rdbAscending.Location = new System.Drawing.Point(17, 35);
            this.rdbAscending.Name = "rdbAscending";
            this.rdbAscending.Size = new System.Drawing.Size(467, 15);
            this.rdbAscending.TabIndex = 0;
            this.rdbAscending.TabStop = true;
            this.rdbAscending.Text = "<Ascending>";
            this.rdbAscending.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // rdbDescending
            // 
            this.rdbDescending.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbDescending.BackColor = System.Drawing.Color.Transparent;
            this.rdbDescending.Location = new System.Drawing.Point(17, 79);
            this.rdbDescending.Name = "rdbDescending";
            this.rdbDescending.Size = new System.Drawing.Size(467, 15);
            this.rdbDescending.TabIndex = 1;
            this.rdbDescending.Text = "<Descending>";
            this.rdbDescending.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // gbxSortOrder
            // 
            this.gbxSortOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSortOrder.BackColor = System.Drawing.Color.Transparent;
            this.gbxSortOrder.Controls.Add(this.rdbAscending);
            this.gbxSortOrder.Controls.Add(this.rdbDescending);
            this.gbxSortOrder.Location = new System.Drawing.Point(12, 179);
            this.gbxSortOrder.Name = "gbxSortOrder";
            this.gbxSortOrder.Size = new System.Drawing.Size(503, 122);
            this.gbxSortOrder.TabIndex = 1;
            this.gbxSortOrder.Text = "<SortOrder>";
            this.gbxSortOrder.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cbxColumnToSort
            // 
            this.cbxColumnToSort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxColumnToSort.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxColumnToSort.Location = new System.Drawing.Point(12, 123);
            this.cbxColumnToSort.Name = "cbxColumnToSort";
            this.cbxColumnToSort.Size = new System.Drawing.Size(503, 21);
            this.cbxColumnToSort.TabIndex = 1;
            this.cbxColumnToSort.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // frmTableOperationsSortRows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmTableOperationsSortRows";
            this.Text = "Form1";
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxSortOrder)).EndInit();
            this.gbxSortOrder.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private Janus.Windows.EditControls.UIGroupBox gbxSortOrder;
        private Janus.Windows.EditControls.UIRadioButton rdbDescending;
        private Janus.Windows.EditControls.UIRadioButton rdbAscending;
        private Label lblColumn;
        /// <summary>
        /// Loaded from the form's resources. Its first image is keyed "Columns" for the column
        /// items.
        /// </summary>
        private ImageList ilColumn;
        /// <summary>
        /// Set to DropDownList in InitializeComponent, so its text comes from a chosen item or is
        /// empty, which is what CheckEntries tests.
        /// </summary>
        private UIComboBox cbxColumnToSort;

        #endregion
    }
}
