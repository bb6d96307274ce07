namespace Mitanor.PaseoCommonLib
{
    /// <summary>
    /// The designer's own clipboard for scenario items, one for the whole application
    /// (Program.DesignerClipBoard), so items copied in one scenario sheet can be pasted in another.
    /// </summary>
    public class PaseoClipboard
    {
        public PaseoClipboard()
        {
        }
    }
}
