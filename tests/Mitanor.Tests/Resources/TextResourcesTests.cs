using Mitanor.MelnoRen.Ressources;
using Xunit;

namespace Mitanor.Tests.Resources
{
    // PaseoRessourcesManager keeps one static ResourceManager that each construction replaces, so
    // tests that construct it belong to this collection and do not run at the same time.
    [CollectionDefinition("PaseoRessourcesManager")]
    public class PaseoRessourcesManagerCollection
    {
    }

    [Collection("PaseoRessourcesManager")]
    public class TextResourcesTests
    {
        [Theory]
        [InlineData("english", "&File", "Connected user: {0}")]
        [InlineData("french", "&Fichier", "Utilisateur connecté : {0}")]
        public void TextsAreReadFromTheEmbeddedResourcesOfTheLanguage(string language, string fileMenu, string connectedUser)
        {
            PaseoRessourcesManager manager = new PaseoRessourcesManager(language);

            Assert.Equal(fileMenu, manager.GetRessource("ScenarioDesigner.Menus.File"));
            Assert.Equal(connectedUser, manager.GetRessource(CommonResources.ScenarioDesigner_Info_ConnectedUser));
        }
    }
}
