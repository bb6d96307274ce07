/*
 * Evaluates one text function, the one picked by the rule given to the constructor. Functions with
 * several or specially named parameters are handled first, and each checks its own parameter
 * names. The rest share a single "input" check and read that parameter as text. Every parameter
 * becomes text through ToString, and the index-based functions rely on String methods. An index
 * out of range therefore throws ArgumentOutOfRangeException rather than returning an error value.
 * A rule that no case handles returns null.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// Text functions (FunctionGroup.Text), with the parameters of their signatures in
	/// FunctionContextCollection: SubString(input; startIndex; length), Left(input; length),
	/// Right(input; startIndex), Trim, lTrim, rTrim, Chr(byte), Ascii(char),
	/// IndexOf(input; stringToFind[; startIndex]), Ucase, Lcase,
	/// Replace(input; stringToFind; replaceString) and Length. Indexes start at 0.
	/// </summary>
	public class TextFunction : Function
	{
		public TextFunction(RuleConstants rule) : base(rule)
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
				case RuleConstants.RULE_FUNCTIONID_SUBSTRING:
					error = CheckParameters(p, FunctionName, "input", "startIndex", "length");
					if (error != null)
						return error;
					// Example: ("abcdef"; 2; 3) gives "cde"; a start plus length past the end
					// throws.
					return new StringValue(p[0].ToString().Substring(ToInt(p[1]), ToInt(p[2])));
				case RuleConstants.RULE_FUNCTIONID_LEFT:
					error = CheckParameters(p, FunctionName, "input", "length");
					if (error != null)
						return error;
					// Example: ("abcdef"; 2) gives "ab".
					return new StringValue(p[0].ToString().Substring(0, ToInt(p[1])));
				case RuleConstants.RULE_FUNCTIONID_RIGHT:
					error = CheckParameters(p, FunctionName, "input", "startIndex");
					if (error != null)
						return error;
					// Takes a start index, not a count: ("abcdef"; 4) gives "ef".
					return new StringValue(p[0].ToString().Substring(ToInt(p[1])));
				case RuleConstants.RULE_FUNCTIONID_INDEXOF:
					error = CheckParameters(p, FunctionName, "input", "stringToFind");
					if (error != null)
						return error;
					// The optional third parameter is the start index. The comparison is ordinal,
					// so it is case-sensitive and independent of culture. The result is -1 when
					// the text is not found; for example, ("banana"; "an"; 2) gives 3.
					if (p.Length > 2 && p[2] != null)
						return new IntegerValue(p[0].ToString().IndexOf(p[1].ToString(), ToInt(p[2]), StringComparison.Ordinal));
					return new IntegerValue(p[0].ToString().IndexOf(p[1].ToString(), StringComparison.Ordinal));
				case RuleConstants.RULE_FUNCTIONID_REPLACE:
					error = CheckParameters(p, FunctionName, "input", "stringToFind", "replaceString");
					if (error != null)
						return error;
					// An empty stringToFind makes String.Replace throw ArgumentException.
					return new StringValue(p[0].ToString().Replace(p[1].ToString(), p[2].ToString()));
				case RuleConstants.RULE_FUNCTIONID_CHR:
					error = CheckParameters(p, FunctionName, "value");
					if (error != null)
						return error;
					// Convert.ToByte throws OverflowException outside 0 to 255, so only characters
					// U+0000 to U+00FF can be produced; 65 gives "A".
					return new StringValue(((char)Convert.ToByte(ToInt(p[0]))).ToString());
			}

			error = CheckParameters(p, FunctionName, "input");
			if (error != null)
				return error;
			string input = p[0].ToString();

			switch (rule)
			{
				case RuleConstants.RULE_FUNCTIONID_TRIM: return new StringValue(input.Trim());
				case RuleConstants.RULE_FUNCTIONID_LTRIM: return new StringValue(input.TrimStart());
				case RuleConstants.RULE_FUNCTIONID_RTRIM: return new StringValue(input.TrimEnd());
				// ToUpper and ToLower follow the current culture.
				case RuleConstants.RULE_FUNCTIONID_UCASE: return new StringValue(input.ToUpper());
				case RuleConstants.RULE_FUNCTIONID_LCASE: return new StringValue(input.ToLower());
				case RuleConstants.RULE_FUNCTIONID_LENGTH: return new IntegerValue(input.Length);
				case RuleConstants.RULE_FUNCTIONID_ASCII:
					// An empty input returns the parameter error instead of letting input[0]
					// throw.
					if (input.Length == 0)
						return GetFirstParameterErrorMessage(FunctionName, "value");
					// Returns the UTF-16 code of the first character, so "Abc" gives 65.
					return new IntegerValue((int)input[0]);
			}
			return null;
		}
	}
}
