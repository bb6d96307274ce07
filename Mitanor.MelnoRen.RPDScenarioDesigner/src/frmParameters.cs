/*
 * Dialog that edits the security model file path and lets a profile password be entered twice. The
 * constructor builds the controls, creates the registry manager, fills the texts from resource
 * keys and then reads the stored path into the path box. The path can be typed or picked with the
 * browse button. Accept validates the path and the password match, then writes the path back to
 * the registry under the same value name it was read from. Callers read the password from
 * ConnectedProfilePassword.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Mitanor.MelnoRen.RegistryOps;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Buttons;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
	public class frmParameters : frmSmoothBase
	{
		#region Private Properties
		/// <summary>
		/// Created in the constructor before LoadParameters. It is used for both the read and the
		/// write of "ProfileManagerFilePath" under PaseoKeys.Configuration.
		/// </summary>
		private RegistryManager				regMgr;

		/// <summary>
		/// The getter returns only the first box. After a successful Accept it equals the
		/// confirmation box.
		/// </summary>
		public string ConnectedProfilePassword
		{
			get
			{
				return txtPassword.Text;
			}
			set
			{
				txtPassword.Text = value;
				// Both boxes get the value so the match check in CheckParameters passes when the
				// password is set from code.
				txtConfirmation.Text = value;
			}
		}

		#endregion

		public frmParameters()
		{
			InitializeComponent();	

			regMgr = new RegistryManager();

			// Replaces the "<...>" placeholder texts that InitializeComponent assigns.
			InitializeText();
			// Runs after InitializeComponent and regMgr creation because it uses both.
			LoadParameters();
		}

		#region Initialization Functions 

		/// <summary>
		/// Designer layout. Besides placement, it wires the browse button's SelectedNamesChanged
		/// handler and both password boxes' Click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
			this.uiTabParameters = new Janus.Windows.UI.Tab.UITab();
			this.uiTabPageGeneral = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxChangePassword = new System.Windows.Forms.GroupBox();
			this.lblConfirmation = new System.Windows.Forms.Label();
			this.txtConfirmation = new Janus.Windows.GridEX.EditControls.EditBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new Janus.Windows.GridEX.EditControls.EditBox();
			this.gbxProfileManagerFilePath = new System.Windows.Forms.GroupBox();
			this.pbWarning = new System.Windows.Forms.PictureBox();
			this.lblWarning = new System.Windows.Forms.Label();
			this.btnBrowse = new Mitanor.Controls.Buttons.PaseoEllipsisButton();
			this.txtProfileManagerFilePath = new Janus.Windows.GridEX.EditControls.EditBox();
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
			this.uiBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiTabParameters)).BeginInit();
			this.uiTabParameters.SuspendLayout();
			this.uiTabPageGeneral.SuspendLayout();
			this.gbxChangePassword.SuspendLayout();
			this.gbxProfileManagerFilePath.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
			this.SuspendLayout();
			// 
			// uiBackground
			// 
			this.uiBackground.Controls.Add(this.uiTabParameters);
			this.uiBackground.Size = new System.Drawing.Size(594, 425);
			this.uiBackground.Controls.SetChildIndex(this.uiTabParameters, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			// 
			// uiButtonsPanel
			// 
			this.uiButtonsPanel.Location = new System.Drawing.Point(0, 386);
			this.uiButtonsPanel.Size = new System.Drawing.Size(594, 39);
			// 
			// uiTabParameters
			// 
			this.uiTabParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiTabParameters.Controls.Add(this.uiTabPageGeneral);
			this.uiTabParameters.Location = new System.Drawing.Point(0, 0);
			this.uiTabParameters.Name = "uiTabParameters";
			this.uiTabParameters.ShowFocusRectangle = false;
			this.uiTabParameters.Size = new System.Drawing.Size(594, 386);
			this.uiTabParameters.TabIndex = 24;
			this.uiTabParameters.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
																							 this.uiTabPageGeneral});
			this.uiTabParameters.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
			// 
			// uiTabPageGeneral
			// 
			this.uiTabPageGeneral.Controls.Add(this.gbxChangePassword);
			this.uiTabPageGeneral.Controls.Add(this.gbxProfileManagerFilePath);
			this.uiTabPageGeneral.Image = ((System.Drawing.Image)(resources.GetObject("uiTabPageGeneral.Image")));
			this.uiTabPageGeneral.Key = "tpGeneral";
			this.uiTabPageGeneral.Location = new System.Drawing.Point(1, 23);
			this.uiTabPageGeneral.Name = "uiTabPageGeneral";
			this.uiTabPageGeneral.Size = new System.Drawing.Size(592, 362);
			this.uiTabPageGeneral.TabIndex = 0;
			this.uiTabPageGeneral.Text = "<General>";
			// 
			// gbxChangePassword
			// 
			this.gbxChangePassword.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.gbxChangePassword.BackColor = System.Drawing.Color.Transparent;
			this.gbxChangePassword.Controls.Add(this.lblConfirmation);
			this.gbxChangePassword.Controls.Add(this.txtConfirmation);
			this.gbxChangePassword.Controls.Add(this.lblPassword);
			this.gbxChangePassword.Controls.Add(this.txtPassword);
			this.gbxChangePassword.Location = new System.Drawing.Point(8, 144);
			this.gbxChangePassword.Name = "gbxChangePassword";
			this.gbxChangePassword.Size = new System.Drawing.Size(576, 112);
			this.gbxChangePassword.TabIndex = 1;
			this.gbxChangePassword.TabStop = false;
			this.gbxChangePassword.Text = "<Password Change>";
			// 
			// lblConfirmation
			// 
			this.lblConfirmation.AutoSize = true;
			this.lblConfirmation.BackColor = System.Drawing.Color.Transparent;
			this.lblConfirmation.Location = new System.Drawing.Point(16, 70);
			this.lblConfirmation.Name = "lblConfirmation";
			this.lblConfirmation.Size = new System.Drawing.Size(99, 13);
			this.lblConfirmation.TabIndex = 25;
			this.lblConfirmation.Text = "<Confirmation>";
			this.lblConfirmation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtConfirmation
			// 
			this.txtConfirmation.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtConfirmation.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtConfirmation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtConfirmation.Location = new System.Drawing.Point(168, 65);
			this.txtConfirmation.Name = "txtConfirmation";
			this.txtConfirmation.PasswordChar = '*';
			this.txtConfirmation.Size = new System.Drawing.Size(372, 21);
			this.txtConfirmation.TabIndex = 1;
			this.txtConfirmation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.txtConfirmation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.txtConfirmation.Click += new System.EventHandler(this.txtConfirmation_Click);
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			this.lblPassword.Location = new System.Drawing.Point(16, 42);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(79, 13);
			this.lblPassword.TabIndex = 24;
			this.lblPassword.Text = "<Password>";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtPassword.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtPassword.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtPassword.Location = new System.Drawing.Point(168, 38);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(372, 21);
			this.txtPassword.TabIndex = 0;
			this.txtPassword.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.txtPassword.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.txtPassword.Click += new System.EventHandler(this.txtPassword_Click);
			// 
			// gbxProfileManagerFilePath
			// 
			this.gbxProfileManagerFilePath.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.gbxProfileManagerFilePath.BackColor = System.Drawing.Color.Transparent;
			this.gbxProfileManagerFilePath.Controls.Add(this.pbWarning);
			this.gbxProfileManagerFilePath.Controls.Add(this.lblWarning);
			this.gbxProfileManagerFilePath.Controls.Add(this.btnBrowse);
			this.gbxProfileManagerFilePath.Controls.Add(this.txtProfileManagerFilePath);
			this.gbxProfileManagerFilePath.Location = new System.Drawing.Point(8, 8);
			this.gbxProfileManagerFilePath.Name = "gbxProfileManagerFilePath";
			this.gbxProfileManagerFilePath.Size = new System.Drawing.Size(576, 120);
			this.gbxProfileManagerFilePath.TabIndex = 0;
			this.gbxProfileManagerFilePath.TabStop = false;
			this.gbxProfileManagerFilePath.Text = "<Security Model File Path>";
			// 
			// pbWarning
			// 
			this.pbWarning.BackColor = System.Drawing.Color.Transparent;
			this.pbWarning.Image = ((System.Drawing.Image)(resources.GetObject("pbWarning.Image")));
			this.pbWarning.Location = new System.Drawing.Point(16, 60);
			this.pbWarning.Name = "pbWarning";
			this.pbWarning.Size = new System.Drawing.Size(32, 32);
			this.pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbWarning.TabIndex = 4;
			this.pbWarning.TabStop = false;
			// 
			// lblWarning
			// 
			this.lblWarning.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblWarning.BackColor = System.Drawing.Color.Transparent;
			this.lblWarning.Location = new System.Drawing.Point(51, 63);
			this.lblWarning.Name = "lblWarning";
			this.lblWarning.Size = new System.Drawing.Size(519, 44);
			this.lblWarning.TabIndex = 3;
			this.lblWarning.Text = "<Warning>";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowse.CommonDialogMultiselect = false;
			this.btnBrowse.CommonDialogTitleRessourceKey = null;
			this.btnBrowse.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.btnBrowse.DialogFilters = new string[] {
															"ScenarioDesigner.Filter.Security"};
			this.btnBrowse.HighlightActiveButton = false;
			this.btnBrowse.InitialDirectory = null;
			this.btnBrowse.Location = new System.Drawing.Point(543, 32);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.ShowOnlyFileName = false;
			this.btnBrowse.Size = new System.Drawing.Size(20, 20);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnBrowse.SelectedNamesChanged += new Mitanor.Controls.Buttons.SelectedNamesChanged(this.pebBrowse_SelectedNamesChanged);
			// 
			// txtProfileManagerFilePath
			// 
			this.txtProfileManagerFilePath.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtProfileManagerFilePath.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtProfileManagerFilePath.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtProfileManagerFilePath.Location = new System.Drawing.Point(16, 32);
			this.txtProfileManagerFilePath.Name = "txtProfileManagerFilePath";
			this.txtProfileManagerFilePath.Size = new System.Drawing.Size(524, 21);
			this.txtProfileManagerFilePath.TabIndex = 0;
			this.txtProfileManagerFilePath.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.txtProfileManagerFilePath.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// frmParameters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.ClientSize = new System.Drawing.Size(594, 425);
			this.Name = "frmParameters";
			this.Text = "<ScenarioDesigner.Parameters.Title>";
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
			this.uiBackground.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiTabParameters)).EndInit();
			this.uiTabParameters.ResumeLayout(false);
			this.uiTabPageGeneral.ResumeLayout(false);
			this.gbxChangePassword.ResumeLayout(false);
			this.gbxChangePassword.PerformLayout();
			this.gbxProfileManagerFilePath.ResumeLayout(false);
			this.gbxProfileManagerFilePath.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private Janus.Windows.UI.Tab.UITab uiTabParameters;
		private Janus.Windows.UI.Tab.UITabPage uiTabPageGeneral;
		private System.Windows.Forms.GroupBox gbxChangePassword;
		private System.Windows.Forms.Label lblConfirmation;
		private Janus.Windows.GridEX.EditControls.EditBox txtConfirmation;
		private System.Windows.Forms.Label lblPassword;
		private Janus.Windows.GridEX.EditControls.EditBox txtPassword;
		private System.Windows.Forms.GroupBox gbxProfileManagerFilePath;
		private System.Windows.Forms.PictureBox pbWarning;
		private System.Windows.Forms.Label lblWarning;
		private Mitanor.Controls.Buttons.PaseoEllipsisButton btnBrowse;
		private Janus.Windows.GridEX.EditControls.EditBox txtProfileManagerFilePath;
		private System.ComponentModel.IContainer components;


		#region Public Functions 

		/// <summary>
		/// Checks the path before the password, showing one warning and focusing the box at fault.
		/// </summary>
		private bool CheckParameters()
		{
			// Only an exactly empty path is rejected; a path of spaces passes this check.
			if(txtProfileManagerFilePath.Text.Equals(string.Empty))
			{
				MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Warning.MissingProfileManagerFilePath"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Brings the General tab forward so the box that receives focus is visible.
				uiTabParameters.SelectedTab = this.uiTabPageGeneral;
				txtProfileManagerFilePath.Select();
				return false;
			}
			// Two empty entries are equal, so leaving both boxes blank passes.
			if(!txtConfirmation.Text.Equals(txtPassword.Text))
			{
				MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Warning.WrongPasswordConfirmation"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				txtConfirmation.Select();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stops the user from editing either password box. CheckParameters still compares whatever
		/// text they hold, so a value set through ConnectedProfilePassword still passes.
		/// </summary>
		public void DisableChangePasswordGroupBox()
		{
			gbxChangePassword.Enabled = false;
		}

		#endregion

		#region Protected Functions

		/// <summary>
		/// Called from the constructor. It sets the browse filter key again, the same key the
		/// designer code sets.
		/// </summary>
		protected override void InitializeText()
		{
			this.Text = resMgr.GetRessource("ScenarioDesigner.Parameters.Title");
			this.uiTabPageGeneral.Text = resMgr.GetRessource("ScenarioDesigner.Info.General");
			this.gbxProfileManagerFilePath.Text = resMgr.GetRessource("ScenarioDesigner.Parameters.SecurityFile");
			this.gbxChangePassword.Text = resMgr.GetRessource("ScenarioDesigner.Parameters.ChangePassword");
			this.lblWarning.Text = resMgr.GetRessource("ScenarioDesigner.Parameters.Warning");
			this.lblPassword.Text = resMgr.GetRessource("SecurityManager.Profile.Password");
			this.lblConfirmation.Text = resMgr.GetRessource("SecurityManager.Profile.Confirmation");
			this.btnBrowse.DialogFilters = new string[] {"ScenarioDesigner.Filter.Security"};		
		}

		private void LoadParameters()
		{
			// The result is tested as an object because it may be null or the fixed not-found
			// string handled below.
			object oProfileFilePath = regMgr.GetValue(string.Empty , "ProfileManagerFilePath", PaseoKeys.Configuration);
			// A null result leaves the box as it was.
			if(oProfileFilePath != null)
			{
				// A lookup that finds no value returns this fixed message string instead of a
				// path, so it is turned into an empty box rather than shown.
				if(!oProfileFilePath.ToString().Equals("Clé de registre non trouvé"))
					txtProfileManagerFilePath.Text = oProfileFilePath.ToString();
				else
					txtProfileManagerFilePath.Text = string.Empty;
			}
		}

		private void SaveParameters()
		{
			// Only the path is stored; the password is not saved here and is only exposed through
			// ConnectedProfilePassword.
			regMgr.SetValue(PaseoKeys.Configuration, string.Empty, "ProfileManagerFilePath", txtProfileManagerFilePath.Text);
		}
		#endregion

		#region Overrides Functions

		public override void Accept()
		{
			// Nothing is written and the base accept does not run unless both checks pass.
			if(CheckParameters())
			{
				SaveParameters();
				// Runs only after the path has been written to the registry.
				base.Accept ();
			}
		}

		#endregion
		/// <summary>
		/// Disposes the designer container when it exists, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region EventHandling

		/// <summary>
		/// A selection replaces the path box contents outright; any typed text is lost.
		/// </summary>
		private void pebBrowse_SelectedNamesChanged(object sender, PaseoEllipsisButtonEventArgs e)
		{
			// Multiselect is off, so only the first selected name is used.
			this.txtProfileManagerFilePath.Text = e.SelectedNames[0];
		}

		/// <summary>
		/// Selecting the whole entry on click means typing replaces the previous password instead
		/// of inserting into it.
		/// </summary>
		private void txtPassword_Click(object sender, System.EventArgs e)
		{
			txtPassword.SelectAll();
		}

		/// <summary>
		/// Same whole-entry selection as the password box, so both boxes can be retyped together.
		/// </summary>
		private void txtConfirmation_Click(object sender, System.EventArgs e)
		{
			txtConfirmation.SelectAll();
		}
		#endregion

	}
}
