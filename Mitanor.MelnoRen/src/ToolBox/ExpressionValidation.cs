using System;
namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Describes mode used to validate an <see cref="ExpressionParser"/> object
	/// by one of ExpressionParser.Validate sub. 
	/// </summary>
	public enum ExpressionValidation
	{
		/// <summary>
		/// Validate expression based on EIGUIDs referenced.
		/// </summary>
		Name = 0,
		/// <summary>
		/// Validate expression based on value which corresponds to EIGUIDs
		/// </summary>
		Value = 1,
		/// <summary>
		/// Validate expression based on internal value which corresponds to Data types
		/// </summary>
		Type = 2
	}
}
