/*
 * Wraps a double as a Double expression leaf that evaluates to itself; ToString prints the boxed
 * value using the current culture's formatting.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public class DoubleValue : Expression
	{
		private double value;

		public DoubleValue(double value)
		{
			this.value = value;
			this.type = ExpressionType.Double;
			this.compatibilityFlag = 14;
		}

		public override Expression Evaluate()
		{
			return this;
		}

		public override string ToString()
		{
			return GetValue().ToString();
		}

		public override object GetValue()
		{
			return value;
		}
	}
}
