/*
 * Provides the designer form for a 7-Zip delete task, built on frmSevenZipBase, where the user
 * picks an archive type, compression method and level, a few archive flags and the files to
 * include. The archive type drives everything else: LoadAdditionalParameters refills the method
 * and level lists and turns the authentication and SFX controls on or off, both at construction
 * and on each selection change. SetProperties copies stored property strings into the controls,
 * CheckEntries validates them, and UpdateProperties writes the controls back and marks the task as
 * edited. The inherited state field moves from Created to Initialized through these calls, except
 * that ParametersErrors is never overwritten.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.Controls.Buttons;
using Mitanor.Controls.ComboBox;
using Mitanor.Controls.EditBox;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Design;


namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Most fields and behaviour come from frmSevenZipBase. This class adds the options group box
    /// and overrides the property, validation, text and execution hooks so they handle the delete
    /// task's own parameters.
    /// </summary>
    public class frmSevenZipDelete : Mitanor.Wrappers.Design.frmSevenZipBase
    {
        /// <summary>
        /// componentID is built from this string with new Guid, which throws FormatException if the
        /// string is not a valid GUID.
        /// </summary>
        public const string WRAPPER_ID = "ce6727cb-8546-4628-a99d-dd918bd6c64a";
        private const string WRAPPER_VERSION = "1.0";

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden in InitializeComponent, yet still saved and reloaded under the WorkingDirectory
        /// property like any visible control.
        /// </summary>
        private PaseoAdvancedEditBox txtWorkingDirectory;
        private UIGroupBox gbxSevenZipDeleteOptions;
        /// <summary>
        /// Stored under the key UseMultiThread, which differs from the control name. It is saved as
        /// a lower-case "true" or "false" string.
        /// </summary>
        private UICheckBox chkUseMultiThreading;
        private UICheckBox chkCreateSolidArchive;
        /// <summary>
        /// Disabled in the designer and re-enabled only when the resolved archive type is 7z.
        /// Disabling it leaves Checked unchanged, so a stored true is still saved by
        /// UpdateProperties.
        /// </summary>
        private UICheckBox chkCreateSFXArchive;
        /// <summary>
        /// Word size and dictionary size are hidden in InitializeComponent and have no key in
        /// CreateProperties. Whatever text they hold is therefore never stored.
        /// </summary>
        private PaseoAdvancedComboBox cbxWordSize;
        private PaseoAdvancedComboBox cbxDictionarySize;
        private PaseoAdvancedComboBox cbxCompressionLevel;
        /// <summary>
        /// Its items depend on the archive type. CheckEntries validates it only when the list has
        /// at least one item.
        /// </summary>
        private PaseoAdvancedComboBox cbxCompressionMethod;
        private PaseoAdvancedComboBox cbxArchiveType;

        #region Constructor
        /// <summary>
        /// The call order matters: controls must exist before they are registered, the archive list
        /// must be filled before LoadAdditionalParameters reads its text, and the event handler is
        /// attached last.
        /// </summary>
        public frmSevenZipDelete() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            componentID = new Guid(WRAPPER_ID);
            // This runs before InitializeComponent, so the minimum size is the size left by the
            // base constructor, not the 732x666 client size set by the designer code.
            this.MinimumSize = this.Size;
            InitializeComponent();
            // All five combo boxes are passed to the base as ICommandUser, including the hidden
            // word size and dictionary size boxes.
            base.RegisterICommandUser(new ICommandUser[] {
                                                            this.cbxArchiveType,
                                                            cbxDictionarySize,
                                                            cbxCompressionLevel,
                                                            cbxCompressionMethod,
                                                            cbxWordSize});
            // Hides the outputs and rules nodes that the base form would otherwise show for this
            // task.
            base.ShowOutputsNode = false;
            base.ShowRulesNode = false;
            // Repeats the designer's disabled state so the SFX box starts off until
            // LoadAdditionalParameters decides otherwise.
            EnableCreateSFXArchive(false);
            // Each item pairs a display name with a quoted value string. The same pairing is used
            // for the method items added later.
            this.cbxArchiveType.ComboBox.Items.Add(new UIComboBoxItem("7z", "\"7z\""));
            this.cbxArchiveType.ComboBox.Items.Add(new UIComboBoxItem("bzip2", "\"bzip2\""));
            this.cbxArchiveType.ComboBox.Items.Add(new UIComboBoxItem("gzip", "\"gzip\""));
            this.cbxArchiveType.ComboBox.Items.Add(new UIComboBoxItem("tar", "\"tar\""));
            this.cbxArchiveType.ComboBox.Items.Add(new UIComboBoxItem("zip", "\"zip\""));
            // The text matches the quoted value of the 7z item, not its display name.
            this.cbxArchiveType.ComboBox.Text = "\"7z\"";
            // Sorting after the adds means the order of the Add calls does not decide the display
            // order.
            this.cbxArchiveType.ComboBox.Sorted = true;
            // Runs with the scenario field as it stands during construction. It fills the method
            // and level lists for the initial archive type text.
            LoadAdditionalParameters();
            // The handler is attached only after the initial fill. Setting the archive type text
            // and sorting above therefore cannot trigger an extra reload.
            this.cbxArchiveType.ComboBox.SelectedIndexChanged += new EventHandler(cbxArchiveType_SelectedIndexChanged);
            // Created is the starting state. SetProperties and UpdateProperties later move it to
            // Initialized.
            this.state = TaskState.Created;
        }
        #endregion

        #region Default values
        /// <summary>
        /// The base defaults run first. The combo texts here, including the two hidden boxes, are
        /// then blanked over whatever the base set.
        /// </summary>
        protected override void InitializeDefaultValue()
        {
            base.InitializeDefaultValue();
            // Only the texts are cleared. The method and level item lists keep their entries until
            // LoadAdditionalParameters runs again.
            this.cbxArchiveType.ComboBox.Text = String.Empty;
            this.cbxDictionarySize.ComboBox.Text = String.Empty;
            this.cbxCompressionLevel.ComboBox.Text = String.Empty;
            this.cbxCompressionMethod.ComboBox.Text = String.Empty;
            this.cbxWordSize.ComboBox.Text = String.Empty;
        }

        /// <summary>
        /// Clears both dependent lists and their texts, then refills them according to the resolved
        /// archive type. Any method or level the user had chosen is lost each time this runs.
        /// </summary>
        private void LoadAdditionalParameters()
        {
            // "0" is the value of the Store entry, which every branch that offers levels includes.
            this.cbxCompressionLevel.ComboBox.Text = "0";
            // Sorted is set before any items are added, so the items appear ordered however the
            // Add calls are arranged below.
            this.cbxCompressionLevel.ComboBox.Sorted = true;
            this.cbxCompressionLevel.ComboBox.Items.Clear();
            // The method text is cleared with no default. It stays empty for bzip2, tar,
            // unrecognised types and an empty archive type.
            this.cbxCompressionMethod.ComboBox.Text = String.Empty;
            this.cbxCompressionMethod.ComboBox.Sorted = true;
            this.cbxCompressionMethod.ComboBox.Items.Clear();

            // With an empty archive type, both lists stay empty and the authentication and SFX
            // controls keep whatever enabled state they already had.
            if (this.cbxArchiveType.ComboBox != null && this.cbxArchiveType.ComboBox.Text != null && this.cbxArchiveType.ComboBox.Text.Length > 0)
            {
                String toResolve = this.cbxArchiveType.ComboBox.Text;
                // The type can be a formula, so it is resolved against the scenario first. Trim
                // and ToLower then let " ZIP " match the "zip" case. Anything that resolves to
                // another name falls to default.
                toResolve = FormulaComputor.Resolve(toResolve, scenario);
                toResolve = toResolve.Trim().ToLower();
                switch(toResolve)
                {
                    case "7z":
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("Copy", "\"Copy\""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("LZMA", "\"LZMA\""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("PPMd", "\"PPMd\""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("BZip2", "\"BZip2\""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("Deflate", "\"Deflate\""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("BCJ", ""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("BCJ2", "\"BCJ2\""));
                        // The default text here is the display name Copy. The archive type
                        // default, by contrast, uses the quoted value form.
                        this.cbxCompressionMethod.ComboBox.Text = "Copy";
                        this.cbxCompressionMethod.ComboBox.Sorted = true;
                        // Level values are Store 0, Fastest 1, Fast 3, Normal 5, Maximum 7 and
                        // Ultra 9. For example, picking Normal gives the value 5.
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Store", "0"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Fastest", "1"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Fast", "3"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Normal", "5"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Maximum", "7"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Ultra", "9"));
                        // Only 7z enables the SFX option. Authentication is enabled for 7z, zip
                        // and gzip and disabled for everything else.
                        this.EnableAuthentication(true);
                        this.EnableCreateSFXArchive(true);
                        break;
                    // Zip offers four methods and the same six levels as 7z, with authentication
                    // on and SFX off.
                    case "zip":
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("Copy", "\"Copy\""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("BZip2", "\"BZip2\""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("Deflate", "\"Deflate\""));
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("Deflate64", "\"Deflate64\""));
                        this.cbxCompressionMethod.ComboBox.Text = "Copy";
                        this.cbxCompressionMethod.ComboBox.Sorted = true;
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Store", "0"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Fastest", "1"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Fast", "3"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Normal", "5"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Maximum", "7"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Ultra", "9"));
                        this.EnableAuthentication(true);
                        this.EnableCreateSFXArchive(false);
                        break;
                    // Gzip has a single method, Deflate, which is preselected so the method check
                    // in CheckEntries passes without user input.
                    case "gzip":
                        this.cbxCompressionMethod.ComboBox.Items.Add(new UIComboBoxItem("Deflate", "\"Deflate\""));
                        this.cbxCompressionMethod.ComboBox.Text = "Deflate";
                        this.cbxCompressionMethod.ComboBox.Sorted = true;
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Store", "0"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Fastest", "1"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Fast", "3"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Normal", "5"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Maximum", "7"));
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Ultra", "9"));
                        this.EnableAuthentication(true);
                        this.EnableCreateSFXArchive(false);
                        break;
                    // Bzip2 adds no methods and no levels. The level text stays "0" from the top
                    // of the method, and because the method list is empty, CheckEntries skips the
                    // method check.
                    case "bzip2":
                        this.EnableAuthentication(false);
                        this.EnableCreateSFXArchive(false);
                        break;
                    // Tar offers only Store (0) as a level and no compression method.
                    case "tar":
                        this.cbxCompressionLevel.ComboBox.Items.Add(new UIComboBoxItem("Store", "0"));
                        this.EnableAuthentication(false);
                        this.EnableCreateSFXArchive(false);
                        break;
                    // An unrecognised type gets no methods or levels and has authentication and
                    // SFX turned off.
                    default:
                        this.EnableAuthentication(false);
                        this.EnableCreateSFXArchive(false);
                        break;
                }
            }
        }

        /// <summary>
        /// The secured checkbox and the password box are always enabled or disabled together.
        /// </summary>
        private void EnableAuthentication(bool flag)
        {
            // Both controls are inherited from the base form.
            this.chkArchiveSecured.Enabled = flag;
            this.txtArchivePassword.Enabled = flag;
        }

        /// <summary>
        /// Besides the designer setting, this is the only place that changes whether the SFX box is
        /// enabled.
        /// </summary>
        private void EnableCreateSFXArchive(bool flag)
        {
            this.chkCreateSFXArchive.Enabled = flag;
        }
        #endregion

        /// <summary>
        /// This operation is never treated as critical.
        /// </summary>
        protected override bool IsCriticalOperation()
        {
            return false;
        }

        /// <summary>
        /// The base form calls this to get the runtime task object. Each call returns a new
        /// SevenZipDeleteTask.
        /// </summary>
        protected override Mitanor.Wrappers.Runtime.SevenZipBaseTask GetExecutionCommand()
        {
            return new Mitanor.Wrappers.Runtime.SevenZipDeleteTask();
        }

        #region Localization
        /// <summary>
        /// Language management
        /// </summary>
        protected override void InitializeText()
        {
            // Base texts are set first. The captions below then replace the placeholder texts in
            // angle brackets set in InitializeComponent with resource strings.
            base.InitializeText();
            this.txtWorkingDirectory.Caption = resMgr.GetRessource("Wrappers.SevenZip.WorkingDirectory");
            this.gbxSevenZipDeleteOptions.Text = resMgr.GetRessource("Wrappers.SevenZip.Options");
            this.cbxArchiveType.Caption = resMgr.GetRessource("Wrappers.SevenZip.ArchiveType");
            this.cbxCompressionLevel.Caption = resMgr.GetRessource("Wrappers.SevenZip.CompressionLevel");
            this.cbxCompressionMethod.Caption = resMgr.GetRessource("Wrappers.SevenZip.CompressionMethod");
            this.cbxDictionarySize.Caption = resMgr.GetRessource("Wrappers.SevenZip.DictionarySize");
            this.cbxWordSize.Caption = resMgr.GetRessource("Wrappers.SevenZip.WordSize");
            this.chkCreateSFXArchive.Text = resMgr.GetRessource("Wrappers.SevenZip.CreateSFXArchive");
            this.chkCreateSolidArchive.Text = resMgr.GetRessource("Wrappers.SevenZip.CreateSolidArchive");
            this.chkUseMultiThreading.Text = resMgr.GetRessource("Wrappers.SevenZip.UseMultiThreading");
        }
        #endregion

        /// <summary>
        /// Only delegates to the base. ShowComponent calls it after the form is shown.
        /// </summary>
        public override void ResetToDefault()
        {
            base.ResetToDefault();
        }

        #region CheckEntries
        protected override bool CheckEntries(ref string msg)
        {
            // The base result is the starting value. Each failed check below only appends a line
            // to msg and clears flag.
            bool flag = base.CheckEntries(ref msg);
            // The trimmed text is written back into the control, so UpdateProperties later saves
            // it without surrounding spaces.
            this.cbxArchiveType.ComboBox.Text = this.cbxArchiveType.ComboBox.Text.Trim();
            // Level and method are checked only when the archive type passes. If the type is
            // missing, msg reports only the type and possibly the include files. For example, a
            // blank type with no include rows yields two lines.
            if (!FormulaComputor.IsValidFormula(this.cbxArchiveType.ComboBox.Text, scenario) || this.cbxArchiveType.ComboBox.Text == String.Empty)
            {
                // Messages accumulate, one per line, on top of whatever the base check added.
                // Setting flag to false never turns a failed base result back to true.
                msg += String.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "ArchiveType", resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                flag = false;
            }
            else
            {
                // The level text is trimmed and written back like the archive type. An empty level
                // fails even for tar, whose list holds only Store.
                this.cbxCompressionLevel.ComboBox.Text = this.cbxCompressionLevel.ComboBox.Text.Trim();
                if (!FormulaComputor.IsValidFormula(this.cbxCompressionLevel.ComboBox.Text, scenario) || this.cbxCompressionLevel.ComboBox.Text == String.Empty)
                {
                    msg += String.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "CompressionLevel", resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                    flag = false;
                }
                this.cbxCompressionMethod.ComboBox.Text = this.cbxCompressionMethod.ComboBox.Text.Trim();
                // For example, with type "tar" the method list is empty, so an empty method text
                // passes. With type "zip" an empty method text fails.
                if (this.cbxCompressionMethod.ComboBox.Items.Count > 0 && (!FormulaComputor.IsValidFormula(this.cbxCompressionMethod.ComboBox.Text, scenario) || this.cbxCompressionMethod.ComboBox.Text == String.Empty))
                {
                    msg += String.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "CompressionMethod", resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                    flag = false;
                }
            }

            // A null table and a table with no rows are both reported as missing include files.
            if (this.includeFilesTable == null || this.includeFilesTable.Rows.Count == 0)
            {
                msg += String.Format("{0} '{1}' {2}{3}", resMgr.GetRessource("Wrappers.Messages.Parameter"), "Include files", resMgr.GetRessource("Wrappers.Messages.IsMissing"), Environment.NewLine);
                flag = false;
            }
            return flag;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Seven keys are created: four text keys defaulting to an empty string and three boolean
        /// keys defaulting to "false". The base's own keys come first through
        /// base.CreateProperties.
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();
            Mitanor.MelnoRen.PaseoObjects.PropertyCollection properties = base.Properties;
            Property p = null;
            // A property is added only when its key is absent, so stored values survive repeated
            // calls.
            if (!properties.ContainsKey("WorkingDirectory"))
            {
                p = new Property("WorkingDirectory", string.Empty, PaseoCustomType.Text, false);
                properties.Add(p);
            }
            if (!properties.ContainsKey("ArchiveType"))
            {
                p = new Property("ArchiveType", string.Empty, PaseoCustomType.Text, false);
                properties.Add(p);
            }
            if (!properties.ContainsKey("CompressionMethod"))
            {
                p = new Property("CompressionMethod", string.Empty, PaseoCustomType.Text, false);
                properties.Add(p);
            }
            if (!properties.ContainsKey("CompressionLevel"))
            {
                p = new Property("CompressionLevel", string.Empty, PaseoCustomType.Text, false);
                properties.Add(p);
            }
            if (!properties.ContainsKey("CreateSfxArchive"))
            {
                // Boolean defaults are lower-case "false", the same form UpdateProperties writes
                // from the checkboxes. Convert.ToBoolean reads either case.
                p = new Property("CreateSfxArchive", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(p);
            }
            if (!properties.ContainsKey("CreateSolidArchive"))
            {
                p = new Property("CreateSolidArchive", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(p);
            }
            if (!properties.ContainsKey("UseMultiThread"))
            {
                p = new Property("UseMultiThread", Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(p);
            }

            // Public properties
            this.PopulatePublicProperties();
        }

        /// <summary>
        /// Inside this method, scenario refers to the parameter, not the field. UpdateProperties,
        /// by contrast, converts with this.scenario.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            // The scenario command is updated before any property is converted, because the
            // conversions below use the scenario.
            UpdateScenarioCommand(scenario);
            Mitanor.MelnoRen.PaseoObjects.PropertyCollection properties = base.Properties;
            // Edited is not created in this class. When the key is missing or its value is not
            // "true", nothing below runs except InitializeText.
            Property p = properties["Edited"];
            // Stored values are loaded only when Edited is exactly "true" in lower case, as
            // UpdateProperties writes it. Otherwise the controls keep the defaults from
            // construction.
            if (p != null && p.Value == "true")
            {
                p = null;
                p = properties["WorkingDirectory"];
                if (p != null)
                {
                    // Each property has its own try block, so one value that fails to convert is
                    // reported and the remaining ones still load.
                    try
                    {
                        // ToFormula turns the stored value back into the formula text shown to the
                        // user. It is the reverse of the ToGuid conversion in UpdateProperties.
                        this.txtWorkingDirectory.Text = FormulaConvertor.ConvertTo(p.Value, scenario, ConvertMode.ToFormula);
                    }
                    catch (PaseoException Err)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(Err);
                    }
                    catch (Exception exc)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc));
                    }
                }
                p = properties["ArchiveType"];
                if (p != null)
                {
                    try
                    {
                        // Archive type is loaded before method and level. If setting this text
                        // raises SelectedIndexChanged, LoadAdditionalParameters refills both lists
                        // and resets their text, which would overwrite values read before it.
                        this.cbxArchiveType.ComboBox.Text = FormulaConvertor.ConvertTo(p.Value, scenario, ConvertMode.ToFormula);
                    }
                    catch (PaseoException Err)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(Err);
                    }
                    catch (Exception exc)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc));
                    }
                }
                p = properties["CompressionMethod"];
                if (p != null)
                {
                    try
                    {
                        // Because this runs after the archive type is set, the method text
                        // survives any list refill that setting the type caused. The same holds
                        // for the level below.
                        this.cbxCompressionMethod.ComboBox.Text = FormulaConvertor.ConvertTo(p.Value, scenario, ConvertMode.ToFormula);
                    }
                    catch (PaseoException Err)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(Err);
                    }
                    catch (Exception exc)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc));
                    }
                }
                p = properties["CompressionLevel"];
                if (p != null)
                {
                    try
                    {
                        this.cbxCompressionLevel.ComboBox.Text = FormulaConvertor.ConvertTo(p.Value, scenario, ConvertMode.ToFormula);
                    }
                    catch (PaseoException Err)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(Err);
                    }
                    catch (Exception exc)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc));
                    }
                }
                p = properties["CreateSfxArchive"];
                if (p != null)
                {
                    try
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any case and returns
                        // false for null. Any other text throws FormatException, which is wrapped
                        // and shown, and the checkbox keeps its current value.
                        this.chkCreateSFXArchive.Checked = Convert.ToBoolean(p.Value);
                    }
                    catch (Exception exc)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc));
                    }
                }
                p = properties["CreateSolidArchive"];
                if (p != null)
                {
                    try
                    {
                        this.chkCreateSolidArchive.Checked = Convert.ToBoolean(p.Value);
                    }
                    catch (Exception exc)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc));
                    }
                }
                p = properties["UseMultiThread"];
                if (p != null)
                {
                    try
                    {
                        this.chkUseMultiThreading.Checked = Convert.ToBoolean(p.Value);
                    }
                    catch (Exception exc)
                    {
                        Mitanor.Controls.CommonForms.ExceptionBox.Show(new PaseoException(exc));
                    }
                }
                // A task in error stays in error. Any other state becomes Initialized once stored
                // values are loaded.
                if (this.state != TaskState.ParametersErrors)
                {
                    this.state = TaskState.Initialized;
                }
            }
            // Texts are set on every call, whether or not stored values were loaded.
            InitializeText();
        }

        /// <summary>
        /// No validation happens here; callers that need valid values should run CheckEntries
        /// first. Every existing key is overwritten from the current control state.
        /// </summary>
        public override void UpdateProperties()
        {
            Mitanor.MelnoRen.PaseoObjects.PropertyCollection properties = base.Properties;

            Property p = null;
            p = properties["WorkingDirectory"];
            if (p != null)
            {
                // Values are converted in ToGuid mode, the counterpart of the ToFormula mode used in
                // SetProperties.
                p.Value = FormulaConvertor.ConvertTo(this.txtWorkingDirectory.Text, this.scenario, ConvertMode.ToGuid);
            }
            p = properties["ArchiveType"];
            if (p != null)
            {
                // The text is saved as shown. CheckEntries trims it only if it has run beforehand.
                p.Value = FormulaConvertor.ConvertTo(this.cbxArchiveType.ComboBox.Text, this.scenario, ConvertMode.ToGuid);
            }
            p = properties["CompressionMethod"];
            if (p != null)
            {
                p.Value = FormulaConvertor.ConvertTo(this.cbxCompressionMethod.ComboBox.Text, this.scenario, ConvertMode.ToGuid);
            }
            p = properties["CompressionLevel"];
            if (p != null)
            {
                p.Value = FormulaConvertor.ConvertTo(this.cbxCompressionLevel.ComboBox.Text, this.scenario, ConvertMode.ToGuid);
            }
            p = properties["CreateSfxArchive"];
            if (p != null)
            {
                // For example, Checked true gives "True", which becomes "true", the exact form
                // that SetProperties and CreateProperties use.
                p.Value = this.chkCreateSFXArchive.Checked.ToString().ToLower();
            }
            p = properties["CreateSolidArchive"];
            if (p != null)
            {
                p.Value = this.chkCreateSolidArchive.Checked.ToString().ToLower();
            }
            p = properties["UseMultiThread"];
            if (p != null)
            {
                p.Value = this.chkUseMultiThreading.Checked.ToString().ToLower();
            }

            // Marking the task as edited makes the next SetProperties load these values back into
            // the controls.
            if (properties.ContainsKey("Edited"))
            {
                // Lower-casing Boolean.TrueString gives "true", the exact string that
                // SetProperties compares against.
                properties["Edited"].Value = Boolean.TrueString.ToLower();
            }
            // Own values are written before the base update and the public property refresh, so
            // both see the new values.
            base.UpdateProperties();
            base.PopulatePublicProperties();

            // Follows the same state rule as SetProperties: ParametersErrors is kept, and any
            // other state becomes Initialized.
            if (this.state != TaskState.ParametersErrors)
            {
                this.state = TaskState.Initialized;
            }
        }

        /// <summary>
        /// ResetToDefault runs after the base has shown the component.
        /// </summary>
        public override void ShowComponent(bool topMost)
        {
            // The base shows the component first, so ResetToDefault works on a form that is
            // already visible.
            base.ShowComponent(topMost);
            // set other default values
            this.ResetToDefault();
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs on every selection change of the archive type list after construction. Each change
        /// wipes the method and level choices, and the caller must pick them again.
        /// </summary>
        private void cbxArchiveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadAdditionalParameters();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal. The base always runs
            // afterwards to release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtWorkingDirectory = new PaseoAdvancedEditBox();
            this.chkUseMultiThreading = new UICheckBox();
            this.chkCreateSolidArchive = new UICheckBox();
            this.chkCreateSFXArchive = new UICheckBox();
            this.cbxWordSize = new PaseoAdvancedComboBox();
            this.cbxDictionarySize = new PaseoAdvancedComboBox();
            this.cbxCompressionLevel = new PaseoAdvancedComboBox();
            this.gbxSevenZipDeleteOptions = new UIGroupBox();
            this.cbxCompressionMethod = new PaseoAdvancedComboBox();
            this.cbxArchiveType = new PaseoAdvancedComboBox();
            this.tpSevenZipOptions.SuspendLayout();
            this.gbxAuthentication.BeginInit();
            this.gbxAuthentication.SuspendLayout();
            this.gbxParameters.BeginInit();
            this.gbxParameters.SuspendLayout();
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
            this.gbxSevenZipDeleteOptions.BeginInit();
            this.gbxSevenZipDeleteOptions.SuspendLayout();
            this.SuspendLayout();
            //
            // tpSevenZipOptions
            //
            this.tpSevenZipOptions.Controls.Add(this.gbxSevenZipDeleteOptions);
            this.tpSevenZipOptions.Controls.SetChildIndex(this.gbxAuthentication, 0);
            this.tpSevenZipOptions.Controls.SetChildIndex(this.gbxSevenZipDeleteOptions, 0);
            //
            // gbxAuthentication
            //
            this.gbxAuthentication.Location = new System.Drawing.Point(3, 237);
            this.gbxAuthentication.Text = "Authentification";
            //
            // chkArchiveSecured
            //
            this.chkArchiveSecured.Text = "Sécurisé";
            //
            // txtArchivePassword
            //
            this.txtArchivePassword.Caption = "Mot de passe";
            //
            // txtArchiveFileName
            //
            this.txtArchiveFileName.Caption = "Nom de l'archive";
            //
            // gbxParameters
            //
            this.gbxParameters.Controls.Add(this.txtWorkingDirectory);
            this.gbxParameters.Size = new System.Drawing.Size(515, 87);
            this.gbxParameters.Text = "Nom de l'archive";
            this.gbxParameters.Controls.SetChildIndex(this.txtWorkingDirectory, 0);
            this.gbxParameters.Controls.SetChildIndex(this.txtArchiveFileName, 0);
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
            this.tpSettings.Location = new System.Drawing.Point(1, 22);
            this.tpSettings.Size = new System.Drawing.Size(522, 317);
            //
            // paseoVarMgr
            //
            this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
            this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
            this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), ((Janus.Windows.UI.Dock.PanelDockStyle)(Janus.Windows.UI.Dock.PanelDockStyle.Top)), new System.Drawing.Size(726, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), ((Janus.Windows.UI.Dock.PanelGroupStyle)(Janus.Windows.UI.Dock.PanelGroupStyle.Tabbed)), ((Janus.Windows.UI.Dock.PanelDockStyle)(Janus.Windows.UI.Dock.PanelDockStyle.Bottom)), false, new System.Drawing.Size(726, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), ((Janus.Windows.UI.Dock.PanelDockStyle)(Janus.Windows.UI.Dock.PanelDockStyle.Left)), new System.Drawing.Size(200, 376), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), ((Janus.Windows.UI.Dock.PanelDockStyle)(Janus.Windows.UI.Dock.PanelDockStyle.Fill)), new System.Drawing.Size(526, 376), true);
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
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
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
            // txtWorkingDirectory
            //
            this.txtWorkingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWorkingDirectory.BackColor = System.Drawing.Color.Transparent;
            this.txtWorkingDirectory.Caption = "<Working Directory>";
            this.txtWorkingDirectory.CaptionWidth = 150;
            this.txtWorkingDirectory.CommonDialogTitleRessourceKey = null;
            this.txtWorkingDirectory.CommonDialogType = CommonDialogSelection.OpenFile;
            this.txtWorkingDirectory.DialogFilters = new string[] {
                                                                      "ScenarioDesigner.Filter.All"};
            this.txtWorkingDirectory.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtWorkingDirectory.InitialDirectory = null;
            this.txtWorkingDirectory.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtWorkingDirectory.Location = new System.Drawing.Point(10, 52);
            this.txtWorkingDirectory.MaxLength = 32767;
            this.txtWorkingDirectory.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtWorkingDirectory.MultiLine = false;
            this.txtWorkingDirectory.Name = "txtWorkingDirectory";
            this.txtWorkingDirectory.PasswordChar = '\0';
            this.txtWorkingDirectory.SelectedText = "";
            this.txtWorkingDirectory.SelectionLength = 0;
            this.txtWorkingDirectory.SelectionStart = 0;
            this.txtWorkingDirectory.Size = new System.Drawing.Size(503, 21);
            this.txtWorkingDirectory.TabIndex = 1;
            this.txtWorkingDirectory.Visible = false;
            //
            // chkUseMultiThreading
            //
            this.chkUseMultiThreading.Location = new System.Drawing.Point(309, 156);
            this.chkUseMultiThreading.Name = "chkUseMultiThreading";
            this.chkUseMultiThreading.Size = new System.Drawing.Size(196, 17);
            this.chkUseMultiThreading.TabIndex = 7;
            this.chkUseMultiThreading.Text = "<Use Multi-Threading>";
            this.chkUseMultiThreading.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            //
            // chkCreateSolidArchive
            //
            this.chkCreateSolidArchive.Location = new System.Drawing.Point(20, 186);
            this.chkCreateSolidArchive.Name = "chkCreateSolidArchive";
            this.chkCreateSolidArchive.Size = new System.Drawing.Size(273, 17);
            this.chkCreateSolidArchive.TabIndex = 6;
            this.chkCreateSolidArchive.Text = "<CreateSolidArchive>";
            this.chkCreateSolidArchive.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            //
            // chkCreateSFXArchive
            //
            this.chkCreateSFXArchive.Enabled = false;
            this.chkCreateSFXArchive.Location = new System.Drawing.Point(20, 148);
            this.chkCreateSFXArchive.Name = "chkCreateSFXArchive";
            this.chkCreateSFXArchive.Size = new System.Drawing.Size(273, 33);
            this.chkCreateSFXArchive.TabIndex = 5;
            this.chkCreateSFXArchive.Text = "<Create SFX Archive>";
            this.chkCreateSFXArchive.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            //
            // cbxWordSize
            //
            this.cbxWordSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxWordSize.BackColor = System.Drawing.Color.Transparent;
            this.cbxWordSize.Caption = "<Word Size>";
            this.cbxWordSize.CaptionWidth = 150;
            this.cbxWordSize.CommonDialogTitleRessourceKey = null;
            this.cbxWordSize.CommonDialogType = CommonDialogSelection.SelectDirectory;
            this.cbxWordSize.DialogFilters = new string[] {
                                                              "ScenarioDesigner.Filter.All"};
            this.cbxWordSize.InitialDirectory = null;
            this.cbxWordSize.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxWordSize.Location = new System.Drawing.Point(8, 123);
            this.cbxWordSize.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxWordSize.Name = "cbxWordSize";
            this.cbxWordSize.ShowEllipsisButton = false;
            this.cbxWordSize.Size = new System.Drawing.Size(484, 21);
            this.cbxWordSize.TabIndex = 4;
            this.cbxWordSize.Visible = false;
            //
            // cbxDictionarySize
            //
            this.cbxDictionarySize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDictionarySize.BackColor = System.Drawing.Color.Transparent;
            this.cbxDictionarySize.Caption = "<Dictionary Size>";
            this.cbxDictionarySize.CaptionWidth = 150;
            this.cbxDictionarySize.CommonDialogTitleRessourceKey = null;
            this.cbxDictionarySize.CommonDialogType = CommonDialogSelection.SelectDirectory;
            this.cbxDictionarySize.DialogFilters = new string[] {
                                                                    "ScenarioDesigner.Filter.All"};
            this.cbxDictionarySize.InitialDirectory = null;
            this.cbxDictionarySize.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxDictionarySize.Location = new System.Drawing.Point(8, 96);
            this.cbxDictionarySize.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxDictionarySize.Name = "cbxDictionarySize";
            this.cbxDictionarySize.ShowEllipsisButton = false;
            this.cbxDictionarySize.Size = new System.Drawing.Size(484, 21);
            this.cbxDictionarySize.TabIndex = 3;
            this.cbxDictionarySize.Visible = false;
            //
            // cbxCompressionLevel
            //
            this.cbxCompressionLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCompressionLevel.BackColor = System.Drawing.Color.Transparent;
            this.cbxCompressionLevel.Caption = "<Compression Level>";
            this.cbxCompressionLevel.CaptionWidth = 150;
            this.cbxCompressionLevel.CommonDialogTitleRessourceKey = null;
            this.cbxCompressionLevel.CommonDialogType = CommonDialogSelection.SelectDirectory;
            this.cbxCompressionLevel.DialogFilters = new string[] {
                                                                      "ScenarioDesigner.Filter.All"};
            this.cbxCompressionLevel.InitialDirectory = null;
            this.cbxCompressionLevel.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxCompressionLevel.Location = new System.Drawing.Point(8, 42);
            this.cbxCompressionLevel.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxCompressionLevel.Name = "cbxCompressionLevel";
            this.cbxCompressionLevel.ShowEllipsisButton = false;
            this.cbxCompressionLevel.Size = new System.Drawing.Size(484, 21);
            this.cbxCompressionLevel.TabIndex = 2;
            //
            // gbxSevenZipDeleteOptions
            //
            this.gbxSevenZipDeleteOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxSevenZipDeleteOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbxSevenZipDeleteOptions.Controls.Add(this.chkUseMultiThreading);
            this.gbxSevenZipDeleteOptions.Controls.Add(this.chkCreateSolidArchive);
            this.gbxSevenZipDeleteOptions.Controls.Add(this.chkCreateSFXArchive);
            this.gbxSevenZipDeleteOptions.Controls.Add(this.cbxWordSize);
            this.gbxSevenZipDeleteOptions.Controls.Add(this.cbxDictionarySize);
            this.gbxSevenZipDeleteOptions.Controls.Add(this.cbxCompressionLevel);
            this.gbxSevenZipDeleteOptions.Controls.Add(this.cbxCompressionMethod);
            this.gbxSevenZipDeleteOptions.Controls.Add(this.cbxArchiveType);
            this.gbxSevenZipDeleteOptions.Location = new System.Drawing.Point(3, 3);
            this.gbxSevenZipDeleteOptions.Name = "gbxSevenZipDeleteOptions";
            this.gbxSevenZipDeleteOptions.Size = new System.Drawing.Size(515, 231);
            this.gbxSevenZipDeleteOptions.TabIndex = 3;
            this.gbxSevenZipDeleteOptions.Text = "<SevenZip Delete Options>";
            this.gbxSevenZipDeleteOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            //
            // cbxCompressionMethod
            //
            this.cbxCompressionMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCompressionMethod.BackColor = System.Drawing.Color.Transparent;
            this.cbxCompressionMethod.Caption = "<Compression Method>";
            this.cbxCompressionMethod.CaptionWidth = 150;
            this.cbxCompressionMethod.CommonDialogTitleRessourceKey = null;
            this.cbxCompressionMethod.CommonDialogType = CommonDialogSelection.SelectDirectory;
            this.cbxCompressionMethod.DialogFilters = new string[] {
                                                                       "ScenarioDesigner.Filter.All"};
            this.cbxCompressionMethod.InitialDirectory = null;
            this.cbxCompressionMethod.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxCompressionMethod.Location = new System.Drawing.Point(8, 69);
            this.cbxCompressionMethod.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxCompressionMethod.Name = "cbxCompressionMethod";
            this.cbxCompressionMethod.ShowEllipsisButton = false;
            this.cbxCompressionMethod.Size = new System.Drawing.Size(484, 21);
            this.cbxCompressionMethod.TabIndex = 1;
            //
            // cbxArchiveType
            //
            this.cbxArchiveType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxArchiveType.BackColor = System.Drawing.Color.Transparent;
            this.cbxArchiveType.Caption = "<Archive Type>";
            this.cbxArchiveType.CaptionWidth = 150;
            this.cbxArchiveType.CommonDialogTitleRessourceKey = null;
            this.cbxArchiveType.CommonDialogType = CommonDialogSelection.SelectDirectory;
            this.cbxArchiveType.DialogFilters = new string[] {
                                                                 "ScenarioDesigner.Filter.All"};
            this.cbxArchiveType.InitialDirectory = null;
            this.cbxArchiveType.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxArchiveType.Location = new System.Drawing.Point(8, 15);
            this.cbxArchiveType.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxArchiveType.Name = "cbxArchiveType";
            this.cbxArchiveType.ShowEllipsisButton = false;
            this.cbxArchiveType.Size = new System.Drawing.Size(484, 21);
            this.cbxArchiveType.TabIndex = 0;
            //
            // frmSevenZipDelete
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmSevenZipDelete";
            this.tpSevenZipOptions.ResumeLayout(false);
            this.gbxAuthentication.EndInit();
            this.gbxAuthentication.ResumeLayout(false);
            this.gbxParameters.EndInit();
            this.gbxParameters.ResumeLayout(false);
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
            this.gbxSevenZipDeleteOptions.EndInit();
            this.gbxSevenZipDeleteOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
