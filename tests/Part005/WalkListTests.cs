// Part 005: the file search with the walk list as its output, its box ticked by a click on the
// output tab, run by its Search button (PBSearch) over the whole file; the walk list keeps its font
// and Max Elect in the operator's params (F43PARAMS: 1-3 the merge options, 4 the font, 5-6 Max
// Elect, 7 on the operator's settings).
using XSharp;
using Xunit;
using RT = XSharp.RT.Functions;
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
                AddPeople(d, new[] { "ADAMS", "AMY", "12 Oak St" }, new[] { "BAKER", "BOB", "3 Elm St" }, new[] { "COLE", "CARL", "9 Pine St" });
                var oSearch = new FileSearch(__Usual._NIL);
                Zip.GLOlISXSHARP = true;   // as XAPP starts the program: the walk list opens the search file anew
                try
                {
                    object oOutput = TickWalkList(oSearch);
                    Assert.False((bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oOutput, "PrintDisplayCBX")), "Checked"));
                    oSearch.PBSearch();
                    string cOut = Data.Printout(200);

                    Assert.Matches(@"ELM ST\r?\n-+\r?\n +3 BAKER, BOB", cOut);
                    Assert.Matches(@"OAK ST\r?\n-+\r?\n +12 ADAMS, AMY", cOut);
                    Assert.Matches(@"PINE ST\r?\n-+\r?\n +9 COLE, CARL", cOut);

                    // A second search in the same window, No Output, finds the three again.
                    var oNone = (VO.CheckBox)__Usual.ToObject(RT.IVarGet(oOutput, "NoOutputCBX"));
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

        [Fact]
        public void AWalkListSearchKeepsMaxElectAndTheOperatorsSettings()
        {
            using (var d = new Data())
            {
                AddPeople(d, new[] { "ADAMS", "AMY", "12 Oak St" });
                Zip.GLOnUSERRECN = 1;   // the operator's record
                Zip.GLOoIVOPERID.GoTo(1);
                Zip.GLOoIVOPERID.FIELDPUT("F43PARAMS", "YYNA24YXYX");
                Zip.GLOoIVOPERID.Commit();

                foreach (int nMax in new[] { 12, 12 })
                {
                    var oSearch = new FileSearch(__Usual._NIL);
                    try
                    {
                        object oOutput = TickWalkList(oSearch);
                        RT.IVarPut(__Usual.ToObject(RT.IVarGet(oOutput, "MaxElectSLE")), "Buffer", nMax);
                        oSearch.PBSearch();
                    }
                    finally
                    {
                        oSearch.XWindowAxit();
                    }
                }
                Zip.GLOoIVOPERID.GoTo(Zip.GLOnUSERRECN);
                Assert.Equal("YYNA12YXYX", ((string)Zip.GLOoIVOPERID.FIELDGET("F43PARAMS")).TrimEnd());
            }
        }

        /// <summary>The globals opened, Yes to searching the whole file, and people (last, first, street) in Portland.</summary>
        private static void AddPeople(Data d, params string[][] aPeople)
        {
            d.OpenGlobals("MASTER");
            VO.GuiTestHooks.AutoAnswer = o => 6;   // Yes: search the entire file
            XUseFile oMaster = Data.Open("MASTER", "FILE");
            foreach (string[] r in aPeople)
            {
                int nFile = (int)oMaster.RecCount + 1;
                Data.Add(oMaster, "FANO", nFile, "FKEY", "1", "FFIRST", r[1], "FLAST", r[0], "FLOOKUP", r[0] + ", " + r[1], "FADDR1", r[2], "FCITY", "PORTLAND", "FSTATE", "ME", "FZIP", "04101");
            }
            oMaster.Close();
        }

        /// <summary>Walk List ticked by a click on the output tab, printed only; the tab.</summary>
        private static object TickWalkList(FileSearch oSearch)
        {
            object oOutput = __Usual.ToObject(RT.IVarGet(oSearch, "TabOutput"));
            var oWalk = (VO.CheckBox)__Usual.ToObject(RT.IVarGet(oOutput, "WalkListCBX"));
            oWalk.Checked = true;
            VO.GuiDispatch.PushButtonClicked(oWalk);
            RT.IVarPut(__Usual.ToObject(RT.IVarGet(oOutput, "PrintOnlyCBX")), "Checked", true);
            return oOutput;
        }
    }
}
