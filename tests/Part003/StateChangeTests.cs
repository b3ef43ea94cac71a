// Part 003: the state dialog (StateChangeDiag) run on a data folder with a receipt of a fundraiser
// code (a contribution code with its event's date), in the started program.
using Xunit;
using Tests.Part007;

namespace Tests.Part003
{
    [Collection("work areas")]
    public class StateChangeTests
    {
        /// <summary>
        /// Setup, Utilities, Demo Data: the state dialog answered Ohio as a Non-Federal Candidate
        /// runs to its end, the receipt of the fundraiser code put on the Ohio line 31E.
        /// </summary>
        [Fact]
        public void AChangeToOhioAsANonFederalCandidateFinishes()
        {
            string cCat = null;
            InProgram.Run(oShell =>
            {
                InProgram.Add("COM", "FTYPE", "C", "FCODE", "DIN", "FDATE", new XSharp.__Date(2024, 3, 15));
                InProgram.Add("ROPN", "OANO", 1, "OCODE", "DIN", "OAMT", 100);
                Tests.Part008.ShellCommandTests.Choose(oShell, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Utilities__Demo_Data_ID);
                cCat = InProgram.Values("ROPN", "OCAT")[0];
            }, o =>
            {
                if (!(o is StateChangeDiag)) return;
                InProgram.Set(o, "oDCCmteTypeRBG", "Value", "N");
                Tests.Part008.StartTests.ChooseState(o);
            });
            Assert.Equal("31E", cCat);
        }
    }
}
