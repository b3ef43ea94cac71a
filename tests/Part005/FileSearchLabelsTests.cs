// Part 005: the file search run by its Search button (PBSearch) with labels as its output: LabelPrint
// takes the master files and the search tab from File Search.
using XSharp;
using Xunit;
using RT = XSharp.RT.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class FileSearchLabelsTests
    {
        /// <summary>A search of the whole file with Labels ticked, Avery 5160, prints a label for each person, 3 across.</summary>
        [Fact]
        public void SearchPrintsALabelForEachPersonFound()
        {
            using (var d = new Data())
            {
                var oSearch = ThreePeopleToSearch(d);
                try
                {
                    object oOutput = __Usual.ToObject(RT.IVarGet(oSearch, "TabOutput"));
                    RT.IVarPut(__Usual.ToObject(RT.IVarGet(oOutput, "PrintDisplayCBX")), "Checked", false);
                    RT.IVarPut(__Usual.ToObject(RT.IVarGet(oOutput, "LabelsCBX")), "Checked", true);
                    RT.IVarPut(__Usual.ToObject(RT.IVarGet(oOutput, "LabelsSLE")), "ArrayIdx", 1);   // Avery 5160
                    RT.IVarPut(__Usual.ToObject(RT.IVarGet(oOutput, "PrintOnlyCBX")), "Checked", true);
                    oSearch.PBSearch();
                    string cOut = Data.Printout(200);

                    Assert.Matches(@"ADAMS, AMY +BAKER, BOB +COLE, CARL\r?\n12 OAK ST +3 ELM ST +9 PINE ST", cOut);
                }
                finally
                {
                    oSearch.XWindowAxit();
                }
            }
        }

        /// <summary>Amy Adams, Bob Baker and Carl Cole of Portland put in, and a File Search window that searches the whole file.</summary>
        internal static FileSearch ThreePeopleToSearch(Data d)
        {
            d.OpenGlobals("MASTER");
            XUseFile oMaster = Data.Open("MASTER", "FILE");
            foreach (string[] r in new[] { new[] { "AMY", "ADAMS", "12 OAK ST" }, new[] { "BOB", "BAKER", "3 ELM ST" }, new[] { "CARL", "COLE", "9 PINE ST" } })
            {
                Data.Add(oMaster, "FANO", (int)oMaster.RecCount + 1, "FKEY", "1", "FFIRST", r[0], "FLAST", r[1], "FLOOKUP", r[1] + ", " + r[0], "FADDR1", r[2], "FCITY", "PORTLAND", "FSTATE", "ME", "FZIP", "04101");
            }
            oMaster.Close();
            VO.GuiTestHooks.AutoAnswer = o => 6;   // Yes: search the entire file
            return new FileSearch(__Usual._NIL);
        }
    }
}
