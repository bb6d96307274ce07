namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    partial class frmRename 
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblIn;
        private System.Windows.Forms.Label lblOldName;
        private System.Windows.Forms.Label lblRename;
        private Janus.Windows.GridEX.EditControls.EditBox txtNewName;


        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIn = new System.Windows.Forms.Label();
            this.lblOldName = new System.Windows.Forms.Label();
            this.lblRename = new System.Windows.Forms.Label();
            this.txtNewName = new Janus.Windows.GridEX.EditControls.EditBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.Add(this.lblIn);
            this.uiBackground.Controls.Add(this.lblOldName);
            this.uiBackground.Controls.Add(this.lblRename);
            this.uiBackground.Controls.Add(this.txtNewName);
            this.uiBackground.Size = new System.Drawing.Size(379, 128);
            this.uiBackground.Controls.SetChildIndex(this.txtNewName, 0);
            this.uiBackground.Controls.SetChildIndex(this.lblRename, 0);
            this.uiBackground.Controls.SetChildIndex(this.lblOldName, 0);
            this.uiBackground.Controls.SetChildIndex(this.lblIn, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 89);
            this.uiButtonsPanel.Size = new System.Drawing.Size(379, 39);
            // 
            // lblIn
            // 
            this.lblIn.AutoSize = true;
            this.lblIn.BackColor = System.Drawing.Color.Transparent;
            this.lblIn.Location = new System.Drawing.Point(7, 63);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(48, 13);
            this.lblIn.TabIndex = 28;
            this.lblIn.Text = "<En :>";
            // 
            // lblOldName
            // 
            this.lblOldName.AutoSize = true;
            this.lblOldName.BackColor = System.Drawing.Color.Transparent;
            this.lblOldName.Location = new System.Drawing.Point(17, 27);
            this.lblOldName.Name = "lblOldName";
            this.lblOldName.Size = new System.Drawing.Size(81, 13);
            this.lblOldName.TabIndex = 27;
            this.lblOldName.Text = "<Old Name>";
            // 
            // lblRename
            // 
            this.lblRename.AutoSize = true;
            this.lblRename.BackColor = System.Drawing.Color.Transparent;
            this.lblRename.Location = new System.Drawing.Point(7, 5);
            this.lblRename.Name = "lblRename";
            this.lblRename.Size = new System.Drawing.Size(97, 13);
            this.lblRename.TabIndex = 26;
            this.lblRename.Text = "<Renommer :>";
            // 
            // txtNewName
            // 
            this.txtNewName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtNewName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtNewName.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.txtNewName.Location = new System.Drawing.Point(69, 61);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new System.Drawing.Size(306, 21);
            this.txtNewName.TabIndex = 0;
            this.txtNewName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtNewName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.txtNewName.TextChanged += new System.EventHandler(this.txtNewName_TextChanged);
            // 
            // frmRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(379, 128);
            this.Name = "frmRename";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmRename_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            this.uiBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
