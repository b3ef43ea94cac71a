// Part 006: the FEC forms and state reports (AlvaFen) through their own code: the caret name of
// the FEC files, the schedule an FEC report line goes to, a state report's year-to-date total
// of one contributor from a small receipts table, Form 3X refusing to run without the FEC
// software named, and the Texas report run from the shell's State command.
using System;
using System.Collections.Generic;
using System.IO;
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
    /// <summary>Report objects write their printout into GLOcTEMPPATH, here a folder of the test's own.</summary>
    public abstract class ReportTestBase : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder name from a new Guid, so no two tests share
        /// printout files.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "p006" + Guid.NewGuid().ToString("N"));
        private readonly string _tempPath;

        /// <summary>
        /// The constructor saves GLOcTEMPPATH, then points it at Dir. The trailing separator is
        /// needed because file names are appended straight to such paths, as with GLOcDATAPATH +
        /// "MAXOUT.CSV".
        /// </summary>
        protected ReportTestBase()
        {
            System.IO.Directory.CreateDirectory(Dir);
            _tempPath = Globals.GLOcTEMPPATH;
            Globals.GLOcTEMPPATH = Dir + Path.DirectorySeparatorChar;
        }

        public virtual void Dispose()
        {
            // The old path is restored before the delete. An IOException, such as from a file
            // still open, leaves the folder in place instead of failing the test.
            Globals.GLOcTEMPPATH = _tempPath;
            try { System.IO.Directory.Delete(Dir, true); } catch (IOException) { }
        }

        /// <summary>A dBASE table in the test folder with the given fields and orders { name, key }.</summary>
        protected XUseFile Table(string name, __Array fields, params string[][] orders)
        {
            // The table is written with the DBFCDX driver under the .KSH extension and opened
            // through XUseFile, the class the report code reads.
            string file = Path.Combine(Dir, name + ".KSH");
            DbCreate(file, fields, "DBFCDX");
            var o = new XUseFile(file, "", false, false, 7);
            if (orders.Length > 0)
            {
                string cdx = Path.Combine(Dir, name + ".CDX");
                // A separate DbServer on the same file writes each order as a tag of one CDX named
                // after the table. It is closed before SetIndex attaches that CDX to the open
                // XUseFile.
                var maker = new DbServer(file, true, false, "DBFCDX");
                foreach (string[] order in orders)
                {
                    // A failed CreateOrder stops the test here, instead of leaving a table whose
                    // order lookups would fail later.
                    Assert.True((bool)maker.CreateOrder(order[0], cdx, order[1]));
                }
                maker.Close();
                o.SetIndex(cdx);
            }
            return o;
        }

        protected static __Array Fields(params object[][] f)
        {
            var a = new __Usual[f.Length];
            for (int i = 0; i < f.Length; i++)
            {
                // Each row is { name, type, length, decimals }, the structure DbCreate takes. A
                // row whose values have other types throws on these casts.
                a[i] = new __Array(new __Usual[] { (string)f[i][0], (string)f[i][1], (int)f[i][2], (int)f[i][3] });
            }
            return new __Array(a);
        }
    }

    [Collection("work areas")]
    public class FecFormatTests : ReportTestBase
    {
        [Fact]
        public void CaretNameIsWrittenLastFirstMiddle()
        {
            var form = new FECPrintBase();
            // The caret parts come back as last, first, middle, joined with ", ".
            Assert.Equal("Smith, John, Q", (string)form.FECNameSay("Smith^John^Q^"));
            // An empty middle adds no trailing comma.
            Assert.Equal("Doe, Jane", (string)form.FECNameSay("Doe^Jane^^"));
            // The caller's argument gets back what is left after the parts were taken.
            var args = new __Usual[] { "Smith^John^Q^" };
            form.FECNameSay(args);
            Assert.Equal("", (string)args[0]);
            // A name without carets is not an FEC name and comes back as it is.
            Assert.Equal("ACME WIDGETS INC", (string)form.FECNameSay("ACME WIDGETS INC"));
        }

        [Fact]
        public void ReportLinesGoToTheirSchedules()
        {
            // The two globals SelectSched reads are saved here and restored in finally, because
            // other tests share them.
            XUseFile saved = Globals.GLOoIVBRANCH;
            bool savedPres = Globals.GLOlPRESCAND;
            // IVBRANCH is a single-row table whose F20FED picks the committee kind. It starts as
            // "S".
            XUseFile branch = Table("IVBRANCH", Fields(new object[] { "F20FED", "C", 1, 0 }));
            try
            {
                branch.Append();
                branch.FIELDPUT("F20FED", "S");
                Globals.GLOoIVBRANCH = branch;
                Globals.GLOlPRESCAND = false;
                var form = new FECPrintBase();

                // A PAC or party committee (Form 3X lines).
                Assert.Equal("SA", (string)form.SelectSched("11AI "));
                Assert.Equal("SB", (string)form.SelectSched("21B  "));
                Assert.Equal("H3", (string)form.SelectSched("X18  "));
                Assert.Equal("H4", (string)form.SelectSched("21A  "));
                Assert.Equal("SE", (string)form.SelectSched("24   "));
                // Line codes are padded to five characters. "11A  " without the "I" gets two
                // blanks, meaning no schedule.
                Assert.Equal("  ", (string)form.SelectSched("11A  "));

                // A candidate committee ("F"): line 17 is an operating expenditure.
                branch.FIELDPUT("F20FED", "F");
                Assert.Equal("SB", (string)form.SelectSched("17   "));
                Assert.Equal("SA", (string)form.SelectSched("11AI "));
            }
            finally
            {
                Globals.GLOoIVBRANCH = saved;
                Globals.GLOlPRESCAND = savedPres;
                branch.Close();
            }
        }

        [Fact]
        public void Form3XStopsWhenNoFecSoftwareIsNamed()
        {
            // Both names are saved before being emptied, so the finally block can put them back.
            string savedName = Globals.GLOcPROGNAME, savedVersion = Globals.GLOcVERSION;
            var asked = new List<GuiTestHooks.MessageBoxRequest>();
            // AutoAnswer records each message box and answers 1 to every request, so no dialog
            // waits for a user.
            GuiTestHooks.AutoAnswer = request =>
            {
                if (request is GuiTestHooks.MessageBoxRequest box)
                {
                    asked.Add(box);
                }
                return 1;
            };
            try
            {
                Globals.GLOcPROGNAME = "";
                Globals.GLOcVERSION = "";
                var form = new FECForm3Print();
                // With both names empty, FECF3X returns logic false after exactly one box
                // captioned "Print Cancelled".
                __Usual result = form.FECF3X("TEST.FEC");
                Assert.True(IsLogic(result));
                Assert.False((bool)result);
                Assert.Single(asked);
                Assert.Equal("Print Cancelled", asked[0].Caption);
            }
            finally
            {
                // AutoAnswer is reset to null so that later tests meet no leftover answerer.
                GuiTestHooks.AutoAnswer = null;
                Globals.GLOcPROGNAME = savedName;
                Globals.GLOcVERSION = savedVersion;
            }
        }
    }

    [Collection("work areas")]
    public class StateReportTotalsTests : ReportTestBase
    {
        /// <summary>A state report whose period ends on dEnd.</summary>
        private sealed class Report : StateRepPrint
        {
            /// <summary>
            /// Only dDate2, the end of the report period, is set.
            /// </summary>
            public Report(__Date dEnd) { dDate2 = dEnd; }
        }

        [Fact]
        public void YearToDateCountsTheContributorsEarlierReceiptsOfTheYear()
        {
            // Branch 1 is made current, which makes the receipt written with branch 2 another
            // branch's.
            byte savedBranch = Globals.GLOnBRANCHNO;
            Globals.GLOnBRANCHNO = 1;
            XUseFile receipts = Table("ROPN", Fields(
                    new object[] { "OANO", "N", 7, 0 },
                    new object[] { "ODATE", "D", 8, 0 },
                    new object[] { "OCAT", "C", 5, 0 },
                    new object[] { "OAMT", "N", 10, 2 },
                    new object[] { "OTYPE", "C", 2, 0 },
                    new object[] { "OCHILD", "C", 1, 0 },
                    new object[] { "OCHTYPE", "C", 2, 0 },
                    new object[] { "FBRANCH", "N", 3, 0 }),
                new[] { "FILE", "STR(OANO,7)+DTOS(ODATE)" },
                new[] { "DATE", "DTOS(ODATE)" });
            try
            {
                void Add(int file, __Date date, string cat, double amount, string type, int branch)
                {
                    receipts.Append();
                    receipts.FIELDPUT("OANO", file);
                    receipts.FIELDPUT("ODATE", date);
                    receipts.FIELDPUT("OCAT", cat);
                    receipts.FIELDPUT("OAMT", amount);
                    receipts.FIELDPUT("OTYPE", type);
                    receipts.FIELDPUT("FBRANCH", branch);
                }
                Add(42, new __Date(2024, 1, 10), "A", 80, "CK", 1);     // counted
                Add(42, new __Date(2023, 12, 20), "A", 500, "CK", 1);   // last year
                Add(7, new __Date(2024, 2, 1), "A", 300, "CK", 1);      // another contributor
                Add(42, new __Date(2024, 2, 15), "A", 25, "PL", 1);     // pledge
                Add(42, new __Date(2024, 2, 20), "A", 70, "CK", 2);     // another branch
                Add(42, new __Date(2024, 3, 1), "A", 30, "CK", 1);      // the receipt itemized
                Add(42, new __Date(2024, 4, 1), "A", 1000, "CK", 1);    // after it
                // Commit writes the rows before the order is switched and the record pointer
                // moved.
                receipts.Commit();
                receipts.SetOrder("DATE");
                // Record 6 is the 30.00 receipt of 03/01/2024, the one being itemized.
                receipts.GoTo(6);

                var report = new Report(new __Date(2024, 6, 30));
                // The total is 80 (01/10) + 30 (the receipt itself) = 110. The 2023 receipt,
                // contributor 7, the PL pledge, branch 2 and the 04/01 receipt are all left out;
                // the last one is excluded although it falls before dDate2.
                __Usual total = report.StateYTD(receipts);

                Assert.Equal(110.0, (double)total);
                // The caller's place in the table is kept.
                Assert.Equal(6, (int)receipts.RecNo);
                // OAMT of 30.00 shows the pointer is back on the same record, not just on the same
                // number.
                Assert.Equal(30.0, (double)receipts.FIELDGET("OAMT"));
            }
            finally
            {
                Globals.GLOnBRANCHNO = savedBranch;
                receipts.Close();
            }
        }
    }

    public class TexasReportTests
    {
        /// <summary>
        /// State, for a Texas committee: contributions over $50 and expenditures over $100 are
        /// itemized, the smaller ones counted as unitemized; a receipt without its payment kind
        /// (OCCI) is left out. The report and its upload file give the totals and the itemized entries, on their schedules.
        /// </summary>
        [Fact]
        public void TexasReportTotalsTheContributionsAndExpenditures()
        {
            string cReport = null, cUpload = null;
            // The callback runs while the start asks for the state, with the data folder open.
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                XUseFile oMaster = Master.Open("MASTER", ""), oRopn = Master.Open("ROPN", ""), oEopn = Master.Open("EOPN", "");
                // File 101 is an individual and file 201 a company.
                Master.AddMaster(oMaster, 101, "1", "Ann", "Donor", "FADDR1", "1 Elm St", "FCITY", "Austin", "FSTATE", "TX", "FZIP", "78701");
                Master.AddMaster(oMaster, 201, "2", "", "", "FCOMPANY", "Print Shop Inc", "FADDR1", "9 Ink Rd", "FCITY", "Austin", "FSTATE", "TX", "FZIP", "78702");
                int nBranch = Globals.GLOnBRANCHNO;
                // Contributions are 250 (itemized, over 50) and 40 (unitemized). The 500 has no
                // OCCI and is left out, so the total is 290.
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 1, 15), "OAMT", 250.0, "OTYPE", "CK", "OCAT", "A", "OCCI", "C", "OTRANS", 1, "FBRANCH", nBranch);
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 2, 10), "OAMT", 40.0, "OTYPE", "CK", "OCAT", "A", "OCCI", "C", "OTRANS", 2, "FBRANCH", nBranch);
                Data.Add(oRopn, "OANO", 101, "ODATE", new __Date(2024, 3, 1), "OAMT", 500.0, "OTYPE", "CK", "OCAT", "A", "OTRANS", 3, "FBRANCH", nBranch);
                // Expenditures are 300 (itemized, over 100) and 75 (unitemized), for a total of
                // 375.
                Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2024, 2, 1), "OAMT", 300.0, "OTYPE", "CK", "OCAT", "F", "OCCI", "C", "ODESC", "Printing", "OTRANS", 4, "FBRANCH", nBranch);
                Data.Add(oEopn, "OANO", 201, "ODATE", new __Date(2024, 3, 1), "OAMT", 75.0, "OTYPE", "CK", "OCAT", "F", "OCCI", "C", "ODESC", "Flyers", "OTRANS", 5, "FBRANCH", nBranch);
                oMaster.Close();
                oRopn.Close();
                oEopn.Close();
                // GLOcBRNSTATE is set to TX before LoadStateDCRep, so the State command opens a
                // TxRepWindow. If several child windows matched, the last one would be used.
                Globals.GLOcBRNSTATE = "TX";
                oShell.LoadStateDCRep();
                TxRepWindow oWin = null;
                foreach (__Usual u in (__Array)oShell.ChildWindows)
                {
                    if (__Usual.ToObject(u) is TxRepWindow o) oWin = o;
                }
                // The range is put into the controls' Buffer as dates, not as text.
                IVarPut(__Usual.ToObject(IVarGet(oWin, "Date1SLE")), "Buffer", new __Date(2024, 1, 1));
                IVarPut(__Usual.ToObject(IVarGet(oWin, "Date2SLE")), "Buffer", new __Date(2024, 12, 31));
                oWin.PrintDisplay();
                // The report comes from printout 331. The upload file is TexasTest.XML in
                // GLOcDCLPPATH.
                cReport = Data.Printout(331);
                cUpload = File.ReadAllText(XSharp.Internal.PathMap.ToLocal(Globals.GLOcDCLPPATH + "TexasTest.XML"));
            });
            Assert.Matches(@"1\. Total political contributions of \$50 or less.*\s40\.00", cReport);
            Assert.Matches(@"2\. TOTAL POLITICAL CONTRIBUTIONS.*\s290\.00", cReport);
            Assert.Matches(@"3\. Total political expenditures of \$100 or less.*\s75\.00", cReport);
            Assert.Matches(@"4\. TOTAL POLITICAL EXPENDTURES.*\s375\.00", cReport);
            // Schedule A, with the 250.00 contribution, must come before Schedule F, with the
            // 300.00 expenditure.
            Assert.Matches(@"Schedule A[\s\S]*\s250\.00[\s\S]*Schedule F[\s\S]*\s300\.00", cReport);
            Assert.Matches(@"<xsd:RCPT>[\s\S]*250\.00[\s\S]*<xsd:EXPN>[\s\S]*300\.00", cUpload);
            // The upload carries the unitemized contributions (40.00) and the total expenditures
            // (375.00) as their own elements.
            Assert.Contains("<xsd:totUnitemContribs>40.00</xsd:totUnitemContribs>", cUpload);
            Assert.Contains("<xsd:totExpns>375.00</xsd:totExpns>", cUpload);
        }
    }
}
