/*
 * Edits the settings of an HTTP task that saves a downloaded response file: the save folder, an
 * optional new file name, and whether an existing file may be overwritten. The constructor builds
 * the controls, registers both edit boxes as command users, resets the defaults and marks the task
 * Created. CreateProperties adds any missing keys to the shared property collection, and
 * CorrectProperties hides FileName and FilePath from the public list. SetProperties reads that
 * collection into the controls, converting stored values to formula text. CheckEntries validates
 * the boxes, and UpdateProperties writes them back with the reverse conversion.
 * GetExecutionCommand gives the base form the task object that performs the download.
 */
namespace Mitanor.Wrappers.Design
{
    using Janus.Windows.EditControls;
    using Janus.Windows.UI.Dock;
    using Mitanor.Controls.Buttons;
    using Mitanor.Controls.CommonForms;
    using Mitanor.Controls.EditBox.Advanced;
    using Mitanor.Controls.PaseoUserControls;
    using Mitanor.MelnoRen;
    using Mitanor.MelnoRen.Exceptions;
    using Mitanor.MelnoRen.Interfaces;
    using Mitanor.MelnoRen.PaseoComponents;
    using Mitanor.MelnoRen.PaseoObjects;
    using Mitanor.MelnoRen.ToolBox;
    using Mitanor.Wrappers.Runtime;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Settings dialog for the HTTP get-file task. It edits the save folder, an optional new file
    /// name and the overwrite flag, and stores them as task properties.
    /// </summary>
    public class frmHTTPGetFile : frmHTTPBase
    {
        public const string WRAPPER_ID = "3aa25418-4517-4207-84e6-0913b9cade63";
        private IContainer components;
        private UIGroupBox gbxResponseFile;
        /// <summary>
        /// Shows and edits the SavePath property. CheckEntries requires it to be non-empty and
        /// syntactically valid.
        /// </summary>
        private PaseoAdvancedEditBox paebSaveFolder;
        /// <summary>
        /// Shows and edits RenameResponseFile. Its CheckedChanged handler enables or disables
        /// paebFileName.
        /// </summary>
        private UICheckBox chkRenameFile;
        /// <summary>
        /// Shows and edits ResponseFileName. It is required only while chkRenameFile is checked,
        /// but its text is saved either way.
        /// </summary>
        private PaseoAdvancedEditBox paebFileName;
        /// <summary>
        /// Shows and edits CanOverwrite, which is stored as the lowercase text "true" or "false".
        /// </summary>
        private UICheckBox chkOverriden;

        public frmHTTPGetFile()
        {
            // Repeats the WRAPPER_ID value, so keep the two GUIDs identical.
            this.componentID = new Guid("3aa25418-4517-4207-84e6-0913b9cade63");
            // Runs before InitializeComponent, so the minimum is the size left by base
            // construction, not the ClientSize set below.
            base.MinimumSize = base.Size;
            this.InitializeComponent();
            // The edit boxes exist only after InitializeComponent, so they can be registered only
            // from here on.
            ICommandUser[] users = new ICommandUser[] { this.paebSaveFolder, this.paebFileName };
            base.RegisterICommandUser(users);
            // Clears both edit boxes and unchecks both check boxes, so a new task starts with
            // rename and overwrite off.
            this.InitializeDefaultValue();
            // UpdateProperties later moves this state to Initialized unless the task is Done.
            this.state = TaskState.Created;
        }

        /// <summary>
        /// The file name box is editable only while renaming is chosen.
        /// </summary>
        private void EnableRenameFile(bool flag)
        {
            this.paebFileName.Enabled = flag;
        }

        /// <summary>
        /// FileName and FilePath stay in the collection but are hidden from the public list. Each
        /// is null-checked because a stored task may lack them.
        /// </summary>
        public override void CorrectProperties()
        {
            // Base correction runs first. This override then changes only the visibility of the
            // two file keys.
            base.CorrectProperties();
            PropertyCollection properties = base.Properties;
            Property property = properties["FileName"];
            if (property != null)
            {
                property.IsPublic = false;
            }
            property = properties["FilePath"];
            if (property != null)
            {
                property.IsPublic = false;
            }
        }

        /// <summary>
        /// Appends to msg, so messages from the base check are kept. Both boxes are trimmed and the
        /// trimmed text is written back to them.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            // Starting from the base result means a failure there still fails the whole check,
            // even if both boxes here pass.
            bool flag = base.CheckEntries(ref msg);
            this.paebSaveFolder.Text = this.paebSaveFolder.Text.Trim();
            // Example: a folder entered as "   " trims to empty and fails with the SavePath
            // message. A non-empty text also fails when HasValidSyntax is false.
            if (!this.paebSaveFolder.HasValidSyntax || (this.paebSaveFolder.Text == string.Empty))
            {
                // The quoted name is the property key, not the caption shown on screen, which
                // comes from the Wrappers.Http.SavePath resource.
                msg = msg + string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "SavePath", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                flag = false;
            }
            this.paebFileName.Text = this.paebFileName.Text.Trim();
            // An empty or invalid file name only fails while rename is checked. Otherwise it
            // passes and is still saved.
            if (!this.paebFileName.HasValidSyntax || (this.paebFileName.Text == string.Empty))
            {
                if (this.chkRenameFile.Checked)
                {
                    msg = msg + string.Format("{0} '{1}' {2}", this.resMgr.GetRessource("Wrappers.Messages.Parameter"), "RenameResponseFile", this.resMgr.GetRessource("Wrappers.Messages.IsMissing"));
                    flag = false;
                }
            }
            // True only when the base check and both local checks pass. A false result leaves msg
            // holding every failure found.
            return flag;
        }

        /// <summary>
        /// Adds only missing keys, so values loaded from a saved task survive. Booleans default to
        /// the lowercase text "false".
        /// </summary>
        public override void CreateProperties()
        {
            // Base properties are created first, then this task's own keys are added to the same
            // collection.
            base.CreateProperties();
            PropertyCollection properties = base.Properties;
            Property property = null;
            if (!properties.ContainsKey("SavePath"))
            {
                property = new Property("SavePath", string.Empty, PaseoCustomType.Text, false);
                properties.Add(property);
            }
            if (!properties.ContainsKey("ResponseFileName"))
            {
                property = new Property("ResponseFileName", string.Empty, PaseoCustomType.Text, false);
                properties.Add(property);
            }
            if (!properties.ContainsKey("RenameResponseFile"))
            {
                // bool.FalseString is "False", so the stored default is "false". That matches what
                // UpdateProperties writes for an unchecked box.
                property = new Property("RenameResponseFile", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(property);
            }
            if (!properties.ContainsKey("FileName"))
            {
                property = new Property("FileName", string.Empty, PaseoCustomType.Text, false);
                properties.Add(property);
            }
            if (!properties.ContainsKey("FilePath"))
            {
                property = new Property("FilePath", string.Empty, PaseoCustomType.Text, false);
                properties.Add(property);
            }
            if (!properties.ContainsKey("CanOverwrite"))
            {
                property = new Property("CanOverwrite", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                properties.Add(property);
            }
            // Return properties are added only after every task key exists. The public list is
            // then rebuilt from the complete collection.
            PublicProperties.CreateReturnProperties(properties);
            base.PopulatePublicProperties();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not when called with
            // disposing false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override HTTPBaseTask GetExecutionCommand()
        {
            // A new HTTPGetFileTask is returned on each call, so no task object is shared between
            // calls.
            return new HTTPGetFileTask();
        }

        protected override void InitializeDefaultValue()
        {
            // Base defaults are applied before this form resets its own four controls.
            base.InitializeDefaultValue();
            this.chkOverriden.Checked = false;
            this.chkRenameFile.Checked = false;
            // Called directly so the file name box matches the check box even if setting Checked
            // raises no change event.
            this.EnableRenameFile(this.chkRenameFile.Checked);
            this.paebFileName.Text = string.Empty;
            this.paebSaveFolder.Text = string.Empty;
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout at the top is matched by an EndInit or ResumeLayout at
        /// the bottom, so layout is applied once after all settings. New controls belong inside
        /// that bracket. The angle-bracket texts are placeholders that InitializeText replaces with
        /// resource strings. The dock layout refers to panels by the same GUIDs assigned to their
        /// Id, so the two must change together. The rename check box's CheckedChanged handler is
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxResponseFile = new UIGroupBox();
            this.chkOverriden = new UICheckBox();
            this.paebFileName = new PaseoAdvancedEditBox();
            this.chkRenameFile = new UICheckBox();
            this.paebSaveFolder = new PaseoAdvancedEditBox();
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
            base.SuspendLayout();
            this.gbxHttpRequestParameters.Text = "Paramètres de la requête";
            this.tpAdvancedParameters.Text = "Paramètres avancés";
            this.pgParameters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.uiPanelVariables.Location = new Point(0, 4);
            this.uiPanelVariables.Size = new Size(0x2d6, 0x87);
            this.uiTabWrapper.ShowTabs = true;
            this.tpSettings.Controls.Add(this.gbxResponseFile);
            this.tpSettings.Location = new Point(1, 0x16);
            this.tpSettings.Size = new Size(0x20a, 0x13d);
            this.tpSettings.Text = "Paramètres réseau";
            this.tpSettings.Controls.SetChildIndex(this.gbxResponseFile, 0);
            this.paseoVarMgr.ChangedVariableColor = Color.Blue;
            this.paseoVarMgr.Dock = DockStyle.Fill;
            this.paseoVarMgr.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.paseoVarMgr.ListViewBackColor = SystemColors.Window;
            this.paseoVarMgr.Location = new Point(0, 0);
            this.paseoVarMgr.Name = "paseoVarMgr";
            this.paseoVarMgr.ShowMenuCommandBar = false;
            this.paseoVarMgr.ShowNavigationTreeview = false;
            this.paseoVarMgr.ShowStatusBar = false;
            this.paseoVarMgr.Size = new Size(0x2d4, 0x86);
            this.paseoVarMgr.TabIndex = 0;
            this.uiPanelTables.Location = new Point(0, 4);
            this.uiPanelTables.Size = new Size(0x2d6, 0x87);
            this.paseoTableMgr.Dock = DockStyle.Fill;
            this.paseoTableMgr.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.paseoTableMgr.ListViewBackColor = SystemColors.Window;
            this.paseoTableMgr.Location = new Point(0, 0);
            this.paseoTableMgr.Name = "paseoTableMgr";
            this.paseoTableMgr.ShowMenuCommandBar = false;
            this.paseoTableMgr.Size = new Size(0x2d4, 0x86);
            this.paseoTableMgr.TabIndex = 0;
            this.uiPanelMgr.DefaultPanelSettings.CaptionVisible = false;
            this.uiPanelMgr.DefaultPanelSettings.CloseButtonVisible = false;
            this.uiPanelHeadband.Id = new Guid("59104275-9bee-4fbd-8bf2-59faaefba079");
            this.uiPanelMgr.Panels.Add(this.uiPanelHeadband);
            this.uiPanelGroupManagers.Id = new Guid("ab5c1753-8e12-492e-95ae-7d54265a754c");
            this.uiPanelVariables.Id = new Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelVariables);
            this.uiPanelTables.Id = new Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelTables);
            this.uiPanelMgr.Panels.Add(this.uiPanelGroupManagers);
            this.uiPanelMenu.Id = new Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff");
            this.uiPanelMgr.Panels.Add(this.uiPanelMenu);
            this.uiPanelParameters.Id = new Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a");
            this.uiPanelMgr.Panels.Add(this.uiPanelParameters);
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), PanelDockStyle.Top, new Size(0x2d6, 0x55), true);
            this.uiPanelMgr.AddDockPanelInfo(new Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), PanelGroupStyle.TabbedDocument, PanelDockStyle.Bottom, false, new Size(0x2d6, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 0x38, true);
            this.uiPanelMgr.AddDockPanelInfo(new Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 0x38, true);
            this.uiPanelMgr.AddDockPanelInfo(new Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), PanelDockStyle.Left, new Size(200, 0x178), true);
            this.uiPanelMgr.AddDockPanelInfo(new Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), PanelDockStyle.Right, new Size(0x20e, 0x178), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new Point(-1, -1), new Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new Point(-1, -1), new Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new Point(-1, -1), new Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new Point(-1, -1), new Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new Point(-1, -1), new Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            this.executionTester.Lines = new string[0];
            ((Control) this.paseoOutputMapper).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ((Control) this.paseoOutputMapper).BackColor = Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = MappingType.Ignore;
            this.paseoOutputMapper.IsActive = false;
            ((Control) this.paseoOutputMapper).Location = new Point(5, 10);
            ((Control) this.paseoOutputMapper).Name = "paseoOutputMapper";
            ((Control) this.paseoOutputMapper).Size = new Size(0x200, 300);
            ((Control) this.paseoOutputMapper).TabIndex = 0;
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            this.gbxResponseFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxResponseFile.BackColor = Color.Transparent;
            this.gbxResponseFile.Controls.Add(this.chkOverriden);
            this.gbxResponseFile.Controls.Add(this.paebFileName);
            this.gbxResponseFile.Controls.Add(this.chkRenameFile);
            this.gbxResponseFile.Controls.Add(this.paebSaveFolder);
            this.gbxResponseFile.Location = new Point(4, 0x83);
            this.gbxResponseFile.Name = "gbxResponseFile";
            this.gbxResponseFile.Size = new Size(0x202, 0xca);
            this.gbxResponseFile.TabIndex = 3;
            this.gbxResponseFile.Text = "<File>";
            this.gbxResponseFile.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Standard;
            this.chkOverriden.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.chkOverriden.Location = new Point(170, 0x7c);
            this.chkOverriden.Name = "chkOverriden";
            this.chkOverriden.Size = new Size(0x141, 0x17);
            this.chkOverriden.TabIndex = 3;
            this.chkOverriden.Text = "<OverWrite file>";
            this.chkOverriden.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.paebFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.paebFileName.BackColor = Color.Transparent;
            this.paebFileName.CommonDialogTitleRessourceKey = null;
            this.paebFileName.CommonDialogType = CommonDialogSelection.OpenFile;
            this.paebFileName.EditBoxForeColor = Color.Green;
            this.paebFileName.InitialDirectory = null;
            this.paebFileName.IntelliSensePadding = new Point(5, 1);
            this.paebFileName.Location = new Point(170, 0x59);
            this.paebFileName.MaxLength = 0x7fff;
            this.paebFileName.MinimumSize = new Size(0x19, 0x15);
            this.paebFileName.MultiLine = false;
            this.paebFileName.Name = "paebFileName";
            this.paebFileName.PasswordChar = '\0';
            this.paebFileName.SelectedText = "";
            this.paebFileName.SelectionLength = 0;
            this.paebFileName.SelectionStart = 0;
            this.paebFileName.ShowCaption = false;
            this.paebFileName.ShowEllipsisButton = false;
            this.paebFileName.Size = new Size(0x141, 0x15);
            this.paebFileName.TabIndex = 2;
            this.chkRenameFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.chkRenameFile.Location = new Point(6, 0x52);
            this.chkRenameFile.Name = "chkRenameFile";
            this.chkRenameFile.Size = new Size(0x9e, 0x20);
            this.chkRenameFile.TabIndex = 1;
            this.chkRenameFile.Text = "<Rename file>";
            this.chkRenameFile.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.chkRenameFile.CheckedChanged += new EventHandler(this.chkRenameFile_CheckedChanged);
            this.paebSaveFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.paebSaveFolder.BackColor = Color.Transparent;
            this.paebSaveFolder.Caption = "<Save Folder>";
            this.paebSaveFolder.CaptionWidth = 160;
            this.paebSaveFolder.CommonDialogTitleRessourceKey = null;
            this.paebSaveFolder.CommonDialogType = CommonDialogSelection.SelectDirectory;
            this.paebSaveFolder.EditBoxForeColor = Color.Green;
            this.paebSaveFolder.InitialDirectory = null;
            this.paebSaveFolder.IntelliSensePadding = new Point(5, 1);
            this.paebSaveFolder.Location = new Point(6, 0x33);
            this.paebSaveFolder.MaxLength = 0x7fff;
            this.paebSaveFolder.MinimumSize = new Size(0x19, 0x15);
            this.paebSaveFolder.MultiLine = false;
            this.paebSaveFolder.Name = "paebSaveFolder";
            this.paebSaveFolder.PasswordChar = '\0';
            this.paebSaveFolder.SelectedText = "";
            this.paebSaveFolder.SelectionLength = 0;
            this.paebSaveFolder.SelectionStart = 0;
            this.paebSaveFolder.Size = new Size(0x1f9, 0x20);
            this.paebSaveFolder.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(7f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2dc, 0x29a);
            base.Name = "frmHTTPGetFile";
            this.gbxHttpRequestParameters.EndInit();
            this.gbxHttpRequestParameters.ResumeLayout(false);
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
            base.ResumeLayout(false);
        }

        protected override void InitializeText()
        {
            // The base captions are set first. Then this form sets the group box, the folder
            // caption and both check boxes. The file name box has no caption because ShowCaption
            // is false.
            base.InitializeText();
            this.gbxResponseFile.Text = this.resMgr.GetRessource("Wrappers.Http.ResponseFile");
            this.paebSaveFolder.Caption = this.resMgr.GetRessource("Wrappers.Http.SavePath");
            this.chkRenameFile.Text = this.resMgr.GetRessource("Wrappers.Http.Rename");
            this.chkOverriden.Text = this.resMgr.GetRessource("Wrappers.FileOperations.Overwrite");
        }

        /// <summary>
        /// Raised whenever Checked changes, including the change made by SetProperties, so the file
        /// name box follows the stored rename flag.
        /// </summary>
        private void chkRenameFile_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableRenameFile(this.chkRenameFile.Checked);
        }

        /// <summary>
        /// The rename flag is loaded before the file name, and its change event sets whether the
        /// file name box is enabled.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // The base loads the properties for this treatment and scenario before this form
            // corrects and reads them.
            base.SetProperties(treatmentID, scenario);
            // Hides FileName and FilePath again, since the base load may have replaced the
            // collection contents.
            this.CorrectProperties();
            // Receives the same scenario that is passed to FormulaConvertor below.
            this.UpdateScenarioCommand(scenario);
            PropertyCollection properties = base.Properties;
            Property prop = null;
            prop = properties["RenameResponseFile"];
            if (prop != null)
            {
                try
                {
                    // Convert.ToBoolean accepts "true" or "false" in any case. Other text throws a
                    // FormatException, which is not caught here.
                    this.chkRenameFile.Checked = Convert.ToBoolean(prop.Value);
                }
                catch (PaseoException exception)
                {
                    // Rethrown as a plain Exception that carries only the localized text.
                    throw new Exception(exception.LocalizedMessage);
                }
            }
            prop = properties["SavePath"];
            if (prop != null)
            {
                try
                {
                    // The stored value is turned into formula text for display. UpdateProperties
                    // converts the edited text back with ConvertMode.ToGuid before storing it.
                    this.paebSaveFolder.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException exception2)
                {
                    throw new Exception(exception2.LocalizedMessage);
                }
            }
            prop = properties["ResponseFileName"];
            if (prop != null)
            {
                try
                {
                    // Follows the same conversion as SavePath. Loading this text does not depend
                    // on the rename flag.
                    this.paebFileName.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                }
                catch (PaseoException exception3)
                {
                    throw new Exception(exception3.LocalizedMessage);
                }
            }
            prop = properties["CanOverwrite"];
            if (prop != null)
            {
                try
                {
                    // The overwrite flag has no effect on other controls, so its place in the load
                    // order does not matter.
                    this.chkOverriden.Checked = Convert.ToBoolean(prop.Value);
                }
                catch (PaseoException exception4)
                {
                    throw new Exception(exception4.LocalizedMessage);
                }
            }
            // Runs last so the captions come from resources and not from the designer
            // placeholders.
            this.InitializeText();
        }

        /// <summary>
        /// Booleans are written in lowercase to match the defaults from CreateProperties.
        /// </summary>
        public override void UpdateProperties()
        {
            // Writes into the same collection that SetProperties read from. A key missing from it
            // is skipped rather than added.
            PropertyCollection properties = base.Properties;
            Property property = null;
            property = properties["RenameResponseFile"];
            if (property != null)
            {
                // Example: a checked box gives "True", which is lowered to "true".
                property.Value = this.chkRenameFile.Checked.ToString().ToLower();
            }
            property = properties["SavePath"];
            if (property != null)
            {
                // Converts with the form's scenario field rather than a parameter, so it relies on
                // a scenario already being held by the form.
                property.Value = FormulaConvertor.ConvertTo(this.paebSaveFolder.Text, this.scenario, ConvertMode.ToGuid);
            }
            property = properties["ResponseFileName"];
            if (property != null)
            {
                property.Value = FormulaConvertor.ConvertTo(this.paebFileName.Text, this.scenario, ConvertMode.ToGuid);
            }
            property = properties["CanOverwrite"];
            if (property != null)
            {
                property.Value = this.chkOverriden.Checked.ToString().ToLower();
            }
            // Marked as edited only when the collection already has the key.
            if (properties.ContainsKey("Edited"))
            {
                // Edited is given the text "true" even when nothing changed since loading.
                properties["Edited"].Value = true.ToString().ToLower();
            }
            // Runs after the values are written, so the base class and the public list see the new
            // ones.
            base.UpdateProperties();
            // The public list is rebuilt after the base update, so it reflects the values just
            // written.
            base.PopulatePublicProperties();
            // A finished task keeps its state. Any other task moves to edition.
            if (this.state != TaskState.Done)
            {
                this.state = TaskState.Initialized;
            }
        }
    }
}
