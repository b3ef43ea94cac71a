// Part 008: the main window's commands as a user chooses them (MainShellWindow.MenuCommand), in
// a new data folder at the point where the first start asks for the committee's state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using XSharp;
using Xunit;
using Zip = ZipCodes.Functions;

namespace Tests.Part008
{
    public class ShellCommandTests
    {
        /// <summary>
        /// Account Codes opens its window; chosen again, it finds that window by the command's id
        /// (FindChildWindows) and brings it forward instead of opening another.
        /// </summary>
        [Fact]
        public void ACommandOpensItsWindowOnceAndFindsItAgain()
        {
            var aOpen = new List<object>();
            WhileTheStartAsksForTheState(oShell =>
            {
                Choose(oShell, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Accounting_Maintenance_Account_Codes_ID);
                Choose(oShell, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Accounting_Maintenance_Account_Codes_ID);
                foreach (__Usual u in (__Array)oShell.ChildWindows)
                {
                    if (__Usual.ToObject(u) is AccountCodeWindow) aOpen.Add(__Usual.ToObject(u));
                }
            });
            Assert.Single(aOpen);
        }

        /// <summary>
        /// Delete Merge File asks first: answered No, the merge file keeps its records; answered
        /// Yes, it is emptied.
        /// </summary>
        [Fact]
        public void DeleteMergeFileEmptiesTheMergeFileWhenTheUserSaysYes()
        {
            var aCounts = new List<int>();
            var aAsked = new List<string>();
            int nAnswer = 7;   // IDNO
            StartTests.ChooseCommands(() =>
            {
                Zip.XOpenLetWrk();
                Zip.GLOoIVLETWRK.Append();
                Zip.GLOoIVLETWRK.FIELDPUT("FILENUM", "      1");
                Zip.GLOoIVLETWRK.Append();
                Zip.GLOoIVLETWRK.FIELDPUT("FILENUM", "      2");
                Zip.GLOoIVLETWRK.Commit();
            }, oRequest =>
            {
                if (oRequest is VO.GuiTestHooks.MessageBoxRequest m) aAsked.Add(m.Caption);
                return nAnswer;
            }, (nID, aOpened) =>
            {
                aCounts.Add((int)Zip.GLOoIVLETWRK.RecCount);
                nAnswer = 6;   // IDYES
            }, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Mail_Merge_Delete_Merge_File_ID, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Mail_Merge_Delete_Merge_File_ID);

            Assert.Equal(new[] { 2, 0 }, aCounts);
            Assert.Equal(new[] { "Confirm Merge File Deletion", "Confirm Merge File Deletion" }, aAsked);
        }

        /// <summary>
        /// A window closed by its own button leaves the shell's list (XW_DoClose through its
        /// QueryClose), so the command chosen again opens a new one.
        /// </summary>
        [Fact]
        public void AWindowClosedByItsButtonLeavesTheShellsListAndOpensAgain()
        {
            var aSeen = new List<object>();
            StartTests.ChooseCommands((nID, aOpened) =>
            {
                SetTransaction oWin = aOpened.OfType<SetTransaction>().Single();
                aSeen.Add(oWin);
                oWin.PBCancel();   // its Cancel button
                Assert.Empty((__Array)((MainShellWindow)Zip.GLOoSHELLWIN).ChildWindows);
            }, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Utilities__Debit_and_Credit_Transaction_Types_ID,
               SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Utilities__Debit_and_Credit_Transaction_Types_ID);
            Assert.Equal(2, aSeen.Distinct().Count());
        }

        /// <summary>Window, Toolbar hides the tool bar shown at the start and unchecks its item; chosen again it shows it.</summary>
        [Fact]
        public void ToolbarCommandHidesAndShowsTheToolBar()
        {
            var aShown = new List<bool>();
            StartTests.ChooseCommands((nID, aOpened) =>
            {
                var oMenu = (VO.Menu)__Usual.ToObject(Zip.GLOoSHELLWIN.Menu);
                aShown.Add(((VO.Control)__Usual.ToObject(oMenu.ToolBar)).WinFormsControl.Visible);
            }, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Window_Toolbar_ID, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Window_Toolbar_ID);
            Assert.Equal(new[] { false, true }, aShown);
        }

        /// <summary>An operator without the right to view reports gets a menu without Receipts by Location, though locations are in use.</summary>
        [Fact]
        public void AnOperatorWithoutReportAccessHasNoReceiptsByLocation()
        {
            object oLabel = "";
            WhileTheStartAsksForTheState(oShell =>
            {
                Zip.GLOoIVOPERID.GoTo(Zip.GLOnUSERRECN);
                string cRights = (string)Zip.GLOoIVOPERID.FIELDGET("F43PAS");
                Zip.GLOoIVOPERID.FIELDPUT("F43PAS", cRights.Substring(0, Zip.VIEW_REPORTS - 1) + " " + cRights.Substring(Zip.VIEW_REPORTS));
                Zip.GLOlLOCATION = true;
                try { oLabel = __Usual.ToObject(new MainShellMenu(oShell).HyperLabel(SELVEVIK.Exe.Functions.IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Location_ID)); }
                finally { Zip.GLOlLOCATION = false; }
            });
            Assert.Null(oLabel);
        }

        /// <summary>File, Exit closes the windows and the program's files.</summary>
        [Fact]
        public void ExitClosesTheFiles()
        {
            bool lOpen = true;
            StartTests.ChooseCommands((nID, aOpened) => lOpen = (bool)Zip.GLOoIVSYSTEM.Used || (Zip.GLOoIVMASTER != null && (bool)Zip.GLOoIVMASTER.Used),
                SELVEVIK.Exe.Functions.IDM_MainShellMenu_File_Exit_ID);
            Assert.False(lOpen);
        }

        internal static void Choose(MainShellWindow oShell, int nID)
        {
            oShell.MenuCommand(new VO.MenuCommandEvent(oShell, __Usual.ToObject(oShell.Menu) as VO.Menu, nID));
        }

        /// <summary>
        /// Starts the program in a new data folder and runs fAct with its main window when the start
        /// asks for the state (the program's tables open); returns the messages shown meanwhile.
        /// </summary>
        internal static List<string> WhileTheStartAsksForTheState(Action<MainShellWindow> fAct)
        {
            string cData = StartTests.NewDataFolder();
            StartTests.NewDatabase(cData);
            var aMessages = new List<string>();
            bool lRan = false;
            Exception oFault = null;
            StartTests.RunStart(cData, oRequest =>
            {
                if (oRequest is VO.GuiTestHooks.MessageBoxRequest m) aMessages.Add(m.Text);
                if (oRequest is StateChangeDiag && !lRan)
                {
                    lRan = true;
                    try { fAct((MainShellWindow)Zip.GLOoSHELLWIN); } catch (Exception e) { oFault = e; }
                }
                return 2;   // IDCANCEL
            });
            if (oFault != null) ExceptionDispatchInfo.Capture(oFault).Throw();
            Assert.True(lRan);
            return aMessages;
        }
    }
}
