// Part 005: the file search run by its Search button (PBSearch), with the printed report as its
// output: the donors chosen by a receipt code, the receipt dates and the county; a search saved
// under a name and loaded again.
using System.Linq;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    /// <summary>
    /// The "work areas" collection keeps xUnit from running these tests in parallel with the other
    /// Part 005 classes.
    /// </summary>
    [Collection("work areas")]
    public class FileSearchPrintTests
    {
        /// <summary>
        /// The Search button (PBSearch) with the printed report as output lists the donors with a
        /// receipt of the code in the dates who live in the county chosen, numbered, with their
        /// addresses.
        /// </summary>
        [Fact]
        public void SearchPrintsTheDonorsOfACodeInTheDatesAndCounty()
        {
            using (var d = new Data())
            {
                // OpenGlobals builds the orders of MASTER, ROPN and COUNTY, which the "FILE" order
                // opens below rely on.
                d.OpenGlobals("MASTER", "ROPN", "COUNTY");
                Data.Add(Zip.GLOoIVCOUNTY, "FCODE", "025", "FDESC", "FRANKLIN");
                Data.Add(Zip.GLOoIVCOUNTY, "FCODE", "057", "FDESC", "MONTGOMERY");
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                XUseFile oRopn = Data.Open("ROPN", "FILE");
                // Each of the four donors fails at most one condition: ADAMS matches all, BAKER
                // has code MAIL, COLE lives in county 057, and DAVIS gave in 2022, outside the
                // dates.
                foreach (object[] r in new[] {
                    new object[] { "ADAMS", "025", "DINNER", "05/01/2024" }, new object[] { "BAKER", "025", "MAIL", "05/01/2024" },
                    new object[] { "COLE", "057", "DINNER", "05/01/2024" }, new object[] { "DAVIS", "025", "DINNER", "05/01/2022" } })
                {
                    // The master starts empty, so the file numbers run 1 to 4; the receipt's OANO
                    // carries the same number to tie it to its donor.
                    int nFile = (int)oMaster.RecCount + 1;
                    Data.Add(oMaster, "FANO", nFile, "FKEY", "1", "FFIRST", "ANN", "FLAST", r[0], "FLOOKUP", r[0] + ", ANN", "FADDR1", nFile + " ELM ST", "FCITY", "COLUMBUS", "FSTATE", "OH", "FCOUNTY", r[1]);
                    // FBRANCH takes GLOnBRANCHNO, which OpenGlobals set to 0, the one committee.
                    Data.Add(oRopn, "OANO", nFile, "ODATE", XSharp.RT.Functions.CToD((string)r[3]), "OCODE", r[2], "OAMT", 50, "FBRANCH", Zip.GLOnBRANCHNO);
                }
                // Both files are closed before the search opens its own copies of them.
                oMaster.Close();
                oRopn.Close();

                var oSearch = new FileSearch(__Usual._NIL);
                try
                {
                    // The receipt conditions (code and date range) are typed on TabCont1; the
                    // county is typed on TabMain2.
                    object oTab = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabCont1"));
                    Type(oTab, "Code1SLE", "DINNER");
                    Type(oTab, "Date1SLE", "01/01/2024");
                    Type(oTab, "Date2SLE", "12/31/2024");
                    Type(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabMain2")), "County1SLE", "025");
                    object oOutput = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabOutput"));
                    // With Print/Display and Print Only ticked, the report goes to the printout of
                    // report 200, which Printout reads back.
                    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOutput, "PrintDisplayCBX")), "Checked", true);
                    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOutput, "PrintOnlyCBX")), "Checked", true);
                    oSearch.PBSearch();
                    string cOut = Data.Printout(200);

                    // ADAMS is numbered 1., marked Ind with file number 1, and his address "1 ELM
                    // ST" comes from nFile.
                    Assert.Matches(@"\n +1\. ADAMS, ANN +Ind +1\r?\n +1 ELM ST\r?\n +COLUMBUS +OH", cOut);
                    Assert.DoesNotContain("BAKER", cOut);
                    Assert.DoesNotContain("COLE", cOut);
                    Assert.DoesNotContain("DAVIS", cOut);
                }
                finally
                {
                    // XWindowAxit runs even when an assertion fails, so the window is always
                    // closed.
                    oSearch.XWindowAxit();
                }
            }
        }

        /// <summary>
        /// A search saved under a name (the search tab's Save and OK buttons) in File Search chosen
        /// from the main menu, loaded again (Load) after its code was changed, finds the donors of
        /// the saved code.
        /// </summary>
        [Fact]
        public void ASavedSearchLoadsAgainAndFindsTheSameDonors()
        {
            // cOut is filled inside the callback and checked only after ChooseCommands returns.
            string cOut = "";
            // 13452 is the File Search command, the same id FileSearchButtonsTests uses; the
            // callback takes the open FileSearch from aOpened.
            Part008.StartTests.ChooseCommands((nID, aOpened) =>
            {
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                XUseFile oRopn = Data.Open("ROPN", "FILE");
                // ADAMS has a MAIL receipt and BAKER a DINNER receipt, so the code the search
                // holds decides which one is found.
                foreach (object[] r in new[] { new object[] { "ADAMS", "MAIL" }, new object[] { "BAKER", "DINNER" } })
                {
                    int nFile = (int)oMaster.RecCount + 1;
                    Data.Add(oMaster, "FANO", nFile, "FKEY", "1", "FFIRST", "ANN", "FLAST", r[0], "FLOOKUP", r[0] + ", ANN");
                    Data.Add(oRopn, "OANO", nFile, "ODATE", XSharp.RT.Functions.CToD("05/01/2024"), "OCODE", r[1], "OAMT", 50, "FBRANCH", Zip.GLOnBRANCHNO);
                }
                oMaster.Close();
                oRopn.Close();
                // Both codes go into COM as type C with their descriptions.
                XUseFile oCom = Data.Open("COM", "");
                Data.Add(oCom, "FTYPE", "C", "FCODE", "MAIL", "FDESC", "Mail appeal");
                Data.Add(oCom, "FTYPE", "C", "FCODE", "DINNER", "FDESC", "Spring dinner");
                oCom.Close();

                FileSearch oSearch = aOpened.OfType<FileSearch>().Single();
                var oTab = (IxreZo.TabSearch)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "oTPTABSEARCH"));
                object oCont = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabCont1"));
                object oOutput = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabOutput"));
                Type(oCont, "Code1SLE", "MAIL");
                XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOutput, "PrintDisplayCBX")), "Checked", true);
                XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOutput, "PrintOnlyCBX")), "Checked", true);
                oTab.PBSaveSearch();
                Type(oTab, "oDCReportNameSLE", "Mail donors");
                oTab.PBOK();
                // The code is changed to DINNER after saving, so only a load that restores the
                // saved MAIL finds ADAMS; without it, BAKER would be found.
                Type(oCont, "Code1SLE", "DINNER");
                Type(oTab, "SavedReportSLE", "Mail donors");
                oTab.PBLoadSearch();
                oSearch.PBSearch();
                cOut = Data.Printout(200);
            }, 13452);

            Assert.Matches(@"\n +1\. ADAMS, ANN", cOut);
            Assert.DoesNotContain("BAKER", cOut);
        }

        /// <summary>
        /// Sets CurrentText as typing would; unlike Data.Set it adds no "oDC" prefix, which is why
        /// the TabSearch control names above spell it out.
        /// </summary>
        private static void Type(object oTab, string cControl, string cValue)
        {
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oTab, cControl)), "CurrentText", cValue);
        }
    }
}
