// Part 003: Mail Merge, Create New Merge File, Merge Param: the fields chosen there are saved to the
// operator's record and shown chosen when the dialog is opened again.
using System.Linq;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part003
{
    public class MergeParamTests
    {
        [Fact]
        public void AllFieldsChosenAndSavedAreChosenWhenMergeParamOpensAgain()
        {
            int nOpened = 0;
            bool lAllAgain = false;
            string cSaved = null;
            Part008.StartTests.ChooseCommands(null, oRequest =>
            {
                if (!(oRequest is MergeParamDiag d)) return 1;
                var oAll = (VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(d, "oDCSelectAllCBX"));
                if (nOpened++ > 0) { lAllAgain = (bool)oAll.Checked; return 2; }
                oAll.Checked = true;
                d.ButtonClick(new VO.ControlEvent(oAll));
                d.PBSave();
                cSaved = ((string)Zip.GLOoIVOPERID.FIELDGET("F43MERGE1")).Substring(0, 3);
                return 1;
            }, (nID, aOpened) =>
            {
                MergeNewWindow oWin = aOpened.OfType<MergeNewWindow>().Single();
                oWin.PBMergeParam();
                oWin.PBMergeParam();
            }, 13515);

            Assert.Equal("ALL", cSaved);
            Assert.True(lAllAgain);
        }
    }
}
