using System;
using System.Globalization;

namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// Conversion functions (FunctionGroup.Convert): text to number (cDbl, cInt, cLong, cUInt,
	/// cULong), text to date (cDateTime, cOADate from an OLE Automation number) and a value to text
	/// (cStr). Numbers in text are read with the invariant culture; a value that does not convert
	/// throws FormatException or OverflowException.
	/// </summary>
	public class ConvertFunction : Function
	{
		public ConvertFunction(RuleConstants rule) : base(rule)
		{
		}

		public override Expression Evaluate()
		{
			Expression[] p = EvaluateParameters();
			if (HasPassword(p))
				return new StringValue(ERROR_SECURITY);
			StringValue error = CheckParameters(p, FunctionName, "value");
			if (error != null)
				return error;

			string value = p[0].ToString();
			switch (rule)
			{
				case RuleConstants.RULE_FUNCTIONID_CDBL:
					return new DoubleValue(ToDouble(p[0]));
				case RuleConstants.RULE_FUNCTIONID_CINT:
					return new IntegerValue(ToInt(p[0]));
				case RuleConstants.RULE_FUNCTIONID_CLONG:
					return Whole(Convert.ToInt64(ToDouble(p[0])));
				case RuleConstants.RULE_FUNCTIONID_CUINT:
					return Whole(Convert.ToUInt32(ToDouble(p[0])));
				case RuleConstants.RULE_FUNCTIONID_CULONG:
					return Whole(Convert.ToUInt64(ToDouble(p[0])));
				case RuleConstants.RULE_FUNCTIONID_CDATETIME:
					return new DateValue(ToDate(p[0]));
				case RuleConstants.RULE_FUNCTIONID_COADATE:
					return new DateValue(DateTime.FromOADate(ToDouble(p[0])));
				case RuleConstants.RULE_FUNCTIONID_CSTR:
					return new StringValue(p[0].Type == ExpressionType.Double ? ((double)p[0]).ToString(CultureInfo.InvariantCulture) : value);
			}
			return null;
		}

		/// <summary>
		/// IntegerValue holds an int: wider whole numbers are kept as a double.
		/// </summary>
		private static Expression Whole(decimal number)
		{
			if (number >= int.MinValue && number <= int.MaxValue)
				return new IntegerValue((int)number);
			return new DoubleValue((double)number);
		}
	}
}
