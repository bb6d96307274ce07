using System;
using Mitanor.MelnoRen.PaseoExecutionEngine;

namespace Mitanor.ExecutionEngine
{
	/// <summary>
	/// Starts the execution engine: it reads the parameter file, loads the runtime components of
	/// &lt;home&gt;/components and listens at ListenPort until the process is stopped.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			PaseoExecutionEngine engine = new PaseoExecutionEngine();
			engine.Start();
		}
	}
}
