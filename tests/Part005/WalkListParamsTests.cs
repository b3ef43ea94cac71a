// Part 005: File Search's walk list keeps its font and Max Elect in the operator's params
// (F43PARAMS: 1-3 the merge options, 4 the font, 5-6 Max Elect, 7 on the operator's settings).
using XSharp;
using Xunit;
using RT = XSharp.RT.Functions;
using Zip = ZipCodes.Functions;

namespace Tests.Part005
{
    [Collection("work areas")]
    public class WalkListParamsTests
    {
        [Fact]
        public void AWalkListSearchKeepsMaxElectAndTheOperatorsSettings()
        {
            using (var d = new Data())
            {
                d.OpenGlobals("MASTER");
                VO.GuiTestHooks.AutoAnswer = o => 6;   // Yes: search the entire file
                XUseFile oMaster = Data.Open("MASTER", "FILE");
                Data.Add(oMaster, "FANO", 1, "FKEY", "1", "FFIRST", "AMY", "FLAST", "ADAMS", "FLOOKUP", "ADAMS, AMY", "FADDR1", "12 Oak St", "FZIP", "04101");
                oMaster.Close();
                Zip.GLOnUSERRECN = 1;   // the operator's record
                Zip.GLOoIVOPERID.GoTo(1);
                Zip.GLOoIVOPERID.FIELDPUT("F43PARAMS", "YYNA24YXYX");
                Zip.GLOoIVOPERID.Commit();

                foreach (int nMax in new[] { 12, 12 })
                {
                    var oSearch = new FileSearch(__Usual._NIL);
                    try
                    {
                        object oOutput = __Usual.ToObject(RT.IVarGet(oSearch, "TabOutput"));
                        var oWalk = (VO.CheckBox)__Usual.ToObject(RT.IVarGet(oOutput, "WalkListCBX"));
                        oWalk.Checked = true;
                        VO.GuiDispatch.PushButtonClicked(oWalk);
                        RT.IVarPut(__Usual.ToObject(RT.IVarGet(oOutput, "PrintOnlyCBX")), "Checked", true);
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
    }
}
