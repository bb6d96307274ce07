/*
 * Splash-style prompt that shows an unavailability message and asks whether to open the components
 * download page. Yes opens the page and closes the form, and No simply closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.MelnoRen.ToolBox;
namespace Mitanor.Controls.CommonForms
{
    public class frmDownloadPage : frmSplashBase
    {
        private Janus.Windows.EditControls.UIButton btnNo;
        private Janus.Windows.EditControls.UIButton btnYes;
        private IContainer components;

        /// <summary>
        /// With no argument, the message shown is the localized "Controls.UnavailableWrapper" text.
        /// </summary>
        public frmDownloadPage() : this(Mitanor.MelnoRen.Ressources.PaseoRessourcesManager.GetLocalizedText("Controls.UnavailableWrapper")) { }

        public frmDownloadPage(string unavailableMessage)
        {
            InitializeComponent();
            SetProductName(resMgr.GetRessource("ScenarioDesigner.Application.DisplayName"));
            SetVersionText(resMgr.GetRessource("Controls.AccessDownloadPage"));         
            SetEditionText(unavailableMessage);
        }

        /// <summary>
        /// Runs the base text setup first, then replaces the designer placeholders on both buttons
        /// with localized Yes/No text.
        /// </summary>
        protected override void InitializeText()
        {
            base.InitializeText();
            btnNo.Text = resMgr.GetRessource("Common.Info.No");             
            btnYes.Text = resMgr.GetRessource("Common.Info.Yes");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Events

        private void btnNo_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The page is opened before closing, so the form stays open while that call runs.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            PaseoAssistance.OpenComponentsDownloadPage();
            Close();
        }
                     
        #endregion



        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadPage));
            this.btnNo = new Janus.Windows.EditControls.UIButton();
            this.btnYes = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNo.HighlightActiveButton = false;
            this.btnNo.Icon = ((System.Drawing.Icon)(resources.GetObject("btnNo.Icon")));
            this.btnNo.Location = new System.Drawing.Point(256, 261);
            this.btnNo.Name = "btnNo";
            this.btnNo.ShowFocusRectangle = false;
            this.btnNo.Size = new System.Drawing.Size(104, 26);
            this.btnNo.TabIndex = 15;
            this.btnNo.Text = "<No>";
            this.btnNo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // btnYes
            // 
            this.btnYes.HighlightActiveButton = false;
            this.btnYes.Icon = ((System.Drawing.Icon)(resources.GetObject("btnYes.Icon")));
            this.btnYes.Location = new System.Drawing.Point(146, 261);
            this.btnYes.Name = "btnYes";
            this.btnYes.ShowFocusRectangle = false;
            this.btnYes.Size = new System.Drawing.Size(104, 26);
            this.btnYes.TabIndex = 16;
            this.btnYes.Text = "<Yes>";
            this.btnYes.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // frmDownloadPage
            // 
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(474, 294);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Name = "frmDownloadPage";
            this.Opacity = 0.95;
            this.Controls.SetChildIndex(this.btnNo, 0);
            this.Controls.SetChildIndex(this.btnYes, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
