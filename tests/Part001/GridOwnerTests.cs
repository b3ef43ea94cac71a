// Part 001: the grid (bBrowser) and the window that owns it: the window hears of the row made
// current, and the grid's views are there for the windows that set them up.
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
        /// Default Permissions, permission 1 given to Finance (its box ticked, Update): a click on
        /// permission 2's row fills the boxes from that row, the Up key from permission 1's again
        /// (the grid tells its window, GridRowChanged).
        /// </summary>
        [Fact]
        public unsafe void TheBoxesOfDefaultPermissionsFollowTheRowClickedOrReachedByAKey()
        {
            var aFinance = new List<bool>();
            Part008.StartTests.ChooseCommands((nID, aOpened) =>
            {
                SetPassDefault oWin = aOpened.OfType<SetPassDefault>().Single();
                var oGrid = (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCbGridBrowser"));
                var oFinance = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCPs1CBX"));
                oFinance.Checked = true;
                oWin.PBUpdate();
                VO._winRECT rc;
                Assert.True(oGrid.GetCellRect(2, __Usual._NIL, 2, &rc));
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0201u, 0u, ((rc.top + rc.bottom) / 2 << 16) | (rc.left + rc.right) / 2, oGrid));    // WM_LBUTTONDOWN
                aFinance.Add(oFinance.Checked);
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0100u, 0x26u, 0, oGrid));    // WM_KEYDOWN, VK_UP
                aFinance.Add(oFinance.Checked);
            }, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Permissions_Default_Permissions_ID);
            Assert.Equal(new[] { false, true }, aFinance);
        }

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
