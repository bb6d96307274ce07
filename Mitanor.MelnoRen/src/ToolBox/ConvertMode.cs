using System;
namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Mode to convert Guid to Formula or Formula to Guid.
	/// </summary>
	public enum ConvertMode : int
	{
		/// <summary>
		/// The members take the implicit values 0 and 1, in declaration order.
		/// </summary>
		ToGuid,
		ToFormula
	}
}
