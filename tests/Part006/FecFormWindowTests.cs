// Part 006: the FEC form windows built as their menu commands build them, in the program started
// on a new data folder (Tests.Part008.ShellCommandTests).
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Zip = ZipCodes.Functions;
using Shell = Tests.Part008.ShellCommandTests;

namespace Tests.Part006
{
    public class FecFormWindowTests
    {
        private static object Get(object o, string cName) => __Usual.ToObject(IVarGet(o, cName));

        /// <summary>Form 1's affiliated page (TabForm3) gives the FEC code of the relationship shown, as FECForm1Print reads it.</summary>
        [Fact]
        public void Form1AffiliatedPageGivesTheCodeOfTheRelationship()
        {
            __Usual uCode = __Usual._NIL;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                object oRel = Get(Get(new FECForm1Win(oShell), "TabForm3"), "RelationshipSLE");
                IVarPut(oRel, "Buffer", "Connected Organization");
                uCode = IVarGet(oRel, "Value");
            });
            Assert.Equal("ORG", (string)uCode);
        }

        /// <summary>Form 2 shows the state of the office sought from the committee record (F20STATE).</summary>
        [Fact]
        public void Form2ShowsTheStateOfTheOfficeFromTheCommitteeRecord()
        {
            __Usual uState = __Usual._NIL;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                if ((int)Zip.GLOoIVBRANCH.LastRec == 0) Zip.GLOoIVBRANCH.Append();
                Zip.GLOoIVBRANCH.GoTo(1);
                Zip.GLOoIVBRANCH.FIELDPUT("F20STATE", "OH");
                var oWin = new FECForm2Win(oShell);
                oWin.Show();
                uState = IVarGet(Get(Get(oWin, "oTPTAB2NAME"), "StateSLE"), "Buffer");
            });
            Assert.Equal("OH", ((string)uState).Trim());
        }

        /// <summary>Form 6: the focus entering and leaving an empty amount condition resets both amounts.</summary>
        [Fact]
        public void Form6LeavingAnEmptyConditionResetsTheAmounts()
        {
            __Usual uAmount = __Usual._NIL;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                var oWin = new FECForm6Win(oShell);
                var oCond = (VO.Control)Get(oWin, "oDCAmtGLER");
                IVarPut(Get(oWin, "oDCAmount1SLE"), "Buffer", 250);
                oWin.EditFocusChange(new VO.FocusChangeEvent(oCond, true));
                oWin.EditFocusChange(new VO.FocusChangeEvent(oCond, false));
                uAmount = IVarGet(Get(oWin, "oDCAmount1SLE"), "Buffer");
            });
            Assert.Equal(0, (int)uAmount);
        }
    }
}
