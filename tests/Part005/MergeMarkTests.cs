// Part 005: Mark Mail Merge Records leaves the merge file open for the other Mail Merge commands:
// Browse and Edit shows its records after a mark.
using System.Linq;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    public class MergeMarkTests
    {
        [Fact]
        public void BrowseAndEditShowsTheMergeFileAfterAMark()
        {
            int nShown = -1;
            Part008.StartTests.ChooseCommands(MergeTests.PutPeople, o => o is VO.GuiTestHooks.MessageBoxRequest m && (m.Flags & 0xF) == 4 ? 6 : 1, (nID, aOpened) =>
            {
                if (nID == 13515) aOpened.OfType<MergeNewWindow>().Single().PBStart();
                if (nID == 13533) nShown = (int)Zip.GLOoIVLETWRK.RecCount;
                if (nID != 13531) return;
                MergeMarkWindow oWin = aOpened.OfType<MergeMarkWindow>().Single();
                Data.Set(oWin, "ListCBX", true);
                oWin.ButtonClick(new VO.ControlEvent((VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oWin, "oDCListCBX"))));
                Data.Set(oWin, "GCodeSLE", "MAIL26");
                MergeTests.Pick(oWin, "DateSLE", XSharp.RT.Functions.CToD("03/15/2024"));
                oWin.PBStart();
            }, 13515, 13531, 13533);

            Assert.Equal(4, nShown);
        }
    }
}
