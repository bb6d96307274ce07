using System.Windows.Forms;

using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SettingsObjects;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    /// <summary>
    /// A run of a scenario, as the designer shows it: the items of the scenario and the state each
    /// one reached. The command carries the port of the designer that receives the run's updates.
    /// </summary>
    public class frmScenarioExecutionView : frmScenarioBaseView
    {
        private readonly Profile connectedProfile;
        private readonly AssemblyManager componentsManager;
        private readonly ListView lvItems;

        public frmScenarioExecutionView(PaseoCommand cmd, Profile connectedProfile, ref AssemblyManager componentsManager)
        {
            this.scenarioCommand = cmd;
            this.connectedProfile = connectedProfile;
            this.componentsManager = componentsManager;

            this.lvItems = new ListView();
            this.lvItems.Dock = DockStyle.Fill;
            this.lvItems.View = View.Details;
            this.lvItems.FullRowSelect = true;
            this.lvItems.Columns.Add(resMgr.GetRessource("ScenarioDesigner.ExecutionListView.Description"), 300, HorizontalAlignment.Left);
            this.lvItems.Columns.Add(resMgr.GetRessource("ScenarioDesigner.Info.Status"), 150, HorizontalAlignment.Left);
            this.Controls.Add(lvItems);
            this.Size = new System.Drawing.Size(500, 400);
        }

        public override void LoadScenario(string cmdFilePath, PaseoCommand cmd)
        {
            base.LoadScenario(cmdFilePath, cmd);
            RefreshExecution();
        }

        /// <summary>
        /// Shows each item of the scenario with its state in the command.
        /// </summary>
        public void RefreshExecution()
        {
            lvItems.BeginUpdate();
            lvItems.Items.Clear();
            foreach (ScenarioItem item in scenarioCommand.Scenario.CollectScenarioItems())
            {
                ListViewItem line = lvItems.Items.Add(item.Name);
                line.SubItems.Add(item.Status.ToString());
            }
            lvItems.EndUpdate();
        }
    }
}
