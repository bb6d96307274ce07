/*
 * Checks that LoadParameterFile on another file does not redirect SaveDocument. The manager is
 * built on a parameter file holding a Language parameter, then loads the empty Other.xml and
 * saves, and the first file must still contain "english".
 */
using System;
using System.IO;
using Mitanor.MelnoRen.XML;
using Xunit;

namespace Mitanor.Tests.Core
{
    public class ParamManagerTests
    {
        [Fact]
        public void CheckingAnotherFileLeavesTheParameterFile()
        {
            // A fresh folder under the temp path, deleted with its contents in the finally block
            // even when the check fails.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string parameters = Path.Combine(folder, "PaseoParams.xml");
                string other = Path.Combine(folder, "Other.xml");
                File.WriteAllText(parameters, "<PaseoCommonParams><Group id=\"Common\" resourceKey=\"Common\" type=\"Application\">"
                    + "<Parameter key=\"Language\" value=\"english\" /></Group></PaseoCommonParams>");
                File.WriteAllText(other, "<PaseoCommonParams />");

                ParamManager manager = new ParamManager(parameters);
                manager.LoadParameterFile(other);
                manager.SaveDocument();

                Assert.Contains("english", File.ReadAllText(parameters));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
