using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using Mitanor.MelnoRen.API;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Runs a scenario at once on an execution engine through PaseoScenarioExecutor and shows
	/// how it ends. StartCommunication sends the command (with the given variables) to
	/// RemoteIP:RemotePort; the engine's final answer is saved to LogFilePath and its status is
	/// shown in the dialog.
	/// </summary>
	public class frmAPIExecutor : frmLocalizedBase
	{
		private readonly PaseoCommand command;
		private readonly VariableCollection variables;
		private string user = string.Empty;
		private string password = string.Empty;
		private string remoteIP;
		private ushort remotePort;
		private string logFilePath;
		private PaseoScenarioExecutor executor;
		private bool waiting;

		private Label lblStatus;
		private ProgressBar pbWaiting;
		private Button btnClose;

		public frmAPIExecutor(PaseoCommand command, VariableCollection variables)
		{
			this.command = command;
			this.variables = variables;
			this.InitializeComponent();
			this.InitializeText();
		}

		public string User
		{
			get { return this.user; }
			set { this.user = value; }
		}

		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		public string RemoteIP
		{
			get { return this.remoteIP; }
			set { this.remoteIP = value; }
		}

		public ushort RemotePort
		{
			get { return this.remotePort; }
			set { this.remotePort = value; }
		}

		/// <summary>
		/// File the engine's final answer (the command with its logs) is saved to.
		/// </summary>
		public string LogFilePath
		{
			get { return this.logFilePath; }
			set { this.logFilePath = value; }
		}

		/// <summary>
		/// Sends the scenario, with the variables given to the constructor, to the engine and
		/// waits for its final answer in the background.
		/// </summary>
		public void StartCommunication()
		{
			if (this.variables != null)
				this.command.Scenario.Variables = this.variables;
			// The answer is shown through the window handle, so it must exist before it can come.
			if (!this.IsHandleCreated)
				this.CreateHandle();

			this.executor = new PaseoScenarioExecutor(this.command, this.user, this.password, IPAddress.Parse(this.remoteIP), this.remotePort);
			this.executor.ResponseFilePath = this.logFilePath;
			if (!this.executor.SendScenario())
			{
				this.executor.ShutDown();
				this.ShowEnd(string.Format(this.resMgr.GetRessource("Controls.APIExecutor.SendFailed"), this.command.Scenario.Name, this.remoteIP, this.remotePort));
				return;
			}

			this.waiting = true;
			this.lblStatus.Text = string.Format(this.resMgr.GetRessource("Controls.APIExecutor.Running"), this.command.Scenario.Name, this.remoteIP, this.remotePort);
			Thread wait = new Thread(new ThreadStart(this.WaitForAnswer));
			wait.IsBackground = true;
			wait.Start();
		}

		private void WaitForAnswer()
		{
			this.executor.WaitForAnswer();
			this.BeginInvoke(new MethodInvoker(this.ShowAnswer));
		}

		private void ShowAnswer()
		{
			this.waiting = false;
			PaseoCommand answer = SerializationTools.DeserializePaseoCommand(this.logFilePath);
			this.ShowEnd(string.Format(this.resMgr.GetRessource("Controls.APIExecutor.Finished"), answer.Scenario.Name, answer.Scenario.Status, this.logFilePath));
		}

		private void ShowEnd(string text)
		{
			this.lblStatus.Text = text;
			this.pbWaiting.Visible = false;
		}

		/// <summary>
		/// Closing before the answer came stops the local listener the engine would answer to.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.waiting)
				this.executor.ShutDown();
			base.OnFormClosed(e);
		}

		protected override void InitializeText()
		{
			this.Text = this.resMgr.GetRessource("Controls.APIExecutor.Title");
			this.btnClose.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.Close");
		}

		private void InitializeComponent()
		{
			this.lblStatus = new Label();
			this.pbWaiting = new ProgressBar();
			this.btnClose = new Button();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new Point(12, 12);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size(456, 70);
			// 
			// pbWaiting
			// 
			this.pbWaiting.Location = new Point(12, 88);
			this.pbWaiting.Name = "pbWaiting";
			this.pbWaiting.Size = new Size(456, 16);
			this.pbWaiting.Style = ProgressBarStyle.Marquee;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = DialogResult.OK;
			this.btnClose.Location = new Point(368, 116);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(100, 25);
			// 
			// frmAPIExecutor
			// 
			this.AcceptButton = this.btnClose;
			this.ClientSize = new Size(480, 153);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.pbWaiting);
			this.Controls.Add(this.btnClose);
			this.Font = new Font("Verdana", 8.25F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAPIExecutor";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
	}
}
