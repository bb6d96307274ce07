/*
 * Carries the names picked through the ellipsis button to SelectedNamesChanged handlers as an
 * array.
 */
using System;

namespace Mitanor.Controls.Buttons
{
	/// <summary>
	/// Summary description for PaseoEllipsisButtonEventArgs.
	/// </summary>
	public class PaseoEllipsisButtonEventArgs : System.EventArgs
	{
		private string[] selectedNames;

		public string [] SelectedNames
		{
			get
			{
				return selectedNames;
			}
		}

		public PaseoEllipsisButtonEventArgs()
		{
			// One slot lets the single-name constructor fill index 0; the array constructor
			// replaces the whole array.
			this.selectedNames = new string[1];
		}
		public PaseoEllipsisButtonEventArgs(string[] selectedNames) : this()
		{
			this.selectedNames = selectedNames;
		}
		public PaseoEllipsisButtonEventArgs(string selectedName) : this()
		{
			this.selectedNames[0] = selectedName;
		}
	}
}
