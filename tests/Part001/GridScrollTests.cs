// Part 001: the grid (bBrowser) scrolled as a user scrolls it: by its scroll bars and by the keys.
using System;
using solreTor.bBrowser;
using solreTor.bServer;
using XSharp;
using Xunit;
using WF = System.Windows.Forms;
using Win32 = VOWin32APILibrary.Functions;

namespace Tests.Part001
{
    [Collection("work areas")]
    public class GridScrollTests
    {
        /// <summary>
        /// A grid set up as the receipts window sets up its own (XInitBrowser), with more columns
        /// and rows than it shows, on a window shown: its horizontal scroll bar (an arrow, then
        /// the thumb dragged to its end) and the Right key, which the grid takes, bring its last
        /// column into view; its vertical scroll bar shows the rows further down while the current
        /// record stays.
        /// </summary>
        [Fact]
        public unsafe void TheGridScrollsToItsLastColumnAndDownByItsScrollBarsAndTheKeys()
        {
            __Array aHeader = new __Array(), aData = new __Array();
            for (int c = 1; c <= 12; c++) aHeader.Add(new __Array(new __Usual[] { "F" + c, "C", 12, 0 }));
            for (int r = 1; r <= 30; r++) aData.Add(new __Array(new __Usual[] { "R" + r, "", "", "", "", "", "", "", "", "", "", "" }));
            var oWin = new VO.DataWindow(__Usual._NIL);
            var oGrid = new bBrowser(oWin, 100, new VO.Point(0, 0), new VO.Dimension(400, 200));
            Assert.True(ZipCodes.Functions.XInitBrowser(oGrid, new bArrayServer(aHeader, aData), "STANDARD", 12, false));
            oWin.Show();
            WF.Application.DoEvents();
            Assert.True(oGrid.IsHorizontalScrollbarVisible() && oGrid.IsVerticalScrollbarVisible());

            void* hBar = oGrid.Handle(2);
            Win32.SendMessage(oGrid.Handle(), 0x0114, 1, hBar);     // WM_HSCROLL, SB_LINERIGHT
            Assert.False((bool)oGrid.IsColumnVisible(1, true));
            VO._winSCROLLINFO si;
            Win32.GetScrollInfo(hBar, 2, &si);
            si.fMask = 4;
            si.nPos = si.nMax;
            Win32.SetScrollInfo(hBar, 2, &si, true);
            Win32.SendMessage(oGrid.Handle(), 0x0114, 4, hBar);     // SB_THUMBPOSITION
            Assert.True((bool)oGrid.IsColumnVisible(12, false));

            Win32.SendMessage(oGrid.Handle(), 0x0114, 6, hBar);     // SB_LEFT
            var oKey = WF.Message.Create((IntPtr)oGrid.Handle(), 0x0100, (IntPtr)WF.Keys.Right, IntPtr.Zero);
            Assert.False(oGrid.WinFormsControl.PreProcessMessage(ref oKey));
            for (int i = 0; i < 12; i++) oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0100, 0x27, 0, oGrid));  // WM_KEYDOWN, VK_RIGHT
            Assert.True((bool)oGrid.IsColumnVisible(12, false));
            Assert.Equal(12, oGrid.CurrentColumn);

            int nShown = (int)oGrid.GetCountOfVisibleRows();
            Win32.SendMessage(oGrid.Handle(), 0x0115, 3, oGrid.Handle(1));     // WM_VSCROLL, SB_PAGEDOWN
            Assert.Equal(1 + nShown, (int)oGrid.FirstVisibleRecNo);
            Win32.SendMessage(oGrid.Handle(), 0x0115, 7, oGrid.Handle(1));     // SB_BOTTOM
            Assert.Equal(31 - nShown, (int)oGrid.FirstVisibleRecNo);
            Assert.Equal(1, (int)oGrid.CurrentRecNo);
            oWin.Destroy();
        }

        /// <summary>
        /// Default Permissions, chosen in the main window: the grid of its window, which holds more
        /// permissions and columns than it shows, keeps its scroll bars when the window is made
        /// again as the main window's child, and shows them.
        /// </summary>
        [Fact]
        public void TheGridOfAWindowTheMainWindowOpensShowsItsScrollBars()
        {
            Tests.Part008.ShellCommandTests.WhileTheStartAsksForTheState(oShell =>
            {
                Tests.Part008.ShellCommandTests.Choose(oShell, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Permissions_Default_Permissions_ID);
                foreach (__Usual u in (__Array)oShell.ChildWindows)
                {
                    if (!(__Usual.ToObject(u) is SetPassDefault oWin)) continue;
                    var oGrid = (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCbGridBrowser"));
                    Assert.True(oGrid.IsHorizontalScrollbarVisible() && oGrid.IsVerticalScrollbarVisible());
                    return;
                }
                Assert.Fail("Default Permissions opened no window");
            });
        }
    }
}
