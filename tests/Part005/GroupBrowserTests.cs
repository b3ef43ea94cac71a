// Part 005: File Search with the Group Browser as its output, run by its Search button in the
// started program: the browser of the found records opens, editable.
using System.Linq;
using solreTor.bBrowser;
using XSharp;
using Xunit;
using Tests.Part008;
using static Tests.Part004.MasterFileTests;
using WF = System.Windows.Forms;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class GroupBrowserTests
    {
        /// <summary>
        /// Ann Smith entered, then File Search: Group Browser checked on the output tab, Search, the
        /// whole file searched (Yes); fUse is given the group browser that opens.
        /// </summary>
        private static void InGroupBrowser(System.Action<XDataBrowseEdit> fUse)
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
                fUse(Opened<XDataBrowseEdit>());
                lRan = true;
            });
            Assert.True(lRan);
        }

        /// <summary>The group browser lists Ann and lets its cells be edited.</summary>
        [Fact]
        public void TheGroupBrowserShowsTheFoundRecords()
        {
            InGroupBrowser(oBrowse =>
            {
                var oGrid = (bBrowser)Ctl(oBrowse, "bBrowse");
                Assert.Equal(1, (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oGrid.Server), "RecCount"));
                Assert.True(oGrid.Editable);
            });
        }

        /// <summary>
        /// The client edit of the browser (Edit Master File on a client's row) given twice for Ann:
        /// the second brings her open record window forward instead of opening another one.
        /// </summary>
        [Fact]
        public void TheClientEditGivenTwiceKeepsOneRecordWindow()
        {
            InGroupBrowser(oBrowse =>
            {
                oBrowse.ClientEdit(1, oBrowse.Owner);
                oBrowse.ClientEdit(1, oBrowse.Owner);
                Assert.Single(WF.Application.OpenForms.Cast<WF.Form>().Select(f => f.Tag).OfType<CamMasRecord>());
            });
        }
    }
}
