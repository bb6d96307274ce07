/*
 * Two modes for a rename form: scenario or treatment.
 */
using System.Windows.Forms;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public enum RenameFormMode
    {
        RenameScenario,
        RenameTreatment
    }
}
