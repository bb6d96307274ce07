/*
 * Checks that FormatDate reads its input with the given pattern: "05/03/2024" read as dd/MM/yyyy
 * is 5 March, written back as 2024-03-05, not 3 May.
 */
using Mitanor.MelnoRen.ToolBox;
using Xunit;

namespace Mitanor.Tests.Core
{
    public class DateTimeConvertorTests
    {
        [Fact]
        public void DayFirstDateIsReadInItsFormat()
        {
            Assert.Equal("2024-03-05", new DateTimeConvertor().FormatDate("05/03/2024", "dd/MM/yyyy", "yyyy-MM-dd"));
        }
    }
}
