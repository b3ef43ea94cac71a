// Part 007: a User Import whose file has a phone column or a short line, its scheme buttons after
// a cancelled save, and the counts of an Ohio voter file import in the import history, each run
// by the window's buttons in the started program.
using Xunit;
using static Tests.Part007.InProgram;

namespace Tests.Part007
{
    public class ImportCountTests
    {
        /// <summary>A User Import of the file written from cText, with Start pressed twice: the first matches its columns, the second imports.</summary>
        private static void UserImport(MainShellWindow oShell, string cName, string cText)
        {
            var oWin = new MergeFrom(oShell) { Tip = "U" };
            oWin.Show();
            Set(oWin, "oDCFileNameSLE", "Buffer", Write(cName, cText));
            oWin.PBStart();
            oWin.PBStart();
        }

        [Fact]
        public void UserImportOfAFileWithAPhoneColumnPutsThePhonesOnThePeople()
        {
            InProgram.Run(oShell =>
            {
                UserImport(oShell, "PHONES.CSV", "FIRST NAME,LAST NAME,CITY,STATE,ZIP,PHONE\r\nAlice,Walker,Dayton,OH,45402,9375550101\r\nBob,Brown,Akron,OH,44301,3305550102\r\n");
                Assert.Equal(new[] { "Walker", "Brown" }, Values("MASTER", "FLAST"));
                Assert.Equal(new[] { "937-555-0101", "330-555-0102" }, Values("MASTER", "FT1"));
            });
        }

        [Fact]
        public void UserImportGoesOnPastALineShorterThanTheLastNameColumn()
        {
            InProgram.Run(oShell =>
            {
                UserImport(oShell, "SHORT.CSV", "FIRST NAME,LAST NAME,CITY,STATE,ZIP\r\nAlice,Walker,Dayton,OH,45402\r\nCarol\r\nBob,Brown,Akron,OH,44301\r\n");
                Assert.Equal(new[] { "Walker", "Brown" }, Values("MASTER", "FLAST"));
            });
        }

        [Fact]
        public void UserImportShowsTheSchemeDeleteButtonAgainAfterASaveIsCancelled()
        {
            InProgram.Run(oShell =>
            {
                var oWin = new MergeFrom(oShell) { Tip = "U" };
                oWin.Show();
                var oParams = (TabParams)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oTPTABPARAMS"));
                oParams.PBSaveImport();
                oParams.PBCancelSave();
                Assert.True((bool)((VO.Control)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParams, "oCCPBDelete"))).IsVisible());
            });
        }

        [Fact]
        public void VoterFileImportRecordsTheVotersItUpdatedInTheHistory()
        {
            InProgram.Run(oShell =>
            {
                var oWin = new VoterFileImport(oShell);
                oWin.Show();
                Set(oWin, "oDCImportTypeCMB", "Value", "OHSS");
                Set(oWin, "oDCFastCBX", "Checked", false);
                // the Ohio layout's 126 columns: a header row, then the county, voter id, names and
                // address; the second run finds the voter of the first on file
                string Row(string cVoter) => ",25," + cVoter + ",,,,,,,4 ELM ST,,COLUMBUS,OH,43215" + new string(',', 110) + "\r\n";
                foreach (string cRows in new[] { Row("OH0012345678,GREEN,CAROL"), Row("OH0087654321,WHITE,DAN") + Row("OH0012345678,GREEN,CAROL") })
                {
                    Set(oWin, "oDCFileNameSLE", "Buffer", Write("OHSOS.CSV", ",COUNTY,SOS_VOTERID,LAST_NAME" + new string(',', 122) + "\r\n" + cRows));
                    oWin.PBStart();
                }
                Assert.Equal(new[] { "Green", "White" }, Values("MASTER", "FLAST"));
                Assert.Equal(new[] { "1", "1" }, Values("IMPHIS", "FADDED"));
                Assert.Equal(new[] { "0", "1" }, Values("IMPHIS", "FUPDATED"));
            });
        }
    }
}
