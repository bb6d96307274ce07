/*
 * Wraps a fixed bool as a Boolean expression leaf: Evaluate returns the same instance and ToString
 * prints the boxed bool.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public class BooleanValue : Expression
	{
		private bool value;

		public BooleanValue(bool value)
		{
			this.value = value;
			this.type = ExpressionType.Boolean;
			this.compatibilityFlag = 0x18;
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
