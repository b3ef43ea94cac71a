// Part 006: the Maryland and Tennessee reports (MDRepPrint, TNRepPrint) run from the shell's
// State command through their windows' Display on a committee's donors, receipts and payment.
using System.IO;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Shell = Tests.Part008.ShellCommandTests;
using Data = Tests.Part005.Data;
using Reports = Tests.Part006.StateReportTests;

namespace Tests.Part006
{
    public class StateRepPrintMdTnTests
    {
        /// <summary>Maryland's Display lists the receipts and expenditures with their totals, also shown in the window's Receipts and Expd fields.</summary>
        [Fact]
        public void MarylandReportTotalsTheReceiptsAndExpenditures()
        {
            string cReport = null, cReceipts = null, cExpd = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Reports.Records("A", "B");
                MDRepWindow oWin = Reports.Open<MDRepWindow>(oShell, "MD");
                oWin.PrintDisplay();
                cReport = Data.Printout(322);
                cReceipts = (string)IVarGet(__Usual.ToObject(IVarGet(oWin, "oDCFxReceipts")), "Buffer");
                cExpd = (string)IVarGet(__Usual.ToObject(IVarGet(oWin, "oDCFxExpd")), "Buffer");
            });
            Assert.Matches(@"Total Contributions and Receipts\s+4,300\.00", cReport);
            Assert.Matches(@"Total Expenditures\s+300\.00", cReport);
            Assert.Equal(new[] { "4300.00", "300.00" }, new[] { cReceipts.Trim(), cExpd.Trim() });
        }

        /// <summary>Tennessee's Display, with the treasurer's date given, totals the entries and writes each to the .csv its window names.</summary>
        [Fact]
        public void TennesseeReportWritesItsEntriesToTheFileItsWindowNames()
        {
            string cReport = null;
            string[] aRows = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                Reports.Records("A", "B");
                TNRepWindow oWin = Reports.Open<TNRepWindow>(oShell, "TN");
                IVarPut(__Usual.ToObject(IVarGet(oWin, "oDCTreasDateSLE")), "Buffer", new __Date(2023, 6, 1));
                oWin.PrintDisplay();
                cReport = Data.Printout(332);
                aRows = File.ReadAllLines(XSharp.Internal.PathMap.ToLocal((string)IVarGet(__Usual.ToObject(IVarGet(oWin, "oDCFileNameSLE")), "Buffer")));
            });
            Assert.Matches(@"Cash Balance at Close of Period\s+4,000\.00", cReport);
            Assert.Equal(4, aRows.Length);
            Assert.Matches(@"^Expenditure,.*,Print Shop Inc,9 Ink Rd,.*,300\.00,", aRows[3]);
        }
    }
}
