using Mitanor.MelnoRen.RPDScenarioDesigner.Forms;
using Mitanor.MelnoRen.SettingsObjects;
using Xunit;

namespace Mitanor.Tests.Designer
{
    public class CategoryEditorTests
    {
        // Modifying a category opens the editor among the large (64 px) category icons on the
        // category's own icon, which accepting keeps.
        [Fact]
        public void ModifiedCategoryKeepsItsIcon()
        {
            using (frmCategoryEditor editor = new frmCategoryEditor(new Category(3, "Network", 13)))
            {
                editor.Show();
                editor.Accept();
                Assert.Equal(13, editor.ResultCategory.IconIndex);
            }
        }

        // Adding a category opens the editor with no category; accepting the preselected first
        // icon creates one with that icon.
        [Fact]
        public void NewCategoryIsCreatedWithTheChosenIcon()
        {
            using (frmCategoryEditor editor = new frmCategoryEditor())
            {
                editor.Show();
                editor.Accept();
                Assert.Equal(1, editor.ResultCategory.IconIndex);
            }
        }
    }
}
