/*
 * Edits a WriteRegistry task through a workstation formula box and a grid. Each grid row names a
 * registry hive, a branch path, a key name, a value and an action, plus a read-only list of result
 * property names. SetProperties loads the stored workstation and the scenario table named by the
 * "registryCommand" property and converts the cells to formula form for editing. UpdateProperties
 * converts them back with ToGuid, puts the table into the scenario and writes the task properties.
 * Adding or removing a row rebuilds a pending set of per-row Boolean properties, which
 * UpdateProperties merges in; saveTable is the snapshot that Cancel and OnClosing put back.
 */
namespace Mitanor.Wrappers.Design
{
    using Mitanor.Wrappers.Runtime;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Mitanor.Controls.CommonForms;
    using Mitanor.Controls.EditBox.Advanced;
    using Mitanor.Controls.PaseoUserControls;
    using Mitanor.MelnoRen.Interfaces;
    using Mitanor.MelnoRen.PaseoComponents;
    using Mitanor.MelnoRen.PaseoObjects;
    using Mitanor.Controls.ComboBox;
    using Mitanor.MelnoRen.Exceptions;
    using Janus.Windows.UI.Dock;
    using Janus.Windows.EditControls;
    //Custom namespaces
    using Mitanor.Controls.ListView;
    using Mitanor.MelnoRen.ToolBox;

    /// <summary>
    /// Class representing a wizard to configure the WriteRegistry Task
    /// </summary>
    public class frmWriteRegistry : frmNewWrapperBase
    {
        /// <summary>
        /// WriteRegistry task identifier
        /// </summary>
        public const string WRAPPER_ID = "e7a5f012-583c-442e-a5b2-eab490600a3c";

        /// <summary>
        /// Dynamic property collection
        /// </summary>
        protected PropertyCollection pCollDynamic;

        /// <summary>
        /// Copy of the registry table restored on cancel
        /// </summary>
        protected Table saveTable;

        /// <summary>
        /// Indicates whether dynamic properties were created
        /// </summary>
        protected bool isAdd;

        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the workstation as edited text; InitializeDefaultValue sets it to a quoted
        /// localhost.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtWorkstation;
        /// <summary>
        /// Grid whose CurrentTable holds one row per registry write; InitializeParameterGrid
        /// configures its BranchType, BranchPath, KeyName, Value, Action and PropertyResult
        /// columns.
        /// </summary>
        private Mitanor.Controls.PaseoUserControls.PaseoParametersGrid pgRegistry;

        #region Constructors

        /// <summary>
        /// Initialize a new instance of WriteRegistry Wizard
        /// </summary>
        public frmWriteRegistry()
        {
            // Sets componentID from WRAPPER_ID so the base form carries this wizard's identifier.
            componentID = new Guid(frmWriteRegistry.WRAPPER_ID);

            MinimumSize = this.Size;

            // InitializeComponent must run first: it creates txtWorkstation and pgRegistry and
            // loads the grid's CurrentTable from resources, which the next two calls then
            // configure.
            InitializeComponent();
            InitializeParameterGrid();
            InitializeDefaultValue();

            // The snapshot is taken after the grid is set up; Cancel and OnClosing assign it back,
            // and OnLoad takes it again. isAdd false means there are no pending dynamic properties
            // yet.
            saveTable = (Table)pgRegistry.CurrentTable.Clone();
            isAdd = false;

            // Both handlers rebuild the positional REG_EXISTS_n and REG_CREATE_n names whenever
            // the row count changes.
            pgRegistry.AfterAddRow += new AfterAddRowEventHandler(pgRegistry_AfterAddRow);
            pgRegistry.AfterRemoveRow += new AfterRemoveRowEventHandler(pgRegistry_AfterRemoveRow);

            base.RegisterICommandUser(this.txtWorkstation,
                                      this.pgRegistry);

            // The state stays Created until SetProperties or UpdateProperties moves it to
            // Initialized.
            state = TaskState.Created;
        }
        #endregion


        private void InitializeDefaultValue()
        {
            // The text is wrapped in double quotes, like the values of the BranchType combo items.
            // CreateProperties calls this after it sets an unquoted localhost, so the quoted form
            // is the one that remains.
            txtWorkstation.Text = "\"localhost\"";
        }
        /// <summary>
        /// Initialize parameter grid
        /// </summary>
        private void InitializeParameterGrid()
        {
            // The BranchType column gets an advanced combo. Each hive is added both as the bare
            // name and as the same name in double quotes, and the combo text starts on the quoted
            // HKEY_LOCAL_MACHINE.
            PaseoColumnHeader phType = (PaseoColumnHeader)pgRegistry.ColumnHeaders["BranchType"];
            phType.EditingControlType = PaseoEditingControlType.AdvancedComboBox;
            PaseoAdvancedComboBox cbxType = (PaseoAdvancedComboBox)phType.EditingControl;
            cbxType.ShowCaption = false;
            cbxType.ShowEllipsisButton = false;
            cbxType.ComboBox.Items.Add("HKEY_CURRENT_USER", "\"HKEY_CURRENT_USER\"");
            cbxType.ComboBox.Items.Add("HKEY_LOCAL_MACHINE", "\"HKEY_LOCAL_MACHINE\"");
            cbxType.ComboBox.Items.Add("HKEY_CLASSES_ROOT", "\"HKEY_CLASSES_ROOT\"");
            cbxType.ComboBox.Items.Add("HKEY_CURRENT_CONFIG", "\"HKEY_CURRENT_CONFIG\"");
            cbxType.ComboBox.Items.Add("HKEY_USERS", "\"HKEY_USERS\"");
            cbxType.ComboBox.Text = "\"HKEY_LOCAL_MACHINE\"";

            phType.Text = resMgr.GetRessource("Wrappers.Registry.BranchType");
            phType.ComboStyle = PaseoEditingStyle.Combo;
            // New rows get the quoted HKEY_LOCAL_MACHINE, which matches the combo's initial text.
            pgRegistry.CurrentTable.Columns["BranchType"].DefaultValue = "\"HKEY_LOCAL_MACHINE\"";

            // BranchPath, KeyName and Value use variable boxes, so each cell is free text that
            // CheckEntries later checks as a formula.
            PaseoColumnHeader phBranchPath = (PaseoColumnHeader)pgRegistry.ColumnHeaders["BranchPath"];
            phBranchPath.EditingControlType = PaseoEditingControlType.VariableBox;
            phBranchPath.Text = resMgr.GetRessource("Wrappers.Registry.BranchPath");

            PaseoColumnHeader phKeyName = (PaseoColumnHeader)pgRegistry.ColumnHeaders["KeyName"];
            phKeyName.EditingControlType = PaseoEditingControlType.VariableBox;
            phKeyName.Text = resMgr.GetRessource("Wrappers.Registry.KeyName");

            PaseoColumnHeader phKeyValue = (PaseoColumnHeader)pgRegistry.ColumnHeaders["Value"];
            phKeyValue.EditingControlType = PaseoEditingControlType.VariableBox;
            phKeyValue.Text = resMgr.GetRessource("Wrappers.Registry.KeyValue");

            // The Action column is a dropdown limited to None, Error Status and Create. New rows
            // take the first item's text, "None".
            PaseoColumnHeader phStopOnError = (PaseoColumnHeader)pgRegistry.ColumnHeaders["Action"];
            phStopOnError.EditingControlType = PaseoEditingControlType.ComboBox;
            phStopOnError.ComboStyle = PaseoEditingStyle.Dropdown;
            UIComboBoxItem[] itms = new UIComboBoxItem[]{
                new UIComboBoxItem("None", "None"),
                new UIComboBoxItem("Error Status", "Error Status"),
                new UIComboBoxItem("Create", "Create")
            };

            phStopOnError.ItemList = itms;
            pgRegistry.CurrentTable.Columns["Action"].DefaultValue = itms[0].Text;
            // The Action and PropertyResult headers take their text from Wrappers.INI resource
            // keys.
            phStopOnError.Text = resMgr.GetRessource("Wrappers.INI.Action");

            // PropertyResult has no editing control. CreateLog fills it with names such as
            // "REG_EXISTS_0 ; REG_CREATE_0", and rows default to "None".
            PaseoColumnHeader phSetBag = (PaseoColumnHeader)pgRegistry.ColumnHeaders["PropertyResult"];
            phSetBag.EditingControlType = PaseoEditingControlType.None;
            phSetBag.Text = resMgr.GetRessource("Wrappers.INI.PropertyResult");
            pgRegistry.CurrentTable.Columns["PropertyResult"].DefaultValue = "None";
        }

        /// <summary>
        /// Empties the pending collection. It removes REG_EXISTS_0, _1 and so on until a lookup
        /// returns null, repeats that for REG_CREATE_n, and then drops the collection. Because the
        /// scan stops at the first missing index, it relies on CreateLog numbering from 0 with no
        /// gaps. With two rows it removes indexes 0 and 1 and stops when the lookup for index 2
        /// returns null.
        /// </summary>
        private void RemoveLog()
        {
            Property p;
            ulong i = 0;
            if (pCollDynamic != null)
            {
                p = pCollDynamic[String.Format("REG_EXISTS_{0}", i)];
                while (p != null)
                {
                    this.pCollDynamic.Remove(p);
                    p = pCollDynamic[String.Format("REG_EXISTS_{0}", ++i)];
                }
                
                i = 0;
                p = pCollDynamic[String.Format("REG_CREATE_{0}", i)];
                while (p != null)
                {
                    this.pCollDynamic.Remove(p);
                    p = pCollDynamic[String.Format("REG_CREATE_{0}", ++i)];
                }

                pCollDynamic = null;
            }

            i = 0;
        }

        /// <summary>
        /// Builds a new pending collection with two Boolean properties per row, numbered by row
        /// position, and sets isAdd so UpdateProperties will merge them. With three rows it creates
        /// REG_EXISTS_0..2 and REG_CREATE_0..2, and the second row's PropertyResult becomes
        /// "REG_EXISTS_1 ; REG_CREATE_1". Numbering follows the current row order, so removing a
        /// row shifts the indexes of the rows after it down by one.
        /// </summary>
        private void CreateLog()
        {
            pCollDynamic = new PropertyCollection();
            int count = 0;
            isAdd = true;
            string exists, create;
            foreach (Row row in pgRegistry.CurrentTable.Rows)
            {
                exists = String.Format("REG_EXISTS_{0}", count);
                create = String.Format("REG_CREATE_{0}", count);
                
                // Created with an empty value, Boolean type and the same true flag that
                // CreateProperties gives its result counters.
                Property p = new Property(exists, String.Empty, PaseoCustomType.Boolean, true);
                pCollDynamic.Add(p);

                p = new Property(create, String.Empty, PaseoCustomType.Boolean, true);
                pCollDynamic.Add(p);

                row.SetCellValue("PropertyResult", String.Format("{0} ; {1}", exists, create));

                ++count;
            }

            // Refreshes the public property display and redraws the grid so the new PropertyResult
            // text shows.
            this.PopulatePublicProperties();
            this.pgRegistry.RefreshManager();
        }
        /// <summary>
        /// Verify wizard parameters validity
        /// </summary>
        /// <param name="msg">error message</param>
        /// <returns>true if parameters are valid, false otherwise</returns>
        protected override bool CheckEntries(ref string msg)
        {
            // Starts from the base result and message; each failure below appends one line and
            // sets res to false without stopping, so msg collects every problem.
            bool res = base.CheckEntries(ref msg);

            if (!this.txtWorkstation.HasValidSyntax)
            {
                msg += resMgr.GetRessource("Wrappers.Messages.InvalidParameters");
                msg += Environment.NewLine;
                res = false;
            }

            string val;
            int count = 0;
            // The loop runs over a clone of the row collection.
            RowCollection rows = (RowCollection)pgRegistry.CurrentTable.Rows.Clone();
            foreach (Row r in rows)
            {
                // count is 1-based, so the first row is reported as 1 in the formatted messages.
                ++count;
                val = r.GetCellValue("BranchType");
                // Each of the four cells must be a valid formula for the scenario and must not be
                // blank after trimming; Action and PropertyResult are not checked. For example, a
                // blank KeyName in the second row appends InvalidRegistryKey formatted with 2.
                if (!FormulaComputor.IsValidFormula(val, this.scenario) || val.Trim().Length == 0)
                {
                    msg += String.Format(resMgr.GetRessource("Wrappers.Registry.InvalidRegistryType"), count);
                    msg += Environment.NewLine;
                    res = false;
                }

                val = r.GetCellValue("BranchPath");
                if (!FormulaComputor.IsValidFormula(val, this.scenario) || val.Trim().Length == 0)
                {
                    msg += String.Format(resMgr.GetRessource("Wrappers.Registry.InvalidRegistryPath"), count);
                    msg += Environment.NewLine;
                    res = false;
                }

                val = r.GetCellValue("KeyName");
                if (!FormulaComputor.IsValidFormula(val, this.scenario) || val.Trim().Length == 0)
                {
                    msg += String.Format(resMgr.GetRessource("Wrappers.Registry.InvalidRegistryKey"), count);
                    msg += Environment.NewLine;
                    res = false;
                }

                val = r.GetCellValue("Value");
                if (!FormulaComputor.IsValidFormula(val, this.scenario) || val.Trim().Length == 0)
                {
                    msg += String.Format(resMgr.GetRessource("Wrappers.Registry.InvalidRegistryValue"), count);
                    msg += Environment.NewLine;
                    res = false;
                }
            }

            return res;
        }

        /// <summary>
        /// Execute test
        /// </summary>
        protected override void DoExecutionTest()
        {
            // Builds a fresh task for the test run. The base's executionTester_OnTaskFinished and
            // this form's OnTaskFinished are both attached to OnTaskFinished before it runs.
            WriteRegistryTask task = new WriteRegistryTask();

            if (task != null)
            {
                task.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
                task.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
                task.RegisterLogCollector(this);
                // The task reads its settings through treatmentID and scenario, so the edits must
                // already be stored there for the test to use them.
                task.SetProperties(treatmentID, scenario);
                // Execute runs only when SetProperties left the task Initialized. ResetStatus and
                // PopulatePublicProperties run in every case.
                if (task.GetState() == TaskState.Initialized)
                {
                    task.Execute();
                }

                task.ResetStatus();

                this.PopulatePublicProperties();
            }
        }

        /// <summary>
        /// Creates task properties
        /// </summary>
        public override void CreateProperties()
        {
            // Base properties and return properties come first; each wrapper property below is
            // added only when it is missing, so existing values are kept.
            base.CreateProperties();
            PropertyCollection ppPublicCollection = this.Properties;
            PublicProperties.CreateReturnProperties(ppPublicCollection);

            if (pgRegistry != null && pgRegistry.CurrentTable != null)
            {
                // The grid table gets a new Guid before the registryCommand property is created
                // from it, so the property refers to this table's new ID.
                pgRegistry.CurrentTable.ID = Guid.NewGuid();
            }

            Property p;

            if (!ppPublicCollection.ContainsKey("workstation"))
            {
                p = new Property("workstation", "localhost", PaseoCustomType.Text, false);
                this.txtWorkstation.Text = "localhost";
                ppPublicCollection.Add(p);
            }

            if (!ppPublicCollection.ContainsKey("registryOperation"))
            {
                p = new Property("registryOperation", "Write", PaseoCustomType.Text, false);
                ppPublicCollection.Add(p);
            }

            if (!ppPublicCollection.ContainsKey("registryCommand"))
            {
                p = new Property("registryCommand", pgRegistry.CurrentTable.ID.ToString(), PaseoCustomType.Text, false);
                ppPublicCollection.Add(p);
            }

            // The three counter properties start at "0" and carry the true flag; the names are
            // used exactly as written.
            if (!ppPublicCollection.ContainsKey("NmberOfItemFound"))
            {
                p = new Property("NmberOfItemFound", "0", PaseoCustomType.Numeric, true);
                ppPublicCollection.Add(p);
            }

            if (!ppPublicCollection.ContainsKey("NumberOfItemNotFound"))
            {
                p = new Property("NumberOfItemNotFound", "0", PaseoCustomType.Numeric, true);
                ppPublicCollection.Add(p);
            }

            if (!ppPublicCollection.ContainsKey("NumberOfItemCreate"))
            {
                p = new Property("NumberOfItemCreate", "0", PaseoCustomType.Text, true);
                ppPublicCollection.Add(p);
            }

            // Overwrites the unquoted localhost set above with the quoted default.
            InitializeDefaultValue();

            this.PopulatePublicProperties();
        }

        /// <summary>
        /// Initialize text
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();

            // Uses the machine-name resource as the workstation caption in place of the designer's
            // "Workstation".
            this.txtWorkstation.Caption = resMgr.GetRessource("Wrappers.Net.MachineName");
        }

        /// <summary>
        /// Get properties from interface
        /// </summary>
        /// <param name="treatmentID">Treatment identifier</param>
        /// <param name="scenario">Scenario</param>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // The base loads the task properties first; the scenario command is updated before any
            // values are read.
            base.SetProperties(treatmentID, scenario);
            this.UpdateScenarioCommand(scenario);
            PropertyCollection ppCollection = this.Properties;

            Property p;
            Property edited;
            // The Edited property selects the path. If it is present and not "true"
            // (case-insensitive), the task is new: CreateProperties builds defaults and the method
            // returns before InitializeText. If it is absent, nothing is loaded.
            edited = ppCollection["Edited"];
            if (edited != null)
            {
                if (edited.Value.ToLower() != Boolean.TrueString.ToLower())
                {
                    this.CreateProperties();
                    return;
                }
                else
                {
                    p = ppCollection["workstation"];
                    if (p != null)
                    {
                        try
                        {
                            // Converts the stored workstation to formula form for editing. A
                            // conversion error is shown in an ExceptionBox, and loading continues
                            // with the table.
                            this.txtWorkstation.Text = FormulaConvertor.ConvertTo(p.Value, this.scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException exp)
                        {
                            ExceptionBox.Show(exp);
                        }
                        catch (Exception excp)
                        {
                            ExceptionBox.Show(new PaseoException(excp));
                        }
                    }

                    p = ppCollection["registryCommand"];
                    if (p != null)
                    {
                        try
                        {
                            // registryCommand holds the Guid of the scenario table. A value that
                            // does not parse as a Guid falls to the general catch. The grid gets a
                            // clone, so grid edits do not reach the scenario table until
                            // UpdateProperties.
                            Table tbl = this.scenario.Tables[new Guid(p.Value)];
                            if (tbl != null)
                            {
                                this.pgRegistry.CurrentTable = (Table)tbl.Clone();
                            }

                            if (pgRegistry.CurrentTable != null)
                            {
                                // The headers and defaults are applied again because CurrentTable
                                // may have just been replaced.
                                InitializeParameterGrid();
                                RowCollection rows = (RowCollection)pgRegistry.CurrentTable.Rows.Clone();
                                string type;
                                string path;
                                string key;
                                string value;
                                string action;
                                // Converts each of the five editable cells from stored form to
                                // formula form for display; PropertyResult is left as stored.
                                foreach (Row row in rows)
                                {
                                    type = row.GetCellValue("BranchType");
                                    path = row.GetCellValue("BranchPath");
                                    key = row.GetCellValue("KeyName");
                                    value = row.GetCellValue("Value");
                                    action = row.GetCellValue("Action");

                                    row.SetCellValue("BranchType", FormulaConvertor.ConvertTo(type, this.scenario, ConvertMode.ToFormula));
                                    row.SetCellValue("BranchPath", FormulaConvertor.ConvertTo(path, this.scenario, ConvertMode.ToFormula));
                                    row.SetCellValue("KeyName", FormulaConvertor.ConvertTo(key, this.scenario, ConvertMode.ToFormula));
                                    row.SetCellValue("Value", FormulaConvertor.ConvertTo(value, this.scenario, ConvertMode.ToFormula));
                                    row.SetCellValue("Action", FormulaConvertor.ConvertTo(action, this.scenario, ConvertMode.ToFormula));                        
                                }

                                this.pgRegistry.RefreshManager();
                                this.pgRegistry.AutoAdjustColumns();
                            }
                        }
                        catch (PaseoException exp)
                        {
                            ExceptionBox.Show(exp);
                        }
                        catch (Exception excp)
                        {
                            ExceptionBox.Show(new PaseoException(excp));
                        }
                    }

                    // A task that already finished keeps Done; any other state becomes
                    // Initialized.
                    if (this.state != TaskState.Done)
                    {
                        this.state = TaskState.Initialized;
                    }
                }
            }

            this.InitializeText();
        }
        /// <summary>
        /// Update task properties
        /// </summary>
        public override void UpdateProperties()
        {
            // Reverses SetProperties: edited formulas are converted with ToGuid and stored in the
            // task properties and the scenario.
            PropertyCollection ppCollection = this.Properties;

            Property p;
            if (ppCollection != null)
            {
                if (ppCollection.ContainsKey("workstation") == false)
                {
                    // A newly added workstation property stores the raw text; an existing one
                    // stores the ToGuid conversion.
                    p = new Property("workstation", this.txtWorkstation.Text, PaseoCustomType.Text, false);
                    ppCollection.Add(p);
                }
                else
                {
                    ppCollection["workstation"].Value = FormulaConvertor.ConvertTo(this.txtWorkstation.Text, scenario, ConvertMode.ToGuid);
                }

                if (ppCollection.ContainsKey("registryOperation") == false)
                {
                    p = new Property("registryOperation", "Write", PaseoCustomType.Text, false);
                    ppCollection.Add(p);
                }
                else
                {
                    // The operation is always "Write" for this wizard.
                    ppCollection["registryOperation"].Value = "Write";
                }

                if (pgRegistry.CurrentTable != null)
                {
                    if (ppCollection.ContainsKey("registryCommand") == false)
                    {
                        p = new Property("registryCommand", this.pgRegistry.CurrentTable.ID.ToString(), PaseoCustomType.Text, false);
                        ppCollection.Add(p);
                    }
                    else
                    {
                        ppCollection["registryCommand"].Value = this.pgRegistry.CurrentTable.ID.ToString();
                    }

                    // Any scenario table with the same ID is replaced by the grid's current table.
                    // Its cells are then converted to ToGuid form below, after it has been added.
                    if (this.scenario.Tables.ContainsKey(pgRegistry.CurrentTable.ID))
                    {
                        scenario.Tables.RemoveByID(pgRegistry.CurrentTable.ID);
                    }

                    scenario.Tables.Add(pgRegistry.CurrentTable);

                    RowCollection rows = (RowCollection)pgRegistry.CurrentTable.Rows.Clone();

                    string type;
                    string path;
                    string key;
                    string value;
                    string action;
                    foreach (Row row in rows)
                    {
                        type = row.GetCellValue("BranchType");
                        path = row.GetCellValue("BranchPath");
                        key = row.GetCellValue("KeyName");
                        value = row.GetCellValue("Value");
                        action = row.GetCellValue("Action");

                        row.SetCellValue("BranchType", FormulaConvertor.ConvertTo(type, scenario, ConvertMode.ToGuid));
                        row.SetCellValue("BranchPath", FormulaConvertor.ConvertTo(path, scenario, ConvertMode.ToGuid));
                        row.SetCellValue("KeyName", FormulaConvertor.ConvertTo(key, scenario, ConvertMode.ToGuid));
                        row.SetCellValue("Value", FormulaConvertor.ConvertTo(value, scenario, ConvertMode.ToGuid));
                        row.SetCellValue("Action", FormulaConvertor.ConvertTo(action, scenario, ConvertMode.ToGuid));
                    }
                }

                // Merges pending row properties. It removes the old REG_EXISTS_n and REG_CREATE_n
                // entries by scanning from index 0 until a lookup returns null, then adds every
                // pending property. Example: going from three rows to two removes indexes 0 to 2
                // and adds 0 and 1. The pending state is then cleared.
                if (this.pCollDynamic != null && isAdd)
                {
                    ulong i = 0;
                    p = base.Properties[String.Format("REG_EXISTS_{0}", i)];
                    while (p != null)
                    {
                        this.Properties.Remove(p);
                        p = base.Properties[String.Format("REG_EXISTS_{0}", ++i)];
                    }

                    i = 0;
                    p = base.Properties[String.Format("REG_CREATE_{0}", i)];
                    while (p != null)
                    {
                        this.Properties.Remove(p);
                        p = base.Properties[String.Format("REG_CREATE_{0}", ++i)];
                    }

                    foreach (Property property in this.pCollDynamic)
                    {
                        this.Properties.Add(property);
                    }

                    this.pCollDynamic = null;
                    isAdd = false;
                }
            }

            // Setting Edited to "true" makes the next SetProperties load these values instead of
            // calling CreateProperties.
            if (ppCollection.ContainsKey("Edited"))
            {
                ppCollection["Edited"].Value = Boolean.TrueString.ToLower();
            }

            // The base update and the public property refresh run after all the wrapper properties
            // are written.
            base.UpdateProperties();
            this.PopulatePublicProperties();

            if (this.state != TaskState.Done)
            {
                this.state = TaskState.Initialized;
            }
        }

        /// <summary>
        /// Call specific commands to delete resource
        /// </summary>
        public override void DeleteSpecificResources()
        {
            base.DeleteSpecificResources();

            // Removes the scenario table whose ID is the grid's current table ID, which is the ID
            // stored in registryCommand.
            this.scenario.Tables.RemoveByID(pgRegistry.CurrentTable.ID);
        }

        /// <summary>
        /// Do specific stuff on cancel
        /// </summary>
        public override void Cancel()
        {
            // Restores the snapshot and clears the grid's items before the base cancel runs.
            pgRegistry.CurrentTable = saveTable;
            pgRegistry.Items.Clear();
            base.Cancel();            
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing restores the snapshot the same way Cancel does, whether or not the edits
            // were saved.
            pgRegistry.CurrentTable = saveTable;
            pgRegistry.Items.Clear();

            base.OnClosing(e);
            
        }
        /// <summary>
        /// On task finished event (use to change state)
        /// </summary>
        /// <param name="sender">Task object</param>
        /// <param name="e">Event arguments</param>
        private void OnTaskFinished(object sender, EventArgs e)
        {
            // Attached in DoExecutionTest, so sender is that test task; its status is reset and
            // the public properties are shown again.
            WriteRegistryTask task = (WriteRegistryTask)sender;
            task.ResetStatus();

            this.PopulatePublicProperties();
        }

        public void pgRegistry_AfterRemoveRow(object sender, int index)
        {
            // Reacts only to this form's grid when it has a table. The whole pending set is
            // rebuilt because the property names depend on row positions.
            if (sender == pgRegistry && pgRegistry != null && pgRegistry.CurrentTable != null)
            {
                RemoveLog();
                CreateLog();
            }
        }

        public void pgRegistry_AfterAddRow(object sender, Row row, System.Windows.Forms.ListViewItem item)
        {
            // Same rebuild as after a removal; RemoveLog must run first because CreateLog replaces
            // the collection.
            if (sender == pgRegistry && pgRegistry != null && pgRegistry.CurrentTable != null)
            {
                RemoveLog();
                CreateLog();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Applies the column setup to whichever table is current when the form loads, then
            // updates the grid's scenario command.
            InitializeParameterGrid();
            this.pgRegistry.UpdateScenarioCommand(this.scenario);

            // The snapshot is taken again just before the base load, so Cancel returns to the
            // table as it stood when the form was shown; isAdd is reset with it.
            this.saveTable = (Table)pgRegistry.CurrentTable.Clone();
            isAdd = false;
            base.OnLoad(e);
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose and only if it was
            // created, then lets the base release its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWriteRegistry));
            this.txtWorkstation = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.pgRegistry = new Mitanor.Controls.PaseoUserControls.PaseoParametersGrid();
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
            this.tpSettings.Controls.Add(this.pgRegistry);
            this.tpSettings.Controls.Add(this.txtWorkstation);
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
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Formula;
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
            // txtWorkstation
            // 
            this.txtWorkstation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWorkstation.BackColor = System.Drawing.Color.Transparent;
            this.txtWorkstation.Caption = "Workstation";
            this.txtWorkstation.CommonDialogTitleRessourceKey = null;
            this.txtWorkstation.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtWorkstation.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtWorkstation.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtWorkstation.InitialDirectory = null;
            this.txtWorkstation.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtWorkstation.Location = new System.Drawing.Point(0, 4);
            this.txtWorkstation.MaxLength = 32767;
            this.txtWorkstation.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtWorkstation.Name = "txtWorkstation";
            this.txtWorkstation.PasswordChar = '\0';
            this.txtWorkstation.SelectedText = "";
            this.txtWorkstation.SelectionLength = 0;
            this.txtWorkstation.SelectionStart = 0;
            this.txtWorkstation.ShowEllipsisButton = false;
            this.txtWorkstation.Size = new System.Drawing.Size(524, 21);
            this.txtWorkstation.TabIndex = 0;
            // 
            // pgRegistry
            // 
            this.pgRegistry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pgRegistry.CopiedTable = null;
            this.pgRegistry.CurrentTable = ((Mitanor.MelnoRen.PaseoObjects.Table)(resources.GetObject("pgRegistry.CurrentTable")));
            this.pgRegistry.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pgRegistry.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.pgRegistry.Location = new System.Drawing.Point(0, 31);
            this.pgRegistry.Name = "PaseoParametersGrid";
            this.pgRegistry.ShowNavigationTreeview = false;
            this.pgRegistry.Size = new System.Drawing.Size(521, 308);
            this.pgRegistry.TabIndex = 1;
            // 
            // frmWriteRegistry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmWriteRegistry";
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
            this.ResumeLayout(false);

        }
        #endregion
    }
}
