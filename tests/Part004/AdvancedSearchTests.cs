// Part 004: the Individuals window's Advanced search in the started program finds a record by a
// last name and a city typed as they are written (mixed case).
using Xunit;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class AdvancedSearchTests
    {
        [Fact]
        public void ANameAndACityTypedInMixedCaseFindTheirRecord()
        {
            InProgram(oShell =>
            {
                NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Baker", "TabMas1.CitySLE", "Columbus");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Bob", "TabMas1.LNameSLE", "Baker", "TabMas1.CitySLE", "Cleveland");
                Type(oMain, "AccSLE", "");
                Click(oMain, "PBAdvanced");
                var oSearch = Opened<AdvCSearchWin>();
                Type(oSearch, "LastNameSLE", "Baker");
                Type(oSearch, "CitySLE", "Cleveland");
                Click(oSearch, "PBSearchAbort");
                Click(oSearch, "PBSelect");
                Assert.Equal("2", Text(oMain, "AccSLE"));
            });
        }
    }
}
