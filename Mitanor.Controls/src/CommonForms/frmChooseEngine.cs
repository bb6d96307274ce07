/*
 * Lets the user pick an execution engine by IP address, machine name, port and alias, and test it
 * before accepting. The constructor starts an IPServer that stays up while the dialog is open. The
 * test button sends a serialized command whose header names this server's first local IP and port
 * as the reply target. Any command the server then receives turns the result label green. Accept
 * copies the fields into a new Computer exposed through SelectedComputer and shuts the server
 * down; Dispose detaches the handler and shuts it down as well.
 */
namespace Mitanor.Controls.CommonForms
{
    using Mitanor.Controls.Buttons;
    using Mitanor.MelnoRen.PaseoCommunication;
    using Mitanor.MelnoRen.PaseoObjects;
    using Mitanor.MelnoRen.ToolBox;
    using System;
    using System.Drawing;
    using System.Net;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// Inherits the Accept/Apply/Cancel strip and the uiBackground panel from frmSmoothBase, and
    /// places its own fields inside uiBackground.
    /// </summary>
    public class frmChooseEngine : frmSmoothBase
    {
        /// <summary>
        /// Server du MainWindow, il permet d'initier une communication avec les Executers pour tester la communication.
        /// </summary>
        private IPServer server;

        /// <summary>
        /// Ordinateur sélectionner.
        /// </summary>
        private Computer selectedComputer;

        /// <summary>
        /// Ordinateur sélectionner.
        /// </summary>
        public Computer SelectedComputer
        {
            // Holds null until Accept runs, unless a caller has set it; Accept replaces it with a
            // new Computer rather than editing the existing one.
            get { return this.selectedComputer; }
            set { this.selectedComputer = value; }
        }

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public frmChooseEngine()
        {
            this.InitializeComponent();
            this.txtMachineName.OnEllipsisButtonClicked += txtMachineName_OnEllipsisButtonClicked;
            //Debut initiation du listener en attente de réponse de la part des executers.
            this.server = new IPServer();
            // The handler is attached before Start, so a reply that arrives as soon as the server
            // listens already has a handler.
            this.server.OnIncomingCommand += server_OnIncomingCommand;
            this.server.Initialize();
            this.server.Start();
        }

        public override void Accept()
        {
            this.selectedComputer = new Computer();
            // The IP is stored as raw text; nothing here parses it, so an address that was never
            // tested is kept as typed.
            this.selectedComputer.IP = this.piaEngine.Text;
            this.selectedComputer.NetworkName = FormulaConvertor.UnQuoteValue(this.txtMachineName.Text);
            // iudPort.Maximum is 32767, so the value stays below the UInt16 upper limit of 65535.
            this.selectedComputer.Port = Convert.ToUInt16(this.iudPort.Value);
            this.selectedComputer.Alias = this.txtAlias.Text;
            // The server is shut down before control passes to base.Accept; Dispose calls ShutDown
            // again later.
            this.server.ShutDown();
            base.Accept();
        }

        #region Traitement de l'envoi et reception de tests

        /// <summary>
        /// Runs on the server's thread whenever any command arrives while the dialog is open; the
        /// reply is not matched to the job ID that was sent. The labels are then updated on the UI
        /// thread.
        /// </summary>
        void server_OnIncomingCommand(object sender, Mitanor.MelnoRen.Events.IncomingCommandEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the same call onto the UI thread without blocking the server
                // thread; on that second pass InvokeRequired is false and the labels are set.
                this.BeginInvoke(new MethodInvoker(delegate { this.server_OnIncomingCommand(sender, e); }));
                return;
            }
            this.lblResult.Visible = true;
            // Green "Success" overwrites the orange "Sent" text that SendTestCommand set.
            this.lblResult.Text = this.resMgr.GetRessource("PaseoExecutionsMonitor.Labels.Success");
            this.lblResult.BringToFront();
            this.lblResult.ForeColor = Color.Green;
        }

        /// <summary>
        /// Envoi la commande de test à l'executer afin de voir s'il réagit bien.
        /// </summary>
        private void SendTestCommand()
        {
            PaseoCommand command = new PaseoCommand();
            // Each test gets a fresh job ID.
            command.Header.GenerateNewJobID();
            // The reply this triggers is what server_OnIncomingCommand reports.
            command.Header.TaskType = PaseoTaskType.GetExecutionsList; //Demander un retour à l'executer.
            command.Header.ExecutionEngine.IP = this.piaEngine.Text;
            command.Header.ExecutionEngine.Port = Convert.ToUInt16(this.iudPort.Value);
            // The emitter address and port point the executer's reply at this dialog's own server.
            command.Header.ScenarioEmitter.IP = this.server.GetFirstLocalIPAdress();
            command.Header.ScenarioEmitter.Port = this.server.Port;
            // Orange "Sent" is set before the send and stays if SendCommand returns false; only a
            // reply turns it green, and only an exception turns it red.
            this.lblResult.Visible = true;
            this.lblResult.Text = this.resMgr.GetRessource("PaseoExecutionsMonitor.Labels.Sent");
            this.lblResult.BringToFront();
            this.lblResult.ForeColor = Color.Orange;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string serializedCommand = SerializationTools.ObjectToXml(command);
                // IPAddress.Parse throws FormatException on text that is not an address, for
                // example an empty box; that lands in the catch, which shows the red error label.
                IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Parse(command.Header.ExecutionEngine.IP), Convert.ToInt32(command.Header.ExecutionEngine.Port));
                IPClient client = new IPClient(remoteEndPoint);
                // A false return logs a trace line and shows a message box but leaves the label
                // text unchanged.
                if (!client.SendCommand(serializedCommand))
                {
                    string message = this.resMgr.GetRessource("ScenarioDesigner.Info.CheckCommunicationService");
                    Trace.WriteLine(string.Format("# frmScenarioExecutionView: SendSystemCommand Message: {0}", message));
                    MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                // The cursor is reset here as well, because the exception skips the reset inside
                // the try block.
                this.Cursor = Cursors.Default;
                Trace.WriteLine(string.Format("# frmScenarioExecutionView: SendSystemCommand Message: {0}", ex.Message));
                this.lblResult.Visible = true;
                this.lblResult.Text = this.resMgr.GetRessource("PaseoExecutionsMonitor.Labels.Error");
                this.lblResult.ForeColor = Color.Red;

            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.SendTestCommand();
        }
        #endregion

        #region Traitement de la sélection d'un ordinateur

        /// <summary>
        /// Traitement de la sélection d'un ordinateur à l'aide du ChooseComputer.
        /// </summary>
        private void txtMachineName_OnEllipsisButtonClicked(object sender, PaseoEllipsisButtonEventArgs e)
        {
            // Copies the IP of the computer picked in the machine-name box into the address box;
            // the port and alias are left as they were.
            this.piaEngine.Parse(this.txtMachineName.GetSelectedComputer().IP);
        }
        #endregion

        #region Control handling

        /// <summary>
        /// This field is separate from the private components field of frmSmoothBase; Dispose
        /// checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblIPAdress;

        private Mitanor.Controls.EditBox.Network.PaseoIPAdress piaEngine;

        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtMachineName;

        private Janus.Windows.GridEX.EditControls.EditBox txtAlias;

        private System.Windows.Forms.Label lblAlias;

        private System.Windows.Forms.Label lblPort;

        private Janus.Windows.GridEX.EditControls.IntegerUpDown iudPort;

        private Janus.Windows.EditControls.UIButton btnConnect;

        private System.Windows.Forms.Label lblResult;

        /// <summary>
        /// Initialiser les ressources pour le libellé des contrôles
        /// </summary>
        protected override void InitializeText()
        {
            // frmSmoothBase calls this on Load, after the constructor, so these resource texts
            // replace the placeholder texts set by the designer code.
            this.lblIPAdress.Text = this.resMgr.GetRessource("PaseoExecutionsMonitor.Labels.IPAdress");
            this.txtMachineName.Caption = this.resMgr.GetRessource("PaseoExecutionsMonitor.Labels.MachineName");
            this.lblAlias.Text = this.resMgr.GetRessource("PaseoExecutionsMonitor.Labels.UserAlias");
            this.lblPort.Text = this.resMgr.GetRessource("PaseoExecutionsMonitor.Labels.Port");
            this.btnConnect.Text = this.resMgr.GetRessource("PaseoExecutionsMonitor.Labels.Test");
            // Cleared so the result label starts blank before any test.
            this.lblResult.Text = string.Empty;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && this.server != null)
            {
                // Detached before ShutDown so that a command arriving during shutdown no longer
                // invokes the handler on a disposed form.
                this.server.OnIncomingCommand -= server_OnIncomingCommand;
                this.server.ShutDown();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.piaEngine = new Mitanor.Controls.EditBox.Network.PaseoIPAdress();
            this.lblIPAdress = new System.Windows.Forms.Label();
            this.txtMachineName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.txtAlias = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.iudPort = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.btnConnect = new Janus.Windows.EditControls.UIButton();
            this.lblResult = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            this.SuspendLayout();
            //
            //uiBackground
            //
            this.uiBackground.Controls.Add(this.btnConnect);
            this.uiBackground.Controls.Add(this.iudPort);
            this.uiBackground.Controls.Add(this.txtAlias);
            this.uiBackground.Controls.Add(this.txtMachineName);
            this.uiBackground.Controls.Add(this.piaEngine);
            this.uiBackground.Controls.Add(this.lblAlias);
            this.uiBackground.Controls.Add(this.lblPort);
            this.uiBackground.Controls.Add(this.lblIPAdress);
            this.uiBackground.Controls.Add(this.lblResult);
            this.uiBackground.Size = new System.Drawing.Size(506, 217);
            this.uiBackground.TabIndex = 0;
            this.uiBackground.Controls.SetChildIndex(this.lblResult, 0);
            this.uiBackground.Controls.SetChildIndex(this.lblIPAdress, 0);
            this.uiBackground.Controls.SetChildIndex(this.lblPort, 0);
            this.uiBackground.Controls.SetChildIndex(this.lblAlias, 0);
            this.uiBackground.Controls.SetChildIndex(this.piaEngine, 0);
            this.uiBackground.Controls.SetChildIndex(this.txtMachineName, 0);
            this.uiBackground.Controls.SetChildIndex(this.txtAlias, 0);
            this.uiBackground.Controls.SetChildIndex(this.iudPort, 0);
            this.uiBackground.Controls.SetChildIndex(this.btnConnect, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            //
            //uiButtonsPanel
            //
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 178);
            this.uiButtonsPanel.Size = new System.Drawing.Size(506, 39);
            //
            //piaEngine
            //
            this.piaEngine.BackColor = System.Drawing.SystemColors.Window;
            this.piaEngine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.piaEngine.Location = new System.Drawing.Point(207, 71);
            this.piaEngine.Name = "piaEngine";
            this.piaEngine.ReadOnly = false;
            this.piaEngine.Size = new System.Drawing.Size(230, 23);
            this.piaEngine.TabIndex = 4;
            //
            //lblIPAdress
            //
            this.lblIPAdress.AutoSize = true;
            this.lblIPAdress.BackColor = System.Drawing.Color.Transparent;
            this.lblIPAdress.Location = new System.Drawing.Point(3, 78);
            this.lblIPAdress.Name = "lblIPAdress";
            this.lblIPAdress.Size = new System.Drawing.Size(159, 13);
            this.lblIPAdress.TabIndex = 3;
            this.lblIPAdress.Text = "<IP Adress of the engine>";
            //
            //txtMachineName
            //
            this.txtMachineName.BackColor = System.Drawing.Color.Transparent;
            this.txtMachineName.Caption = "<Machine Name of the engine>";
            this.txtMachineName.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtMachineName.CaptionWidth = 200;
            this.txtMachineName.CommonDialogTitleRessourceKey = null;
            this.txtMachineName.CommonDialogType = CommonDialogSelection.NetworkBrowser;
            this.txtMachineName.DialogFilters = new string[] { "ScenarioDesigner.Filter.All" };
            this.txtMachineName.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtMachineName.InitialDirectory = null;
            this.txtMachineName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtMachineName.Location = new System.Drawing.Point(3, 44);
            this.txtMachineName.MaxLength = 32767;
            this.txtMachineName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtMachineName.MultiLine = false;
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.PasswordChar = '\0';
            this.txtMachineName.SelectedText = "";
            this.txtMachineName.SelectionLength = 0;
            this.txtMachineName.SelectionStart = 0;
            this.txtMachineName.Size = new System.Drawing.Size(495, 21);
            this.txtMachineName.TabIndex = 2;
            //
            //lblAlias
            //
            this.lblAlias.AutoSize = true;
            this.lblAlias.BackColor = System.Drawing.Color.Transparent;
            this.lblAlias.Location = new System.Drawing.Point(2, 20);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(160, 13);
            this.lblAlias.TabIndex = 0;
            this.lblAlias.Text = "<User alias of the engine>";
            //
            //txtAlias
            //
            this.txtAlias.AutoScrollMargin = new Size(0, 0);
            this.txtAlias.AutoScrollMinSize = new Size(0, 0);
            this.txtAlias.Location = new System.Drawing.Point(207, 17);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(230, 21);
            this.txtAlias.TabIndex = 1;
            this.txtAlias.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.txtAlias.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            //
            //lblPort
            //
            this.lblPort.AutoSize = true;
            this.lblPort.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.Location = new System.Drawing.Point(2, 109);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(181, 13);
            this.lblPort.TabIndex = 5;
            this.lblPort.Text = "<Listening Port of the engine>";
            //
            //iudPort
            //
            this.iudPort.AutoScrollMargin = new Size(0, 0);
            this.iudPort.AutoScrollMinSize = new Size(0, 0);
            this.iudPort.Location = new Point(208, 105);
            this.iudPort.Maximum = 32767;
            this.iudPort.Name = "iudPort";
            this.iudPort.Size = new Size(105, 21);
            this.iudPort.TabIndex = 6;
            this.iudPort.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.iudPort.Value = 8888;
            this.iudPort.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            //
            //btnConnect
            //
            this.btnConnect.Location = new Point(12, 133);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(125, 27);
            this.btnConnect.TabIndex = 7;
            this.btnConnect.Text = "<Connection Test >";
            this.btnConnect.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnConnect.Click += new EventHandler(btnConnect_Click);
            //
            //lblResult
            //
            this.lblResult.AutoSize = true;
            this.lblResult.BackColor = Color.Transparent;
            this.lblResult.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblResult.ForeColor = Color.Green;
            this.lblResult.Location = new Point(206, 141);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(77, 13);
            this.lblResult.TabIndex = 8;
            this.lblResult.Text = "<Success>";
            this.lblResult.Visible = false;
            //
            //frmChooseEngine
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(506, 217);
            this.Name = "frmChooseEngine";
            this.Text = "frmChooseEngine";
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            this.uiBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            this.ResumeLayout(false);


        }

        #endregion

    }

}
