/*
 * Event data for a step change that offers no cancel flag, carrying the new step index and the
 * current step index.
 */
#region Using directives

using System;

#endregion

namespace Mitanor.Controls.Events
{
	public class StepEventArgs : EventArgs
	{
		private int newStepIndex;
		private int currentStepIndex;

		public int NewStepIndex
		{
			get
			{
				return this.newStepIndex;
			}
		}

		public int CurrentStepIndex
		{
			get
			{
				return this.currentStepIndex;
			}
		}

		public StepEventArgs(int newStepIndex, int currentStepIndex)
		: base()
		{
			this.newStepIndex = newStepIndex;
			this.currentStepIndex = currentStepIndex;
		}
	}
}
