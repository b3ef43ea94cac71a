// Part 009 (the GUI classes): controls and windows of the started program behave to the mouse and
// keys as the program's code expects (its windows' own code run, the clicks and keys going to
// their WinForms controls).
using System;
using System.Linq;
using System.Reflection;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;
using Start = Tests.Part008.StartTests;
using Ids = SELVEVIK.Exe.Functions;
using Shell = Tests.Part008.ShellCommandTests;
using InProgram = Tests.Part007.InProgram;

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

        /// <summary>
        /// Tools, Data File Fix, a modal window: while its message loop runs it stays usable, and
        /// its close box ends the loop and leaves the main window usable.
        /// </summary>
        [Fact]
        public void AModalWindowStaysUsableAndItsCloseBoxEndsIt()
        {
            InProgram.Run(oShell =>
            {
                bool lEnabled = false, lEnded = false;
                WF.Control oShellForm = oShell.WinFormsControl;
                oShellForm.BeginInvoke((Action)(() =>
                {
                    WF.Form f = WF.Application.OpenForms.Cast<WF.Form>().Single(o => o.Tag is DataFileFixWindow);
                    var oWin = (DataFileFixWindow)f.Tag;
                    lEnabled = f.Enabled;
                    f.Close();   // its close box
                    lEnded = !(bool)oWin.Modal;
                    oWin.Modal = false;   // (ends a loop the close box left running)
                }));
                Shell.Choose(oShell, Ids.IDM_MainShellMenu_Tools_File_Maintenance_Data_File_Fix_ID);
                Assert.True(lEnabled);
                Assert.True(lEnded);
                Assert.True(oShellForm.Enabled);
            });
        }

        /// <summary>Keys pressed in a control of the window, as they reach its WinForms control.</summary>
        private static void Press(object oWin, string cControl, params WF.Keys[] aKeys)
        {
            WF.Control c = ((VO.Control)__Usual.ToObject(IVarGet(oWin, cControl))).WinFormsControl;
            MethodInfo m = typeof(WF.Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (WF.Keys k in aKeys) m.Invoke(c, new object[] { new WF.KeyEventArgs(k) });
        }

        /// <summary>
        /// California's Form 460: a date typed over the one its date field holds (Home, then
        /// 03012024, as the keyboard sends them) takes its place, the caret stepping over the "/".
        /// </summary>
        [Fact]
        public void ADateTypedOverTheOneItsFieldHoldsTakesItsPlace()
        {
            string cDate = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                object oTab = __Usual.ToObject(IVarGet(Tests.Part006.StateReportTests.Open<CalF460Win>(oShell, "CA"), "oTPTABCAL1"));
                var oEdit = (VO.Control)__Usual.ToObject(IVarGet(oTab, "oDCDate1SLE"));
                MethodInfo m = typeof(WF.Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                void Send(int nMsg, int nKey) => m.Invoke(oEdit.WinFormsControl, new object[] { WF.Message.Create(oEdit.WinFormsControl.Handle, nMsg, (IntPtr)nKey, IntPtr.Zero) });
                Send(0x0100, 0x24);   // WM_KEYDOWN of Home
                foreach (char c in "03012024") Send(0x0102, c);   // WM_CHAR
                cDate = DToS((__Date)IVarGet(oEdit, "Buffer"));
            });
            Assert.Equal("20240301", cDate);
        }

        /// <summary>
        /// Change Codes and Descriptions: its read-only type fields are chosen with the arrow keys
        /// (Global Type: Down, Down to List; To Type: Down from Contact to List), and Start changes
        /// the list code.
        /// </summary>
        [Fact]
        public void ArrowKeysChooseTheTypesOfACodeChange()
        {
            InProgram.Run(oShell =>
            {
                InProgram.Add("COM", "FTYPE", "G", "FCODE", "VOL", "FDESC", "Volunteers");
                InProgram.Add("GOPN", "OANO", 1, "OCODE", "VOL", "ODATE", new __Date(2024, 3, 1));
                var oWin = new CodeChangeWindow(oShell);
                oWin.Show();
                Press(oWin, "oDCGlobalTypeSLE", WF.Keys.Down, WF.Keys.Down);
                Press(oWin, "oDCToTypeSLE", WF.Keys.Down);
                InProgram.Set(oWin, "oDCFromCodeSLE", "CurrentText", "VOL");
                InProgram.Set(oWin, "oDCToCodeSLE", "CurrentText", "VLT");
                oWin.PBStart();
                Assert.Equal(new[] { "VLT" }, InProgram.Values("GOPN", "OCODE"));
            });
        }

        /// <summary>
        /// Mail Merge: Browse and Edit closed, then Create New Merge File started again: the closed
        /// grid is no longer told of the merge file it showed (emptied first), and the file is made.
        /// </summary>
        [Fact]
        public void AClosedGridIsNoLongerAClientOfItsServer()
        {
            int nCreate = Ids.IDM_MainShellMenu_Mail_Merge_Create_New_Merge_File_ID;
            var aRows = new System.Collections.Generic.List<uint>();
            Start.ChooseCommands(Tests.Part005.MergeTests.PutPeople, o => 1, (nID, aOpened) =>
            {
                if (nID != nCreate) return;
                aOpened.OfType<MergeNewWindow>().Single().PBStart();
                aRows.Add((uint)ZipCodes.Functions.GLOoIVLETWRK.RecCount);
            }, nCreate, Ids.IDM_MainShellMenu_Mail_Merge_Browse_and_Edit_ID, nCreate);
            Assert.Equal(new uint[] { 4, 4 }, aRows);
        }
    }
}
