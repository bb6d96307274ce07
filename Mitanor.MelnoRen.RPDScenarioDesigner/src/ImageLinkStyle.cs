/*
 * Lists three image link style values: Cube, Star and Pin.
 */
using System.Windows.Forms;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public enum ImageLinkStyle
    {
        Cube,
        Star,
        Pin
    }
}
