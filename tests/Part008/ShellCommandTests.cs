// Part 008: the main window's commands as a user chooses them (MainShellWindow.MenuCommand), in
// a new data folder at the point where the first start asks for the committee's state.
using System;
using System.Collections.Generic;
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
