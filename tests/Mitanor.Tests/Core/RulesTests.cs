/*
 * Checks that the In operator, given a quoted list separated by semicolons, matches a name equal
 * to one of its items.
 */
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Rules;
using Xunit;

namespace Mitanor.Tests.Core
{
    public class RulesTests
    {
        [Fact]
        public void InRuleFindsANameOfTheList()
        {
            RuleText rule = new RuleText(RuleOperator.In, "\"report.txt;data.csv\"");

            Assert.True(rule.Apply("report.txt"));
        }
    }
}
