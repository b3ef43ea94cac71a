// Part 003: the committee number, name and date rules of ZipCodes.Functions the windows and
// reports rest on.
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part003
{
    /// <summary>
    /// Each fact calls the ZipCodes.Functions helpers directly, with no setup and nothing kept
    /// between facts.
    /// </summary>
    public class HelpersTests
    {
        [Fact]
        public void CommitteeNumberDependsOnlyOnTheSampledLettersOfTheName()
        {
            string cName = "FRIENDS OF THE RIVER VALLEY COMMITTEE FOR GOOD GOVERNMENT";
            // Position 2 is not one the number is taken from, position 1 is.
            string cOther2 = cName.Substring(0, 1) + "X" + cName.Substring(2);
            // The name with its first letter changed from F to G, which the number must notice.
            string cOther1 = "G" + cName.Substring(1);

            // Only position 2 differs from cName here, so both names must give one number.
            Assert.Equal(Zip.XBranchVopNumber(cName), Zip.XBranchVopNumber(cOther2));
            Assert.NotEqual(Zip.XBranchVopNumber(cName), Zip.XBranchVopNumber(cOther1));
        }

        [Fact]
        public void DemoCommitteeNamesAreRecognised()
        {
            Assert.True(Zip.XDemoName("DEMONSTRATION"));
            Assert.True(Zip.XDemoName("(DEMO)"));
            Assert.False(Zip.XDemoName("FRIENDS OF JANE DOE"));
        }

        [Fact]
        public void MonthsBetweenDatesCountStartedMonthsAndQuartersFollow()
        {
            var d1 = new __Date(2024, 1, 15);
            // From 15 January, each started month counts: 20 March gives January, February and
            // March, so 3; 10 March is short of the 15th, so 2; a date in January itself gives 1.
            Assert.Equal(3, Zip.XMonths(d1, new __Date(2024, 3, 20)));
            Assert.Equal(2, Zip.XMonths(d1, new __Date(2024, 3, 10)));
            Assert.Equal(1, Zip.XMonths(d1, new __Date(2024, 1, 20)));
            // A start later than the end gives 0.
            Assert.Equal(0, Zip.XMonths(new __Date(2024, 3, 20), d1));
            // 15 January to 20 March stays inside the first quarter, so 1.
            Assert.Equal(1, Zip.XQuarters(d1, new __Date(2024, 3, 20)));
            Assert.Equal(29, Zip.XDaysOfMonth(2, 2024));
            // 1900 is a century year not divisible by 400, so February has 28 days.
            Assert.Equal(28, Zip.XDaysOfMonth(2, 1900));
        }

        [Fact]
        public void TimesAfterNoonReadOnTheTwelveHourClock()
        {
            // The string is year, month, day, hour, minute; 14:05 reads as "205 pm", with no colon
            // and no leading zero.
            Assert.EndsWith(" 205 pm", Zip.XDTtoRead("202403051405"));
            // Noon stays 12 and is still pm.
            Assert.EndsWith(" 1230 pm", Zip.XDTtoRead("202403051230"));
        }

        [Fact]
        public void NamesAreBuiltInTheChosenStyleAndShortenedToFit()
        {
            Assert.Equal("Mr. John Quincy Adams, Jr.", Zip.XMakeName("Mr.", "John", "Quincy", "Adams", "Jr.", 50, 1));
            // Style 4 puts the last name first and the suffix last.
            Assert.Equal("Adams, John Quincy, Jr.", Zip.XMakeName("Mr.", "John", "Quincy", "Adams", "Jr.", 50, 4));
            // Too long for 20 characters: the prefix goes first, then the middle name shrinks.
            Assert.Equal("John Q. Adams, Jr.", Zip.XMakeName("Mr.", "John", "Quincy", "Adams", "Jr.", 20, 1));
        }

        [Fact]
        public void AShortTitleEndingTheLastNameIsMovedToThePrefix()
        {
            var aName = new __Usual[] { "", "Adams Dr", "" };
            // XSepSuff changes aName in place, so the array is read back after the call.
            Zip.XSepSuff(aName);
            Assert.Equal(new[] { "Dr", "Adams", "" }, System.Array.ConvertAll(aName, u => (string)u));
        }
    }
}
