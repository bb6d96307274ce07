using System;
using System.Windows.Forms;

using Mitanor.Controls.AddFlow;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Toolbox;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public delegate void ExecutionMonitorOpenedEventHandler(object sender);

    public delegate void ScenarioSavedEventHandler(object sender, string scenarioFilePath);

    public delegate void ScenarioValidationResultsEventHandler(object sender, DebugResults results);

    /// <summary>
    /// A scenario open for design in the designer: its flow, whether it changed since it was
    /// saved, and saving it.
    /// </summary>
    public class frmScenarioDesignView : frmScenarioBaseView
    {
        private const string MODIFIED_SYMBOL = "*";

        private readonly PaseoAddFlow masterView;
        private PaseoAddFlow currentAddFlow;
        private bool isModified;

        /// <summary>Raised when the scenario changes.</summary>
        public event EventHandler HasChanged;
        // The design commands that raise the three events below (run, check, reset the link model)
        // belong to the flow editor.
        /// <summary>Raised when the user asks to run the scenario.</summary>
        public event ExecutionMonitorOpenedEventHandler OnExecutionMonitorOpened;
        /// <summary>Raised after the scenario was written to its file.</summary>
        public event ScenarioSavedEventHandler OnScenarioSaved;
        /// <summary>Raised with the results of a check of the scenario.</summary>
        public event ScenarioValidationResultsEventHandler OnScenarioValidationResults;
        /// <summary>Raised when the sheet's link model goes back to the default one.</summary>
        public event EventHandler OnResetDefLink;

        public frmScenarioDesignView(PaseoCommand cmd)
        {
            this.scenarioCommand = cmd;
            this.masterView = new PaseoAddFlow();
            this.masterView.Dock = DockStyle.Fill;
            this.masterView.AfterMove += new EventHandler(Flow_Changed);
            this.masterView.AfterAddLink += delegate { SetModified(); };
            this.currentAddFlow = masterView;
            this.Controls.Add(masterView);
            UpdateTitle();
        }

        /// <summary>
        /// The flow of the scenario itself (loops have flows of their own).
        /// </summary>
        public PaseoAddFlow MasterView
        {
            get { return masterView; }
        }

        /// <summary>
        /// The flow being edited: the master flow or a loop's flow.
        /// </summary>
        public PaseoAddFlow CurrentAddFlow
        {
            get { return currentAddFlow; }
        }

        public bool IsModified
        {
            get { return isModified; }
            set
            {
                isModified = value;
                UpdateTitle();
            }
        }

        public override void LoadScenario(string cmdFilePath, PaseoCommand cmd)
        {
            base.LoadScenario(cmdFilePath, cmd);
            IsModified = false;
            RaiseHasChanged();
        }

        /// <summary>
        /// Writes the scenario to its file, asking for one when it has none. False when the user
        /// cancelled or the file could not be written.
        /// </summary>
        public bool SaveScenarioSheet()
        {
            if (scenarioFilePath == null)
            {
                return SaveScenarioSheetAs();
            }
            try
            {
                SerializationTools.SerializePaseoCommand(scenarioCommand, scenarioFilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            IsModified = false;
            if (OnScenarioSaved != null)
            {
                OnScenarioSaved(this, scenarioFilePath);
            }
            return true;
        }

        /// <summary>
        /// Asks for a file and writes the scenario to it.
        /// </summary>
        public bool SaveScenarioSheetAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = resMgr.GetRessource("ScenarioDesigner.Filter.Scenario");
                dialog.FileName = scenarioCommand.Scenario.Name;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                scenarioFilePath = dialog.FileName;
            }
            return SaveScenarioSheet();
        }

        /// <summary>
        /// Shows the flows with the user's colours, grid and font.
        /// </summary>
        public void ApplyPreferences(Preferences prefs)
        {
            this.Font = prefs.GetFont();
            masterView.BackColor = prefs.AddFlowBackColor;
            masterView.Grid.Draw = prefs.AddFlowShowGrid;
            foreach (PaseoAddFlow loopFlow in masterView.LoopAddFlows.Values)
            {
                loopFlow.BackColor = prefs.LoopFlowBackColor;
                loopFlow.Grid.Draw = prefs.AddFlowShowGrid;
            }
        }

        /// <summary>
        /// Leaves the scenario open for reading only (a profile without the right to write).
        /// </summary>
        public void DisableModification()
        {
            masterView.Enabled = false;
        }

        /// <summary>
        /// Closes the sheet; a user's close of a modified scenario first asks whether to save it,
        /// and cancelling keeps the sheet open.
        /// </summary>
        public void Close(CloseReason reason)
        {
            if (reason == CloseReason.UserClosing && isModified)
            {
                frmCloseScenario question = new frmCloseScenario(new Scenario[] { scenarioCommand.Scenario });
                switch (question.ShowDialog(this))
                {
                    case DialogResult.Yes:
                        if (!SaveScenarioSheet())
                        {
                            return;
                        }
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        return;
                }
            }
            Close();
        }

        private void Flow_Changed(object sender, EventArgs e)
        {
            SetModified();
        }

        private void SetModified()
        {
            IsModified = true;
            RaiseHasChanged();
        }

        private void RaiseHasChanged()
        {
            if (HasChanged != null)
            {
                HasChanged(this, EventArgs.Empty);
            }
        }

        private void UpdateTitle()
        {
            string name = scenarioCommand != null ? scenarioCommand.Scenario.Name : string.Empty;
            this.Text = isModified ? name + MODIFIED_SYMBOL : name;
        }
    }
}
