// SKELETON: replaced by the formula engine.
using System;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
	public sealed class FormulaConvertor
	{
		public static string ConvertTo(string formula, Scenario scenario, ConvertMode mode) { throw new NotImplementedException(); }
		public static string QuoteValue(string value, bool quote) { throw new NotImplementedException(); }
		public static string UnQuoteValue(string value) { throw new NotImplementedException(); }
		public static void VerifyBrackets(string formula) { throw new NotImplementedException(); }
	}
}
