namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
    public partial class PaseoUserConnection
    {
        #region Disposition du composant

        /// <summary> 
        /// Code généré par le Concepteur de composants
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur de composant

        /// <summary> 
        /// Méthode necessaire au support du designer - ne pas modifier 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPassword = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtLogin = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.Behavior = Mitanor.Controls.PaseoUserControls.FormulaBehavior.Password;
            this.txtPassword.Caption = "<Password>";
            this.txtPassword.CommonDialogTitleRessourceKey = null;
            this.txtPassword.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtPassword.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtPassword.InitialDirectory = null;
            this.txtPassword.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtPassword.Location = new System.Drawing.Point(0, 27);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtPassword.MultiLine = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '\0';
            this.txtPassword.SelectedText = "";
            this.txtPassword.SelectionLength = 0;
            this.txtPassword.SelectionStart = 0;
            this.txtPassword.ShowEllipsisButton = false;
            this.txtPassword.Size = new System.Drawing.Size(229, 21);
            this.txtPassword.TabIndex = 1;
            // 
            // txtLogin
            // 
            this.txtLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogin.BackColor = System.Drawing.Color.Transparent;
            this.txtLogin.Caption = "<Login>";
            this.txtLogin.CommonDialogTitleRessourceKey = null;
            this.txtLogin.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtLogin.EditBoxForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLogin.InitialDirectory = null;
            this.txtLogin.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtLogin.Location = new System.Drawing.Point(0, 0);
            this.txtLogin.MaxLength = 32767;
            this.txtLogin.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.PasswordChar = '\0';
            this.txtLogin.SelectedText = "";
            this.txtLogin.SelectionLength = 0;
            this.txtLogin.SelectionStart = 0;
            this.txtLogin.ShowEllipsisButton = false;
            this.txtLogin.Size = new System.Drawing.Size(229, 21);
            this.txtLogin.TabIndex = 0;
            // 
            // PaseoUserConnection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtLogin);
            this.Name = "PaseoUserConnection";
            this.Size = new System.Drawing.Size(229, 49);
            this.ResumeLayout(false);

        }

        #endregion

        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtPassword;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtLogin;
    }
}
