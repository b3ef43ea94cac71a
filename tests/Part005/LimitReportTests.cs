// Part 005: the contribution summary, disbursements by office and the MaxOut and OverLimit reports,
// each run as its window's Display button runs it on a few donors, receipts and expenses the test
// writes.
using System;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    /// <summary>
    /// The class belongs to the xUnit "work areas" collection, so its tests never run in parallel
    /// with other tests of that collection. Each test builds its own data folder inside a Data
    /// scope, writes rows, then runs one report window.
    /// </summary>
    [Collection("work areas")]
    public class LimitReportTests
    {
        /// <summary>
        /// CToD turns the text into a date by the runtime's current date format, and every date in
        /// these tests is written month/day/year.
        /// </summary>
        private static __Date Day(string cDate) => XSharp.RT.Functions.CToD(cDate);

        /// <summary>An individual and an organization who gave in 2023 and 2024.</summary>
        private static void AddDonors()
        {
            XUseFile oMaster = Data.Open("MASTER", "");
            Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FFIRST", "ANN", "FLAST", "ADAMS", "FLOOKUP", "ADAMS, ANN", "FCITY", "COLUMBUS", "FSTATE", "OH");
            Data.Add(oMaster, "FANO", 2, "FKEY", "2", "FCOMPANY", "BUILDERS PAC", "FLOOKUP", "BUILDERS PAC", "FCITY", "DAYTON", "FSTATE", "OH");
            oMaster.Close();
            XUseFile oRopn = Data.Open("ROPN", "");
            // Ann (1) gives 900 on 03/10/2024, 300 on 06/10/2024 and 5000 on 06/10/2023, and the
            // PAC (2) gives 2000 on 05/10/2024. Within 2024 that is 1,200 for Ann and 2,000 for
            // the PAC, and the 2023 gift is the one each dated report must leave out.
            foreach (object[] r in new[] { new object[] { 1, "03/10/2024", 900 }, new object[] { 1, "06/10/2024", 300 }, new object[] { 1, "06/10/2023", 5000 }, new object[] { 2, "05/10/2024", 2000 } })
            {
                Data.Add(oRopn, "OANO", r[0], "ODATE", Day((string)r[1]), "OAMT", r[2], "OCCI", "P24", "OTYPE", "PS", "FBRANCH", 0);
            }
            oRopn.Close();
        }

        /// <summary>Each donor's receipts of the date range, and their total.</summary>
        [Fact]
        public void ContributionSummaryTotalsEachDonorInTheDates()
        {
            using (var d = new Data())
            {
                // MASTR2 is opened even though AddDonors writes nothing to it, because the summary
                // reads that table: the last test shows a summary stopping when MASTR2 cannot be
                // opened.
                d.OpenGlobals("MASTER", "MASTR2", "ROPN");
                AddDonors();

                var oWin = new ContSummaryWin(__Usual._NIL);
                // Display is given the window, a report number and a setup step that fills the
                // date range. It returns the output text that the regexes below check.
                string cOut = Data.Display(oWin, 212, () =>
                {
                    Data.Set(oWin, "Date1ASLE", "01/01/2024");
                    Data.Set(oWin, "Date2ASLE", "12/31/2024");
                });

                // Ann's total is 900 + 300 = 1,200.00. Her 5,000 of 2023 falls outside
                // 01/01/2024–12/31/2024.
                Assert.Matches(@"\n +1 ADAMS, ANN +COLUMBUS, OH +1,200\.00", cOut);
                Assert.Matches(@"\n +2 BUILDERS PAC +DAYTON, OH +2,000\.00", cOut);
                // The donor count and total come out as 2 donors and 1,200 + 2,000 = 3,200.
                Assert.Matches(@"Totals \(2 donors\) +3,200\.00", cOut);
            }
        }

        /// <summary>An output file that cannot be created is reported, not announced as created.</summary>
        [Fact]
        public void ContributionSummaryTellsWhenTheOutputFileCannotBeCreated()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "MASTR2", "ROPN");
                AddDonors();
                // No NOFOLDER subfolder is ever created under the data path, so a file cannot be
                // made at this path.
                string cFile = Zip.GLOcDATAPATH + "NOFOLDER\\SUMMARY.CSV";

                var oWin = new ContSummaryWin(__Usual._NIL);
                Data.Display(oWin, 212, () =>
                {
                    Data.Set(oWin, "Date1ASLE", "01/01/2024");
                    Data.Set(oWin, "Date2ASLE", "12/31/2024");
                    Data.Set(oWin, "OutputCBX", true);
                    Data.Set(oWin, "FileNameSLE", cFile);
                });

                // d.Messages gathers the messages the program shows during the run. The failure
                // must be among them and the success message must be absent.
                Assert.Contains(d.Messages, m => m.Contains("cannot be created"));
                Assert.DoesNotContain(d.Messages, m => m.Contains("has been created"));
            }
        }

        /// <summary>A run aborted (Cancel/Abort) as the first donor is counted: no partial file is written or announced, nothing is printed.</summary>
        [Fact]
        public void ContributionSummaryAbortedIsNeitherAnnouncedNorPrinted()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "MASTR2", "ROPN");
                AddDonors();

                var oWin = new ContSummaryWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 212, () =>
                {
                    Data.Set(oWin, "Date1ASLE", "01/01/2024");
                    Data.Set(oWin, "Date2ASLE", "12/31/2024");
                    Data.Set(oWin, "OutputCBX", true);
                    // This file sits directly in the data folder, which exists, so only the abort
                    // can keep donor rows out of it.
                    Data.Set(oWin, "FileNameSLE", Zip.GLOcDATAPATH + "SUMMARY.CSV");
                    var oRecords = (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCFxRecords"));
                    // The record counter's text changes when the first donor is counted, and the
                    // handler then clicks Cancel/Abort in the middle of the run.
                    oRecords.WinFormsControl.TextChanged += (o, e) => ((VO.PushButton)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oCCPBCancelAbort"))).Click();
                });

                Assert.DoesNotContain(d.Messages, m => m.Contains("has been created"));
                // An empty output string means nothing was printed.
                Assert.Equal("", cOut);
                // ReadAllText throws if the file is missing, so this line also requires the
                // aborted run to leave the file in place, without Ann's row.
                Assert.DoesNotContain("ADAMS", System.IO.File.ReadAllText(XSharp.Internal.PathMap.ToLocal(Zip.GLOcDATAPATH + "SUMMARY.CSV")));
            }
        }

        /// <summary>Expenses to candidates counted and summed by the office each runs for, split by the candidate's party.</summary>
        [Fact]
        public void DisbursementsByOfficeSumTheExpensesOfEachOffice()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "MASSUP", "EOPN");
                XUseFile oMaster = Data.Open("MASTER", "");
                // All three candidates share FKEY "2". Smith is R, and Jones and Lee are D, which
                // gives the party columns of the office lines.
                Data.Add(oMaster, "FANO", 6, "FKEY", "2", "FLOOKUP", "SMITH FOR SENATE", "FPARTY", "R");
                Data.Add(oMaster, "FANO", 7, "FKEY", "2", "FLOOKUP", "JONES FOR SENATE", "FPARTY", "D");
                Data.Add(oMaster, "FANO", 8, "FKEY", "2", "FLOOKUP", "LEE FOR HOUSE", "FPARTY", "D");
                oMaster.Close();
                XUseFile oMasSup = Data.Open("MASSUP", "");
                // The expected output puts 6 and 7 on one office line and 8 on another, so the
                // office is read from these strings. Smith's string also yields "SMITH, JOHN" and
                // "OH 00" in his detail line.
                Data.Add(oMasSup, "FANO", 6, "FCANDINFO", "S4OH00001   OHS  00      SMITH^JOHN");
                Data.Add(oMasSup, "FANO", 7, "FCANDINFO", "S4OH00002   OHS  00      JONES^MARY");
                Data.Add(oMasSup, "FANO", 8, "FCANDINFO", "H4OH03001   OHH  03      LEE^AMY");
                oMasSup.Close();
                XUseFile oEopn = Data.Open("EOPN", "");
                // The expenses are 6: 1,000; 7: 500 + 250 = 750; and 8: 100. All fall inside the
                // 2024 range set below.
                foreach (object[] r in new[] { new object[] { 6, 1000 }, new object[] { 7, 500 }, new object[] { 7, 250 }, new object[] { 8, 100 } })
                {
                    Data.Add(oEopn, "OANO", r[0], "ODATE", Day("05/01/2024"), "OCODE", "CONTRIB", "OAMT", r[1], "OCCI", "G24", "OTYPE", "PC", "FBRANCH", 0);
                }
                oEopn.Close();

                var oWin = new DisbOfficeWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 214, () =>
                {
                    Data.Set(oWin, "Date1SLE", "01/01/2024");
                    Data.Set(oWin, "Date2SLE", "12/31/2024");
                });

                // Senate: 3 expenses, 1,750.00; 1 (1,000.00) to a Republican, 2 (750.00) to a Democrat.
                Assert.Matches(@"\n\S.*\s3\s+1,750\.00\s+1\s+1,000\.00\s+2\s+750\.00\s+0\s+0\.00", cOut);
                // The House line reads 1 expense of 100.00, none to a Republican, 1 of 100.00 to a
                // Democrat, and 0 in the last pair.
                Assert.Matches(@"\n\S.*\s1\s+100\.00\s+0\s+0\.00\s+1\s+100\.00\s+0\s+0\.00", cOut);
                // Each candidate also gets a detail line with file number, name, party, state and
                // district, expense count and total.
                Assert.Matches(@" 6 +SMITH, JOHN +R +OH 00 +1 +1,000\.00", cOut);
            }
        }

        /// <summary>With the limits given, MaxOut shows what each donor may still give and OverLimit the donors past it.</summary>
        [Fact]
        public void MaxOutAndOverLimitMeasureEachDonorAgainstTheLimits()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "EOPN");
                AddDonors();

                // MaxOut and OverLimit differ only in the mode letter ("M" or "O") and the report
                // number. Limits gives both the same dates and limits.
                string cMax = Limits(new MaxLimitWin(__Usual._NIL, __Usual._NIL, "M"), 217);
                string cOver = Limits(new MaxLimitWin(__Usual._NIL, __Usual._NIL, "O"), 216);

                // Ann's individual limit is 1,000 and her 2024 gifts total 1,200, leaving 1,000 −
                // 1,200 = −200.
                Assert.Matches(@"\n1\. +1 +ANN ADAMS +1,000\.00 +1,200\.00 +0\.00 +0\.00 +-200\.00", cMax);
                // The FKEY "2" donor is measured against PACMaxSLE: 5,000 − 2,000 = 3,000 may
                // still be given.
                Assert.Matches(@"\n2\. +2 +BUILDERS PAC +5,000\.00 +2,000\.00 +0\.00 +0\.00 +3,000\.00", cMax);
                // Only Ann passes her limit, by 1,200 − 1,000 = 200. The PAC's 2,000 stays under
                // 5,000, so the PAC is absent.
                Assert.Matches(@"\n +1 +ADAMS, ANN +1,000\.00 +1,200\.00 +0\.00 +200\.00", cOver);
                Assert.DoesNotContain("BUILDERS", cOver);
                Assert.Matches(@"Donors over the limit: 1", cOver);
            }
        }

        /// <summary>In household mode a donor's spouse is listed with the donor, and the output file gives the household's address.</summary>
        [Fact]
        public void MaxOutHouseholdWritesTheAddressToTheOutputFile()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "EOPN");
                XUseFile oMaster = Data.Open("MASTER", "");
                // Ann and Bob point to each other through FHANO and share one address, which links
                // them as a household.
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FFIRST", "ANN", "FLAST", "ADAMS", "FLOOKUP", "ADAMS, ANN", "FHANO", 3, "FADDR1", "12 ELM ST", "FCITY", "COLUMBUS", "FSTATE", "OH", "FZIP", "43215");
                Data.Add(oMaster, "FANO", 3, "FKEY", "1", "FFIRST", "BOB", "FLAST", "ADAMS", "FLOOKUP", "ADAMS, BOB", "FHANO", 1, "FADDR1", "12 ELM ST", "FCITY", "COLUMBUS", "FSTATE", "OH", "FZIP", "43215");
                oMaster.Close();
                XUseFile oRopn = Data.Open("ROPN", "");
                // Only Ann has a receipt, so Bob is listed solely through household mode.
                Data.Add(oRopn, "OANO", 1, "ODATE", Day("03/10/2024"), "OAMT", 1200, "OCCI", "P24", "OTYPE", "PS", "FBRANCH", 0);
                oRopn.Close();
                string cFile = Zip.GLOcDATAPATH + "MAXOUT.CSV";

                var oWin = new MaxLimitWin(__Usual._NIL, __Usual._NIL, "M");
                Data.Display(oWin, 217, () =>
                {
                    Data.Set(oWin, "Date1SLE", "01/01/2024");
                    Data.Set(oWin, "Date2SLE", "12/31/2024");
                    Data.Set(oWin, "IndMaxSLE", "1000");
                    Data.Set(oWin, "PACMaxSLE", "5000");
                    Data.Set(oWin, "HouseholdCBX", true);
                    Data.Set(oWin, "FileNameSLE", cFile);
                });

                string cCsv = System.IO.File.ReadAllText(XSharp.Internal.PathMap.ToLocal(cFile));
                // Ann's CSV row starts with 1, her own number, the 1,000 limit and the 1,200
                // given.
                Assert.Matches(@"\n1,1,""ADAMS, ANN"",1000\.00,1200\.00,", cCsv);
                // Bob's row starts with Ann's 1 as well, which groups him with her. He has given
                // 0.00, so his full 1,000.00 remains, and the household address follows.
                Assert.Matches(@"\n1,3,""ADAMS, BOB"",1000\.00,0\.00,0\.00,0\.00,1000\.00,12 ELM ST,,COLUMBUS,OH,43215,", cCsv);
            }
        }

        /// <summary>
        /// The same dates and limits are used for both MaxOut and OverLimit, so their numbers can
        /// be compared.
        /// </summary>
        private static string Limits(MaxLimitWin oWin, int nReportNo)
        {
            return Data.Display(oWin, nReportNo, () =>
            {
                Data.Set(oWin, "Date1SLE", "01/01/2024");
                Data.Set(oWin, "Date2SLE", "12/31/2024");
                Data.Set(oWin, "IndMaxSLE", "1000");
                Data.Set(oWin, "PACMaxSLE", "5000");
            });
        }

        /// <summary>A contribution summary whose second donor table cannot be opened stops without a report; the next Display, the table back, opens it and takes a committee's address from it.</summary>
        [Fact]
        public void ContributionSummaryOpensATableMissingAtTheFirstDisplayAtTheNext()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "MASTR2", "ROPN");
                AddDonors();
                XUseFile oMaster = Data.Open("MASTER", "");
                // MILL PAC's city is written only to MASTR2, so the AKRON at the end can come only
                // from that table.
                Data.Add(oMaster, "FANO", 4, "FKEY", "2", "FCOMPANY", "MILL PAC", "FLOOKUP", "MILL PAC");
                oMaster.Close();
                XUseFile oMastr2 = Data.Open("MASTR2", "");
                Data.Add(oMastr2, "FANO", 4, "FCITY", "AKRON", "FSTATE", "OH");
                oMastr2.Close();
                XUseFile oRopn = Data.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 4, "ODATE", Day("04/10/2024"), "OAMT", 500, "OCCI", "P24", "OTYPE", "PS", "FBRANCH", 0);
                oRopn.Close();
                string cMastr2 = System.IO.Path.Combine(d.Path, "MASTR2.KSH");
                // With MASTR2's table file renamed, the window cannot open it at the first print.
                System.IO.File.Move(cMastr2, cMastr2 + ".OFF");

                var oWin = new ContSummaryWin(__Usual._NIL);
                try
                {
                    // XPreShow is used instead of Display so that one window can have PrintDisplay
                    // called twice and keep its state between the calls.
                    oWin.XPreShow();
                    Data.Set(oWin, "Date1ASLE", "01/01/2024");
                    Data.Set(oWin, "Date2ASLE", "12/31/2024");
                    // The first run must report failure while MASTR2 is missing.
                    Assert.False((bool)oWin.PrintDisplay());
                    // The table file is renamed back before the second call, which must now open
                    // MASTR2 itself.
                    System.IO.File.Move(cMastr2 + ".OFF", cMastr2);
                    Assert.True((bool)oWin.PrintDisplay());
                }
                finally
                {
                    // Closing the window in finally ensures it is shut even when an assertion
                    // fails.
                    oWin.XWindowAxit();
                }

                // AKRON in the printout proves the second run read the reopened MASTR2.
                Assert.Matches(@"\n +4 MILL PAC +AKRON, OH +500\.00", Data.Printout(212));
            }
        }
    }
}
