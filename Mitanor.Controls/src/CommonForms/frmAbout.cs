using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Fenêtre de la boite About du produit.
	/// </summary>
	public class frmAbout : frmSplashBase
	{
		private string copyright;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox lblInfos;
		private System.Windows.Forms.GroupBox gbxLicense;
		private System.Windows.Forms.Label lblWarningLicense;
        private Janus.Windows.EditControls.UIButton btnOk;
        private System.Windows.Forms.Label lblLicenseInfo;
        private System.Windows.Forms.LinkLabel lnkUpdateCheck;
        private System.Windows.Forms.PictureBox picUpdate;

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lblInfos = new System.Windows.Forms.TextBox();
            this.gbxLicense = new System.Windows.Forms.GroupBox();
            this.lblLicenseInfo = new System.Windows.Forms.Label();
            this.lblWarningLicense = new System.Windows.Forms.Label();
            this.btnOk = new Janus.Windows.EditControls.UIButton();
            this.lnkUpdateCheck = new System.Windows.Forms.LinkLabel();
            this.picUpdate = new System.Windows.Forms.PictureBox();
            this.gbxLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInfos
            // 
            this.lblInfos.BackColor = System.Drawing.Color.White;
            this.lblInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblInfos.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblInfos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInfos.Enabled = false;
            this.lblInfos.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblInfos.Location = new System.Drawing.Point(0, 450);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.Size = new System.Drawing.Size(474, 14);
            this.lblInfos.TabIndex = 5;
            this.lblInfos.Text = "<Informations...>";
            // 
            // gbxLicense
            // 
            this.gbxLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxLicense.Controls.Add(this.lblLicenseInfo);
            this.gbxLicense.Location = new System.Drawing.Point(0, 243);
            this.gbxLicense.Name = "gbxLicense";
            this.gbxLicense.Size = new System.Drawing.Size(474, 73);
            this.gbxLicense.TabIndex = 10;
            this.gbxLicense.TabStop = false;
            this.gbxLicense.Text = "<License>";
            // 
            // lblLicenseInfo
            // 
            this.lblLicenseInfo.AutoSize = true;
            this.lblLicenseInfo.Location = new System.Drawing.Point(118, 28);
            this.lblLicenseInfo.Name = "lblLicenseInfo";
            this.lblLicenseInfo.Size = new System.Drawing.Size(94, 13);
            this.lblLicenseInfo.TabIndex = 0;
            this.lblLicenseInfo.Text = "<License Info>";
            // 
            // lblWarningLicense
            // 
            this.lblWarningLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarningLicense.BackColor = System.Drawing.Color.Transparent;
            this.lblWarningLicense.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblWarningLicense.Location = new System.Drawing.Point(10, 330);
            this.lblWarningLicense.Name = "lblWarningLicense";
            this.lblWarningLicense.Size = new System.Drawing.Size(454, 100);
            this.lblWarningLicense.TabIndex = 15;
            this.lblWarningLicense.Text = "<LicenseWarningText>";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.FlatBorderColor = System.Drawing.Color.Black;
            this.btnOk.HighlightActiveButton = false;
            this.btnOk.Location = new System.Drawing.Point(367, 438);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(104, 24);
            this.btnOk.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnOk.StateStyles.HotFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "<Ok>";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // lnkUpdateCheck
            // 
            this.lnkUpdateCheck.AutoSize = true;
            this.lnkUpdateCheck.BackColor = System.Drawing.Color.White;
            this.lnkUpdateCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkUpdateCheck.LinkColor = System.Drawing.Color.Blue;
            this.lnkUpdateCheck.Location = new System.Drawing.Point(38, 329);
            this.lnkUpdateCheck.Name = "lnkUpdateCheck";
            this.lnkUpdateCheck.Size = new System.Drawing.Size(105, 13);
            this.lnkUpdateCheck.TabIndex = 17;
            this.lnkUpdateCheck.TabStop = true;
            this.lnkUpdateCheck.Text = "<Update Check>";
            this.lnkUpdateCheck.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUpdateCheck_LinkClicked);
            // 
            // picUpdate
            // 
            this.picUpdate.Image = ((System.Drawing.Image)(resources.GetObject("picUpdate.Image")));
            this.picUpdate.Location = new System.Drawing.Point(16, 327);
            this.picUpdate.Name = "picUpdate";
            this.picUpdate.Size = new System.Drawing.Size(16, 16);
            this.picUpdate.TabIndex = 18;
            this.picUpdate.TabStop = false;
            // 
            // frmAbout
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(474, 464);
            this.Controls.Add(this.picUpdate);
            this.Controls.Add(this.lnkUpdateCheck);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbxLicense);
            this.Controls.Add(this.lblWarningLicense);
            this.Controls.Add(this.lblInfos);
            this.Name = "frmAbout";
            this.TopMost = false;
            this.Controls.SetChildIndex(this.lblInfos, 0);
            this.Controls.SetChildIndex(this.lblWarningLicense, 0);
            this.Controls.SetChildIndex(this.gbxLicense, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.lnkUpdateCheck, 0);
            this.Controls.SetChildIndex(this.picUpdate, 0);
            this.gbxLicense.ResumeLayout(false);
            this.gbxLicense.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Constructor initial de la fenêtre.
		/// </summary>
		public frmAbout()
		{
			InitializeComponent();
			// Pressing Escape activates btnOk.
			this.CancelButton = btnOk;
			// Replaces the application product name that the base constructor stored with a
			// display name taken from the resources.
			SetProductName(resMgr.GetRessource("ScenarioDesigner.Application.DisplayName"));
			// The base hides the web site link by default; the About box shows it again.
			ShowWebSiteUrl();

			Assembly execAssembly = Assembly.GetExecutingAssembly();
			object[] arrCopyright = execAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);
			if (arrCopyright[0] is AssemblyCopyrightAttribute)
			{
				AssemblyCopyrightAttribute attrCopyright = (AssemblyCopyrightAttribute) arrCopyright[0];
				copyright = attrCopyright.Copyright;
			}
		}

		/// <summary>
		/// Set copyright's text.
		/// </summary>
		/// <param name="copyright"></param>
		public void SetCopyright(string copyright)
		{
			// Takes effect only if called before the form loads, because the label is filled in
			// InitializeText.
			this.copyright = copyright;
		}

		/// <summary>
		/// Treatment of initalize of texts.
		/// </summary>
		protected override void InitializeText()
		{
			// Fills the product, version and edition labels before the About-specific texts.
			base.InitializeText();

			// information.
			lblInfos.Text = string.Format(" {0}", copyright);

			// buttons
			btnOk.Text = resMgr.GetRessource("Controls.ExceptionBox.Accept");

			// licence
			this.gbxLicense.Text = resMgr.GetRessource("ScenarioDesigner.ConcededLicense");
			this.lblWarningLicense.Text = resMgr.GetRessource("ScenarioDesigner.LicenseWarning");
			// The warning text is loaded but the label stays hidden each time the texts are
			// initialised.
			this.lblWarningLicense.Visible = false;
			this.lblLicenseInfo.Text = resMgr.GetRessource("ScenarioDesigner.License.Infos");
			this.lnkUpdateCheck.Text = resMgr.GetRessource("ScenarioDesigner.Menus.UpdateCheck");
		}

		/// <summary>
		/// Clean used ressources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lnkUpdateCheck_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the update check.
			PaseoAssistance.OpenUpdateCheck();
		}
	}
}
