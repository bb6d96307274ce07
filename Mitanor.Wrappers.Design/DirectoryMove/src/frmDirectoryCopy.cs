/*
 * Keeps a directory step's settings in step with its property collection: two path boxes and an
 * overwrite check box on the settings page. CreateProperties adds SourceDirectory and
 * DestinationDirectory as empty text and Overwrite as "false". It also adds the FilesCount and
 * DirectoriesCount counters at "0". SetProperties fills the controls from these properties only
 * for a step marked Edited, converting each stored path to formula text. UpdateProperties writes
 * the controls back with the opposite conversion. CheckEntries trims both paths in their boxes
 * before validating, so the trimmed text is what UpdateProperties later stores.
 */
using System;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Base form of the directory wrappers (frmDirectoryMove): the source directory, the path the
    /// directory gets and whether an existing destination is overwritten. The subclass gives the
    /// runtime task through GetTask; the base gives none, so it runs no test.
    /// </summary>
    public class frmDirectoryCopy : frmNewWrapperTaskBase
    {
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

        private System.ComponentModel.IContainer components = null;
        protected Janus.Windows.EditControls.UIGroupBox gbxDirectories;
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSourceDirectory;
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtDestinationDirectory;
        protected Janus.Windows.EditControls.UICheckBox chkOverwrite;

        public frmDirectoryCopy()
        {
            componentID = Guid.Empty;
            // Taken before InitializeComponent, so the form cannot shrink below the size the base
            // form gives it.
            this.MinimumSize = this.Size;
            InitializeComponent();
            // Only the two path boxes are registered with the base form's command handling; the
            // check box is left out.
            RegisterICommandUser(new ICommandUser[] { txtSourceDirectory, txtDestinationDirectory });
            state = TaskState.Created;
        }

        /// <summary>
        /// The runtime task the execution test runs; none in the base form.
        /// </summary>
        protected virtual DirectoryBaseTask GetTask()
        {
            return null;
        }

        /// <summary>
        /// Blank paths and no overwrite. SetProperties calls this when the Edited flag is not true,
        /// and ResetToDefault calls it after the base reset.
        /// </summary>
        protected virtual void InitializeDefaultValue()
        {
            txtSourceDirectory.Text = string.Empty;
            txtDestinationDirectory.Text = string.Empty;
            chkOverwrite.Checked = false;
        }

        public override void ResetToDefault()
        {
            base.ResetToDefault();
            InitializeDefaultValue();
        }

        protected override void InitializeText()
        {
            base.InitializeText();
            gbxDirectories.Text = resMgr.GetRessource("Wrappers.FileOperations.Settings");
            txtSourceDirectory.Caption = resMgr.GetRessource("Wrappers.FileOperations.SourceDirectory");
            txtDestinationDirectory.Caption = resMgr.GetRessource("Wrappers.FileOperations.DestinationDirectory");
            chkOverwrite.Text = resMgr.GetRessource("Wrappers.FileOperations.Overwrite");
        }

        protected override bool CheckEntries(ref string msg)
        {
            bool result = base.CheckEntries(ref msg);
            // Each path is trimmed and written back into its box before the test, so a path of
            // only spaces counts as missing and the kept value has no outer blanks.
            txtSourceDirectory.Text = txtSourceDirectory.Text.Trim();
            // Both boxes are tested even when the first fails, so msg gets one line per missing
            // parameter, naming it in quotes. result stays false once the base check or either
            // test has failed.
            if (!txtSourceDirectory.HasValidSyntax || txtSourceDirectory.Text == string.Empty)
            {
                msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "SourceDirectory", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                result = false;
            }
            txtDestinationDirectory.Text = txtDestinationDirectory.Text.Trim();
            if (!txtDestinationDirectory.HasValidSyntax || txtDestinationDirectory.Text == string.Empty)
            {
                msg += string.Format("{0} '{1}' {2}\n", resMgr.GetRessource("Wrappers.Messages.Parameter"), "DestinationDirectory", resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                result = false;
            }
            return result;
        }

        protected override void DoExecutionTest()
        {
            RunExecutionTest(GetTask());
        }

        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection properties = Properties;
            // Each property is added only when absent, so calling this again on a step that
            // already has values keeps them.
            if (!properties.ContainsKey("SourceDirectory"))
                properties.Add(new Property("SourceDirectory", string.Empty, PaseoCustomType.Text, false));
            if (!properties.ContainsKey("DestinationDirectory"))
                properties.Add(new Property("DestinationDirectory", string.Empty, PaseoCustomType.Text, false));
            if (!properties.ContainsKey("Overwrite"))
                properties.Add(new Property("Overwrite", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false));
            if (!properties.ContainsKey("FilesCount"))
                properties.Add(new Property("FilesCount", "0", PaseoCustomType.Numeric, true));
            if (!properties.ContainsKey("DirectoriesCount"))
                properties.Add(new Property("DirectoriesCount", "0", PaseoCustomType.Numeric, true));
            PublicProperties.CreateReturnProperties(properties);
        }

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);
            PropertyCollection properties = Properties;
            Property edited = properties["Edited"];
            // Only an Edited property whose value is exactly "true" loads the stored values. A
            // missing Edited property or any other value resets the controls instead.
            if (edited != null && edited.Value == bool.TrueString.ToLower())
            {
                try
                {
                    Property property = properties["SourceDirectory"];
                    if (property != null)
                        txtSourceDirectory.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["DestinationDirectory"];
                    if (property != null)
                        txtDestinationDirectory.Text = FormulaConvertor.ConvertTo(property.Value, scenario, ConvertMode.ToFormula);
                    property = properties["Overwrite"];
                    if (property != null)
                        chkOverwrite.Checked = Convert.ToBoolean(property.Value);
                }
                catch (PaseoException ex)
                {
                    ExceptionBox.Show(ex);
                }
                catch (Exception ex)
                {
                    // Other exceptions are wrapped in a PaseoException so ExceptionBox shows them
                    // the same way. Controls set before the failure keep their new values.
                    ExceptionBox.Show(new PaseoException(ex));
                }
            }
            else
            {
                InitializeDefaultValue();
            }
        }

        public override void UpdateProperties()
        {
            PropertyCollection properties = Properties;
            // The three keys are indexed directly, so CreateProperties must have added them before
            // this runs. ToGuid is the reverse of the ToFormula load in SetProperties.
            properties["SourceDirectory"].Value = FormulaConvertor.ConvertTo(txtSourceDirectory.Text, scenario, ConvertMode.ToGuid);
            properties["DestinationDirectory"].Value = FormulaConvertor.ConvertTo(txtDestinationDirectory.Text, scenario, ConvertMode.ToGuid);
            properties["Overwrite"].Value = chkOverwrite.Checked.ToString().ToLower();
            base.UpdateProperties();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the group box on the base form's settings page and gives both path boxes the
        /// directory picker as their dialog. InitializeText replaces the bracketed texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxDirectories = new Janus.Windows.EditControls.UIGroupBox();
            this.txtSourceDirectory = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtDestinationDirectory = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkOverwrite = new Janus.Windows.EditControls.UICheckBox();
            this.tpSettings.SuspendLayout();
            this.gbxDirectories.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxDirectories);
            // 
            // gbxDirectories
            // 
            this.gbxDirectories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxDirectories.BackColor = System.Drawing.Color.Transparent;
            this.gbxDirectories.Controls.Add(this.chkOverwrite);
            this.gbxDirectories.Controls.Add(this.txtDestinationDirectory);
            this.gbxDirectories.Controls.Add(this.txtSourceDirectory);
            this.gbxDirectories.Location = new System.Drawing.Point(3, 4);
            this.gbxDirectories.Name = "gbxDirectories";
            this.gbxDirectories.Size = new System.Drawing.Size(515, 110);
            this.gbxDirectories.TabIndex = 0;
            this.gbxDirectories.Text = "<Directories>";
            // 
            // txtSourceDirectory
            // 
            this.txtSourceDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSourceDirectory.BackColor = System.Drawing.Color.Transparent;
            this.txtSourceDirectory.Caption = "<Source directory>";
            this.txtSourceDirectory.CaptionWidth = 150;
            this.txtSourceDirectory.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
            this.txtSourceDirectory.Location = new System.Drawing.Point(6, 20);
            this.txtSourceDirectory.MultiLine = false;
            this.txtSourceDirectory.Name = "txtSourceDirectory";
            this.txtSourceDirectory.Size = new System.Drawing.Size(503, 21);
            this.txtSourceDirectory.TabIndex = 0;
            // 
            // txtDestinationDirectory
            // 
            this.txtDestinationDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestinationDirectory.BackColor = System.Drawing.Color.Transparent;
            this.txtDestinationDirectory.Caption = "<Destination directory>";
            this.txtDestinationDirectory.CaptionWidth = 150;
            this.txtDestinationDirectory.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
            this.txtDestinationDirectory.Location = new System.Drawing.Point(6, 47);
            this.txtDestinationDirectory.MultiLine = false;
            this.txtDestinationDirectory.Name = "txtDestinationDirectory";
            this.txtDestinationDirectory.Size = new System.Drawing.Size(503, 21);
            this.txtDestinationDirectory.TabIndex = 1;
            // 
            // chkOverwrite
            // 
            this.chkOverwrite.Location = new System.Drawing.Point(6, 80);
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.Size = new System.Drawing.Size(503, 15);
            this.chkOverwrite.TabIndex = 2;
            this.chkOverwrite.Text = "<Overwrite>";
            // 
            // frmDirectoryCopy
            // 
            this.Name = "frmDirectoryCopy";
            this.tpSettings.ResumeLayout(false);
            this.gbxDirectories.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
