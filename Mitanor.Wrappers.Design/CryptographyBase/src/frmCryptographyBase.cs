/*
 * Edits the settings of a file encryption or decryption step, which are kept in a Properties
 * collection: a source path, a target path, a save option of Overwrite or SaveAs, and a key.
 * SetProperties loads these values into the form when the Edited flag reads true. Otherwise it
 * adds default entries for any that are missing. UpdateProperties writes the form back and sets
 * Edited to "true", so the next SetProperties reloads the fields. Paths pass through
 * FormulaConvertor both ways: the form shows them in formula form and stores them in Guid form.
 * The key lives in a field filled from the password dialog's Hash or the stored Key, and
 * CheckEntries rejects the step while it or the source path is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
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
    /// Designer for a file encryption or decryption step: a source file, a key taken from a
    /// password dialog, and a choice between overwriting the source and writing to a destination
    /// file, all kept in the step's Properties.
    /// </summary>
    public class frmCryptographyBase : frmNewWrapperBase
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private UIGroupBox gbxSourceFile;
        private UIButton btnChooseKey;
        private UIGroupBox gbxSaveOptions;
        private UIRadioButton rdbSaveAs;
        private UIRadioButton rdbOverwrite;
        /// <summary>
        /// These two edit boxes, unlike the other controls, are reachable from subclasses. Their
        /// Text is what UpdateProperties converts and stores as SourceFile and TargetFile.
        /// </summary>
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtSourceFile;
        protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtDestinationFile;
        /// <summary>
        /// Holds the Hash returned by frmPasswordInput or the stored "Key" value. It is null until
        /// one of those sets it.
        /// </summary>
        protected string key;
        #region Constructeurs
        public frmCryptographyBase()
            : base()
        {
            // Assigned before the controls are built, so a newly constructed designer starts with
            // Guid.Empty as its component ID.
            componentID = Guid.Empty;
            // Taken before InitializeComponent, so the minimum is the size the base form already
            // had, not the ClientSize of 732x666 set in the designer code.
            MinimumSize = this.Size;
            this.InitializeComponent();
            // Must follow InitializeComponent, because the two edit boxes are only created there.
            this.RegisterICommandUser(this.txtDestinationFile, this.txtSourceFile);
            // SetProperties and UpdateProperties later move this to Initialized unless the state
            // is already Done.
            this.state = TaskState.Created;
        }
        #endregion

        #region Méthodes protégées
        /// <summary>
        /// The message is appended to msg rather than replacing it, so text the caller already has
        /// is kept. Only one message is added even when both values are empty. For example, a
        /// source of "in.txt" with a null key returns false and appends that single message.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            bool flag=true;

            // Entries are rejected when either the source file or the key is empty. Both are
            // required.
            if (String.IsNullOrEmpty(this.txtSourceFile.Text)||String.IsNullOrEmpty(this.key))
            {
                msg += resMgr.GetRessource("Wrappers.Messages.conditionToCheck");
                flag=false;
            }

            return flag;
        }
        /// <summary>
        /// Each entry is added only when its name is absent, so calling this again never overwrites
        /// values already stored.
        /// </summary>
        public override void CreateProperties()
        {
            base.CreateProperties();
            PropertyCollection prop=this.Properties;

            if (!prop.ContainsKey("Key"))
            {
                // The default Key is an empty string. Once SetProperties copies it into the key
                // field, CheckEntries fails until a key is chosen with the button.
                Property p=new Property("Key",string.Empty,PaseoCustomType.Password,false);
                prop.Add(p);
            }
            // A new step takes its save option from the radios, and the designer code checks
            // rdbOverwrite, so the default is Overwrite.
            if (!prop.ContainsKey("SaveOption"))
            {
                Property p;
                if (this.rdbOverwrite.Checked)
                {
                    p=new Property("SaveOption",CryptographyBaseTask.CryptFileSaveOption.Overwrite.ToString(),PaseoCustomType.Text,false);
                }
                else
                {
                    p=new Property("SaveOption",CryptographyBaseTask.CryptFileSaveOption.SaveAs.ToString(),PaseoCustomType.Text,false);
                }
                
                prop.Add(p);
            }
            if (!prop.ContainsKey("SourceFile"))
            {
                // Both path entries start empty, so a new step keeps failing CheckEntries until a
                // source file is typed.
                Property p=new Property("SourceFile",string.Empty,PaseoCustomType.Text);
                prop.Add(p);
            }
            if (!prop.ContainsKey("TargetFile"))
            {
                Property p=new Property("TargetFile",string.Empty,PaseoCustomType.Text);
                prop.Add(p);
            }
            // Runs after every entry above exists, so the return properties see the full set.
            PublicProperties.CreateReturnProperties(prop);
            PopulatePublicProperties();
        }
        /// <summary>
        /// Replaces the bracketed placeholder captions set in InitializeComponent for the two group
        /// boxes, the two radios and the key button. The edit box captions are not changed here.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            gbxSourceFile.Text=this.resMgr.GetRessource("Wrappers.Cryptography.SelectSourceFile");
            btnChooseKey.Text=this.resMgr.GetRessource("Wrappers.Cryptography.ChooseKey");
            gbxSaveOptions.Text=this.resMgr.GetRessource("Wrappers.Mail.SavingMethod");
            // The menu resource carries an '&' access-key marker, and removing it keeps the marker
            // out of the radio label.
            rdbSaveAs.Text=this.resMgr.GetRessource("ScenarioDesigner.Menus.SaveAs").Replace("&",string.Empty);
            rdbOverwrite.Text=this.resMgr.GetRessource("Wrappers.File.Overwrite");
        }
        /// <summary>
        /// Values are reloaded only when "Edited" is "true", compared case-insensitively. Any other
        /// value rebuilds default properties. When "Edited" is absent, nothing is loaded or
        /// created.
        /// </summary>
        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            base.SetProperties(treatmentID, scenario);

            // Called after the base class has taken the scenario and before any stored path is
            // converted against this.scenario.
            this.UpdateScenarioCommand(scenario);

            PropertyCollection props = this.Properties;
            // The indexer returns null for a missing name, which the null checks below rely on.
            Property edit = props["Edited"];
            if (edit != null)
            {
                // ToLower makes "True" and "TRUE" take this branch as well.
                if (edit.Value.ToLower() == "true")
                {
                    Property source=props["SourceFile"];
                    if (source!=null)
                    {
                        // Each property is converted in its own try block, so one bad value is
                        // shown to the user without stopping the others from loading.
                        try
                        {
                            // ToFormula mode is the display form of the stored value.
                            // UpdateProperties converts back with ToGuid mode.
                            this.txtSourceFile.Text=FormulaConvertor.ConvertTo(source.Value,this.scenario,ConvertMode.ToFormula);
                        }
                        catch (PaseoException pex)
                        {
                            ExceptionBox.Show(pex);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    Property target=props["TargetFile"];
                    if (target!=null)
                    {
                        try
                        {
                            this.txtDestinationFile.Text=FormulaConvertor.ConvertTo(target.Value,this.scenario,ConvertMode.ToFormula);
                        }
                        catch (PaseoException pex)
                        {
                            ExceptionBox.Show(pex);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    Property saveOption = props["SaveOption"];
                    if (saveOption != null)
                    {
                        try
                        {
                            // A name that is not an enum member makes Enum.Parse throw. The
                            // general catch reports it, and the radios keep their designer
                            // defaults.
                            CryptographyBaseTask.CryptFileSaveOption option = (CryptographyBaseTask.CryptFileSaveOption)Enum.Parse(typeof(CryptographyBaseTask.CryptFileSaveOption), saveOption.Value);

                            switch (option)
                            {
                                case CryptographyBaseTask.CryptFileSaveOption.Overwrite:
                                    // Setting Checked also raises the CheckedChanged handlers. The
                                    // explicit assignments give the same result either way.
                                    this.rdbOverwrite.Checked = true;
                                    this.rdbSaveAs.Checked = false;
                                    this.txtDestinationFile.Enabled = false;
                                    break;
                                case CryptographyBaseTask.CryptFileSaveOption.SaveAs:
                                    this.rdbSaveAs.Checked = true;
                                    this.rdbOverwrite.Checked = false;
                                    this.txtDestinationFile.Enabled = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch (PaseoException pex)
                        {
                            ExceptionBox.Show(pex);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    // The key is copied as stored, with no FormulaConvertor step, unlike the two
                    // paths.
                    Property key = props["Key"];
                    if (key != null)
                    {
                        try
                        {
                            this.key=key.Value;
                        }
                        catch (PaseoException pex)
                        {
                            ExceptionBox.Show(pex);
                        }
                        catch (Exception ex)
                        {
                            ExceptionBox.Show(new PaseoException(ex));
                        }
                    }
                    // A Done step is never moved back to Initialized.
                    if (this.state!=TaskState.Done)
                    {
                        state = TaskState.Initialized;
                    }

                }
                else
                {
                    // CreateProperties only adds entries that are missing. Values already stored
                    // survive, but the form fields keep their designer defaults and are not filled
                    // from them.
                    this.CreateProperties();
                }
            }
            // Runs on every path, after the properties are loaded or created.
            this.InitializeText();
        }
        /// <summary>
        /// Writes the form state back into Properties, adding any entry that is missing and
        /// otherwise overwriting its value.
        /// </summary>
        public override void UpdateProperties()
        {
            // Every entry below is either added or overwritten, so after this runs the collection
            // always has SourceFile, TargetFile, SaveOption and Key.
            PropertyCollection props = this.Properties;
            if (props != null)
            {
                if (!props.ContainsKey("SourceFile"))
                {
                    // ToGuid is the reverse of the ToFormula conversion that SetProperties
                    // applies, so the stored value can differ from the text shown in the box.
                    Property source = new Property("SourceFile", FormulaConvertor.ConvertTo(this.txtSourceFile.Text,scenario,ConvertMode.ToGuid), PaseoCustomType.Text, false);
                    props.Add(source);
                }
                else
                {
                    props["SourceFile"].Value = FormulaConvertor.ConvertTo(this.txtSourceFile.Text, scenario, ConvertMode.ToGuid);
                }
                if (!props.ContainsKey("TargetFile"))
                {
                    Property source = new Property("TargetFile", FormulaConvertor.ConvertTo(this.txtDestinationFile.Text,scenario,ConvertMode.ToGuid), PaseoCustomType.Text, false);
                    props.Add(source);
                }
                else
                {
                    props["TargetFile"].Value = FormulaConvertor.ConvertTo(this.txtDestinationFile.Text, scenario, ConvertMode.ToGuid);
                }
                if (!props.ContainsKey("SaveOption"))
                {
                    // If neither radio is checked, this default-constructed Property is the one
                    // that gets added.
                    Property saveOption = new Property();
                    if (this.rdbOverwrite.Checked)
                    {
                        saveOption = new Property("SaveOption", CryptographyBaseTask.CryptFileSaveOption.Overwrite.ToString(), PaseoCustomType.Text, false);
                    }
                    else if (this.rdbSaveAs.Checked)
                    {
                        saveOption = new Property("SaveOption", CryptographyBaseTask.CryptFileSaveOption.SaveAs.ToString(), PaseoCustomType.Text, false);
                    }
                    props.Add(saveOption);
                }
                else
                {
                    // When neither radio is checked, the stored option is left unchanged.
                    if (this.rdbOverwrite.Checked)
                    {
                        props["SaveOption"].Value = CryptographyBaseTask.CryptFileSaveOption.Overwrite.ToString();
                    }
                    else if (this.rdbSaveAs.Checked)
                    {
                        props["SaveOption"].Value = CryptographyBaseTask.CryptFileSaveOption.SaveAs.ToString();
                    }
                }
                if (!props.ContainsKey("Key"))
                {
                    // The key field may hold a Hash from the dialog or the value SetProperties
                    // loaded. It is stored with the Password custom type, matching the entry
                    // CreateProperties creates.
                    Property actionName = new Property("Key", key, PaseoCustomType.Password, false);
                    props.Add(actionName);
                }
                else
                {
                    props["Key"].Value = this.key;
                }
            }
            // Edited is only updated here, never added. A collection without it keeps skipping the
            // reload branch of SetProperties.
            if (props.ContainsKey("Edited"))
            {
                // bool.TrueString.ToLower() yields "true", which is the value SetProperties tests
                // before it reloads the fields.
                props["Edited"].Value = bool.TrueString.ToLower();
            }
            // Called after this form's values are written, so the base class works from the
            // updated collection.
            base.UpdateProperties();
            base.PopulatePublicProperties();

            // Same rule as in SetProperties: a Done step keeps its state.
            if(state != TaskState.Done)
            {
                state = TaskState.Initialized;
            }
        }
        #endregion
        #region Evènements

        /// <summary>
        /// Cancelling the dialog, or any result other than OK, leaves the current key unchanged.
        /// </summary>
        private void btnChooseKey_Click(object sender, EventArgs e)
        {
            frmPasswordInput key=new frmPasswordInput();
            if (key.ShowDialog()==DialogResult.OK)
            {
                // Only the hash from the dialog is kept. The typed password is never stored here.
                this.key=key.Hash;
            }
        }

        /// <summary>
        /// Each handler acts only when its own radio becomes checked. The other radio is cleared
        /// here, and the destination box is enabled only for Save As.
        /// </summary>
        private void rdbOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbOverwrite.Checked)
            {
                // Unchecking rdbSaveAs raises its CheckedChanged handler, which does nothing
                // because that radio is now unchecked. That guard is what stops the two handlers
                // from calling each other back and forth.
                this.rdbSaveAs.Checked=false;
                this.txtDestinationFile.Enabled=false;
            }
        }

        private void rdbSaveAs_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbSaveAs.Checked)
            {
                this.rdbOverwrite.Checked=false;
                this.txtDestinationFile.Enabled=true;
            }
        }
        #endregion
        #region Méthodes privées
        /// <summary>
        /// Releases the designer container when called with disposing set to true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the source and save-option group boxes, adds them to tpSettings and wires the
        /// button and radio handlers. It also adjusts and docks the panels inherited from the base
        /// form by their Guid IDs. The designer defaults, rdbOverwrite checked and
        /// txtDestinationFile disabled, match the Overwrite option that CreateProperties stores for
        /// a new step. Layout of each suspended container resumes in the closing block, after all
        /// of its child settings are applied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCryptographyBase));
            this.gbxSourceFile = new Janus.Windows.EditControls.UIGroupBox();
            this.btnChooseKey = new Janus.Windows.EditControls.UIButton();
            this.txtSourceFile = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.gbxSaveOptions = new Janus.Windows.EditControls.UIGroupBox();
            this.txtDestinationFile = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.rdbSaveAs = new Janus.Windows.EditControls.UIRadioButton();
            this.rdbOverwrite = new Janus.Windows.EditControls.UIRadioButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxSaveOptions)).BeginInit();
            this.gbxSaveOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.Text = "Gestionnaire de Variables";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.ShowTabs = false;
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.gbxSaveOptions);
            this.tpSettings.Controls.Add(this.gbxSourceFile);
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
            this.uiPanelTables.Text = "Gestionnaire de tables";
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
            this.chkIncludeTreatmentResultsInLog.Text = "Ajouter au log Paseo";
            // 
            // chkAppendFile
            // 
            this.chkAppendFile.Text = "Ajouter à la fin du fichier log existant";
            // 
            // txtSaveLogInFilePath
            // 
            this.txtSaveLogInFilePath.Caption = "Nom du fichier de log";
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Title = "Test d\'exécution";
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Ignore;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Caption = "Nombre maximum d\'éléments à traiter";
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(0, 251);
            // 
            // txtMaxSizeToProcess
            // 
            this.txtMaxSizeToProcess.Caption = "Taille totale maximale d\'éléments à traiter (en Mo)";
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // gbxSourceFile
            // 
            this.gbxSourceFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbxSourceFile.BackColor = System.Drawing.Color.Transparent;
            this.gbxSourceFile.Controls.Add(this.btnChooseKey);
            this.gbxSourceFile.Controls.Add(this.txtSourceFile);
            this.gbxSourceFile.Location = new System.Drawing.Point(8, 15);
            this.gbxSourceFile.Name = "gbxSourceFile";
            this.gbxSourceFile.Size = new System.Drawing.Size(507, 90);
            this.gbxSourceFile.TabIndex = 0;
            this.gbxSourceFile.Text = "<Source File>";
            this.gbxSourceFile.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnChooseKey
            // 
            this.btnChooseKey.HighlightActiveButton = false;
            this.btnChooseKey.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseKey.Image")));
            this.btnChooseKey.Location = new System.Drawing.Point(150, 51);
            this.btnChooseKey.Name = "btnChooseKey";
            this.btnChooseKey.Size = new System.Drawing.Size(127, 25);
            this.btnChooseKey.TabIndex = 1;
            this.btnChooseKey.Text = "ChooseKey";
            this.btnChooseKey.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnChooseKey.Click += new System.EventHandler(this.btnChooseKey_Click);
            // 
            // txtSourceFile
            // 
            this.txtSourceFile.BackColor = System.Drawing.Color.Transparent;
            this.txtSourceFile.Caption = "<Source file>";
            this.txtSourceFile.CaptionWidth = 140;
            this.txtSourceFile.CommonDialogTitleRessourceKey = null;
            this.txtSourceFile.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtSourceFile.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtSourceFile.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtSourceFile.InitialDirectory = null;
            this.txtSourceFile.IntelliSensePadding = new System.Drawing.Point(5,1);
            this.txtSourceFile.Location = new System.Drawing.Point(6, 24);
            this.txtSourceFile.MaxLength = 32767;
            this.txtSourceFile.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtSourceFile.MultiLine = false;
            this.txtSourceFile.Name = "txtSourceFile";
            this.txtSourceFile.PasswordChar = '\0';
            this.txtSourceFile.SelectedText = "";
            this.txtSourceFile.SelectionLength = 0;
            this.txtSourceFile.SelectionStart = 0;
            this.txtSourceFile.Size = new System.Drawing.Size(495, 21);
            this.txtSourceFile.TabIndex = 0;
            // 
            // gbxSaveOptions
            // 
            this.gbxSaveOptions.BackColor = System.Drawing.Color.Transparent;
            this.gbxSaveOptions.Controls.Add(this.txtDestinationFile);
            this.gbxSaveOptions.Controls.Add(this.rdbSaveAs);
            this.gbxSaveOptions.Controls.Add(this.rdbOverwrite);
            this.gbxSaveOptions.Location = new System.Drawing.Point(6, 126);
            this.gbxSaveOptions.Name = "gbxSaveOptions";
            this.gbxSaveOptions.Size = new System.Drawing.Size(508, 132);
            this.gbxSaveOptions.TabIndex = 1;
            this.gbxSaveOptions.Text = "<Save Options>";
            this.gbxSaveOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // txtDestinationFile
            // 
            this.txtDestinationFile.BackColor = System.Drawing.Color.Transparent;
            this.txtDestinationFile.Caption = "<Destination File>";
            this.txtDestinationFile.CaptionWidth = 140;
            this.txtDestinationFile.CommonDialogTitleRessourceKey = null;
            this.txtDestinationFile.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtDestinationFile.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtDestinationFile.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtDestinationFile.Enabled = false;
            this.txtDestinationFile.InitialDirectory = null;
            this.txtDestinationFile.IntelliSensePadding = new System.Drawing.Point(5,1);
            this.txtDestinationFile.Location = new System.Drawing.Point(8, 84);
            this.txtDestinationFile.MaxLength = 32767;
            this.txtDestinationFile.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtDestinationFile.MultiLine = false;
            this.txtDestinationFile.Name = "txtDestinationFile";
            this.txtDestinationFile.PasswordChar = '\0';
            this.txtDestinationFile.SelectedText = "";
            this.txtDestinationFile.SelectionLength = 0;
            this.txtDestinationFile.SelectionStart = 0;
            this.txtDestinationFile.Size = new System.Drawing.Size(494, 21);
            this.txtDestinationFile.TabIndex = 1;
            // 
            // rdbSaveAs
            // 
            this.rdbSaveAs.Location = new System.Drawing.Point(19, 54);
            this.rdbSaveAs.Name = "rdbSaveAs";
            this.rdbSaveAs.Size = new System.Drawing.Size(240, 20);
            this.rdbSaveAs.TabIndex = 0;
            this.rdbSaveAs.Text = "<Enregistrer sous>";
            this.rdbSaveAs.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.rdbSaveAs.CheckedChanged += new System.EventHandler(this.rdbSaveAs_CheckedChanged);
            // 
            // rdbOverwrite
            // 
            this.rdbOverwrite.Checked = true;
            this.rdbOverwrite.Location = new System.Drawing.Point(19, 26);
            this.rdbOverwrite.Name = "rdbOverwrite";
            this.rdbOverwrite.Size = new System.Drawing.Size(240, 20);
            this.rdbOverwrite.TabIndex = 0;
            this.rdbOverwrite.TabStop = true;
            this.rdbOverwrite.Text = "<Ecraser le fichier source>";
            this.rdbOverwrite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.rdbOverwrite.CheckedChanged += new System.EventHandler(this.rdbOverwrite_CheckedChanged);
            // 
            // frmCryptographyBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmCryptographyBase";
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
            ((System.ComponentModel.ISupportInitialize)(this.gbxSaveOptions)).EndInit();
            this.gbxSaveOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
