/*
 * Sends scenarios to a real engine process and checks the status and variables that come back.
 * RunOnEngine drives one round trip: save the command, start the engine, send the saved file, wait
 * at most 60 seconds for the answer, load it, then kill the engine and delete its home.
 * StartEngine keeps each engine away from the installed product: it compiles the test component
 * into the home, writes its catalog entry, copies the installed parameter file with ListenPort
 * changed, and points MONO_REGISTRY_PATH at a registry folder whose values name that home. The
 * timeout test alone runs SetVariableTask in this process, without an engine.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Xml;
using Microsoft.CSharp;
using Mitanor.MelnoRen.API;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;
using Xunit;

namespace Mitanor.Tests.Engine
{
	/// <summary>
	/// Scenarios run by the execution engine program, started on 127.0.0.1 at a free port with a product
	/// home of its own whose only component is SetVariableTask; sent, awaited and saved by
	/// PaseoScenarioExecutor.
	/// </summary>
	public class EngineTests
	{
		[Fact]
		public void LoopAndConditionRunToCompleteWithTheVariableSet()
		{
			PaseoCommand command = new PaseoCommand();
			command.Scenario.Variables.Add(new Variable("count", "0", PaseoCustomType.Numeric));
			command.Scenario.Variables.Add(new Variable("result", "", PaseoCustomType.Text));
			Loop loop = new Loop();
			// The loop repeats while count < 3. From 0 it runs three times, 0→1→2→3, and stops
			// when 3 < 3 is false.
			loop.RepeatCondition.Formula = "@count@ < 3";
			loop.Add(SetVariable("count", "@count@ + 1"));
			command.Scenario.Add(loop);
			Treatment check = SetVariable("result", "\"done\"");
			// The check step runs after the loop and only when count equals 3. Its quoted formula
			// sets result to done, with no quotes left.
			check.Condition.Formula = "@count@ = 3";
			command.Scenario.Add(check);

			PaseoCommand answer = RunOnEngine(command);

			Assert.Equal(PaseoStatus.Complete, answer.Scenario.Status);
			Assert.Equal("3", answer.Scenario.Variables["count"].Value);
			Assert.Equal("done", answer.Scenario.Variables["result"].Value);
		}

		[Fact]
		public void CriticalTaskThatFailsGivesTheErrorStatus()
		{
			PaseoCommand command = new PaseoCommand();
			command.Scenario.Variables.Add(new Variable("result", "", PaseoCustomType.Text));
			// @missing@ names no scenario variable, so computing Value fails. With High
			// criticality that failure makes the whole scenario end in Error.
			Treatment failing = SetVariable("result", "@missing@");
			failing.Critical = PaseoCriticality.High;
			command.Scenario.Add(failing);

			PaseoCommand answer = RunOnEngine(command);

			Assert.Equal(PaseoStatus.Error, answer.Scenario.Status);
			Assert.Equal(PaseoStatus.Error, ((Treatment)answer.Scenario.Children[0]).Status);
		}

		[Fact]
		public void StepThatEndsBeforeItsTimeOutDoesNotTimeOutLater()
		{
			PaseoCommand command = new PaseoCommand();
			command.Scenario.Variables.Add(new Variable("result", "", PaseoCustomType.Text));
			Treatment step = SetVariable("result", "\"done\"");
			// The value is 2 in the time-out's default unit. The 2.5 s sleep below lasts past it,
			// so a timer left running after the step ended would have fired.
			step.TimeOut.DelayValue = 2;
			command.Scenario.Add(step);
			SetVariableTask task = new SetVariableTask();
			task.SetProperties(step.InstanceID, command.Scenario);
			task.Execute();

			System.Threading.Thread.Sleep(2500);

			Assert.Equal(PaseoStatus.Complete, task.GetStatus());
			Assert.False(task.HasTimedOut);
		}

		internal static Treatment SetVariable(string variable, string value)
		{
			Treatment treatment = new Treatment("Set " + variable);
			// WRAPPER_ID ties the step to the compiled component. The common step properties are
			// created before the task's own Variable and Value.
			treatment.ComponentID = new Guid(SetVariableTask.WRAPPER_ID);
			PublicProperties.CreateTreatmentProperties(treatment.Properties);
			PublicProperties.CreateProperty(treatment.Properties, "Variable", variable, PaseoCustomType.Text, false);
			PublicProperties.CreateProperty(treatment.Properties, "Value", value, PaseoCustomType.Text, false);
			return treatment;
		}

		/// <summary>
		/// Saves the scenario, starts an engine, sends the saved file and returns the saved answer.
		/// </summary>
		private static PaseoCommand RunOnEngine(PaseoCommand command)
		{
			// One home per run; format "N" gives 32 hex digits with no hyphens.
			string home = Path.Combine(Path.GetTempPath(), "engine-test-" + Guid.NewGuid().ToString("N"));
			int port = FreePort();
			Process engine = StartEngine(home, port);
			try
			{
				string scenarioFile = Path.Combine(home, "scenario.xml");
				PaseoSDK.SaveScenario(command, scenarioFile);
				// The command is loaded back from the saved file, so the executor sends exactly
				// what is on disk.
				PaseoScenarioExecutor executor = new PaseoScenarioExecutor(PaseoSDK.LoadScenario(scenarioFile), "", "", IPAddress.Loopback, port);
				executor.ResponseFilePath = Path.Combine(home, "answer.xml");
				Assert.True(executor.SendScenario());
				// WaitForAnswer runs on a pool thread with a 60 s cap, so a silent engine fails
				// the test instead of hanging it.
				Assert.True(System.Threading.Tasks.Task.Run(() => executor.WaitForAnswer()).Wait(60000), "no answer from the engine");
				return PaseoSDK.LoadScenario(executor.ResponseFilePath);
			}
			finally
			{
				engine.Kill();
				// Waiting for the exit lets the engine release its files before the home folder is
				// deleted.
				engine.WaitForExit();
				Directory.Delete(home, true);
			}
		}

		/// <summary>
		/// A product home with the suite's parameter file (ListenPort changed), the test component
		/// and its catalog entry, and the registry values pointing at them.
		/// </summary>
		internal static Process StartEngine(string home, int port)
		{
			// Read from the machine's registry, not the test registry: the installed parameter
			// file and engine binary come from there.
			string productHome = RegistryManager.GetPaseoHome();
			Directory.CreateDirectory(Path.Combine(home, "components"));
			CompileComponent(Path.Combine(home, "components", "Mitanor.Wrappers.Runtime.EngineTest.dll"));
			SerializationTools.SerializeCatalogEntry(new CatalogEntry(SetVariableTask.WRAPPER_ID), Path.Combine(home, "catalogs", "EngineTest.pcc"));

			XmlDocument parameters = new XmlDocument();
			parameters.Load(Path.Combine(productHome, "PaseoParams.xml"));
			// Throws NullReferenceException if the parameter file has no ListenPort entry for the
			// engine group.
			parameters.SelectSingleNode("//Group[@id='PaseoExecutionEngine']/Parameter[@key='ListenPort']/@value").Value = port.ToString();
			parameters.Save(Path.Combine(home, "PaseoParams.xml"));

			string registry = Path.Combine(home, "registry");
			string values = Path.Combine(registry, "LocalMachine/software/paseo/configuration");
			Directory.CreateDirectory(values);
			// Both values point inside the test home, so an engine started with this registry path
			// works from that home.
			System.IO.File.WriteAllText(Path.Combine(values, "values.xml"), string.Format(
				"<values><value name=\"PaseoHome\" type=\"string\">{0}/</value><value name=\"PaseoParamsFilePath\" type=\"string\">{0}/PaseoParams.xml</value></values>", home));

			ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(productHome, "bin", "Mitanor.ExecutionEngine.exe"));
			start.UseShellExecute = false;
			start.WorkingDirectory = home;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
			Process engine = Process.Start(start);
			// Output is redirected and read asynchronously; the empty handler throws it away so a
			// full pipe never blocks the engine.
			engine.OutputDataReceived += delegate { };
			engine.BeginOutputReadLine();

			// Polls every 100 ms for at most 200 tries, about 20 s, until the port answers. If it
			// never does, the engine is returned anyway and the send fails.
			for (int i = 0; i < 200 && !NetworkTools.IsRemoteComputerOnLine("127.0.0.1", port); i++)
				System.Threading.Thread.Sleep(100);
			return engine;
		}

		private static void CompileComponent(string output, [CallerFilePath] string testFile = "")
		{
			CompilerParameters parameters = new CompilerParameters(new string[] { "System.dll", typeof(Scenario).Assembly.Location }, output);
			// CallerFilePath gives this source file's path at build time, so SetVariableTask.cs is
			// compiled from the same folder.
			CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(parameters, Path.Combine(Path.GetDirectoryName(testFile), "SetVariableTask.cs"));
			// On failure the message shows the first compiler error.
			Assert.False(results.Errors.HasErrors, results.Errors.Count > 0 ? results.Errors[0].ToString() : "");
		}

		internal static int FreePort()
		{
			// Port 0 makes the system pick a free port; stopping releases it for the engine.
			// Another process can still take it before the engine binds.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}
}
