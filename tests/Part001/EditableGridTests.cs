// Part 001: the grid's selection (the highlighted cell) as the windows move its server: it stays
// on the current record, not on the one the server was on before the window moved it.
using System.Linq;
using solreTor.bBrowser;
using XSharp;
using Xunit;

namespace Tests.Part001
{
    public class EditableGridTests
    {
        /// <summary>
        /// Browse and Edit on the merge file Create New Merge File made: the window puts the grid
        /// on the first record (its server's GoTo), and only that record is highlighted, not the
        /// last one, where the new merge file stood when the grid took it.
        /// </summary>
        [Fact]
        public void BrowseAndEditHighlightsOnlyTheFirstRecordItOpensOn()
        {
            bool? lFirst = null, lLast = null;
            Part008.StartTests.ChooseCommands(Part005.MergeTests.PutPeople, o => 1, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID != 13533) return;
                var oGrid = (bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(aOpened.OfType<BrowseMergeWindow>().Single(), "oDCbBrowser"));
                Assert.Equal(1, (int)oGrid.CurrentRecNo);
                lFirst = oGrid.IsCellSelected(1, __Usual._NIL, 1);
                lLast = oGrid.IsCellSelected(1, __Usual._NIL, 4);
            }, 13515, 13533);
            Assert.True(lFirst);
            Assert.False(lLast);
        }
    }
}
