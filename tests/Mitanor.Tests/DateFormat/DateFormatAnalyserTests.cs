/*
 * Tests a DateFormatAnalyser built from the grammar file found by walking up the folders from the
 * test assembly. Patterns are accepted or rejected by that grammar, and a date written in a
 * pattern is rewritten as year-month-day hour:minute:second, or as an empty string when the date
 * does not exist.
 */
using System.IO;
using Mitanor.MelnoRen.SyntaxParser;
using Xunit;

namespace Mitanor.Tests.DateFormat
{
    public class DateFormatAnalyserTests
    {
        // The shipped grammar: home/grammars/DateFormat.cgt, found above the test assembly.
        private static DateFormatAnalyser NewAnalyser()
        {
            DirectoryInfo dir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "home", "grammars", "DateFormat.cgt")))
                dir = dir.Parent;
            return new DateFormatAnalyser(Path.Combine(dir.FullName, "home", "grammars", "DateFormat.cgt"));
        }

        [Theory]
        [InlineData("dd/MM/yyyy HH:mm:ss", true)]
        [InlineData("dddd d MMMM 'at' h tt", true)]
        [InlineData("dd/MM/yyyy zzz", false)]   // no terminal for 'z'
        [InlineData("/dd/MM", false)]           // a pattern starts with a date part
        public void PatternIsCheckedAgainstTheGrammar(string pattern, bool valid)
        {
            // A new analyser is built for each case, so one pattern's parse cannot affect the
            // next.
            Assert.Equal(valid, NewAnalyser().Parse(pattern));
        }

        [Fact]
        public void DateIsConvertedToPaseoFormat()
        {
            DateFormatAnalyser analyser = NewAnalyser();
            // Day 25, month 12 and year 2023 are reordered to 2023-12-25, and the time 14:30:05
            // passes through unchanged.
            Assert.Equal("2023-12-25 14:30:05", analyser.ConvertToPaseoDate("dd/MM/yyyy HH:mm:ss", "25/12/2023 14:30:05"));
            // 31/02/2023 fits the pattern but names no real day, and the conversion returns an
            // empty string for it.
            Assert.Equal(string.Empty, analyser.ConvertToPaseoDate("dd/MM/yyyy", "31/02/2023"));
        }
    }
}
