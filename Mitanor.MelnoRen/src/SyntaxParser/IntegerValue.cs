/*
 * Wraps an int as an Integer expression leaf that evaluates to itself, using compatibility flag 14
 * like DoubleValue.
 */
namespace Mitanor.MelnoRen.SyntaxParser
{
	public class IntegerValue : Expression
	{
		private int value;

		public IntegerValue(int value)
		{
			this.value = value;
			this.type = ExpressionType.Integer;
			this.compatibilityFlag = 14;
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
