// Part 001: the grid (bBrowser) and the window that owns it: the grid's views are there for the
// windows that set them up.
using System.Collections.Generic;
using System.Linq;
using solreTor.bBrowser;
using XSharp;
using Xunit;

namespace Tests.Part001
{
    public class GridOwnerTests
    {
        /// <summary>
        /// With a location kept, Receipts by Location's Receipts button opens the list of the
        /// location's receipts, whose grid has its captions aligned by the list (Buildgrid sets
        /// the grid's CaptionView).
        /// </summary>
        [Fact]
        public void ReceiptsByLocationOpensItsListOfReceipts()
        {
            LocationDiag oList = null;
            string cData = Part008.StartTests.NewDataFolder();
            Part008.StartTests.NewDatabase(cData);
            var oLoc = new XUseFile("LOC", " ", false, false, 0);    // in the new folder (its data path)
            oLoc.Append();
            oLoc.FIELDPUT("FCODE", "PORT");
            oLoc.Close();
            Part008.StartTests.ChooseCommandsIn(cData, null, oRequest =>
            {
                if (oRequest is LocationDiag d) oList = d;
                return 2;
            }, (nID, aOpened) => aOpened.OfType<ContLocWin>().Single().PBReceipts(),
               SELVEVIK.Exe.Functions.IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Location_ID);
            Assert.NotNull(oList);
            var oGrid = (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oList, "oDCbLocationCont"));
            Assert.Equal(768, ((bTextStyle)oGrid.CaptionView).Alignment);
        }
    }
}
