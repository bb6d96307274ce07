/*
 * A loading window built on the splash form. It adds a status line and a progress bar, both docked
 * to the bottom. Callers set the bar's maximum, then move it forward with a set or an increment
 * while work runs, and push short status messages as they go.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Mitanor.Controls.CommonForms
{
    public class frmLoadingBase : frmSplashBase
    {
        private Janus.Windows.EditControls.UIProgressBar progressBarLoading;
        private System.Windows.Forms.TextBox lblInfos;
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public frmLoadingBase()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The designer leaves placeholder text and a full bar (Value 100), so both are reset
            // here and the window opens with an empty status line and an empty bar.
            lblInfos.Text = string.Empty;
            progressBarLoading.Value = 0;
            this.ShowWebSiteUrl();

            this.SetProductName(resMgr.GetRessource("ScenarioDesigner.Application.DisplayName"));
        }

        private void InitializeComponent()
        {
            this.lblInfos = new System.Windows.Forms.TextBox();
            this.progressBarLoading = new Janus.Windows.EditControls.UIProgressBar();
            this.SuspendLayout();
            // 
            // lblInfos
            // 
            this.lblInfos.BackColor = System.Drawing.Color.White;
            this.lblInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblInfos.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblInfos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInfos.Enabled = false;
            this.lblInfos.Location = new System.Drawing.Point(0, 258);
            this.lblInfos.Name = "lblInfos";
            this.lblInfos.Size = new System.Drawing.Size(474, 14);
            this.lblInfos.TabIndex = 5;
            this.lblInfos.Text = "<Informations...>";
            // 
            // progressBarLoading
            // 
            this.progressBarLoading.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.progressBarLoading.BorderStyle = Janus.Windows.UI.BorderStyle.None;
            this.progressBarLoading.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarLoading.Location = new System.Drawing.Point(0, 272);
            this.progressBarLoading.Name = "progressBarLoading";
            this.progressBarLoading.ProgressFormatStyle.BackColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(70)), ((byte)(52)));
            this.progressBarLoading.ProgressFormatStyle.BackColorGradient = System.Drawing.Color.Honeydew;
            this.progressBarLoading.ProgressFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Upward;
            this.progressBarLoading.ProgressFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.progressBarLoading.Size = new System.Drawing.Size(474, 22);
            this.progressBarLoading.TabIndex = 6;
            this.progressBarLoading.UseThemes = false;
            this.progressBarLoading.Value = 100;
            // 
            // frmLoadingBase
            // 
            this.ClientSize = new System.Drawing.Size(474, 294);
            this.Controls.Add(this.lblInfos);
            this.Controls.Add(this.progressBarLoading);
            this.Name = "frmLoadingBase";
            this.TopMost = false;
            this.Controls.SetChildIndex(this.progressBarLoading, 0);
            this.Controls.SetChildIndex(this.lblInfos, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public void SetInformationText(string text)
        {
            // A single space is put in front of the text, so "Loading" shows as " Loading" in the
            // borderless box.
            lblInfos.Text = string.Format(" {0}", text);
        }

        public void SetProgressBarMaximun(int value)
        {
            progressBarLoading.Maximum = value;
        }

        public void IncrementProgressBarValue(int increment)
        {
            // The increment is added to the bar's current value. For example, starting at 0, two
            // calls with 5 leave the value at 10.
            progressBarLoading.Value += increment;
        }

        public void SetProgressBarValue(int value)
        {
            progressBarLoading.Value = value;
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

    }
}
