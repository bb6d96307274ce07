using System.Windows.Forms;

using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    /// <summary>
    /// A document window of the designer showing one scenario: its command and the file it comes
    /// from (null while it was never saved).
    /// </summary>
    public class frmScenarioBaseView : frmLocalizedBase
    {
        protected PaseoCommand scenarioCommand;
        protected string scenarioFilePath;

        public frmScenarioBaseView()
        {
            this.ShowIcon = false;
        }

        public PaseoCommand ScenarioCommand
        {
            get { return scenarioCommand; }
        }

        public string ScenarioFilePath
        {
            get { return scenarioFilePath; }
        }

        /// <summary>
        /// Shows the scenario of the command read from the given file.
        /// </summary>
        public virtual void LoadScenario(string cmdFilePath, PaseoCommand cmd)
        {
            this.scenarioFilePath = cmdFilePath;
            this.scenarioCommand = cmd;
            this.Text = cmd.Scenario.Name;
        }
    }
}
