/*
 * Edits one INI write step of a scenario: a path box and a grid whose rows hold Section, Key,
 * Value and Action formulas plus a read-only PropertyResult cell. SetProperties loads the saved
 * "iniFile" path and the scenario table named by the GUID in "iniCommand", converting stored
 * values to formula form for display. UpdateProperties does the reverse: it converts cells with
 * ToGuid, puts the grid's table into the scenario and writes "iniFile", "iniOperation" and
 * "iniCommand". Adding or removing a grid row rebuilds a pending set of INI_EXISTS_n and
 * INI_CREATE_n boolean properties, which UpdateProperties swaps into the base properties.
 */
using System;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Controls.CommonForms;
using System.Windows.Forms;
using Mitanor.Controls.Buttons;
using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.Wrappers.Design
{
    // WriteINIFile design form
    public partial class frmWriteINIFile : frmNewWrapperBase
    {
        #region One time assigned protected variables and constants
        /// <summary>
        /// Parsed into componentID by the constructor, so it must remain a well-formed GUID string
        /// or constructing the form throws.
        /// </summary>
        public const string WRAPPER_ID = "649e130a-ab6e-4133-a19e-8b2cce93964a";
        #endregion

        #region Protected non-static variables
        /// <summary>
        /// Pending INI_EXISTS_n and INI_CREATE_n properties built by CreateLog. It is null when
        /// nothing is pending, and UpdateProperties merges it into base.Properties and then resets
        /// it to null.
        /// </summary>
        protected Mitanor.MelnoRen.PaseoObjects.PropertyCollection pCollDynamic;
        /// <summary>
        /// Clone of the grid's table, taken in the constructor and again in OnLoad; Cancel and
        /// OnClosing put it back into the grid.
        /// </summary>
        protected Mitanor.MelnoRen.PaseoObjects.Table saveTable;
        /// <summary>
        /// Set by CreateLog and cleared by the constructor, OnLoad and UpdateProperties;
        /// UpdateProperties merges pCollDynamic only while this is true.
        /// </summary>
        protected bool isAdd;

        #endregion

        public frmWriteINIFile()
        {
            // Assigned before InitializeComponent, and MinimumSize takes the size the base form
            // has before the designer code sets ClientSize to 732x666.
            this.componentID = new Guid(frmWriteINIFile.WRAPPER_ID);
            this.MinimumSize = this.Size;
            InitializeComponent();
            // Must follow InitializeComponent, which creates pgINI and its column headers.
            InitializeParameterGrid();
            InitializeDefaultValue();
            // The clone is taken after the columns and defaults are configured, so a Cancel before
            // any load restores a configured, empty-path table.
            this.saveTable = (Table)this.pgINI.CurrentTable.Clone();
            this.isAdd = false;
            // Replaces the designer's filter list so the file dialog offers INI files.
            this.txtINIPath.DialogFilters=new string[] { "INI Files (*.ini)|*.ini"};
            pgINI.AfterAddRow += new Mitanor.Controls.PaseoUserControls.AfterAddRowEventHandler(pgINI_AfterAddRow);
            pgINI.AfterRemoveRow += new Mitanor.Controls.PaseoUserControls.AfterRemoveRowEventHandler(pgINI_AfterRemoveRow);
            base.RegisterICommandUser(this.txtINIPath, this.pgINI);
            // SetProperties and UpdateProperties later move this to Initialized, leaving Done
            // untouched; DoExecutionTest only runs a task that reports Initialized.
            this.state = TaskState.Created;

        }
        #region Initialization
        /// <summary>
        /// Clears the path box; CreateProperties calls it after copying the current text into
        /// "iniFile".
        /// </summary>
        private void InitializeDefaultValue()
        {
            this.txtINIPath.Text = string.Empty;
        }
        /// <summary>
        /// Looks up grid columns by name and sets their editors and captions. Section, Key and
        /// Value use a variable box, Action a combo, and PropertyResult is not editable. Defaults
        /// are set on the CurrentTable columns, so this is repeated whenever SetProperties or
        /// OnLoad puts a different table in the grid.
        /// </summary>
        private void InitializeParameterGrid()
        {
            Mitanor.Controls.ListView.PaseoColumnHeader colTmp;

            colTmp = (Mitanor.Controls.ListView.PaseoColumnHeader)this.pgINI.ColumnHeaders["Section"];
            colTmp.EditingControlType = Mitanor.Controls.ListView.PaseoEditingControlType.VariableBox;
            colTmp.Text = this.resMgr.GetRessource("Wrappers.INI.Section");
            colTmp = (Mitanor.Controls.ListView.PaseoColumnHeader)this.pgINI.ColumnHeaders["Key"];
            colTmp.EditingControlType = Mitanor.Controls.ListView.PaseoEditingControlType.VariableBox;
            colTmp.Text = this.resMgr.GetRessource("Wrappers.INI.Key");
            colTmp = (Mitanor.Controls.ListView.PaseoColumnHeader)this.pgINI.ColumnHeaders["Value"];
            colTmp.EditingControlType = Mitanor.Controls.ListView.PaseoEditingControlType.VariableBox;
            colTmp.Text = this.resMgr.GetRessource("Wrappers.INI.Value");
            colTmp = (Mitanor.Controls.ListView.PaseoColumnHeader)this.pgINI.ColumnHeaders["Action"];
            colTmp.EditingControlType = Mitanor.Controls.ListView.PaseoEditingControlType.ComboBox;
            colTmp.ComboStyle = Mitanor.Controls.ListView.PaseoEditingStyle.Combo;
            Janus.Windows.EditControls.UIComboBoxItem pItem = new Janus.Windows.EditControls.UIComboBoxItem("None", "None");
            Janus.Windows.EditControls.UIComboBoxItem pItem2 = new Janus.Windows.EditControls.UIComboBoxItem("Error Status", "Error Status");
            Janus.Windows.EditControls.UIComboBoxItem pItem3 = new Janus.Windows.EditControls.UIComboBoxItem("Create", "Create");
            Janus.Windows.EditControls.UIComboBoxItem[] choiceArray = new Janus.Windows.EditControls.UIComboBoxItem[] { pItem, pItem2, pItem3 };
            // New rows get the first choice's text, "None", as their Action.
            colTmp.ItemList = choiceArray;
            (this.pgINI.CurrentTable.Columns["Action"]).DefaultValue = choiceArray[0].Text;
            colTmp.Text = this.resMgr.GetRessource("Wrappers.INI.Action");
            colTmp = (Mitanor.Controls.ListView.PaseoColumnHeader)this.pgINI.ColumnHeaders["PropertyResult"];
            colTmp.EditingControlType = Mitanor.Controls.ListView.PaseoEditingControlType.None;
            // PropertyResult is filled by CreateLog with the names of a row's two result
            // properties, so the user never edits it.
            colTmp.Text = this.resMgr.GetRessource("Wrappers.INI.PropertyResult");
            (this.pgINI.CurrentTable.Columns["PropertyResult"]).DefaultValue ="None";
        }
        #endregion

        #region pgINI events
        /// <summary>
        /// Empties and discards the pending collection. It removes INI_EXISTS_0, INI_EXISTS_1 and
        /// so on up to the first missing index, then does the same for INI_CREATE_n.
        /// </summary>
        private void RemoveLog()
        {
            Property prop;
            ulong indice = 0;

            if (this.pCollDynamic != null)
            {
                // The loop relies on the indexer returning null for a name it does not hold, which
                // ends each walk.
                prop = this.pCollDynamic[string.Format("INI_EXISTS_{0}",indice)];
                while (prop != null)
                {
                    this.pCollDynamic.Remove(prop);
                    prop = this.pCollDynamic[string.Format("INI_EXISTS_{0}",++indice)];
                }
                indice = 0;
                prop = this.pCollDynamic[string.Format("INI_CREATE_{0}", indice)];
                while (prop != null)
                {
                    this.pCollDynamic.Remove(prop);
                    prop = this.pCollDynamic[string.Format("INI_CREATE_{0}", ++indice)];
                }
                this.pCollDynamic = null;
            }
            indice = 0;
        }
        /// <summary>
        /// Builds a fresh pending collection with one INI_EXISTS_i and one INI_CREATE_i boolean per
        /// row, indexed by row position from 0. For example, with three rows the row at position 1
        /// gets PropertyResult "INI_EXISTS_1 ; INI_CREATE_1". These properties reach
        /// base.Properties only when UpdateProperties runs.
        /// </summary>
        private void CreateLog()
        {

            this.pCollDynamic = new Mitanor.MelnoRen.PaseoObjects.PropertyCollection();
            this.isAdd = true;
            Property prop;
            int i = 0;
            string keyTmp;
            string keyCreate;
            foreach (Row row in this.pgINI.CurrentTable.Rows)
            {
                keyTmp= string.Format("INI_EXISTS_{0}", i);
                keyCreate= string.Format("INI_CREATE_{0}", i);
                prop = new Property(keyTmp, string.Empty, PaseoCustomType.Boolean, true);
                this.pCollDynamic.Add(prop);
                prop = new Property(keyCreate, string.Empty, PaseoCustomType.Boolean, true);
                this.pCollDynamic.Add(prop);
                row.SetCellValue("PropertyResult", string.Format("{0} ; {1}",keyTmp,keyCreate));
                i++;

            }
            // Refreshes the grid so the new PropertyResult texts are shown.
            this.PopulatePublicProperties();
            this.pgINI.RefreshManager();

        }
        #endregion

        #region Base members
        /// <summary>
        /// Starts from the base result and appends one line to msg for each failure. A Section, Key
        /// or Value cell fails when it is not a valid formula for the scenario or is blank after
        /// trimming. Rows are numbered from 1, because i is incremented before use, so an empty Key
        /// in the second row reports InvalidINIKey with 2. Action and PropertyResult are not
        /// checked.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            bool returnValue = base.CheckEntries(ref msg);

            if (!this.txtINIPath.HasValidSyntax)
            {
                msg += this.resMgr.GetRessource("Wrappers.Messages.InvalidParameters");
                msg += Environment.NewLine;
                returnValue = false;
            }
            string currentCellValue;
            int i = 0;
            RowCollection rowCollTmp = (RowCollection)this.pgINI.CurrentTable.Rows.Clone();
            foreach (Row row in rowCollTmp)
            {
                i++;
                currentCellValue = row.GetCellValue("Section");
                // With the || short-circuit, Trim is only reached when the formula check passes.
                if (!FormulaComputor.IsValidFormula(currentCellValue, this.scenario) || currentCellValue.Trim().Length==0)
                {
                    msg += string.Format(this.resMgr.GetRessource("Wrappers.INI.InvalidINISection"), i);
                    msg += Environment.NewLine;
                    returnValue = false;
                }
                currentCellValue = row.GetCellValue("Key");
                if (!FormulaComputor.IsValidFormula(currentCellValue, this.scenario) || currentCellValue.Trim().Length == 0)
                {
                    msg += string.Format(this.resMgr.GetRessource("Wrappers.INI.InvalidINIKey"), i);
                    msg += Environment.NewLine;
                    returnValue = false;
                }
                currentCellValue = row.GetCellValue("Value");
                if (!FormulaComputor.IsValidFormula(currentCellValue, this.scenario) || currentCellValue.Trim().Length == 0)
                {
                    msg += string.Format(this.resMgr.GetRessource("Wrappers.INI.InvalidINIValue"), i);
                    msg += Environment.NewLine;
                    returnValue = false;
                }
            }
            return returnValue;

        }
        /// <summary>
        /// Runs a WriteINIFileTask against this step's saved properties. The task executes only if
        /// SetProperties leaves it Initialized, but its status is reset and the public properties
        /// are repopulated either way.
        /// </summary>
        protected override void DoExecutionTest()
        {
            WriteINIFileTask task =new WriteINIFileTask();
            if (task != null)
            {
                // Both the tester's handler and OnTaskFinished are subscribed, so a finished task
                // updates the execution test output and resets its status.
                task.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
                task.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
                task.RegisterLogCollector(this);
                task.SetProperties(this.treatmentID,this.scenario);
                if (task.GetState() == TaskState.Initialized)
                {
                    task.Execute();
                }
                task.ResetStatus();
                this.PopulatePublicProperties();
            }


        }


        /// <summary>
        /// Sets up properties for a new step. The grid's table gets a new GUID on every call, and
        /// "iniFile", "iniOperation" ("Write") and "iniCommand" (that GUID) are added only if
        /// absent. The return properties are then created, and the path box is cleared after its
        /// text has been copied.
        /// </summary>
        public override void CreateProperties()
        {
            // Create default properties.
            base.CreateProperties();
            PropertyCollection propColTmp = base.Properties;
            if (this.pgINI != null && this.pgINI.CurrentTable != null)
            {
                this.pgINI.CurrentTable.ID = Guid.NewGuid();
            }
            Property propTmp;
            if (!propColTmp.ContainsKey("iniFile"))
            {
                propTmp = new Property("iniFile", this.txtINIPath.Text, PaseoCustomType.Text, false);
                propColTmp.Add(propTmp);
            }
            if (!propColTmp.ContainsKey("iniOperation"))
            {
                propTmp = new Property("iniOperation", "Write", PaseoCustomType.Text, false);
                propColTmp.Add(propTmp);
            }
            if (!propColTmp.ContainsKey("iniCommand"))
            {
                propTmp = new Property("iniCommand", this.pgINI.CurrentTable.ID.ToString(), PaseoCustomType.Text, false);
                propColTmp.Add(propTmp);
            }
            PublicProperties.CreateReturnProperties(propColTmp);
            this.InitializeDefaultValue();
            this.PopulatePublicProperties();
        }

        protected override void InitializeText()
        {
            // Initialize dialog text.
            base.InitializeText();
            // Replaces the designer's "<INI Path>" placeholder caption with the localized one.
            this.txtINIPath.Caption = resMgr.GetRessource("Wrappers.INI.INIPath");
        }

        /// <summary>
        /// Loads the step. If "Edited" is present but not "true", the step counts as new and
        /// CreateProperties runs instead. If it is absent, only the texts are initialized.
        /// Otherwise the path and table are loaded, and conversion or lookup failures are shown in
        /// an ExceptionBox rather than thrown, so a bad path does not stop the table from loading.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            this.UpdateScenarioCommand(this.scenario);
            PropertyCollection propTmp = base.Properties;
            Property prop;
            Property edited = propTmp["Edited"];

            if (edited != null)
            {
                // The comparison ignores case, so "True" and "TRUE" both count as edited.
                if (edited.Value.ToLower() != bool.TrueString.ToLower())
                {
                    this.CreateProperties();
                    return;
                }
                else
                {

                    prop = propTmp["iniFile"];
                    if (prop != null) { try { this.txtINIPath.Text = FormulaConvertor.ConvertTo(prop.Value, this.scenario, Mitanor.MelnoRen.ToolBox.ConvertMode.ToFormula); } catch (PaseoException PBExc) { Mitanor.Controls.CommonForms.ExceptionBox.Show(PBExc); } catch (Exception exc) { Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc)); } }
                    prop = propTmp["iniCommand"];
                    if (prop != null)
                    {
                        try
                        {
                            // A malformed GUID in "iniCommand" throws here and is reported by the
                            // general catch below.
                            Table tmpTable = this.scenario.Tables[new Guid(prop.Value)];
                            if (tmpTable != null)
                            {
                                // The grid works on a clone, and only UpdateProperties puts the
                                // grid's table back into the scenario.
                                this.pgINI.CurrentTable = (Table)tmpTable.Clone();
                            }
                            if (this.pgINI.CurrentTable != null)
                            {
                                // Reapplies the column setup because the grid now holds a
                                // different table.
                                this.InitializeParameterGrid();
                                // Write in cells the normalized string.
                                RowCollection rowCollTmp=(RowCollection)this.pgINI.CurrentTable.Rows.Clone();
                                string cellTmp1;
                                string cellTmp2;
                                string cellTmp3;
                                string cellTmp4;
                                // Converts each row's four formula cells with ToFormula for
                                // display; UpdateProperties converts them back with ToGuid.
                                // PropertyResult is left as stored.
                                foreach (Row row in rowCollTmp)
                                {
                                    cellTmp1 = row.GetCellValue("Section");
                                    cellTmp2 = row.GetCellValue("Key");
                                    cellTmp3 = row.GetCellValue("Value");
                                    cellTmp4 = row.GetCellValue("Action");
                                    row.SetCellValue("Section", FormulaConvertor.ConvertTo(cellTmp1, this.scenario, ConvertMode.ToFormula));
                                    row.SetCellValue("Key", FormulaConvertor.ConvertTo(cellTmp2, this.scenario, ConvertMode.ToFormula));
                                    row.SetCellValue("Value", FormulaConvertor.ConvertTo(cellTmp3, this.scenario, ConvertMode.ToFormula));
                                    row.SetCellValue("Action", FormulaConvertor.ConvertTo(cellTmp4, this.scenario, ConvertMode.ToFormula));
                                }
                                this.pgINI.RefreshManager();
                                this.pgINI.AutoAdjustColumns();
                            }
                        }
                        catch (PaseoException PBExc) { Mitanor.Controls.CommonForms.ExceptionBox.Show(PBExc); }
                        catch (Exception exc) { Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc)); }
                    }

                    // A step that has already run keeps its Done state.
                    if (this.state != TaskState.Done)
                    {
                        this.state = TaskState.Initialized;
                    }
                }
            }
            this.InitializeText();


        }

        /// <summary>
        /// Writes the form back into the step's properties. An existing "iniFile" receives the path
        /// converted with ToGuid, while a new one receives the raw text. The grid's table replaces
        /// any scenario table with the same ID, its cells are stored in ToGuid form, and any
        /// pending result properties are merged. "Edited" is then marked true.
        /// </summary>
        public override void UpdateProperties()
        {
            // Update properties.
            PropertyCollection propsColTmp = base.Properties;
            if (propsColTmp != null)
            {

                Property prop;
                if (!propsColTmp.ContainsKey("iniFile"))
                {
                    prop = new Property("iniFile", this.txtINIPath.Text, PaseoCustomType.Text, false);
                    propsColTmp.Add(prop);
                }
                else
                {
                    ((PaseoTypedObject)propsColTmp["iniFile"]).Value = FormulaConvertor.ConvertTo(this.txtINIPath.Text, this.scenario, ConvertMode.ToGuid);
                }
                if (!propsColTmp.ContainsKey("iniOperation"))
                {
                    prop = new Property("iniOperation", "Write", PaseoCustomType.Text, false);
                    propsColTmp.Add(prop);
                }
                else
                {
                    ((PaseoTypedObject)propsColTmp["iniOperation"]).Value = "Write";
                }

                if (this.pgINI.CurrentTable != null)
                {
                    if (!propsColTmp.ContainsKey("iniCommand"))
                    {
                        prop = new Property("iniCommand", this.pgINI.CurrentTable.ID.ToString(), PaseoCustomType.Text, false);
                        propsColTmp.Add(prop);
                    }
                    else
                    {
                        ((PaseoTypedObject)propsColTmp["iniCommand"]).Value = this.pgINI.CurrentTable.ID.ToString();
                    }
                    // Any table already stored under this ID is removed before the grid's table is
                    // added; DeleteSpecificResources later removes it by the same ID.
                    if (this.scenario.Tables.ContainsKey(this.pgINI.CurrentTable.ID))
                    {
                        this.scenario.Tables.RemoveByID(this.pgINI.CurrentTable.ID);
                    }
                    this.scenario.Tables.Add(pgINI.CurrentTable);
                    // Write in cells the normalized string.
                    RowCollection rowCollTmp = (RowCollection)this.pgINI.CurrentTable.Rows.Clone();
                    string cellTmp1;
                    string cellTmp2;
                    string cellTmp3;
                    string cellTmp4;
                    // Runs after the table has been handed to the scenario, converting the
                    // Section, Key, Value and Action cells to their ToGuid stored form.
                    foreach (Row row in rowCollTmp)
                    {
                        cellTmp1 = row.GetCellValue("Section");
                        cellTmp2 = row.GetCellValue("Key");
                        cellTmp3 = row.GetCellValue("Value");
                        cellTmp4 = row.GetCellValue("Action");
                        row.SetCellValue("Section", FormulaConvertor.ConvertTo(cellTmp1, this.scenario, ConvertMode.ToGuid));
                        row.SetCellValue("Key", FormulaConvertor.ConvertTo(cellTmp2, this.scenario, ConvertMode.ToGuid));
                        row.SetCellValue("Value", FormulaConvertor.ConvertTo(cellTmp3, this.scenario, ConvertMode.ToGuid));
                        row.SetCellValue("Action", FormulaConvertor.ConvertTo(cellTmp4, this.scenario, ConvertMode.ToGuid));
                    }
                }
                // Runs only after a row add or remove since the last update. Stored INI_CREATE_n
                // and INI_EXISTS_n are removed from index 0 up to the first gap, and then every
                // pending property is added. For example, going from three rows to two removes _0
                // to _2 of each name and adds _0 and _1.
                if (this.pCollDynamic != null && this.isAdd)
                {
                    ulong indice = 0;
                    prop = base.Properties[string.Format("INI_CREATE_{0}", indice)];
                    while (prop != null)
                    {
                        base.Properties.Remove(prop);
                        prop = base.Properties[string.Format("INI_CREATE_{0}", ++indice)];
                    }
                    indice = 0;
                    prop = base.Properties[string.Format("INI_EXISTS_{0}", indice)];
                    while (prop != null)
                    {
                        base.Properties.Remove(prop);
                        prop = base.Properties[string.Format("INI_EXISTS_{0}", ++indice)];
                    }
                    foreach (Property p in this.pCollDynamic)
                    {
                        base.Properties.Add(p);
                    }
                    this.pCollDynamic = null;
                    this.isAdd = false;

                }
            }
            // Marking the step edited makes the next SetProperties load these values instead of
            // calling CreateProperties.
            if (propsColTmp.ContainsKey("Edited"))
            {
                ((PaseoTypedObject)propsColTmp["Edited"]).Value = bool.TrueString.ToLower();
            }
            base.UpdateProperties();
            this.PopulatePublicProperties();
            if (this.state != TaskState.Done)
            {
                this.state = TaskState.Initialized;
            }
        }
        /// <summary>
        /// Also removes this step's table from the scenario, using the grid's current table ID.
        /// </summary>
        public override void DeleteSpecificResources()
        {
            base.DeleteSpecificResources();            
            this.scenario.Tables.RemoveByID(this.pgINI.CurrentTable.ID);
        }

        /// <summary>
        /// Puts the clone taken in the constructor or OnLoad back into the grid and clears its
        /// items, discarding grid edits before the base cancel runs.
        /// </summary>
        public override void Cancel()
        {
            this.pgINI.CurrentTable = this.saveTable;
            this.pgINI.Items.Clear();
            base.Cancel();
        }
        /// <summary>
        /// Restores the saved clone on every close, so the grid never keeps unsaved rows once the
        /// form is closed.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            this.pgINI.CurrentTable = this.saveTable;
            this.pgINI.Items.Clear();
            base.OnClosing(e);
        }


        #endregion

        #region Events
        /// <summary>
        /// Handles the end of the test task by resetting its status so it can run again, and
        /// refreshing the public properties.
        /// </summary>
        private void OnTaskFinished(Object sender, EventArgs e)
        {
            WriteINIFileTask task = (WriteINIFileTask)sender;
            //Reset status.
            task.ResetStatus();
            this.PopulatePublicProperties();
        }
        /// <summary>
        /// Ignores events from other grids. Rebuilding the pending properties keeps their indices
        /// matched to row positions, so after removing row 0 of three, the old row 1 becomes
        /// INI_EXISTS_0.
        /// </summary>
        public void pgINI_AfterRemoveRow(Object sender, int index)
        {
            if (sender == this.pgINI)
            {
                if (this.pgINI != null && this.pgINI.CurrentTable != null)
                {
                    this.RemoveLog();
                    this.CreateLog();
                }
            }
        }
        /// <summary>
        /// Same rebuild as after a removal, so the new row gets its own INI_EXISTS_n and
        /// INI_CREATE_n pair and PropertyResult text.
        /// </summary>
        public void pgINI_AfterAddRow(Object sender, Row row, ListViewItem item)
        {
            if (sender == this.pgINI)
            {
                if (this.pgINI != null && this.pgINI.CurrentTable != null)
                {
                    this.RemoveLog();
                    this.CreateLog();
                }
            }
        }
        /// <summary>
        /// Reapplies the grid setup and the scenario to the grid. saveTable is taken again so that
        /// Cancel and OnClosing restore the table as it stands at load time, rather than the one
        /// captured in the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.InitializeParameterGrid();
            pgINI.UpdateScenarioCommand(this.scenario);
            this.saveTable = (Table)this.pgINI.CurrentTable.Clone();
            this.isAdd = false;
            base.OnLoad(e);
        }

        #endregion

    }
}
