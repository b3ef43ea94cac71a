// Part 005: the selection rules the report windows share: the checks of their choices (a reversed
// date range, no kind of donor, no election or threshold) refuse to run with their message; the
// occupation reports look at individuals and employees only (master key 1 or 5) and list a donor
// only when a gift or the aggregate of the period reaches the threshold; a report's work file
// starts empty.
using System;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class SelectionTests
    {
        private static __Date Day(string cDate) => XSharp.RT.Functions.CToD(cDate);

        private static void AddReceipt(int nFile, string cDate, int nAmount)
        {
            XUseFile oRopn = Data.Open("ROPN", "");
            Data.Add(oRopn, "OANO", nFile, "ODATE", Day(cDate), "OAMT", nAmount, "OTYPE", "PS", "FBRANCH", 0);
            oRopn.Close();
        }

        [Fact]
        public void ReportChoicesTheWindowsCheckAreRefusedWithTheirMessage()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN");
                AddReceipt(1, "03/10/2024", 100);

                var oYear = new ContYearWin(__Usual._NIL);
                string cOut = Data.Display(oYear, 214, () =>
                {
                    Data.Set(oYear, "Date1SLE", "12/31/2024");
                    Data.Set(oYear, "Date2SLE", "01/01/2024");
                });
                oYear = new ContYearWin(__Usual._NIL);
                cOut += Data.Display(oYear, 214, () =>
                {
                    Data.Set(oYear, "IndCBX", false);
                    Data.Set(oYear, "PACCBX", false);
                    Data.Set(oYear, "VendorCBX", false);
                });
                var oSuper = new SupervoterWin(__Usual._NIL);
                cOut += Data.Display(oSuper, 220);

                Assert.Equal("", cOut);
                Assert.Equal(new[] { "The ending date must be greater than the beginning date.", "Please select either Individuals, PACs or Vendors", "Choose an Election" }, d.Messages);
            }
        }

        /// <summary>A report window's work file starts empty: a second window reports what the first did, not twice as much.</summary>
        [Fact]
        public void AReportWindowStartsFromAnEmptyWorkFile()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "EOPN");
                XUseFile oMaster = Data.Open("MASTER", "");
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FLOOKUP", "ADAMS, ANN");
                oMaster.Close();
                AddReceipt(1, "03/10/2024", 100);
                string[] aOut = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    var oWin = new FormSchRepWin(__Usual._NIL);
                    aOut[i] = Data.Display(oWin, 211, () =>
                    {
                        Data.Set(oWin, "Date1SLE", "01/01/2024");
                        Data.Set(oWin, "Date2SLE", "12/31/2024");
                    });
                }

                Assert.Matches(@"Total Receipts +1 +100\.00", aOut[1]);
            }
        }

        /// <summary>Of the donors without employer or occupation, an organization (key 2) is not looked at, an employee (key 5) is.</summary>
        [Fact]
        public void OccupationReportsLookAtIndividualsAndEmployeesOnly()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN");
                XUseFile oMaster = Data.Open("MASTER", "");
                Data.Add(oMaster, "FANO", 1, "FKEY", "2", "FCOMPANY", "BUILDERS PAC", "FLOOKUP", "BUILDERS PAC", "FFIRST", "BUILDERS", "FLAST", "PAC");
                Data.Add(oMaster, "FANO", 2, "FKEY", "5", "FFIRST", "EVE", "FLAST", "EVANS", "FLOOKUP", "EVANS, EVE");
                oMaster.Close();
                AddReceipt(1, "03/10/2024", 500);
                AddReceipt(2, "03/10/2024", 50);

                string cOut = Data.Display(new MissingOccWin(__Usual._NIL), 213);

                Assert.Matches(@"\n1\. +2 +EVANS, EVE +50\.00", cOut);
                Assert.DoesNotContain("BUILDERS", cOut);
            }
        }

        /// <summary>With a threshold, a donor is listed when one gift reaches it or his gifts of the aggregate dates together do.</summary>
        [Fact]
        public void OccupationReportsListADonorWhoseGiftsReachTheThreshold()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN");
                XUseFile oMaster = Data.Open("MASTER", "");
                foreach (string cLast in new[] { "ADAMS", "BAKER", "COLE" })
                {
                    Data.Add(oMaster, "FANO", oMaster.RecCount + 1, "FKEY", "1", "FFIRST", "ANN", "FLAST", cLast, "FLOOKUP", cLast + ", ANN");
                }
                oMaster.Close();
                AddReceipt(1, "03/10/2024", 250);
                AddReceipt(2, "03/10/2024", 150);
                AddReceipt(2, "11/10/2023", 60);
                AddReceipt(3, "03/10/2024", 150);
                AddReceipt(3, "03/10/2022", 60);

                var oWin = new MissingOccWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 213, () =>
                {
                    Data.Set(oWin, "AmountSLE", "200");
                    Data.Set(oWin, "ADate1SLE", "01/01/2023");
                    Data.Set(oWin, "ADate2SLE", "12/31/2024");
                    Data.Set(oWin, "Date1SLE", "01/01/2024");
                    Data.Set(oWin, "Date2SLE", "12/31/2024");
                });

                // Adams gave 250 at once, Baker 210 in the aggregate dates; Cole's 60 came before them.
                Assert.Matches(@"\n1\. +1 +ADAMS, ANN +250\.00", cOut);
                Assert.Matches(@"\n2\. +2 +BAKER, ANN +210\.00", cOut);
                Assert.DoesNotContain("COLE", cOut);
            }
        }
    }
}
