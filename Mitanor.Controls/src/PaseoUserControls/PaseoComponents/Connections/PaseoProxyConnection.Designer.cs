namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
    public partial class PaseoProxyConnection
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
            this.uctServerConnection = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoServerConnection();
            this.uctUserConnection = new Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections.PaseoUserConnection();
            this.cbxProxyType = new Janus.Windows.EditControls.UIComboBox();
            this.SuspendLayout();
            // 
            // uctServerConnection
            // 
            this.uctServerConnection.BackColor = System.Drawing.Color.Transparent;
            this.uctServerConnection.Hostname = "";
            this.uctServerConnection.Location = new System.Drawing.Point(0, 0);
            this.uctServerConnection.Name = "uctServerConnection";
            this.uctServerConnection.Port = "";
            this.uctServerConnection.Size = new System.Drawing.Size(212, 50);
            this.uctServerConnection.TabIndex = 0;
            // 
            // uctUserConnection
            // 
            this.uctUserConnection.BackColor = System.Drawing.Color.Transparent;
            this.uctUserConnection.Location = new System.Drawing.Point(0, 54);
            this.uctUserConnection.Login = "";
            this.uctUserConnection.Name = "uctUserConnection";
            this.uctUserConnection.Password = "";
            this.uctUserConnection.Size = new System.Drawing.Size(212, 51);
            this.uctUserConnection.TabIndex = 1;
            // 
            // cbxProxyType
            // 
            this.cbxProxyType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cbxProxyType.Location = new System.Drawing.Point(0, 108);
            this.cbxProxyType.Name = "cbxProxyType";
            this.cbxProxyType.Size = new System.Drawing.Size(212, 20);
            this.cbxProxyType.TabIndex = 2;
            this.cbxProxyType.Text = "<cbxProxyType>";
            this.cbxProxyType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // PaseoProxyConnection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cbxProxyType);
            this.Controls.Add(this.uctUserConnection);
            this.Controls.Add(this.uctServerConnection);
            this.Name = "PaseoProxyConnection";
            this.Size = new System.Drawing.Size(212, 132);
            this.ResumeLayout(false);

        }

        #endregion

        private PaseoServerConnection uctServerConnection;
        private PaseoUserConnection uctUserConnection;
        private Janus.Windows.EditControls.UIComboBox cbxProxyType;
        #endregion
    }
}
