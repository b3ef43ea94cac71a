// Part 007: the Voter File Import's type chosen by the keyboard, as a user chooses it.
using System;
using System.Reflection;
using XSharp;
using Xunit;
using static Tests.Part007.InProgram;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;

namespace Tests.Part007
{
    public class ImportTypeKeysTests
    {
        /// <summary>
        /// Voter File Import: the type OHSS chosen with Down (eleven times from the blank type) and
        /// Enter in its list is taken, so Start imports the Ohio SoS file.
        /// </summary>
        [Fact]
        public void ATypeChosenWithDownAndEnterIsTaken()
        {
            Run(oShell =>
            {
                string[] aHead = new string[126], aRow = new string[126];
                aHead[1] = "COUNTY"; aHead[2] = "SOS_VOTERID"; aHead[3] = "LAST_NAME";
                aRow[1] = "25"; aRow[2] = "OH0012345678"; aRow[3] = "GREEN"; aRow[4] = "CAROL"; aRow[11] = "4 ELM ST"; aRow[13] = "COLUMBUS"; aRow[14] = "OH"; aRow[15] = "43215";
                oShell.MenuCommand(new VO.MenuCommandEvent(oShell, __Usual.ToObject(oShell.Menu) as VO.Menu, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Import_Voter_File_Import_ID));
                var oWin = Tests.Part004.MasterFileTests.Opened<VoterFileImport>();
                var oCombo = ((VO.Control)__Usual.ToObject(IVarGet(oWin, "oDCImportTypeCMB"))).WinFormsControl;
                MethodInfo m = typeof(WF.Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                void Send(int nMsg, int nKey) => m.Invoke(oCombo, new object[] { WF.Message.Create(oCombo.Handle, nMsg, (IntPtr)nKey, IntPtr.Zero) });
                for (int i = 0; i < 11; i++) { Send(0x0100, 0x28); Send(0x0101, 0x28); }   // WM_KEYDOWN, WM_KEYUP of Down
                Send(0x0100, 0x0D); Send(0x0102, 13); Send(0x0101, 0x0D);   // Enter: WM_KEYDOWN, WM_CHAR, WM_KEYUP
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("OHSOS.CSV", string.Join(",", aHead) + "\r\n" + string.Join(",", aRow) + "\r\n"));
                oWin.PBStart();
                Assert.Equal(new[] { "Green" }, Values("MASTER", "FLAST"));
            });
        }
    }
}
