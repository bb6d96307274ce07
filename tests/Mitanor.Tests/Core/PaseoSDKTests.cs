/*
 * Checks that SetVariable on a scenario that already holds a variable of that name replaces its
 * value, so GetVariable then reads "new".
 */
using Mitanor.MelnoRen.API;
using Mitanor.MelnoRen.PaseoObjects;
using Xunit;

namespace Mitanor.Tests.Core
{
    public class PaseoSDKTests
    {
        [Fact]
        public void SetVariableUpdatesAVariableOfTheSameName()
        {
            PaseoCommand command = new PaseoCommand();
            command.Scenario.Variables.Add(new Variable("name", "old"));
            PaseoSDK.SetVariable(ref command, new Variable("name", "new"));
            Assert.Equal("new", PaseoSDK.GetVariable(command, "name").Value);
        }
    }
}
