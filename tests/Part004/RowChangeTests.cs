// Part 004: a row chosen in a window's grid is told to the window (its GridRowChanged).
using System.Linq;
using solreTor.bBrowser;
using XSharp;
using Xunit;

namespace Tests.Part004
{
    public class RowChangeTests
    {
        /// <summary>
        /// Default Permissions: Finance given to permission 1 (Update); a click on row 3 shows
        /// row 3's boxes, the Down key reaches permission 6, whose Edit/Rpt box ticked and Update
        /// change that row only; Save keeps both rows in the settings table.
        /// </summary>
        [Fact]
        public unsafe void DefaultPermissionsShowsAndUpdatesTheRowClickedOrReachedByAKey()
        {
            bool lFinanceOnRow3 = true;
            string cAccess = null;
            Part008.StartTests.ChooseCommands((nID, aOpened) =>
            {
                SetPassDefault oWin = aOpened.OfType<SetPassDefault>().Single();
                var oGrid = (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCbGridBrowser"));
                var oFinance = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCPs1CBX"));
                var oEditRpt = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCPs2CBX"));
                oFinance.Checked = true;
                oWin.PBUpdate();
                VO._winRECT rc;
                Assert.True(oGrid.GetCellRect(2, __Usual._NIL, 3, &rc));
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0201u, 0u, ((rc.top + rc.bottom) / 2 << 16) | (rc.left + rc.right) / 2, oGrid));    // WM_LBUTTONDOWN
                lFinanceOnRow3 = oFinance.Checked;
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0100u, 0x28u, 0, oGrid));    // WM_KEYDOWN, VK_DOWN
                oEditRpt.Checked = true;
                oWin.PBUpdate();
                oWin.PBSave();
                cAccess = (string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET("FPACCESS");
            }, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Permissions_Default_Permissions_ID);
            Assert.False(lFinanceOnRow3);
            Assert.Equal("YYNN", cAccess.Substring(0, 4));     // permission 1
            Assert.DoesNotContain("Y", cAccess.Substring(8, 4));    // permission 3, clicked, not updated
            Assert.Equal("YNYN", cAccess.Substring(20, 4));    // permission 6
        }
    }
}
