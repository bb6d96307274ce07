/*
 * Edits the settings of a scenario step that writes one entry to an event log: the target
 * workstation, log name, entry type, source, event code and message. The constructor fills the two
 * combo boxes and registers the edit controls. SetProperties then either loads the stored
 * properties into the controls through FormulaConvertor in ToFormula mode, or creates the
 * properties with defaults when the Edited flag is not "true". UpdateProperties writes the control
 * text back in ToGuid mode under the same six keys, and CheckEntries validates every field as a
 * formula. DoExecutionTest runs a fresh WriteEventLogTask on the step's treatment and scenario,
 * and OnTaskFinished resets that task when it ends.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using CommonForms = Mitanor.Controls.CommonForms;
using PaseoComponents = Mitanor.MelnoRen.PaseoComponents;
using PaseoObjects = Mitanor.MelnoRen.PaseoObjects;
using ToolBox = Mitanor.MelnoRen.ToolBox;
using WRAPPERS = Mitanor.Wrappers.Runtime;

#endregion

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Ties six controls to six property keys: txtWorkstation to workstation, cbxFile to logFile,
    /// cbxType to logType, txtSource to sourceLog, txtEventCode to eventCodeLog and txtMessage to
    /// messageLog. A new field must be handled in CreateProperties, SetProperties, UpdateProperties
    /// and CheckEntries alike, or one of creation, loading, saving or validation will miss it.
    /// </summary>
    public class frmWriteEventLog : CommonForms.frmNewWrapperBase
    {
        #region Constant

        /// <summary>
        /// Parsed with new Guid in the constructor; it must stay a valid GUID string or
        /// construction throws FormatException.
        /// </summary>
        public const string WRAPPER_ID = "c641853b-e318-44bf-b72c-e1dcf10bef3e";
        #endregion

        #region Declaration

        /// <summary>
        /// Released in Dispose, but only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Log name, loaded from and saved to the logFile key; the Combo style set in the
        /// constructor also accepts typed names.
        /// </summary>
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxFile;
        /// <summary>
        /// Entry type, loaded from and saved to the logType key, limited to the three items added
        /// in the constructor.
        /// </summary>
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxType;
        /// <summary>
        /// Event code, saved under eventCodeLog; like every field, it is checked as a formula in
        /// CheckEntries.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtEventCode;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSource;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMessage;
        /// <summary>
        /// Target machine, saved under the workstation key.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtWorkstation;

        #endregion

        /// <summary>
        /// Sets the component ID, then builds the controls, then fills the combo boxes. The steps
        /// must run in this order, because the combo boxes exist only once InitializeComponent has
        /// run.
        /// </summary>
        public frmWriteEventLog()
        {
            //
            // Required for Windows Form Designer support
            //
            this.componentID = new Guid(WRAPPER_ID);
            // Taken before InitializeComponent, so the minimum is the size left by the base
            // constructor rather than the client size set in the designer code.
            this.MinimumSize = this.Size;
            // Creates the six controls. Every line below that touches cbxFile, cbxType or the edit
            // boxes needs them, and would throw NullReferenceException if it were moved above this
            // call.
            this.InitializeComponent();
            // Each item carries both the name quoted by QuoteValue as a formula literal and the
            // plain name.
            cbxFile.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(ToolBox.FormulaConvertor.QuoteValue("Antivirus"), "Antivirus"));
            cbxFile.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(ToolBox.FormulaConvertor.QuoteValue("Application"), "Application"));
            cbxFile.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(ToolBox.FormulaConvertor.QuoteValue("Security"), "Security"));
            cbxFile.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(ToolBox.FormulaConvertor.QuoteValue("System"), "System"));
            cbxFile.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(ToolBox.FormulaConvertor.QuoteValue("Internet Explorer"), "Internet Explorer"));
            // Combo lets the user type a log name that is not in the list. cbxType below is
            // DropDownList, limited to its three entry types.
            cbxFile.ComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;
            // Insertion order fixes the indexes: Information is 0, Warning is 1 and Error is 2.
            // InitializeDefaultValue relies on index 0.
            cbxType.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(ToolBox.FormulaConvertor.QuoteValue("Information"), "Information"));
            cbxType.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(ToolBox.FormulaConvertor.QuoteValue("Warning"), "Warning"));
            cbxType.ComboBox.Items.Add(new Janus.Windows.EditControls.UIComboBoxItem(ToolBox.FormulaConvertor.QuoteValue("Error"), "Error"));
            cbxType.ComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            // Only these five controls are passed to the base class as command users; cbxType is
            // not among them.
            base.RegisterICommandUser(new MelnoRen.Interfaces.ICommandUser[] { cbxFile, txtMessage, txtEventCode, txtSource, txtWorkstation });
            // Starts as Edited. SetProperties and UpdateProperties raise it to Ready unless it is
            // already EditedAndTested.
            this.state = MelnoRen.PaseoComponents.TaskState.Created;
        }

        #region Overridden Methods

        /// <summary>
        /// Puts new-step defaults into the controls; called only from CreateProperties.
        /// </summary>
        private void InitializeDefaultValue()
        {
            // Clears the log name, so a new step has no log until the user picks or types one.
            // CheckEntries then runs IsValidFormula on that empty text.
            this.cbxFile.ComboBox.Text = string.Empty;
            // Index 0 is the Information item added in the constructor, so the type never starts
            // empty.
            this.cbxType.ComboBox.SelectedIndex = 0;
            this.txtMessage.Text = string.Empty;
            this.txtSource.Text = string.Empty;
            // Stored with its double quotes so the field holds a formula string literal, not a
            // bare word.
            this.txtWorkstation.Text = @"""localhost""";
            // The event code starts empty. Its property is created as Numeric in CreateProperties.
            this.txtEventCode.Text = string.Empty;
        }

        /// <summary>
        /// Returns true only when every field is a valid formula for this scenario. On failure the
        /// invalid-parameters message is appended to msg.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // The base checks run first, so any text they add to msg comes before the
            // invalid-parameters message appended below.
            bool b = base.CheckEntries(ref msg);

            // The single & evaluates every operand, so each field's check runs even after an
            // earlier one fails.
            b &= this.txtWorkstation.HasValidSyntax &
                this.txtSource.HasValidSyntax & this.txtMessage.HasValidSyntax &
            this.txtEventCode.HasValidSyntax &
                Mitanor.MelnoRen.ToolBox.FormulaComputor.IsValidFormula(cbxType.ComboBox.Text, this.scenario) &
                Mitanor.MelnoRen.ToolBox.FormulaComputor.IsValidFormula(cbxFile.ComboBox.Text, this.scenario);

            // Appended, so any text base.CheckEntries put in msg is kept.
            if (!b) msg = msg + resMgr.GetRessource("Wrappers.Messages.InvalidParameters");
            // False when the base check or any field check failed, since &= keeps a false that
            // came from the base.
            return b;
        }

        /// <summary>
        /// Execute a test of the event log writing
        /// </summary>
        protected override void DoExecutionTest()
        {
            // A new task is built for each test, so handlers from earlier tests are not attached
            // to it.
            this.localTask = new Mitanor.Wrappers.Runtime.WriteEventLogTask();

            // The handlers and the log collector are attached before SetProperties and Execute, so
            // they are in place for the whole run.
            if (this.localTask != null)
            {
                // Handlers run in the order added: the test view's handler first, then
                // OnTaskFinished resets the task.
                this.localTask.OnTaskFinished += new Mitanor.MelnoRen.PaseoComponents.TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
                this.localTask.OnTaskFinished += new Mitanor.MelnoRen.PaseoComponents.TaskExecutionFinishedEventHandler(this.OnTaskFinished);
                this.localTask.RegisterLogCollector(this);
                // Passes the form's own treatment ID and scenario to the task. The state check
                // below then decides whether the task runs.
                this.localTask.SetProperties(this.treatmentID, this.scenario);

                // The test runs only when SetProperties leaves the task Ready.
                if (this.localTask.GetState() == MelnoRen.PaseoComponents.TaskState.Initialized)
                    this.localTask.Execute();
            }
        }

        /// <summary>
        /// Create all the necessary properties, for those that do not exists already
        /// </summary>
        public override void CreateProperties()
        {
            // Base properties are created first. pColl below is the same collection, and the keys
            // added here join it.
            base.CreateProperties();
            Mitanor.MelnoRen.PaseoObjects.PropertyCollection pColl = this.Properties;
            PaseoObjects.Property pTemp;

            // Only missing properties are added, so values already stored on the step are kept.
            if (!pColl.ContainsKey("workstation"))
            {
                // The property holds the bare word localhost. InitializeDefaultValue, at the end
                // of this method, then puts the quoted "localhost" into the text box, so for a new
                // step the control shows the word in quotes while the property does not.
                pTemp = new PaseoObjects.Property("workstation", "localhost", PaseoObjects.PaseoCustomType.Text);
                txtWorkstation.Text = "localhost";
                pColl.Add(pTemp);
            }
            if (!pColl.ContainsKey("logFile"))
            {
                // Takes the combo text as it stands at this call, before InitializeDefaultValue
                // clears it below.
                pTemp = new PaseoObjects.Property("logFile", this.cbxFile.ComboBox.Text, PaseoObjects.PaseoCustomType.Text);
                pColl.Add(pTemp);
            }

            if (!pColl.ContainsKey("logType"))
            {
                // Takes the type text before InitializeDefaultValue selects index 0. The stored
                // value can therefore differ from the Information entry the control shows
                // afterwards.
                pTemp = new PaseoObjects.Property("logType", this.cbxType.ComboBox.Text, PaseoObjects.PaseoCustomType.Text);
                pColl.Add(pTemp);
            }

            if (!pColl.ContainsKey("sourceLog"))
            {
                pTemp = new PaseoObjects.Property("sourceLog", this.txtSource.Text, PaseoObjects.PaseoCustomType.Text);
                pColl.Add(pTemp);
            }

            if (!pColl.ContainsKey("eventCodeLog"))
            {
                // The only key this method creates as Numeric; the other five are Text.
                pTemp = new PaseoObjects.Property("eventCodeLog", this.txtEventCode.Text, PaseoObjects.PaseoCustomType.Numeric);
                pColl.Add(pTemp);
            }

            if (!pColl.ContainsKey("messageLog"))
            {
                pTemp = new PaseoObjects.Property("messageLog", this.txtMessage.Text, PaseoObjects.PaseoCustomType.Text);
                pColl.Add(pTemp);
            }

            // Adds the return properties to the same collection as the inputs.
            Mitanor.MelnoRen.PaseoObjects.PublicProperties.CreateReturnProperties(pColl);
            // Runs after the properties are created, so new properties take the control values as
            // they stood before these defaults were applied.
            this.InitializeDefaultValue();
            // Last step, so the public properties are filled after both the keys and the control
            // defaults are set.
            this.PopulatePublicProperties();
        }

        /// <summary>
        /// Initialize text
        /// </summary>
        protected override void InitializeText()
        {
            // Base captions are set first. The captions below replace designer placeholders such
            // as <File> with resource strings.
            base.InitializeText();

            this.cbxFile.Caption = resMgr.GetRessource("Wrappers.Log.FileName");
            this.txtWorkstation.Caption = resMgr.GetRessource("Wrappers.Net.MachineName");
            this.cbxType.Caption = resMgr.GetRessource("Output.HandledData.LogType");
            this.txtSource.Caption = resMgr.GetRessource("Output.HandledData.LogSource");
            this.txtEventCode.Caption = resMgr.GetRessource("Output.HandledData.LogEventNumber");
            this.txtMessage.Caption = resMgr.GetRessource("Output.HandledData.LogMessage");
        }

        /// <summary>
        /// Specify Paseo Studio properties before opening the form
        /// </summary>
        /// <param name="treatmentID"></param>
        /// <param name="scenario"></param>
        public override void SetProperties(System.Guid treatmentID, Mitanor.MelnoRen.PaseoObjects.Scenario scenario)
        {
            // Runs first. The conversions below use this.scenario, not the scenario argument.
            base.SetProperties(treatmentID, scenario);
            // Receives the scenario argument, while the conversions below read this.scenario as
            // the base call left it.
            this.UpdateScenarioCommand(scenario);

            Mitanor.MelnoRen.PaseoObjects.PropertyCollection pColl = this.Properties;
            // Looked up by key. The null check below covers a collection with no Edited entry.
            PaseoObjects.Property pEdited = pColl["Edited"];

            if (pEdited != null)
            {
                // Any Edited value other than "true", compared case-insensitively, marks a step
                // never saved from this form, so its properties are created and the controls
                // reset. When Edited is absent, neither this nor the loading below runs.
                if (pEdited.Value.ToLower() != "true")
                {
                    // Adds any missing keys and resets the controls to their defaults instead of
                    // loading stored values.
                    this.CreateProperties();
                    // Returning here also skips the InitializeText call at the end of this method.
                    return;
                }
                else
                {
                    // The six keys are loaded in turn with the same pattern. A key that is missing
                    // leaves its control unchanged.
                    PaseoObjects.Property pTemp = pColl["workstation"];

                    if (pTemp != null)
                    {
                        // A value that fails to convert is reported and leaves the field with its
                        // earlier text. The remaining properties are still loaded. Other
                        // exceptions are wrapped so ExceptionBox always receives a PaseoException.
                        try
                        {
                            // Text mode gives the form shown in the editor; UpdateProperties
                            // converts back with Storage mode.
                            this.txtWorkstation.Text = ToolBox.FormulaConvertor.ConvertTo(pTemp.Value, this.scenario, ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException ex)
                        {
                            CommonForms.ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            CommonForms.ExceptionBox.Show(new MelnoRen.Exceptions.PaseoException(ex));
                        }
                    }

                    // A failure in the workstation block above does not stop this one, because
                    // each conversion has its own try block.
                    pTemp = pColl["logFile"];

                    if (pTemp != null)
                    {
                        try
                        {
                            // Sets the combo's Text directly, so a stored log name that matches
                            // none of the list items can still be shown.
                            this.cbxFile.ComboBox.Text = ToolBox.FormulaConvertor.ConvertTo(pTemp.Value, this.scenario, ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException ex)
                        {
                            CommonForms.ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            CommonForms.ExceptionBox.Show(new MelnoRen.Exceptions.PaseoException(ex));
                        }
                    }

                    // Loaded like logFile, but into the DropDownList combo.
                    pTemp = pColl["logType"];

                    if (pTemp != null)
                    {
                        try
                        {
                            this.cbxType.ComboBox.Text = ToolBox.FormulaConvertor.ConvertTo(pTemp.Value, this.scenario, ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException ex)
                        {
                            CommonForms.ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            CommonForms.ExceptionBox.Show(new MelnoRen.Exceptions.PaseoException(ex));
                        }
                    }

                    pTemp = pColl["sourceLog"];

                    if (pTemp != null)
                    {
                        try
                        {
                            this.txtSource.Text = ToolBox.FormulaConvertor.ConvertTo(pTemp.Value, this.scenario, ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException ex)
                        {
                            CommonForms.ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            CommonForms.ExceptionBox.Show(new MelnoRen.Exceptions.PaseoException(ex));
                        }
                    }

                    // Loaded as text like the others, although CreateProperties creates this key
                    // as Numeric.
                    pTemp = pColl["eventCodeLog"];

                    if (pTemp != null)
                    {
                        try
                        {
                            this.txtEventCode.Text = ToolBox.FormulaConvertor.ConvertTo(pTemp.Value, this.scenario, ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException ex)
                        {
                            CommonForms.ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            CommonForms.ExceptionBox.Show(new MelnoRen.Exceptions.PaseoException(ex));
                        }
                    }
                    pTemp = pColl["messageLog"];

                    if (pTemp != null)
                    {
                        try
                        {
                            this.txtMessage.Text = ToolBox.FormulaConvertor.ConvertTo(pTemp.Value, this.scenario, ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException ex)
                        {
                            CommonForms.ExceptionBox.Show(ex);
                        }
                        catch (Exception ex)
                        {
                            CommonForms.ExceptionBox.Show(new MelnoRen.Exceptions.PaseoException(ex));
                        }
                    }
                    // A step already tested keeps EditedAndTested; any other loaded step becomes
                    // Ready.
                    if (this.state != MelnoRen.PaseoComponents.TaskState.Done)
                        this.state = MelnoRen.PaseoComponents.TaskState.Initialized;
                }
            }
            // Reached on the loading path and when Edited is absent; the create path has already
            // returned.
            this.InitializeText();
        }

        /// <summary>
        /// Save the form values in the properties
        /// </summary>
        public override void UpdateProperties()
        {
            // Every conversion below uses the form's scenario field.
            Mitanor.MelnoRen.PaseoObjects.PropertyCollection pColl = this.Properties;

            if (pColl != null)
            {
                PaseoObjects.Property pTemp;

                // Each property is added if missing and overwritten otherwise, so every step ends
                // with all six keys.
                if (!pColl.ContainsKey("workstation"))
                {
                    // ToGuid mode turns the edited text into the stored value, and SetProperties
                    // turns it back with ToFormula. A conversion that throws here is not caught in
                    // this method.
                    pTemp = new PaseoObjects.Property("workstation", ToolBox.FormulaConvertor.ConvertTo(this.txtWorkstation.Text, scenario, ToolBox.ConvertMode.ToGuid), PaseoObjects.PaseoCustomType.Text);
                    pColl.Add(pTemp);
                }
                else
                    pColl["workstation"].Value = ToolBox.FormulaConvertor.ConvertTo(this.txtWorkstation.Text, scenario, ToolBox.ConvertMode.ToGuid);

                if (!pColl.ContainsKey("logFile"))
                {
                    pTemp = new PaseoObjects.Property("logFile", ToolBox.FormulaConvertor.ConvertTo(this.cbxFile.ComboBox.Text, scenario, ToolBox.ConvertMode.ToGuid), PaseoObjects.PaseoCustomType.Text);
                    pColl.Add(pTemp);
                }
                else
                    pColl["logFile"].Value = ToolBox.FormulaConvertor.ConvertTo(this.cbxFile.ComboBox.Text, scenario, ToolBox.ConvertMode.ToGuid);

                if (!pColl.ContainsKey("logType"))
                {
                    pTemp = new PaseoObjects.Property("logType", ToolBox.FormulaConvertor.ConvertTo(this.cbxType.ComboBox.Text, scenario, ToolBox.ConvertMode.ToGuid), PaseoObjects.PaseoCustomType.Text);
                    pColl.Add(pTemp);
                }
                else
                    pColl["logType"].Value = ToolBox.FormulaConvertor.ConvertTo(this.cbxType.ComboBox.Text, scenario, ToolBox.ConvertMode.ToGuid);

                if (!pColl.ContainsKey("sourceLog"))
                {
                    pTemp = new PaseoObjects.Property("sourceLog", ToolBox.FormulaConvertor.ConvertTo(this.txtSource.Text, scenario, ToolBox.ConvertMode.ToGuid), PaseoObjects.PaseoCustomType.Text);
                    pColl.Add(pTemp);
                }
                else
                    pColl["sourceLog"].Value = ToolBox.FormulaConvertor.ConvertTo(this.txtSource.Text, scenario, ToolBox.ConvertMode.ToGuid);

                if (!pColl.ContainsKey("eventCodeLog"))
                {
                    pTemp = new PaseoObjects.Property("eventCodeLog", ToolBox.FormulaConvertor.ConvertTo(this.txtEventCode.Text, scenario, ToolBox.ConvertMode.ToGuid), PaseoObjects.PaseoCustomType.Text);
                    pColl.Add(pTemp);
                }
                else
                    pColl["eventCodeLog"].Value = ToolBox.FormulaConvertor.ConvertTo(this.txtEventCode.Text, scenario, ToolBox.ConvertMode.ToGuid);

                if (!pColl.ContainsKey("messageLog"))
                {
                    pTemp = new PaseoObjects.Property("messageLog", ToolBox.FormulaConvertor.ConvertTo(this.txtMessage.Text, scenario, ToolBox.ConvertMode.ToGuid), PaseoObjects.PaseoCustomType.Text);
                    pColl.Add(pTemp);
                }
                else
                    pColl["messageLog"].Value = ToolBox.FormulaConvertor.ConvertTo(this.txtMessage.Text, scenario, ToolBox.ConvertMode.ToGuid);
            }

            // Written in lower case to match the ToLower comparison in SetProperties. The Edited
            // property is only updated here, never added.
            if (pColl.ContainsKey("Edited")) pColl["Edited"].Value = bool.TrueString.ToLower();

            // The base class saves after the six keys and Edited are written.
            base.UpdateProperties();
            // Refreshes the public properties from the values just stored.
            this.PopulatePublicProperties();
            // Done is kept, so a save does not move a step out of that state.
            if (this.state != MelnoRen.PaseoComponents.TaskState.Done)
                this.state = MelnoRen.PaseoComponents.TaskState.Initialized;
        }

        /// <summary>
        /// Only when execution is complete but successfully or not
        /// </summary>      
        private void OnTaskFinished(Object sender, EventArgs e)
        {
            // The cast throws InvalidCastException for any other sender. This handler is attached
            // only to WriteEventLogTask instances in DoExecutionTest.
            PaseoComponents.Task wrapper = (WRAPPERS.WriteEventLogTask)sender;

            // Runs after every test run, whether it succeeded or failed, before the public
            // properties are refreshed.
            wrapper.ResetStatus();
            // Runs after ResetStatus, so the public properties reflect the task after its reset.
            this.PopulatePublicProperties();
        }
        #endregion

        #region Initialization Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxFile = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.cbxType = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.txtSource = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtEventCode = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtMessage = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtWorkstation = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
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
            this.tpSettings.Controls.Add(this.txtWorkstation);
            this.tpSettings.Controls.Add(this.txtMessage);
            this.tpSettings.Controls.Add(this.txtEventCode);
            this.tpSettings.Controls.Add(this.txtSource);
            this.tpSettings.Controls.Add(this.cbxType);
            this.tpSettings.Controls.Add(this.cbxFile);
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
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            // cbxFile
            // 
            this.cbxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxFile.BackColor = System.Drawing.Color.Transparent;
            this.cbxFile.Caption = "<File>";
            this.cbxFile.CommonDialogTitleRessourceKey = null;
            this.cbxFile.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxFile.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxFile.InitialDirectory = null;
            this.cbxFile.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxFile.Location = new System.Drawing.Point(0, 37);
            this.cbxFile.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxFile.Name = "cbxFile";
            this.cbxFile.ShowEllipsisButton = false;
            this.cbxFile.Size = new System.Drawing.Size(520, 23);
            this.cbxFile.TabIndex = 0;
            // 
            // cbxType
            // 
            this.cbxType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxType.BackColor = System.Drawing.Color.Transparent;
            this.cbxType.Caption = "<Type>";
            this.cbxType.CommonDialogTitleRessourceKey = null;
            this.cbxType.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxType.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxType.InitialDirectory = null;
            this.cbxType.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxType.Location = new System.Drawing.Point(0, 68);
            this.cbxType.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxType.Name = "cbxType";
            this.cbxType.ShowEllipsisButton = false;
            this.cbxType.Size = new System.Drawing.Size(520, 23);
            this.cbxType.TabIndex = 1;
            // 
            // txtSource
            // 
            this.txtSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSource.BackColor = System.Drawing.Color.Transparent;
            this.txtSource.Caption = "<Source>";
            this.txtSource.CommonDialogTitleRessourceKey = null;
            this.txtSource.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtSource.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtSource.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtSource.InitialDirectory = null;
            this.txtSource.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtSource.Location = new System.Drawing.Point(0, 101);
            this.txtSource.MaxLength = 32767;
            this.txtSource.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtSource.Name = "txtSource";
            this.txtSource.PasswordChar = '\0';
            this.txtSource.SelectedText = "";
            this.txtSource.SelectionLength = 0;
            this.txtSource.SelectionStart = 0;
            this.txtSource.ShowEllipsisButton = false;
            this.txtSource.Size = new System.Drawing.Size(522, 21);
            this.txtSource.TabIndex = 2;
            // 
            // txtEventCode
            // 
            this.txtEventCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEventCode.BackColor = System.Drawing.Color.Transparent;
            this.txtEventCode.Caption = "<Event Code>";
            this.txtEventCode.CommonDialogTitleRessourceKey = null;
            this.txtEventCode.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtEventCode.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtEventCode.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtEventCode.InitialDirectory = null;
            this.txtEventCode.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtEventCode.Location = new System.Drawing.Point(0, 134);
            this.txtEventCode.MaxLength = 32767;
            this.txtEventCode.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtEventCode.Name = "txtEventCode";
            this.txtEventCode.PasswordChar = '\0';
            this.txtEventCode.SelectedText = "";
            this.txtEventCode.SelectionLength = 0;
            this.txtEventCode.SelectionStart = 0;
            this.txtEventCode.ShowEllipsisButton = false;
            this.txtEventCode.Size = new System.Drawing.Size(522, 21);
            this.txtEventCode.TabIndex = 3;
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.BackColor = System.Drawing.Color.Transparent;
            this.txtMessage.Caption = "<Message>";
            this.txtMessage.CommonDialogTitleRessourceKey = null;
            this.txtMessage.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtMessage.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtMessage.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMessage.InitialDirectory = null;
            this.txtMessage.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMessage.Location = new System.Drawing.Point(0, 176);
            this.txtMessage.MaxLength = 32767;
            this.txtMessage.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.PasswordChar = '\0';
            this.txtMessage.SelectedText = "";
            this.txtMessage.SelectionLength = 0;
            this.txtMessage.SelectionStart = 0;
            this.txtMessage.ShowEllipsisButton = false;
            this.txtMessage.Size = new System.Drawing.Size(521, 140);
            this.txtMessage.TabIndex = 4;
            // 
            // txtWorkstation
            // 
            this.txtWorkstation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWorkstation.BackColor = System.Drawing.Color.Transparent;
            this.txtWorkstation.Caption = "<Workstation>";
            this.txtWorkstation.CommonDialogTitleRessourceKey = null;
            this.txtWorkstation.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtWorkstation.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtWorkstation.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtWorkstation.InitialDirectory = null;
            this.txtWorkstation.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtWorkstation.Location = new System.Drawing.Point(0, 8);
            this.txtWorkstation.MaxLength = 32767;
            this.txtWorkstation.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtWorkstation.Name = "txtWorkstation";
            this.txtWorkstation.PasswordChar = '\0';
            this.txtWorkstation.SelectedText = "";
            this.txtWorkstation.SelectionLength = 0;
            this.txtWorkstation.SelectionStart = 0;
            this.txtWorkstation.ShowEllipsisButton = false;
            this.txtWorkstation.Size = new System.Drawing.Size(522, 21);
            this.txtWorkstation.TabIndex = 5;
            // 
            // frmWriteEventLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmWriteEventLog";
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
        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base class
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, as from a finalizer, the components container is not
            // touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
