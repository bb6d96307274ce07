/*
 * Evaluates one math function, the one picked by the rule given to the constructor. After
 * evaluating the parameters and refusing any that involve a password, it answers the constants
 * without reading parameters. It then handles the two-value functions, which check value1 and
 * value2. Every other function checks a single value, which is read once as a double. The
 * arithmetic is plain double arithmetic, so a domain error or a division by zero gives NaN or
 * infinity, not an exception. A rule that no case handles returns null.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// Math functions (FunctionGroup.Math): trigonometry in radians, Abs, Sqrt, Ceil, Floor, Exp,
	/// Log10, Log, Max, Min, Pow, Round and the constants E and PI. The result is a double.
	/// </summary>
	public class MathFunction : Function
	{
		public MathFunction(RuleConstants rule) : base(rule)
		{
		}

		public override Expression Evaluate()
		{
			Expression[] p = EvaluateParameters();
			if (HasPassword(p))
				return new StringValue(ERROR_SECURITY);

			StringValue error;
			switch (rule)
			{
				case RuleConstants.RULE_FUNCTIONID_E:
					return new DoubleValue(Math.E);
				case RuleConstants.RULE_FUNCTIONID_PI:
					return new DoubleValue(Math.PI);
				case RuleConstants.RULE_FUNCTIONID_MAX:
				case RuleConstants.RULE_FUNCTIONID_MIN:
				case RuleConstants.RULE_FUNCTIONID_POW:
					// One check serves Max, Min and Pow; a missing parameter returns the error
					// StringValue from CheckParameters.
					error = CheckParameters(p, FunctionName, "value1", "value2");
					if (error != null)
						return error;
					if (rule == RuleConstants.RULE_FUNCTIONID_MAX)
						return new DoubleValue(Math.Max(ToDouble(p[0]), ToDouble(p[1])));
					if (rule == RuleConstants.RULE_FUNCTIONID_MIN)
						return new DoubleValue(Math.Min(ToDouble(p[0]), ToDouble(p[1])));
					// Example: (2; 10) gives 1024.
					return new DoubleValue(Math.Pow(ToDouble(p[0]), ToDouble(p[1])));
			}

			error = CheckParameters(p, FunctionName, "value");
			if (error != null)
				return error;
			double x = ToDouble(p[0]);
			// True only when the optional second parameter is present and not null; only Log and
			// Round read it.
			bool second = p.Length > 1 && p[1] != null;

			switch (rule)
			{
				case RuleConstants.RULE_FUNCTIONID_SIN: return new DoubleValue(Math.Sin(x));
				case RuleConstants.RULE_FUNCTIONID_COS: return new DoubleValue(Math.Cos(x));
				case RuleConstants.RULE_FUNCTIONID_TAN: return new DoubleValue(Math.Tan(x));
				// The reciprocals are computed in double, so at x = 0 Csc and Cot give infinity,
				// because 1 / 0.0 is infinity.
				case RuleConstants.RULE_FUNCTIONID_SEC: return new DoubleValue(1 / Math.Cos(x));
				case RuleConstants.RULE_FUNCTIONID_CSC: return new DoubleValue(1 / Math.Sin(x));
				case RuleConstants.RULE_FUNCTIONID_COT: return new DoubleValue(1 / Math.Tan(x));
				// Asin and Acos return NaN outside [-1, 1].
				case RuleConstants.RULE_FUNCTIONID_ASIN: return new DoubleValue(Math.Asin(x));
				case RuleConstants.RULE_FUNCTIONID_ACOS: return new DoubleValue(Math.Acos(x));
				case RuleConstants.RULE_FUNCTIONID_ATAN: return new DoubleValue(Math.Atan(x));
				case RuleConstants.RULE_FUNCTIONID_SINH: return new DoubleValue(Math.Sinh(x));
				case RuleConstants.RULE_FUNCTIONID_COSH: return new DoubleValue(Math.Cosh(x));
				case RuleConstants.RULE_FUNCTIONID_TANH: return new DoubleValue(Math.Tanh(x));
				case RuleConstants.RULE_FUNCTIONID_ABS: return new DoubleValue(Math.Abs(x));
				// A negative value gives NaN here, and Log or Log10 of 0 gives negative infinity.
				case RuleConstants.RULE_FUNCTIONID_SQRT: return new DoubleValue(Math.Sqrt(x));
				case RuleConstants.RULE_FUNCTIONID_CEIL: return new DoubleValue(Math.Ceiling(x));
				case RuleConstants.RULE_FUNCTIONID_FLOOR: return new DoubleValue(Math.Floor(x));
				case RuleConstants.RULE_FUNCTIONID_EXP: return new DoubleValue(Math.Exp(x));
				case RuleConstants.RULE_FUNCTIONID_LOG10: return new DoubleValue(Math.Log10(x));
				case RuleConstants.RULE_FUNCTIONID_LOG:
					// $Log(value) is the natural logarithm, $Log(value; newBase) the one in that base.
					return new DoubleValue(second ? Math.Log(x, ToDouble(p[1])) : Math.Log(x));
				// Math.Round rounds halves to even by default, so 2.5 gives 2 and 3.5 gives 4;
				// digits outside 0 to 15 throw ArgumentOutOfRangeException.
				case RuleConstants.RULE_FUNCTIONID_ROUND:
					// $Round(value) rounds to a whole number, $Round(value; digits) to that many digits.
					return new DoubleValue(second ? Math.Round(x, ToInt(p[1])) : Math.Round(x));
			}
			// Reached only for a rule that neither switch handles.
			return null;
		}
	}
}
