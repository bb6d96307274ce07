using System;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

using Mitanor.MelnoRen.Cryptography;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoCommunication;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public delegate void ExecutionBackedUpEventHandler(object sender, string backupFilePath);

    /// <summary>
    /// A run of a scenario, as the designer shows it. A command whose scenario has not run yet
    /// (Standby) is sent to the execution engine: the view listens for the engine's replies on the
    /// emitter port of the command, shows each item's state and report as they come back, sends
    /// the Stop / Resume / Refresh orders of the run, and backs up the finished run in the
    /// executions folder. A command that has run (a backed up report) is only shown.
    /// </summary>
    public class frmScenarioExecutionView : frmScenarioBaseView
    {
        private readonly Profile connectedProfile;
        private readonly ToolStrip tsCommands;
        private readonly ToolStripButton btnStop;
        private readonly ToolStripButton btnResume;
        private readonly ToolStripButton btnRefresh;
        private readonly ToolStripLabel lblStatus;
        private readonly ListView lvItems;
        private readonly TextBox txtReport;
        /// <summary>
        /// Asks the engine for the run's state every ScenarioAutoRefresh of the scenario.
        /// </summary>
        private readonly Timer autoRefreshTimer;
        /// <summary>
        /// Receives the engine's replies; null while the view shows a run it did not start.
        /// </summary>
        private IPServer listener;
        /// <summary>
        /// The file the finished run was backed up to; null until the run ends.
        /// </summary>
        private string backupFilePath;
        /// <summary>
        /// Why the run could not be sent to the engine; null when it was sent.
        /// </summary>
        private string executionError;

        /// <summary>Raised when a finished run was backed up the first time.</summary>
        public event ExecutionBackedUpEventHandler OnExecutionBackedUp;

        public frmScenarioExecutionView(PaseoCommand cmd, Profile connectedProfile, ref AssemblyManager componentsManager)
        {
            this.scenarioCommand = cmd;
            this.connectedProfile = connectedProfile;

            this.btnStop = new ToolStripButton(resMgr.GetRessource("ScenarioDesigner.ExecutionMonitor.Stop"));
            this.btnStop.Click += new EventHandler(btnStop_Click);
            this.btnResume = new ToolStripButton(resMgr.GetRessource("ScenarioDesigner.ExecutionMonitor.Resume"));
            this.btnResume.Click += new EventHandler(btnResume_Click);
            this.btnRefresh = new ToolStripButton(resMgr.GetRessource("ScenarioDesigner.Menus.Refresh"));
            this.btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.lblStatus = new ToolStripLabel();
            // Mono shows no item given to the ToolStrip(ToolStripItem[]) constructor: they are added.
            this.tsCommands = new ToolStrip();
            this.tsCommands.Items.AddRange(new ToolStripItem[] { btnStop, btnResume, btnRefresh, new ToolStripSeparator(), lblStatus });
            this.tsCommands.GripStyle = ToolStripGripStyle.Hidden;

            this.lvItems = new ListView();
            this.lvItems.Dock = DockStyle.Fill;
            this.lvItems.View = View.Details;
            this.lvItems.FullRowSelect = true;
            this.lvItems.HideSelection = false;
            this.lvItems.MultiSelect = false;
            this.lvItems.SmallImageList = componentsManager.CatalogManager.GetSmallImages();
            this.lvItems.Columns.Add(resMgr.GetRessource("ScenarioDesigner.ExecutionListView.Description"), 300, HorizontalAlignment.Left);
            this.lvItems.Columns.Add(resMgr.GetRessource("ScenarioDesigner.Info.Status"), 120, HorizontalAlignment.Left);
            this.lvItems.SelectedIndexChanged += new EventHandler(lvItems_SelectedIndexChanged);

            this.txtReport = new TextBox();
            this.txtReport.Dock = DockStyle.Fill;
            this.txtReport.Multiline = true;
            this.txtReport.ReadOnly = true;
            this.txtReport.ScrollBars = ScrollBars.Both;
            this.txtReport.WordWrap = false;

            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.Panel1.Controls.Add(lvItems);
            split.Panel2.Controls.Add(txtReport);

            this.Controls.Add(split);
            this.Controls.Add(tsCommands);
            this.Size = new Size(600, 500);
            split.SplitterDistance = 250;

            this.autoRefreshTimer = new Timer();
            this.autoRefreshTimer.Tick += new EventHandler(autoRefreshTimer_Tick);
        }

        /// <summary>
        /// The file the finished run was backed up to, or null.
        /// </summary>
        public string BackupFilePath
        {
            get { return backupFilePath; }
        }

        /// <summary>
        /// Why the run could not be sent to the engine, or null.
        /// </summary>
        public string ExecutionError
        {
            get { return executionError; }
        }

        /// <summary>
        /// Shows the run of the command; a scenario that has not run yet is sent to the engine.
        /// </summary>
        public override void LoadScenario(string cmdFilePath, PaseoCommand cmd)
        {
            base.LoadScenario(cmdFilePath, cmd);
            this.Text = string.Format(resMgr.GetRessource("ScenarioDesigner.ExecutionMonitor.ScenarioReport"), cmd.Scenario.Name);
            if (cmd.Scenario.Status == PaseoStatus.Standby)
            {
                StartExecution();
            }
            RefreshExecution();
        }

        /// <summary>
        /// Shows each item of the scenario (the items of a loop under it) with its state in the
        /// command, the report of the selected item and the commands the run's state allows.
        /// </summary>
        public void RefreshExecution()
        {
            Guid selectedID = lvItems.SelectedItems.Count > 0 ? ((ScenarioItem)lvItems.SelectedItems[0].Tag).InstanceID : Guid.Empty;
            lvItems.BeginUpdate();
            lvItems.Items.Clear();
            AddItems(scenarioCommand.Scenario, 0, selectedID);
            lvItems.EndUpdate();

            PaseoStatus status = scenarioCommand.Scenario.Status;
            bool running = listener != null && status != PaseoStatus.Complete && status != PaseoStatus.Error;
            btnStop.Enabled = running;
            btnResume.Enabled = running && status == PaseoStatus.Pause;
            btnRefresh.Enabled = running;
            lblStatus.Text = executionError != null ? executionError : string.Format("{0}: {1}", resMgr.GetRessource("ScenarioDesigner.Info.Status"), status);
            ShowReport();
        }

        private void AddItems(TreatmentCollection collection, int level, Guid selectedID)
        {
            foreach (ScenarioItem item in collection.Children)
            {
                ListViewItem line = lvItems.Items.Add(item.Name);
                line.IndentCount = level;
                line.SubItems.Add(item.Status.ToString());
                line.Tag = item;
                if (item is Treatment)
                {
                    line.ImageKey = string.Format("32x32.{0}", ((Treatment)item).ComponentID);
                }
                line.Selected = item.InstanceID.Equals(selectedID);
                if (item is TreatmentCollection)
                {
                    AddItems((TreatmentCollection)item, level + 1, selectedID);
                }
            }
        }

        /// <summary>
        /// The report of the selected item (the messages its task wrote, every iteration, and its
        /// public properties), or of the scenario when no item is selected (its state, its error
        /// and its variables).
        /// </summary>
        private void ShowReport()
        {
            StringBuilder report = new StringBuilder();
            if (lvItems.SelectedItems.Count > 0)
            {
                ScenarioItem item = (ScenarioItem)lvItems.SelectedItems[0].Tag;
                report.AppendLine(string.Format("{0}: {1}", item.Name, item.Status));
                foreach (Log log in scenarioCommand.TreatmentLogs[item.InstanceID])
                {
                    foreach (Error error in log.Errors)
                    {
                        AppendMessage(report, NoteType.Error, error.Message);
                        AppendError(report, error.SystemMessage);
                    }
                    foreach (Warning warning in log.Warnings)
                    {
                        AppendMessage(report, NoteType.Warning, warning.Message);
                    }
                    foreach (Information information in log.Informations)
                    {
                        AppendMessage(report, NoteType.Information, information.Message);
                    }
                }
                // The public properties hold what the item gave (its outputs, dates, error).
                report.AppendLine();
                report.AppendLine(resMgr.GetRessource("Common.Info.Properties"));
                foreach (Property property in item.Properties)
                {
                    if (property.IsPublic)
                    {
                        report.AppendLine(string.Format("  {0} = {1}", property.Name, property.Value));
                    }
                }
            }
            else
            {
                Scenario scenario = scenarioCommand.Scenario;
                report.AppendLine(string.Format("{0}: {1}", scenario.Name, scenario.Status));
                // ErrorMessage is one value shared by every scenario and loop of the process (the
                // last one read), so it is shown only for a run that ended in error.
                if (scenario.Status == PaseoStatus.Error)
                {
                    AppendError(report, scenario.ErrorMessage);
                }
                if (scenario.Variables.Count > 0)
                {
                    report.AppendLine();
                    report.AppendLine(resMgr.GetRessource("Common.Info.Variables"));
                    foreach (Variable variable in scenario.Variables)
                    {
                        report.AppendLine(string.Format("  {0} = {1}", variable.Name, variable.Value));
                    }
                }
            }
            txtReport.Text = report.ToString();
        }

        private void AppendMessage(StringBuilder report, NoteType type, string message)
        {
            report.AppendLine(string.Format("[{0}] {1}", resMgr.GetRessource("ScenarioDesigner.NoteType." + type), message));
        }

        private static void AppendError(StringBuilder report, string error)
        {
            if (!string.IsNullOrEmpty(error))
            {
                report.AppendLine(error);
            }
        }

        #region Run

        /// <summary>
        /// Listens on the emitter port of the command and sends the command to the engine it names,
        /// or to the local engine (ListenPort of the parameter file) when it names none.
        /// </summary>
        private void StartExecution()
        {
            Header header = scenarioCommand.Header;
            string localIP = connectedProfile.GetPreferences().LocalIP;
            header.TaskType = PaseoTaskType.Execution;
            header.ScenarioEmitter.IP = localIP;
            if (header.ExecutionEngine.Port == 0)
            {
                header.ExecutionEngine = new ExecutionEngine(localIP, Convert.ToUInt16(NetworkTools.GetPaseoComEnginePort()));
            }

            // Replies are shown on the window's thread, so its handle must exist before the first
            // one can arrive.
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            try
            {
                listener = new IPServer(header.ScenarioEmitter.Port);
                listener.OnIncomingCommand += new IncomingCommandEventHandler(listener_OnIncomingCommand);
                listener.Initialize(header.ScenarioEmitter.Port);
                listener.Start();
            }
            catch (SocketException ex)
            {
                listener = null;
                executionError = ex.Message;
                return;
            }

            header.Signature = CryptographyManager.GetMD5Signature(scenarioCommand.Scenario);
            IPClient client = new IPClient(header.ExecutionEngine.IP, header.ExecutionEngine.Port);
            if (!client.SendCommand(scenarioCommand))
            {
                StopListening();
                executionError = resMgr.GetRessource("ScenarioDesigner.Info.CheckCommunicationService");
                return;
            }

            double refreshSeconds = scenarioCommand.Scenario.AutoRefresh.GetDelayInSeconds();
            if (refreshSeconds > 0)
            {
                autoRefreshTimer.Interval = Convert.ToInt32(refreshSeconds * 1000);
                autoRefreshTimer.Start();
            }
        }

        /// <summary>
        /// A reply of the engine for this run: shown on the window's thread.
        /// </summary>
        private void listener_OnIncomingCommand(object sender, IncomingCommandEventArgs e)
        {
            if (e.JobID.Equals(scenarioCommand.Header.JobID) && !IsDisposed)
            {
                BeginInvoke(new IncomingCommandEventHandler(ShowIncomingCommand), sender, e);
            }
        }

        private void ShowIncomingCommand(object sender, IncomingCommandEventArgs e)
        {
            if (listener == null)
            {
                return;
            }
            this.scenarioCommand = e.Command;
            PaseoStatus status = e.Command.Scenario.Status;
            if (status == PaseoStatus.Complete || status == PaseoStatus.Error)
            {
                autoRefreshTimer.Stop();
                BackupExecution();
            }
            RefreshExecution();
        }

        /// <summary>
        /// Writes the finished run to &lt;temp&gt;/Executions/&lt;scenario&gt;/&lt;JobID&gt;.xml; the engine
        /// may send the finished run again, which only writes the file again.
        /// </summary>
        private void BackupExecution()
        {
            bool firstBackup = backupFilePath == null;
            backupFilePath = SerializationTools.GetBackupExecutionFilePath(scenarioCommand);
            SerializationTools.BackupExecution(scenarioCommand);
            if (firstBackup && OnExecutionBackedUp != null)
            {
                OnExecutionBackedUp(this, backupFilePath);
            }
        }

        /// <summary>
        /// Sends an order about this run (Stop, Resume, Refresh) to the engine running it.
        /// </summary>
        private void SendOrder(PaseoTaskType taskType)
        {
            Header header = scenarioCommand.Header;
            PaseoCommand order = NetworkTools.BuildSystemCommand(header.JobID, taskType, header.ExecutionEngine.IP, header.ExecutionEngine.Port, header.ScenarioEmitter.IP, header.ScenarioEmitter.Port);
            // A resumed run goes on in the mode the scenario asks for: to the next breakpoint
            // (step by step) or to its end.
            order.Scenario.SelectedExecutionMode = scenarioCommand.Scenario.SelectedExecutionMode;
            NetworkTools.SendSystemCommand(order);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            SendOrder(PaseoTaskType.Stop);
        }

        private void btnResume_Click(object sender, EventArgs e)
        {
            SendOrder(PaseoTaskType.Resume);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            SendOrder(PaseoTaskType.Refresh);
        }

        private void autoRefreshTimer_Tick(object sender, EventArgs e)
        {
            SendOrder(PaseoTaskType.Refresh);
        }

        private void lvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void StopListening()
        {
            autoRefreshTimer.Stop();
            if (listener != null)
            {
                listener.ShutDown();
                listener = null;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            StopListening();
            base.OnFormClosed(e);
        }

        #endregion
    }
}
