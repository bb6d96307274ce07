/*
 * Configures an Excel read step: the user chooses a workbook file, a worksheet, a cell range given
 * by coordinates or by a named range, and whether the first row holds column names.
 * UpdateProperties writes these fields into Properties and SetProperties reads them back into the
 * controls. Opening the worksheet drop-down lists the workbook's sheets, and selecting the Outputs
 * tab turns the range's columns into output mappings. Both loads build a task through
 * GetExcelOperationTask, call UpdateProperties first, and register the form as the task's log
 * collector, so Error-level messages reach the shared errors list. That list is reset before each
 * load, filled by CheckEntries lines, logged errors and caught exceptions, and shown as one
 * message box when it is not empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Mitanor.Controls.CommonForms;
using System.Collections.Generic;
using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses.Office;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using System.Windows.Forms;
using System.Drawing;
using Mitanor.Controls.PaseoUserControls;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// This class implements a  form to help user configuraiton.
    /// </summary>
    public class frmExcelOperationsBase : Mitanor.Controls.CommonForms.frmNewWrapperBase, ILogCollector
    {
        /// <summary>
        /// Constants bind at compile time, so the constructor below builds componentID from this
        /// value even when a derived form hides it with its own WRAPPER_ID.
        /// </summary>
        public new const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";       

        /// <summary>
        /// Error texts for the current load. The load methods replace it with a new list before
        /// they start, and WriteLog, validation and catch blocks add to it. A non-empty list is
        /// what marks a load as failed.
        /// </summary>
        private List<string> errors = new List<string>();
        private bool isExcelInstalled = false;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent. InitializeContols places
        /// it on the Outputs page when the form loads, and InitializeText gives it the prompt that
        /// CheckEntries also uses as an error line.
        /// </summary>
        protected Label lblTableInformations;
        private bool checkDestinationTable;        

        private System.ComponentModel.IContainer components;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtExcelFile;
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxExcelWorksheet;
        private Janus.Windows.EditControls.UIGroupBox gbxSelection;
        private Janus.Windows.EditControls.UIRadioButton rdbNamedRange;
        private Janus.Windows.EditControls.UIRadioButton rdbCoordinates;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtCellRange;
        protected Janus.Windows.EditControls.UICheckBox chkColumnsNameOnFirstRow;

        public frmExcelOperationsBase()
        {
            lblTableInformations = new Label();
            // Trace.Listeners is process-wide, so each instance of this form adds one more
            // listener to it.
            MelnoRen.ToolBox.TraceFileListener myListener = new MelnoRen.ToolBox.TraceFileListener();
            System.Diagnostics.Trace.Listeners.Add(myListener);

            System.Windows.Forms.Application.DoEvents();
            componentID = new System.Guid(WRAPPER_ID);
            // This runs before InitializeComponent, so the minimum is the size left by the base
            // constructor, not the 732x673 client size set below.
            this.MinimumSize = this.Size;                        
            InitializeComponent();                       
            // InitializeContols later finds the "Outputs" node under "Configuration" by key and
            // renames it.
            this.ShowOutputsNode = true;
            // These three fields are the ones UpdateProperties converts with ConvertMode.ToGuid
            // and SetProperties converts back with ConvertMode.ToFormula.
            this.RegisterICommandUser(txtExcelFile, cbxExcelWorksheet, txtCellRange);

            // This must follow InitializeComponent, which creates cbxExcelWorksheet. The handler
            // can cancel the drop-down through CancelEventArgs.
            cbxExcelWorksheet.ComboBox.DroppingDown += new CancelEventHandler(cbxExcelWorksheet_DroppingDown);
            // Auto mapping is preceded by a full CheckEntries validation, and that check can
            // cancel it.
            paseoOutputMapper.BeforeAutoMapping += new AutoMappingEventHandler(paseoOutputMapper_BeforeAutoMapping);
            // Validation requires a destination table by default. Only the column load clears this
            // flag temporarily.
            this.checkDestinationTable = true;

            // Checked once per form. It gates both the Outputs-tab column load and the warning
            // shown in OnShown.
            isExcelInstalled = OfficeTools.IsApplicationInstalled(MsoApplication.Excel);

            // Stays Created until SetProperties or UpdateProperties marks it Initialized.
            this.state = TaskState.Created;
        }

        /// <summary>
        /// Explicit implementation, so it is reached only through ILogCollector, which is how the
        /// tasks given this form through RegisterLogCollector report to it. Every level is passed
        /// to base.WriteLog before the switch.
        /// </summary>
        void Mitanor.MelnoRen.Interfaces.ILogCollector.WriteLog(ILogProvider provider, LogMessageEventArgs e)
        {
            base.WriteLog(provider, e);
            switch (e.Level)
            {
                case LogMessageLevel.Error:
                    // Only Error-level messages are kept. The handlers use a non-empty list to
                    // show the error box and cancel or deactivate; the other levels go only to the
                    // base log.
                    this.errors.Add(e.PaseoMessage);
                    break;
                case LogMessageLevel.ComponentOutput:
                    break;
                case LogMessageLevel.DebugOnly:
                    break;
                case LogMessageLevel.Information:
                    break;
                case LogMessageLevel.Warning:
                    break;
            }
        }

        /// <summary>
        /// Called from OnLoad. When the "Configuration" node is missing, none of the mapper
        /// settings or label placement below is applied, and the mapper keeps its designer values.
        /// </summary>
        private void InitializeContols()
        {
            TreeNode configurationNode = this.tvNavigation.Nodes["Configuration"];
            if (configurationNode != null)                 
            {
                TreeNode outputsNode = configurationNode.Nodes["Outputs"];
                if(outputsNode != null)
                {
                    // Derived forms can override OutputNodeNewName to give this node another
                    // caption.
                    outputsNode.Text = OutputNodeNewName();
                }

                // The user gets no activate option. IsActive is later switched by the Outputs-tab
                // handler according to load errors.
                paseoOutputMapper.ShowActivateOption = false;
                paseoOutputMapper.IsActive = true;

                // The field is protected, so a derived form may have cleared it. In that case a
                // new label is created here, and it has no text from InitializeText.
                if(this.lblTableInformations == null)
                {
                    this.lblTableInformations = new Label();
                }
                // With AutoSize off, the label keeps the fixed size set below, and text longer
                // than that width is cut off with an ellipsis.
                this.lblTableInformations.AutoEllipsis = true;
                this.lblTableInformations.AutoSize = false;
                this.lblTableInformations.BackColor = System.Drawing.Color.Transparent;
                
                UITabPage outputsPage = uiTabWrapper.TabPages["tpOutputs"];
                if (outputsPage != null)
                {
                    outputsPage.Controls.Add(this.lblTableInformations);
                    // The label sits at the mapper's top-left corner, 50 pixels narrower and 15
                    // high. It is brought to the front so the mapper does not hide it.
                    this.lblTableInformations.Location = this.paseoOutputMapper.Location;
                    // With the designer values (mapper at 5,10 and 512 wide), the label becomes
                    // 462x15 at 5,10, unless anchoring has resized the mapper before load.
                    this.lblTableInformations.Size = new System.Drawing.Size(this.paseoOutputMapper.Width - 50, 15);
                    this.lblTableInformations.Visible = true;
                    lblTableInformations.BringToFront();
                }
            }
        }

        /// <summary>
        /// The default caption is the "Wrappers.TargetTable" resource. Derived forms override this
        /// method to change only the tree node text.
        /// </summary>
        protected virtual string OutputNodeNewName()
        {
            return resMgr.GetRessource("Wrappers.TargetTable");
        }
         
        #region Event Handlers

        /// <summary>
        /// Hooked in InitializeComponent. Because of the EndsWith match and the install check, the
        /// column load runs each time the Outputs tab is selected.
        /// </summary>
        private void uiTabWrapper_SelectedTabChanged(object sender, TabEventArgs e)
        {
            // Matched by key suffix, so any tab whose key ends in "Outputs" triggers the load.
            // Nothing is loaded when Excel is not installed.
            if (this.isExcelInstalled && e.Page.Key.EndsWith("Outputs"))
            {
                try
                {
                    // The wait cursor is set on the whole form and restored in the finally block,
                    // even when the load throws.
                    this.Cursor = Cursors.WaitCursor;
                    // Column loading runs without a chosen destination table, so CheckEntries is
                    // told to skip that check here. The mapping table is still required, and the
                    // flag is set back to true in the finally block.
                    this.checkDestinationTable = false;
                    // Processes pending messages so the wait cursor is drawn before the load holds
                    // the UI thread.
                    System.Windows.Forms.Application.DoEvents();

                    // Fresh list per load; WriteLog appends to it through the task registered as
                    // log collector.
                    this.errors = new List<string>();
                    this.LoadRangeColumnNames();
                }
                catch (Exception ex)
                {
                    // LoadRangeColumnNames catches its own exceptions into errors, so this branch
                    // handles failures from the surrounding steps. ParametersErrors later keeps
                    // UpdateProperties and SetProperties from setting Initialized.
                    this.errors.Add(ex.Message);
                    this.state = TaskState.ParametersErrors;
                }
                finally
                {
                    // Errors may come from validation, from Error-level log messages or from an
                    // exception. Any of them produce one combined box and deactivate the mapper,
                    // so it never shows a mapping from a failed load.
                    if (errors.Count > 0)
                    {
                        // For example, errors holding "Select file" and "Select worksheet" give a
                        // two-line message, one line per entry.
                        string msg = string.Join(Environment.NewLine, this.errors.ToArray());
                        MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.paseoOutputMapper.IsActive = false;
                    }
                    else
                    {
                        this.paseoOutputMapper.IsActive = true;
                    }
                    this.checkDestinationTable = true;
                    this.Cursor = Cursors.Default;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// msg starts empty, so the box shows only this check's lines. checkDestinationTable is
        /// true outside a column load, so a destination table is required here as well.
        /// </summary>
        void paseoOutputMapper_BeforeAutoMapping(out bool cancel)
        {
            string msg = string.Empty;
            // Auto mapping is cancelled whenever the entries fail validation; the message lists
            // each missing field.
            cancel = !this.CheckEntries(ref msg);
            if (cancel)
            {
                MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The list is rebuilt from the workbook every time it is about to open, so it always
        /// reflects the file currently entered.
        /// </summary>
        private void cbxExcelWorksheet_DroppingDown(object sender, CancelEventArgs e)
        {
            // A failed load returns true, which cancels the drop-down rather than opening an empty
            // list.
            e.Cancel = this.LoadWorksheetNames();
        }

        #endregion

        /// <summary>
        /// Adds failures to errors but never resets or shows them. A caller must clear the list
        /// first and report it afterwards, as uiTabWrapper_SelectedTabChanged does. With valid
        /// entries, the columns come from a task built by GetExcelOperationTask.
        /// </summary>
        protected void LoadRangeColumnNames()
        {
            try
            {
                string msg = string.Empty;
                // During the Outputs-tab load checkDestinationTable is false, so only the file,
                // worksheet, range and mapping table are required.
                bool isValid = this.CheckEntries(ref msg);
                if (!isValid)
                {
                    // Each missing field arrives as one line ending in NewLine. RemoveEmptyEntries
                    // drops the empty piece after the last NewLine, leaving one error entry per
                    // field.
                    this.errors.AddRange(msg.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));                    
                }
                else
                {
                    // Pushes the current field values into Properties before the task reads them
                    // through SetProperties.
                    this.UpdateProperties();
                    using (ExcelOperationsBaseTask task = this.GetExcelOperationTask())
                    {
                    ArrayList columnsList = new ArrayList();
                    ArrayList currentMappingList = this.paseoOutputMapper.GetHandledDataList();
                    // Registered before SetProperties so that anything the task logs from that
                    // call on goes through WriteLog into errors.
                    task.RegisterLogCollector(this);
                    task.SetProperties(this.treatmentID, this.scenario);
                    Microsoft.Office.Interop.Excel.Range selection = task.GetRange();
                    // When GetRange returns null, columnsList stays empty.
                    if (selection != null)
                    {
                        // Each column becomes a String-typed output whose display name is the
                        // resource format filled with the column name.
                        List<string> columns = task.GetNamedColumns(selection);
                        foreach (string columnname in columns)
                        {
                            // The column name is used both as the key and as the value inserted
                            // into the display format. A column "Amount" keeps "Amount" as its
                            // name and gets the formatted text as its label.
                            HandledData mapping = new HandledData( columnname, string.Format(this.resMgr.GetRessource("Wrappers.Excel.ColumnDisplayName"), columnname), PaseoCustomType.Text);
                            columnsList.Add(mapping);
                        }
                    }

                    if (!columnsList.Equals(currentMappingList))
                    {
                        this.paseoOutputMapper.SetHandledDataList(columnsList);
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                // The using block has already disposed the task by the time this catch runs.
                this.errors.Add(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Returns true on failure so the drop-down is cancelled. Unlike LoadRangeColumnNames, it
        /// resets errors itself and shows its own box. Only the file path is validated, because a
        /// worksheet cannot be chosen before this list exists.
        /// </summary>
        private bool LoadWorksheetNames()
        {
            bool cancel = false;
            try
            {
                // Only the combo shows the wait cursor, and the finally block restores it.
                this.cbxExcelWorksheet.Cursor = Cursors.WaitCursor;
                System.Windows.Forms.Application.DoEvents();

                errors = new List<string>();
                this.cbxExcelWorksheet.ComboBox.Items.Clear();
                if (string.IsNullOrEmpty(this.txtExcelFile.Text))
                {
                    // Uses the same caption-plus-NewLine format as CheckEntries. A caption "Select
                    // file" becomes "Select file" followed by NewLine, and the split leaves the
                    // single entry "Select file".
                    string msg =  this.txtExcelFile.Caption + Environment.NewLine;
                    this.errors.AddRange( msg.Split(new string[]{ Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries));
                }
                else
                {                    
                    // Also writes the other fields, sets Edited to "true" and can set state to
                    // Initialized, so opening the drop-down stores the current form values.
                    this.UpdateProperties();
                    using (ExcelOperationsBaseTask task = this.GetExcelOperationTask())
                    {
                        task.RegisterLogCollector(this);
                        task.SetProperties(this.treatmentID, this.scenario);
                        List<string> worksheetNames = task.GetWorksheetNames();
                        // Errors logged by the task while reading the workbook stop the list from
                        // being filled, even when some names were returned.
                        if (this.errors.Count <= 0)
                        {
                            foreach (string worksheetname in worksheetNames)
                            {
                                this.cbxExcelWorksheet.ComboBox.Items.Add(worksheetname);
                            }
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                this.errors.Add(ex.Message);
                // Marks the step as having parameter errors. UpdateProperties and SetProperties
                // keep this state instead of setting Initialized.
                this.state = TaskState.ParametersErrors;
            }
            finally
            {
                if (this.errors.Count > 0)
                {
                    string msg = string.Join(Environment.NewLine, this.errors.ToArray());
                    MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Clears again so that no names added before a failure stay in the list.
                    this.cbxExcelWorksheet.ComboBox.Items.Clear();
                    // Returned to cbxExcelWorksheet_DroppingDown, which cancels the drop-down.
                    cancel = true;
                }

                this.cbxExcelWorksheet.Cursor = Cursors.Default;
                System.Windows.Forms.Application.DoEvents();
            }

            return cancel;
        }

        /// <summary>
        /// Appends one line per missing field to msg without clearing what it already holds, and
        /// returns false if any field is missing.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // For example, with every field empty, no target table and checkDestinationTable true,
            // four lines are appended and false is returned. Because msg is only appended to,
            // callers must pass an empty string to get just these lines.
            bool isvalid = true;

            if (string.IsNullOrEmpty(txtExcelFile.Text))
            {
                msg += this.txtExcelFile.Caption + Environment.NewLine;
                isvalid = false;
            }

            if (string.IsNullOrEmpty(cbxExcelWorksheet.Text))
            {
                msg += this.cbxExcelWorksheet.Caption + Environment.NewLine;
                isvalid = false;
            }

            if (string.IsNullOrEmpty(txtCellRange.Text))
            {
                // The range box is built with ShowCaption false, so its error line uses the
                // RequiredField format with the group box title instead of a caption.
                msg += string.Format(this.resMgr.GetRessource("ScenarioDesigner.Warning.RequiredField"), this.gbxSelection.Text) + Environment.NewLine;
                isvalid = false;
            }

            // The mapping table is always required. The current destination table is required only
            // while checkDestinationTable is true, which is false only during column loading from
            // the Outputs tab.
            if ((this.checkDestinationTable && this.paseoOutputMapper.TargetTable == null) || (this.paseoOutputMapper.GetMappingTable() == null)) 
            {
                // The label's text is reused as the error line, so it must keep the
                // destination-table prompt set in InitializeText.
                msg += this.lblTableInformations.Text + Environment.NewLine;
                isvalid = false;
            }

            return isvalid;
        }

        public override void DeleteSpecificResources()
        {
            base.DeleteSpecificResources();
        }

        /// <summary>
        /// Unlike the load methods, this does not call UpdateProperties first, so the task reads
        /// the properties as they were last stored.
        /// </summary>
        protected override void DoExecutionTest()
        {
            // The task is kept in localTask. OnTaskFinished disposes it once it finishes.
            localTask = this.GetExcelOperationTask();
            if (localTask != null)
            {
                // Handlers of one event run in the order they were added, so
                // executionTester_OnTaskFinished runs before OnTaskFinished disposes the task.
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(this.OnTaskFinished);
                // errors is not reset here, so Error-level messages from the test run are added to
                // whatever the list already holds.
                localTask.RegisterLogCollector(this);
                localTask.SetProperties(this.treatmentID, this.scenario);
                // Execution starts only when the task reports Initialized; otherwise nothing runs and no
                // finish event fires.
                if (localTask.GetState() == TaskState.Initialized)
                {
                    localTask.Execute();
                }
            }
        }
        
        /// <summary>
        /// Derived forms supply the concrete task. The base returns null, which DoExecutionTest
        /// skips.
        /// </summary>
        protected virtual ExcelOperationsBaseTask GetExcelOperationTask()
        {
            return null;
        }

        /// <summary>
        /// Manage Text for each control
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();

            // This replaces the designer's placeholder filter array on txtExcelFile.
            List<string> filters = new List<string>();
            filters.Add(resMgr.GetRessource("Wrappers.Excel.WorksheetFilter"));
            filters.Add(resMgr.GetRessource("ScenarioDesigner.Filter.All"));

            // The workbook filter is listed first, then the "all files" filter.
            this.txtExcelFile.DialogFilters = filters.ToArray();
            // These resource texts replace the designer's angle-bracket placeholders. The captions
            // set here are also the error lines CheckEntries writes for empty fields.
            this.txtExcelFile.Caption = resMgr.GetRessource("Wrappers.Excel.SelectFile");
            this.cbxExcelWorksheet.Caption = resMgr.GetRessource("Wrappers.Excel.SelectWorksheet");
            this.gbxSelection.Text = resMgr.GetRessource("Wrappers.Excel.CellsSelection");
            this.rdbCoordinates.Text = resMgr.GetRessource("Wrappers.Excel.ByCoordinates");
            this.rdbNamedRange.Text = resMgr.GetRessource("Wrappers.Excel.ByNamedRange");
            this.chkColumnsNameOnFirstRow.Text = resMgr.GetRessource("Wrappers.Excel.ColumnsNameOnFirstRow");
            this.lblTableInformations.Text = resMgr.GetRessource("Wrappers.Excel.SelectDestinationTable");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad. Tree nodes and the tab page are looked up by key, and any
            // that are missing are skipped.
            this.InitializeContols();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form finish drawing before the modal warning box opens.
            System.Windows.Forms.Application.DoEvents();
            if (!this.isExcelInstalled)
            {
                MessageBox.Show(string.Format(this.resMgr.GetRessource("Common.Messages.ApplicationNotInstalled"), OfficeTools.GetFriendlyName(MsoApplication.Excel)), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Disabling the parameters panel prevents configuring a step that cannot read the
                // workbook.
                this.uiPanelParameters.Enabled = false;
            }
        }

        /// <summary>
        /// Fill the form fields with persisted properties
        /// </summary>
        public override void SetProperties(Guid treatmentID, MelnoRen.PaseoObjects.Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            UpdateScenarioCommand(scenario);
            // When there is no "Edited" property, nothing is loaded, no defaults are created and
            // the three counters below are not reset.
            MelnoRen.PaseoObjects.PropertyCollection propertiesCol = this.Properties;
            MelnoRen.PaseoObjects.Property prop = propertiesCol["Edited"];
            if (prop != null)
            {
                // Compared case-insensitively with "true". Any other value is treated as a new
                // step and only creates the default properties.
                if (prop.Value.ToLower() == bool.TrueString.ToLower())
                {
                    // A missing property leaves the control at its designer default. For example,
                    // an absent ExcelSelectionType keeps rdbCoordinates checked.
                    prop = propertiesCol["ExcelFilePath"];
                    if (prop != null)
                    {
                        try
                        {                                                       
                            // Each property is read in its own try block, so one bad value is
                            // reported without stopping the others from loading.
                            this.txtExcelFile.Text = FormulaConvertor.ConvertTo(prop.Value, this.scenario, ConvertMode.ToFormula);                            
                        }
                        catch (Exception ex)
                        {
                            // Each failure opens its own box, so five bad values show five boxes.
                            // These failures do not set ParametersErrors, so the step still
                            // becomes Initialized below.
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    prop = propertiesCol["ExcelWorksheet"];
                    if (prop != null)
                    {
                        try
                        {
                            this.cbxExcelWorksheet.Text = FormulaConvertor.ConvertTo(prop.Value, this.scenario, ConvertMode.ToFormula);                            
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    prop = propertiesCol["ExcelSelectionType"];
                    if (prop != null)
                    {
                        try
                        {
                            // Parsing ignores case. Any parsed value other than ByNamedRange
                            // selects coordinates, and an unknown name throws and is reported.
                            ExcelOperationsBaseTask.SelectionType selectionType = (ExcelOperationsBaseTask.SelectionType)Enum.Parse(typeof(ExcelOperationsBaseTask.SelectionType), prop.Value, true);
                            switch (selectionType)
                            {
                                case ExcelOperationsBaseTask.SelectionType.ByNamedRange:
                                    this.rdbNamedRange.Checked = true;
                                    break;
                                default:
                                    this.rdbCoordinates.Checked = true;
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    prop = propertiesCol["ExcelSelectionRange"];
                    if (prop != null)
                    {
                        try
                        {                            
                            this.txtCellRange.Text = FormulaConvertor.ConvertTo(prop.Value, this.scenario, ConvertMode.ToFormula);                            
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    prop = propertiesCol["ExcelColumnsNameOnFirstRow"];
                    if (prop != null)
                    {
                        try
                        {
                            // Accepts "True"/"False" in any case, as written by UpdateProperties;
                            // any other text throws and is reported.
                            this.chkColumnsNameOnFirstRow.Checked = Convert.ToBoolean(prop.Value);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }

                    // A ParametersErrors state already set is kept; otherwise loading saved values makes the
                    // step Initialized.
                    if (this.state != TaskState.ParametersErrors )
                    {
                        this.state = TaskState.Initialized;
                    }
                }
                else
                {
                    // The state is left unchanged here, so a new step stays Created until
                    // UpdateProperties runs.
                    CreateProperties();
                }
                // These counters are reset to 0 each time properties are loaded, for both edited
                // and new steps.
                MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(propertiesCol, "CurrentSourceIndex", "0", PaseoCustomType.Numeric, true);
                MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(propertiesCol, "CurrentDestinationIndex", "0", PaseoCustomType.Numeric, true);
                MelnoRen.PaseoObjects.PublicProperties.UpdateProperty(propertiesCol, "ProcessedRowsNumber", "0", PaseoCustomType.Numeric, true);
            }
        }

        public override void UpdateProperties()
        {
            // The base values are written first, then this form's five fields, then the Edited
            // flag and the state.
            base.UpdateProperties();
            MelnoRen.PaseoObjects.PropertyCollection propertiesCol = this.Properties;
            if (propertiesCol != null)
            {
                // Stored in ToGuid form; SetProperties converts back with ToFormula.
                string excelFilePath = FormulaConvertor.ConvertTo(this.txtExcelFile.Text, this.scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(propertiesCol, "ExcelFilePath", excelFilePath, PaseoCustomType.Text, false);

                string worksheetName = FormulaConvertor.ConvertTo(this.cbxExcelWorksheet.Text, this.scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(propertiesCol, "ExcelWorksheet", worksheetName, PaseoCustomType.Text, false);

                // Stored as the enum name, which SetProperties reads back with Enum.Parse.
                ExcelOperationsBaseTask.SelectionType type = (rdbCoordinates.Checked) ? ExcelOperationsBaseTask.SelectionType.ByCoordinates : ExcelOperationsBaseTask.SelectionType.ByNamedRange;
                PublicProperties.UpdateProperty(propertiesCol, "ExcelSelectionType", type.ToString(), PaseoCustomType.Text, false);

                string excelSelectionRange = FormulaConvertor.ConvertTo(this.txtCellRange.Text, this.scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(propertiesCol, "ExcelSelectionRange", excelSelectionRange, PaseoCustomType.Text, false);

                // bool.ToString writes "True" or "False", which SetProperties reads with
                // Convert.ToBoolean.
                PublicProperties.UpdateProperty(propertiesCol, "ExcelColumnsNameOnFirstRow", this.chkColumnsNameOnFirstRow.Checked.ToString(), PaseoCustomType.Boolean, false);
            }

            if (propertiesCol.ContainsKey("Edited"))
            {
                // Written as lowercase "true", which SetProperties matches case-insensitively to
                // reload the saved fields.
                propertiesCol["Edited"].Value = bool.TrueString.ToLower();
            }
            if (this.state != TaskState.ParametersErrors )
            {
                this.state = TaskState.Initialized;
            }
        }

        /// <summary>
        /// Added to OnTaskFinished in DoExecutionTest. The cast throws if the event is raised with
        /// a sender that is not an ExcelOperationsBaseTask.
        /// </summary>
        private void OnTaskFinished(object sender, EventArgs e)
        {
            // The sender is the finished task. Its status is reset before it is disposed at the
            // end of this block.
            using (ExcelOperationsBaseTask task = (ExcelOperationsBaseTask)sender)
            {
                task.ResetStatus();
                // Both refreshes run after the status reset and before the using block disposes
                // the task.
                base.PopulatePublicProperties();
                this.paseoTableMgr.RefreshManager();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls this form adds and resizes the inherited panels, which
        /// the base form creates. It hooks uiTabWrapper_SelectedTabChanged, starts the mapper
        /// inactive and leaves rdbCoordinates checked as the default selection type. The
        /// angle-bracket texts are placeholders that InitializeText replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtExcelFile = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.cbxExcelWorksheet = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.gbxSelection = new Janus.Windows.EditControls.UIGroupBox();
            this.chkColumnsNameOnFirstRow = new Janus.Windows.EditControls.UICheckBox();
            this.txtCellRange = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.rdbNamedRange = new Janus.Windows.EditControls.UIRadioButton();
            this.rdbCoordinates = new Janus.Windows.EditControls.UIRadioButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxSelection)).BeginInit();
            this.gbxSelection.SuspendLayout();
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
            this.uiTabWrapper.Size = new System.Drawing.Size(524, 347);
            this.uiTabWrapper.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.uiTabWrapper_SelectedTabChanged);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxSelection);
            this.tpSettings.Controls.Add(this.cbxExcelWorksheet);
            this.tpSettings.Controls.Add(this.txtExcelFile);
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
            // 
            // Design Time Panel Info
            // 
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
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
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 309);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Caption = "Maximum number of items to process";
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(0, 251);
            // 
            // txtMaxSizeToProcess
            // 
            this.txtMaxSizeToProcess.Caption = "Maximum size of items to process (in Mb)";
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
            // txtExcelFile
            // 
            this.txtExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExcelFile.BackColor = System.Drawing.Color.Transparent;
            this.txtExcelFile.CommonDialogTitleRessourceKey = null;
            this.txtExcelFile.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtExcelFile.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtExcelFile.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtExcelFile.InitialDirectory = null;
            this.txtExcelFile.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtExcelFile.Location = new System.Drawing.Point(13, 18);
            this.txtExcelFile.MaxLength = 32767;
            this.txtExcelFile.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtExcelFile.Name = "txtExcelFile";
            this.txtExcelFile.PasswordChar = '\0';
            this.txtExcelFile.SelectedText = "";
            this.txtExcelFile.SelectionLength = 0;
            this.txtExcelFile.SelectionStart = 0;
            this.txtExcelFile.Size = new System.Drawing.Size(502, 48);
            this.txtExcelFile.TabIndex = 0;
            // 
            // cbxExcelWorksheet
            // 
            this.cbxExcelWorksheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxExcelWorksheet.BackColor = System.Drawing.Color.Transparent;
            this.cbxExcelWorksheet.CommonDialogTitleRessourceKey = null;
            this.cbxExcelWorksheet.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxExcelWorksheet.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxExcelWorksheet.InitialDirectory = null;
            this.cbxExcelWorksheet.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxExcelWorksheet.Location = new System.Drawing.Point(12, 83);
            this.cbxExcelWorksheet.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxExcelWorksheet.Name = "cbxExcelWorksheet";
            this.cbxExcelWorksheet.ShowEllipsisButton = false;
            this.cbxExcelWorksheet.Size = new System.Drawing.Size(482, 51);
            this.cbxExcelWorksheet.TabIndex = 1;
            // 
            // gbxSelection
            // 
            this.gbxSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSelection.BackColor = System.Drawing.Color.Transparent;
            this.gbxSelection.Controls.Add(this.chkColumnsNameOnFirstRow);
            this.gbxSelection.Controls.Add(this.txtCellRange);
            this.gbxSelection.Controls.Add(this.rdbNamedRange);
            this.gbxSelection.Controls.Add(this.rdbCoordinates);
            this.gbxSelection.Location = new System.Drawing.Point(14, 135);
            this.gbxSelection.Name = "gbxSelection";
            this.gbxSelection.Size = new System.Drawing.Size(501, 184);
            this.gbxSelection.TabIndex = 2;
            this.gbxSelection.Text = "<Selection>";
            this.gbxSelection.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // chkColumnsNameOnFirstRow
            // 
            this.chkColumnsNameOnFirstRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkColumnsNameOnFirstRow.Location = new System.Drawing.Point(40, 147);
            this.chkColumnsNameOnFirstRow.Name = "chkColumnsNameOnFirstRow";
            this.chkColumnsNameOnFirstRow.Size = new System.Drawing.Size(440, 20);
            this.chkColumnsNameOnFirstRow.TabIndex = 3;
            this.chkColumnsNameOnFirstRow.Text = "<Columns Name on first row>";
            this.chkColumnsNameOnFirstRow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // txtCellRange
            // 
            this.txtCellRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellRange.BackColor = System.Drawing.Color.Transparent;
            this.txtCellRange.CommonDialogTitleRessourceKey = null;
            this.txtCellRange.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtCellRange.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtCellRange.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtCellRange.InitialDirectory = null;
            this.txtCellRange.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtCellRange.Location = new System.Drawing.Point(38, 103);
            this.txtCellRange.MaxLength = 32767;
            this.txtCellRange.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtCellRange.Name = "txtCellRange";
            this.txtCellRange.PasswordChar = '\0';
            this.txtCellRange.SelectedText = "";
            this.txtCellRange.SelectionLength = 0;
            this.txtCellRange.SelectionStart = 0;
            this.txtCellRange.ShowCaption = false;
            this.txtCellRange.ShowEllipsisButton = false;
            this.txtCellRange.Size = new System.Drawing.Size(443, 21);
            this.txtCellRange.TabIndex = 2;
            // 
            // rdbNamedRange
            // 
            this.rdbNamedRange.Location = new System.Drawing.Point(38, 70);
            this.rdbNamedRange.Name = "rdbNamedRange";
            this.rdbNamedRange.Size = new System.Drawing.Size(219, 15);
            this.rdbNamedRange.TabIndex = 1;
            this.rdbNamedRange.TabStop = false;
            this.rdbNamedRange.Text = "<Named range>";
            this.rdbNamedRange.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // rdbCoordinates
            // 
            this.rdbCoordinates.Checked = true;
            this.rdbCoordinates.Location = new System.Drawing.Point(38, 39);
            this.rdbCoordinates.Name = "rdbCoordinates";
            this.rdbCoordinates.Size = new System.Drawing.Size(219, 15);
            this.rdbCoordinates.TabIndex = 0;
            this.rdbCoordinates.Text = "<Coordinates>";
            this.rdbCoordinates.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // frmExcelOperationsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 673);
            this.Name = "frmExcelOperationsBase";
            this.Text = "<frmExcelOperationsBase>";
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxSelection)).EndInit();
            this.gbxSelection.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
