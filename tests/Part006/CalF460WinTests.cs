// Part 006: California's Form 460 window (CalF460Win) run from the shell's State command on the
// records of StateReportTests: its side panel and the entries its Save keeps.
using System.Linq;
using VO;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Shell = Tests.Part008.ShellCommandTests;

namespace Tests.Part006
{
    public class CalF460WinTests
    {
        /// <summary>
        /// Display puts each total of the side panel under its caption; Save keeps the period, which
        /// the window opened again shows.
        /// </summary>
        [Fact]
        public void Form460ShowsEachTotalUnderItsCaptionAndKeepsItsPeriod()
        {
            string[] aPanel = null;
            string cPeriod = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                StateReportTests.Records("A", "E");
                CalF460Win oWin = StateReportTests.Open<CalF460Win>(oShell, "CA");
                oWin.PrintDisplay();
                aPanel = new[] { "ReceiptsFx", "FxReceipts", "IncreaseFx", "FxIncrease", "PaymentsFx", "FxPayments", "EndBalFx", "FxEndBal" }
                    .Select(c => (Control)__Usual.ToObject(IVarGet(oWin, "oDC" + c)))
                    .OrderBy(c => c.WinFormsControl.Top).Select(c => ((string)c.TextValue).Trim()).ToArray();
                oWin.PBSave();
                oShell.LoadStateDCRep();
                object oTab = __Usual.ToObject(IVarGet(((__Array)oShell.ChildWindows).Select(u => __Usual.ToObject(u)).OfType<CalF460Win>().Single(), "oTPTABCAL1"));
                cPeriod = DToS((__Date)IVarGet(__Usual.ToObject(IVarGet(oTab, "oDCDate1SLE")), "Buffer")) + DToS((__Date)IVarGet(__Usual.ToObject(IVarGet(oTab, "oDCDate2SLE")), "Buffer"));
            });
            Assert.Equal(new[] { "Receipts", "4300.00", "Increase", "", "Payments", "300.00", "End Bal", "4000.00" }, aPanel);
            Assert.Equal("2024010120241231", cPeriod);
        }
    }
}
