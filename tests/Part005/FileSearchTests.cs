// Part 005: the file search (SearchInit, Search1) selects donors from a small receipt table by the
// codes of the first contributions tab: a receipt of an included code puts its donor in the search
// file, a donor with a receipt of an excluded code is turned down, and with several committees
// only receipts of the current committee count (BranchQual). The data folder is made and opened by the program's own start code
// (XCheckFileStructures, XGlobalFiles).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class FileSearchTests
    {
        [Fact]
        public void DonorsAreChosenByIncludedAndExcludedCodes()
        {
            bool lOldMulti = Zip.GLOlMULTIBRN;
            using (var d = new Data())
            {
                VO.GuiTestHooks.AutoAnswer = o => 6;
                Zip.XCheckFileStructures(false);
                foreach (string cTable in new[] { "MASTER", "ROPN" })
                {
                    Zip.XCdxfile(cTable, 0);
                }
                var oGlobals = new XGlobalFiles();
                oGlobals.OpenAllGlobalFiles(2);
                Zip.GLOoIVSETSYS.Append();
                Zip.XFillPudef(Zip.GLOoIVSETSYS);
                Zip.GLOoIVOPERID.Append();
                FileSearch oSearch = null;
                try
                {
                    XUseFile oMaster = Data.Open("MASTER", "FILE");
                    XUseFile oRopn = Data.Open("ROPN", "FILE");
                    for (int n = 1; n <= 5; n++)
                    {
                        Data.Add(oMaster, "FANO", n, "FKEY", "1", "FLAST", "DONOR" + n, "FLOOKUP", "DONOR" + n, "FBRANCH", Zip.GLOnBRANCHNO);
                    }
                    __Date dIn = XSharp.RT.Functions.CToD("05/01/2024");
                    foreach (object[] r in new[] {
                        new object[] { 1, "DINNER", Zip.GLOnBRANCHNO },
                        new object[] { 2, "AUCTION", Zip.GLOnBRANCHNO },
                        new object[] { 3, "AUCTION", Zip.GLOnBRANCHNO },
                        new object[] { 3, "DINNER", Zip.GLOnBRANCHNO },
                        new object[] { 4, "DINNER", Zip.GLOnBRANCHNO + 1 },
                        new object[] { 5, "GOLF", Zip.GLOnBRANCHNO } })
                    {
                        Data.Add(oRopn, "OANO", r[0], "ODATE", dIn, "OCODE", r[1], "OAMT", 50, "OCCI", "C", "FBRANCH", r[2]);
                    }
                    oMaster.Close();
                    oRopn.Close();

                    Zip.GLOlMULTIBRN = true;
                    oSearch = new FileSearch(__Usual._NIL);
                    object oTab = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabCont1"));
                    SetText(oTab, "Code1SLE", "DINNER");
                    SetText(oTab, "Code2SLE", "AUCTION");
                    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oTab, "Exclude2CBX")), "Checked", true);
                    Assert.True((bool)oSearch.SearchInit());
                    Assert.True((bool)oSearch.Search1());

                    XUseFile oSea = (XUseFile)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "IvSeaxxx"));
                    var aFound = new SortedSet<int>();
                    oSea.GoTop();
                    while (!oSea.EoF)
                    {
                        aFound.Add((int)oSea.FIELDGET("SANO"));
                        oSea.Skip(1);
                    }
                    // 1 gave to the dinner; 3 too, but also to the excluded auction (its receipts are
                    // read in code order, so the auction turns 3 down before the dinner); 4 is of
                    // another committee; 2 and 5 have no dinner receipt.
                    Assert.Equal(new[] { 1 }, aFound);
                }
                finally
                {
                    oSearch?.XWindowAxit();
                    oGlobals.CloseAllGlobalFiles();
                    VO.GuiTestHooks.AutoAnswer = null;
                    Zip.GLOlMULTIBRN = lOldMulti;
                }
            }
        }

        /// <summary>File Search from the main menu opens with its saved searches' file behind the saved search box.</summary>
        [Fact]
        public void FileSearchOpensWithItsSavedSearches()
        {
            object oSaved = null;
            Part008.StartTests.ChooseCommands((nID, aOpened) =>
            {
                var oTab = typeof(FileSearch).GetField("oTPTABSEARCH", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aOpened.OfType<FileSearch>().Single());
                oSaved = __Usual.ToObject(((XSavedReportSLE)__Usual.ToObject(((IxreZo.TabSearch)oTab).SavedReportSLE)).CtrlFile);
            }, 13452);

            Assert.IsType<XUseFile>(oSaved);
        }

        private static void SetText(object oTab, string cControl, string cValue)
        {
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oTab, cControl)), "CurrentText", cValue);
        }
    }
}
