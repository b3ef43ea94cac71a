// Part 001: the grid's selection (the highlighted cell) as the windows move its server: it stays
// on the current record, not on the one the server was on before the window moved it; and a combo
// edit's drop-down list, whose closing closes the edit.
using System.Collections.Generic;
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

        /// <summary>
        /// Cancel in the drop-down list of a combo edit closes the list and then the edit: the
        /// edit gets its Enter once the list has closed.
        /// </summary>
        [Fact]
        public void CancelInTheListOfAComboEditClosesTheEditToo()
        {
            var oEdit = new ComboEdit();
            var oChoice = new ComboChoice(oEdit);
            oChoice.Dispatch(new VO.Event(__Usual._NIL, 0x0111u, 2u, 0, oChoice));     // WM_COMMAND, IDCANCEL
            var oWait = System.Diagnostics.Stopwatch.StartNew();
            while (!oEdit.aMessages.Contains("100 d") && oWait.ElapsedMilliseconds < 5000) System.Windows.Forms.Application.DoEvents();
            Assert.Contains("100 d", oEdit.aMessages);      // WM_KEYDOWN, VK_RETURN
        }

        /// <summary>
        /// A combo edit that keeps the messages it gets (number and WParam, in hex). WM_NCCALCSIZE
        /// is left to the text box: its LParam, a pointer, does not fit the stand-in's 32-bit event.
        /// </summary>
        private sealed class ComboEdit : bComboEdit
        {
            public readonly List<string> aMessages = new List<string>();

            public override __Usual Dispatch(params __Usual[] args)
            {
                object oEvent = __Usual.ToObject(args[0]);
                uint uMsg = (uint)XSharp.RT.Functions.IVarGet(oEvent, "uMsg");
                if (uMsg == 0x0083u) return __Usual._NIL;
                aMessages.Add(uMsg.ToString("x") + " " + ((uint)XSharp.RT.Functions.IVarGet(oEvent, "WParam")).ToString("x"));
                return base.Dispatch(args);
            }
        }

        /// <summary>The drop-down list of a combo edit, as its subclasses make it.</summary>
        private sealed class ComboChoice : bComboEditChoice
        {
            public ComboChoice(bComboEdit oEdit) { oOwner = oEdit; }
        }
    }
}
