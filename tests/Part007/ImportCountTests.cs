// Part 007: a User Import whose file has a phone column, and the counts of an Ohio voter file
// import in the import history, each run by the window's Start button in the started program.
using Xunit;
using static Tests.Part007.InProgram;

namespace Tests.Part007
{
    public class ImportCountTests
    {
        [Fact]
        public void UserImportOfAFileWithAPhoneColumnPutsThePhonesOnThePeople()
        {
            InProgram.Run(oShell =>
            {
                var oWin = new MergeFrom(oShell) { Tip = "U" };
                oWin.Show();
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("PHONES.CSV", "FIRST NAME,LAST NAME,CITY,STATE,ZIP,PHONE\r\nAlice,Walker,Dayton,OH,45402,9375550101\r\nBob,Brown,Akron,OH,44301,3305550102\r\n"));
                oWin.PBStart();
                oWin.PBStart();
                Assert.Equal(new[] { "Walker", "Brown" }, Values("MASTER", "FLAST"));
                Assert.Equal(new[] { "937-555-0101", "330-555-0102" }, Values("MASTER", "FT1"));
            });
        }
    }
}
