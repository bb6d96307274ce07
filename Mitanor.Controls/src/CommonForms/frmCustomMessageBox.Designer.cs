namespace Mitanor.Controls.CommonForms
{
    partial class frmCustomMessageBox
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Janus.Windows.EditControls.UIGroupBox uiBackground;
        private System.Windows.Forms.PictureBox picMessageIcon;
        private System.Windows.Forms.Label lblMessageText;
        private Janus.Windows.EditControls.UICheckBox chkStopMessage;

        /// <summary>
        /// Libera tutte le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomMessageBox));
            this.uiBackground = new Janus.Windows.EditControls.UIGroupBox();
            this.picMessageIcon = new System.Windows.Forms.PictureBox();
            this.lblMessageText = new System.Windows.Forms.Label();
            this.chkStopMessage = new Janus.Windows.EditControls.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessageIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(287, 82);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Visible = false;
            // 
            // btnAccept
            // 
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Location = new System.Drawing.Point(192, 82);
            this.btnAccept.TabIndex = 0;
            // 
            // uiBackground
            // 
            this.uiBackground.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Panel;
            this.uiBackground.Controls.Add(this.picMessageIcon);
            this.uiBackground.Controls.Add(this.lblMessageText);
            this.uiBackground.Controls.Add(this.chkStopMessage);
            this.uiBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiBackground.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiBackground.Location = new System.Drawing.Point(0, 0);
            this.uiBackground.Name = "uiBackground";
            this.uiBackground.Size = new System.Drawing.Size(380, 115);
            this.uiBackground.TabIndex = 1;
            this.uiBackground.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.OneNote2003;
            // 
            // picMessageIcon
            // 
            this.picMessageIcon.BackColor = System.Drawing.Color.Transparent;
            this.picMessageIcon.Location = new System.Drawing.Point(13, 10);
            this.picMessageIcon.Name = "picMessageIcon";
            this.picMessageIcon.Size = new System.Drawing.Size(32, 36);
            this.picMessageIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMessageIcon.TabIndex = 27;
            this.picMessageIcon.TabStop = false;
            // 
            // lblMessageText
            // 
            this.lblMessageText.AutoSize = true;
            this.lblMessageText.BackColor = System.Drawing.Color.Transparent;
            this.lblMessageText.Location = new System.Drawing.Point(55, 20);
            this.lblMessageText.Name = "lblMessageText";
            this.lblMessageText.Size = new System.Drawing.Size(103, 13);
            this.lblMessageText.TabIndex = 29;
            this.lblMessageText.Text = "<Message Text>";
            // 
            // chkStopMessage
            // 
            this.chkStopMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkStopMessage.BackColor = System.Drawing.Color.Transparent;
            this.chkStopMessage.Location = new System.Drawing.Point(55, 53);
            this.chkStopMessage.Name = "chkStopMessage";
            this.chkStopMessage.Size = new System.Drawing.Size(313, 16);
            this.chkStopMessage.TabIndex = 0;
            this.chkStopMessage.Text = "<StopMessage>";
            this.chkStopMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chkStopMessage.CheckedChanged += new System.EventHandler(this.chkStopMessage_CheckedChanged);
            // 
            // frmCustomMessageBox
            // 
            this.CancelButton = this.btnAccept;
            this.ClientSize = new System.Drawing.Size(380, 115);
            this.Controls.Add(this.uiBackground);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCustomMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "<Message Box Title>";
            this.Load += new System.EventHandler(this.frmCustomMessageBox_Load);
            this.Controls.SetChildIndex(this.uiBackground, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            this.uiBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessageIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
