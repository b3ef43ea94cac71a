// Part 006: the North Dakota and Nebraska reports (NDRepPrint, NERepPrint) Displayed from their
// windows on a committee's donors' receipts (4,300.00) and a vendor's payment (300.00).
using Xunit;
using static XSharp.RT.Functions;
using Shell = Tests.Part008.ShellCommandTests;
using Data = Tests.Part005.Data;

namespace Tests.Part006
{
    public class StateRepPrintNdNeTests
    {
        /// <summary>The printout of a state's report Displayed from its window, and the window's field cField after it.</summary>
        private static (string, string) Display<T>(string cState, int nReportNo, string cField) where T : StateRepWindow
        {
            string cReport = null, cShown = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                StateReportTests.Records("", "");
                T oWin = StateReportTests.Open<T>(oShell, cState);
                oWin.PrintDisplay();
                cReport = Data.Printout(nReportNo);
                cShown = (string)IVarGet(XSharp.__Usual.ToObject(IVarGet(oWin, "oDC" + cField)), "Buffer");
            });
            return (cReport, cShown);
        }

        /// <summary>North Dakota itemizes the donors and the vendor (over 200.00 in the year) and shows the individuals' count in its window.</summary>
        [Fact]
        public void NorthDakotaReportItemizesAndCountsTheContributionsAndExpenditures()
        {
            (string cReport, string cShown) = Display<NDRepWindow>("ND", 323, "FxItem1Total");
            Assert.Matches(@"Itemized Contributions[\s\S]*Donor[\s\S]*Total Itemized Contributions\s+4,300\.00", cReport);
            Assert.Matches(@"Total Contributions\s+2\s+4,300\.00", cReport);
            Assert.Matches(@"Total Expenditures\s+1\s+300\.00", cReport);
            Assert.Equal("4300.00", cShown.Trim());
        }

        /// <summary>Nebraska lists the receipts and disbursements and counts them as cash in its window.</summary>
        [Fact]
        public void NebraskaReportListsAndCountsTheReceiptsAndDisbursements()
        {
            (string cReport, string cShown) = Display<NERepWindow>("NE", 327, "FxCashDTotal");
            Assert.Matches(@"Total Receipts\s+2\s+4,300\.00", cReport);
            Assert.Matches(@"Disbursements[\s\S]*Print Shop Inc[\s\S]*Total Disbursements\s+300\.00", cReport);
            Assert.Equal("300.00", cShown.Trim());
        }
    }
}
