/*
 * Implements the settings dialog for an HTTP form-sending step on top of frmHTTPBase. It moves the
 * request-parameter group to the settings tab and the response-file group to the advanced tab. It
 * adds a ParameterType combo column to the parameter grid, a POST/GET choice and
 * response-recording options. SetProperties copies stored Properties into the controls and
 * UpdateProperties writes them back, with booleans as lowercase text, paths through
 * FormulaConvertor and the method quoted. lblWrongMethod.Visible is the shared state behind the
 * IncompatibleMethodType property; it is recomputed by IsWrongMethodSelected from grid and combo
 * events. CheckEntries validates before saving, and GetExecutionCommand supplies the runtime task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;

using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.Controls.PaseoUserControls;

using Mitanor.Wrappers;
using Mitanor.Wrappers.Design;
using Mitanor.Wrappers.Runtime;
using Janus.Windows.GridEX.EditControls;

using Mitanor.Controls.ListView;
using Mitanor.Controls.EditBox;
using Mitanor.Controls.Buttons;
using Mitanor.MelnoRen.ToolBox;
using Janus.Windows.UI.Tab;
using Mitanor.Controls.EditBox.Advanced;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Settings dialog for the HTTP form-sending step. It adds a ParameterType column to the
    /// request parameters, an HTTP method choice and response-file options on top of frmHTTPBase.
    /// </summary>
    public class frmHTTPSendFormularyDatas : frmHTTPBase
    {

        #region Members
        /// <summary>
        /// Parsed into componentID in the constructor, so it must stay a valid GUID string or
        /// construction throws.
        /// </summary>
        public const string WRAPPER_ID = "6d95496e-5f3b-492e-b616-7971e90b52f1";
        /// <summary>
        /// Used both to insert the column in CreateNewParametersTable and to look up its header in
        /// FormatParametersTable, so the two must keep the same name.
        /// </summary>
        private const string COLUMN_NAME_PARAMETER_TYPE = "ParameterType";
        /// <summary>
        /// Header of the ParameterType column. It is null until FormatParametersTable assigns it,
        /// and both grid handlers read its Index to find the type sub-item of a row.
        /// </summary>
        private PaseoColumnHeader pchParameterType;
        private System.ComponentModel.IContainer components;
        private Label lblFormularyMethod;
        /// <summary>
        /// Holds only the POST and GET items added in the constructor. Its Text is saved quoted as
        /// HttpMethod and compared case-insensitively with GET.
        /// </summary>
        private Janus.Windows.EditControls.UIComboBox cbxFormularyMethod;
        /// <summary>
        /// Red label docked at the bottom of the request group. Its Visible value is both the
        /// on-screen warning and the value saved as IncompatibleMethodType.
        /// </summary>
        private Label lblWrongMethod;
        private Janus.Windows.EditControls.UIGroupBox gbxResponseFile;
        /// <summary>
        /// Mapped to the CanOverwrite property as lowercase "true" or "false".
        /// </summary>
        private Janus.Windows.EditControls.UICheckBox chkOverriden;
        /// <summary>
        /// Mapped to ResponseFileName and opens a save-file dialog. It is enabled only while
        /// recording is on and renaming is checked.
        /// </summary>
        private PaseoAdvancedEditBox paebFileName;
        /// <summary>
        /// Mapped to RenameResponseFile. When checked, CheckEntries requires a non-empty, valid
        /// file name.
        /// </summary>
        private Janus.Windows.EditControls.UICheckBox chkRenameFile;
        /// <summary>
        /// Mapped to SavePath and opens a folder dialog. It must be non-empty whenever recording is
        /// on.
        /// </summary>
        private PaseoAdvancedEditBox paebSaveFolder;
        /// <summary>
        /// Mapped to RecordResponse. Unchecking it disables the save folder, file name, rename and
        /// overwrite controls together.
        /// </summary>
        private Janus.Windows.EditControls.UICheckBox chkResponseActivated;

        #endregion

        #region Constructors
        /// <summary>
        /// Steps run in a fixed order: the id, the minimum size, the designer controls, the tab
        /// swap, the command users, the combo items, the defaults, the state, then the grid
        /// handlers.
        /// </summary>
        public frmHTTPSendFormularyDatas()
        {
            componentID = new Guid(WRAPPER_ID);
            // Set the minimum size of the window
            MinimumSize = Size;

            // MinimumSize was taken just before this call, so it is the size left by the base
            // constructor, not the ClientSize set in InitializeComponent.
            InitializeComponent();

            // Reorganize component
            ReorganizeComponent();

            // Register path control
            RegisterICommandUser(new ICommandUser[] { paebSaveFolder, paebFileName });

            // List of http type methods
            cbxFormularyMethod.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("POST"));
            // POST is added first, so it is item 0. Because the combo is a DropDownList, these two
            // items are the only values a user can pick.
            cbxFormularyMethod.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem("GET"));

            // This runs after the combo items exist, because the combo is a DropDownList and
            // setting its Text to "POST" relies on a matching item. The grid handlers are bound
            // only afterwards, so resetting defaults does not trigger them.
            InitializeDefaultValue();

            // The state is set to Initialized only once the default values are in place.
            // UpdateProperties returns to this state after each save unless the state is Done.
            state = TaskState.Initialized;

            // Bind events to methods
            pgParameters.OnTableChanged += new TableEventHandler(pgParameters_OnTableChanged);
            // The combo and checkbox handlers are wired inside InitializeComponent, so they can
            // already fire during InitializeDefaultValue. These grid handlers are wired last and
            // cannot.
            pgParameters.OnUpdateCell += new UpdateCellEventHandler(pgParameters_OnUpdateCell);
            pgParameters.SelectedRowChanged +=new SelectedRowChangedEventHandler(pgParameters_SelectedRowChanged);
        }

        /// <summary>
        /// The designer places gbxResponseFile on tpSettings, and the base keeps the request group
        /// on the advanced tab. This swap puts request parameters on the settings tab and the
        /// response file on the advanced tab. It must run after InitializeComponent, once both
        /// controls exist.
        /// </summary>
        private void ReorganizeComponent()
        {
            // Remove followed by Add moves the group to another parent. It keeps the 515 by 193
            // size that InitializeComponent gave it.
            tpAdvancedParameters.Controls.Remove(gbxHttpRequestParameters);
            tpSettings.Controls.Add(gbxHttpRequestParameters);

            // The group keeps the location of 4,149 that the designer set for tpSettings, now
            // inside the advanced tab.
            tpSettings.Controls.Remove(gbxResponseFile);
            tpAdvancedParameters.Controls.Add(gbxResponseFile);
        }

        /// <summary>
        /// This only toggles the file name box and ignores whether recording is on.
        /// EnableRecordResponse applies both conditions.
        /// </summary>
        private void EnableRenameFile(Boolean flag)
        {
            this.paebFileName.Enabled = flag;
        }

        /// <summary>
        /// Switches the response-file controls as a set. chkResponseActivated is left enabled, so
        /// recording can always be turned back on.
        /// </summary>
        private void EnableRecordResponse(Boolean flag)
        {
            // The file name box is editable only when recording is on and renaming is checked.
            paebFileName.Enabled = flag && chkRenameFile.Checked;
            paebSaveFolder.Enabled = flag;
            chkRenameFile.Enabled = flag;
            chkOverriden.Enabled = flag;
        }

        /// <summary>
        /// Returns true only when the method is GET (in any letter case) and at least one cell
        /// holds the FILE_TO_POST text. A match in any column counts, not only in ParameterType.
        /// The break leaves only the inner loop, and later columns cannot clear the flag.
        /// </summary>
        public Boolean IsWrongMethodSelected()
        {
            var wrongParameterType = false;

            // Reads CurrentTable, so a grid edit counts only once it reaches the table. The scan
            // always runs in full, even when the method is POST and the result is false.
            foreach (Column column in pgParameters.CurrentTable.Columns)
            {
                foreach(Cell cell in column.Cells)
                {
                    // Compares each cell with the enum name as text. A POST_FIELD cell does not
                    // match.
                    if (cell.CellValue.Equals(HttpRequestParameterType.FILE_TO_POST.ToString()))
                    {
                        wrongParameterType = true;
                        break;
                    }
                }
            }

            // Example: a row typed FILE_TO_POST with the method "get" returns true, while the same
            // row with "POST" returns false even though the flag is set.
            return cbxFormularyMethod.Text.ToUpper().Equals("GET") 
                ? wrongParameterType : false;
        }
        #endregion

        #region Overridden methods
        /// <summary>
        /// Hides FileName and FilePath from the public properties. The null checks cover property
        /// sets that lack these keys.
        /// </summary>
        public override void CorrectProperties()
        {
            // The base hides or fixes its own properties first, and the two keys below are
            // adjusted afterwards.
            base.CorrectProperties();

            var properties = Properties;

            // This form creates FileName and FilePath in CreateProperties but never loads or saves
            // them. It only marks them non-public here.
            var p = properties["FileName"];
            if (p != null)
                p.IsPublic = false;

            p = properties["FilePath"];
            if (p != null)
                p.IsPublic = false;
        }

        /// <summary>
        /// Checks every rule and appends one message for each failure, rather than stopping at the
        /// first. The result is false if the base check or any rule here fails.
        /// </summary>
        protected override Boolean CheckEntries(ref String msg)
        {
            // Starting from the base result keeps a base failure in flag, and msg already holds
            // the base messages before any are added here.
            Boolean flag = base.CheckEntries(ref msg);

            //Control response path
            if (chkResponseActivated.Checked)
            {
                // The trim is written back to the control, so UpdateProperties later saves the
                // trimmed text.
                paebSaveFolder.Text = paebSaveFolder.Text.Trim();
                // Example: a save folder of "   " trims to an empty string and is reported
                // missing, even if its syntax is valid.
                if (!paebSaveFolder.HasValidSyntax || paebSaveFolder.Text == String.Empty)
                {
                    // Each message is built as resource text, a quoted name and resource text. No
                    // separator is added between messages, so several failures run together in
                    // msg.
                    msg += String.Format("{0} '{1}' {2}",
                                        this.resMgr.GetRessource("Wrappers.Messages.Parameter"),
                                        "SavePath",
                                        this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                    flag = false;
                }

                // Control if whe have to rename response file
                paebFileName.Text = paebFileName.Text.Trim();
                // An empty or invalid file name is rejected only when renaming is checked. The
                // save folder is required whenever recording is on.
                if (!paebFileName.HasValidSyntax || paebFileName.Text == String.Empty)
                {
                    // With renaming off, an empty or invalid name passes. It is still trimmed and
                    // written back to the box.
                    if (chkRenameFile.Checked)
                    {
                        msg += String.Format("{0} '{1}' {2}",
                                            this.resMgr.GetRessource("Wrappers.Messages.Parameter"),
                                            "RenameResponseFile",
                                            this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                        flag = false;
                    }
                }
            }
            
            // This runs even when recording is off. It reuses the "is missing" message text with
            // the IncompatibleMethodType name.
            if (IsWrongMethodSelected())
            {
                msg += String.Format("{0} '{1}' {2}",
                                    this.resMgr.GetRessource("Wrappers.Messages.Parameter"),
                                    "IncompatibleMethodType",
                                    this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Adds ParameterType to the base table. FormatParametersTable later turns its header into
        /// a combo of the enum values.
        /// </summary>
        protected override void CreateNewParametersTable()
        {
            base.CreateNewParametersTable();

            // ParameterType column
            Column col = new Column(COLUMN_NAME_PARAMETER_TYPE, ColumnType.Text);
            // The default is stored as the enum name text. This is the same form that
            // IsWrongMethodSelected and both grid handlers compare against.
            col.DefaultValue = HttpRequestParameterType.POST_FIELD.ToString();
            // Index 1 makes ParameterType the second column, which assumes the base table already
            // has at least one column. New rows default to POST_FIELD, which is never treated as
            // an upload.
            savedParametersTable.Columns.Insert(1, col);
        }

        /// <summary>
        /// Each property is added only when missing, so values already stored in a scenario are
        /// kept. Boolean defaults are stored as lowercase "false", the same form UpdateProperties
        /// writes.
        /// </summary>
        public override void CreateProperties()
        {
            // The base properties are created first. Every key added here is guarded by
            // ContainsKey, so a second call adds nothing.
            base.CreateProperties();

            PropertyCollection properties = Properties;

            Property newProperty = null;

            // SavePath
            if (!properties.ContainsKey("SavePath"))
            {
                // Starts empty. UpdateProperties stores the save folder text converted with
                // ToGuid.
                newProperty = new Property("SavePath", String.Empty, PaseoCustomType.Text, false);
                properties.Add(newProperty);
            }

            // ResponseFileName
            if (!properties.ContainsKey("ResponseFileName"))
            {
                newProperty = new Property("ResponseFileName", String.Empty, PaseoCustomType.Text, false);
                properties.Add(newProperty);
            }

            // RenameResponseFile
            if (!properties.ContainsKey("RenameResponseFile"))
            {
                // Boolean.FalseString.ToLower() gives "false". Convert.ToBoolean in SetProperties
                // reads it back, since that parse ignores case.
                newProperty = new Property("RenameResponseFile", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(newProperty);
            }

            // Erase the file if there is one
            if (!properties.ContainsKey("CanOverwrite"))
            {
                newProperty = new Property("CanOverwrite", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(newProperty);
            }

            // RecordResponse
            if (!properties.ContainsKey("RecordResponse"))
            {
                newProperty = new Property("RecordResponse", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(newProperty);
            }

            // HttpVerb
            if (!properties.ContainsKey("HttpMethod"))
            {
                newProperty = new Property("HttpMethod", "POST", PaseoCustomType.Boolean, false);
                properties.Add(newProperty);
            }

            //IncompatibleMethodType
            if (!properties.ContainsKey("IncompatibleMethodType"))
            {
                // The false default matches the hidden warning label set by
                // InitializeDefaultValue.
                newProperty = new Property("IncompatibleMethodType", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(newProperty);
            }

            // FileName
            if (!properties.ContainsKey("FileName"))
            {
                newProperty = new Property("FileName", String.Empty, PaseoCustomType.Text, false);
                properties.Add(newProperty);
            }

            // FilePath
            if (!properties.ContainsKey("FilePath"))
            {
                newProperty = new Property("FilePath", String.Empty, PaseoCustomType.Text, false);
                properties.Add(newProperty);
            }

            // This runs after every property above exists, so the return and public lists include
            // them.
            PublicProperties.CreateReturnProperties(properties);
            PopulatePublicProperties();
        }

        /// <summary>
        /// Gives the ParameterType column a localized caption, a width of 150 and a combo editor
        /// listing the parameter types.
        /// </summary>
        protected override void FormatParametersTable()
        {
            base.FormatParametersTable();

            // ParameterType column
            List<Janus.Windows.EditControls.UIComboBoxItem> uicbItemList1 = new List<Janus.Windows.EditControls.UIComboBoxItem>();
            // Enum.GetValues returns the members in numeric order. A member added to
            // HttpRequestParameterType therefore shows up in the combo with no other change.
            HttpRequestParameterType[] lstTypes = (HttpRequestParameterType[])Enum.GetValues(typeof(HttpRequestParameterType));
            foreach (HttpRequestParameterType t in lstTypes)
            {
                uicbItemList1.Add(new Janus.Windows.EditControls.UIComboBoxItem(t));
            }
            // pchParameterType is assigned only here. The row-selection and cell-update handlers
            // read its Index and depend on this having run first.
            pchParameterType = pgParameters.ColumnHeaders[COLUMN_NAME_PARAMETER_TYPE] as PaseoColumnHeader;
            // The lookup relies on the column inserted by CreateNewParametersTable. Without that
            // column, the as-cast yields null and this line throws.
            pchParameterType.Text = resMgr.GetRessource("Wrappers.Http.ParameterType");
            pchParameterType.Width = 150;
            pchParameterType.EditingControlType = PaseoEditingControlType.ComboBox;
            pchParameterType.ItemList = uicbItemList1.ToArray();
        }

        /// <summary>
        /// Replaces the placeholder texts in angle brackets that the designer set with resource
        /// strings, after the base texts are set.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            lblWrongMethod.Text = resMgr.GetRessource("Wrappers.Http.IncompatibleMethodType");
            lblFormularyMethod.Text = resMgr.GetRessource("Wrappers.Http.FormularyMethod");

            chkResponseActivated.Text = resMgr.GetRessource("Wrappers.Http.ActivateResponseRecording");

            gbxResponseFile.Text = resMgr.GetRessource("Wrappers.Http.ResponseFile");
            this.paebSaveFolder.Caption = resMgr.GetRessource("Wrappers.Http.SavePath");
            this.chkRenameFile.Text = resMgr.GetRessource("Wrappers.Http.Rename");
            this.chkOverriden.Text = resMgr.GetRessource("Wrappers.FileOperations.Overwrite");
        }

        /// <summary>
        /// The checkboxes are cleared before each Enable call, so those calls use the new unchecked
        /// values.
        /// </summary>
        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
            chkOverriden.Checked = false;
            chkRenameFile.Checked = false;
            // Called directly because setting Checked to a value it already has may raise no
            // CheckedChanged. EnableRecordResponse(false) below then disables the file name box
            // anyway.
            EnableRenameFile(chkRenameFile.Checked);
            paebFileName.Text = String.Empty;
            paebSaveFolder.Text = String.Empty;
            chkResponseActivated.Checked = false;
            EnableRecordResponse(chkResponseActivated.Checked);
            cbxFormularyMethod.Text = "POST";
            // Placed after the combo assignment, so the label ends up hidden whatever a
            // SelectedIndexChanged raised by the line above computed.
            lblWrongMethod.Visible = false;
        }

        /// <summary>
        /// CorrectProperties runs before the controls are filled, so FileName and FilePath are
        /// already hidden.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // The scenario argument is used for the conversions in this method. UpdateProperties
            // uses the scenario field instead.
            base.SetProperties(treatmentID, scenario);

            CorrectProperties();
            UpdateScenarioCommand(scenario);

            var properties = Properties;
            Property property = null;

            //RenameResponseFile
            property = properties["RenameResponseFile"];
            if (property != null)
            {
                // Each property is loaded in its own try block. A PaseoException shows a box and
                // loading goes on with the next property.
                try
                {
                    // If this changes the check state, CheckedChanged runs EnableRenameFile on the
                    // file name box.
                    chkRenameFile.Checked = Convert.ToBoolean(property.Value);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }

            //SavePath
            property = properties["SavePath"];
            if (property != null)
            {
                try
                {
                    // ToScreenMode here pairs with ToProcessMode in UpdateProperties. Stored
                    // values are kept in process form and shown in screen form.
                    paebSaveFolder.Text = FormulaConvertor.ConvertTo(
                        property.Value, scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }

            //ResponseFileName
            property = properties["ResponseFileName"];
            if (property != null)
            {
                try
                {
                    // Loading uses ToFormula, as for SavePath, and UpdateProperties converts back
                    // with ToGuid, so the two methods must keep using this pair.
                    paebFileName.Text = FormulaConvertor.ConvertTo(
                        property.Value, scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }
            
            // CanOverwrite
            property = properties["CanOverwrite"];
            if (property != null)
            {
                try
                {
                    chkOverriden.Checked = Convert.ToBoolean(property.Value);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }
            
            // IncompatibleMethodType
            property = properties["IncompatibleMethodType"];
            if (property != null)
            {
                try
                {
                    // The warning label is restored from the saved flag, not recomputed from the
                    // current table and method.
                    lblWrongMethod.Visible = Convert.ToBoolean(property.Value);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }
            
            // RecordResponse
            property = properties["RecordResponse"];
            if (property != null)
            {
                try
                {
                    // RecordResponse is applied after RenameResponseFile. If its CheckedChanged
                    // fires, EnableRecordResponse then sees the loaded rename state.
                    chkResponseActivated.Checked = Convert.ToBoolean(property.Value);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }

            // HttpVerb
            property = properties["HttpMethod"];
            // If setting Text raises SelectedIndexChanged, the handler recomputes lblWrongMethod
            // after the saved flag above was applied.
            if (property != null)
            {
                try
                {
                    // UnQuoteValue reverses the QuoteValue used when saving HttpMethod.
                    cbxFormularyMethod.Text = FormulaConvertor.UnQuoteValue(property.Value);
                }
                catch (PaseoException exc)
                {
                    ExceptionBox.Show(new PaseoException(exc));
                }
            }
        }

        /// <summary>
        /// Copies control values into the properties before base.UpdateProperties and
        /// PopulatePublicProperties run, so both see the new values.
        /// </summary>
        public override void UpdateProperties()
        {
            // Each property is written only when present, using the reverse of the conversion
            // SetProperties applied when loading it.
            var properties = Properties;
            Property currentProperty = null;

            // RenameResponseFile
            currentProperty = properties["RenameResponseFile"];
            if (currentProperty != null)
            {
                // Example: a checked box is saved as "true" and an unchecked one as "false", in
                // the lowercase form CreateProperties uses.
                currentProperty.Value = chkRenameFile.Checked.ToString().ToLower();
            }

            // SavePath
            currentProperty = properties["SavePath"];
            if (currentProperty != null)
            {
                // Uses the scenario field, which holds the scenario given to SetProperties for
                // this dialog.
                currentProperty.Value = FormulaConvertor.ConvertTo(
                    paebSaveFolder.Text, scenario, ConvertMode.ToGuid);
            }

            // ResponseFileName
            currentProperty = properties["ResponseFileName"];
            if (currentProperty != null)
            {
                currentProperty.Value = FormulaConvertor.ConvertTo(
                    paebFileName.Text, scenario, ConvertMode.ToGuid);
            }

            // CanOverwrite
            currentProperty = properties["CanOverwrite"];
            if (currentProperty != null)
            {
                currentProperty.Value = chkOverriden.Checked.ToString().ToLower();
            }
            
            // IncompatibleMethodType
            currentProperty = properties["IncompatibleMethodType"];
            if (currentProperty != null)
            {
                // Saves the warning as currently shown, i.e. the result of the last
                // IsWrongMethodSelected call made by an event handler.
                currentProperty.Value = lblWrongMethod.Visible.ToString().ToLower();
            }
            
            // RecordResponse
            currentProperty = properties["RecordResponse"];
            if (currentProperty != null)
            {
                currentProperty.Value =
                    chkResponseActivated.Checked.ToString().ToLower();
            }

            // HttpVerb
            currentProperty = properties["HttpMethod"];
            if (currentProperty != null)
            {
                // This quoted text is what SetProperties strips with UnQuoteValue when reloading
                // the method.
                currentProperty.Value =
                    FormulaConvertor.QuoteValue(this.cbxFormularyMethod.Text, false);
            }

            // Edited
            if (properties.ContainsKey("Edited"))
            {
                ((Property)properties["Edited"]).Value = Boolean.TrueString.ToLower();
            }

            base.UpdateProperties();
            PopulatePublicProperties();

            // A DefaultComment state is kept, and any other state becomes Edited.
            if (state != TaskState.Done)
            {
                // Any state other than Done, including Initialized, ends as Initialized here; Done
                // is left unchanged.
                state = TaskState.Initialized;
            }
        }

        protected override HTTPBaseTask GetExecutionCommand()
        {
            // Returns a new HTTPSendFormularyDatasTask on each call, so no task state is shared
            // between executions.
            return new HTTPSendFormularyDatasTask();
        }
        #endregion

        #region Events
        private void cbxFormularyMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing between POST and GET re-evaluates the upload warning.
            this.lblWrongMethod.Visible = this.IsWrongMethodSelected();
        }
        
        private void chkRenameFile_CheckedChanged(object sender, EventArgs e)
        {
            EnableRenameFile(chkRenameFile.Checked);
        }

        private void chkResponseActivated_CheckedChanged(object sender, EventArgs e)
        {
            EnableRecordResponse(chkResponseActivated.Checked);
        }

        private void pgParameters_OnTableChanged(object sender, Table table)
        {
            // Any table change can add or remove a FILE_TO_POST row, so the warning is recomputed.
            this.lblWrongMethod.Visible = this.IsWrongMethodSelected();
        }

        /// <summary>
        /// One value editor is shared by all rows, so its ellipsis button is set again on every
        /// selection. The type is read through pchParameterType.Index, so sub-items must follow the
        /// column order.
        /// </summary>
        private void pgParameters_SelectedRowChanged(object sender, Row row, ListViewItem item)
        {
            // The value editor shows its ellipsis (file picker) button only for rows whose type is
            // FILE_TO_POST.
            PaseoAdvancedEditBox paebCurrentEditBox = (PaseoAdvancedEditBox)pchParameterValue.EditingControl;
            paebCurrentEditBox.ShowEllipsisButton =
                item.SubItems[pchParameterType.Index].Text.Equals(HttpRequestParameterType.FILE_TO_POST.ToString());
        }

        private void pgParameters_OnUpdateCell(object sender, UpdateCellEventArgs e)
        {            
            // Only edits to the ParameterType column matter here. The new text is used because the
            // edited value is passed in the event arguments.
            if (e.SubItemIndex == pchParameterType.Index)
            {
                // Shares its editor with SelectedRowChanged. Together the two handlers keep the
                // ellipsis button in step with the row's type, both when a row is selected and
                // when it is edited.
                PaseoAdvancedEditBox paebCurrentEditBox = (PaseoAdvancedEditBox)pchParameterValue.EditingControl;
                paebCurrentEditBox.ShowEllipsisButton =
                    e.NewText.Equals(HttpRequestParameterType.FILE_TO_POST.ToString());
            }
        }
        #endregion

        #region Code généré par le Concepteur Windows Form
        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true, and base.Dispose
            // runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFormularyMethod = new System.Windows.Forms.Label();
            this.cbxFormularyMethod = new Janus.Windows.EditControls.UIComboBox();
            this.lblWrongMethod = new System.Windows.Forms.Label();
            this.gbxResponseFile = new Janus.Windows.EditControls.UIGroupBox();
            this.chkResponseActivated = new Janus.Windows.EditControls.UICheckBox();
            this.chkOverriden = new Janus.Windows.EditControls.UICheckBox();
            this.paebFileName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkRenameFile = new Janus.Windows.EditControls.UICheckBox();
            this.paebSaveFolder = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.gbxHttpRequestParameters.BeginInit();
            this.gbxHttpRequestParameters.SuspendLayout();
            this.tpAdvancedParameters.SuspendLayout();
            this.uiPanelMenuContainer.SuspendLayout();
            this.uiPanelParametersContainer.SuspendLayout();
            this.uiPanelVariables.BeginInit();
            this.uiTabWrapper.BeginInit();
            this.uiTabWrapper.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.uiPanelTables.BeginInit();
            this.uiPanelMgr.BeginInit();
            this.uiPanelMenu.BeginInit();
            this.uiPanelMenu.SuspendLayout();
            this.uiPanelParameters.BeginInit();
            this.uiPanelParameters.SuspendLayout();
            this.uiPanelHeadband.BeginInit();
            this.uiPanelGroupManagers.BeginInit();
            this.uiPanelGroupManagers.SuspendLayout();
            this.uiBackground.BeginInit();
            this.uiBackground.SuspendLayout();
            this.uiButtonsPanel.BeginInit();
            this.gbxResponseFile.BeginInit();
            this.gbxResponseFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxHttpRequestParameters
            // 
            this.gbxHttpRequestParameters.Controls.Add(this.cbxFormularyMethod);
            this.gbxHttpRequestParameters.Controls.Add(this.lblWrongMethod);
            this.gbxHttpRequestParameters.Controls.Add(this.lblFormularyMethod);
            this.gbxHttpRequestParameters.Size = new System.Drawing.Size(515, 193);
            this.gbxHttpRequestParameters.Text = "Paramètres de la requête";
            this.gbxHttpRequestParameters.Controls.SetChildIndex(this.lblFormularyMethod, 0);
            this.gbxHttpRequestParameters.Controls.SetChildIndex(this.lblWrongMethod, 0);
            this.gbxHttpRequestParameters.Controls.SetChildIndex(this.pgParameters, 0);
            this.gbxHttpRequestParameters.Controls.SetChildIndex(this.cbxFormularyMethod, 0);
            // 
            // tpAdvancedParameters
            // 
            this.tpAdvancedParameters.Text = "Paramètres avancés";
            // 
            // pgParameters
            // 
            this.pgParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgParameters.Location = new System.Drawing.Point(6, 46);
            this.pgParameters.Size = new System.Drawing.Size(503, 128);
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.ShowTabs = true;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxResponseFile);
            this.tpSettings.Location = new System.Drawing.Point(1, 22);
            this.tpSettings.Size = new System.Drawing.Size(522, 317);
            this.tpSettings.Text = "Paramètres réseau";
            this.tpSettings.Controls.SetChildIndex(this.gbxResponseFile, 0);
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
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // lblFormularyMethod
            // 
            this.lblFormularyMethod.AutoSize = true;
            this.lblFormularyMethod.Location = new System.Drawing.Point(9, 21);
            this.lblFormularyMethod.Name = "lblFormularyMethod";
            this.lblFormularyMethod.Size = new System.Drawing.Size(128, 13);
            this.lblFormularyMethod.TabIndex = 1;
            this.lblFormularyMethod.Text = "<Formulary Method>";
            // 
            // cbxFormularyMethod
            // 
            this.cbxFormularyMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxFormularyMethod.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxFormularyMethod.Location = new System.Drawing.Point(408, 19);
            this.cbxFormularyMethod.Name = "cbxFormularyMethod";
            this.cbxFormularyMethod.Size = new System.Drawing.Size(100, 21);
            this.cbxFormularyMethod.TabIndex = 2;
            this.cbxFormularyMethod.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbxFormularyMethod.SelectedIndexChanged += new System.EventHandler(this.cbxFormularyMethod_SelectedIndexChanged);
            // 
            // lblWrongMethod
            // 
            this.lblWrongMethod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblWrongMethod.ForeColor = System.Drawing.Color.Red;
            this.lblWrongMethod.Location = new System.Drawing.Point(3, 177);
            this.lblWrongMethod.Name = "lblWrongMethod";
            this.lblWrongMethod.Size = new System.Drawing.Size(509, 13);
            this.lblWrongMethod.TabIndex = 3;
            this.lblWrongMethod.Text = "<Invalid Method for send data files>";
            this.lblWrongMethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbxResponseFile
            // 
            this.gbxResponseFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxResponseFile.BackColor = System.Drawing.Color.Transparent;
            this.gbxResponseFile.Controls.Add(this.chkResponseActivated);
            this.gbxResponseFile.Controls.Add(this.chkOverriden);
            this.gbxResponseFile.Controls.Add(this.paebFileName);
            this.gbxResponseFile.Controls.Add(this.chkRenameFile);
            this.gbxResponseFile.Controls.Add(this.paebSaveFolder);
            this.gbxResponseFile.Location = new System.Drawing.Point(4, 149);
            this.gbxResponseFile.Name = "gbxResponseFile";
            this.gbxResponseFile.Size = new System.Drawing.Size(514, 184);
            this.gbxResponseFile.TabIndex = 4;
            this.gbxResponseFile.Text = "<File>";
            this.gbxResponseFile.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkResponseActivated
            // 
            this.chkResponseActivated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkResponseActivated.Location = new System.Drawing.Point(6, 31);
            this.chkResponseActivated.Name = "chkResponseActivated";
            this.chkResponseActivated.Size = new System.Drawing.Size(323, 18);
            this.chkResponseActivated.TabIndex = 4;
            this.chkResponseActivated.Text = "<Activate response>";
            this.chkResponseActivated.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkResponseActivated.CheckedChanged += new System.EventHandler(this.chkResponseActivated_CheckedChanged);
            // 
            // chkOverriden
            // 
            this.chkOverriden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOverriden.Location = new System.Drawing.Point(170, 144);
            this.chkOverriden.Name = "chkOverriden";
            this.chkOverriden.Size = new System.Drawing.Size(321, 23);
            this.chkOverriden.TabIndex = 3;
            this.chkOverriden.Text = "<OverWrite file>";
            this.chkOverriden.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // paebFileName
            // 
            this.paebFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paebFileName.BackColor = System.Drawing.Color.Transparent;
            this.paebFileName.CommonDialogTitleRessourceKey = null;
            this.paebFileName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.paebFileName.EditBoxForeColor = System.Drawing.Color.Green;
            this.paebFileName.InitialDirectory = null;
            this.paebFileName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.paebFileName.Location = new System.Drawing.Point(170, 108);
            this.paebFileName.MaxLength = 32767;
            this.paebFileName.MinimumSize = new System.Drawing.Size(25, 21);
            this.paebFileName.MultiLine = false;
            this.paebFileName.Name = "paebFileName";
            this.paebFileName.PasswordChar = '\0';
            this.paebFileName.SelectedText = "";
            this.paebFileName.SelectionLength = 0;
            this.paebFileName.SelectionStart = 0;
            this.paebFileName.ShowCaption = false;
            this.paebFileName.ShowEllipsisButton = false;
            this.paebFileName.Size = new System.Drawing.Size(321, 21);
            this.paebFileName.TabIndex = 2;
            // 
            // chkRenameFile
            // 
            this.chkRenameFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRenameFile.Location = new System.Drawing.Point(6, 103);
            this.chkRenameFile.Name = "chkRenameFile";
            this.chkRenameFile.Size = new System.Drawing.Size(158, 33);
            this.chkRenameFile.TabIndex = 1;
            this.chkRenameFile.Text = "<Rename file>";
            this.chkRenameFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chkRenameFile.CheckedChanged += new System.EventHandler(this.chkRenameFile_CheckedChanged);
            // 
            // paebSaveFolder
            // 
            this.paebSaveFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paebSaveFolder.BackColor = System.Drawing.Color.Transparent;
            this.paebSaveFolder.Caption = "<Save Folder>";
            this.paebSaveFolder.CaptionWidth = 160;
            this.paebSaveFolder.CommonDialogTitleRessourceKey = null;
            this.paebSaveFolder.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
            this.paebSaveFolder.EditBoxForeColor = System.Drawing.Color.Green;
            this.paebSaveFolder.InitialDirectory = null;
            this.paebSaveFolder.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.paebSaveFolder.Location = new System.Drawing.Point(6, 71);
            this.paebSaveFolder.MaxLength = 32767;
            this.paebSaveFolder.MinimumSize = new System.Drawing.Size(25, 21);
            this.paebSaveFolder.MultiLine = false;
            this.paebSaveFolder.Name = "paebSaveFolder";
            this.paebSaveFolder.PasswordChar = '\0';
            this.paebSaveFolder.SelectedText = "";
            this.paebSaveFolder.SelectionLength = 0;
            this.paebSaveFolder.SelectionStart = 0;
            this.paebSaveFolder.Size = new System.Drawing.Size(505, 31);
            this.paebSaveFolder.TabIndex = 0;
            // 
            // frmHTTPSendFormularyDatas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmHTTPSendFormularyDatas";
            this.gbxHttpRequestParameters.EndInit();
            this.gbxHttpRequestParameters.ResumeLayout(false);
            this.gbxHttpRequestParameters.PerformLayout();
            this.tpAdvancedParameters.ResumeLayout(false);
            this.uiPanelMenuContainer.ResumeLayout(false);
            this.uiPanelParametersContainer.ResumeLayout(false);
            this.uiPanelVariables.EndInit();
            this.uiTabWrapper.EndInit();
            this.uiTabWrapper.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.uiPanelTables.EndInit();
            this.uiPanelMgr.EndInit();
            this.uiPanelMenu.EndInit();
            this.uiPanelMenu.ResumeLayout(false);
            this.uiPanelParameters.EndInit();
            this.uiPanelParameters.ResumeLayout(false);
            this.uiPanelHeadband.EndInit();
            this.uiPanelGroupManagers.EndInit();
            this.uiPanelGroupManagers.ResumeLayout(false);
            this.uiBackground.EndInit();
            this.uiBackground.ResumeLayout(false);
            this.uiButtonsPanel.EndInit();
            this.gbxResponseFile.EndInit();
            this.gbxResponseFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
