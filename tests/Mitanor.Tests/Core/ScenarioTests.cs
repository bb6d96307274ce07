/*
 * Tests of the scenario core. Cloning a PaseoCommand must keep the execution mode and a ForLoop
 * with its index. CollectLoops must return a ForLoop once. WriteLog must put a step's first log
 * message into its external file.
 */
using System.IO;
using Mitanor.MelnoRen.Events;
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

            // The clone's scenario is checked, not the original's, so the mode must be carried
            // into the copy.
            PaseoCommand clone = (PaseoCommand)command.Clone();

            Assert.Equal(ExecutionMode.StepByStep, clone.Scenario.SelectedExecutionMode);
        }

        [Fact]
        public void ClonedCommandKeepsAForLoopAndItsIndex()
        {
            PaseoCommand command = new PaseoCommand();
            ForLoop loop = new ForLoop();
            loop.Index = 3;
            command.Scenario.Add(loop);

            PaseoCommand clone = (PaseoCommand)command.Clone();

            // IsType fails unless the cloned child is exactly a ForLoop, so a copy made as another
            // loop type would not pass.
            Assert.Equal(3, Assert.IsType<ForLoop>(clone.Scenario.Children[0]).Index);
        }

        [Fact]
        public void AForLoopIsCollectedOnceAmongTheLoops()
        {
            PaseoCommand command = new PaseoCommand();
            command.Scenario.Add(new ForLoop());

            Assert.Single(command.Scenario.CollectLoops());
        }

        [Fact]
        public void FirstLogMessageOfAnIterationReachesTheExternalFile()
        {
            string path = Path.GetTempFileName();
            PaseoCommand command = new PaseoCommand();
            Treatment step = new Treatment("Step");
            // The path is wrapped in quotes because the external file path is stored as a formula
            // string.
            step.ExternalFilePath = "\"" + path + "\"";
            step.AppendToExternalFile = true;
            command.Scenario.Add(step);
            LogMessageEventArgs e = new LogMessageEventArgs(step.InstanceID, LogMessageLevel.Information, "first message");
            // The event carries a copy of the step's properties, taken when the message is logged.
            e.PropertiesSnapshot = (PropertyCollection)step.Properties.Clone();

            // The sender is null. The step is found through the InstanceID in the event.
            command.WriteLog(null, e);

            Assert.Contains("first message", System.IO.File.ReadAllText(path));
            System.IO.File.Delete(path);
        }
    }
}
