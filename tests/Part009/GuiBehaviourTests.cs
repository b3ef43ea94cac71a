// Part 009 (the GUI classes): controls and windows of the started program behave to the mouse and
// keys as the program's code expects (its windows' own code run, the clicks and keys going to
// their WinForms controls).
using System.Linq;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;
using Start = Tests.Part008.StartTests;
using Ids = SELVEVIK.Exe.Functions;

namespace Tests.Part009
{
    public class GuiBehaviourTests
    {
        private static VO.RadioButton Radio(object oWin, string cName) => (VO.RadioButton)__Usual.ToObject(IVarGet(oWin, cName));

        /// <summary>
        /// Setup, Committee, Entity: the type the first start's state dialog stored (F) shows
        /// pressed, and a click on another type presses it and releases F: the group gives its value.
        /// </summary>
        [Fact]
        public void ACommitteeTypeShowsPressedAndAClickChoosesAnother()
        {
            int nChecked = 0;
            Start.ChooseCommands((n, a) =>
            {
                var oPage = (TabEntity)__Usual.ToObject(a.OfType<SetCompany>().Single().TabEntity);
                var oGroup = (VO.RadioButtonGroup)__Usual.ToObject(oPage.CmteTypeRBG);
                Assert.Equal("F", AsString(oGroup.Value));
                Assert.True(Radio(oPage, "oCCRBType2").Pressed);

                ((WF.RadioButton)Radio(oPage, "oCCRBType5").WinFormsControl).PerformClick();
                Assert.Equal("S", AsString(oGroup.Value));
                Assert.False(Radio(oPage, "oCCRBType2").Pressed);
                nChecked++;
            }, Ids.IDM_MainShellMenu_Setup_Committee_ID);
            Assert.Equal(1, nChecked);
        }
    }
}
