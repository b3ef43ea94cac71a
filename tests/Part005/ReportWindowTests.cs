// Part 005: report windows chosen from the main menu of a new data folder open with their controls
// set up, though their own code reaches the controls while they open (EditChange on a buffer set in
// PostInit or XPreShow; MaxLimitWin's controls and report type).
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests.Part005
{
    public class ReportWindowTests
    {
        [Fact]
        public void ReportWindowsOpenFromTheMainMenu()
        {
            var aSeen = new Dictionary<int, string>();
            Part008.StartTests.ChooseCommands((nID, aOpened) =>
            {
                var oWin = aOpened.OfType<VO.Window>().Single();
                aSeen[nID] = oWin.GetType().Name + " " + oWin.Caption + (oWin is ContSummaryWin w ? " " + ((XTextSLE)w.FileNameSLE).CurrentText : "");
            }, 13496, 13501, 13505);

            Assert.EndsWith("summary.csv", aSeen[13496]);
            Assert.StartsWith("ContSummaryWin ", aSeen[13496]);
            Assert.Equal("DisbOfficeWin Disbursements by Office Report", aSeen[13501]);
            Assert.Equal("MaxLimitWin Max-Out Report", aSeen[13505]);
        }
    }
}
