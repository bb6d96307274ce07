/*
 * A dialog that asks for a password or key. The input is masked with '*' and limited to 512
 * characters. When the text box is validated, its text goes through CryptographyManager.GetMD5Hash
 * and the result, with its dashes removed, is kept for the Hash property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.MelnoRen.Cryptography;


namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// Formulaire pour saisir un mot de passe quelconque
    /// </summary>
    public class frmPasswordInput : frmSmoothBase
    {
        private System.ComponentModel.IContainer components;
        private Janus.Windows.GridEX.EditControls.EditBox txtKey;
        private System.Windows.Forms.Label lblInputKey;

        /// <summary>
        /// Holds an empty string until txtKey is validated. Each later validation replaces it, so
        /// the last text entered wins.
        /// </summary>
        private string hash;

        /// <summary>
        /// Renvoi le hash MD5 de la chaine
        /// </summary>
        public string Hash
        {
            get { return hash; }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe frmPasswordinput
        /// </summary>
        public frmPasswordInput()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            hash = string.Empty;
            txtKey.Focus();
            //Initialise les textes
            InitializeText();
        }

        /// <summary>
        /// This is wired to txtKey.Validated in InitializeComponent. It runs when focus leaves the
        /// box and validation succeeds, for example when a button is clicked.
        /// </summary>
        private void txtKey_Validated(object sender, System.EventArgs e)
        {
            // Generation du hash MD5
            hash = CryptographyManager.GetMD5Hash(txtKey.Text);
            // Suppression des '-'
            hash = hash.Replace("-", string.Empty);
        }

        /// <summary>
        /// Initialise les textes à afficher
        /// </summary>
        protected override void InitializeText()
        {
            // Called from the constructor after InitializeComponent, so the label already exists
            // when its text is set.
            this.Text = resMgr.GetRessource("Wrappers.Cryptography.InputKeyTitle");
            lblInputKey.Text = resMgr.GetRessource("Wrappers.Cryptography.EnterKey");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.lblInputKey = new System.Windows.Forms.Label();
			this.txtKey = new Janus.Windows.GridEX.EditControls.EditBox();
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
			this.uiBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// uiBackground
			// 
			this.uiBackground.Controls.Add(this.txtKey);
			this.uiBackground.Controls.Add(this.lblInputKey);
			this.uiBackground.Size = new System.Drawing.Size(442, 108);
			this.uiBackground.Controls.SetChildIndex(this.lblInputKey, 0);
			this.uiBackground.Controls.SetChildIndex(this.txtKey, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			// 
			// uiButtonsPanel
			// 
			this.uiButtonsPanel.Location = new System.Drawing.Point(0, 69);
			this.uiButtonsPanel.Size = new System.Drawing.Size(442, 39);
			// 
			// lblInputKey
			// 
			this.lblInputKey.AutoSize = true;
			this.lblInputKey.BackColor = System.Drawing.Color.Transparent;
			this.lblInputKey.Location = new System.Drawing.Point(3, 19);
			this.lblInputKey.Name = "lblInputKey";
			this.lblInputKey.Size = new System.Drawing.Size(210, 13);
			this.lblInputKey.TabIndex = 2;
			this.lblInputKey.Text = "<Please enter your password/key>";
			// 
			// txtKey
			// 
			this.txtKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtKey.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtKey.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtKey.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.txtKey.Location = new System.Drawing.Point(3, 38);
			this.txtKey.MaxLength = 512;
			this.txtKey.Name = "txtKey";
			this.txtKey.PasswordChar = '*';
			this.txtKey.Size = new System.Drawing.Size(434, 21);
			this.txtKey.TabIndex = 3;
			this.txtKey.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.txtKey.Validated += new System.EventHandler(this.txtKey_Validated);
			// 
			// frmPasswordInput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.ClientSize = new System.Drawing.Size(442, 108);
			this.Name = "frmPasswordInput";
			this.Text = "<Password / Key Input>";
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
			this.uiBackground.ResumeLayout(false);
			this.uiBackground.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
			this.ResumeLayout(false);

        }
    }
}
