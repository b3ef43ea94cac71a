// Part 006: the FEC forms and the state report run as their windows' buttons run them, in the
// program started on a new data folder (Tests.Part008.ShellCommandTests), on a committee record,
// master records, receipts and expenses the tests put in; the tests read the electronic filing
// or the report the code writes.
using System;
using System.IO;
using System.Linq;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Zip = ZipCodes.Functions;
using Shell = Tests.Part008.ShellCommandTests;
using Master = Tests.Part004.DataFolder;
using Data = Tests.Part005.Data;

namespace Tests.Part006
{
    public class FecFileTests
    {
        private static object Get(object o, string cName) => __Usual.ToObject(IVarGet(o, cName));

        private static void Buffer(object oPage, string cControl, __Usual uValue) => IVarPut(Get(oPage, cControl), "Buffer", uValue);

        /// <summary>The committee record (OH, FEC id C00123456, treasurer Tom Treasurer), two donors, a vendor, three receipts and two expenses in 2024.</summary>
        private static void Committee(string cReceipts, string cExpenses)
        {
            var oBranch = Zip.GLOoIVBRANCH;
            if ((int)oBranch.LastRec == 0) oBranch.Append();
            oBranch.GoTo(1);
            foreach (var (cField, cValue) in new[] { ("F20BRN", "Friends of Ann Test"), ("F20STREET", "12 Main St"), ("F20CITY", "Columbus"), ("F20ST", "OH"), ("F20ZIP", "43215"), ("F20STATE", "OH"), ("F20CID", "C00123456"), ("FTREAS", "Treasurer^Tom^^^"), ("FTADDR", "12 Main St") })
            {
                oBranch.FIELDPUT(cField, cValue);
            }
            oBranch.Commit();
            XUseFile oMaster = Master.Open("MASTER", ""), oRopn = Master.Open("ROPN", ""), oEopn = Master.Open("EOPN", "");
            Master.AddMaster(oMaster, 101, "1", "Ann", "Donor", "FADDR1", "1 Elm St", "FCITY", "Dayton", "FSTATE", "OH", "FZIP", "45402", "FOCCU", "Teacher", "FCOMPANY", "Dayton Schools");
            Master.AddMaster(oMaster, 102, "1", "Bob", "Giver", "FADDR1", "2 Oak St", "FCITY", "Akron", "FSTATE", "OH", "FZIP", "44308");
            Master.AddMaster(oMaster, 201, "2", "", "", "FCOMPANY", "Print Shop Inc", "FADDR1", "9 Ink Rd", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43215");
            Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 1, 15), "OAMT", 250.0, "OTYPE", "CK", "OCAT", cReceipts, "OTRANS", 1);
            Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 2, 10), "OAMT", 50.0, "OTYPE", "CK", "OCAT", cReceipts == "11AI" ? "11A" : cReceipts, "OTRANS", 2);
            Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 2, 20), "OAMT", 100.0, "OTYPE", "CK", "OCAT", cReceipts, "OTRANS", 3);
            Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2024, 2, 1), "OAMT", 300.0, "OTYPE", "CK", "OCAT", cExpenses, "ODESC", "Printing", "OTRANS", 4);
            Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2024, 3, 1), "OAMT", 75.0, "OTYPE", "CK", "OCAT", cExpenses, "ODESC", "Flyers", "OTRANS", 5);
            oMaster.Close();
            oRopn.Close();
            oEopn.Close();
        }

        /// <summary>Form 3X of the first quarter of 2024 (cash on hand 1000) run from the FEC report window, and the filing it wrote.</summary>
        private static string[][] FirstQuarterFiling(MainShellWindow oShell)
        {
            var oWin = new FECRepWindow(oShell);
            oWin.Show();
            object oTab = Get(oWin, "FECTab1");
            Buffer(oTab, "Date1SLE", new __Date(2024, 1, 1));
            Buffer(oTab, "Date2SLE", new __Date(2024, 3, 31));
            IVarPut(Get(oTab, "TypeRBG"), "Value", "Q1");
            Buffer(oTab, "OnHandSLE", 1000);
            Buffer(oTab, "YrBeginCashSLE", 1000);
            oWin.PrintDisplay();
            return Filing("FQ12024.FEC");
        }

        /// <summary>The records of an electronic filing the program wrote in its upload folder, each parted into its fields.</summary>
        private static string[][] Filing(string cName)
        {
            string cFile = XSharp.Internal.PathMap.ToLocal(Zip.GLOcDCLPPATH + cName);
            return File.ReadAllText(cFile).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\u001C')).ToArray();
        }

        /// <summary>
        /// Form 3X of the first quarter: the summary takes the cash on hand and the period's
        /// receipts and expenses, the itemized receipts (line 11a(i), the donor over $200) and the
        /// operating expenses (21b) follow as schedule records of the committee.
        /// </summary>
        [Fact]
        public void Form3XWritesTheTotalsAndSchedulesOfThePeriod()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                aFiling = FirstQuarterFiling(oShell);
            });
            string[] aForm = aFiling[1];
            Assert.Equal(new[] { "F3XN", "C00123456", "Friends of Ann Test" }, aForm.Take(3));
            Assert.Equal(new[] { "20240101", "20240331" }, aForm.Skip(13).Take(2));
            // Cash at the start, receipts, subtotal, disbursements, cash at the close; line 11a (i), (ii), (iii).
            Assert.Equal(new[] { "1000.00", "400.00", "1400.00", "375.00", "1025.00" }, aForm.Skip(22).Take(5));
            Assert.Equal(new[] { "350.00", "50.00", "400.00" }, aForm.Skip(29).Take(3));
            Assert.Equal(new[] { "250.00", "100.00" }, aFiling.Where(r => r[0] == "SA11AI" && r[1] == "C00123456" && r[5] == "IND" && r[7] == "Donor").Select(r => r[20]));
            Assert.Equal(new[] { "300.00", "75.00" }, aFiling.Where(r => r[0] == "SB21B" && r[6] == "Print Shop Inc").Select(r => r[20]));
        }

        /// <summary>A receipt itemized below it (a parent, OCHILD P) in Form 3X carries its donor's aggregate of the cycle.</summary>
        [Fact]
        public void Form3XGivesAnItemizedReceiptItsDonorsAggregate()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                XUseFile oRopn = Master.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 3, 5), "OAMT", 300.0, "OTYPE", "CK", "OCAT", "11AI", "OCHILD", "P", "OTRANS", 6);
                oRopn.Close();
                aFiling = FirstQuarterFiling(oShell);
            });
            Assert.Equal(new[] { "300.00", "350.00" }, Assert.Single(aFiling, r => r[0] == "SA11AI" && r[7] == "Giver").Skip(20).Take(2));
        }

        /// <summary>A conduit receipt (OCHTYPE CT) of $150 that brings Ann Donor's aggregate to $400 is filed on line 11a(i).</summary>
        [Fact]
        public void Form3XItemizesAConduitReceiptByItsDonorsAggregate()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                XUseFile oRopn = Master.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 2, 15), "OAMT", 150.0, "OTYPE", "CK", "OCAT", "11A", "OCHTYPE", "CT", "OANO2", 201, "OTRANS", 6);
                oRopn.Close();
                aFiling = FirstQuarterFiling(oShell);
            });
            Assert.Equal(new[] { "150.00", "400.00" }, Assert.Single(aFiling, r => r[0] == "SA11AI" && r[2] == "0000006").Skip(20).Take(2));
        }

        /// <summary>Form 1 takes the committee's name, address, FEC id and treasurer from its record.</summary>
        [Fact]
        public void Form1WritesTheCommitteeAndItsTreasurer()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                var oWin = new FECForm1Win(oShell);
                oWin.Show();
                oWin.PrintDisplay();
                aFiling = Filing("F1N" + DToS(Today()).Substring(4, 4) + ".FEC");
            });
            string[] aForm = aFiling[1];
            Assert.Equal(new[] { "F1N", "C00123456", "", "Friends of Ann Test", "", "12 Main St", "", "Columbus", "OH", "43215" }, aForm.Take(10));
            // Dated today, signed by the treasurer today.
            Assert.Equal(new[] { DToS(Today()), "Treasurer", "Tom" }, aForm.Skip(14).Take(3));
            Assert.Equal(DToS(Today()), aForm[20]);
        }

        /// <summary>Form 1 exported a second time still writes the bank the Banks page lists, with its address.</summary>
        [Fact]
        public void Form1WritesItsBankAlsoWhenExportedAgain()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                XUseFile oMaster = Master.Open("MASTER", "");
                Master.AddMaster(oMaster, 301, "4", "", "", "FCOMPANY", "First Bank", "FADDR1", "5 Bank St", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43215");
                oMaster.Close();
                var oWin = new FECForm1Win(oShell);
                oWin.Show();
                object oBanks = Get(oWin, "TabForm7");
                Buffer(oBanks, "VendorSLE", 301);
                Buffer(oBanks, "VenDescSLE", "First Bank");
                Send(oBanks, "PBLineDONE");
                oWin.PrintDisplay();
                oWin.PrintDisplay();
                aFiling = Filing("F1N" + DToS(Today()).Substring(4, 4) + ".FEC");
            });
            Assert.Equal(new[] { "First Bank", "5 Bank St" }, aFiling[1].SkipWhile(c => c != "First Bank").Take(2));
        }

        /// <summary>
        /// Form 6 (48-hour notice) of the first days of February: the contributors whose receipts
        /// of the days reach $1000 (OCCI: the election they are for), itemized for the committee.
        /// </summary>
        [Fact]
        public void Form6NoticesTheContributionsOfAThousandDollars()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                XUseFile oRopn = Master.Open("ROPN", "");
                Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 2, 11), "OAMT", 1000.0, "OTYPE", "CK", "OCAT", "11AI", "OCCI", "G2024", "OPGYR", "G2024", "OTRANS", 6);
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 2, 11), "OAMT", 500.0, "OTYPE", "CK", "OCAT", "11AI", "OCCI", "G2024", "OPGYR", "G2024", "OTRANS", 7);
                oRopn.Close();
                var oWin = new FECForm6Win(oShell);
                oWin.Show();
                Buffer(oWin, "oDCDate1SLE", new __Date(2024, 2, 9));
                Buffer(oWin, "oDCDate2SLE", new __Date(2024, 2, 11));
                oWin.PrintDisplay();
                aFiling = Filing("F480211.FEC");
            });
            Assert.Equal(new[] { "F6N", "C00123456" }, aFiling[1].Take(2));
            string[] aItem = Assert.Single(aFiling, r => r[0].StartsWith("SA"));
            Assert.Equal(new[] { "IND", "", "Giver", "Bob" }, aItem.Skip(5).Take(4));
            Assert.Equal(new[] { "G2024", "", "20240211", "1000.00" }, aItem.Skip(17).Take(4));
        }

        /// <summary>Form 6 aborted while the contribution totals are checked closes its filing, with the header record it wrote.</summary>
        [Fact]
        public void Form6AbortedClosesItsFiling()
        {
            string[][] aFiling = null;
            Action oEvents = DoEventsHandler;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                var oWin = new FECForm6Win(oShell);
                oWin.Show();
                Buffer(oWin, "oDCDate1SLE", new __Date(2024, 1, 1));
                Buffer(oWin, "oDCDate2SLE", new __Date(2024, 2, 20));
                // The user presses Cancel/Abort as soon as the print runs.
                DoEventsHandler = () => { oEvents?.Invoke(); if ((bool)IVarGet(oWin, "lStartPrn")) Send(oWin, "PBCancelAbort"); };
                try { oWin.PrintDisplay(); }
                finally { DoEventsHandler = oEvents; }
                aFiling = Filing("F480220.FEC");
            });
            Assert.Equal("", Assert.Single(aFiling)[0]);
        }

        /// <summary>Form 24 of two days: the independent expenditures (line 24) made in them, a schedule E record each.</summary>
        [Fact]
        public void Form24ReportsTheIndependentExpendituresOfTheDays()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                XUseFile oEopn = Master.Open("EOPN", "");
                Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2024, 3, 2), "OAMT", 1500.0, "OTYPE", "CK", "OCAT", "24", "OCCI", "G2024", "ODESC", "Mailing against X", "OTRANS", 8);
                oEopn.Close();
                var oWin = new FECForm24Win(oShell);
                oWin.Show();
                Buffer(oWin, "oDCDate1SLE", new __Date(2024, 3, 1));
                Buffer(oWin, "oDCDate2SLE", new __Date(2024, 3, 2));
                oWin.PrintDisplay();
                aFiling = Filing("F24I" + DToS(Today()).Substring(4, 4) + ".FEC");
            });
            Assert.Equal(new[] { "F24N", "C00123456", "24" }, aFiling[1].Take(3));
            string[] aItem = Assert.Single(aFiling, r => r[0].StartsWith("SE"));
            Assert.Contains("Print Shop Inc", aItem);
            Assert.Contains("1500.00", aItem);
            Assert.Contains("20240302", aItem);
        }

        /// <summary>Form 1M takes the committee's name, address, FEC id and treasurer from its record.</summary>
        [Fact]
        public void Form1MWritesTheCommitteeAndItsTreasurer()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                var oWin = new FECForm1MWin(oShell);
                oWin.Show();
                oWin.PrintDisplay();
                aFiling = Filing("F1MN" + DToS(Today()).Substring(4, 4) + ".FEC");
            });
            Assert.Equal(new[] { "F1MN", "C00123456", "Friends of Ann Test", "12 Main St", "", "Columbus", "OH", "43215" }, aFiling[1].Take(8));
            Assert.Equal(new[] { "Treasurer", "Tom", "", "", "", DToS(Today()) }, aFiling[1].Skip(aFiling[1].Length - 6));
        }

        /// <summary>Form 2 takes the candidate and the committee from the committee record.</summary>
        [Fact]
        public void Form2WritesTheCandidateAndTheCommittee()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                Zip.GLOoIVBRANCH.FIELDPUT("FCANDNAME", "Test^Ann^^^");
                Zip.GLOoIVBRANCH.FIELDPUT("FCANDID", "H4OH01123");
                Zip.GLOoIVBRANCH.FIELDPUT("FCANDADR1", "1 Elm St");
                Zip.GLOoIVBRANCH.FIELDPUT("FCANDCITY", "Dayton");
                var oWin = new FECForm2Win(oShell);
                oWin.Show();
                oWin.PrintDisplay();
                aFiling = Filing("F2" + DToS(Today()).Substring(4, 4) + ".FEC");
            });
            Assert.Equal(new[] { "F2N", "H4OH01123", "Test", "Ann" }, aFiling[1].Take(4));
            Assert.Contains("1 Elm St", aFiling[1]);
            Assert.Equal(new[] { "C00123456", "Friends of Ann Test", "12 Main St", "", "Columbus", "OH", "43215" }, aFiling[1].SkipWhile(c => c != "C00123456").Take(7));
        }

        /// <summary>Form 99 writes the committee's letter between its text markers.</summary>
        [Fact]
        public void Form99WritesTheLetter()
        {
            string[][] aFiling = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                var oWin = new FECForm99Win(oShell);
                oWin.Show();
                IVarPut(Get(oWin, "oDCTextMLE"), "Buffer", "Our treasurer changed on March 1.");
                oWin.PrintDisplay();
                aFiling = Filing("F99" + DToS(Today()).Substring(4, 4) + ".FEC");
            });
            Assert.Equal(new[] { "F99", "C00123456", "Friends of Ann Test" }, aFiling[1].Take(3));
            Assert.Equal(new[] { "[BEGINTEXT]", "Our treasurer changed on March 1.", "[ENDTEXT]" }, aFiling.Skip(2).Select(r => r[0]));
        }

        /// <summary>Form 99 to a folder that does not exist is not saved, and no report follows.</summary>
        [Fact]
        public void Form99ToAMissingFolderIsNotSaved()
        {
            __Usual lDone = true;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                var oWin = new FECForm99Win(oShell);
                oWin.Show();
                IVarPut(Get(oWin, "oDCTextMLE"), "Buffer", "Our treasurer changed on March 1.");
                IVarPut(Get(oWin, "oDCFileNameSLE"), "Buffer", Zip.GLOcDCLPPATH + "NOFOLDER\\F99.FEC");
                lDone = oWin.PrintDisplay();
            });
            Assert.False((bool)lDone);
        }

        /// <summary>
        /// The Ohio report of the year: contributions (Form 31A) and expenditures (31B) of the
        /// records, the balance on hand, and the contributions upload file, a line a receipt.
        /// </summary>
        [Fact]
        public void OhioReportTotalsTheContributionsAndExpenditures()
        {
            string cReport = null;
            string[][] aUpload = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("31A", "31B");
                var oWin = new OHRepWindow(oShell);
                oWin.Show();
                foreach (string cDate in new[] { "Date1SLE", "EDate1SLE" }) Buffer(oWin, cDate, new __Date(2024, 1, 1));
                foreach (string cDate in new[] { "Date2SLE", "EDate2SLE" }) Buffer(oWin, cDate, new __Date(2024, 12, 31));
                oWin.PrintDisplay();
                cReport = Data.Printout(324);
                aUpload = Filing("CC00123456_" + StrTran(DToC(Today()), "/") + ".csv").Select(r => r[0].Split(',')).ToArray();
            });
            Assert.Matches(@"2\. Total monetary contributions .*\s400\.00 \|", cReport);
            Assert.Matches(@"5\. Total monetary expenditures .*\s375\.00 \|", cReport);
            Assert.Matches(@"6\. Balance on hand .*\s25\.00 \|", cReport);
            Assert.Equal(new[] { "250.00", "50.00", "100.00" }, aUpload.Select(r => r[13]));
        }

        /// <summary>The FEC Print Program run on the filing just made: the FEC's print program prints it (X.FEC gives X.TXT).</summary>
        [Fact]
        public void FecPrintProgramRunPrintsTheFiling()
        {
            string cPrintout = null;
            bool lPrompt = false;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("11AI", "21B");
                FirstQuarterFiling(oShell);
                string cJar = XSharp.Internal.PathMap.ToLocal(Zip.GLOcFECPPATH + "FECprint\\FECPrint.jar");
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(cJar));
                File.WriteAllText(cJar, "");
                var oWin = new FECPrgWindow(oShell) { Tip = "PRINT" };
                oWin.Show();
                oWin.FECFileName = IVarGet(Get(oWin, "oDCFileNameSLE"), "Buffer");
                oWin.PBRun();
                lPrompt = (bool)((VO.Control)Get(oWin, "oCCPBPrintValPrompt")).IsEnabled();
                cPrintout = XSharp.Internal.PathMap.ToLocal(Zip.GLOcDCLPPATH + "FQ12024.TXT");
                for (int i = 0; i < 100 && !File.Exists(cPrintout); i++) System.Threading.Thread.Sleep(100);
            });
            Assert.True(lPrompt);
            Assert.True(File.Exists(cPrintout));
        }

        /// <summary>
        /// The Ohio report of two events: the contributions received at each event (Form 31E) and
        /// the expenditures made for it (31F) give each event's disbursements and net.
        /// </summary>
        [Fact]
        public void OhioEventReportSubtractsTheDisbursementsOfTheEvent()
        {
            string cReport = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Committee("31A", "31B");
                XUseFile oRopn = Master.Open("ROPN", ""), oEopn = Master.Open("EOPN", "");
                Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 3, 1), "OAMT", 30.0, "OTYPE", "CK", "OCAT", "31E", "OCODE", "BALL", "OTRANS", 8);
                Data.Add(oRopn, "OANO", 102, "ODATE", new __Date(2024, 5, 1), "OAMT", 30.0, "OTYPE", "CK", "OCAT", "31E", "OCODE", "GALA", "OTRANS", 9);
                Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2024, 3, 2), "OAMT", 40.0, "OTYPE", "CK", "OCAT", "31F", "OPROG", "BALL", "ODESC", "Hall", "OTRANS", 10);
                Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2024, 5, 2), "OAMT", 15.0, "OTYPE", "CK", "OCAT", "31F", "OPROG", "GALA", "ODESC", "Tent", "OTRANS", 11);
                oRopn.Close();
                oEopn.Close();
                var oWin = new OHRepWindow(oShell);
                oWin.Show();
                foreach (string cDate in new[] { "Date1SLE", "EDate1SLE" }) Buffer(oWin, cDate, new __Date(2024, 1, 1));
                foreach (string cDate in new[] { "Date2SLE", "EDate2SLE" }) Buffer(oWin, cDate, new __Date(2024, 12, 31));
                oWin.PrintDisplay();
                cReport = Data.Printout(324);
            });
            Assert.Matches(@"Total Disbursements \(From Form 31F\)\s+40\.00(.|\n)*Net for this Event\s+-10\.00", cReport);
            Assert.Matches(@"Total Disbursements \(From Form 31F\)\s+15\.00(.|\n)*Net for this Event\s+15\.00", cReport);
        }
    }
}
