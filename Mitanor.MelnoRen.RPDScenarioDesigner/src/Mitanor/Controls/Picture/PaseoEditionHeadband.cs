using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Controls.Picture
{
    /// <summary>
    /// The banner of the running edition: the gallery's "Headband.&lt;sub-edition&gt;.Large"
    /// image, or an empty banner when the gallery has none.
    /// </summary>
    public class PaseoEditionHeadband : PaseoHeadband
    {
        public PaseoEditionHeadband()
        {
            RegistryManager registryMgr = new RegistryManager();
            this.BackgroundImage = IconsToolbox.LoadImageFromGallery(string.Format("Headband.{0}.Large", registryMgr.ProductSubEdition.ToString()));
        }
    }
}
