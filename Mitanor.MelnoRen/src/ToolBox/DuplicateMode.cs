using System;
namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Represents modes when duplicate object.
	/// </summary>
	public enum DuplicateMode
	{
		/// <summary>
		/// Simple copy and paste for any objects.
		/// </summary>
		CopyPaste = 0, 
		/// <summary>
		/// Duplicate by replacing text "Copy of" by add an index after object name
		/// </summary>
		Free = 1,
		/// <summary>
		/// Duplicate by adding an index after object name based on last index achieved in database
		/// </summary>
		Index = 2
	}
}
