using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using XSharp;
using Xunit;
using WF = System.Windows.Forms;
using Zip = ZipCodes.Functions;

namespace Tests.Part008
{
    /// <summary>
    /// The program's start (SELVEVIK.Exe.Functions.Start: init procedures, XAPP.Start, exit
    /// procedures) run in a data folder as a user starts it. Message boxes and dialogs are answered
    /// by the GUI stand-in's test hook (Cancel), so nothing waits for a user.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// In a new data folder made as the README says (the program's blank system table at the
        /// current build, the other tables created by XCheckFileStructures), the start builds the
        /// indexes, passes its checks and opens the main window with its menu (whose items run the
        /// shell window's commands) before it asks for the committee's state.
        /// </summary>
        [Fact]
        public void StartOnANewDataFolderOpensTheMainWindowWithItsMenu()
        {
            string cData = NewDataFolder();
            NewDatabase(cData);

            string cCaption = null, cSysInfo = null, cExit = null;
            var aMessages = new List<string>();
            RunStart(cData, oRequest =>
            {
                if (oRequest is VO.GuiTestHooks.MessageBoxRequest m) aMessages.Add(m.Text);
                XShellWindow oShell = Zip.GLOoSHELLWIN;
                if (cCaption == null && oShell != null && __Usual.ToObject(oShell.Menu) is VO.Menu oMenu)
                {
                    cCaption = (string)oShell.Caption;
                    cSysInfo = Name(oMenu, SELVEVIK.Exe.Functions.IDM_MainShellMenu_Help_System_Information_ID);
                    cExit = Name(oMenu, SELVEVIK.Exe.Functions.IDM_MainShellMenu_File_Exit_ID);
                }
                return 2;   // IDCANCEL
            });

            Assert.DoesNotContain(aMessages, t => t.StartsWith("Can't find a database"));
            Assert.Equal("LOADSYSTEMINFOWINDOW", cSysInfo);
            Assert.Equal("SHELLPROGRAMEXIT", cExit);
            Assert.StartsWith("Tordanix", cCaption);
            Assert.True(File.Exists(Path.Combine(cData, "IVSETSYS.KSH")));
            Assert.True(File.Exists(Path.Combine(cData, "IVBRANCH.KSH")));
        }

        /// <summary>
        /// The committee's name and state chosen in the state dialog of the first start are kept in
        /// the committee record the README's new data folder holds: the second start passes the
        /// committee check and opens the main window without asking again, still in demo mode.
        /// </summary>
        [Fact]
        public void ANewDataFolderKeepsTheStateChosenAtTheFirstStart()
        {
            string cData = NewDataFolder();
            NewDatabase(cData);
            RunStart(cData, ChooseState);

            var aRequests = new List<string>();
            bool lDemo = false;
            RunStart(cData, oRequest => { aRequests.Add(oRequest.GetType().Name); return 2; }, () => lDemo = Zip.GLOlDEMO);

            Assert.DoesNotContain("StateChangeDiag", aRequests);
            Assert.Equal("OH", Zip.GLOcBRNSTATE);
            Assert.True(lDemo);   // the committee name kept is marked (DEMO)
        }

        /// <summary>
        /// Starts the program on a new data folder made as the README says, the state dialog
        /// answered as a user would, and chooses the menu commands aIDs one after another through
        /// the shell window; fOpened gets each command's id and the windows and dialogs it opened
        /// (dialogs and messages are answered Cancel), before they are closed. A run-time error
        /// fails the test.
        /// </summary>
        internal static void ChooseCommands(Action<int, List<object>> fOpened, params int[] aIDs)
        {
            ChooseCommands(null, null, fOpened, aIDs);
        }

        /// <summary>
        /// As above; fBefore runs first in the main window (to put records in), and fAnswer, when
        /// given, answers the messages and dialogs as a user would (a dialog's buttons pressed in it).
        /// </summary>
        internal static void ChooseCommands(Action fBefore, Func<object, __Usual> fAnswer, Action<int, List<object>> fOpened, params int[] aIDs)
        {
            string cData = NewDataFolder();
            NewDatabase(cData);
            ChooseCommandsIn(cData, fBefore, fAnswer, fOpened, aIDs);
        }

        /// <summary>As ChooseCommands, in the data folder cData (a second start there keeps what the first saved).</summary>
        internal static void ChooseCommandsIn(string cData, Action<int, List<object>> fOpened, params int[] aIDs)
        {
            ChooseCommandsIn(cData, null, null, fOpened, aIDs);
        }

        internal static void ChooseCommandsIn(string cData, Action fBefore, Func<object, __Usual> fAnswer, Action<int, List<object>> fOpened, params int[] aIDs)
        {
            var aOpened = new List<object>();
            bool lInLoop = false;
            RunStart(cData, oRequest =>
            {
                aOpened.Add(oRequest);
                return oRequest is StateChangeDiag ? ChooseState(oRequest) : lInLoop && fAnswer != null ? fAnswer(oRequest) : 2;
            }, () =>
            {
                XShellWindow oShell = Zip.GLOoSHELLWIN;
                lInLoop = true;
                fBefore?.Invoke();
                foreach (int nID in aIDs)
                {
                    var aBefore = new HashSet<WF.Form>(WF.Application.OpenForms.Cast<WF.Form>());
                    aOpened.Clear();
                    oShell.MenuCommand(new VO.MenuCommandEvent(oShell, __Usual.ToObject(oShell.Menu) as VO.Menu, nID));
                    var aNew = WF.Application.OpenForms.Cast<WF.Form>().Where(f => !aBefore.Contains(f) && f.Tag != null).ToList();
                    aOpened.AddRange(aNew.Select(f => f.Tag));
                    fOpened(nID, aOpened);
                    aNew.ForEach(f => f.Close());
                }
            });
        }

        /// <summary>The state dialog answered as a user would: the committee's name and state OH.</summary>
        internal static __Usual ChooseState(object oRequest)
        {
            if (!(oRequest is StateChangeDiag d)) return 2;
            const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
            var oName = (XTextSLE)typeof(StateChangeDiag).GetField("oDCCmteNameSLE", all).GetValue(d);
            oName.CurrentText = "Friends of Ann Test";
            typeof(StateChangeDiag).GetField("cState", all).SetValue(d, "OH");
            d.PBChangeState();
            return 1;   // IDOK
        }

        /// <summary>A folder without the system table is no database: the start says so and stops before the main window.</summary>
        [Fact]
        public void StartWithoutADatabaseStopsWithItsMessage()
        {
            string cData = NewDataFolder();
            var aMessages = new List<string>();
            RunStart(cData, oRequest =>
            {
                if (oRequest is VO.GuiTestHooks.MessageBoxRequest m) aMessages.Add(m.Text);
                return 2;
            });

            Assert.Contains(aMessages, t => t.StartsWith("Can't find a database in"));
            Assert.Null(Zip.GLOoSHELLWIN);
            Assert.False(File.Exists(Path.Combine(cData, "IVSETSYS.KSH")));
        }

        /// <summary>
        /// A data folder of an older build whose committee file cannot be opened: the start stops
        /// with its message and keeps the older build, so the next start, with the committee file
        /// back, runs that build's upgrade steps (the 1512 step ends the committee's setup with CC).
        /// </summary>
        [Fact]
        public void AnUpgradeStoppedAtTheCommitteeFileRunsAgainAtTheNextStart()
        {
            string cData = NewDataFolder();
            NewDatabase(cData);
            string cOldDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(cData);
            var oSys = new XUseFile("IVSYSTEM.KSH", " ", false, false, 0);
            oSys.FIELDPUT("FBUILDNUM", 987);
            oSys.Close();
            Directory.SetCurrentDirectory(cOldDir);
            File.Move(Path.Combine(cData, "IVBRANCH.KSH"), Path.Combine(cData, "IVBRANCH.OLD"));
            var aMessages = new List<string>();
            RunStart(cData, oRequest =>
            {
                if (oRequest is VO.GuiTestHooks.MessageBoxRequest m) aMessages.Add(m.Text);
                return 2;
            });
            Assert.Contains("Can't open the Committee file", aMessages);

            File.Move(Path.Combine(cData, "IVBRANCH.OLD"), Path.Combine(cData, "IVBRANCH.KSH"));
            RunStart(cData, ChooseState);

            Directory.SetCurrentDirectory(cData);
            oSys = new XUseFile("IVSYSTEM.KSH", " ", false, false, 0);
            var oBrn = new XUseFile("IVBRANCH.KSH", " ", false, false, 0);
            string cSetup = (string)oBrn.FIELDGET("F20SETUP");
            int nBuild = (int)oSys.FIELDGET("FBUILDNUM");
            oBrn.Close();
            oSys.Close();
            Directory.SetCurrentDirectory(cOldDir);
            Assert.Equal("CC", cSetup.Substring(58, 2));
            Assert.Equal(1547, nBuild);
        }

        private static string Name(VO.Menu oMenu, int nID)
        {
            return __Usual.ToObject(oMenu.HyperLabel(nID)) is VO.HyperLabel h ? (string)h.Name : null;
        }

        /// <summary>The README's new data folder: IVSYSTEM at build 1547 (XAPP.Start's GLOnBUILDNUM), then every other table and their blank records.</summary>
        internal static void NewDatabase(string cData)
        {
            string cOldDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(cData);
            XSharp.RT.Functions.RddSetDefault("DBFCDX");
            Assert.True(Zip.CreateIvSystemFile("IVSYSTEM.KSH"));
            var oSys = new XUseFile("IVSYSTEM.KSH", " ", false, false, 0);
            oSys.FIELDPUT("FBUILDNUM", 1547);
            oSys.Close();
            Zip.GLOcDATAPATH = Zip.GLOcPROGPATH = Zip.GLOcTEMPPATH = Zip.GLOcTRANPATH = "";
            Zip.XDefaultPathGlobals();
            VO.GuiTestHooks.AutoAnswer = o => 6;   // IDYES: create each missing table
            Zip.XCheckFileStructures(false);
            var oBrn = new XUseFile("IVBRANCH.KSH", " ", false, false, 0);
            oBrn.Append();   // the committee record, blank
            oBrn.Close();
            var oNum = new XUseFile("IVNUMBER.KSH", " ", false, false, 0);
            oNum.Append();   // the running numbers, none handed out yet
            oNum.Close();
            var oMlt = new XUseFile("MLT.KSH", " ", false, false, 0);
            oMlt.Append();   // the first operator's (user 0's) report settings, none kept yet
            oMlt.Close();
            VO.GuiTestHooks.AutoAnswer = null;
            Directory.SetCurrentDirectory(cOldDir);
        }

        /// <summary>Runs fAction on the main window's thread.</summary>
        private static void InLoop(Action fAction)
        {
            WF.Control oForm = Zip.GLOoSHELLWIN?.WinFormsControl;
            try
            {
                if (oForm != null && oForm.IsHandleCreated) oForm.BeginInvoke(fAction);
            }
            catch (InvalidOperationException) { }   // closed meanwhile
        }

        internal static string NewDataFolder()
        {
            string cData = Path.Combine(Path.GetTempPath(), "p008-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cData);
            return cData;
        }

        /// <summary>
        /// Runs the program's start on its own STA thread from the data folder, with the paths the
        /// start works out cleared first; should the message loop be reached, fInLoop runs in it
        /// and the main window is closed.
        /// </summary>
        internal static void RunStart(string cData, Func<object, __Usual> fAnswer, Action fInLoop = null)
        {
            string cOldDir = Directory.GetCurrentDirectory();
            bool lOldDemo = Zip.GLOlDEMO;   // the first start turns demo mode on (XAPP.StartInitWindows)
            Exception oError = null;
            Zip.GLOcDATAPATH = Zip.GLOcPROGPATH = Zip.GLOcTEMPPATH = Zip.GLOcTRANPATH = "";
            Zip.GLOcLETRPATH = Zip.GLOcFECPPATH = Zip.GLOcDCLPPATH = "";
            Zip.GLOoSHELLWIN = null;
            VO.GuiTestHooks.AutoAnswer = fAnswer;
            XSharp.VO.Functions.ErrorDialogHandler = e => oError = e as Exception ?? new Exception(Convert.ToString(e));
            var oThread = new Thread(() =>
            {
                try
                {
                    Directory.SetCurrentDirectory(cData);
                    SELVEVIK.Exe.Functions.Start();
                    // a start stopped before its message loop leaves its main window open; after
                    // the loop the program's process would end, its files still open
                    Zip.GLOoSHELLWIN?.Destroy();
                    new XGlobalFiles().CloseAllGlobalFiles();
                }
                catch (Exception e)
                {
                    oError = e;
                }
            });
            oThread.SetApartmentState(ApartmentState.STA);
            // (a WinForms timer of a second start's thread does not tick under Mono: the shell is asked from outside)
            int nLoop = 0;
            Action fEnd = () =>
            {
                if (!WF.Application.MessageLoop || Interlocked.Exchange(ref nLoop, 1) == 1) return;
                try { fInLoop?.Invoke(); } catch (Exception e) { oError = e; }
                // after an error a window may refuse to close (one left half loaded): the loop is ended
                if (oError != null) { WF.Application.ExitThread(); return; }
                Zip.GLOoSHELLWIN?.EndWindow();
            };
            using (new Timer(o => InLoop(fEnd), null, 2000, 2000))
            {
                oThread.Start();
                oThread.Join();
            }
            VO.GuiTestHooks.AutoAnswer = null;
            XSharp.VO.Functions.ErrorDialogHandler = null;
            Directory.SetCurrentDirectory(cOldDir);
            // the start leaves its global files open: close them so later tests open their own
            XSharp.RT.Functions.VoDbCloseAll();
            Zip.GLOoIVLETWRK = null;   // the merge file the merge windows opened, closed with them
            Zip.GLOcDATAPATH = Zip.GLOcPROGPATH = Zip.GLOcTEMPPATH = Zip.GLOcTRANPATH = "";
            Zip.GLOlDEMO = lOldDemo;
            Assert.Null(oError);
        }
    }
}
