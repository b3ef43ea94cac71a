// Part 005: the receipt and disbursement reports of the Reports menu, each run as its window's
// Display button runs it on a few donors, receipts and expenses the test writes: receipts by year,
// receipts by location, the form/schedule/line summary, the joint federal reconciliation and the
// membership report.
using System;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class ReceiptReportTests
    {
        private static __Date Day(string cDate) => XSharp.RT.Functions.CToD(cDate);

        /// <summary>An individual (key 1), an organization (key 2) and a vendor (key 4) in the master file.</summary>
        private static void AddDonors(params object[] aMore)
        {
            XUseFile oMaster = Data.Open("MASTER", "");
            Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FFIRST", "ANN", "FLAST", "ADAMS", "FLOOKUP", "ADAMS, ANN", "FCOUNTY", "025", "FPLOC", "NORTH");
            Data.Add(oMaster, "FANO", 2, "FKEY", "2", "FCOMPANY", "BUILDERS PAC", "FLOOKUP", "BUILDERS PAC", "FCOUNTY", "025", "FSLOC", "SOUTH");
            Data.Add(oMaster, "FANO", 3, "FKEY", "4", "FCOMPANY", "QUICK PRINT", "FLOOKUP", "QUICK PRINT", "FCOUNTY", "057");
            oMaster.Close();
        }

        private static void AddReceipts(params object[][] aRows)
        {
            XUseFile oRopn = Data.Open("ROPN", "");
            foreach (object[] r in aRows)
            {
                Data.Add(oRopn, "OANO", r[0], "ODATE", Day((string)r[1]), "OAMT", r[2], "OCAT", r[3], "OCCI", "P24", "OTYPE", "PS", "OCODE", "MAIL", "FBRANCH", 0);
            }
            oRopn.Close();
        }

        /// <summary>Each donor's receipts of the date range by year; the organizations box unticked leaves the PAC out.</summary>
        [Fact]
        public void ReceiptsByYearTotalsEachDonorOfTheTickedKinds()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN");
                AddDonors();
                AddReceipts(new object[] { 1, "03/10/2024", 100, "" }, new object[] { 1, "02/01/2023", 50, "" }, new object[] { 2, "06/30/2024", 1000, "" });

                var oWin = new ContYearWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 214, () => Data.Set(oWin, "PACCBX", false));

                Assert.Matches(@"\n +1 ADAMS, ANN( +[\d,]+)+ +150\r?\n", cOut);
                Assert.DoesNotContain("BUILDERS PAC", cOut);
                Assert.Matches(@"Totals( +[\d,]+)+ +150\r?\n", cOut);
            }
        }

        /// <summary>With the in-kind box clear, a listed donor's in-kind receipt stays out of the donor's total.</summary>
        [Fact]
        public void ReceiptsByYearLeaveInKindOutWhenItsBoxIsClear()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN");
                AddDonors();
                AddReceipts(new object[] { 1, "03/10/2024", 100, "" });
                XUseFile oRopn = Data.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 1, "ODATE", Day("04/10/2024"), "OAMT", 40, "OCCI", "", "OTYPE", "IK", "OCODE", "MAIL", "FBRANCH", 0);
                oRopn.Close();

                var oWin = new ContYearWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 214, () => Data.Set(oWin, "InKindCBX", false));

                Assert.Matches(@"\n +1 ADAMS, ANN( +[\d,]+)+ +100\r?\n", cOut);
            }
        }

        /// <summary>Receipts of the date range summed by the location of their donor.</summary>
        [Fact]
        public void ReceiptsByLocationSumsTheReceiptsOfEachLocation()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "LOC");
                AddDonors();
                Data.Add(Zip.GLOoIVLOCKSH, "FCODE", "NORTH", "FDESC", "North office");
                Data.Add(Zip.GLOoIVLOCKSH, "FCODE", "SOUTH", "FDESC", "South office");
                AddReceipts(new object[] { 1, "03/10/2024", 100, "" }, new object[] { 1, "04/10/2024", 25, "" }, new object[] { 2, "06/30/2024", 1000, "" }, new object[] { 2, "01/30/2025", 7, "" });

                var oWin = new ContLocWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 214, () =>
                {
                    Data.Set(oWin, "Date1SLE", "01/01/2024");
                    Data.Set(oWin, "Date2SLE", "12/31/2024");
                });

                Assert.Matches(@"\nNORTH +North office +2 +125\.00", cOut);
                Assert.Matches(@"\nSOUTH +South office +1 +1,000\.00", cOut);
                Assert.Matches(@"Totals +\$?3 +1,125\.00", cOut);
            }
        }

        /// <summary>The summary by schedule line: receipts and disbursements counted and summed in the individual, organization and vendor columns, and the ending balance.</summary>
        [Fact]
        public void FormScheduleSummaryCountsEachLineByKindOfDonor()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "EOPN");
                AddDonors();
                AddReceipts(new object[] { 1, "03/10/2024", 100, "11A" }, new object[] { 1, "04/10/2024", 50, "11A" }, new object[] { 2, "06/30/2024", 1000, "11C" });
                XUseFile oEopn = Data.Open("EOPN", "");
                Data.Add(oEopn, "OANO", 3, "ODATE", Day("04/01/2024"), "OAMT", 400, "OCAT", "17", "OCCI", "P24", "OTYPE", "OE", "FBRANCH", 0);
                oEopn.Close();

                var oWin = new FormSchRepWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 211, () =>
                {
                    Data.Set(oWin, "Date1SLE", "01/01/2024");
                    Data.Set(oWin, "Date2SLE", "12/31/2024");
                });

                Assert.Matches(@" 11A +Total +2 +150\.00 +0 +0\.00 +0 +0\.00 +2 +150\.00", cOut);
                Assert.Matches(@" 11C +Total +0 +0\.00 +1 +1,000\.00 +0 +0\.00 +1 +1,000\.00", cOut);
                Assert.Matches(@" 17 +Total +0 +0\.00 +0 +0\.00 +1 +400\.00 +1 +400\.00", cOut);
                Assert.Matches(@"Ending Balance +750\.00", cOut);
            }
        }

        /// <summary>A date range without receipts or disbursements says so and prints no report.</summary>
        [Fact]
        public void FormScheduleSummaryOfAPeriodWithoutRecordsPrintsNothing()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "EOPN");
                AddDonors();
                AddReceipts(new object[] { 1, "03/10/2024", 100, "11A" });

                var oWin = new FormSchRepWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 211, () =>
                {
                    Data.Set(oWin, "Date1SLE", "01/01/2023");
                    Data.Set(oWin, "Date2SLE", "12/31/2023");
                });

                Assert.Contains(d.Messages, m => m.StartsWith("Nothing found"));
                Assert.Equal("", cOut);
            }
        }

        /// <summary>A shared (line 21A) expense split into its federal share, in the column of its code's activity, and the non-federal rest.</summary>
        [Fact]
        public void JointFederalReportSplitsASharedExpense()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "EOPN", "COM");
                AddDonors();
                XUseFile oCom = Data.Open("COM", "CODE");
                Data.Add(oCom, "FTYPE", "E", "FCODE", "PRINTING", "FDESC", "Printing", "FSTYPE", "DF", "FSHARE", 25);
                oCom.Close();
                XUseFile oEopn = Data.Open("EOPN", "");
                Data.Add(oEopn, "OANO", 3, "ODATE", Day("05/15/2024"), "OCODE", "PRINTING", "OAMT", 800, "OCAT", "21A", "OCCI", "P24", "OTYPE", "OE", "FBRANCH", 0);
                Data.Add(oEopn, "OANO", 3, "ODATE", Day("05/16/2024"), "OCODE", "PRINTING", "OAMT", 90, "OCAT", "17", "OCCI", "P24", "OTYPE", "OE", "FBRANCH", 0);
                oEopn.Close();

                var oWin = new JointFedRepWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 210, () =>
                {
                    Data.Set(oWin, "Date1SLE", "01/01/2024");
                    Data.Set(oWin, "Date2SLE", "12/31/2024");
                });

                // Fund-raising (DF) at 25%: 200.00 federal, 600.00 non-federal; the line 17 expense is no joint one.
                Assert.Matches(@"\nPRINTING +QUICK PRINT .*05/15/2024 +800\.00 +0\.25 +200\.00 +600\.00", cOut);
                Assert.Matches(@"TOTALS +800\.00 +0\.00 +0\.00 +200\.00( +0\.00){3} +600\.00", cOut);
                Assert.DoesNotContain("05/16/2024", cOut);
            }
        }

        /// <summary>With batch processing the Daily Cash Report's dates default to the deposit date of the latest batch.</summary>
        [Fact]
        public void DailyCashReportWithBatchesDefaultsToTheLatestDepositDate()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("ROPN", "BATCH");
                XUseFile oBatch = Data.Open("BATCH", "");
                Data.Add(oBatch, "FBATCH", 1, "FDESC", "March 1", "FBDATE", Day("03/01/2024"), "FBRANCH", 0);
                Data.Add(oBatch, "FBATCH", 2, "FDESC", "March 8", "FBDATE", Day("03/08/2024"), "FBRANCH", 0);
                oBatch.Close();
                bool lOldBatch = Zip.GLOlBATCHPROC;
                Zip.GLOlBATCHPROC = true;
                var oWin = new DCashRepWin(__Usual._NIL);
                try
                {
                    Assert.True((bool)oWin.XPreShow());
                    Assert.Equal("03/08/2024", XSharp.RT.Functions.DToC((__Date)((XDateSLE)__Usual.ToObject(oWin.Date1SLE)).Buffer));
                    Assert.Equal("03/08/2024", XSharp.RT.Functions.DToC((__Date)((XDateSLE)__Usual.ToObject(oWin.Date2SLE)).Buffer));
                }
                finally
                {
                    oWin.XWindowAxit();
                    Zip.GLOlBATCHPROC = lOldBatch;
                }
            }
        }

        /// <summary>The Daily Cash Report of one account keeps the receipts deposited to it (their debit side) and leaves the others out.</summary>
        [Fact]
        public void DailyCashReportOfAnAccountKeepsItsDeposits()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "GLA");
                AddDonors();
                Data.Add(Zip.GLOoIVGLACCT, "FCODE", "BANK", "FDESC", "Checking");
                XUseFile oRopn = Data.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 1, "ODATE", Day("03/10/2024"), "OAMT", 100, "OCCI", "C", "OTYPE", "PS", "OCODE", "MAIL", "ODR", "BANK", "OCR", "INCOME", "FBRANCH", 0);
                Data.Add(oRopn, "OANO", 2, "ODATE", Day("03/10/2024"), "OAMT", 70, "OCCI", "C", "OTYPE", "PS", "OCODE", "MAIL", "ODR", "SAVINGS", "OCR", "INCOME", "FBRANCH", 0);
                oRopn.Close();

                var oWin = new DCashRepWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 204, () =>
                {
                    Data.Set(oWin, "Date1SLE", "03/01/2024");
                    Data.Set(oWin, "Date2SLE", "03/31/2024");
                    Data.Set(oWin, "AccountSLE", "BANK");
                });
                Assert.Contains("100.00", cOut);
                Assert.DoesNotContain("70.00", cOut);
            }
        }

        /// <summary>
        /// Members of each chapter (county) on the report date: an expiry before it is past, a
        /// membership paid this year new, one paid before that runs past the date (a year per 30)
        /// current, a returned mail code terminated.
        /// </summary>
        [Fact]
        public void MembershipReportSortsTheMembersOfEachChapter()
        {
            // A committee set up for membership reporting: its fifth user-defined field is a date.
            __Array aOldPudef = Zip.GLOaPUDEF;
            Zip.GLOaPUDEF = new __Array(new __Usual[0]);
            for (int i = 1; i <= 5; i++)
            {
                Zip.GLOaPUDEF.Add(new __Array(new __Usual[] { "User-Defined   ", " ", i == 5 ? "D" : "C", i == 5 ? 8 : 10, 0 }));
            }
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "VOPN", "COUNTY");
                Zip.GLOaPUDEF = aOldPudef;
                Data.Add(Zip.GLOoIVCOUNTY, "FCODE", "025", "FDESC", "FRANKLIN");
                XUseFile oMaster = Data.Open("MASTER", "");
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FLOOKUP", "ADAMS, ANN", "FCOUNTY", "025", "FUDEF5", Day("12/31/2023"));
                Data.Add(oMaster, "FANO", 2, "FKEY", "1", "FLOOKUP", "BAKER, BOB", "FCOUNTY", "025");
                Data.Add(oMaster, "FANO", 3, "FKEY", "1", "FLOOKUP", "COLE, CY", "FCOUNTY", "025", "FMAIL", "NXD");
                Data.Add(oMaster, "FANO", 4, "FKEY", "1", "FLOOKUP", "DAVIS, DAN", "FCOUNTY", "025");
                oMaster.Close();
                XUseFile oRopn = Data.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 2, "ODATE", Day("03/10/2024"), "OCODE", "A", "OAMT", 30, "FBRANCH", 0);
                Data.Add(oRopn, "OANO", 4, "ODATE", Day("03/10/2023"), "OCODE", "A", "OAMT", 60, "FBRANCH", 0);
                oRopn.Close();

                var oWin = new MemberRepWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 221, () => Data.Set(oWin, "DateSLE", "06/30/2024"));

                // Count, terminated, past, current, new this year.
                Assert.Matches(@"\n025 +FRANKLIN +4 +1 +1 +1 +1\r?\n", cOut);
            }
        }
    }
}
