// Part 006: California's Form 460 Display adds the accrued expenses of line 9 into line 19
// (Outstanding Debts), which it reads back from the summary rows it has just written.
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Globals = ZipCodes.Functions;
using Shell = Tests.Part008.ShellCommandTests;

namespace Tests.Part006
{
    public class CalOutstandingDebtsTests
    {
        /// <summary>A bill of 300.00 (category F) in the period: line 19 of CALTOT holds 300.00.</summary>
        [Fact]
        public void Form460Line19HoldsTheAccruedExpenses()
        {
            double nLine19 = -1;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                StateReportTests.Records("A", "F");
                StateReportTests.Open<CalF460Win>(oShell, "CA").PrintDisplay();
                var oTot = new XUseFile(Globals.GLOcDATAPATH + "CAL\\CALTOT.DBF", "", true, false, 7);
                for (oTot.GoTop(); !(bool)oTot.EoF; oTot.Skip(1))
                {
                    if (AsString(oTot.FIELDGET("FORM_TYPE")).Trim() == "F460" && AsString(oTot.FIELDGET("LINE_ITEM")).Trim() == "19")
                    {
                        nLine19 = (double)oTot.FIELDGET("AMOUNT_A");
                    }
                }
                oTot.Close();
            });
            Assert.Equal(300.0, nLine19);
        }
    }
}
