/*
 * Adds an Export tab and an "Export" navigation node to the base business-objects step form, and
 * moves export settings between its controls and the step's property collection. The constructor
 * builds the controls, fills the format list and wires the handlers. SetProperties then loads
 * saved values into the controls, and UpdateProperties writes them back before the base class
 * saves its own. CheckEntries adds file-name and folder checks to the base validation. The
 * report-list, selection and load handlers decide when the file-name box is enabled, and the
 * format list shows the page-layout options only for Htm.
 */
#region

using System;
using busobj;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Wrappers.Runtime;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.Wrappers.Design;

#endregion

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Settings form for the export step. It adds an Export tab with the format, file name, folder,
    /// overwrite flag and web-page layout options, and stores them in the step's property
    /// collection.
    /// </summary>
    public class frmBusinessObjectsExport : frmBusinessObjectsBase
    {
        /// <summary>
        /// The constructor parses this string into componentID, so it must remain a well-formed
        /// GUID or the form cannot be constructed.
        /// </summary>
        public const string WRAPPER_ID = "b69a7224-cf24-4a60-9138-754f66950dde";
        private Janus.Windows.UI.Tab.UITabPage tpExport;
        private Janus.Windows.EditControls.UIGroupBox gbxExport;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtExportFileName;
        private Janus.Windows.EditControls.UIComboBox cbxExportFormat;
        private System.Windows.Forms.Label lblExportFormat;
        private Janus.Windows.EditControls.UICheckBox chkDeleteExportFileIfExists;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtExportFolderPath;
        private Janus.Windows.EditControls.UIGroupBox gbxHTMLOptions;
        private Janus.Windows.EditControls.UICheckBox chkForeground;
        private Janus.Windows.EditControls.UICheckBox chkBackground;
        private Janus.Windows.EditControls.UICheckBox chkBorders;
        private Janus.Windows.EditControls.UICheckBox chkGraphs;
        private Janus.Windows.EditControls.UIRadioButton rdbOnePage;
        private Janus.Windows.EditControls.UIRadioButton rdbSectionBySection;
        private Janus.Windows.EditControls.UICheckBox chkFrames;
        private Janus.Windows.EditControls.UICheckBox chkFreeForm;
        private Janus.Windows.EditControls.UICheckBox chkFont;
        private Janus.Windows.EditControls.UIRadioButton rdbBoth;
        /// <summary>
        /// Holds the format icons under the keys Excel, Htm, Pdf, Rtf, Text and Xml, set in
        /// InitializeComponent, and also serves as the format combo's ImageList.
        /// </summary>
        private System.Windows.Forms.ImageList ilFileTypes;
        private System.ComponentModel.IContainer components;
        #region Constructeur

        public frmBusinessObjectsExport()
        {
            // componentID is assigned before any control is built, so it is already in place when
            // InitializeComponent and InitializeControls run.
            componentID = new Guid(WRAPPER_ID);
            InitializeComponent();
            // InitializeControls must follow InitializeComponent: it fills controls created there,
            // and its default selection relies on the SelectedItemChanged handler that
            // InitializeComponent attaches.
            InitializeControls();

            // Both edit boxes are registered as command users so they take part in the base form's
            // command handling.
            RegisterICommandUser(new ICommandUser[] { txtExportFileName, txtExportFolderPath });
        }

        #endregion

        #region Méthodes privées

        private void InitializeControls()
        {
            //ajout du noeud de sortie
            TreeNode tvNodeConf = tvNavigation.Nodes["Configuration"];
            // The Export node is added only when the base tree has a "Configuration" node.
            if (tvNodeConf != null)
            {
                // The node's Name "Export" is its key within the Configuration node's children;
                // the displayed text comes from resources.
                TreeNode tvNodeExport = new TreeNode(resMgr.GetRessource("Common.Info.Export"));
                tvNodeExport.Name = "Export";
                tvNodeConf.Nodes.Add(tvNodeExport);
            }

            // The options group starts hidden. Selecting Htm on the next lines raises
            // SelectedItemChanged, which is wired in InitializeComponent, and that shows the group
            // again. Any other default format leaves it hidden.
            gbxHTMLOptions.Visible = false;

            // Each item's value is the enum member itself, which is what SelectedValue is compared
            // with and set to in SetProperties, UpdateProperties and the change handler. Items
            // appear in Enum.GetValues order, which sorts by underlying value.
            cbxExportFormat.Items.Clear();
            foreach (BusinessObjectsExportTask.BoExportFormat exportFormat in Enum.GetValues(typeof(BusinessObjectsExportTask.BoExportFormat)))
            {
                UIComboBoxItem cbxItem = new UIComboBoxItem(exportFormat.ToString(), exportFormat);
                // The image is looked up by the enum member name, so each format needs an image
                // with the same key in ilFileTypes. A format without one gets no image.
                cbxItem.Image = (Image)ilFileTypes.Images[exportFormat.ToString()];
                cbxExportFormat.Items.Add(cbxItem);
            }
            // Htm is the default for a new step. SetProperties replaces it when a saved format
            // exists.
            cbxExportFormat.SelectedValue = BusinessObjectsExportTask.BoExportFormat.Htm;

            // These base-form controls get their handlers here rather than in InitializeComponent;
            // after construction, these three handlers are what set txtExportFileName.Enabled.
            btnLoadReports.Click += new EventHandler(btnLoadReports_Click);
            chkSelectionActivated.CheckedChanged += new EventHandler(chkSelectionActivated_CheckedChanged);
            lvReports.ItemChecked += new ItemCheckedEventHandler(lvReports_ItemChecked);

        }

        /// <summary>
        /// The export checks run only after the base checks pass and while checkReportSelection is
        /// set, so a base failure returns the base message alone. Example: the base passes, the
        /// file box is enabled and empty, and the folder is empty; msg gains two caption lines and
        /// the result is false.
        /// </summary>
        protected override bool CheckEntries(ref string msg)
        {
            bool result = base.CheckEntries(ref msg);

            if (result && checkReportSelection)
            {
                // The file name is required only while its box is enabled. It is enabled only when
                // report selection is off or exactly one report is checked; with several reports,
                // no single name is requested.
                if (txtExportFileName.Enabled && string.IsNullOrEmpty(txtExportFileName.Text))
                {
                    // Each missing field's caption is appended to msg on its own line, so the
                    // caller can list every gap at once.
                    msg = msg + txtExportFileName.Caption + Environment.NewLine; result = false;
                }

                // The folder is required whenever report selection is being checked, regardless of
                // how many reports are chosen.
                if (string.IsNullOrEmpty(txtExportFolderPath.Text))
                {
                    msg = msg + txtExportFolderPath.Caption + Environment.NewLine; result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// A new task object is returned on each call.
        /// </summary>
        protected override BusinessObjectsBaseTask GetBusinessObjectsTask()
        {
            // The base form uses this export task instance for its report handling.
            return new BusinessObjectsExportTask();
        }

        protected override void InitializeText()
        {
            base.InitializeText();

            lblExportFormat.Text = resMgr.GetRessource("Wrappers.BusinessObjects.SelectExportFormat");

            // These captions also serve as the text that CheckEntries appends to msg for a missing
            // field.
            txtExportFileName.Caption = resMgr.GetRessource("Wrappers.BusinessObjects.ExportFileName");
            txtExportFolderPath.Caption = resMgr.GetRessource("Wrappers.BusinessObjects.ExportFolderPath");

            chkDeleteExportFileIfExists.Text = resMgr.GetRessource("Wrappers.BusinessObjects.DeleteFileIfExists");

            foreach (BusinessObjectsExportTask.BoHTMLCharacteristic boHtmlCharacteristic in (BusinessObjectsExportTask.BoHTMLCharacteristic[])Enum.GetValues(typeof(BusinessObjectsExportTask.BoHTMLCharacteristic)))
            {
                // Each characteristic is matched to its checkbox by name ("chk" plus the enum
                // member name). A member with no checkbox of that exact name is skipped silently
                // here and in the load and save loops, so renaming either side breaks the link.
                string chkBoHTMLControlName = string.Format("chk{0}", boHtmlCharacteristic);

                Control[] controls = Controls.Find(chkBoHTMLControlName, true);
                if (controls != null && controls.Length > 0 && controls[0] != null && controls[0] is UICheckBox)
                {
                    UICheckBox chkCurrentBoHTM= (UICheckBox)controls[0];
                    chkCurrentBoHTM.Text = resMgr.GetRessource(string.Format("Wrappers.BusinessObjects.HTMLCharacteristic.{0}", boHtmlCharacteristic));
                }
            }

            // The layout buttons are set one by one; their resource keys end with the
            // busobj.BoHTMLLayout member names that SetProperties and UpdateProperties use for the
            // HtmlLayout property.
            rdbBoth.Text = resMgr.GetRessource("Wrappers.BusinessObjects.HTMLLayout.boHTMLBoth");
            rdbSectionBySection.Text = resMgr.GetRessource("Wrappers.BusinessObjects.HTMLLayout.boHTMLSectionBySection");
            rdbOnePage.Text = resMgr.GetRessource("Wrappers.BusinessObjects.HTMLLayout.boHTMLOnePage");
        }
        #endregion

        #region Méthodes publics

        public override void SetProperties(System.Guid treatmentID, Scenario scenario)
        {
            // The base call runs before Properties and this.scenario are read below.
            base.SetProperties(treatmentID, scenario);
            PropertyCollection myProperties = Properties;
            // Edited is compared after ToLower, so "True" and "TRUE" both count; any other value
            // leaves every control at its default.
            Property edited = myProperties["Edited"];

            // Saved values are restored only once the step has been marked "Edited"; a fresh step
            // keeps the form defaults. Each property below is parsed on its own, so a bad value
            // shows an error box and the remaining properties still load.
            if (edited != null && edited.Value.ToLower() == "true")
            {
                Property exportFormat = myProperties["ExportFormat"];
                if (exportFormat != null)
                {
                    try
                    {
                        // Parsing ignores case. An unknown name throws and leaves the previous
                        // selection in place.
                        BusinessObjectsExportTask.BoExportFormat boExportFormat = (BusinessObjectsExportTask.BoExportFormat)Enum.Parse(typeof(BusinessObjectsExportTask.BoExportFormat), exportFormat.Value, true);
                        // Setting SelectedValue raises SelectedItemChanged, so a restored format
                        // other than Htm hides the page-layout options group at this point.
                        cbxExportFormat.SelectedValue = boExportFormat;
                    }
                    catch (Exception exception)
                    {
                        ExceptionBox.Show(new PaseoException(exception));
                    }
                }

                var exportFileName = myProperties["ExportFileName"];
                if (exportFileName != null)
                {
                    try
                    {
                        // The stored text is converted in ToFormula mode for display.
                        // UpdateProperties converts it back in ToGuid mode, so the two
                        // conversions must stay paired.
                        txtExportFileName.Text = FormulaConvertor.ConvertTo(exportFileName.Value, this.scenario, ConvertMode.ToFormula);
                    }
                    catch (Exception exception)
                    {
                        ExceptionBox.Show(new PaseoException(exception));
                    }
                }

                var exportFolderPath = myProperties["ExportFolderPath"];
                if (exportFolderPath != null)
                {
                    try
                    {
                        txtExportFolderPath.Text = FormulaConvertor.ConvertTo(exportFolderPath.Value, this.scenario, ConvertMode.ToFormula);
                    }
                    catch (Exception exception)
                    {
                        ExceptionBox.Show(new PaseoException(exception));
                    }
                }

                var deleteExportFileIfExists = myProperties["DeleteExportFileIfExists"];
                if (deleteExportFileIfExists != null)
                {
                    try
                    {
                        // UpdateProperties stores this value with bool.ToString() as "True" or
                        // "False", which Convert.ToBoolean reads back; other text throws and shows
                        // the error box.
                        chkDeleteExportFileIfExists.Checked = Convert.ToBoolean(deleteExportFileIfExists.Value);
                    }
                    catch (Exception exception)
                    {
                        ExceptionBox.Show(new PaseoException(exception));
                    }
                }

                // The stored name is parsed against busobj.BoHTMLLayout, ignoring case; an unknown
                // name throws and keeps the current button, which is rdbOnePage on a form nobody
                // has changed yet.
                var htmlLayout = myProperties["HtmlLayout"];
                if (htmlLayout != null)
                {
                    try
                    {
                        // Any layout other than Both or SectionBySection is shown as OnePage.
                        busobj.BoHTMLLayout boHtmlLayout = (busobj.BoHTMLLayout)Enum.Parse(typeof(busobj.BoHTMLLayout), htmlLayout.Value, true);
                        switch (boHtmlLayout)
                        {
                            case BoHTMLLayout.boHTMLBoth:
                                rdbBoth.Checked = true;
                                break;
                            case BoHTMLLayout.boHTMLSectionBySection:
                                rdbSectionBySection.Checked = true;
                                break;
                            default:
                                rdbOnePage.Checked = true;
                                break;
                        }
                    }
                    catch (Exception exception)
                    {
                        ExceptionBox.Show(new PaseoException(exception));
                    }
                }

                Property htmlCharacteristics = myProperties["HtmlCharacteristics"];
                if (htmlCharacteristics != null)
                {
                    try
                    {
                        // A non-numeric value throws here, before the loop, so every
                        // characteristic checkbox keeps its current state.
                        int exportHtmlCharacteristics = Convert.ToInt32(htmlCharacteristics.Value);
                        foreach (BusinessObjectsExportTask.BoHTMLCharacteristic boHtmlCharacteristic in (BusinessObjectsExportTask.BoHTMLCharacteristic[])Enum.GetValues(typeof(BusinessObjectsExportTask.BoHTMLCharacteristic)))
                        {
                            string chkBoHTMLControlName = string.Format("chk{0}", boHtmlCharacteristic);

                            Control[] controls = Controls.Find(chkBoHTMLControlName, true);
                            if (controls != null && controls.Length > 0 && controls[0] != null && controls[0] is UICheckBox)
                            {
                                UICheckBox chkCurrentBoHTM = (UICheckBox)controls[0];
                                // A flag counts as set only when all its bits are present in the
                                // stored number. With a hypothetical value of 5 (1 + 4), the
                                // members worth 1 and 4 are checked and the others are cleared. A
                                // member worth 0 would always come out checked.
                                chkCurrentBoHTM.Checked = (exportHtmlCharacteristics & (int)boHtmlCharacteristic) ==(int)boHtmlCharacteristic;
                            }
                        }

                    }
                    catch (Exception exception)
                    {
                        ExceptionBox.Show(new PaseoException(exception));
                    }

                }

                // Reloading properties sends the step back to Created unless it is running.
                if (state != TaskState.InProgress)
                    state = TaskState.Created;
            }
        }


        /// <summary>
        /// The export properties are written first and base.UpdateProperties runs last; when
        /// Properties is null, only the base update happens.
        /// </summary>
        public override void UpdateProperties()
        {
            PropertyCollection myProp = Properties;
            // ExportFormat is written from Convert.ToString of the selected enum value, which
            // gives its member name such as "Htm", the form that Enum.Parse reads back in
            // SetProperties.
            if (myProp != null)
            {
                // These properties are written before base.UpdateProperties runs.
                PublicProperties.UpdateProperty(myProp, "ExportFormat", Convert.ToString(cbxExportFormat.SelectedValue), PaseoCustomType.Text, false);

                // The text is converted in ToGuid mode for storage; see the reverse conversion in
                // SetProperties.
                string exportFileName = FormulaConvertor.ConvertTo(txtExportFileName.Text, scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(myProp, "ExportFileName", exportFileName, PaseoCustomType.Text, false);

                string exportFolderPath = FormulaConvertor.ConvertTo(txtExportFolderPath.Text, scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(myProp, "ExportFolderPath", exportFolderPath, PaseoCustomType.Text, false);

                // Stored as "True" or "False", the form that Convert.ToBoolean accepts in
                // SetProperties.
                PublicProperties.UpdateProperty(myProp, "DeleteExportFileIfExists", chkDeleteExportFileIfExists.Checked.ToString(), PaseoCustomType.Boolean, false);

                int boHtmlCHaracterisitics = 0;
                // The stored number is the sum of the checked flags. A sum matches a bitwise OR
                // only while every member has its own distinct bits. For example, checking the
                // members worth 1 and 4 stores "5"; checking none stores "0".
                foreach (BusinessObjectsExportTask.BoHTMLCharacteristic boHtmlCharacteristic in (BusinessObjectsExportTask.BoHTMLCharacteristic[])Enum.GetValues(typeof(BusinessObjectsExportTask.BoHTMLCharacteristic)))
                {
                    string chkBoHTMLControlName = string.Format("chk{0}", boHtmlCharacteristic);

                    Control[] controls = Controls.Find(chkBoHTMLControlName, true);
                    if (controls != null && controls.Length > 0 && controls[0] != null && controls[0] is UICheckBox)
                    {
                        UICheckBox chkCurrentBoHTM = (UICheckBox)controls[0];
                        if (chkCurrentBoHTM.Checked)
                            boHtmlCHaracterisitics += (int)boHtmlCharacteristic;
                    }
                }
                PublicProperties.UpdateProperty(myProp, "HtmlCharacteristics", boHtmlCHaracterisitics.ToString(), PaseoCustomType.Numeric, false);

                // OnePage is used when neither of the other two layout buttons is checked.
                BoHTMLLayout boHtmlLayout = BoHTMLLayout.boHTMLOnePage;
                // Both is tested before SectionBySection, so if both buttons reported checked,
                // Both would be saved.
                if (rdbBoth.Checked)
                    boHtmlLayout = BoHTMLLayout.boHTMLBoth;
                else if (rdbSectionBySection.Checked)
                    boHtmlLayout = BoHTMLLayout.boHTMLSectionBySection;
                // The member name, for example "boHTMLSectionBySection", is what SetProperties
                // parses back, ignoring case.
                PublicProperties.UpdateProperty(myProp, "HtmlLayout", boHtmlLayout.ToString(), PaseoCustomType.Text, false);

            }

            base.UpdateProperties();
        }

        #endregion

        #region Evenements Controles
        /// <summary>
        /// The box stays disabled after a load even with selection off, until the selection
        /// checkbox or a check in the report list changes it.
        /// </summary>
        private void btnLoadReports_Click(object sender, EventArgs e)
        {
            // Loading reports disables the file name until a check in the list enables it again.
            txtExportFileName.Enabled = false;
        }

        private void cbxExportFormat_SelectedItemChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null or another type while the list is being filled, so the
            // visibility is only changed for a real format.
            if (cbxExportFormat.SelectedValue != null && cbxExportFormat.SelectedValue is BusinessObjectsExportTask.BoExportFormat)
            {
                BusinessObjectsExportTask.BoExportFormat exportFormat = (BusinessObjectsExportTask.BoExportFormat)cbxExportFormat.SelectedValue;
                
                // Only visibility changes: the hidden group's checkboxes and layout buttons keep
                // their states, and UpdateProperties saves them for every format. Example:
                // choosing Pdf hides the group, and choosing Htm again shows the same settings.
                gbxHTMLOptions.Visible =  exportFormat == BusinessObjectsExportTask.BoExportFormat.Htm;
            }

        }

        private void chkSelectionActivated_CheckedChanged(object sender, EventArgs e)
        {
            // Turning selection off always re-enables the box, whatever is checked in the list.
            if (chkSelectionActivated.Checked == false)
            {
                txtExportFileName.Enabled = true;
                return;
            }

            // With selection on, one output name makes sense only for a single checked report.
            txtExportFileName.Enabled = lvReports.CheckedItems.Count == 1;
        }

        /// <summary>
        /// This handler looks only at the checked count and not at chkSelectionActivated. Checking
        /// a second report disables the box even while selection is off, and going back to exactly
        /// one checked report enables it.
        /// </summary>
        void lvReports_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int nbrItemsChecked = 0;
            // If reading the checked count throws, the count stays 0 and the file name box is
            // disabled.
            try { nbrItemsChecked = lvReports.CheckedItems.Count; }
            catch { }

            txtExportFileName.Enabled = nbrItemsChecked == 1;
        }
        #endregion

        /// <summary>
        /// Builds the Export tab and its controls, adds the tab to uiTabWrapper and adjusts some
        /// base-form panels. The bracketed texts are placeholders that InitializeText replaces from
        /// resources. Each characteristic checkbox Name must stay "chk" plus its
        /// BoHTMLCharacteristic member name, or the caption, load and save loops will not find it.
        /// rdbOnePage starts checked, so a new step defaults to the one-page layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusinessObjectsExport));
            this.tpExport = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxExport = new Janus.Windows.EditControls.UIGroupBox();
            this.gbxHTMLOptions = new Janus.Windows.EditControls.UIGroupBox();
            this.rdbBoth = new Janus.Windows.EditControls.UIRadioButton();
            this.rdbSectionBySection = new Janus.Windows.EditControls.UIRadioButton();
            this.chkFrames = new Janus.Windows.EditControls.UICheckBox();
            this.chkFreeForm = new Janus.Windows.EditControls.UICheckBox();
            this.chkFont = new Janus.Windows.EditControls.UICheckBox();
            this.chkForeground = new Janus.Windows.EditControls.UICheckBox();
            this.chkBackground = new Janus.Windows.EditControls.UICheckBox();
            this.chkBorders = new Janus.Windows.EditControls.UICheckBox();
            this.chkGraphs = new Janus.Windows.EditControls.UICheckBox();
            this.rdbOnePage = new Janus.Windows.EditControls.UIRadioButton();
            this.chkDeleteExportFileIfExists = new Janus.Windows.EditControls.UICheckBox();
            this.txtExportFolderPath = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtExportFileName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.cbxExportFormat = new Janus.Windows.EditControls.UIComboBox();
            this.ilFileTypes = new System.Windows.Forms.ImageList(this.components);
            this.lblExportFormat = new System.Windows.Forms.Label();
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
            this.tpExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxExport)).BeginInit();
            this.gbxExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxHTMLOptions)).BeginInit();
            this.gbxHTMLOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSelectionActivated
            // 
            this.chkSelectionActivated.Text = "Sélectionner des rapports";
            // 
            // btnLoadReports
            // 
            this.btnLoadReports.Text = "Charger les rapports";
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpExport);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpExport});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpExport, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Dockable, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 383), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(526, 383), true);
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
            // paseoRulesSelector
            // 
            this.paseoRulesSelector.Size = new System.Drawing.Size(522, 251);
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Ignore;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 307);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Location = new System.Drawing.Point(0, 251);
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // tpExport
            // 
            this.tpExport.Controls.Add(this.gbxExport);
            this.tpExport.Key = "tpExport";
            this.tpExport.Location = new System.Drawing.Point(1, 22);
            this.tpExport.Name = "tpExport";
            this.tpExport.Size = new System.Drawing.Size(522, 324);
            this.tpExport.TabIndex = 11;
            this.tpExport.Text = "<Export>";
            // 
            // gbxExport
            // 
            this.gbxExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxExport.BackColor = System.Drawing.Color.Transparent;
            this.gbxExport.Controls.Add(this.gbxHTMLOptions);
            this.gbxExport.Controls.Add(this.chkDeleteExportFileIfExists);
            this.gbxExport.Controls.Add(this.txtExportFolderPath);
            this.gbxExport.Controls.Add(this.txtExportFileName);
            this.gbxExport.Controls.Add(this.cbxExportFormat);
            this.gbxExport.Controls.Add(this.lblExportFormat);
            this.gbxExport.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.gbxExport.Location = new System.Drawing.Point(4, 3);
            this.gbxExport.Name = "gbxExport";
            this.gbxExport.Size = new System.Drawing.Size(511, 316);
            this.gbxExport.TabIndex = 0;
            this.gbxExport.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // gbxHTMLOptions
            // 
            this.gbxHTMLOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxHTMLOptions.Controls.Add(this.rdbBoth);
            this.gbxHTMLOptions.Controls.Add(this.rdbSectionBySection);
            this.gbxHTMLOptions.Controls.Add(this.chkFrames);
            this.gbxHTMLOptions.Controls.Add(this.chkFreeForm);
            this.gbxHTMLOptions.Controls.Add(this.chkFont);
            this.gbxHTMLOptions.Controls.Add(this.chkForeground);
            this.gbxHTMLOptions.Controls.Add(this.chkBackground);
            this.gbxHTMLOptions.Controls.Add(this.chkBorders);
            this.gbxHTMLOptions.Controls.Add(this.chkGraphs);
            this.gbxHTMLOptions.Controls.Add(this.rdbOnePage);
            this.gbxHTMLOptions.Location = new System.Drawing.Point(16, 161);
            this.gbxHTMLOptions.Name = "gbxHTMLOptions";
            this.gbxHTMLOptions.Size = new System.Drawing.Size(480, 140);
            this.gbxHTMLOptions.TabIndex = 5;
            this.gbxHTMLOptions.Text = "<Options>";
            this.gbxHTMLOptions.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // rdbBoth
            // 
            this.rdbBoth.Location = new System.Drawing.Point(331, 78);
            this.rdbBoth.Name = "rdbBoth";
            this.rdbBoth.Size = new System.Drawing.Size(140, 18);
            this.rdbBoth.TabIndex = 9;
            this.rdbBoth.TabStop = false;
            this.rdbBoth.Text = "<Both>";
            this.rdbBoth.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // rdbSectionBySection
            // 
            this.rdbSectionBySection.Location = new System.Drawing.Point(331, 54);
            this.rdbSectionBySection.Name = "rdbSectionBySection";
            this.rdbSectionBySection.Size = new System.Drawing.Size(140, 18);
            this.rdbSectionBySection.TabIndex = 8;
            this.rdbSectionBySection.TabStop = false;
            this.rdbSectionBySection.Text = "<SectionBySection>";
            this.rdbSectionBySection.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkFrames
            // 
            this.chkFrames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFrames.Location = new System.Drawing.Point(173, 78);
            this.chkFrames.Name = "chkFrames";
            this.chkFrames.Size = new System.Drawing.Size(154, 18);
            this.chkFrames.TabIndex = 6;
            this.chkFrames.Text = "<Frames>";
            this.chkFrames.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkFreeForm
            // 
            this.chkFreeForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFreeForm.Location = new System.Drawing.Point(173, 54);
            this.chkFreeForm.Name = "chkFreeForm";
            this.chkFreeForm.Size = new System.Drawing.Size(154, 18);
            this.chkFreeForm.TabIndex = 5;
            this.chkFreeForm.Text = "<FreeForm>";
            this.chkFreeForm.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkFont
            // 
            this.chkFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkFont.Location = new System.Drawing.Point(173, 30);
            this.chkFont.Name = "chkFont";
            this.chkFont.Size = new System.Drawing.Size(154, 18);
            this.chkFont.TabIndex = 4;
            this.chkFont.Text = "<Font>";
            this.chkFont.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkForeground
            // 
            this.chkForeground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkForeground.Location = new System.Drawing.Point(15, 102);
            this.chkForeground.Name = "chkForeground";
            this.chkForeground.Size = new System.Drawing.Size(154, 18);
            this.chkForeground.TabIndex = 3;
            this.chkForeground.Text = "<Foreground>";
            this.chkForeground.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkBackground
            // 
            this.chkBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBackground.Location = new System.Drawing.Point(15, 78);
            this.chkBackground.Name = "chkBackground";
            this.chkBackground.Size = new System.Drawing.Size(154, 18);
            this.chkBackground.TabIndex = 2;
            this.chkBackground.Text = "<Background>";
            this.chkBackground.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkBorders
            // 
            this.chkBorders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBorders.Location = new System.Drawing.Point(15, 54);
            this.chkBorders.Name = "chkBorders";
            this.chkBorders.Size = new System.Drawing.Size(154, 18);
            this.chkBorders.TabIndex = 1;
            this.chkBorders.Text = "<Borders>";
            this.chkBorders.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkGraphs
            // 
            this.chkGraphs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGraphs.Location = new System.Drawing.Point(15, 30);
            this.chkGraphs.Name = "chkGraphs";
            this.chkGraphs.Size = new System.Drawing.Size(154, 18);
            this.chkGraphs.TabIndex = 0;
            this.chkGraphs.Text = "<Graphs>";
            this.chkGraphs.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // rdbOnePage
            // 
            this.rdbOnePage.Checked = true;
            this.rdbOnePage.Location = new System.Drawing.Point(331, 30);
            this.rdbOnePage.Name = "rdbOnePage";
            this.rdbOnePage.Size = new System.Drawing.Size(140, 18);
            this.rdbOnePage.TabIndex = 7;
            this.rdbOnePage.Text = "<OnePage>";
            this.rdbOnePage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chkDeleteExportFileIfExists
            // 
            this.chkDeleteExportFileIfExists.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDeleteExportFileIfExists.Location = new System.Drawing.Point(164, 137);
            this.chkDeleteExportFileIfExists.Name = "chkDeleteExportFileIfExists";
            this.chkDeleteExportFileIfExists.Size = new System.Drawing.Size(326, 18);
            this.chkDeleteExportFileIfExists.TabIndex = 4;
            this.chkDeleteExportFileIfExists.Text = "<DeleteExportFileIfExists>";
            this.chkDeleteExportFileIfExists.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // txtExportFolderPath
            // 
            this.txtExportFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExportFolderPath.BackColor = System.Drawing.Color.Transparent;
            this.txtExportFolderPath.Caption = "<ExportFolderPath>";
            this.txtExportFolderPath.CaptionWidth = 150;
            this.txtExportFolderPath.CommonDialogTitleRessourceKey = null;
            this.txtExportFolderPath.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SelectDirectory;
            this.txtExportFolderPath.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtExportFolderPath.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtExportFolderPath.InitialDirectory = null;
            this.txtExportFolderPath.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtExportFolderPath.Location = new System.Drawing.Point(10, 97);
            this.txtExportFolderPath.MaxLength = 32767;
            this.txtExportFolderPath.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtExportFolderPath.MultiLine = false;
            this.txtExportFolderPath.Name = "txtExportFolderPath";
            this.txtExportFolderPath.PasswordChar = '\0';
            this.txtExportFolderPath.SelectedText = "";
            this.txtExportFolderPath.SelectionLength = 0;
            this.txtExportFolderPath.SelectionStart = 0;
            this.txtExportFolderPath.Size = new System.Drawing.Size(480, 21);
            this.txtExportFolderPath.TabIndex = 3;
            // 
            // txtExportFileName
            // 
            this.txtExportFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExportFileName.BackColor = System.Drawing.Color.Transparent;
            this.txtExportFileName.Caption = "<ExportFileName>";
            this.txtExportFileName.CaptionWidth = 150;
            this.txtExportFileName.CommonDialogTitleRessourceKey = null;
            this.txtExportFileName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.txtExportFileName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtExportFileName.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtExportFileName.InitialDirectory = null;
            this.txtExportFileName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtExportFileName.Location = new System.Drawing.Point(10, 60);
            this.txtExportFileName.MaxLength = 32767;
            this.txtExportFileName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtExportFileName.MultiLine = false;
            this.txtExportFileName.Name = "txtExportFileName";
            this.txtExportFileName.PasswordChar = '\0';
            this.txtExportFileName.SelectedText = "";
            this.txtExportFileName.SelectionLength = 0;
            this.txtExportFileName.SelectionStart = 0;
            this.txtExportFileName.ShowEllipsisButton = false;
            this.txtExportFileName.Size = new System.Drawing.Size(480, 21);
            this.txtExportFileName.TabIndex = 2;
            // 
            // cbxExportFormat
            // 
            this.cbxExportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxExportFormat.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxExportFormat.ImageList = this.ilFileTypes;
            this.cbxExportFormat.Location = new System.Drawing.Point(252, 22);
            this.cbxExportFormat.Name = "cbxExportFormat";
            this.cbxExportFormat.Size = new System.Drawing.Size(197, 22);
            this.cbxExportFormat.TabIndex = 1;
            this.cbxExportFormat.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cbxExportFormat.SelectedItemChanged += new System.EventHandler(this.cbxExportFormat_SelectedItemChanged);
            // 
            // ilFileTypes
            // 
            this.ilFileTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFileTypes.ImageStream")));
            this.ilFileTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFileTypes.Images.SetKeyName(0, "Excel");
            this.ilFileTypes.Images.SetKeyName(1, "Htm");
            this.ilFileTypes.Images.SetKeyName(2, "Pdf");
            this.ilFileTypes.Images.SetKeyName(3, "Rtf");
            this.ilFileTypes.Images.SetKeyName(4, "Text");
            this.ilFileTypes.Images.SetKeyName(5, "Xml");
            // 
            // lblExportFormat
            // 
            this.lblExportFormat.AutoSize = true;
            this.lblExportFormat.Location = new System.Drawing.Point(10, 27);
            this.lblExportFormat.Name = "lblExportFormat";
            this.lblExportFormat.Size = new System.Drawing.Size(106, 13);
            this.lblExportFormat.TabIndex = 0;
            this.lblExportFormat.Text = "<Export Format>";
            // 
            // frmBusinessObjectsExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 673);
            this.Name = "frmBusinessObjectsExport";
            this.Text = "frmBusinessObjectsExport";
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
            this.tpExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxExport)).EndInit();
            this.gbxExport.ResumeLayout(false);
            this.gbxExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxHTMLOptions)).EndInit();
            this.gbxHTMLOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
