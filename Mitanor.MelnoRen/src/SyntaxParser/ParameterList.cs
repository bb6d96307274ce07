using System.Collections.Generic;

namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// The arguments of a function call, in order (grammar rule &lt;ParameterList&gt;). An empty
	/// parameter is kept as a null entry.
	/// </summary>
	public class ParameterList : List<Expression>
	{
	}
}
