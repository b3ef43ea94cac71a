// Part 005: File Search's Workers and Voters tabs: a code slot's Skip and Exclude boxes, clicked,
// take each other off (their ButtonClick tests the boxes' names SKIP1CBX, EXCLUDE1CBX).
using XSharp;
using Xunit;
using RT = XSharp.RT.Functions;

namespace Tests.Part005
{
    /// <summary>
    /// This class shares the "work areas" collection, so it never runs alongside the other tests
    /// that open the global tables.
    /// </summary>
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
                    // Each tab has its own Skip1CBX and Exclude1CBX, and both pairs get the same
                    // check.
                    foreach (string cTab in new[] { "TabWork", "TabVoter" })
                    {
                        object oTab = __Usual.ToObject(RT.IVarGet(oSearch, cTab));
                        var oSkip = (VO.CheckBox)__Usual.ToObject(RT.IVarGet(oTab, "Skip1CBX"));
                        var oExclude = (VO.CheckBox)__Usual.ToObject(RT.IVarGet(oTab, "Exclude1CBX"));
                        oExclude.Checked = true;
                        oSkip.Checked = true;
                        // PushButtonClicked delivers the click to the tab's ButtonClick, which
                        // unchecks the other box. Setting Checked only prepares the state before
                        // the click. The tab name is the message if the assert fails.
                        VO.GuiDispatch.PushButtonClicked(oSkip);
                        Assert.False((bool)oExclude.Checked, cTab);
                        oExclude.Checked = true;
                        VO.GuiDispatch.PushButtonClicked(oExclude);
                        Assert.False((bool)oSkip.Checked, cTab);
                    }
                }
                finally
                {
                    // XWindowAxit closes the search window even when an assertion fails.
                    oSearch.XWindowAxit();
                }
            }
        }
    }
}
