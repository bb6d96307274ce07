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

		public override object GetValue()
		{
			return Evaluate();
		}

		/// <summary>
		/// The function keyword of the rule, e.g. "ROUND", used in error messages.
		/// </summary>
		protected string FunctionName
		{
			get { return rule.ToString().Replace("RULE_FUNCTIONID_", string.Empty); }
		}

		/// <summary>
		/// Evaluates every parameter once; an empty or absent parameter stays null.
		/// </summary>
		protected Mitanor.MelnoRen.SyntaxParser.Expression[] EvaluateParameters()
		{
			int count = parameters == null ? 0 : parameters.Count;
			Mitanor.MelnoRen.SyntaxParser.Expression[] values = new Mitanor.MelnoRen.SyntaxParser.Expression[count];
			for (int i = 0; i < count; i++)
				values[i] = parameters[i] == null ? null : parameters[i].Evaluate();
			return values;
		}

		/// <summary>
		/// Returns the error message of the first parameter missing among the usages given, in
		/// order, or null when they are all there.
		/// </summary>
		protected Mitanor.MelnoRen.SyntaxParser.StringValue CheckParameters(Mitanor.MelnoRen.SyntaxParser.Expression[] values, string functionName, params string[] usages)
		{
			for (int i = 0; i < usages.Length; i++)
			{
				if (i >= values.Length || values[i] == null)
				{
					if (i == 0)
						return GetFirstParameterErrorMessage(functionName, usages[i]);
					if (i == 1)
						return GetSecondParameterErrorMessage(functionName, usages[i]);
					return GetThirdParameterErrorMessage(functionName, usages[i]);
				}
			}
			return null;
		}

		protected static bool HasPassword(Mitanor.MelnoRen.SyntaxParser.Expression[] values)
		{
			foreach (Mitanor.MelnoRen.SyntaxParser.Expression value in values)
			{
				if (value != null && value.Type == Mitanor.MelnoRen.SyntaxParser.ExpressionType.Password)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Numbers are taken as they are; text is read with the invariant culture ("1.5").
		/// </summary>
		protected static double ToDouble(Mitanor.MelnoRen.SyntaxParser.Expression value)
		{
			if (value.Type == Mitanor.MelnoRen.SyntaxParser.ExpressionType.Integer || value.Type == Mitanor.MelnoRen.SyntaxParser.ExpressionType.Double)
				return System.Convert.ToDouble(value.GetValue());
			return System.Convert.ToDouble(value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
		}

		protected static int ToInt(Mitanor.MelnoRen.SyntaxParser.Expression value)
		{
			return System.Convert.ToInt32(ToDouble(value));
		}

		/// <summary>
		/// Dates are read in the Paseo format (yyyy-MM-dd HH:mm:ss), other text as a date of the
		/// current culture.
		/// </summary>
		protected static System.DateTime ToDate(Mitanor.MelnoRen.SyntaxParser.Expression value)
		{
			System.DateTime date;
			if (System.DateTime.TryParseExact(value.ToString(), Mitanor.MelnoRen.ToolBox.DateTimeConvertor.DEFAULT_FORMAT,
				System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
				return date;
			return System.Convert.ToDateTime(value.ToString());
		}
	}
}
