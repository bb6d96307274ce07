using System;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Tests.Engine
{
	/// <summary>
	/// The runtime component of the engine tests, also compiled on its own into a
	/// Mitanor.Wrappers.Runtime.*.dll by EngineTests: it sets the scenario variable named by the
	/// treatment's "Variable" property to the treatment's "Value" formula, and fails when the formula
	/// does not resolve.
	/// </summary>
	public class SetVariableTask : Task
	{
		public const string WRAPPER_ID = "6d0f3c1e-5b7a-4c2e-9a51-3f1e2d4c5b6a";

		public override Guid GetComponentID()
		{
			return new Guid(WRAPPER_ID);
		}

		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			base.SetProperties(treatmentID, scenario);
			if (state != TaskState.ParametersErrors)
				state = TaskState.Initialized;
		}

		public override void Execute()
		{
			base.Execute();
			if (state == TaskState.Initialized)
				Start(Work);
		}

		private void Work()
		{
			string value = ResolveProperty("Value", false);
			if (state == TaskState.ParametersErrors)
				SetStatus(PaseoStatus.Error);
			else
			{
				scenario.Variables[Properties["Variable"].Value].Value = value;
				SetStatus(PaseoStatus.Complete);
			}
			EndExecution();
		}
	}
}
