/*
 * Evaluates one date function, the one picked by the rule given to the constructor. Evaluate first
 * evaluates every parameter and returns the security error if any of them involves a password. It
 * then answers the fixed values, the date parts, and the name and format functions from one
 * switch. Any rule that falls through that switch is handled as an Add function, and Add chooses
 * the unit by the same rule. Month and day names follow the current culture, while Time always
 * uses the invariant "HH:mm:ss".
 */
using System;
using System.Globalization;

namespace Mitanor.MelnoRen.SyntaxParser
{
	/// <summary>
	/// Date functions (FunctionGroup.Date). The parts (Year, Month, ..., DayOfYear) are those of the
	/// current date, or of the date given as parameter. The Add functions take (date; count) or
	/// (count), the latter counting from now.
	/// </summary>
	public class DateFunction : Function
	{
		public DateFunction(RuleConstants rule) : base(rule)
		{
		}

		public override Expression Evaluate()
		{
			Expression[] p = EvaluateParameters();
			if (HasPassword(p))
				return new StringValue(ERROR_SECURITY);

			// Each flag is true only when its parameter exists and did not evaluate to null; they
			// choose between the one- and two-parameter forms of a call.
			bool first = p.Length > 0 && p[0] != null;
			bool second = p.Length > 1 && p[1] != null;
			// Only the part functions read their parameter as a date.
			DateTime date = first && rule >= RuleConstants.RULE_FUNCTIONID_YEAR && rule <= RuleConstants.RULE_FUNCTIONID_DAYOFYEAR ? ToDate(p[0]) : DateTime.Now;
			DateTimeFormatInfo names = CultureInfo.CurrentCulture.DateTimeFormat;
			StringValue error;

			switch (rule)
			{
				// Now, Today, MinDate and MaxDate ignore any parameters.
				case RuleConstants.RULE_FUNCTIONID_NOW: return new DateValue(DateTime.Now);
				case RuleConstants.RULE_FUNCTIONID_TODAY: return new DateValue(DateTime.Today);
				case RuleConstants.RULE_FUNCTIONID_MINDATE: return new DateValue(DateTime.MinValue);
				case RuleConstants.RULE_FUNCTIONID_MAXDATE: return new DateValue(DateTime.MaxValue);
				case RuleConstants.RULE_FUNCTIONID_YEAR: return new IntegerValue(date.Year);
				case RuleConstants.RULE_FUNCTIONID_MONTH: return new IntegerValue(date.Month);
				case RuleConstants.RULE_FUNCTIONID_DAY: return new IntegerValue(date.Day);
				case RuleConstants.RULE_FUNCTIONID_TIME: return new StringValue(date.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
				case RuleConstants.RULE_FUNCTIONID_HOURS: return new IntegerValue(date.Hour);
				case RuleConstants.RULE_FUNCTIONID_MINUTES: return new IntegerValue(date.Minute);
				case RuleConstants.RULE_FUNCTIONID_SECONDS: return new IntegerValue(date.Second);
				case RuleConstants.RULE_FUNCTIONID_MILISECONDS: return new IntegerValue(date.Millisecond);
				// Gives the enum member name, which does not follow the culture, unlike DayName
				// below.
				case RuleConstants.RULE_FUNCTIONID_DAYOFWEEK: return new StringValue(date.DayOfWeek.ToString());
				case RuleConstants.RULE_FUNCTIONID_DAYOFYEAR: return new IntegerValue(date.DayOfYear);

				case RuleConstants.RULE_FUNCTIONID_MONTHNAME:
					error = CheckParameters(p, FunctionName, "monthNumber");
					if (error != null)
						return error;
					// GetMonthName accepts 1 to 13 and throws ArgumentOutOfRangeException outside
					// that range; for example, 3 gives the current culture's name of the third
					// month.
					return new StringValue(names.GetMonthName(ToInt(p[0])));
				case RuleConstants.RULE_FUNCTIONID_DAYNAME:
					error = CheckParameters(p, FunctionName, "yearNumber", "monthNumber", "dayNumber");
					if (error != null)
						return error;
					// An impossible date such as (2023; 2; 30) makes the DateTime constructor
					// throw ArgumentOutOfRangeException, not return an error value.
					return new StringValue(names.GetDayName(new DateTime(ToInt(p[0]), ToInt(p[1]), ToInt(p[2])).DayOfWeek));
				case RuleConstants.RULE_FUNCTIONID_FMTDATE:
					error = CheckParameters(p, FunctionName, "date", "formatString");
					if (error != null)
						return error;
					// The format string is applied with the current culture.
					return new StringValue(ToDate(p[0]).ToString(p[1].ToString()));
			}

			// Add functions: (date; count) or (count) from now.
			error = CheckParameters(p, FunctionName, second ? "date" : "count");
			if (error != null)
				return error;
			// In the two-parameter form the first parameter is the date and the second is the
			// count, so (d; 2) under AddDays gives d plus 2 days.
			if (second)
				return new DateValue(Add(ToDate(p[0]), ToDouble(p[1])));
			// In the one-parameter form the count is p[0] and is applied to the current time.
			return new DateValue(Add(DateTime.Now, ToDouble(p[0])));
		}

		/// <summary>
		/// Months and years take whole numbers, so the cast truncates toward zero: 1.9 months adds
		/// 1 and -1.5 adds -1. The other units keep fractions, so 1.5 days adds 36 hours. Any rule
		/// not listed falls to AddSeconds. A result beyond MinValue or MaxValue throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private DateTime Add(DateTime date, double count)
		{
			switch (rule)
			{
				case RuleConstants.RULE_FUNCTIONID_ADDDAYS: return date.AddDays(count);
				case RuleConstants.RULE_FUNCTIONID_ADDMONTHS: return date.AddMonths((int)count);
				case RuleConstants.RULE_FUNCTIONID_ADDYEARS: return date.AddYears((int)count);
				case RuleConstants.RULE_FUNCTIONID_ADDHOURS: return date.AddHours(count);
				case RuleConstants.RULE_FUNCTIONID_ADDMINUTES: return date.AddMinutes(count);
				default: return date.AddSeconds(count);
			}
		}
	}
}
