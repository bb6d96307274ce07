using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// The text-value quoting of formulas (FormulaConvertor) as string methods, for the choice
    /// lists the mail forms store between double quotes.
    /// </summary>
    public static class MailStringExtensions
    {
        public static string QuoteValue(this string value)
        {
            return FormulaConvertor.QuoteValue(value);
        }

        public static string UnQuoteValue(this string value)
        {
            return FormulaConvertor.UnQuoteValue(value);
        }
    }
}
