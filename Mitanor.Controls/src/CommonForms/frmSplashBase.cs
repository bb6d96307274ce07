/*
 * Base splash form that shows the product logo, name, version, edition and a web site link. The
 * constructor creates the resource manager, builds the controls and then collects values from the
 * registry and the application. Labels are filled only when the form loads, through the virtual
 * InitializeText, so calls to the Set methods made between construction and showing change what is
 * displayed. Subclasses add controls and override InitializeText, calling the base version first.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.RegistryOps;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Fenêtre de base de l'écran de démarrage du produit.
	/// </summary>
	public class frmSplashBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used both as the link's label text and as the link data.
		/// </summary>
		public const string MITANOR_WEB_SITE_URL = "www.product-vendor.example";

		/// <summary>
		/// Protected so subclasses can load their own resource texts; it exists before any subclass
		/// constructor body runs.
		/// </summary>
		protected PaseoRessourcesManager			resMgr;
		private System.Windows.Forms.PictureBox		picMitanor;
		private string								productName;
		private string								versionText;
		private string								editionText;
		/// <summary>
		/// Copied from the registry at construction; assigning through the property changes neither
		/// the logo nor the edition text.
		/// </summary>
		private PaseoEditions						productEdition;
		private PaseoSubEditions					productSubEdition;
		private System.Windows.Forms.Label			lblProduct;
		private System.Windows.Forms.Label			lblVersion;
		private System.Windows.Forms.LinkLabel		lnkMitanorWebSite;
		private System.Windows.Forms.Label			lblEdition;

		public PaseoEditions ProductEdition
		{
			get { return productEdition; }
			set { productEdition = value; }
		}

		public PaseoSubEditions ProductSubEdition
		{
			get { return productSubEdition; }
			set { productSubEdition = value; }
		}

		public frmSplashBase()
		{
			// Created before InitializeInformations, which reads resource strings through it.
			resMgr = new PaseoRessourcesManager();

			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			InitializeInformations();
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplashBase));
			this.picMitanor = new System.Windows.Forms.PictureBox();
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblEdition = new System.Windows.Forms.Label();
			this.lnkMitanorWebSite = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.picMitanor)).BeginInit();
			this.SuspendLayout();
			// 
			// picMitanor
			// 
			this.picMitanor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picMitanor.Image = ((System.Drawing.Image)(resources.GetObject("picMitanor.Image")));
			this.picMitanor.Location = new System.Drawing.Point(0, 0);
			this.picMitanor.Name = "picMitanor";
			this.picMitanor.Size = new System.Drawing.Size(474, 294);
			this.picMitanor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picMitanor.TabIndex = 1;
			this.picMitanor.TabStop = false;
			// 
			// lblProduct
			// 
			this.lblProduct.AutoSize = true;
			this.lblProduct.BackColor = System.Drawing.Color.White;
			this.lblProduct.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProduct.ForeColor = System.Drawing.Color.DarkGreen;
			this.lblProduct.Location = new System.Drawing.Point(10, 146);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(210, 31);
			this.lblProduct.TabIndex = 12;
			this.lblProduct.Text = "<Product Name>";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.BackColor = System.Drawing.Color.White;
			this.lblVersion.ForeColor = System.Drawing.Color.DarkGreen;
			this.lblVersion.Location = new System.Drawing.Point(16, 208);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(68, 13);
			this.lblVersion.TabIndex = 13;
			this.lblVersion.Text = "<Version>";
			// 
			// lblEdition
			// 
			this.lblEdition.AutoSize = true;
			this.lblEdition.BackColor = System.Drawing.Color.White;
			this.lblEdition.ForeColor = System.Drawing.Color.DarkGreen;
			this.lblEdition.Location = new System.Drawing.Point(16, 184);
			this.lblEdition.Name = "lblEdition";
			this.lblEdition.Size = new System.Drawing.Size(133, 13);
			this.lblEdition.TabIndex = 14;
			this.lblEdition.Text = "<Community edition>";
			this.lblEdition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lnkMitanorWebSite
			// 
			this.lnkMitanorWebSite.AutoSize = true;
			this.lnkMitanorWebSite.BackColor = System.Drawing.Color.White;
			this.lnkMitanorWebSite.LinkColor = System.Drawing.Color.Blue;
			this.lnkMitanorWebSite.Location = new System.Drawing.Point(253, 3);
			this.lnkMitanorWebSite.Name = "lnkMitanorWebSite";
			this.lnkMitanorWebSite.Size = new System.Drawing.Size(121, 13);
			this.lnkMitanorWebSite.TabIndex = 15;
			this.lnkMitanorWebSite.TabStop = true;
			this.lnkMitanorWebSite.Text = MITANOR_WEB_SITE_URL;
			this.lnkMitanorWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMitanorWebSite_LinkClicked);
			// 
			// frmSplashBase
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(474, 294);
			this.ControlBox = false;
			this.Controls.Add(this.lnkMitanorWebSite);
			this.Controls.Add(this.lblEdition);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.picMitanor);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(480, 300);
			this.Name = "frmSplashBase";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.picMitanor)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Initialize informations.
		/// </summary>
		private void InitializeInformations()
		{
			lnkMitanorWebSite.Text = MITANOR_WEB_SITE_URL;
			// One link covering the whole text, from index 0 to its length, carrying that text as
			// its data.
			lnkMitanorWebSite.Links.Add(0, lnkMitanorWebSite.Text.Length, lnkMitanorWebSite.Text);
			// Hidden until ShowWebSiteUrl is called.
			lnkMitanorWebSite.Visible = false;
			using (RegistryManager regManager = new RegistryManager())
			{
                // The key is built from both edition values, for example "Splash.Professional.X"
                // for the Professional edition with sub-edition X.
                string splashKeyName = string.Format("Splash.{0}.{1}", regManager.ProductEdition.ToString(), regManager.ProductSubEdition.ToString());
                Image newLogo = IconsToolbox.LoadImageFromGallery(splashKeyName);
                if (newLogo != null)
                {
                    picMitanor.Image = newLogo;
                }
                else
                {
                    // Falls back to the default splash image when no edition-specific image
                    // exists.
                    picMitanor.Image = IconsToolbox.LoadImageFromGallery("Splash.Default");         
                }
				// Every edition other than Professional gets the community text.
				switch (regManager.ProductEdition)
				{
					case PaseoEditions.Professional:
						editionText = resMgr.GetRessource("Commons.Info.ProfessionalEdition");
						break;
					case PaseoEditions.Community:
					default:
						editionText = resMgr.GetRessource("Commons.Info.CommunityEdition");
						break;
				}
				productEdition = regManager.ProductEdition;
				productSubEdition = regManager.ProductSubEdition;
			}
			productName = Application.ProductName;
			// The resource string is a format pattern whose {0} receives the application version.
			versionText = string.Format(resMgr.GetRessource("Commons.Info.Version"), Application.ProductVersion);
		}

		/// <summary>
		/// Hide the Web site url uri.
		/// </summary>
		public void HideWebSiteUrl()
		{
			lnkMitanorWebSite.Hide();
		}

		/// <summary>
		/// Treatment of initalize of texts.
		/// </summary>
		protected virtual void InitializeText()
		{
			// The only place these labels get their text, called from OnLoad.
			lblProduct.Text = productName;
			lblVersion.Text = versionText;
			lblEdition.Text = editionText;
		}

		/// <summary>
		/// Set the text for edition label.
		/// </summary>
		/// <param name="editionText">Text for the edition.</param>
		public void SetEditionText(string editionText)
		{
			this.editionText = editionText;
		}

		/// <summary>
		/// Set the product name.
		/// </summary>
		/// <param name="productName">The product name.</param>
		public void SetProductName(string productName)
		{
			this.productName = productName;
		}

		/// <summary>
		/// Définit la version du produit.
		/// </summary>
		/// <param name="versionText"></param>
		public void SetVersionText(string versionText)
		{
			this.versionText = versionText;
		}

		/// <summary>
		/// Show the Web site url.
		/// </summary>
		public void ShowWebSiteUrl()
		{
			lnkMitanorWebSite.Show();
		}

		/// <summary>
		/// Nettoyer les ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Adds nothing to the base disposal.
			base.Dispose ( disposing );
		}

		/// <summary>
		/// Routine de traitement au chargement initial de la form.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Keeps the docked, full-size picture behind all other controls, including those added
			// by subclasses, so the labels stay visible.
			picMitanor.SendToBack();
			InitializeText();
		}

		private void lnkMitanorWebSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the product web site.
			PaseoAssistance.OpenWebSite();
		}
	}
}
