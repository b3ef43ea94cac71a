// Part 005: the file search with the walk list as its output, its box ticked by a click on the
// output tab, run by its Search button (PBSearch) over the whole file.
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class WalkListTests
    {
        /// <summary>
        /// A click on Walk List takes Print Display off; the walk list of three people prints each
        /// street with the house number before the name; a second search (No Output) in the same
        /// window runs without an error.
        /// </summary>
        [Fact]
        public void TheWalkListPrintsTheHouseNumbers()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER");
                VO.GuiTestHooks.AutoAnswer = o => 6;   // Yes: search the entire file
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                foreach (string[] r in new[] { new[] { "ADAMS", "AMY", "12 Oak St" }, new[] { "BAKER", "BOB", "3 Elm St" }, new[] { "COLE", "CARL", "9 Pine St" } })
                {
                    int nFile = (int)oMaster.RecCount + 1;
                    Data.Add(oMaster, "FANO", nFile, "FKEY", "1", "FFIRST", r[1], "FLAST", r[0], "FLOOKUP", r[0] + ", " + r[1], "FADDR1", r[2], "FCITY", "PORTLAND", "FSTATE", "ME", "FZIP", "04101");
                }
                oMaster.Close();

                var oSearch = new FileSearch(__Usual._NIL);
                Zip.GLOlISXSHARP = true;   // as XAPP starts the program: the walk list opens the search file anew
                try
                {
                    object oOutput = __Usual.ToObject(XSharp.RT.Functions.IVarGet(oSearch, "TabOutput"));
                    var oWalk = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOutput, "WalkListCBX"));
                    oWalk.Checked = true;
                    VO.GuiDispatch.PushButtonClicked(oWalk);
                    Assert.False((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOutput, "PrintDisplayCBX")), "Checked"));
                    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOutput, "PrintOnlyCBX")), "Checked", true);
                    oSearch.PBSearch();
                    string cOut = Data.Printout(200);

                    Assert.Matches(@"ELM ST\r?\n-+\r?\n +3 BAKER, BOB", cOut);
                    Assert.Matches(@"OAK ST\r?\n-+\r?\n +12 ADAMS, AMY", cOut);
                    Assert.Matches(@"PINE ST\r?\n-+\r?\n +9 COLE, CARL", cOut);

                    // A second search in the same window, No Output, finds the three again.
                    var oNone = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOutput, "NoOutputCBX"));
                    oNone.Checked = true;
                    VO.GuiDispatch.PushButtonClicked(oNone);
                    var aMsg = new System.Collections.Generic.List<string>();
                    VO.GuiTestHooks.AutoAnswer = o => { aMsg.Add((o as VO.GuiTestHooks.MessageBoxRequest)?.Text); return 6; };
                    oSearch.PBSearch();
                    Assert.True(aMsg.Count == 1, string.Join("|", aMsg));
                }
                finally
                {
                    Zip.GLOlISXSHARP = false;
                    oSearch.XWindowAxit();
                }
            }
        }
    }
}
