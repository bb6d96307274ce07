/*
 * Edits the settings of an XPath wrapper component: a source file, a query, a target file, a
 * separator and an overwrite flag. CreateProperties adds the five keyed properties with empty or
 * unchecked defaults. SetProperties copies them into the controls when the "Edited" property is
 * "true", converting each text with FormulaConvertor in ToFormula mode. UpdateProperties writes
 * them back in ToGuid mode and marks the component edited. CheckEntries trims the four edit boxes
 * and builds one message line per missing value. DoExecutionTest builds an XPathTask from the
 * form's treatmentID and scenario and runs it when the task reports Initialized.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Mitanor.Wrappers.Runtime;
using Mitanor.Controls.Buttons;

using Mitanor.MelnoRen;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Design form of the XPath wrapper.
    /// </summary>
    public class frmXPath : Controls.CommonForms.frmNewWrapperBase
    {
        #region Static definitions

        /// <summary>
        /// Parsed into componentID in the constructor, so it must stay a valid GUID string or
        /// construction throws FormatException.
        /// </summary>
        public const string WRAPPER_ID = "93a48602-365b-4c8a-8569-bd4c4d62e39d";

		#endregion
		
        #region Private members

        /// <summary>
        /// Container created in InitializeComponent that owns imageList; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Group box that holds txtFileToParse and shows image 0 of imageList.
        /// </summary>
        private Janus.Windows.EditControls.UIGroupBox gbxSourceFile;
        /// <summary>
        /// Extra tab page added to uiTabWrapper, whose tabs are hidden because ShowTabs is false.
        /// </summary>
        private Janus.Windows.UI.Tab.UITabPage tpResults;
        /// <summary>
        /// Images are read from the form's resources; the group boxes use index 0 and index 1.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Edited text is stored under the "sourceFile" property key.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtFileToParse;
        private Janus.Windows.EditControls.UIGroupBox gbxXPathQuery;
        /// <summary>
        /// Stored under "query"; unlike the other boxes it has scroll bars and no ellipsis button.
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtXPathQuery;
        private Janus.Windows.EditControls.UIGroupBox gbxOutputFile;
        /// <summary>
        /// Stored under "overwrite" as the lowercase text "true" or "false".
        /// </summary>
        private Janus.Windows.EditControls.UICheckBox chkOverwrite;
        /// <summary>
        /// Single-line box stored under "separator".
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSeparator;
        /// <summary>
        /// Single-line box stored under "targetFile".
        /// </summary>
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtTargetFile;
		#endregion

        #region Constructeur

        #region Constructor

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public frmXPath()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            this.componentID = new System.Guid(WRAPPER_ID);
            // Captured before InitializeComponent, so the minimum is the size the base class left,
            // not the 724x575 client size set below.
            this.MinimumSize = this.Size;
            // Creates the five controls this form adds and also resizes panels inherited from the
            // base form, which already exist because the base constructor has run.
            InitializeComponent();
            // Must follow InitializeComponent because it writes captions into controls created
            // there, which are still null before it.
            this.InitializeText();

            // Only the four edit boxes are registered; the overwrite checkbox is not among them.
            this.RegisterICommandUser(new Mitanor.MelnoRen.Interfaces.ICommandUser[] { this.txtFileToParse, this.txtTargetFile, this.txtXPathQuery, this.txtSeparator });
            // Stays NotInitialized until SetProperties loads an edited component or
            // UpdateProperties saves one.
            this.state = Mitanor.MelnoRen.PaseoComponents.TaskState.Created;
        }

        #endregion

        #endregion

        #region Publics displayed methods

        #region Public methods

        /// <summary>
        /// The cancel button was clicked, resets the component to its default values
        /// </summary>
        public override void Cancel()
        {
            // The base cancel runs first, then the local fields are cleared.
            base.Cancel();
            // Only the controls are cleared; the stored property values stay as they are until
            // UpdateProperties runs.
            this.ResetToDefault();
        }

        /// <summary>
        /// Checks the values in the user entry zone
        /// </summary>
        /// <param name="msg">Error messages</param>
        /// <returns></returns>
        protected override bool CheckEntries(ref string msg)
        {
            // The base result is kept and every field below is still checked, so msg lists all
            // missing parameters at once rather than only the first.
            bool retour = base.CheckEntries(ref msg);

            //We check all parameters
            this.txtFileToParse.Text = this.txtFileToParse.Text.Trim();
            // Each trimmed value is written back into its box, so UpdateProperties later stores it
            // without the surrounding spaces; for example "  //item " becomes "//item".
            this.txtXPathQuery.Text = this.txtXPathQuery.Text.Trim();
            this.txtTargetFile.Text = this.txtTargetFile.Text.Trim();
            this.txtSeparator.Text = this.txtSeparator.Text.Trim();


            // The boxes were trimmed just above, so a field holding only spaces counts as missing
            // and is saved trimmed.
            if (!this.txtFileToParse.HasValidSyntax || this.txtFileToParse.Text == String.Empty)
            {
                // The quoted names match the property keys used in CreateProperties,
                // UpdateProperties and SetProperties.
                msg += String.Format("{0} '{1}' {2}\n", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "sourceFile", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                // Only the flag and the message change; the loop goes on so the next fields are
                // checked too.
                retour = false;
            }

            // Same rule for the query: invalid syntax or empty after trimming.
            if (!this.txtXPathQuery.HasValidSyntax || this.txtXPathQuery.Text == String.Empty)
            {
                // For an empty query this appends one line made of the two localized texts around
                // 'query'.
                msg += String.Format("{0} '{1}' {2}\n", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "query", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                retour = false;
            }

            // Same rule for the target file.
            if (!this.txtTargetFile.HasValidSyntax || this.txtTargetFile.Text == String.Empty)
            {
                msg += String.Format("{0} '{1}' {2}\n", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "targetFile", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                retour = false;
            }

            // Because of the trim, a separator made only of whitespace, such as one space or a
            // tab, is rejected as missing.
            if (!this.txtSeparator.HasValidSyntax || this.txtSeparator.Text == String.Empty)
            {
                // With both the query and the separator empty, msg gains two lines and the method
                // returns false.
                msg += String.Format("{0} '{1}' {2}\n", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "separator", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                retour = false;
            }

            // True only when the base check passed and all four boxes hold non-empty text with
            // valid syntax.
            return retour;
        }

        /// <summary>
        /// Executes the test procedure
        /// </summary>
        protected override void DoExecutionTest()
        {
            // A new task is built for each test run, and localTask is replaced by it.
            this.localTask = new XPathTask();
            if (this.localTask != null)
            {
                // Handlers run in subscription order: the base handler first, then the local one
                // that resets the task status.
                this.localTask.OnTaskFinished += new Mitanor.MelnoRen.PaseoComponents.TaskExecutionFinishedEventHandler(base.executionTester_OnTaskFinished);
                // The form's own handler, which resets the task and refreshes the public
                // properties.
                this.localTask.OnTaskFinished += new Mitanor.MelnoRen.PaseoComponents.TaskExecutionFinishedEventHandler(OnTaskFinished);
                // The form itself collects the task's log output.
                this.localTask.RegisterLogCollector(this);
                // The task gets the form's treatmentID and scenario; the edit box text is not
                // passed to it directly.
                this.localTask.SetProperties(this.treatmentID, this.scenario);
                // Execute runs only when the task reports Executable; in any other state the test
                // does nothing.
                if (((Mitanor.Wrappers.Runtime.XPathTask)this.localTask).GetState() == Mitanor.MelnoRen.PaseoComponents.TaskState.Initialized)
                {
                    // Reached only when GetState returns Initialized; in any other state nothing
                    // runs.
                    this.localTask.Execute();
                }
            }
        }

        /// <summary>
        /// Initializes the control's text
        /// </summary>
        protected override void InitializeText()
        {
            // Inherited captions are set first, then the ones this form adds.
            base.InitializeText();
            // tpSettings is inherited from the base form; only its caption is set here.
            this.tpSettings.Text = this.resMgr.GetRessource("Wrappers.Tabs.Parameters");
            this.tpResults.Text = this.resMgr.GetRessource("Wrappers.Tabs.Results");

            //Settings
            this.txtFileToParse.Caption = this.resMgr.GetRessource("Wrappers.XPath.SourceFileLabel");
            // Replaces the "<gbxSourceFile>" placeholder set in InitializeComponent.
            this.gbxSourceFile.Text = this.resMgr.GetRessource("Wrappers.XPath.SourceFileGroup");

            this.txtXPathQuery.Caption = this.resMgr.GetRessource("Wrappers.XPath.QueryLabel");
            this.gbxXPathQuery.Text = this.resMgr.GetRessource("Wrappers.XPath.QueryGroup");

            // The output group holds the target file, the separator and the overwrite box, so its
            // caption and three control captions are set together.
            this.gbxOutputFile.Text = this.resMgr.GetRessource("Wrappers.XPath.OutputFileGroup");
            this.txtTargetFile.Caption = this.resMgr.GetRessource("Wrappers.XPath.OutputFileLabel");
            this.txtSeparator.Caption = this.resMgr.GetRessource("Wrappers.XPath.SeparatorLabel");
            this.chkOverwrite.Text = this.resMgr.GetRessource("Wrappers.XPath.OverwriteLabel");
        }

        /// <summary>
        /// Reset Wrapper to default settings
        /// </summary>
        public override void ResetToDefault()
        {
            // The base defaults are restored before the local fields.
            base.ResetToDefault();

            // Empty boxes fail CheckEntries until the user fills them again.
            this.txtFileToParse.Text = String.Empty;
            this.txtXPathQuery.Text = String.Empty;
            this.txtTargetFile.Text = String.Empty;
            this.txtSeparator.Text = String.Empty;

            this.chkOverwrite.Checked = false;
        }


#endregion

        #endregion

        #region Publics methodss

        #region Properties accessors

        /// <summary>
        /// Create the component properties
        /// </summary>
        public override void CreateProperties()
        {
            // Each property is added only if absent, so calling this again keeps stored values and
            // adds no duplicates.
            base.CreateProperties();
            //We define our own properties
            PropertyCollection pCol = this.Properties;

            // These keys are the same strings that SetProperties reads and UpdateProperties
            // writes; renaming one here alone breaks the link.
            if (!pCol.ContainsKey("sourceFile"))
            {
                // The four text properties start empty, and only they pass the extra false
                // argument.
                Property sourceFileProp = new Property("sourceFile", String.Empty, PaseoCustomType.Text, false);
                pCol.Add(sourceFileProp);
            }

            if (!pCol.ContainsKey("query"))
            {
                Property queryProp= new Property("query", String.Empty, PaseoCustomType.Text, false);
                pCol.Add(queryProp);
            }

            if (!pCol.ContainsKey("targetFile"))
            {
                Property targetFileProp = new Property("targetFile", String.Empty, PaseoCustomType.Text, false);
                pCol.Add(targetFileProp);
            }

            if (!pCol.ContainsKey("separator"))
            {
                Property separatorProp = new Property("separator", String.Empty, PaseoCustomType.Text, false);
                pCol.Add(separatorProp);
            }

            // Added last, with a default taken from the checkbox's current state rather than a
            // fixed value.
            if (!pCol.ContainsKey("overwrite"))
            {
                // The default follows the checkbox, lowercased to "true" or "false", the same form
                // UpdateProperties writes.
                Property overwriteProp = new Property("overwrite", this.chkOverwrite.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                pCol.Add(overwriteProp);
            }

            // Runs after the additions so the new properties are included when public properties
            // are populated.
            this.PopulatePublicProperties();
        }

        /// <summary>
        /// Sets personnals properties to component form
        /// </summary>
        /// <param name="treatmentID">Parent treatment</param>
        /// <param name="scenario">Scenario</param>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // The base part of the form is set up before the local values are loaded.
            base.SetProperties(treatmentID, scenario);

            //Updates the list of scenario commands
            this.UpdateScenarioCommand(scenario);

            // All lookups below read from this one collection.
            PropertyCollection pCol = this.Properties;
            // The "Edited" property decides whether stored values are loaded or defaults are
            // created.
            Property prop = pCol["Edited"];
            // With no "Edited" property, the fields are neither loaded nor are default properties
            // created.
            if (prop != null)
            {
                //Only if the component has already been initialized
                if (prop.Value == "true")
                {
                    // Each of the four text properties is loaded the same way: look up the key,
                    // skip it if null, convert it and put it in its box.
                    prop = pCol["sourceFile"];
                    if (prop != null)
                    {
                        // A conversion failure stops the whole load, so later boxes keep their
                        // previous text and InitializeText below is not reached.
                        try
                        {
                            // Stored values are in saved form; Display converts them for the box,
                            // and UpdateProperties converts back with Save.
                            this.txtFileToParse.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException e)
                        {
                            // Only the localized message is kept; callers receive a plain
                            // Exception, not a SysarelException.
                            throw new Exception(e.LocalizedMessage);
                        }
                    }

                    // The query is loaded like the source file.
                    prop = pCol["query"];
                    if (prop != null)
                    {
                        try
                        {
                            // The text is converted with the same scenario that UpdateProperties
                            // uses when saving.
                            this.txtXPathQuery.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException e)
                        {
                            // Same wrapping as for the source file.
                            throw new Exception(e.LocalizedMessage);
                        }
                    }

                    // The target file is loaded like the source file.
                    prop = pCol["targetFile"];
                    if (prop != null)
                    {
                        try
                        {
                            this.txtTargetFile.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException e)
                        {
                            throw new Exception(e.LocalizedMessage);
                        }
                    }

                    // The separator is loaded like the source file.
                    prop = pCol["separator"];
                    if (prop != null)
                    {
                        try
                        {
                            this.txtSeparator.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                        }
                        catch (PaseoException e)
                        {
                            throw new Exception(e.LocalizedMessage);
                        }
                    }

                    // The overwrite flag is read without formula conversion, since it is stored as
                    // plain "true" or "false".
                    prop = pCol["overwrite"];
                    // A missing overwrite property leaves the checkbox as it was.
                    if (prop != null)
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any case, returns false
                        // for null and throws FormatException for any other text.
                        this.chkOverwrite.Checked = Convert.ToBoolean(prop.Value);
                    }

                    // Ready is kept as it is; any other state becomes Executable once the values
                    // are loaded.
                    if (this.state != Mitanor.MelnoRen.PaseoComponents.TaskState.Done)
                        this.state = Mitanor.MelnoRen.PaseoComponents.TaskState.Initialized;
                }
                else
                {
                    // Not yet edited, so defaults are created instead of loading values.
                    this.CreateProperties();
                }
            }

            // Run again so the captions are set even when the load throws nothing and the controls
            // were refilled.
            this.InitializeText();
        }

        /// <summary>
        /// Updates the component properties
        /// </summary>
        public override void UpdateProperties()
        {
            // Five values are written back in a fixed order, each under the key CreateProperties
            // added.
            PropertyCollection pCol = this.Properties;
            // The indexer result is used without a check, unlike the checks in SetProperties.
            Property prop = pCol["sourceFile"];
            // No null checks here: all five properties must already exist, as CreateProperties
            // adds them, or this throws NullReferenceException.
            prop.Value = FormulaConvertor.ConvertTo(this.txtFileToParse.Text, this.scenario, ConvertMode.ToGuid);

            // ToGuid is the reverse of the ToFormula conversion used when loading.
            prop = pCol["query"];
            // The trimmed query from CheckEntries is stored if that check ran first.
            prop.Value = FormulaConvertor.ConvertTo(this.txtXPathQuery.Text, this.scenario, ConvertMode.ToGuid);

            prop = pCol["targetFile"];
            prop.Value = FormulaConvertor.ConvertTo(this.txtTargetFile.Text, this.scenario, ConvertMode.ToGuid);

            prop = pCol["separator"];
            // An empty separator is converted and stored like any other text.
            prop.Value = FormulaConvertor.ConvertTo(this.txtSeparator.Text, this.scenario, ConvertMode.ToGuid);

            // Stored without formula conversion, matching how SetProperties reads it.
            prop = pCol["overwrite"];
            // Lowercased so SetProperties and Convert.ToBoolean read it back.
            prop.Value = this.chkOverwrite.Checked.ToString().ToLower();

            // This method never adds "Edited"; without it SetProperties creates defaults on the
            // next load instead of loading these values.
            if (pCol.ContainsKey("Edited"))
                pCol["Edited"].Value = true.ToString().ToLower();

            // Called after our values are written, so the base class sees the updated collection.
            base.UpdateProperties();
            // Runs after the base update so the public properties show the values just written.
            this.PopulatePublicProperties();

            // Same rule as on load: Ready is kept, any other state becomes Executable.
            if (this.state != Mitanor.MelnoRen.PaseoComponents.TaskState.Done)
                this.state = Mitanor.MelnoRen.PaseoComponents.TaskState.Initialized;
        }
        #endregion

        #region Base methods overiding
        /// <summary>
        /// Show the component dialog box
        /// </summary>
        /// <param name="topMost">Kind of form (Modal or not)</param>
        public override void ShowComponent(bool topMost)
        {
            // Because the fields are cleared just after this, values loaded earlier by
            // SetProperties do not survive ShowComponent unless SetProperties runs again after it.
            base.ShowComponent(topMost);
            // Runs after the base call, so the fields are emptied and the overwrite box unchecked
            // whenever the dialog is shown.
            this.ResetToDefault();
        }

        #endregion
		#endregion
	
        #region Private displayed methods

        /// <summary>
        /// Occurs when the execution test ends
        /// </summary>
        /// <param name="sender">Task</param>
        /// <param name="e">Events arguments</param>
        private void OnTaskFinished(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the event is raised by a sender that is not
            // a Task.
            MelnoRen.PaseoComponents.Task localTask = (MelnoRen.PaseoComponents.Task)sender;
            // Resets the status of the task that raised the event, which is the one
            // DoExecutionTest subscribed to.
            localTask.ResetStatus();
            // Refreshes the public properties after the run has finished.
            this.PopulatePublicProperties();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                // Releases imageList and anything else the container owns.
                components.Dispose();
            }
            // The base class releases its own resources after the local container.
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXPath));
            this.gbxSourceFile = new Janus.Windows.EditControls.UIGroupBox();
            this.txtFileToParse = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tpResults = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxXPathQuery = new Janus.Windows.EditControls.UIGroupBox();
            this.txtXPathQuery = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.gbxOutputFile = new Janus.Windows.EditControls.UIGroupBox();
            this.chkOverwrite = new Janus.Windows.EditControls.UICheckBox();
            this.txtSeparator = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtTargetFile = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxSourceFile)).BeginInit();
            this.gbxSourceFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxXPathQuery)).BeginInit();
            this.gbxXPathQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOutputFile)).BeginInit();
            this.gbxOutputFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelMenuContainer
            // 
            this.uiPanelMenuContainer.Size = new System.Drawing.Size(194, 283);
            // 
            // uiPanelParametersContainer
            // 
            this.uiPanelParametersContainer.Size = new System.Drawing.Size(516, 283);
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(718, 135);
            this.uiPanelVariables.Text = "Gestionnaire de Variables";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpResults);
            this.uiTabWrapper.ShowTabs = false;
            this.uiTabWrapper.Size = new System.Drawing.Size(516, 249);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpResults});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpResults, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxOutputFile);
            this.tpSettings.Controls.Add(this.gbxXPathQuery);
            this.tpSettings.Controls.Add(this.gbxSourceFile);
            this.tpSettings.Location = new System.Drawing.Point(1, 1);
            this.tpSettings.Size = new System.Drawing.Size(514, 247);
            // 
            // sysarelVarMgr
            // 
            this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
            this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoVarMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoVarMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoVarMgr.Name = "sysarelVarMgr";
            this.paseoVarMgr.ShowMenuCommandBar = false;
            this.paseoVarMgr.ShowNavigationTreeview = false;
            this.paseoVarMgr.ShowStatusBar = false;
            this.paseoVarMgr.Size = new System.Drawing.Size(716, 134);
            this.paseoVarMgr.TabIndex = 0;
            // 
            // uiPanelTables
            // 
            this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelTables.Size = new System.Drawing.Size(718, 135);
            this.uiPanelTables.Text = "Gestionnaire de tables";
            // 
            // sysarelTableMgr
            // 
            this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoTableMgr.Name = "sysarelTableMgr";
            this.paseoTableMgr.ShowMenuCommandBar = false;
            this.paseoTableMgr.Size = new System.Drawing.Size(716, 134);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(718, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(718, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 285), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.None, new System.Drawing.Size(518, 285), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // uiPanelMenu
            // 
            this.uiPanelMenu.Size = new System.Drawing.Size(200, 285);
            // 
            // uiPanelParameters
            // 
            this.uiPanelParameters.Size = new System.Drawing.Size(518, 285);
            // 
            // uiPanelHeadband
            // 
            this.uiPanelHeadband.Size = new System.Drawing.Size(718, 85);
            // 
            // chkIncludeTreatmentResultsInLog
            // 
            this.chkIncludeTreatmentResultsInLog.Text = "Add to Sysarel log";
            // 
            // chkAppendFile
            // 
            this.chkAppendFile.Text = "Add at the end of existing log file";
            // 
            // txtSaveLogInFilePath
            // 
            this.txtSaveLogInFilePath.Caption = "Log filename";
            this.txtSaveLogInFilePath.Size = new System.Drawing.Size(433, 40);
            // 
            // uiPanelGroupManagers
            // 
            this.uiPanelGroupManagers.Location = new System.Drawing.Point(3, 373);
            this.uiPanelGroupManagers.Size = new System.Drawing.Size(718, 160);
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Title = "Execution test";
            // 
            // tvNavigation
            // 
            this.tvNavigation.Size = new System.Drawing.Size(194, 283);
            // 
            // tpPublicProperties
            // 
            this.tpPublicProperties.Size = new System.Drawing.Size(514, 226);
            // 
            // sysarelRulesSelector
            // 
            this.paseoRulesSelector.Size = new System.Drawing.Size(496, 81);
            // 
            // sysarelOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Formula;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "sysarelOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(496, 118);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Caption = "Nombre maximum d'éléments à traiter";
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(5, 97);
            // 
            // uiBackground
            // 
            this.uiBackground.Size = new System.Drawing.Size(724, 575);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 536);
            this.uiButtonsPanel.Size = new System.Drawing.Size(724, 39);
            // 
            // gbxSourceFile
            // 
            this.gbxSourceFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSourceFile.BackColor = System.Drawing.Color.Transparent;
            this.gbxSourceFile.Controls.Add(this.txtFileToParse);
            this.gbxSourceFile.ImageIndex = 0;
            this.gbxSourceFile.ImageList = this.imageList;
            this.gbxSourceFile.Location = new System.Drawing.Point(9, 5);
            this.gbxSourceFile.Name = "gbxSourceFile";
            this.gbxSourceFile.Size = new System.Drawing.Size(498, 75);
            this.gbxSourceFile.TabIndex = 0;
            this.gbxSourceFile.Text = "<gbxSourceFile>";
            this.gbxSourceFile.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtFileToParse
            // 
            this.txtFileToParse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileToParse.BackColor = System.Drawing.Color.Transparent;
            this.txtFileToParse.Caption = "<Source file to use>";
            this.txtFileToParse.CommonDialogTitleRessourceKey = null;
            this.txtFileToParse.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtFileToParse.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtFileToParse.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtFileToParse.InitialDirectory = null;
            this.txtFileToParse.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtFileToParse.Location = new System.Drawing.Point(6, 21);
            this.txtFileToParse.MaxLength = 32767;
            this.txtFileToParse.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtFileToParse.Name = "txtFileToParse";
            this.txtFileToParse.PasswordChar = '\0';
            this.txtFileToParse.SelectedText = "";
            this.txtFileToParse.SelectionLength = 0;
            this.txtFileToParse.SelectionStart = 0;
            this.txtFileToParse.Size = new System.Drawing.Size(486, 45);
            this.txtFileToParse.TabIndex = 0;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "options.png");
            this.imageList.Images.SetKeyName(1, "organigramme hiérarchique.png");
            this.imageList.Images.SetKeyName(2, "view.png");
            this.imageList.Images.SetKeyName(3, "erase.png");
            this.imageList.Images.SetKeyName(4, "eclipse_play.png");
            // 
            // tpResults
            // 
            this.tpResults.Key = "tpResults";
            this.tpResults.Location = new System.Drawing.Point(1, 22);
            this.tpResults.Name = "tpResults";
            this.tpResults.Size = new System.Drawing.Size(514, 226);
            this.tpResults.TabIndex = 7;
            this.tpResults.Text = "<Results>";
            // 
            // gbxXPathQuery
            // 
            this.gbxXPathQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxXPathQuery.BackColor = System.Drawing.Color.Transparent;
            this.gbxXPathQuery.Controls.Add(this.txtXPathQuery);
            this.gbxXPathQuery.ImageIndex = 1;
            this.gbxXPathQuery.ImageList = this.imageList;
            this.gbxXPathQuery.Location = new System.Drawing.Point(9, 86);
            this.gbxXPathQuery.Name = "gbxXPathQuery";
            this.gbxXPathQuery.Size = new System.Drawing.Size(498, 50);
            this.gbxXPathQuery.TabIndex = 1;
            this.gbxXPathQuery.Text = "<gbxXPathQuery>";
            this.gbxXPathQuery.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtXPathQuery
            // 
            this.txtXPathQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtXPathQuery.BackColor = System.Drawing.Color.Transparent;
            this.txtXPathQuery.Caption = "<XPathQuery>";
            this.txtXPathQuery.CommonDialogTitleRessourceKey = null;
            this.txtXPathQuery.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtXPathQuery.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtXPathQuery.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtXPathQuery.InitialDirectory = null;
            this.txtXPathQuery.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtXPathQuery.Location = new System.Drawing.Point(6, 21);
            this.txtXPathQuery.MaxLength = 32767;
            this.txtXPathQuery.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtXPathQuery.Name = "txtXPathQuery";
            this.txtXPathQuery.PasswordChar = '\0';
            this.txtXPathQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtXPathQuery.SelectedText = "";
            this.txtXPathQuery.SelectionLength = 0;
            this.txtXPathQuery.SelectionStart = 0;
            this.txtXPathQuery.ShowEllipsisButton = false;
            this.txtXPathQuery.Size = new System.Drawing.Size(486, 21);
            this.txtXPathQuery.TabIndex = 0;
            // 
            // gbxOutputFile
            // 
            this.gbxOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOutputFile.BackColor = System.Drawing.Color.Transparent;
            this.gbxOutputFile.Controls.Add(this.chkOverwrite);
            this.gbxOutputFile.Controls.Add(this.txtSeparator);
            this.gbxOutputFile.Controls.Add(this.txtTargetFile);
            this.gbxOutputFile.ImageIndex = 1;
            this.gbxOutputFile.ImageList = this.imageList;
            this.gbxOutputFile.Location = new System.Drawing.Point(9, 140);
            this.gbxOutputFile.Name = "gbxOutputFile";
            this.gbxOutputFile.Size = new System.Drawing.Size(498, 105);
            this.gbxOutputFile.TabIndex = 2;
            this.gbxOutputFile.Text = "<gbxOutputFile>";
            this.gbxOutputFile.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOverwrite.Location = new System.Drawing.Point(137, 85);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(313, 15);
            this.chkOverwrite.TabIndex = 2;
            this.chkOverwrite.Text = "<chkOverwrite>";
            this.chkOverwrite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // txtSeparator
            // 
            this.txtSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSeparator.BackColor = System.Drawing.Color.Transparent;
            this.txtSeparator.Caption = "<Separator>";
            this.txtSeparator.CommonDialogTitleRessourceKey = null;
            this.txtSeparator.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtSeparator.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtSeparator.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtSeparator.InitialDirectory = null;
            this.txtSeparator.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtSeparator.Location = new System.Drawing.Point(12, 54);
            this.txtSeparator.MaxLength = 32767;
            this.txtSeparator.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtSeparator.MultiLine = false;
            this.txtSeparator.Name = "txtSeparator";
            this.txtSeparator.PasswordChar = '\0';
            this.txtSeparator.SelectedText = "";
            this.txtSeparator.SelectionLength = 0;
            this.txtSeparator.SelectionStart = 0;
            this.txtSeparator.ShowEllipsisButton = false;
            this.txtSeparator.Size = new System.Drawing.Size(460, 30);
            this.txtSeparator.TabIndex = 1;
            // 
            // txtTargetFile
            // 
            this.txtTargetFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTargetFile.BackColor = System.Drawing.Color.Transparent;
            this.txtTargetFile.Caption = "Please fill the output file to use";
            this.txtTargetFile.CommonDialogTitleRessourceKey = null;
            this.txtTargetFile.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtTargetFile.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtTargetFile.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtTargetFile.InitialDirectory = null;
            this.txtTargetFile.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtTargetFile.Location = new System.Drawing.Point(12, 19);
            this.txtTargetFile.MaxLength = 32767;
            this.txtTargetFile.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtTargetFile.MultiLine = false;
            this.txtTargetFile.Name = "txtTargetFile";
            this.txtTargetFile.PasswordChar = '\0';
            this.txtTargetFile.SelectedText = "";
            this.txtTargetFile.SelectionLength = 0;
            this.txtTargetFile.SelectionStart = 0;
            this.txtTargetFile.Size = new System.Drawing.Size(480, 30);
            this.txtTargetFile.TabIndex = 0;
            // 
            // frmXPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 575);
            this.Name = "frmXPath";
            this.Text = "frmXPath";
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxSourceFile)).EndInit();
            this.gbxSourceFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxXPathQuery)).EndInit();
            this.gbxXPathQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxOutputFile)).EndInit();
            this.gbxOutputFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

#endregion

        #endregion
    }
}
