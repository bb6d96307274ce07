/*
 * Event data for a step change that a handler can refuse through the inherited Cancel flag,
 * carrying the target step index and the current one.
 */
#region Using directives

using System.ComponentModel;

#endregion

namespace Mitanor.Controls.Events
{
	public class CancelStepEventArgs : CancelEventArgs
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

		public CancelStepEventArgs(int newStepIndex, int currentStepIndex)
		: base()
		{
			this.newStepIndex = newStepIndex;
			this.currentStepIndex = currentStepIndex;
		}
	}
}
