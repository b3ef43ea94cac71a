// Part 005: the count reports of the Reports menu, each run as its window's Display button runs it
// on a few records the test writes: code counts, code summary by date, election counts, precinct
// counts and super voters.
using System;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class CountTests
    {
        private static readonly __Date dMay = XSharp.RT.Functions.CToD("05/01/2024");

        /// <summary>Receipts counted and summed per code, each code with its description and group; another committee's receipt is left out.</summary>
        [Fact]
        public void ContributionCodeCountSumsEachCodeWithItsGroup()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("COM", "GROUPS", "ROPN");
                AddCodes("C", "DINNER", "Spring dinner", "MAIL", "Mail appeal");
                XUseFile oGroups = Data.Open("GROUPS", "");
                Data.Add(oGroups, "FGROUP", "EVENTS", "FTYPE", "C", "FCODE", "DINNER");
                oGroups.Close();
                XUseFile oRopn = Data.Open("ROPN", "");
                foreach (object[] r in new[] { new object[] { "DINNER", 100, 0 }, new object[] { "DINNER", 250, 0 }, new object[] { "MAIL", 40, 0 }, new object[] { "MAIL", 900, 1 } })
                {
                    Data.Add(oRopn, "OANO", 1, "ODATE", dMay, "OCODE", r[0], "OAMT", r[1], "FBRANCH", r[2]);
                }
                oRopn.Close();

                var oWin = new ContCodeCountWin(__Usual._NIL);
                oWin.Tip = "C";
                string cOut = Data.Display(oWin, 202);

                Assert.Matches(@"\nDINNER +Spring dinner +2 +350\.00 +EVENTS +05/01/2024", cOut);
                Assert.Matches(@"\nMAIL +Mail appeal +1 +40\.00 +05/01/2024", cOut);
                Assert.Matches(@"Total +3 +390\.00", cOut);
            }
        }

        /// <summary>The Excel file of the contribution code count keeps a code of two groups in one field, so its date stays in the Last column.</summary>
        [Fact]
        public void ContributionCodeCountFileKeepsTheGroupsOfACodeInOneField()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("COM", "GROUPS", "ROPN");
                AddCodes("C", "DINNER", "Spring dinner");
                XUseFile oGroups = Data.Open("GROUPS", "");
                Data.Add(oGroups, "FGROUP", "EVENTS", "FTYPE", "C", "FCODE", "DINNER");
                Data.Add(oGroups, "FGROUP", "FUNDS", "FTYPE", "C", "FCODE", "DINNER");
                oGroups.Close();
                XUseFile oRopn = Data.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 1, "ODATE", dMay, "OCODE", "DINNER", "OAMT", 100, "FBRANCH", 0);
                oRopn.Close();
                string cFile = System.IO.Path.Combine(d.Path, "codes.csv");

                var oWin = new ContCodeCountWin(__Usual._NIL);
                oWin.Tip = "C";
                Data.Display(oWin, 202, () =>
                {
                    Data.Set(oWin, "OutputCBX", true);
                    Data.Set(oWin, "FileNameSLE", XSharp.Internal.PathMap.ToProgram(cFile));
                });

                Assert.Matches(@"\nDINNER *,Spring dinner,1,100\.00,""EVENTS, FUNDS"",05/01/2024\r\n", System.IO.File.ReadAllText(cFile));
            }
        }

        /// <summary>The Excel file of the group code count gives each group's totals under Count and Amount, and keeps a code's description with a comma in one field.</summary>
        [Fact]
        public void GroupCodeCountFileKeepsADescriptionWithACommaInOneField()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("COM", "GROUPS", "ROPN");
                AddCodes("C", "DINNER", "Dinner, spring");
                AddCodes("T", "EVENTS", "Events");
                XUseFile oGroups = Data.Open("GROUPS", "");
                Data.Add(oGroups, "FGROUP", "EVENTS", "FTYPE", "C", "FCODE", "DINNER");
                oGroups.Close();
                XUseFile oRopn = Data.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 1, "ODATE", dMay, "OCODE", "DINNER", "OAMT", 100, "FBRANCH", 0);
                oRopn.Close();
                string cFile = System.IO.Path.Combine(d.Path, "groups.csv");

                var oWin = new GroupCodeCountWin(__Usual._NIL);
                oWin.Tip = "T";
                Data.Display(oWin, 202, () =>
                {
                    Data.Set(oWin, "OutputCBX", true);
                    Data.Set(oWin, "FileNameSLE", XSharp.Internal.PathMap.ToProgram(cFile));
                });

                string cCsv = System.IO.File.ReadAllText(cFile);
                Assert.Matches(@"\nEVENTS *,Events,,1,100\.00\r\n", cCsv);
                Assert.Matches(@"\nReceipt,DINNER *,""Dinner, spring"",1,100\.00\r\n", cCsv);
            }
        }

        /// <summary>A code count whose Excel file cannot be created says so and still prints, rather than announcing the file as created.</summary>
        [Fact]
        public void CodeCountTellsWhenItsFileCannotBeCreated()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("COM", "GROUPS", "ROPN");
                AddCodes("C", "DINNER", "Spring dinner");
                XUseFile oRopn = Data.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 1, "ODATE", dMay, "OCODE", "DINNER", "OAMT", 100, "FBRANCH", 0);
                oRopn.Close();

                var oWin = new ContCodeCountWin(__Usual._NIL);
                oWin.Tip = "C";
                string cOut = Data.Display(oWin, 202, () =>
                {
                    Data.Set(oWin, "OutputCBX", true);
                    Data.Set(oWin, "FileNameSLE", Zip.GLOcDATAPATH + "NOFOLDER\\codes.csv");
                });

                Assert.Matches(@"\nDINNER +Spring dinner +1 +100\.00", cOut);
                Assert.Contains(d.Messages, m => m.Contains("cannot be created"));
                Assert.DoesNotContain(d.Messages, m => m.Contains("has been created"));
            }
        }

        /// <summary>Disbursements summed per code and date, within the window's date range.</summary>
        [Fact]
        public void DisbursementCodeSummaryByDateSumsEachCodeAndDate()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("COM", "EOPN");
                AddCodes("E", "PRINTING", "Printing");
                XUseFile oEopn = Data.Open("EOPN", "");
                foreach (object[] r in new[] { new object[] { "04/01/2024", 400 }, new object[] { "04/01/2024", 20.5 }, new object[] { "06/30/2024", 99 }, new object[] { "07/01/2024", 1000 } })
                {
                    Data.Add(oEopn, "OANO", 5, "ODATE", XSharp.RT.Functions.CToD((string)r[0]), "OCODE", "PRINTING", "OAMT", r[1], "FBRANCH", 0);
                }
                oEopn.Close();

                var oWin = new CodeSumDateWin(__Usual._NIL);
                oWin.Tip = "E";
                string cOut = Data.Display(oWin, 202, () =>
                {
                    Data.Set(oWin, "Date1SLE", "04/01/2024");
                    Data.Set(oWin, "Date2SLE", "06/30/2024");
                });

                Assert.Matches(@"\nPRINTING +Printing +04/01/2024 +2 +420\.50", cOut);
                Assert.Matches(@"\nPRINTING +Printing +06/30/2024 +1 +99\.00", cOut);
                Assert.DoesNotContain("07/01/2024", cOut);
                Assert.Matches(@"Total +3 +519\.50", cOut);
            }
        }

        /// <summary>Voters counted per election set up in the settings, by the mark each holds in its vote history.</summary>
        [Fact]
        public void ElectionCountCountsTheMarksOfEachElection()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER");
                Zip.GLOoIVSETSYS.FIELDPUT("DFE1", "G22  General 2022");
                Zip.GLOoIVSETSYS.FIELDPUT("DFE2", "P24  Primary 2024");
                XUseFile oMaster = Data.Open("MASTER", "");
                foreach (string cVotes in new[] { "XX", "X", "A" })
                {
                    Data.Add(oMaster, "FANO", oMaster.RecCount + 1, "FKEY", "1", "FCOUNTY", "025", "FVOTES", cVotes);
                }
                oMaster.Close();

                string cOut = Data.Display(new ElectCountWin(__Usual._NIL), 201);

                Assert.Matches(@"Mark +G22 +P24", cOut);
                Assert.Matches(@"All +3", cOut);
                Assert.Matches(@"\n +A +1 +0\r?\n", cOut);
                Assert.Matches(@"\n +X +2 +1\r?\n", cOut);
            }
        }

        /// <summary>Franklin county's precinct CBUS 1-A with four voters (R, D, D, L), the first with the mail flag given; MASTER is left open.</summary>
        private static XUseFile OpenPrecinctWithFourVoters(Data d, string cFirstMail)
        {
            d.OpenGlobals("MASTER", "PCT", "COUNTY");
            Data.Add(Zip.GLOoIVCOUNTY, "FCODE", "025", "FDESC", "FRANKLIN");
            XUseFile oPct = Data.Open("PCT", "");
            Data.Add(oPct, "PREC_CODE", "CBUS 1-A", "FCOUNTY", "025", "FMUNTWP", "COLUMBUS", "FWARD", "01", "FPCT", "A");
            oPct.Close();
            XUseFile oMaster = Data.Open("MASTER", "");
            foreach (string cParty in new[] { "R", "D", "D", "L" })
            {
                Data.Add(oMaster, "FANO", oMaster.RecCount + 1, "FKEY", "1", "FCOUNTY", "025", "FMUNTWP", "COLUMBUS", "FWARD", "01", "FPCT", "A", "FPCTCODE", "CBUS 1-A", "FPARTY", cParty, "FMAIL", oMaster.RecCount == 0 ? cFirstMail : "Y");
            }
            return oMaster;
        }

        /// <summary>Voters of each precinct of the precinct table counted by party, with county totals.</summary>
        [Fact]
        public void PrecinctCountCountsTheVotersOfEachPrecinctByParty()
        {
            using (var d = new Data())
            {
                XUseFile oMaster = OpenPrecinctWithFourVoters(d, "");
                Data.Add(oMaster, "FANO", 9, "FKEY", "1", "FCOUNTY", "025", "FMUNTWP", "COLUMBUS", "FWARD", "01", "FPCT", "A", "FPCTCODE", "OTHER", "FPARTY", "R");
                oMaster.Close();

                string cOut = Data.Display(new PctCountWin(__Usual._NIL), 201);

                Assert.Matches(@"\nCBUS 1-A +COLUMBUS +01 +A +4 +1 +2 +1", cOut);
                Assert.Matches(@"Total FRANKLIN County +4 +1 +2 +1", cOut);
            }
        }

        /// <summary>After the precinct count is printed, its window's fields and Display button can be used again.</summary>
        [Fact]
        public void PrecinctCountWindowIsUsableAfterPrinting()
        {
            using (var d = new Data())
            {
                OpenPrecinctWithFourVoters(d, "").Close();
                var oWin = new PctCountWin(__Usual._NIL);
                try
                {
                    oWin.XPreShow();
                    oWin.PrintDisplay();
                    foreach (string cControl in new[] { "oDCCountySLE", "oCCPBDisplay" })
                    {
                        Assert.True((bool)((VO.Control)XSharp.RT.Functions.IVarGet(oWin, cControl)).IsEnabled(), cControl);
                    }
                }
                finally
                {
                    oWin.XWindowAxit();
                }
            }
        }

        /// <summary>Precinct codes' count with nixies included: a voter with mail flag N is in the total and in the Nixies column.</summary>
        [Fact]
        public void PrecinctCodesCountWithNixiesCountsThem()
        {
            using (var d = new Data())
            {
                XUseFile oMaster = OpenPrecinctWithFourVoters(d, "N");
                oMaster.Close();

                var oWin = new PrecinctCodeWindow(__Usual._NIL);
                string cOut = Data.Display(oWin, 160, () =>
                {
                    Data.Set(oWin, "NixieIncludeCBX", true);
                });

                // Total, the four party columns, Nixies.
                Assert.Matches(@"\nCBUS 1-A +COLUMBUS +01 +A +4( +\d+){4} +1\b", cOut);
            }
        }

        /// <summary>Voters who voted in at least as many of the chosen elections as the ticked threshold, per county.</summary>
        [Fact]
        public void SuperVotersAreCountedByTheElectionsTheyVotedIn()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER");
                Zip.GLOoIVSETSYS.FIELDPUT("DFE1", "G22  General 2022");
                Zip.GLOoIVSETSYS.FIELDPUT("DFE2", "P24  Primary 2024");
                XUseFile oMaster = Data.Open("MASTER", "");
                foreach (string cVotes in new[] { "XX", "X", " X", "" })
                {
                    Data.Add(oMaster, "FANO", oMaster.RecCount + 1, "FKEY", "1", "FCOUNTY", "025", "FVOTES", cVotes);
                }
                oMaster.Close();

                var oWin = new SupervoterWin(__Usual._NIL);
                string cOut = Data.Display(oWin, 220, () =>
                {
                    Data.Set(oWin, "VoteHist1SLE", "X");
                    Data.Set(oWin, "VoteHist2SLE", "X");
                    Data.Set(oWin, "CheckBox1", true);
                    Data.Set(oWin, "CheckBox2", true);
                });

                // Three voters have a vote history; all three voted in one of the two, one in both.
                Assert.Matches(@"\n025.* +3 +3 +1\r?\n", cOut);
                Assert.Matches(@"Report Total +3 +3 +1", cOut);
            }
        }

        private static void AddCodes(string cType, params string[] aCodes)
        {
            XUseFile oCom = Data.Open("COM", "CODE");
            for (int i = 0; i + 1 < aCodes.Length; i += 2)
            {
                Data.Add(oCom, "FTYPE", cType, "FCODE", aCodes[i], "FDESC", aCodes[i + 1]);
            }
            oCom.Close();
        }
    }
}
