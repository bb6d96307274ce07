/*
 * Checks that cloning a command copies its scenario's selected execution mode, here StepByStep.
 */
using Mitanor.MelnoRen.PaseoObjects;
using Xunit;

namespace Mitanor.Tests.Core
{
    public class ScenarioTests
    {
        [Fact]
        public void ClonedCommandKeepsTheExecutionMode()
        {
            PaseoCommand command = new PaseoCommand();
            command.Scenario.SelectedExecutionMode = ExecutionMode.StepByStep;

            PaseoCommand clone = (PaseoCommand)command.Clone();

            Assert.Equal(ExecutionMode.StepByStep, clone.Scenario.SelectedExecutionMode);
        }
    }
}
