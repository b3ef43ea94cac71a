// Part 005: the reports of the Reports menu that list donors, each run as its window's Display
// button runs it on a few donors and receipts the test writes: missing, specific and bad
// occupations and employers, and the absentee report.
using System;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class DonorListTests
    {
        private static __Date Day(string cDate) => XSharp.RT.Functions.CToD(cDate);

        /// <summary>Three individuals: one with employer and occupation, one with neither, one with a combination on the bad list; each gave twice in 2024.</summary>
        private static void AddDonors()
        {
            XUseFile oMaster = Data.Open("MASTER", "");
            Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FFIRST", "ANN", "FLAST", "ADAMS", "FLOOKUP", "ADAMS, ANN", "FCOMPANY", "CITY SCHOOLS", "FOCC", "TEACH", "FOCCU", "TEACHER");
            Data.Add(oMaster, "FANO", 2, "FKEY", "1", "FFIRST", "BOB", "FLAST", "BAKER", "FLOOKUP", "BAKER, BOB");
            Data.Add(oMaster, "FANO", 3, "FKEY", "1", "FFIRST", "CY", "FLAST", "COLE", "FLOOKUP", "COLE, CY", "FCOMPANY", "SELF", "FOCCU", "INFORMATION REQUESTED");
            oMaster.Close();
            XUseFile oRopn = Data.Open("ROPN", "");
            foreach (int nFile in new[] { 1, 2, 3 })
            {
                Data.Add(oRopn, "OANO", nFile, "ODATE", Day("03/10/2024"), "OAMT", 100 * nFile, "OTYPE", "PS", "FBRANCH", 0);
                Data.Add(oRopn, "OANO", nFile, "ODATE", Day("05/10/2024"), "OAMT", 10, "OTYPE", "PS", "FBRANCH", 0);
            }
            oRopn.Close();
        }

        /// <summary>The donor without employer or occupation is listed once, with the aggregate of his receipts.</summary>
        [Fact]
        public void MissingOccupationsListsTheDonorsWithoutEmployerOrOccupation()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN");
                AddDonors();

                string cOut = Data.Display(new MissingOccWin(__Usual._NIL), 213);

                Assert.Matches(@"\n1\. +2 +BAKER, BOB +210\.00 *\r?\n", cOut);
                Assert.DoesNotContain("ADAMS", cOut);
                Assert.DoesNotContain("2.", cOut);
            }
        }

        /// <summary>The donors whose employer is the one asked for.</summary>
        [Fact]
        public void SpecificOccupationsFindsTheDonorsOfAnEmployer()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN");
                AddDonors();

                var oWin = new SpecOccWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 213, () => Data.Set(oWin, "EmployerSLE", "city schools"));

                Assert.Matches(@"\n1\. +1 +ADAMS, ANN +110\.00 +CITY SCHOOLS +TEACHER", cOut);
                Assert.DoesNotContain("BAKER", cOut);
                Assert.DoesNotContain("COLE", cOut);
            }
        }

        /// <summary>The donor whose employer and occupation are a combination of the bad list.</summary>
        [Fact]
        public void BadOccupationsFindsTheCombinationsOfTheBadList()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "ROPN", "FECEO");
                AddDonors();
                XUseFile oBad = Data.Open("FECEO", "");
                Data.Add(oBad, "FTIP", "C", "FDESC", "Self", "FFIX", "Information Requested");
                oBad.Close();

                var oWin = new BadOccWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 213, () =>
                {
                    Data.Set(oWin, "Date1SLE", "01/01/2024");
                    Data.Set(oWin, "Date2SLE", "12/31/2024");
                });

                Assert.Matches(@"\n1\. +3 +COLE, CY +310\.00 +SELF +INFORMATION REQUESTED", cOut);
                Assert.DoesNotContain("BAKER", cOut);
            }
        }

        /// <summary>Voters with an absentee ballot requested, mailed and returned in the dates, from the list codes the settings name.</summary>
        [Fact]
        public void AbsenteeReportListsTheBallotsOfTheListCodes()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "GOPN", "VOPN");
                Zip.GLOoIVSETSYS.FIELDPUT("FPRECLNT", XSharp.RT.Functions.PadR("", 20, " ") + "ABSREQ    ABSMAIL   ABSRET");
                AddDonors();
                XUseFile oGopn = Data.Open("GOPN", "");
                Data.Add(oGopn, "OANO", 1, "ODATE", Day("09/01/2024"), "OCODE", "ABSREQ", "FBRANCH", 0);
                Data.Add(oGopn, "OANO", 1, "ODATE", Day("09/20/2024"), "OCODE", "ABSMAIL", "FBRANCH", 0);
                Data.Add(oGopn, "OANO", 1, "ODATE", Day("10/10/2024"), "OCODE", "ABSRET", "FBRANCH", 0);
                Data.Add(oGopn, "OANO", 2, "ODATE", Day("09/03/2024"), "OCODE", "ABSREQ", "FBRANCH", 0);
                Data.Add(oGopn, "OANO", 3, "ODATE", Day("09/03/2023"), "OCODE", "ABSREQ", "FBRANCH", 0);
                oGopn.Close();

                var oWin = new AbsReportWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 222, () =>
                {
                    Data.Set(oWin, "Date1SLE", "01/01/2024");
                    Data.Set(oWin, "Date2SLE", "12/31/2024");
                    Data.Set(oWin, "PctCounty1SLE", "");
                    XSharp.RT.Functions.IVarPut(XSharp.RT.Functions.IVarGet(oWin, "MunyTwp1Edit"), "CurrentText", "");
                });

                Assert.Matches(@"\n09/01/2024 +09/20/2024 +10/10/2024 .* 1 +ADAMS, ANN", cOut);
                Assert.Matches(@"\n09/03/2024 .* 2 +BAKER, BOB", cOut);
                Assert.DoesNotContain("COLE", cOut);
                Assert.Matches(@"Requested: +2", cOut);
                Assert.Matches(@"BOE Mailed: +1", cOut);
                Assert.Matches(@"Returned: +1", cOut);
            }
        }

        /// <summary>The contact report lists a voter with an address code though he has no ballot entry in the dates, and with Everyone ticked every voter.</summary>
        [Fact]
        public void AbsenteeContactReportListsAddressCodesAndEveryone()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER", "GOPN", "VOPN");
                Zip.GLOoIVSETSYS.FIELDPUT("FPRECLNT", XSharp.RT.Functions.PadR("", 20, " ") + "ABSREQ    ABSMAIL   ABSRET");
                AddDonors();
                XUseFile oGopn = Data.Open("GOPN", "");
                Data.Add(oGopn, "OANO", 1, "ODATE", Day("09/01/2024"), "OCODE", "ABSREQ", "FBRANCH", 0);
                oGopn.Close();
                XUseFile oVopn = Data.Open("VOPN", "");
                Data.Add(oVopn, "OANO", 2, "ODATE", Day("05/01/2024"), "OCODE", "HOMEOWNER", "FBRANCH", 0);
                oVopn.Close();

                foreach (bool lEveryone in new[] { false, true })
                {
                    var oWin = new AbsReportWin(__Usual._NIL);
                    string cOut = Data.Display(oWin, 222, () =>
                    {
                        Data.Set(oWin, "Date1SLE", "01/01/2024");
                        Data.Set(oWin, "Date2SLE", "12/31/2024");
                        Data.Set(oWin, "PctCounty1SLE", "");
                        XSharp.RT.Functions.IVarPut(XSharp.RT.Functions.IVarGet(oWin, "MunyTwp1Edit"), "CurrentText", "");
                        Data.Set(oWin, "ContactRptCBX", true);
                        Data.Set(oWin, "EveryoneCBX", lEveryone);
                    });
                    Assert.Matches(@"\nQ +09/01/2024 .* 1 +ADAMS, ANN", cOut);
                    Assert.Matches(@"\n +2 +BAKER, BOB", cOut);
                    Assert.Equal(lEveryone, cOut.Contains("COLE, CY"));
                }
            }
        }
    }
}
