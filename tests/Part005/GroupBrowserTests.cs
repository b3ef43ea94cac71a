// Part 005: File Search with the Group Browser as its output, run by its Search button in the
// started program: the browser of the found records opens, editable.
using solreTor.bBrowser;
using XSharp;
using Xunit;
using Tests.Part008;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class GroupBrowserTests
    {
        /// <summary>
        /// Ann Smith entered, then File Search: Group Browser checked on the output tab, Search, the
        /// whole file searched (Yes): the group browser lists Ann and lets its cells be edited.
        /// </summary>
        [Fact]
        public void TheGroupBrowserShowsTheFoundRecords()
        {
            string cData = StartTests.NewDataFolder();
            StartTests.NewDatabase(cData);
            bool lRan = false;
            StartTests.RunStart(cData, o => o is StateChangeDiag ? StartTests.ChooseState(o) : 6, () =>
            {
                XShellWindow oShell = ZipCodes.Functions.GLOoSHELLWIN;
                NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                var oSearch = Command<FileSearch>(oShell, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Reports_File_Search_ID);
                var oGroup = (VO.CheckBox)Ctl(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabOutput")), "GroupBrowserCBX");
                oGroup.Checked = true;
                VO.GuiDispatch.PushButtonClicked(oGroup);
                Click(oSearch, "PBSearch");
                var oGrid = (bBrowser)Ctl(Opened<XDataBrowseEdit>(), "bBrowse");
                Assert.Equal(1, (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oGrid.Server), "RecCount"));
                Assert.True(oGrid.Editable);
                lRan = true;
            });
            Assert.True(lRan);
        }
    }
}
