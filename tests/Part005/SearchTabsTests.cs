// Part 005: File Search's Workers and Voters tabs: a code slot's Skip and Exclude boxes, clicked,
// take each other off (their ButtonClick tests the boxes' names SKIP1CBX, EXCLUDE1CBX); and the
// committee option of the Search tab, turned off by criteria of the main tabs (IndPacVen).
using XSharp;
using Xunit;
using RT = XSharp.RT.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class SearchTabsTests
    {
        [Fact]
        public void SkipAndExcludeOfACodeTakeEachOtherOff()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER");
                var oSearch = new FileSearch(__Usual._NIL);
                try
                {
                    foreach (string cTab in new[] { "TabWork", "TabVoter" })
                    {
                        object oTab = __Usual.ToObject(RT.IVarGet(oSearch, cTab));
                        var oSkip = (VO.CheckBox)__Usual.ToObject(RT.IVarGet(oTab, "Skip1CBX"));
                        var oExclude = (VO.CheckBox)__Usual.ToObject(RT.IVarGet(oTab, "Exclude1CBX"));
                        oExclude.Checked = true;
                        oSkip.Checked = true;
                        VO.GuiDispatch.PushButtonClicked(oSkip);
                        Assert.False((bool)oExclude.Checked, cTab);
                        oExclude.Checked = true;
                        VO.GuiDispatch.PushButtonClicked(oExclude);
                        Assert.False((bool)oSkip.Checked, cTab);
                    }
                }
                finally
                {
                    oSearch.XWindowAxit();
                }
            }
        }

        /// <summary>An entry date with a vote history criterion turns the committee (PAC) option off, as the vote history alone does.</summary>
        [Fact]
        public void EntryDateAndVoteHistoryTurnTheCommitteeOptionOff()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER");
                var oSearch = new FileSearch(__Usual._NIL);
                try
                {
                    Data.Set(__Usual.ToObject(RT.IVarGet(oSearch, "TabMain3")), "EntryDate1SLE", "01/01/2024");
                    Data.Set(__Usual.ToObject(RT.IVarGet(oSearch, "TabMain4")), "VoteHist1SLE", "G22");
                    oSearch.IndPacVen();
                    var oPac = (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oSearch, "TabSearch")), "PACCBX"));
                    Assert.False((bool)oPac.IsEnabled());
                }
                finally
                {
                    oSearch.XWindowAxit();
                }
            }
        }
    }
}
