/*
 * Provides the design-time editor for an FTP upload step, where a local directory and file mask
 * are the source and the remote site is the destination. The form extends frmFTPBase with its own
 * text boxes and checkboxes and keeps them in step with the step's property collection.
 * SetProperties loads the controls from the saved values when "Edited" is "true" and resets them
 * to defaults otherwise. UpdateProperties writes the controls back, converting text through
 * FormulaConvertor and booleans to lowercase strings, then sets "Edited" so the next load restores
 * them. CheckEntries guards the one required field, and every method that touches a control
 * depends on InitializeComponent having run in the constructor.
 */
namespace Mitanor.Wrappers.Design
{
    using System;
    using System.Windows.Forms;
    using Mitanor.MelnoRen.Interfaces;
    using Mitanor.MelnoRen.PaseoComponents;
    using Mitanor.MelnoRen.PaseoObjects;
    using Mitanor.Wrappers.Runtime;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// The remote directory box, the remote-site group box, the tab pages and the docking panels
    /// come from frmFTPBase; this class places its own controls inside those inherited containers.
    /// </summary>
    public class frmFTPUpload : frmFTPBase
    {
        // IDs
        public const string WRAPPER_ID = "8601da50-03ce-4c20-b6b2-37e4a84c17cd";

        // Version
        private const string WRAPPER_VERSION = "1.0";

        #region UI Components
        // Required designer variable.
        private IContainer components;
        /// <summary>
        /// The local directory and local file mask boxes live in this group box, which
        /// InitializeComponent puts at the top of the file-infos tab.
        /// </summary>
        private Janus.Windows.EditControls.UIGroupBox gbxLocalSite;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtLocalDirectory;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtLocalFileMask;
        /// <summary>
        /// Overwrite and CreateSubDirectory are placed in the inherited remote-site group box
        /// beside the remote file mask, while IncludeSubDirectory and CaseSensitive sit in
        /// gbxFileInfosOptions.
        /// </summary>
        private Janus.Windows.EditControls.UICheckBox chkOverwrite;
        private Janus.Windows.EditControls.UICheckBox chkCreateSubDirectory;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtRemoteFileMask;
        private Janus.Windows.EditControls.UIGroupBox gbxFileInfosOptions;
        private Janus.Windows.EditControls.UICheckBox chkCaseSensitive;
        private Janus.Windows.EditControls.UICheckBox chkIncludeSubDirectory;
        #endregion UI Components

        #region Constructor
        public frmFTPUpload()
        {
            // WRAPPER_ID must remain a valid GUID string, or the constructor throws a
            // FormatException.
            this.componentID = new Guid(WRAPPER_ID);
            // This runs before InitializeComponent, so the minimum size is the size the base form
            // had at this point, not the 732 x 666 client size set further down.
            this.MinimumSize = this.Size;

            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // This must follow InitializeComponent, because the edit boxes are null before it
            // runs.
            this.RegisterICommandUser(new ICommandUser[] { 
                      this.txtRemoteFileMask, 
                      this.txtLocalDirectory, 
                      this.txtLocalFileMask });
            // The base form reads these three flags; this form sets all of them to true and never
            // changes them afterwards.
            this.ShowOutputsNode = true;
            this.ShowRulesNode = true;
            this.ShowMaxSizeToProcess = true;
            // A new form starts as Created, and SetProperties or UpdateProperties later move it to
            // Initialized unless it is InProgress.
            this.state = TaskState.Created;
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// The base result is kept, and messages are appended to msg, so one call can report
        /// several missing parameters. Only the local directory is required here; both file masks
        /// may be empty.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // The base checks run first, so their messages come before this one in msg; for
            // example, if the base fails and the directory is blank, both messages are present and
            // false is returned.
            bool entriesIsGood = base.CheckEntries(ref msg);

            // Check parameters: Validate/verify a non-empty Local Directory
            this.txtLocalDirectory.Text = this.txtLocalDirectory.Text.Trim();
            // Because the trimmed text is written back to the box, an entry of only spaces counts
            // as empty and is saved without surrounding blanks.
            if (!this.txtLocalDirectory.HasValidSyntax || this.txtLocalDirectory.Text == string.Empty)
            {
                // No separator is put before this text, so it is appended straight after whatever
                // msg already holds.
                msg += string.Format("{0} '{1}' {2}",
                    this.resMgr.GetRessource("Wrappers.Messages.Parameter"),
                    "LocalDirectory",
                    this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                entriesIsGood = false;
            }
            return entriesIsGood;
        }


        /// <summary>
        /// Returns the runtime task that the base form executes, for example during the execution
        /// test.
        /// </summary>
        protected override FTPBaseTask GetExecutionCommand()
        {
            // Each call creates a new task object, and no value from the form is passed to it
            // here.
            return new FTPUploadTask();
        }

        /// <summary>
        /// Replaces the placeholder texts set in InitializeComponent, such as "&lt;Local Site&gt;",
        /// with localized strings; the base runs first, so the captions set here win for the
        /// inherited controls.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            // For an upload the remote side is the destination, so the inherited remote group box
            // and directory box get destination keys and the local controls get source keys.
            this.gbxRemoteSite.Text = this.resMgr.GetRessource("Wrappers.FileOperations.Destination");
            this.gbxLocalSite.Text = this.resMgr.GetRessource("Wrappers.FileOperations.Source");
            this.txtRemoteDirectory.Caption = this.resMgr.GetRessource("Wrappers.FileOperations.DestinationDirectory");
            this.txtRemoteFileMask.Caption = this.resMgr.GetRessource("Wrappers.FileOperations.DestinationFileMask");
            this.txtLocalDirectory.Caption = this.resMgr.GetRessource("Wrappers.FileOperations.SourceDirectory");
            this.txtLocalFileMask.Caption = this.resMgr.GetRessource("Wrappers.FileOperations.SourceFileMask");
            this.gbxFileInfosOptions.Text = this.resMgr.GetRessource("Wrappers.IO.Options");
            this.chkIncludeSubDirectory.Text = this.resMgr.GetRessource("Wrappers.FileOperations.IncludeSubDirectory");
            this.chkCaseSensitive.Text = this.resMgr.GetRessource("Wrappers.FileOperations.CaseSensitive");
            this.chkCreateSubDirectory.Text = this.resMgr.GetRessource("Wrappers.FileOperations.CreateSubDirectory");
            this.chkOverwrite.Text = this.resMgr.GetRessource("Wrappers.FileOperations.Overwrite");
        }

        /// <summary>
        /// Create Function properties.
        /// </summary>
        public override void CreateProperties()
        {
            // Base properties are created first, and this.Properties is read only after that call.
            base.CreateProperties();
            PropertyCollection properties = this.Properties;

            //Overwrite
            if (!properties.ContainsKey("Overwrite"))
            {
                // Booleans are stored in lowercase ("true" or "false"), matching the "Edited"
                // comparison in SetProperties. A property is added only when missing, so an
                // existing value is never reset here.
                Property overWriteProp = new Property("Overwrite", this.chkOverwrite.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                // This override adds just two keys; the other keys that the load and save methods
                // read are not created here, and those methods skip any key that is missing.
                properties.Add(overWriteProp);
            }

            //CreateSubDirectory
            if (!properties.ContainsKey("CreateSubDirectory"))
            {
                Property overWriteProp = new Property("CreateSubDirectory", this.chkCreateSubDirectory.Checked.ToString().ToLower(), PaseoCustomType.Boolean);
                properties.Add(overWriteProp);
            }

            // Public properties are refreshed only after both keys exist, so they reflect the
            // completed collection.
            this.PopulatePublicProperties();
        }

        /// <summary>
        /// Set UI components from treatment properties
        /// </summary>
        /// <param name="treatmentID">Treatment to edit</param>
        /// <param name="scenario">Current scenario</param>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // The base call and UpdateScenarioCommand both run before any property is read, and
            // both get the same scenario.
            base.SetProperties(treatmentID, scenario);
            this.UpdateScenarioCommand(scenario);
            PropertyCollection properties = this.Properties;

            // Loading depends on the exact string "true" in "Edited", the value UpdateProperties
            // writes. Any other value resets the step to defaults. If "Edited" is absent, neither
            // branch runs and only the captions are refreshed.
            Property prp = properties["Edited"];
            if (prp != null)
            {
                if (prp.Value == "true")
                {
                    Property p = null;

                    // Each key is read and applied on its own, so a missing key leaves its control
                    // as it was, and an exception stops the loading of every key that follows.
                    p = properties["RemoteFileMask"];
                    if (p != null)
                    {
                        try
                        {
                            // Text properties are stored as formulas and converted for display
                            // against the given scenario. UpdateProperties converts them back with
                            // fromConvert.
                            this.txtRemoteFileMask.Text = MelnoRen.ToolBox.FormulaConvertor.ConvertTo(p.Value, scenario,
                                MelnoRen.ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException e)
                        {
                            // The exception is rewrapped as a plain Exception carrying only the
                            // localized text, so callers cannot catch SysarelException from this
                            // method.
                            throw new Exception(e.LocalizedMessage);
                        }
                        catch (Exception ex)
                        {
                            // Only the message is kept; the original exception type, inner
                            // exception and stack trace are lost.
                            throw new Exception(ex.Message);
                        }
                    }

                    // For example, a stored "True" checks the box, while a value such as "yes"
                    // throws a FormatException that becomes a plain Exception.
                    p = properties["IncludeSubDirectory"];
                    if (p != null)
                    {
                        try
                        {
                            // Convert.ToBoolean accepts "true" or "false" in any letter case and
                            // returns false for null. Any other text throws a FormatException,
                            // which is rethrown below as a plain Exception.
                            this.chkIncludeSubDirectory.Checked = System.Convert.ToBoolean(p.Value);
                        }
                        catch (MelnoRen.Exceptions.PaseoException e)
                        {
                            throw new Exception(e.LocalizedMessage);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }

                    p = properties["CaseSensitive"];
                    if (p != null)
                    {
                        try
                        {
                            // Uses the same conversion and the same rethrow rules as
                            // IncludeSubDirectory.
                            this.chkCaseSensitive.Checked = System.Convert.ToBoolean(p.Value);
                        }
                        catch (MelnoRen.Exceptions.PaseoException e)
                        {
                            throw new Exception(e.LocalizedMessage);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }

                    p = properties["LocalDirectory"];
                    if (p != null)
                    {
                        try
                        {
                            // The loaded text is not trimmed here; trimming happens only when
                            // CheckEntries runs.
                            this.txtLocalDirectory.Text = MelnoRen.ToolBox.FormulaConvertor.ConvertTo(p.Value, scenario,
                                MelnoRen.ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException e)
                        {
                            throw new Exception(e.LocalizedMessage);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }

                    p = properties["LocalFileMask"];
                    if (p != null)
                    {
                        try
                        {
                            this.txtLocalFileMask.Text = MelnoRen.ToolBox.FormulaConvertor.ConvertTo(p.Value, scenario,
                                MelnoRen.ToolBox.ConvertMode.ToFormula);
                        }
                        catch (MelnoRen.Exceptions.PaseoException e)
                        {
                            throw new Exception(e.LocalizedMessage);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }

                    // Overwrite and CreateSubDirectory are the keys CreateProperties adds, so
                    // after a reset they are usually present when the step is next loaded.
                    p = properties["Overwrite"];
                    if (p != null)
                    {
                        try
                        {
                            this.chkOverwrite.Checked = System.Convert.ToBoolean(p.Value);
                        }
                        catch (MelnoRen.Exceptions.PaseoException e)
                        {
                            throw new Exception(e.LocalizedMessage);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }

                    p = properties["CreateSubDirectory"];
                    if (p != null)
                    {
                        try
                        {
                            // This is the last control loaded, so a failure in any earlier key
                            // leaves it unchanged.
                            this.chkCreateSubDirectory.Checked = System.Convert.ToBoolean(p.Value);
                        }
                        catch (MelnoRen.Exceptions.PaseoException e)
                        {
                            throw new Exception(e.LocalizedMessage);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }

                    // An open step stays open; any other state becomes defined once the saved
                    // values are loaded.
                    if (this.state != TaskState.InProgress)
                        this.state = TaskState.Initialized;
                }
                else
                {
                    // CreateProperties reads the checkboxes as they stand before
                    // InitializeDefaultValue clears them, so the new Overwrite and
                    // CreateSubDirectory properties take those earlier states.
                    this.CreateProperties();
                    // The reset leaves "Edited" as it was, so later loads keep resetting until
                    // UpdateProperties sets it to "true".
                    this.InitializeDefaultValue();
                }
            }
            // Captions are refreshed on every path, including when "Edited" is absent.
            this.InitializeText();
        }

        /// <summary>
        ///  Update updates scenario properties from ui values
        /// </summary>
        public override void UpdateProperties()
        {
            // Writes in a fixed order: this step's keys first, then "Edited", then the base
            // fields, then the public properties.
            PropertyCollection properties = this.Properties;
            Property prp = null;

            // RemoteFileMask
            prp = properties["RemoteFileMask"];
            // Properties that are absent are skipped silently, so a key missing from the
            // collection is never created here.
            if (prp != null)
            {
                // ToGuid is the reverse of the ToFormula mode that SetProperties uses, and it
                // converts against the scenario field rather than a parameter.
                prp.Value = MelnoRen.ToolBox.FormulaConvertor.ConvertTo(this.txtRemoteFileMask.Text, this.scenario,
                    MelnoRen.ToolBox.ConvertMode.ToGuid);
            }

            // IncludeSubDirectory
            prp = properties["IncludeSubDirectory"];
            if (prp != null)
            {
                // Checked becomes "true" or "false", which Convert.ToBoolean reads back when
                // SetProperties next runs.
                properties["IncludeSubDirectory"].Value = this.chkIncludeSubDirectory.Checked.ToString().ToLower();
            }

            // CaseSensitive
            prp = properties["CaseSensitive"];
            if (prp != null)
            {
                properties["CaseSensitive"].Value = this.chkCaseSensitive.Checked.ToString().ToLower();
            }

            // LocalDirectory
            prp = properties["LocalDirectory"];
            if (prp != null)
            {
                // The text is saved as it stands in the box, including any surrounding blanks,
                // unless CheckEntries has already trimmed it.
                prp.Value = MelnoRen.ToolBox.FormulaConvertor.ConvertTo(this.txtLocalDirectory.Text, this.scenario,
                    MelnoRen.ToolBox.ConvertMode.ToGuid);
            }

            // LocalFileMask
            prp = properties["LocalFileMask"];
            if (prp != null)
            {
                // An empty mask is saved as whatever the converter returns for empty text;
                // CheckEntries does not require it.
                prp.Value = MelnoRen.ToolBox.FormulaConvertor.ConvertTo(this.txtLocalFileMask.Text, this.scenario,
                    MelnoRen.ToolBox.ConvertMode.ToGuid);
            }

            // Overwrite
            prp = properties["Overwrite"];
            if (prp != null)
            {
                // Overwrites the value that CreateProperties first stored from the checkbox.
                prp.Value = this.chkOverwrite.Checked.ToString().ToLower();
            }

            // CreateSubDirectory
            prp = properties["CreateSubDirectory"];
            if (prp != null)
            {
                prp.Value = this.chkCreateSubDirectory.Checked.ToString().ToLower();
            }

            // Setting "Edited" to "true" makes the next SetProperties load the saved values
            // instead of resetting to defaults.
            if (properties.ContainsKey("Edited"))
                properties["Edited"].Value = Boolean.TrueString.ToLower();

            // The base fields are saved after this step's own fields, and the public properties
            // are refreshed last, from the updated collection.
            base.UpdateProperties();
            // The public properties are refreshed after the base call, so they see values written
            // by this method and by the base.
            this.PopulatePublicProperties();

            // This uses the same state rule as SetProperties, so saving an InProgress step does
            // not change its state.
            if (this.state != TaskState.InProgress)
                this.state = TaskState.Initialized;
        }

        public override void ShowComponent(bool topMost)
        {
            base.ShowComponent(topMost);
            // ResetToDefault runs on every show, after the base has handled topMost.
            this.ResetToDefault();
        }
        /// <summary>
        /// Every option starts unchecked and every text starts empty, so a fresh step fails
        /// CheckEntries until a local directory is entered.
        /// </summary>
        protected override void InitializeDefaultValue()
        {
            // Base defaults are applied first, then this form's controls are set to empty text or
            // unchecked.
            base.InitializeDefaultValue();
            this.txtRemoteFileMask.Text = string.Empty;
            this.chkIncludeSubDirectory.Checked = false;
            this.chkCaseSensitive.Checked = false;
            this.txtLocalDirectory.Text = string.Empty;
            this.txtLocalFileMask.Text = string.Empty;
            this.chkOverwrite.Checked = false;
            this.chkCreateSubDirectory.Checked = false;
        }

        #endregion

        #region Clean up
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent in this class never assigns components, so it can still be null
            // here.
            if (disposing && this.components != null)
            {
                // Disposing components releases only what was added to that container; the
                // controls are disposed through the base call.
                this.components.Dispose();
            }

            // The base call must run whether or not components is null, so the inherited controls
            // are released too.
            base.Dispose(disposing);
        }
        #endregion Clean up

        #region Form UI Initializer
        /// <summary>
        /// Suspends layout on each container it touches, both its own and the inherited ones, and
        /// resumes them all at the end, so the added controls, sizes and child order take effect
        /// together. SetChildIndex with 0 puts each control at the front in turn, so the last one
        /// set ends up frontmost. Placeholder texts in angle brackets are replaced later by
        /// InitializeText.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxLocalSite = new Janus.Windows.EditControls.UIGroupBox();
            this.txtLocalFileMask = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtLocalDirectory = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkOverwrite = new Janus.Windows.EditControls.UICheckBox();
            this.chkCreateSubDirectory = new Janus.Windows.EditControls.UICheckBox();
            this.txtRemoteFileMask = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.gbxFileInfosOptions = new Janus.Windows.EditControls.UIGroupBox();
            this.chkCaseSensitive = new Janus.Windows.EditControls.UICheckBox();
            this.chkIncludeSubDirectory = new Janus.Windows.EditControls.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gbxRemoteSite)).BeginInit();
            this.gbxRemoteSite.SuspendLayout();
            this.tpFileInfos.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxLocalSite)).BeginInit();
            this.gbxLocalSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxFileInfosOptions)).BeginInit();
            this.gbxFileInfosOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxRemoteSite
            // 
            this.gbxRemoteSite.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxRemoteSite.Controls.Add(this.chkCreateSubDirectory);
            this.gbxRemoteSite.Controls.Add(this.txtRemoteFileMask);
            this.gbxRemoteSite.Controls.Add(this.chkOverwrite);
            this.gbxRemoteSite.Location = new System.Drawing.Point(4, 156);
            this.gbxRemoteSite.Size = new System.Drawing.Size(515, 156);
            this.gbxRemoteSite.TabIndex = 2;
            this.gbxRemoteSite.Text = "Wrappers.Ftp.FileInfos";
            this.gbxRemoteSite.Controls.SetChildIndex(this.chkOverwrite, 0);
            this.gbxRemoteSite.Controls.SetChildIndex(this.txtRemoteFileMask, 0);
            this.gbxRemoteSite.Controls.SetChildIndex(this.chkCreateSubDirectory, 0);
            this.gbxRemoteSite.Controls.SetChildIndex(this.txtRemoteDirectory, 0);
            // 
            // txtRemoteDirectory
            // 
            this.txtRemoteDirectory.Caption = "Répertoire source";
            this.txtRemoteDirectory.Size = new System.Drawing.Size(503, 35);
            // 
            // tpFileInfos
            // 
            this.tpFileInfos.Controls.Add(this.gbxFileInfosOptions);
            this.tpFileInfos.Controls.Add(this.gbxLocalSite);
            this.tpFileInfos.Text = "Wrappers.Ftp.FileInfos";
            this.tpFileInfos.Controls.SetChildIndex(this.gbxRemoteSite, 0);
            this.tpFileInfos.Controls.SetChildIndex(this.gbxLocalSite, 0);
            this.tpFileInfos.Controls.SetChildIndex(this.gbxFileInfosOptions, 0);
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.Text = "Variable Manager";
            // 
            // tpSettings
            // 
            this.tpSettings.Text = "Paramètres réseau";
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
            this.chkIncludeTreatmentResultsInLog.Text = "Add to Sysarel log";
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
            this.paseoOutputMapper.DefaultMappingType = ((Mitanor.MelnoRen.PaseoObjects.MappingType)(0));
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // gbxLocalSite
            // 
            this.gbxLocalSite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxLocalSite.BackColor = System.Drawing.Color.Transparent;
            this.gbxLocalSite.Controls.Add(this.txtLocalFileMask);
            this.gbxLocalSite.Controls.Add(this.txtLocalDirectory);
            this.gbxLocalSite.Location = new System.Drawing.Point(4, 4);
            this.gbxLocalSite.Name = "gbxLocalSite";
            this.gbxLocalSite.Size = new System.Drawing.Size(515, 108);
            this.gbxLocalSite.TabIndex = 0;
            this.gbxLocalSite.Text = "<Local Site>";
            this.gbxLocalSite.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtLocalFileMask
            // 
            this.txtLocalFileMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocalFileMask.BackColor = System.Drawing.Color.Transparent;
            this.txtLocalFileMask.Caption = "<Local File Mask>";
            this.txtLocalFileMask.CommonDialogTitleRessourceKey = null;
            this.txtLocalFileMask.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtLocalFileMask.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtLocalFileMask.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtLocalFileMask.InitialDirectory = null;
            this.txtLocalFileMask.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtLocalFileMask.Location = new System.Drawing.Point(14, 61);
            this.txtLocalFileMask.MaxLength = 32767;
            this.txtLocalFileMask.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtLocalFileMask.MultiLine = false;
            this.txtLocalFileMask.Name = "txtLocalFileMask";
            this.txtLocalFileMask.PasswordChar = '\0';
            this.txtLocalFileMask.SelectedText = "";
            this.txtLocalFileMask.SelectionLength = 0;
            this.txtLocalFileMask.SelectionStart = 0;
            this.txtLocalFileMask.ShowOnlyFileName = true;
            this.txtLocalFileMask.Size = new System.Drawing.Size(480, 39);
            this.txtLocalFileMask.TabIndex = 1;
            // 
            // txtLocalDirectory
            // 
            this.txtLocalDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocalDirectory.BackColor = System.Drawing.Color.Transparent;
            this.txtLocalDirectory.Caption = "<Local Directory>";
            this.txtLocalDirectory.CommonDialogTitleRessourceKey = null;
            this.txtLocalDirectory.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
            this.txtLocalDirectory.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtLocalDirectory.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtLocalDirectory.InitialDirectory = null;
            this.txtLocalDirectory.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtLocalDirectory.Location = new System.Drawing.Point(14, 16);
            this.txtLocalDirectory.MaxLength = 32767;
            this.txtLocalDirectory.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtLocalDirectory.MultiLine = false;
            this.txtLocalDirectory.Name = "txtLocalDirectory";
            this.txtLocalDirectory.PasswordChar = '\0';
            this.txtLocalDirectory.SelectedText = "";
            this.txtLocalDirectory.SelectionLength = 0;
            this.txtLocalDirectory.SelectionStart = 0;
            this.txtLocalDirectory.Size = new System.Drawing.Size(480, 39);
            this.txtLocalDirectory.TabIndex = 0;
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Location = new System.Drawing.Point(38, 106);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(190, 15);
            this.chkOverwrite.TabIndex = 2;
            this.chkOverwrite.Text = "<Overwrite>";
            this.chkOverwrite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkCreateSubDirectory
            // 
            this.chkCreateSubDirectory.Location = new System.Drawing.Point(38, 129);
            this.chkCreateSubDirectory.Name = "chkCreateSubDirectory";
            this.chkCreateSubDirectory.Size = new System.Drawing.Size(190, 15);
            this.chkCreateSubDirectory.TabIndex = 3;
            this.chkCreateSubDirectory.Text = "<Create Sub Directory>";
            this.chkCreateSubDirectory.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // txtRemoteFileMask
            // 
            this.txtRemoteFileMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemoteFileMask.BackColor = System.Drawing.Color.Transparent;
            this.txtRemoteFileMask.Caption = "<Remote File Mask>";
            this.txtRemoteFileMask.CommonDialogTitleRessourceKey = null;
            this.txtRemoteFileMask.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtRemoteFileMask.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtRemoteFileMask.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtRemoteFileMask.InitialDirectory = null;
            this.txtRemoteFileMask.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtRemoteFileMask.Location = new System.Drawing.Point(6, 61);
            this.txtRemoteFileMask.MaxLength = 32767;
            this.txtRemoteFileMask.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtRemoteFileMask.MultiLine = false;
            this.txtRemoteFileMask.Name = "txtRemoteFileMask";
            this.txtRemoteFileMask.PasswordChar = '\0';
            this.txtRemoteFileMask.SelectedText = "";
            this.txtRemoteFileMask.SelectionLength = 0;
            this.txtRemoteFileMask.SelectionStart = 0;
            this.txtRemoteFileMask.ShowEllipsisButton = false;
            this.txtRemoteFileMask.Size = new System.Drawing.Size(503, 39);
            this.txtRemoteFileMask.TabIndex = 1;
            // 
            // gbxFileInfosOptions
            // 
            this.gbxFileInfosOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxFileInfosOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbxFileInfosOptions.Controls.Add(this.chkCaseSensitive);
            this.gbxFileInfosOptions.Controls.Add(this.chkIncludeSubDirectory);
            this.gbxFileInfosOptions.Location = new System.Drawing.Point(4, 113);
            this.gbxFileInfosOptions.Name = "gbxFileInfosOptions";
            this.gbxFileInfosOptions.Size = new System.Drawing.Size(515, 42);
            this.gbxFileInfosOptions.TabIndex = 1;
            this.gbxFileInfosOptions.Text = "<Options>";
            this.gbxFileInfosOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Location = new System.Drawing.Point(257, 17);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(198, 15);
            this.chkCaseSensitive.TabIndex = 1;
            this.chkCaseSensitive.Text = "<Case Sensitive>";
            this.chkCaseSensitive.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkIncludeSubDirectory
            // 
            this.chkIncludeSubDirectory.Location = new System.Drawing.Point(38, 17);
            this.chkIncludeSubDirectory.Name = "chkIncludeSubDirectory";
            this.chkIncludeSubDirectory.Size = new System.Drawing.Size(198, 15);
            this.chkIncludeSubDirectory.TabIndex = 0;
            this.chkIncludeSubDirectory.Text = "<Include Sub Directory>";
            this.chkIncludeSubDirectory.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // frmFTPUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmFTPUpload";
            ((System.ComponentModel.ISupportInitialize)(this.gbxRemoteSite)).EndInit();
            this.gbxRemoteSite.ResumeLayout(false);
            this.tpFileInfos.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxLocalSite)).EndInit();
            this.gbxLocalSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxFileInfosOptions)).EndInit();
            this.gbxFileInfosOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Form UI Initializer
    }
}
