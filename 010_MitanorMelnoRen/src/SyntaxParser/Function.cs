namespace Mitanor.MelnoRen.SyntaxParser
{
	public abstract class Function : Mitanor.MelnoRen.SyntaxParser.Expression
	{
		/// <summary>
		/// Placeholders are function name, parameter order, then usage, e.g. "Left Function error :
		/// Missing the first parameter text".
		/// </summary>
		const string ERROR_TEXT = "{0} Function error : Missing the {1} {2}";
		protected const string ERROR_FIRST = "first parameter";
		protected const string ERROR_SECOND = "second parameter";
		protected const string ERROR_THIRD = "third parameter";
		protected const string ERROR_SECURITY = "It's fordidden to apply functions to password values or use it as parameters for security reasons";
		
		ParameterList parameters;
		public Mitanor.MelnoRen.SyntaxParser.ParameterList Parameters
		{
			set{parameters = value;}
			get {return parameters;}
		}
		
		/// <summary>
		/// The grammar rule this function was built from, kept for subclasses.
		/// </summary>
		protected RuleConstants rule;

		public Function(RuleConstants rule)
		{
			this.rule = rule;
		}

		/// <summary>
		/// Errors come back as a StringValue, so a missing parameter yields a message as the result
		/// instead of throwing.
		/// </summary>
		protected Mitanor.MelnoRen.SyntaxParser.StringValue GetFirstParameterErrorMessage(string functionName, string paramUsage)
		{
			return new Mitanor.MelnoRen.SyntaxParser.StringValue(GetErrorMessage(functionName, ERROR_FIRST, paramUsage));
		}

		protected Mitanor.MelnoRen.SyntaxParser.StringValue GetSecondParameterErrorMessage(string functionName, string paramUsage)
		{
			return new Mitanor.MelnoRen.SyntaxParser.StringValue(GetErrorMessage(functionName, ERROR_SECOND, paramUsage));
		}

		protected Mitanor.MelnoRen.SyntaxParser.StringValue GetThirdParameterErrorMessage(string functionName, string paramUsage)
		{
			return new Mitanor.MelnoRen.SyntaxParser.StringValue(GetErrorMessage(functionName, ERROR_THIRD, paramUsage));
		}

		/// <summary>
		/// paramOrder is expected to be one of the ERROR_FIRST, ERROR_SECOND or ERROR_THIRD texts.
		/// </summary>
		protected string GetErrorMessage(string functionName, string paramOrder, string paramUsage)
		{
			return string.Format(ERROR_TEXT, functionName, paramOrder, paramUsage); 
		}
	}
}
