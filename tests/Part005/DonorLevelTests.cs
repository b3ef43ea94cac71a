// Part 005: the donor level report counts the donors of a small receipt table level by level
// (state, congressional, state senate and state house district), within the date range, the
// state list and the district list of the window.
using System;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    /// <summary>
    /// The report reads work areas opened here, so this class runs serially with the others in the
    /// collection.
    /// </summary>
    [Collection("work areas")]
    public class DonorLevelTests
    {
        [Fact]
        public void DonorsAreCountedByStateAndDistrictWithinTheRange()
        {
            using (var d = new Data("MASTER", "ROPN"))
            {
                // OpenGlobals must run before printing, because the page header reads the
                // committee record.
                d.OpenGlobals();   // the committee record the page header names
                // Both tables are opened on their FILE order.
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                XUseFile oRopn = Data.Open("ROPN", "FILE");
                // All three donors are key "1". Two are in PA, with different congressional and
                // state house districts but the same state senate district 10.
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FLOOKUP", "ADAMS, ANN", "FSTATE", "PA", "FCONG", 1, "FSENATE", 10, "FHOUSE", 100);
                Data.Add(oMaster, "FANO", 2, "FKEY", "1", "FLOOKUP", "BAKER, BOB", "FSTATE", "PA", "FCONG", 2, "FSENATE", 10, "FHOUSE", 101);
                Data.Add(oMaster, "FANO", 3, "FKEY", "1", "FLOOKUP", "COLE, CY", "FSTATE", "OH", "FCONG", 5, "FSENATE", 20, "FHOUSE", 200);
                // dIn falls inside the report's 2024 range, and dOut falls a year before it.
                __Date dIn = XSharp.RT.Functions.CToD("03/15/2024"), dOut = XSharp.RT.Functions.CToD("03/15/2023");
                // Each entry is donor, date and amount. The first donor has two receipts in range
                // and one outside it.
                foreach (object[] r in new[] { new object[] { 1, dIn, 100 }, new object[] { 1, dIn, 50 }, new object[] { 1, dOut, 999 }, new object[] { 2, dIn, 25 }, new object[] { 3, dIn, 10 } })
                {
                    Data.Add(oRopn, "OANO", r[0], "ODATE", r[1], "OAMT", r[2], "OCCI", "P", "FBRANCH", Zip.GLOnBRANCHNO);
                }

                // The same number, 214, is passed to Data.Printout below to read this report's
                // output.
                var oPrint = new DonorLevelPrint(__Usual._NIL, "Donor Levels", new __Symbol("DISPLAY"), 214);
                // The state list is "PA" and the district list is "1, 2". The blank strings set no
                // limit.
                oPrint.InitValues(XSharp.RT.Functions.CToD("01/01/2024"), XSharp.RT.Functions.CToD("12/31/2024"), "", "PA", "1, 2", "", "", "");
                oPrint.InitFiles(oRopn, oMaster, __Usual._NIL);
                // InitValues and InitFiles must both run before StartPrinting.
                oPrint.StartPrinting(true);
                string cOut = Data.Printout(214);
                oRopn.Close();
                oMaster.Close();

                // PA: Adams (150 in two receipts, the 2023 one is outside) and Baker (25); Ohio is not listed.
                Assert.Matches(@"\n +PA +2 +3 +175\.00", cOut);
                // The columns are level, donors, receipts and amount. District 1 has one donor
                // with two receipts: 100 + 50 = 150.
                Assert.Matches(@"\n +PA  1 +1 +2 +150\.00", cOut);
                Assert.Matches(@"\n +PA  2 +1 +1 +25\.00", cOut);
                // Senate district 10 holds both PA donors: 2 donors, 3 receipts, 150 + 25 = 175.
                Assert.Matches(@"\n +PA 10 +2 +3 +175\.00", cOut);
                // House district 100 holds only the first donor, with the same 2 receipts and 150.
                Assert.Matches(@"\n +PA 100 +1 +2 +150\.00", cOut);
                Assert.DoesNotContain("OH", cOut);
                // The totals match the PA state line, because the OH donor is outside the state
                // list.
                Assert.Matches(@"Totals +2 +3 +175\.00", cOut);
            }
        }

        [Fact]
        public void AReceiptWhoseDonorIsNotInTheMasterFileIsNotCounted()
        {
            using (var d = new Data("MASTER", "ROPN"))
            {
                d.OpenGlobals();   // the committee record the page header names
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                XUseFile oRopn = Data.Open("ROPN", "FILE");
                __Date dIn = XSharp.RT.Functions.CToD("03/15/2024");
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FLOOKUP", "ADAMS, ANN", "FSTATE", "PA", "FCONG", 1, "FSENATE", 10, "FHOUSE", 100);
                // Receipt for donor 1, who is in the master file.
                Data.Add(oRopn, "OANO", 1, "ODATE", dIn, "OAMT", 30, "FBRANCH", Zip.GLOnBRANCHNO);
                // Donor 9 has no master record, so this 70 cannot be placed at any level.
                Data.Add(oRopn, "OANO", 9, "ODATE", dIn, "OAMT", 70, "FBRANCH", Zip.GLOnBRANCHNO);

                var oPrint = new DonorLevelPrint(__Usual._NIL, "Donor Levels", new __Symbol("DISPLAY"), 214);
                // With every list blank, no state or district limits the count.
                oPrint.InitValues(XSharp.RT.Functions.CToD("01/01/2024"), XSharp.RT.Functions.CToD("12/31/2024"), "", "", "", "", "", "");
                oPrint.InitFiles(oRopn, oMaster, __Usual._NIL);
                oPrint.StartPrinting(true);
                string cOut = Data.Printout(214);
                oRopn.Close();
                oMaster.Close();

                // Only the receipt of donor 1 is counted: 1 donor, 1 receipt, 30.00. The 70 is
                // left out.
                Assert.Matches(@"Totals +1 +1 +30\.00", cOut);
            }
        }
    }
}
