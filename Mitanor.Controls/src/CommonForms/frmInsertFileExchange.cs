/*
 * Edits one file exchange: radio buttons pick the direction, two formula boxes hold the source and
 * target, and a check box asks for deletion after download. The check box is enabled only while
 * Download is chosen. Callers set and read the properties around the dialog. Accept keeps the
 * dialog open while either file is blank. The constructor needs a command whose Scenario is given
 * to both boxes.
 */
using System;
using System.Windows.Forms;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.Controls.EditBox.Advanced;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Edits one file exchange of a scenario: the direction (download or upload), the source and
	/// target files and, for a download, whether the source is deleted once fetched.
	/// </summary>
	public class frmInsertFileExchange : frmSmoothBase
	{
		private RadioButton rdbDownload;
		private RadioButton rdbUpload;
		private PaseoAdvancedEditBox txtSourceFile;
		private PaseoAdvancedEditBox txtTargetFile;
		private CheckBox chkDeleteAfterGet;

		public frmInsertFileExchange(PaseoCommand scenarioCommand)
		{
			this.InitializeComponent();
			// The file boxes hold formulas, checked against the scenario of the command.
			this.txtSourceFile.UpdateScenarioCommand(scenarioCommand.Scenario);
			this.txtTargetFile.UpdateScenarioCommand(scenarioCommand.Scenario);
			// Checking rdbDownload raises rdbMode_CheckedChanged, which enables the delete check
			// box.
			this.ExchangeMode = PaseoFooterCommand.Download;
		}

		public PaseoFooterCommand ExchangeMode
		{
			// Only Upload is tested, so a state with neither radio checked reads as Download.
			get { return this.rdbUpload.Checked ? PaseoFooterCommand.Upload : PaseoFooterCommand.Download; }
			set
			{
				// Each radio is set separately; a value that is neither Download nor Upload leaves
				// both unchecked.
				this.rdbDownload.Checked = (value == PaseoFooterCommand.Download);
				this.rdbUpload.Checked = (value == PaseoFooterCommand.Upload);
			}
		}

		public string SourceFile
		{
			get { return this.txtSourceFile.Text; }
			set { this.txtSourceFile.Text = value; }
		}

		public string TargetFile
		{
			get { return this.txtTargetFile.Text; }
			set { this.txtTargetFile.Text = value; }
		}

		/// <summary>
		/// Only meaningful for a download; an upload always answers false.
		/// </summary>
		public bool DeleteAfterGet
		{
			// The check box keeps its state while Upload is chosen; the getter masks it instead.
			get { return this.ExchangeMode == PaseoFooterCommand.Download && this.chkDeleteAfterGet.Checked; }
			set { this.chkDeleteAfterGet.Checked = value; }
		}

		protected override void InitializeText()
		{
			this.Text = this.resMgr.GetRessource("ScenarioDesigner.FileExchange");
			this.rdbDownload.Text = PaseoFooterCommand.Download.ToString();
			this.rdbUpload.Text = PaseoFooterCommand.Upload.ToString();
			this.txtSourceFile.Caption = this.resMgr.GetRessource("ScenarioDesigner.FileExchange.SourceFile");
			this.txtTargetFile.Caption = this.resMgr.GetRessource("ScenarioDesigner.FileExchange.TargetFile");
			this.chkDeleteAfterGet.Text = this.resMgr.GetRessource("ScenarioDesigner.FileExchange.DeleteAfterGet");
		}

		/// <summary>
		/// Both files are required.
		/// </summary>
		public override void Accept()
		{
			// Blanks count as empty after Trim: a source of "  " blocks the dialog.
			if (this.txtSourceFile.Text.Trim() == string.Empty || this.txtTargetFile.Text.Trim() == string.Empty)
			{
				// None keeps the form open and skips base.Accept, so the user can complete the
				// files.
				this.DialogResult = DialogResult.None;
				return;
			}
			base.Accept();
		}

		private void rdbMode_CheckedChanged(object sender, EventArgs e)
		{
			// Both radios share this handler; it runs for the one being unchecked and for the one
			// being checked.
			this.chkDeleteAfterGet.Enabled = this.rdbDownload.Checked;
		}

		private void InitializeComponent()
		{
			this.rdbDownload = new RadioButton();
			this.rdbUpload = new RadioButton();
			this.txtSourceFile = new PaseoAdvancedEditBox();
			this.txtTargetFile = new PaseoAdvancedEditBox();
			this.chkDeleteAfterGet = new CheckBox();
			this.uiBackground.SuspendLayout();
			this.SuspendLayout();
			//
			// rdbDownload
			//
			this.rdbDownload.BackColor = System.Drawing.Color.Transparent;
			this.rdbDownload.Location = new System.Drawing.Point(12, 12);
			this.rdbDownload.Name = "rdbDownload";
			this.rdbDownload.Size = new System.Drawing.Size(150, 20);
			this.rdbDownload.TabIndex = 0;
			this.rdbDownload.CheckedChanged += new EventHandler(this.rdbMode_CheckedChanged);
			//
			// rdbUpload
			//
			this.rdbUpload.BackColor = System.Drawing.Color.Transparent;
			this.rdbUpload.Location = new System.Drawing.Point(180, 12);
			this.rdbUpload.Name = "rdbUpload";
			this.rdbUpload.Size = new System.Drawing.Size(150, 20);
			this.rdbUpload.TabIndex = 1;
			this.rdbUpload.CheckedChanged += new EventHandler(this.rdbMode_CheckedChanged);
			//
			// txtSourceFile
			//
			this.txtSourceFile.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtSourceFile.BackColor = System.Drawing.Color.Transparent;
			this.txtSourceFile.CaptionWidth = 120;
			this.txtSourceFile.Location = new System.Drawing.Point(12, 44);
			this.txtSourceFile.Name = "txtSourceFile";
			this.txtSourceFile.Size = new System.Drawing.Size(480, 21);
			this.txtSourceFile.TabIndex = 2;
			//
			// txtTargetFile
			//
			this.txtTargetFile.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtTargetFile.BackColor = System.Drawing.Color.Transparent;
			this.txtTargetFile.CaptionWidth = 120;
			this.txtTargetFile.Location = new System.Drawing.Point(12, 74);
			this.txtTargetFile.Name = "txtTargetFile";
			this.txtTargetFile.Size = new System.Drawing.Size(480, 21);
			this.txtTargetFile.TabIndex = 3;
			//
			// chkDeleteAfterGet
			//
			this.chkDeleteAfterGet.BackColor = System.Drawing.Color.Transparent;
			this.chkDeleteAfterGet.Location = new System.Drawing.Point(132, 104);
			this.chkDeleteAfterGet.Name = "chkDeleteAfterGet";
			this.chkDeleteAfterGet.Size = new System.Drawing.Size(360, 20);
			this.chkDeleteAfterGet.TabIndex = 4;
			//
			// uiBackground
			//
			this.uiBackground.Controls.Add(this.rdbDownload);
			this.uiBackground.Controls.Add(this.rdbUpload);
			this.uiBackground.Controls.Add(this.txtSourceFile);
			this.uiBackground.Controls.Add(this.txtTargetFile);
			this.uiBackground.Controls.Add(this.chkDeleteAfterGet);
			//
			// frmInsertFileExchange
			//
			this.ClientSize = new System.Drawing.Size(505, 180);
			this.Name = "frmInsertFileExchange";
			this.uiBackground.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
