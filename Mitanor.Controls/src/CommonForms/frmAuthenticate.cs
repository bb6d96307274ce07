/*
 * Shows a login box on a splash window: a combo of logins with a user image and a password box
 * masked with '*', plus OK and Cancel buttons that Enter and Escape also trigger. A subclass fills
 * users, then calls LoadAllUsers to build the combo items, and overrides btnOk_Click to check the
 * entry. InitializeText replaces the designer's placeholder texts with resource strings.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Janus.Windows.EditControls;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Splash window with a login box: the user picks a login in the list, types the password and
	/// confirms with OK. Subclasses check the profile in btnOk_Click.
	/// </summary>
	public class frmAuthenticate : frmSplashBase
	{
		/// <summary>
		/// Logins offered in the list (strings), filled by the subclass before LoadAllUsers.
		/// </summary>
		protected ArrayList users;

		protected UIGroupBox gbxLogin;
		protected Label lblLogin;
		protected UIComboBox cbLogin;
		protected Label lblPassword;
		protected TextBox txtPassword;
		protected UIButton btnOk;
		protected UIButton btnCancel;
		protected ImageList ilUsers;
		protected ImageList ilInfoBallon;
		private System.ComponentModel.IContainer components;

		public frmAuthenticate()
		{
			this.InitializeComponent();
			// Created after InitializeComponent and left empty; nothing reaches the combo until a
			// subclass fills it and calls LoadAllUsers.
			this.users = new ArrayList();
		}

		/// <summary>
		/// Fills the login list with the users, each one shown with the first user image.
		/// </summary>
		protected void LoadAllUsers()
		{
			// Clearing first means a second call rebuilds the list instead of appending
			// duplicates.
			this.cbLogin.Items.Clear();
			// The foreach casts each entry to string, so a non-string in users throws
			// InvalidCastException.
			foreach (string login in this.users)
			{
				UIComboBoxItem item = new UIComboBoxItem(login, login);
				// Index 0 picks the first image of ilUsers, the ImageList attached to cbLogin.
				item.ImageIndex = 0;
				this.cbLogin.Items.Add(item);
			}
		}

		protected override void InitializeText()
		{
			base.InitializeText();
			this.lblLogin.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Login");
			this.lblPassword.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Password");
			this.btnOk.Text = this.resMgr.GetRessource("ScenarioDesigner.Buttons.Accept");
			this.btnCancel.Text = this.resMgr.GetRessource("ScenarioDesigner.Buttons.Cancel");
		}

		/// <summary>
		/// Confirms the login; the base only closes the window with OK.
		/// </summary>
		protected virtual void btnOk_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the two ImageLists, so disposing it frees them.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbxLogin = new UIGroupBox();
			this.lblLogin = new Label();
			this.cbLogin = new UIComboBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.btnOk = new UIButton();
			this.btnCancel = new UIButton();
			this.ilUsers = new ImageList(this.components);
			this.ilInfoBallon = new ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gbxLogin)).BeginInit();
			this.gbxLogin.SuspendLayout();
			this.SuspendLayout();
			//
			// gbxLogin
			//
			this.gbxLogin.BackColor = System.Drawing.Color.White;
			this.gbxLogin.Controls.Add(this.lblLogin);
			this.gbxLogin.Controls.Add(this.cbLogin);
			this.gbxLogin.Controls.Add(this.lblPassword);
			this.gbxLogin.Controls.Add(this.txtPassword);
			this.gbxLogin.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.gbxLogin.Location = new System.Drawing.Point(236, 120);
			this.gbxLogin.Name = "gbxLogin";
			this.gbxLogin.Size = new System.Drawing.Size(236, 76);
			this.gbxLogin.TabIndex = 0;
			//
			// lblLogin
			//
			this.lblLogin.AutoSize = true;
			this.lblLogin.BackColor = System.Drawing.Color.Transparent;
			this.lblLogin.Location = new System.Drawing.Point(6, 16);
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.Size = new System.Drawing.Size(64, 13);
			this.lblLogin.Text = "<Login>";
			//
			// cbLogin
			//
			this.cbLogin.ImageList = this.ilUsers;
			this.cbLogin.Location = new System.Drawing.Point(96, 12);
			this.cbLogin.Name = "cbLogin";
			this.cbLogin.Size = new System.Drawing.Size(134, 20);
			this.cbLogin.TabIndex = 0;
			//
			// lblPassword
			//
			this.lblPassword.AutoSize = true;
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblPassword.Location = new System.Drawing.Point(6, 46);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(82, 13);
			this.lblPassword.Text = "<Password>";
			//
			// txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(96, 42);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(134, 20);
			this.txtPassword.TabIndex = 1;
			//
			// btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(278, 200);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(94, 24);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(378, 200);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(94, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "<Cancel>";
			this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			//
			// ilUsers, ilInfoBallon: images set by the subclass's resources
			//
			this.ilUsers.ColorDepth = ColorDepth.Depth32Bit;
			this.ilUsers.ImageSize = new System.Drawing.Size(16, 16);
			this.ilInfoBallon.ColorDepth = ColorDepth.Depth32Bit;
			this.ilInfoBallon.ImageSize = new System.Drawing.Size(16, 16);
			//
			// frmAuthenticate
			//
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.gbxLogin);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "frmAuthenticate";
			this.Controls.SetChildIndex(this.gbxLogin, 0);
			this.Controls.SetChildIndex(this.btnOk, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.gbxLogin)).EndInit();
			this.gbxLogin.ResumeLayout(false);
			this.gbxLogin.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
