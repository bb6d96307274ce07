/*
 * Asks whether to save one or more scenarios before closing them. The constructor lists each
 * scenario as a node in a tree view and picks a single or plural prompt by how many there are. The
 * three buttons give three results: Accept returns Yes and stores the checked IDs in
 * SelectedScenariosIDs, the button labelled No returns No, and the Apply button labelled Cancel
 * returns Cancel. Callers should read SelectedScenariosIDs only after a Yes result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.CommonForms
{
    public class frmCloseScenario : frmSmoothBase
    {
        /// <summary>
        /// Its Length picks the wording in both LoadList and InitializeText, so the button texts
        /// and the prompt agree.
        /// </summary>
        private Scenario[] scenarios;
        /// <summary>
        /// InitializeText copies this text into lblQuestion.
        /// </summary>
        private string invite;
        private List<System.Guid> selectedScenariosIDs = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.TreeView tvScenarios;
        private System.Windows.Forms.ImageList ilClose;

        /// <summary>
        /// This stays null until Accept runs.
        /// </summary>
        public List<System.Guid> SelectedScenariosIDs
        {
            get { return selectedScenariosIDs; }
            set { selectedScenariosIDs = value; }
        }

        public frmCloseScenario(params Scenario[] scenarios)
        {
            InitializeComponent();
            this.scenarios = scenarios;
            // InitializeComponent must run first because LoadList fills tvScenarios, which it
            // creates.
            LoadList();
        }

        /// <summary>
        /// The chained constructor runs LoadList first, so this assignment replaces the default
        /// question chosen there.
        /// </summary>
        public frmCloseScenario(string invite, params Scenario[] scenarios) : this(scenarios)
        {
            this.invite = invite;
        }

        private void LoadList()
        {
            // Clearing first means a second call rebuilds the list instead of adding duplicate
            // nodes.
            this.tvScenarios.Nodes.Clear();

            TreeNode node;

            foreach (Scenario scenario in scenarios)
            {
                node = new TreeNode(scenario.Name);
                // Accept casts Tag back to Guid, so Tag must hold the InstanceID.
                node.Tag = scenario.InstanceID;
                // Each node starts checked. With a single scenario no checkboxes are shown, so
                // this flag alone makes Accept return that scenario.
                node.Checked = true;
                this.tvScenarios.Nodes.Add(node);
            }

            // Without a custom sorter, Sort orders nodes by their text, so Accept returns IDs in
            // name order, not in the order of the array.
            this.tvScenarios.Sort();


            ShowApplyButton();
            // The Apply button is relabelled as Cancel, so Escape ends the dialog as Cancel rather
            // than as "No".
            this.SetCancelButton(CommonButton.Apply);
            // An empty array takes the plural prompt and shows an empty list.
            if (scenarios.Length == 1)
            {
                // The scenario name fills the placeholder in the resource string, giving a prompt
                // that names the one scenario being closed.
                invite = string.Format(resMgr.GetRessource("ScenarioDesigner.Questions.SaveScenarioBeforeClose"), scenarios[0].Name);
            }
            else
            {
                invite = resMgr.GetRessource("ScenarioDesigner.Questions.SaveScenariosBeforeClose");
                // Checkboxes appear only with zero or several scenarios, so users can choose which
                // ones to save.
                this.tvScenarios.CheckBoxes = true;
            }
        }

        /// <summary>
        /// Apply plays the Cancel role: it closes with DialogResult.Cancel and leaves
        /// SelectedScenariosIDs untouched.
        /// </summary>
        public override void Apply()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The Cancel button is labelled "No", meaning close without saving, so it returns
        /// DialogResult.No.
        /// </summary>
        public override void Cancel()
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// The list is rebuilt on each call and holds the checked IDs in sorted display order. It
        /// may be empty if the user unticks everything.
        /// </summary>
        public override void Accept()
        {
            this.selectedScenariosIDs = new List<Guid>();
            foreach (TreeNode node in this.tvScenarios.Nodes)
            {
                if (node.Checked)
                {
                    this.selectedScenariosIDs.Add((Guid)(node.Tag));
                }
            }
            // Yes means save, even when the list of checked IDs is empty.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        protected override void InitializeText()
        {
            base.InitializeText();
            this.AcceptButtonText = resMgr.GetRessource("ScenarioDesigner.Menus.Save");
            // The leading "&" makes the first letter of the No text the button's Alt key.
            this.CancelButtonText = string.Format("&{0}", resMgr.GetRessource("Common.Info.No"));
            this.ApplyButtonText = resMgr.GetRessource("ScenarioDesigner.Buttons.Cancel");
            if (scenarios.Length == 1)
            {
                // The format puts "&" before Yes, so a single-scenario dialog shows Yes and No
                // instead of Save and No.
                this.AcceptButtonText = string.Format("{1}{0}", resMgr.GetRessource("Common.Info.Yes"), "&");
            }
            this.lblQuestion.Text = this.invite;
            // The window title is the application's product name, not the form name.
            this.Text = Application.ProductName;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns ilClose, so disposing it also releases the image list.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The question label sits at the top, the tree view is anchored on all four sides so it
        /// resizes with the form, and the buttons panel starts at y 234. Every node uses image 0
        /// from ilClose.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCloseScenario));
            this.lblQuestion = new System.Windows.Forms.Label();
            this.tvScenarios = new System.Windows.Forms.TreeView();
            this.ilClose = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.Add(this.tvScenarios);
            this.uiBackground.Controls.Add(this.lblQuestion);
            this.uiBackground.Size = new System.Drawing.Size(442, 273);
            this.uiBackground.Controls.SetChildIndex(this.lblQuestion, 0);
            this.uiBackground.Controls.SetChildIndex(this.tvScenarios, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 234);
            this.uiButtonsPanel.Size = new System.Drawing.Size(442, 39);
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.BackColor = System.Drawing.Color.Transparent;
            this.lblQuestion.Location = new System.Drawing.Point(0, 9);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(167, 13);
            this.lblQuestion.TabIndex = 0;
            this.lblQuestion.Text = "<Want do you want to do?>";
            // 
            // tvScenarios
            // 
            this.tvScenarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvScenarios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvScenarios.CausesValidation = false;
            this.tvScenarios.FullRowSelect = true;
            this.tvScenarios.ImageIndex = 0;
            this.tvScenarios.ImageList = this.ilClose;
            this.tvScenarios.Location = new System.Drawing.Point(3, 30);
            this.tvScenarios.Name = "tvScenarios";
            this.tvScenarios.SelectedImageIndex = 0;
            this.tvScenarios.ShowLines = false;
            this.tvScenarios.ShowRootLines = false;
            this.tvScenarios.Size = new System.Drawing.Size(435, 198);
            this.tvScenarios.TabIndex = 1;
            // 
            // ilClose
            // 
            this.ilClose.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilClose.ImageStream")));
            this.ilClose.TransparentColor = System.Drawing.Color.Transparent;
            this.ilClose.Images.SetKeyName(0, "Paseo");
            // 
            // frmCloseScenario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(442, 273);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(294, 160);
            this.Name = "frmCloseScenario";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            this.uiBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
