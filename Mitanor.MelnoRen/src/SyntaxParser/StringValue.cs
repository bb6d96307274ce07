/*
 * Wraps a string as a String expression leaf that evaluates to itself.
 */
using System;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public class StringValue : Expression
	{
		private string value;

		public StringValue(string value)
		{
			this.value = value;
			this.type = ExpressionType.String;
			this.compatibilityFlag = 0x3e;
		}

		public StringValue(string value, bool terminalValue)
			:this(value)
		{
			// A terminal value is stored already passed through FormulaConvertor.QuoteValue, so
			// GetValue returns that converted text instead of the raw input.
			if (terminalValue)
				this.value = FormulaConvertor.QuoteValue(value, false);
		}

		public override string ToString()
		{
			return GetValue().ToString();
		}

		public override object GetValue()
		{
			return value;
		}

		public override Expression Evaluate()
		{
			return this;
		}
	}
}
