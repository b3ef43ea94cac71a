// Part 005: Browse and Edit (Mail Merge) on the merge file Create New Merge File made: a right click
// on a row shows the grid's menu, whose Edit Master File opens that person's record, and a cell typed
// over is changed in the merge file.
using System.Linq;
using System.Reflection;
using solreTor.bBrowser;
using XSharp;
using Xunit;
using WF = System.Windows.Forms;
using Win32 = VOWin32APILibrary.Functions;

namespace Tests.Part005
{
    public class BrowseMergeGridTests
    {
        /// <summary>Opens Browse and Edit on the merge file of Ann (twice), Bob and Carl and gives fUse its grid.</summary>
        private static void InBrowseAndEdit(System.Action<BrowseMergeWindow, bBrowser> fUse)
        {
            Part008.StartTests.ChooseCommands(MergeTests.PutPeople, o => 1, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID != 13533) return;
                BrowseMergeWindow oWin = aOpened.OfType<BrowseMergeWindow>().Single();
                fUse(oWin, (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCbBrowser")));
            }, 13515, 13533);
        }

        /// <summary>The middle of the cell of the column and record, in the grid's client area.</summary>
        private static unsafe VO._winPOINT Cell(bBrowser oGrid, int iColumn, int nRecNo)
        {
            VO._winRECT rc;
            Assert.True(oGrid.GetCellRect(iColumn, __Usual._NIL, nRecNo, &rc));
            VO._winPOINT pt;
            pt.x = (rc.left + rc.right) / 2;
            pt.y = (rc.top + rc.bottom) / 2;
            return pt;
        }

        /// <summary>
        /// A right click on Bob's row (WM_CONTEXTMENU) makes it current and shows the grid's menu;
        /// its Edit Master File opens Bob's record (the window's MenuCommand: ClientEdit).
        /// </summary>
        [Fact]
        public unsafe void ARightClickOnARowShowsTheMenuWhoseEditMasterFileOpensThatPersonsRecord()
        {
            object oRecord = null;
            InBrowseAndEdit((oWin, oGrid) =>
            {
                VO._winPOINT pt = Cell(oGrid, 1, 3);     // Bob's row
                Win32.ClientToScreen(oGrid.Handle(), &pt);
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x007Bu, 0u, (pt.y << 16) | pt.x, oGrid));    // WM_CONTEXTMENU
                var oMenu = (VO.Menu)__Usual.ToObject(((__Array)typeof(bBrowser).GetField("auContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oGrid))[1, 0]);
                var oPopup = (WF.ContextMenuStrip)typeof(VO.Menu).GetField("oPopup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oMenu);
                Assert.True(oPopup.Visible);
                Assert.Equal("Edit Master File", oPopup.Items[0].Text);
                oPopup.Items[0].PerformClick();
                oRecord = WF.Application.OpenForms.Cast<WF.Form>().Select(f => f.Tag).OfType<CamMasRecord>().SingleOrDefault();
                Assert.NotNull(oRecord);
                Assert.Equal(2, (int)XSharp.RT.Functions.IVarGet(oRecord, "ClientNo"));
            });
            Assert.NotNull(oRecord);
        }

        /// <summary>
        /// The client edit of Browse and Edit (Edit Master File on a row) given twice for Bob: the
        /// second brings his open record window forward instead of opening another one.
        /// </summary>
        [Fact]
        public void TheClientEditGivenTwiceKeepsOneRecordWindow()
        {
            int nOpen = 0;
            InBrowseAndEdit((oWin, oGrid) =>
            {
                oWin.ClientEdit(2, oWin.Owner);
                oWin.ClientEdit(2, oWin.Owner);
                nOpen = WF.Application.OpenForms.Cast<WF.Form>().Select(f => f.Tag).OfType<CamMasRecord>().Count();
            });
            Assert.Equal(1, nOpen);
        }

        /// <summary>
        /// Carl's name clicked, then typed over: the first key (WM_CHAR on the grid) opens the edit
        /// over the cell and goes into it, Return keeps the text in the merge file's record.
        /// </summary>
        [Fact]
        public unsafe void ACellTypedOverIsChangedInTheMergeFile()
        {
            string cName = null;
            InBrowseAndEdit((oWin, oGrid) =>
            {
                VO._winPOINT pt = Cell(oGrid, 3, 4);     // Carl's name
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0201u, 0u, (pt.y << 16) | pt.x, oGrid));    // WM_LBUTTONDOWN
                oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0102u, (uint)'C', 0, oGrid));    // WM_CHAR on the grid opens the edit
                WF.Application.DoEvents();
                WF.Control oEdit = WF.Control.FromHandle((System.IntPtr)Win32.GetFocus());
                Assert.IsAssignableFrom<WF.TextBox>(oEdit);
                // the keys typed next, then Return, reach the edit's window procedure
                void Key(int nMsg, char c) => typeof(WF.Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oEdit, new object[] { WF.Message.Create(oEdit.Handle, nMsg, (System.IntPtr)c, System.IntPtr.Zero) });
                foreach (char c in "arl B. Cole") Key(0x0102, c);     // WM_CHAR
                Assert.Equal("Carl B. Cole", oEdit.Text);
                Key(0x0100, '\r');     // WM_KEYDOWN, VK_RETURN
                XUseFile oLet = ZipCodes.Functions.GLOoIVLETWRK;
                oLet.GoTo(4);
                cName = ((string)oLet.FIELDGET("NAME")).Trim();
            });
            Assert.Equal("Carl B. Cole", cName);
        }
    }
}
