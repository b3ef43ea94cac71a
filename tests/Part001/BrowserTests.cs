using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using solreTor.bBrowser;
using solreTor.bServer;
using XSharp;
using Xunit;

namespace Tests.Part001
{
    /// <summary>The grid (bBrowser) over a server, as the windows use it (fonts are measured: not beside other tests).</summary>
    [Collection("work areas")]
    public class BrowserTests
    {
        /// <summary>
        /// Use opens a column for each field of the server, and the browser's own moves move
        /// the server and the browser's current record with it.
        /// </summary>
        [Fact]
        public void UseOpensTheColumnsAndTheBrowserMovesWithItsServer()
        {
            var aHeader = new __Array(new __Usual[] {
                new __Array(new __Usual[] { "NAME", "C", 20, 0 }),
                new __Array(new __Usual[] { "FILE", "N", 7, 0 }) });
            var aData = new __Array(new __Usual[] {
                new __Array(new __Usual[] { "ADAMS", 10 }),
                new __Array(new __Usual[] { "BAKER", 20 }),
                new __Array(new __Usual[] { "CLARK", 30 }) });
            var oServer = new bArrayServer(aHeader, aData);
            var oBrowser = new solreTor.bBrowser.bBrowser(new VO.DataWindow(__Usual._NIL), 100, new VO.Point(0, 0), new VO.Dimension(400, 200));

            Assert.True((bool)oBrowser.Use(oServer));
            Assert.Equal(2, oBrowser.ColumnOpenCount);
            Assert.NotNull(oBrowser.GetColumn(new __Symbol("FILE")));

            Assert.True((bool)oBrowser.Skip(2));
            Assert.Equal(3, (int)oServer.RecNo);
            Assert.Equal(30, (int)oServer.FIELDGET("FILE"));
            Assert.Equal(3, (int)oBrowser.CurrentRecNo);

            Assert.True((bool)oBrowser.GoTop());
            Assert.Equal(1, (int)oServer.RecNo);
            Assert.Equal(1, (int)oBrowser.CurrentRecNo);
            Assert.Equal("ADAMS", ((string)oServer.FIELDGET("NAME")).Trim());
        }

        /// <summary>
        /// The grid lays out a row for each record shown, each column's value as its picture shows
        /// it, and none past the last record; drawn, the current record's row is marked in the
        /// highlight colour, the others are not.
        /// </summary>
        [Fact]
        public unsafe void TheGridShowsTheRowsOfItsServerWithTheCurrentOneMarked()
        {
            var oServer = new bArrayServer(new __Array(new __Usual[] {
                    new __Array(new __Usual[] { "NAME", "C", 20, 0 }),
                    new __Array(new __Usual[] { "AMOUNT", "N", 10, 2 }) }),
                new __Array(new __Usual[] {
                    new __Array(new __Usual[] { "ADAMS", 1250 }),
                    new __Array(new __Usual[] { "BAKER", 40.5 }),
                    new __Array(new __Usual[] { "CLARK", 7 }) }));
            var oBrowser = new bBrowser(new VO.DataWindow(__Usual._NIL), 100, new VO.Point(0, 0), new VO.Dimension(400, 200));
            Assert.True((bool)oBrowser.Use(oServer));
            ((bDataColumn)oBrowser.GetColumn(new __Symbol("AMOUNT"))).FieldSpec.Picture = "9,999.99";
            oBrowser.Skip(1);

            Assert.Equal(new[] { "ADAMS|1,250.00", "BAKER|40.50", "CLARK|7.00" }, Rows(oBrowser));
            Assert.Equal("AMOUNT", (string)((bDataColumn)oBrowser.GetColumn(2)).Caption);

            System.Windows.Forms.Control wf = oBrowser.WinFormsControl;
            using (var bmp = new Bitmap(wf.Width, wf.Height))
            {
                wf.DrawToBitmap(bmp, new Rectangle(0, 0, wf.Width, wf.Height));
                VO._winRECT rc;
                Assert.True(oBrowser.GetCellRect(1, 2, 2, &rc));
                Assert.Equal(SystemColors.Highlight.ToArgb(), bmp.GetPixel(rc.right - 2, rc.top + 2).ToArgb());
                Assert.True(oBrowser.GetCellRect(1, 1, 1, &rc));
                Assert.NotEqual(SystemColors.Highlight.ToArgb(), bmp.GetPixel(rc.right - 2, rc.top + 2).ToArgb());
            }
        }

        /// <summary>
        /// A click on a row makes its record the server's current one; when the server moves past
        /// the rows shown, the grid scrolls to show its record.
        /// </summary>
        [Fact]
        public unsafe void AClickOnARowMovesTheServerAndTheGridScrollsWithIt()
        {
            var aData = new __Array();
            for (int i = 1; i <= 30; i++)
            {
                aData.Add(new __Array(new __Usual[] { "NAME " + i }));
            }
            var oServer = new bArrayServer(new __Array(new __Usual[] { new __Array(new __Usual[] { "NAME", "C", 20, 0 }) }), aData);
            var oBrowser = new bBrowser(new VO.DataWindow(__Usual._NIL), 100, new VO.Point(0, 0), new VO.Dimension(400, 200));
            Assert.True((bool)oBrowser.Use(oServer));

            VO._winRECT rc;
            Assert.True(oBrowser.GetCellRect(1, 3, 3, &rc));
            oBrowser.Dispatch(new VO.Event(__Usual._NIL, 0x0201, 1, ((rc.top + 2) << 16) | (rc.left + 2), oBrowser));    // WM_LBUTTONDOWN
            Assert.Equal(3, (int)oServer.RecNo);
            Assert.Equal(3, (int)oBrowser.CurrentRecNo);

            oServer.GoBottom();
            Assert.Equal(30, (int)oBrowser.CurrentRecNo);
            Assert.True((int)oBrowser.FirstVisibleRecNo > 1);
            Assert.Contains("NAME 30", Rows(oBrowser));
        }

        /// <summary>
        /// A group column spreads a change of width over its columns, each within its own limits:
        /// what a column at its minimum cannot give goes to the others, a nested group passes its
        /// share on to its own columns, and when none can change the resize ends with what they gave.
        /// </summary>
        [Fact]
        public void AGroupResizesItsColumnsWithinTheirOwnLimitsAndStopsWhenNoneCanChange()
        {
            var oServer = new bArrayServer(new __Array(new __Usual[] {
                    new __Array(new __Usual[] { "NAME", "C", 20, 0 }),
                    new __Array(new __Usual[] { "CITY", "C", 20, 0 }) }),
                new __Array(new __Usual[] { new __Array(new __Usual[] { "ADAMS", "AUSTIN" }) }));
            var oBrowser = new bBrowser(new VO.DataWindow(__Usual._NIL), 100, new VO.Point(0, 0), new VO.Dimension(400, 200));
            Assert.True((bool)oBrowser.Use(oServer));
            var oName = (bDataColumn)oBrowser.GetColumn(1);
            var oCity = (bDataColumn)oBrowser.GetColumn(2);
            var oGroup = new bGroupColumn();

            oName.Width = 60;
            oName.WidthMin = 58;
            oCity.Width = 60;
            Assert.Equal(-10, oGroup.ResizeColumns(-10, 0u, new __Array(new __Usual[] { oName, oCity })));
            Assert.Equal(58u, oName.Width);
            Assert.Equal(52u, oCity.Width);

            var oInner = new bGroupColumn();
            oInner.Width = 40;
            oCity.Width = 60;
            Assert.Equal(-10, oGroup.ResizeColumns(-10, 0u, new __Array(new __Usual[] { oInner, oCity })));
            Assert.Equal(40u, oInner.Width);
            Assert.Equal(50u, oCity.Width);

            oName.Width = 58;
            oCity.Width = 4;
            var oResize = System.Threading.Tasks.Task.Run(() => oGroup.ResizeColumns(-10, 0u, new __Array(new __Usual[] { oName, oCity })));
            Assert.True(oResize.Wait(10000));
            Assert.Equal(0, oResize.Result);
            Assert.Equal(58u, oName.Width);
            Assert.Equal(4u, oCity.Width);
        }

        /// <summary>The rows the grid laid out for records (its record buffer): the texts of their cells, joined by "|".</summary>
        private static List<string> Rows(bBrowser oBrowser)
        {
            const BindingFlags lAll = BindingFlags.Instance | BindingFlags.NonPublic;
            var auRecord = (__Array)typeof(bBrowser).GetField("auRecord", lAll).GetValue(oBrowser);
            var auData = (__Array)typeof(bBrowser).GetField("auData", lAll).GetValue(oBrowser);
            var aRows = new List<string>();
            for (int i = 0; i < auRecord.Length; i++)
            {
                if (((uint)auRecord[i, 10] & 1u) != 0u) continue;    // the rows past the last record
                var aCells = new List<string>();
                for (int c = 0; c < auData.Length; c++) aCells.Add(((string)auData[new[] { c, i, 1 }]).Trim());
                aRows.Add(string.Join("|", aCells));
            }
            return aRows;
        }
    }
}
