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
    }
}
