/*
 * Six welcome choices: None, plus five actions such as creating or opening a scenario.
 */
using System.Windows.Forms;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public enum WelcomeOption
    {
        None,
        CreateNewScenario,
        OpenScenario,
        OpenScenarioSheet,
        OpenScenarioManager,
        ScriptSample
    }
}
