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

        /// <summary>
        /// Setup, Utilities, Demo Data answered New York as a Non-Federal Candidate puts a
        /// corporation's receipt on schedule B and an individual's on schedule A.
        /// </summary>
        [Fact]
        public void AChangeToNewYorkPutsACorporationsReceiptOnScheduleB()
        {
            System.Collections.Generic.List<string> aCat = null;
            InProgram.Run(oShell =>
            {
                ZipCodes.Functions.GLOoIVBRANCH.GoTo(1);
                ZipCodes.Functions.GLOoIVBRANCH.FIELDPUT("F20LOAN", "LOAN");
                ZipCodes.Functions.GLOoIVBRANCH.FIELDPUT("F20INT", "INT");
                InProgram.Add("MASTER", "FANO", 1, "FKEY", "2", "FTYPE", "C", "FCOMPANY", "Acme Inc");
                InProgram.Add("MASTER", "FANO", 2, "FKEY", "1", "FTYPE", "I", "FLAST", "Smith");
                InProgram.Add("ROPN", "OANO", 1, "OCR", "CASH", "OTYPE", "CK", "OAMT", 100);
                InProgram.Add("ROPN", "OANO", 2, "OCR", "CASH", "OTYPE", "CK", "OAMT", 50);
                Tests.Part008.ShellCommandTests.Choose(oShell, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Utilities__Demo_Data_ID);
                aCat = InProgram.Values("ROPN", "OCAT");
            }, o =>
            {
                if (!(o is StateChangeDiag d)) return;
                InProgram.Set(o, "oDCCmteTypeRBG", "Value", "N");
                InProgram.Set(o, "oDCCmteNameSLE", "CurrentText", "Friends of Ann Test");
                typeof(StateChangeDiag).GetField("cState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(d, "NY");
                d.PBChangeState();
            });
            Assert.Equal(new[] { "B", "A" }, aCat);
        }
    }
}
