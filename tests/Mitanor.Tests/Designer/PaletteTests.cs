using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;
using Xunit;

namespace Mitanor.Tests.Designer
{
    public class PaletteTests
    {
        // The designer's start: the loading window (no profile file, so the independent profile logs
        // in by itself) loads the catalog of the product home through AssemblyManager/CatalogManager
        // and places each entry in its category of the palette.
        [Fact]
        public void LoadingWindowPutsACatalogEntryInItsPaletteCategory()
        {
            Guid wrapperID = Guid.NewGuid();
            CatalogEntry entry = new CatalogEntry(wrapperID);
            entry.CategoryID = 1;
            entry.CategoryGroupID = 0;
            entry.EnglishTitle = entry.FrenchTitle = "Palette test";
            entry.SmallImageData = IconsToolbox.ConvertBitmapToString(new Bitmap(32, 32));
            entry.LargeImageData = IconsToolbox.ConvertBitmapToString(new Bitmap(64, 64));
            string file = Path.Combine(Path.Combine(RegistryManager.GetPaseoHome(), "catalogs"), "palette-test-" + wrapperID + ".pcc");
            SerializationTools.SerializeCatalogEntry(entry, file);
            try
            {
                using (frmLoading loading = new frmLoading())
                {
                    Assert.Equal(DialogResult.OK, loading.ShowDialog());

                    Assert.Equal("Palette test", loading.ComponentsManager.CatalogManager[wrapperID].EnglishTitle);
                    Assert.True(loading.ConnectedProfile.GetPreferences().ContainsComponent(wrapperID, 1, 0));
                    Assert.NotNull(loading.ComponentsManager.CatalogManager.GetSmallImages().Images["32x32." + wrapperID]);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
