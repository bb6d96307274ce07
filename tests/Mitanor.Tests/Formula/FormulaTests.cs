/*
 * Checks that FormulaComputor resolves arithmetic, text, references and functions, and that
 * FormulaConvertor swaps names for IDs and back. xUnit builds a new instance for every test, so
 * each test gets a fresh fixture. That fixture holds a numeric variable count = 5, a step Step1
 * whose Status is Complete, and a table T with a text column C, three rows and "x" in row 1. The
 * references used are @variable@, {step.property}, #table.column[index]# and $function(args;
 * args).
 */
using System;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SyntaxParser;
using Mitanor.MelnoRen.ToolBox;
using Xunit;

namespace Mitanor.Tests.Formula
{
    public class FormulaTests
    {
        private readonly Scenario scenario = new Scenario();
        private readonly Treatment step = new Treatment("Step1");
        private readonly Table table = new Table("T");

        public FormulaTests()
        {
            scenario.Variables.Add(new Variable("count", "5", PaseoCustomType.Numeric));
            step.Properties.Add(new Property("Status", "Complete", PaseoCustomType.Status, true));
            scenario.Children.Add(step);
            table.Columns.Add(new Column("C", ColumnType.Text));
            for (int i = 0; i < 3; i++)
                table.AddNewRow();
            // Row 1 holds "x". The reference #T.C[@count@ - 4]# reaches it as 5 - 4 = 1.
            table.Columns[0].Cells[1].CellValue = "x";
            scenario.Tables.Add(table);
        }

        [Fact]
        public void ArithmeticFollowsPrecedence()
        {
            Assert.Equal("7", FormulaComputor.Resolve("1 + 2 * 3", scenario));
            Assert.Equal("9", FormulaComputor.Resolve("(1 + 2) * 3", scenario));
            // 10 % 4 = 2, then 2 - 3 = -1.
            Assert.Equal("-1", FormulaComputor.Resolve("10 % 4 - 3", scenario));
        }

        [Fact]
        public void ModuloKeepsTheFraction()
        {
            // 7.5 % 2 = 1.5. The expected text uses the current culture's decimal separator, like
            // the result.
            Assert.Equal((1.5).ToString(), FormulaComputor.Resolve("7.5 % 2", scenario));
        }

        [Fact]
        public void StringsJoinAndCompare()
        {
            Assert.Equal("abcd", FormulaComputor.Resolve("\"ab\" + \"cd\"", scenario));
            Assert.Equal("True", FormulaComputor.Resolve("\"a\" == \"a\" && !(2 < 1)", scenario));
        }

        [Fact]
        public void SubtractingAnEmptyTextKeepsTheText()
        {
            Assert.Equal("abc", FormulaComputor.Resolve("\"abc\" - \"\"", scenario));
        }

        [Fact]
        public void ScenarioReferencesAreRead()
        {
            Assert.Equal("6", FormulaComputor.Resolve("@count@ + 1", scenario));
            Assert.True(FormulaComputor.IsBooleanFormula("{Step1.Status} = \"Complete\" || false", scenario));
            Assert.Equal("x!", FormulaComputor.Resolve("#T.C[@count@ - 4]# + \"!\"", scenario));
        }

        [Fact]
        public void FunctionsAreComputed()
        {
            Assert.Equal("8", FormulaComputor.Resolve("$Length(\"abcd\") * 2", scenario));
            Assert.Equal("no", FormulaComputor.Resolve("$Iif(@count@ > 9; \"yes\"; \"no\")", scenario));
            // Only the 14 characters from index 5 are compared: $Left given one argument yields a
            // message with "Function error" there.
            Assert.Equal("Function error", FormulaComputor.Resolve("$Left(\"abc\")", scenario).Substring(5, 14));
        }

        [Fact]
        public void SyntaxErrorIsReportedInLastError()
        {
            // A syntax error gives an empty result and sets the static LastError.
            Assert.Equal(string.Empty, FormulaComputor.Resolve("1 + * 2", scenario));
            Assert.NotNull(FormulaComputor.LastError);
            Assert.Contains("*", FormulaComputor.LastError.GetErrorMessage());
            Assert.False(FormulaComputor.IsValidFormula("$Nope(1)", scenario));

            FormulaComputor.Resolve("1", scenario);
            // LastError is shared state: the next successful resolve clears it.
            Assert.Null(FormulaComputor.LastError);
        }

        [Fact]
        public void ConvertToRoundTripsNamesAndGuids()
        {
            string formula = "@count@ > 1 && {Step1.Status} + \" @count@\" = \"Complete @count@\" && #T.C[1]# = \"x\"";
            string stored = FormulaConvertor.ConvertTo(formula, scenario, ConvertMode.ToGuid);

            // The doubled braces are format escapes for literal { and }. The @count@ inside the
            // quoted text is left as it is.
            Assert.Equal(string.Format("@{0}@ > 1 && {{{1}.Status}} + \" @count@\" = \"Complete @count@\" && #{2}.{3}[1]# = \"x\"",
                scenario.Variables["count"].ID, step.InstanceID, table.ID, table.Columns[0].ID), stored);
            // The stored form with IDs still resolves to True: 5 > 1, "Complete @count@" on both
            // sides, and row 1 holds "x".
            Assert.Equal("True", FormulaComputor.Resolve(stored, scenario));
            Assert.Equal(formula, FormulaConvertor.ConvertTo(stored, scenario, ConvertMode.ToFormula));
        }

        [Fact]
        public void RangeOfAllTableIndexesIsParsed()
        {
            string range = FormulaComputor.Resolve(string.Format(FormulaManipulation.GET_ALL_TABLE_INDEX_PATTERN, table.ID), scenario);
            using (PrintRangeAnalyser analyser = new PrintRangeAnalyser())
            {
                // With three rows the range resolves to 0-2, and the extra ";5" adds index 5: 0,
                // 1, 2, 5.
                analyser.Parse(range + ";5");
                Assert.Equal(new[] { 0, 1, 2, 5 }, analyser.Results);
                Assert.Throws<FormatException>(() => analyser.Parse("\"3-1\""));
            }
        }
    }
}
