/*
 * Base dialog that gives derived forms a full-size background panel and a bottom panel with
 * Accept, Apply and Cancel buttons, Apply being hidden at start. The constructor localizes the
 * button texts, and the Load handler calls the overridable InitializeText so derived forms set
 * their own labels once their controls exist. Each button click calls a virtual method, Accept,
 * Apply or Cancel, that derived forms override and chain to. HideApplyButton, ShowApplyButton and
 * ShowButtons re-lay the visible buttons right to left from the panel's right edge, leaving 6
 * pixels between neighbours.
 */
namespace Mitanor.Controls.CommonForms
{
    using System;
    using System.Collections.Generic;
    public class frmSmoothBase : frmLocalizedBase
    {
        /// <summary>
        /// Y position given to buttons that HideApplyButton and ShowApplyButton move inside the
        /// buttons panel.
        /// </summary>
        private const int LOCATION_HEIGHT = 6;

        /// <summary>
        /// Gap in pixels between the panel's right edge and the rightmost button, and between
        /// neighbouring buttons; ShowButtons also uses it as the Y position.
        /// </summary>
        private const int LOCATION_OFFSET = 6;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmSmoothBase()
        {
            this.InitializeComponent();
            // Name is still the value set by this class's InitializeComponent here; a derived
            // constructor runs afterwards and can reset Text.
            this.Text = this.Name;
            this.btnAccept.Text = this.resMgr.GetRessource("ScenarioDesigner.Buttons.Accept");
            this.btnApply.Text = this.resMgr.GetRessource("SecurityManager.Buttons.Apply");
            this.btnCancel.Text = this.resMgr.GetRessource("ScenarioDesigner.Buttons.Cancel");
        }

        #region Buttons methods

        /// <summary>
        /// Appeler sur l'évenement btnApply, mettre le code du bouton APPLY dans l'évènement et appeler la méthode de base MyBase.Apply
        /// </summary>
        public virtual void Apply()
        {
            // DialogResult None keeps a modal dialog open, so Apply does not close the form.
            this.DialogResult = System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// Masque le bouton APPLY du frmSmoothBase et met la largeur du bouton ACCEPT 
        /// </summary>
        public void HideApplyButton()
        {
            this.btnApply.Visible = false;
            // Example with a 505-pixel client width and 88-pixel buttons: Cancel goes to X = 505 -
            // 88 - 6 = 411 and Accept to 411 - 88 - 6 = 317, both at Y = 6.
            int panelWidth = this.uiButtonsPanel.ClientSize.Width;
            this.btnCancel.Location = new System.Drawing.Point(panelWidth - this.btnCancel.Width - LOCATION_OFFSET, LOCATION_HEIGHT);
            this.btnAccept.Location = new System.Drawing.Point(this.btnCancel.Location.X - this.btnAccept.Width - LOCATION_OFFSET, LOCATION_HEIGHT);
        }

        /// <summary>
        /// Affiche le bouton APPLY
        /// </summary>
        public void ShowApplyButton()
        {
            this.btnApply.Visible = true;
            int panelWidth = this.uiButtonsPanel.ClientSize.Width;
            // With the same widths, Apply takes the rightmost slot at 411, Cancel moves to 317 and
            // Accept to 223, so the order from the right is Apply, Cancel, Accept.
            this.btnApply.Location = new System.Drawing.Point(panelWidth - this.btnApply.Width - LOCATION_OFFSET, LOCATION_HEIGHT);
            this.btnCancel.Location = new System.Drawing.Point(this.btnApply.Location.X - this.btnCancel.Width - LOCATION_OFFSET, LOCATION_HEIGHT);
            this.btnAccept.Location = new System.Drawing.Point(this.btnCancel.Location.X - this.btnAccept.Width - LOCATION_OFFSET, LOCATION_HEIGHT);
        }

        /// <summary>
        /// Afficher seulement les boutons indiqués
        /// </summary>
        protected void ShowButtons(bool showAccept, bool showCancel, bool showApply)
        {
            // The loop below places only the buttons whose show flag is set.
            int totalWidth, buttonsTotalWidth;
            System.Drawing.Size panelSize = this.uiButtonsPanel.ClientSize;
            totalWidth = panelSize.Width;
            // buttonsTotalWidth is the running right edge; each placed button moves it to that
            // button's own left side.
            buttonsTotalWidth = totalWidth;
            this.btnAccept.Visible = showAccept;
            this.btnApply.Visible = showApply;
            this.btnCancel.Visible = showCancel;

            // The list order fixes the placement from the right: Apply first, then Cancel, then
            // Accept.
            List<Janus.Windows.EditControls.UIButton> buttonsList = new List<Janus.Windows.EditControls.UIButton>(new Janus.Windows.EditControls.UIButton[] { this.btnApply, this.btnCancel, this.btnAccept });

            foreach (Janus.Windows.EditControls.UIButton button in buttonsList)
            {
                // Hidden buttons are skipped and take no space; for example, with Apply hidden on
                // a 505-pixel panel, Cancel lands at 411 and Accept at 317.
                if ((button == this.btnApply && showApply) || (button == this.btnCancel && showCancel) || (button == this.btnAccept && showAccept))
                {
                    button.Location = new System.Drawing.Point(buttonsTotalWidth - LOCATION_OFFSET - button.Width, LOCATION_OFFSET);
                    buttonsTotalWidth = button.Left;
                }
            }
        }

        /// <summary>
        /// Définir le bouton qui sera exécuté lorsque l'utilisateur presse la touche ENTRER
        /// </summary>
        public void SetAcceptButton(CommonButton button)
        {
            // The form clicks AcceptButton when Enter is pressed; any value outside the three
            // named cases falls back to btnAccept.
            switch (button)
            {
                case CommonButton.Accept:
                    this.AcceptButton = this.btnAccept;
                    break;
                case CommonButton.Apply:
                    this.AcceptButton = this.btnApply;
                    break;
                case CommonButton.Cancel:
                    this.AcceptButton = this.btnCancel;
                    break;
                // Default to Accept button
                default:
                    this.AcceptButton = this.btnAccept;
                    break;
            }
        }

        /// <summary>
        /// Définir le bouton qui sera exécuté lorsque l'utilisateur presse la touche ESCAPE
        /// </summary>
        public void SetCancelButton(CommonButton button)
        {
            // The same rule holds for Escape; unknown values fall back to btnCancel, which the
            // designer code also sets.
            switch (button)
            {
                case CommonButton.Accept:
                    this.CancelButton = this.btnAccept;
                    break;
                case CommonButton.Apply:
                    this.CancelButton = this.btnApply;
                    break;
                case CommonButton.Cancel:
                    this.CancelButton = this.btnCancel;
                    break;
                // Default to Cancel button
                default:
                    this.CancelButton = this.btnCancel;
                    break;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The click handlers forward to the virtual methods, so derived forms change behaviour by
        /// overriding Accept, Apply or Cancel rather than by handling the click.
        /// </summary>
        private void btnAccept_Click(System.Object sender, System.EventArgs e)
        {
            this.Accept();
        }

        private void btnApply_Click(System.Object sender, System.EventArgs e)
        {
            this.Apply();
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Cancel();
        }

        private void frmSmoothBase_Load(System.Object sender, System.EventArgs e)
        {
            // Runs on Load, after every constructor in the chain, so a derived InitializeText can
            // use the controls created by its own InitializeComponent.
            this.InitializeText();
        }

        #endregion

        #region Properties

        /// <summary>
        /// These pass-through properties let derived and calling code enable or relabel the
        /// buttons, which themselves stay private.
        /// </summary>
        public bool AcceptButtonEnabled
        {
            get { return btnAccept.Enabled; }
            set { btnAccept.Enabled = value; }
        }

        public string AcceptButtonText
        {
            get { return btnAccept.Text; }
            set { btnAccept.Text = value; }
        }

        public bool ApplyButtonEnabled
        {
            get { return btnApply.Enabled; }
            set { btnApply.Enabled = value; }
        }

        public string ApplyButtonText
        {
            get { return btnApply.Text; }
            set { btnApply.Text = value; }
        }

        public bool CancelButtonEnabled
        {
            get { return btnCancel.Enabled; }
            set { btnCancel.Enabled = value; }
        }

        public string CancelButtonText
        {
            get { return btnCancel.Text; }
            set { btnCancel.Text = value; }
        }

        #endregion


        #region Control handling

        /// <summary>
        /// Protected so derived forms can add controls to uiBackground and resize or move
        /// uiButtonsPanel in their own designer code, as frmChooseEngine does.
        /// </summary>
        protected Janus.Windows.EditControls.UIGroupBox uiBackground;

        protected Janus.Windows.EditControls.UIGroupBox uiButtonsPanel;

        private Janus.Windows.EditControls.UIButton btnCancel;

        private Janus.Windows.EditControls.UIButton btnAccept;

        private Janus.Windows.EditControls.UIButton btnApply;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSmoothBase));
            this.uiBackground = new Janus.Windows.EditControls.UIGroupBox();
            this.uiButtonsPanel = new Janus.Windows.EditControls.UIGroupBox();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnApply = new Janus.Windows.EditControls.UIButton();
            this.btnAccept = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            this.uiButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            //
            //uiBackground
            //
            this.uiBackground.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.SolidAlphaGradient;
            this.uiBackground.Controls.Add(this.uiButtonsPanel);
            this.uiBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiBackground.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiBackground.Location = new System.Drawing.Point(0, 0);
            this.uiBackground.Name = "uiBackground";
            this.uiBackground.Size = new System.Drawing.Size(505, 437);
            this.uiBackground.TabIndex = 21;
            this.uiBackground.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            //
            //uiButtonsPanel
            //
            this.uiButtonsPanel.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonsPanel.Controls.Add(this.btnCancel);
            this.uiButtonsPanel.Controls.Add(this.btnApply);
            this.uiButtonsPanel.Controls.Add(this.btnAccept);
            this.uiButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiButtonsPanel.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 398);
            this.uiButtonsPanel.Name = "uiButtonsPanel";
            this.uiButtonsPanel.Size = new System.Drawing.Size(505, 39);
            this.uiButtonsPanel.TabIndex = 1;
            this.uiButtonsPanel.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            //
            //btnCancel
            //
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.HighlightActiveButton = false;
            this.btnCancel.Icon = ((System.Drawing.Icon)(resources.GetObject("btnCancel.Icon")));
            this.btnCancel.Location = new System.Drawing.Point(413, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Annuler";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //btnApply
            //
            this.btnApply.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnApply.HighlightActiveButton = false;
            this.btnApply.Icon = ((System.Drawing.Icon)(resources.GetObject("btnApply.Icon")));
            this.btnApply.Location = new System.Drawing.Point(225, 7);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(88, 28);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "&Appliquer";
            this.btnApply.Visible = false;
            this.btnApply.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            //
            //btnAccept
            //
            this.btnAccept.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAccept.HighlightActiveButton = false;
            this.btnAccept.Icon = ((System.Drawing.Icon)(resources.GetObject("btnAccept.Icon")));
            this.btnAccept.Location = new System.Drawing.Point(319, 7);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(88, 28);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "&Valider";
            this.btnAccept.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            //
            //frmSmoothBase
            //
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 13.0f);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(505, 437);
            this.Controls.Add(this.uiBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSmoothBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmSmoothBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            this.uiButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }

}
