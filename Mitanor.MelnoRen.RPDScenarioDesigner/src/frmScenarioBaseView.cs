using System.IO;
using System.Windows.Forms;

using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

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
        /// Reads the command of a scenario file. A file that holds no scenario (missing, not XML,
        /// another document) gives an InvalidDataException with the message to show the user.
        /// </summary>
        public static PaseoCommand ReadScenarioFile(string scenarioFilePath)
        {
            PaseoCommand cmd = SerializationTools.DeserializePaseoCommand(scenarioFilePath);
            if (cmd == null)
            {
                throw new InvalidDataException(string.Format(new PaseoRessourcesManager().GetRessource("ScenarioDesigner.Messages.DeserializeError"), scenarioFilePath));
            }
            return cmd;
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
