namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
    public partial class PaseoServerConnection
    {
        #region designer code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPort = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.txtHostname = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.SuspendLayout();
            // 
            // txtPort
            // 
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPort.BackColor = System.Drawing.Color.Transparent;
            this.txtPort.Caption = "<Port>";
            this.txtPort.CommonDialogTitleRessourceKey = null;
            this.txtPort.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtPort.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtPort.InitialDirectory = null;
            this.txtPort.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtPort.Location = new System.Drawing.Point(0, 27);
            this.txtPort.MaxLength = 32767;
            this.txtPort.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtPort.MultiLine = false;
            this.txtPort.Name = "txtPort";
            this.txtPort.PasswordChar = '\0';
            this.txtPort.SelectedText = "";
            this.txtPort.SelectionLength = 0;
            this.txtPort.SelectionStart = 0;
            this.txtPort.ShowEllipsisButton = false;
            this.txtPort.Size = new System.Drawing.Size(254, 21);
            this.txtPort.TabIndex = 1;
            // 
            // txtHostname
            // 
            this.txtHostname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHostname.BackColor = System.Drawing.Color.Transparent;
            this.txtHostname.Caption = "<Hostname>";
            this.txtHostname.CommonDialogTitleRessourceKey = null;
            this.txtHostname.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtHostname.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtHostname.InitialDirectory = null;
            this.txtHostname.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtHostname.Location = new System.Drawing.Point(0, 0);
            this.txtHostname.MaxLength = 32767;
            this.txtHostname.MinimumSize = new System.Drawing.Size(25, 21);
            this.txtHostname.MultiLine = false;
            this.txtHostname.Name = "txtHostname";
            this.txtHostname.PasswordChar = '\0';
            this.txtHostname.SelectedText = "";
            this.txtHostname.SelectionLength = 0;
            this.txtHostname.SelectionStart = 0;
            this.txtHostname.ShowEllipsisButton = false;
            this.txtHostname.Size = new System.Drawing.Size(254, 21);
            this.txtHostname.TabIndex = 0;
            // 
            // PaseoServerConnection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.txtHostname);
            this.Name = "PaseoServerConnection";
            this.Size = new System.Drawing.Size(254, 50);
            this.ResumeLayout(false);

        }

        #endregion

        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtHostname;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtPort;
        #endregion
    }
}
