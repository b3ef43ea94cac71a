// Part 006: the state reports of Idaho (its dates kept in the user's record of the report
// settings table MLT), California (Form 460), Oregon, New York, Florida, Mississippi, Indiana, Ohio
// and any other state, run from the shell's State command on a committee's donors, receipts and
// payment.
using VO;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Globals = ZipCodes.Functions;
using Shell = Tests.Part008.ShellCommandTests;
using Master = Tests.Part004.DataFolder;
using Data = Tests.Part005.Data;

namespace Tests.Part006
{
    public class StateReportTests
    {
        /// <summary>Two donors' receipts (4,300.00) and a vendor's payment (300.00) on the state's categories.</summary>
        internal static void Records(string cReceipt, string cPayment)
        {
            XUseFile oMaster = Master.Open("MASTER", ""), oRopn = Master.Open("ROPN", ""), oEopn = Master.Open("EOPN", "");
            Master.AddMaster(oMaster, 101, "1", "Ann", "Donor", "FADDR1", "1 Elm St", "FCITY", "Troy", "FSTATE", "NY", "FZIP", "12180");
            Master.AddMaster(oMaster, 102, "1", "Bob", "Giver", "FADDR1", "2 Oak St", "FCITY", "Troy", "FSTATE", "NY", "FZIP", "12180");
            Master.AddMaster(oMaster, 201, "2", "", "", "FCOMPANY", "Print Shop Inc", "FADDR1", "9 Ink Rd", "FCITY", "Troy", "FSTATE", "NY", "FZIP", "12180");
            int nBranch = Globals.GLOnBRANCHNO;
            Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 1, 15), "OAMT", 1800.0, "OTYPE", "CK", "OCAT", cReceipt, "OCCI", "C", "OTRANS", 1, "FBRANCH", nBranch);
            Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 2, 10), "OAMT", 2500.0, "OTYPE", "CK", "OCAT", cReceipt, "OCCI", "C", "OTRANS", 2, "FBRANCH", nBranch);
            Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2024, 2, 1), "OAMT", 300.0, "OTYPE", "CK", "OCAT", cPayment, "OCCI", "C", "ODESC", "Printing", "OTRANS", 3, "FBRANCH", nBranch);
            oMaster.Close();
            oRopn.Close();
            oEopn.Close();
        }

        /// <summary>The report window State opens for a committee of the state, its period typed into its date fields.</summary>
        internal static T Open<T>(MainShellWindow oShell, string cState) where T : class
        {
            Globals.GLOcBRNSTATE = cState;
            oShell.LoadStateDCRep();
            T oWin = null;
            foreach (__Usual u in (__Array)oShell.ChildWindows)
            {
                oWin = oWin ?? __Usual.ToObject(u) as T;
            }
            object oDates = oWin is CalF460Win ? __Usual.ToObject(IVarGet(oWin, "oTPTABCAL1")) : oWin;
            IVarPut(__Usual.ToObject(IVarGet(oDates, "oDCDate1SLE")), "Buffer", new __Date(2024, 1, 1));
            IVarPut(__Usual.ToObject(IVarGet(oDates, "oDCDate2SLE")), "Buffer", new __Date(2024, 12, 31));
            return oWin;
        }

        /// <summary>Idaho's Display lists the contributions and keeps the period on the user's record (one past the user number) of MLT.</summary>
        [Fact]
        public void IdahoReportKeepsItsPeriodInTheUsersSettingsRecord()
        {
            string cReport = null, cKept = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                Open<IDRepWindow>(oShell, "ID").PrintDisplay();
                cReport = Data.Printout(329);
                var oMlt = new XUseFile("MLT", __Usual._NIL, true, false, 7);
                oMlt.GoTo(Val(Globals.GLOcUSERNO) + 1);
                cKept = (string)oMlt.FIELDGET("FDCVAR1");
                oMlt.Close();
            });
            Assert.Matches(@"Total this Page:[ $|]*4,300\.00", cReport);
            Assert.Equal("2024010120241231", cKept.Substring(20, 16));
        }

        /// <summary>
        /// Idaho's report printed starts on its first line, and each line holds its texts apart
        /// though the code sets them in fonts narrower than its columns (the purpose codes' legend,
        /// the count of Schedule A pages after its caption).
        /// </summary>
        [Fact]
        public void IdahoReportPrintsNoTextOverOtherText()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                Open<IDRepWindow>(oShell, "ID").PBPrint();
                cReport = Data.Printout(329);
            });
            Assert.StartsWith("\r\n   Output files", cReport);
            Assert.Matches(@"A +All Travel Expenses \(Airfare, Fuel, Lodging & Mileage\) +N +Newspaper & Other Periodical Advertising\r", cReport);
            Assert.Matches(@"Number of Schedule A pages attached: +1 ", cReport);
        }

        /// <summary>
        /// California's Form 460: a date field entered shows its help in the window's help text, and
        /// Display totals the monetary contributions and the payments.
        /// </summary>
        [Fact]
        public void CaliforniaForm460TotalsTheContributionsAndPayments()
        {
            string cReport = null, cHelp = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "E");
                CalF460Win oWin = Open<CalF460Win>(oShell, "CA");
                var oDate = (XSingleLineEdit)__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oWin, "oTPTABCAL1")), "oDCDate1SLE"));
                oDate.FocusChange(new FocusChangeEvent(oDate, true));
                cHelp = (string)IVarGet(__Usual.ToObject(IVarGet(oWin, "oDCFxHelp")), "Buffer");
                oWin.PrintDisplay();
                cReport = Data.Printout(334);
            });
            Assert.StartsWith("Enter the BEGINNING DATE", cHelp);
            Assert.Matches(@"1\.  Monetary Contributions\s+4,300\.00", cReport);
            Assert.Matches(@"6\.  Payments Made\s+300\.00", cReport);
        }

        /// <summary>Oregon's upload file is well-formed XML when a contributor's street holds an ampersand.</summary>
        [Fact]
        public void OregonUploadFileIsXmlWhenAStreetHoldsAnAmpersand()
        {
            string cUpload = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "F");
                XUseFile oMaster = Master.Open("MASTER", ""), oRopn = Master.Open("ROPN", "");
                Master.AddMaster(oMaster, 103, "1", "Cy", "Payer", "FADDR1", "Elm & Oak St", "FCITY", "Salem", "FSTATE", "OR", "FZIP", "97301");
                Data.Add(oRopn, "OANO", 103, "ODATE", new __Date(2024, 3, 1), "OAMT", 200.0, "OTYPE", "CK", "OCAT", "A", "OCCI", "C", "OTRANS", 4, "FBRANCH", Globals.GLOnBRANCHNO);
                oMaster.Close();
                oRopn.Close();
                ORRepWindow oWin = Open<ORRepWindow>(oShell, "OR");
                IVarPut(__Usual.ToObject(IVarGet(oWin, "oDCFileNameSLE")), "Buffer", "OR2024.XML");
                oWin.PrintDisplay();
                cUpload = System.IO.File.ReadAllText(XSharp.Internal.PathMap.ToLocal(Globals.GLOcDCLPPATH + "OR20241231.XML"));
            });
            var oXml = new System.Xml.XmlDocument();
            oXml.LoadXml(cUpload);
            Assert.Contains("Elm & Oak St", oXml.InnerText);
        }

        /// <summary>
        /// Oregon's upload file gives a contribution the sub-type its code sets in the code table
        /// (in-kind), though its description names none.
        /// </summary>
        [Fact]
        public void OregonUploadFileTakesTheSubTypeOfTheContributionsCode()
        {
            string cUpload = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "F");
                XUseFile oCom = Master.Open("COM", ""), oRopn = Master.Open("ROPN", "");
                Data.Add(oCom, "FTYPE", "C", "FCODE", "SPACE", "FDESC", "Office space", "FDEP", "IK");
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 3, 1), "OAMT", 200.0, "OTYPE", "IK", "OCAT", "C", "OCODE", "SPACE", "OCCI", "C", "ODESC", "Office space", "OTRANS", 4, "FBRANCH", Globals.GLOnBRANCHNO);
                oCom.Close();
                oRopn.Close();
                ORRepWindow oWin = Open<ORRepWindow>(oShell, "OR");
                IVarPut(__Usual.ToObject(IVarGet(oWin, "oDCFileNameSLE")), "Buffer", "OR2024.XML");
                oWin.PrintDisplay();
                cUpload = System.IO.File.ReadAllText(XSharp.Internal.PathMap.ToLocal(Globals.GLOcDCLPPATH + "OR20241231.XML"));
            });
            Assert.Matches(@"<sub-type>IK *</sub-type>\n<tran-purpose>M</tran-purpose>\n<description>Office space<", cUpload);
        }

        /// <summary>
        /// California's Form 460: a bill of 300.00 (category F) in the period shows on line 9 as
        /// accrued expenses and adds to the total expenditures of line 11.
        /// </summary>
        [Fact]
        public void CaliforniaForm460AddsAnUnpaidBillToTheExpenditures()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "F");
                Open<CalF460Win>(oShell, "CA").PrintDisplay();
                cReport = Data.Printout(334);
            });
            Assert.Matches(@"9\.  Accrued Expenses \(Unpaid Bills\)\s+300\.00", cReport);
            Assert.Matches(@"11\. TOTAL EXPENDITURES MADE\s+300\.00", cReport);
        }

        /// <summary>
        /// New York's Display, with the election date and state ID given, summarizes the contributions
        /// and expenses, and each schedule page holds its entries in its boxes with that page's total
        /// (no totals block over a payment's purpose code); Schedule E's two-line headings keep their
        /// lines apart.
        /// </summary>
        [Fact]
        public void NewYorkReportSummarizesTheContributionsAndExpenses()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "F");
                XUseFile oRopn = Master.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 3, 1), "OAMT", 150.0, "OTYPE", "CK", "OCAT", "E", "OCCI", "C", "OCOMMNT", "Interest", "OTRANS", 4, "FBRANCH", Globals.GLOnBRANCHNO);
                oRopn.Close();
                NYRepWindow oWin = Open<NYRepWindow>(oShell, "NY");
                IVarPut(__Usual.ToObject(IVarGet(oWin, "oDCElDateSLE")), "Buffer", new __Date(2024, 11, 5));
                Data.Set(oWin, "CmteIDSLE", "A12345");
                oWin.PrintDisplay();
                cReport = Data.Printout(335);
            });
            Assert.Matches(@"2e\) TOTAL Contributions.*\s4,300\.00", cReport);
            Assert.Matches(@"6g\) TOTAL Expenses.*\s300\.00", cReport);
            Assert.DoesNotContain("Troy, NY", cReport.Remove(cReport.IndexOf('\f')));
            Assert.Matches(@"TOTAL THIS PAGE[ |$]*4,300\.00", cReport);
            Assert.Matches(@"TOTAL THIS PAGE[ |$]*300\.00", cReport);
            Assert.Matches(@"\|PRINT +\|", cReport);
            Assert.Matches(@"DATE-+\+NAME.*RECEIPT.*\r\n \| +RECEIVED +\|.*AMOUNT ", cReport);
        }

        /// <summary>
        /// New York's upload file types a Form C contributor that is a party committee as PLC, and
        /// a Form D one that is the candidate's family as FAM and the candidate as CAN.
        /// </summary>
        [Fact]
        public void NewYorkUploadFileTypesPartyFamilyAndCandidate()
        {
            string cUpload = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "F");
                int nBranch = Globals.GLOnBRANCHNO;
                XUseFile oMaster = Master.Open("MASTER", ""), oRopn = Master.Open("ROPN", "");
                Master.AddMaster(oMaster, 202, "2", "", "", "FCOMPANY", "Rensselaer County Party", "FTYPE", "Y");
                Master.AddMaster(oMaster, 103, "1", "Cy", "Kin", "FTYPE", "D");
                Master.AddMaster(oMaster, 104, "1", "Di", "Runner", "FTYPE", "N");
                Data.Add(oRopn, "OANO", 202, "ODATE", new __Date(2024, 3, 1), "OAMT", 500.0, "OTYPE", "CK", "OCAT", "C", "OCCI", "C", "OTRANS", 4, "FBRANCH", nBranch);
                Data.Add(oRopn, "OANO", 103, "ODATE", new __Date(2024, 3, 2), "OAMT", 200.0, "OTYPE", "IK", "OCAT", "D", "OCCI", "C", "OTRANS", 5, "FBRANCH", nBranch);
                Data.Add(oRopn, "OANO", 104, "ODATE", new __Date(2024, 3, 3), "OAMT", 300.0, "OTYPE", "IK", "OCAT", "D", "OCCI", "C", "OTRANS", 6, "FBRANCH", nBranch);
                oMaster.Close();
                oRopn.Close();
                NYRepWindow oWin = Open<NYRepWindow>(oShell, "NY");
                IVarPut(__Usual.ToObject(IVarGet(oWin, "oDCElDateSLE")), "Buffer", new __Date(2024, 11, 5));
                Data.Set(oWin, "CmteIDSLE", "A12345");
                oWin.PrintDisplay();
                cUpload = System.IO.File.ReadAllText(XSharp.Internal.PathMap.ToLocal(Globals.GLOcDCLPPATH + "A12345.CSV"));
            });
            Assert.Matches(@"""C"",[^\r\n]*,""PLC"",""[^\r\n]*Rensselaer County Party", cUpload);
            Assert.Matches(@"""D"",[^\r\n]*,""FAM"",""[^\r\n]*Kin", cUpload);
            Assert.Matches(@"""D"",[^\r\n]*,""CAN"",""[^\r\n]*Runner", cUpload);
        }

        /// <summary>
        /// New York's Recalc lowers the prior housekeeping receipts by the housekeeping ("P ")
        /// expenses dated before the From date.
        /// </summary>
        [Fact]
        public void NewYorkRecalcLowersPriorHousekeepingReceiptsByTheirExpenses()
        {
            __Usual nPrior = __Usual._NIL;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "F");
                int nBranch = Globals.GLOnBRANCHNO;
                XUseFile oRopn = Master.Open("ROPN", ""), oEopn = Master.Open("EOPN", "");
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2023, 5, 1), "OAMT", 1000.0, "OTYPE", "CK", "OCAT", "P", "OCCI", "C", "OTRANS", 4, "FBRANCH", nBranch);
                Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2023, 6, 1), "OAMT", 400.0, "OTYPE", "CK", "OCAT", "P", "OCCI", "C", "OTRANS", 5, "FBRANCH", nBranch);
                oRopn.Close();
                oEopn.Close();
                NYRepWindow oWin = Open<NYRepWindow>(oShell, "NY");
                oWin.PBRecalc();
                nPrior = IVarGet(__Usual.ToObject(IVarGet(oWin, "oDCPrevHouseKContSLE")), "Buffer");
            });
            Assert.Equal(600.0, (double)(__Float)nPrior);
        }

        /// <summary>
        /// Idaho's Schedule C export writes an in-kind contribution's row with every column of its
        /// header: the contributor, the recipient, the date, value, year-to-date amount and purpose.
        /// </summary>
        [Fact]
        public void IdahoInKindExportRowHoldsEveryColumnOfItsHeader()
        {
            string[] aLines = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                XUseFile oRopn = Master.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 3, 1), "OAMT", 750.0, "OTYPE", "IK", "OCAT", "C", "OCCI", "C", "ODESC", "Office space", "OTRANS", 4, "FBRANCH", Globals.GLOnBRANCHNO);
                oRopn.Close();
                Open<IDRepWindow>(oShell, "ID").PrintDisplay();
                aLines = System.IO.File.ReadAllLines(XSharp.Internal.PathMap.ToLocal(Globals.GLOcDCLPPATH + "c_inkind.csv"));
            });
            Assert.Equal(2, aLines.Length);
            Assert.Equal(aLines[0].Split(',').Length, aLines[1].Split(',').Length);
            Assert.Contains(",750.00,", aLines[1]);
        }

        /// <summary>Florida's Display keeps the output file name in full for the window's next opening, and leaves Display ready for another run.</summary>
        [Fact]
        public void FloridaReportKeepsItsOutputFileNameForTheNextRun()
        {
            string cKept = null;
            bool lDisplay = false;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                FLRepWindow oWin = Open<FLRepWindow>(oShell, "FL");
                Data.Set(oWin, "FileNameSLE", "FLORIDA_REPORT_2024_Q1.G2");
                oWin.PrintDisplay();
                lDisplay = (bool)((Control)__Usual.ToObject(IVarGet(oWin, "oCCPBDisplay"))).IsEnabled();
                oWin.EndWindow();
                cKept = (string)IVarGet(__Usual.ToObject(IVarGet(Open<FLRepWindow>(oShell, "FL"), "oDCFileNameSLE")), "Buffer");
            });
            Assert.True(lDisplay);
            Assert.Equal("FLORIDA_REPORT_2024_Q1.G2", cKept.Trim());
        }

        /// <summary>Mississippi's Display totals each page of its itemized schedules at the page's foot.</summary>
        [Fact]
        public void MississippiReportTotalsEachSchedulePage()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                Open<MSRepWindow>(oShell, "MS").PrintDisplay();
                cReport = Data.Printout(330);
            });
            Assert.Matches(@"(?m)^ +\$ +4,300\.00\r?$", cReport);
            Assert.Matches(@"(?m)^ +\$ +300\.00\r?$", cReport);
        }
        /// <summary>Indiana's Display with no debts or loans ends on Schedule B's page, whose only page total is its own.</summary>
        [Fact]
        public void IndianaReportWithoutDebtsPrintsNoDebtTotalOnScheduleB()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("", "");
                Open<INRepWindow>(oShell, "IN").PrintDisplay();
                cReport = Data.Printout(326);
            });
            Assert.Matches(@"SUBTOTAL THIS PAGE OF SCHEDULE B +\| \$ +0\.00\| +\|", cReport);
        }

        /// <summary>
        /// The state report in date order notes under the contributor whose receipt came by
        /// EFT/ACH the committee it was earmarked through, and under no other.
        /// </summary>
        [Fact]
        public void StateReportNotesTheEarmarkUnderItsContributor()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                XUseFile oRopn = Master.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 1, 20), "OAMT", 100.0, "OTYPE", "CK", "OCAT", "A", "OCCI", "E", "OANO2", 201, "OTRANS", 4, "FBRANCH", Globals.GLOnBRANCHNO);
                oRopn.Close();
                STRepWindow oWin = Open<STRepWindow>(oShell, "NJ");
                Data.Set(oWin, "StateSLE", "NJ");
                Data.Set(oWin, "AlphaCBX", false);
                oWin.PrintDisplay();
                cReport = Data.Printout(320);
            });
            Assert.Matches(@"Giver[^\f]*NOTE: Above contribution earmarked through:\s+Print Shop Inc", cReport);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(cReport, "NOTE: Above"));
        }

        /// <summary>
        /// The state report with a year threshold of 2,000.00 itemizes the donors whose gifts of the
        /// year reach it (1,800.00 and 300.00 from one), and not one whose gift of 150.00 does not.
        /// </summary>
        [Fact]
        public void StateReportItemizesTheDonorsWhoseYearReachesTheThreshold()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                XUseFile oMaster = Master.Open("MASTER", ""), oRopn = Master.Open("ROPN", "");
                Master.AddMaster(oMaster, 103, "1", "Cy", "Small", "FADDR1", "3 Ash St", "FCITY", "Troy", "FSTATE", "NJ", "FZIP", "08601");
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 3, 1), "OAMT", 300.0, "OTYPE", "CK", "OCAT", "A", "OCCI", "C", "OTRANS", 4, "FBRANCH", Globals.GLOnBRANCHNO);
                Data.Add(oRopn, "OANO", 103, "ODATE", new __Date(2024, 3, 2), "OAMT", 150.0, "OTYPE", "CK", "OCAT", "A", "OCCI", "C", "OTRANS", 5, "FBRANCH", Globals.GLOnBRANCHNO);
                oMaster.Close();
                oRopn.Close();
                STRepWindow oWin = Open<STRepWindow>(oShell, "NJ");
                Data.Set(oWin, "StateSLE", "NJ");
                Data.Set(oWin, "YearCSLE", "2000");
                oWin.PrintDisplay();
                cReport = Data.Printout(320);
            });
            Assert.Contains("Donor", cReport);
            Assert.Contains("Giver", cReport);
            Assert.DoesNotContain("Small", cReport);
        }

        /// <summary>
        /// The state report with a year threshold of 200.00 for payments itemizes the vendor paid
        /// 300.00 in the year, and not one paid 90.00.
        /// </summary>
        [Fact]
        public void StateReportItemizesThePaymentsWhoseYearReachesTheThreshold()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                XUseFile oMaster = Master.Open("MASTER", ""), oEopn = Master.Open("EOPN", "");
                Master.AddMaster(oMaster, 202, "2", "", "", "FCOMPANY", "Tiny Sign Co", "FADDR1", "4 Elm St", "FCITY", "Troy", "FSTATE", "NJ", "FZIP", "08601");
                Data.Add(oEopn, "OANO", 202, "ODATE", new __Date(2024, 3, 2), "OAMT", 90.0, "OTYPE", "CK", "OCAT", "B", "OCCI", "C", "ODESC", "Signs", "OTRANS", 5, "FBRANCH", Globals.GLOnBRANCHNO);
                oMaster.Close();
                oEopn.Close();
                STRepWindow oWin = Open<STRepWindow>(oShell, "NJ");
                Data.Set(oWin, "StateSLE", "NJ");
                Data.Set(oWin, "YearESLE", "200");
                oWin.PrintDisplay();
                cReport = Data.Printout(320);
            });
            Assert.Contains("Print Shop Inc", cReport);
            Assert.DoesNotContain("Tiny Sign Co", cReport);
        }

        /// <summary>
        /// The state report with a period threshold of 2,000.00 and no election code leaves out a
        /// donor who gave 1,800.00 in the period though 2,300.00 in all, and itemizes one who gave 2,500.00.
        /// </summary>
        [Fact]
        public void StateReportPeriodThresholdCountsOnlyTheGiftsOfThePeriod()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                XUseFile oRopn = Master.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2023, 6, 1), "OAMT", 500.0, "OTYPE", "CK", "OCAT", "A", "OCCI", "C", "OTRANS", 4, "FBRANCH", Globals.GLOnBRANCHNO);
                oRopn.Close();
                STRepWindow oWin = Open<STRepWindow>(oShell, "NJ");
                Data.Set(oWin, "StateSLE", "NJ");
                Data.Set(oWin, "PeriodCSLE", "2000");
                oWin.PrintDisplay();
                cReport = Data.Printout(320);
            });
            Assert.Contains("Giver", cReport);
            Assert.DoesNotContain("Donor", cReport);
        }

        /// <summary>Texas's upload file names the office sought by its description in the office table.</summary>
        [Fact]
        public void TexasUploadFileDescribesTheOfficeSought()
        {
            string cUpload = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("A", "B");
                TxRepWindow oWin = Open<TxRepWindow>(oShell, "TX");
                IVarPut(__Usual.ToObject(IVarGet(oWin, "oDCOfficeSLE")), "Value", "GOV");
                oWin.PrintDisplay();
                cUpload = System.IO.File.ReadAllText(XSharp.Internal.PathMap.ToLocal(Globals.GLOcDCLPPATH + "TexasTest.XML"));
            });
            Assert.Contains("<ofcCd>GOV</ofcCd>\n<ofcOthDesc>Governor</ofcOthDesc>", cUpload);
        }

        /// <summary>
        /// Ohio's statement of loans received counts only the loan payments made in the period: one
        /// made after it neither lowers the outstanding balance nor is listed among the period's.
        /// </summary>
        [Fact]
        public void OhioLoanStatementLeavesLaterPaymentsOutOfThePeriod()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Records("", "");
                int nBranch = Globals.GLOnBRANCHNO;
                XUseFile oRopn = Master.Open("ROPN", ""), oEopn = Master.Open("EOPN", "");
                Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 2, 1), "OAMT", 1000.0, "OTYPE", "LO", "OCAT", "31C", "OCCI", "C", "OTRANS", 5, "FBRANCH", nBranch);
                Data.Add(oEopn, "OANO", 102, "ODATE", new __Date(2024, 6, 1), "OAMT", 200.0, "OTYPE", "CK", "OCCI", "C", "OBACKREF", 5, "OTRANS", 6, "FBRANCH", nBranch);
                Data.Add(oEopn, "OANO", 102, "ODATE", new __Date(2025, 2, 1), "OAMT", 300.0, "OTYPE", "CK", "OCCI", "C", "OBACKREF", 5, "OTRANS", 7, "FBRANCH", nBranch);
                oRopn.Close();
                oEopn.Close();
                OHRepWindow oWin = Open<OHRepWindow>(oShell, "OH");
                IVarPut(__Usual.ToObject(IVarGet(oWin, "oDCEDate1SLE")), "Buffer", new __Date(2024, 1, 1));
                IVarPut(__Usual.ToObject(IVarGet(oWin, "oDCEDate2SLE")), "Buffer", new __Date(2024, 12, 31));
                oWin.PrintDisplay();
                cReport = Data.Printout(324);
            });
            Assert.Matches(@"2 Oak St +\| +\| +800\.00 \|", cReport);
            Assert.DoesNotContain("02 01 25", cReport);
        }
    }
}
