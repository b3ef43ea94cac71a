using System.Drawing;
using solreTor.bBrowser;
using solreTor.bServer;
using XSharp;
using Xunit;

namespace Tests.Part001
{
    /// <summary>The text of a grid's cells as drawn (fonts are measured: not beside other tests).</summary>
    [Collection("work areas")]
    public class CellTextTests
    {
        /// <summary>
        /// A date column as wide as CalculateWidth makes it shows today's date as whole as a
        /// column 40 pixels wider does; a text wider than its column ("WW" in a column of two
        /// characters) is cut at its cell's edge, leaving the (empty) cell beside it blank.
        /// </summary>
        [Fact]
        public unsafe void ADateShowsWholeAndAWideTextStopsAtItsCell()
        {
            var oServer = new bArrayServer(new __Array(new __Usual[] {
                    new __Array(new __Usual[] { "DAY", "D", 8, 0 }),
                    new __Array(new __Usual[] { "K", "C", 2, 0 }),
                    new __Array(new __Usual[] { "NOTE", "C", 10, 0 }) }),
                new __Array(new __Usual[] {
                    new __Array(new __Usual[] { XSharp.RT.Functions.Today(), "WW", "" }),
                    new __Array(new __Usual[] { XSharp.RT.Functions.Today(), "WW", "" }) }));
            var oBrowser = new bBrowser(new VO.DataWindow(__Usual._NIL), 100, new VO.Point(0, 0), new VO.Dimension(400, 200));
            Assert.True((bool)oBrowser.Use(oServer));

            int iDateInk = Ink(oBrowser, 1, out _);
            Assert.True(Ink(oBrowser, 2, out int iGap) > 0);
            Assert.Equal(0, iGap);    // drawn up to its cell's edge
            Assert.Equal(0, Ink(oBrowser, 3, out _));

            var oDate = (bDataColumn)oBrowser.GetColumn(1);
            oDate.Width = oDate.Width + 40u;
            Assert.True(iDateInk > 0);
            Assert.Equal(Ink(oBrowser, 1, out _), iDateInk);
        }

        /// <summary>
        /// The width of the text drawn in column iColumn of the second row (from its first to its
        /// last pixel not of the window colour); iGap, the pixels between that last one and the
        /// cell's right edge.
        /// </summary>
        private static unsafe int Ink(bBrowser oBrowser, int iColumn, out int iGap)
        {
            System.Windows.Forms.Control wf = oBrowser.WinFormsControl;
            using (var bmp = new Bitmap(wf.Width, wf.Height))
            {
                wf.DrawToBitmap(bmp, new Rectangle(0, 0, wf.Width, wf.Height));
                VO._winRECT rc;
                Assert.True(oBrowser.GetCellRect(iColumn, 2, 2, &rc));
                int iFirst = -1, iLast = -1;
                for (int x = rc.left; x < rc.right; x++)
                {
                    for (int y = rc.top; y < rc.bottom; y++)
                    {
                        if (bmp.GetPixel(x, y).ToArgb() != SystemColors.Window.ToArgb())
                        {
                            if (iFirst < 0) iFirst = x;
                            iLast = x;
                        }
                    }
                }
                iGap = rc.right - 1 - iLast;
                return iFirst < 0 ? 0 : iLast - iFirst + 1;
            }
        }
    }
}
