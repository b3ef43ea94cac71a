// Part 005: the contribution level report groups the receipts of a small table by receipt code:
// receipts, donors, amount and largest receipt per code, only the chosen election counted; a
// receipt of a branch other than the current one is left out.
using System;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class ContLevelTests
    {
        [Fact]
        public void ReceiptsAreCountedByCodeForTheChosenElection()
        {
            using (var d = new Data("ROPN"))
            {
                d.OpenGlobals();   // the committee record the page header names
                XUseFile oRopn = Data.Open("ROPN", "FILE");
                __Date dIn = XSharp.RT.Functions.CToD("05/01/2024");
                foreach (object[] r in new[] {
                    new object[] { 1, "DINNER", "P2024", 100, Zip.GLOnBRANCHNO },
                    new object[] { 1, "DINNER", "P2024", 40, Zip.GLOnBRANCHNO },
                    new object[] { 2, "DINNER", "P2024", 60, Zip.GLOnBRANCHNO },
                    new object[] { 2, "MAIL", "P2024", 15, Zip.GLOnBRANCHNO },
                    new object[] { 3, "MAIL", "G2024", 500, Zip.GLOnBRANCHNO },
                    new object[] { 4, "MAIL", "P2024", 700, Zip.GLOnBRANCHNO + 1 } })
                {
                    Data.Add(oRopn, "OANO", r[0], "ODATE", dIn, "OCODE", r[1], "OPGYR", r[2], "OAMT", r[3], "FBRANCH", r[4]);
                }

                var oPrint = new ContLevelPrint(__Usual._NIL, "Contribution Levels", new __Symbol("DISPLAY"), 214);
                oPrint.InitValues(XSharp.RT.Functions.CToD("01/01/2024"), XSharp.RT.Functions.CToD("12/31/2024"),
                    new __Array(new __Usual[] { "P2024", "" }), "", "C", "");
                oPrint.InitFiles(oRopn, __Usual._NIL, __Usual._NIL, __Usual._NIL);
                oPrint.StartPrinting(true);
                string cOut = Data.Printout(214);
                oRopn.Close();

                // DINNER: 3 receipts from 2 donors, 200.00, average 66.67, largest 100.00.
                Assert.Matches(@"\nDINNER +3 +2 +200\.00 +66\.67 +100\.00", cOut);
                Assert.Matches(@"\nMAIL +1 +1 +15\.00 +15\.00 +15\.00", cOut);
                Assert.Matches(@"Totals +4 +215\.00", cOut);
            }
        }
    }
}
