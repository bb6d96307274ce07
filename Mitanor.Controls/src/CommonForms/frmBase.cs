/*
 * Gives dialogs a localized Accept and Cancel pair anchored bottom-right. Clicks call the
 * inherited Accept and Cancel, and Enter and Escape map to the same buttons.
 */
using System;
using System.Windows.Forms;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Simple dialog with an Accept and a Cancel button placed on the form itself; subclasses
	/// move and show them as they need.
	/// </summary>
	public class frmBase : frmLocalizedBase
	{
		protected Janus.Windows.EditControls.UIButton btnAccept;
		protected Janus.Windows.EditControls.UIButton btnCancel;

		public frmBase()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent so the resource texts replace the designer's French
			// defaults.
			this.btnAccept.Text = this.resMgr.GetRessource("ScenarioDesigner.Buttons.Accept");
			this.btnCancel.Text = this.resMgr.GetRessource("ScenarioDesigner.Buttons.Cancel");
		}

		private void btnAccept_Click(object sender, EventArgs e)
		{
			this.Accept();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Cancel();
		}

		private void InitializeComponent()
		{
			this.btnAccept = new Janus.Windows.EditControls.UIButton();
			this.btnCancel = new Janus.Windows.EditControls.UIButton();
			this.SuspendLayout();
			//
			// btnAccept
			//
			this.btnAccept.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnAccept.Location = new System.Drawing.Point(130, 240);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(88, 28);
			this.btnAccept.TabIndex = 0;
			this.btnAccept.Text = "&Valider";
			this.btnAccept.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
			//
			// btnCancel
			//
			this.btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(226, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 28);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Annuler";
			this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			//
			// frmBase
			//
			this.AcceptButton = this.btnAccept;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(318, 276);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBase";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
