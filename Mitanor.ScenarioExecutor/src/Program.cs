using System;
using System.Net;
using Mitanor.MelnoRen.API;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.ScenarioExecutor
{
	/// <summary>
	/// Runs a saved scenario on an execution engine with the switches of the command-line builder's
	/// batch files: /S:scenario file, /D:log file or /Logs:log directory, /T:engine address,port,
	/// /L:user, /P:password, /V:variable name,value (any number). Exits with 0 when the scenario
	/// ended Complete, 1 otherwise (engine unreachable, bad switch, other status).
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			PaseoRessourcesManager resMgr = new PaseoRessourcesManager();
			try
			{
				PaseoCommand command = PaseoSDK.LoadScenario(Switch(args, "/S:"));
				foreach (string arg in args)
				{
					// The name ends at the first comma: the value may hold more.
					if (arg.StartsWith("/V:"))
						PaseoSDK.UpdateVariableValue(ref command, arg.Substring(3, arg.IndexOf(',') - 3), arg.Substring(arg.IndexOf(',') + 1));
				}
				string[] engine = Switch(args, "/T:").Split(',');
				PaseoScenarioExecutor executor = new PaseoScenarioExecutor(command, Switch(args, "/L:") ?? string.Empty, Switch(args, "/P:") ?? string.Empty, IPAddress.Parse(engine[0]), ushort.Parse(engine[1]));
				executor.ResponseFilePath = Switch(args, "/D:");
				executor.LogDirectory = Switch(args, "/Logs:");
				if (!executor.SendScenario())
				{
					executor.ShutDown();
					Console.Error.WriteLine(resMgr.GetRessource("Controls.APIExecutor.SendFailed"), command.Scenario.Name, engine[0], engine[1]);
					return 1;
				}
				executor.WaitForAnswer();
				PaseoCommand answer = PaseoSDK.LoadScenario(executor.ResponseFilePath);
				Console.WriteLine(resMgr.GetRessource("Controls.APIExecutor.Finished"), answer.Scenario.Name, answer.Scenario.Status, executor.ResponseFilePath);
				return answer.Scenario.Status == PaseoStatus.Complete ? 0 : 1;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
		}

		/// <summary>
		/// The text after the first argument starting with the switch, or null.
		/// </summary>
		private static string Switch(string[] args, string name)
		{
			foreach (string arg in args)
			{
				if (arg.StartsWith(name))
					return arg.Substring(name.Length);
			}
			return null;
		}
	}
}
