// Part 003: a code field's F3 pick list (XF3ListBase, a grid over the shared code table) leaves the
// table when the window it was opened in closes, so the table's later moves reach no closed grid.
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part003
{
    [Collection("work areas")]
    public class PickListTests
    {
        /// <summary>
        /// Individuals, Client New, F3 on the county field (Mas 2), Save; File Search, a county
        /// code typed on Main 2: no run-time error ("Cannot access a disposed object").
        /// </summary>
        [Fact]
        public void ACountyListClosedWithItsRecordLeavesTheCountyTable()
        {
            InProgram(oShell =>
            {
                var oMain = Command<ClientAccountMain>(oShell, Individuals);
                Click(oMain, "PBClientNew");
                var oRec = Opened<CamRecordMain>();
                Type(oRec, "TabMas1.LNameSLE", "Tester");
                var oCounty = Ctl(__Usual.ToObject(IVarGet(oRec, "TabMas2")), "CountySLE");
                oCounty.Dispatch(new __Usual(VO.GuiDispatch.MakeEvent(oCounty, 0x0100, 0x72, 0)));   // WM_KEYDOWN, VK_F3
                Click(oRec, "PBSAVE");
                var oSearch = Command<FileSearch>(oShell, 13452);   // Reports, File Search
                Keys(Ctl(__Usual.ToObject(IVarGet(oSearch, "TabMain2")), "County1SLE"), "2");
            });
        }
    }
}
