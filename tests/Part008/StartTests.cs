using System;
using System.Collections.Generic;
using System.IO;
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

        private static string Name(VO.Menu oMenu, int nID)
        {
            return __Usual.ToObject(oMenu.HyperLabel(nID)) is VO.HyperLabel h ? (string)h.Name : null;
        }

        /// <summary>The README's new data folder: IVSYSTEM at build 1547 (XAPP.Start's GLOnBUILDNUM), then every other table.</summary>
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
            VO.GuiTestHooks.AutoAnswer = null;
            Directory.SetCurrentDirectory(cOldDir);
        }

        internal static string NewDataFolder()
        {
            string cData = Path.Combine(Path.GetTempPath(), "p008-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cData);
            return cData;
        }

        /// <summary>
        /// Runs the program's start on its own STA thread from the data folder, with the paths the
        /// start works out cleared first; should the message loop be reached, the main window is
        /// closed after a minute.
        /// </summary>
        internal static void RunStart(string cData, Func<object, __Usual> fAnswer)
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
                using (var oTimer = new WF.Timer { Interval = 60000 })
                {
                    oTimer.Tick += (s, e) => { oTimer.Stop(); Zip.GLOoSHELLWIN?.EndWindow(); };
                    oTimer.Start();
                    try
                    {
                        Directory.SetCurrentDirectory(cData);
                        SELVEVIK.Exe.Functions.Start();
                    }
                    catch (Exception e)
                    {
                        oError = e;
                    }
                }
            });
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            oThread.Join();
            VO.GuiTestHooks.AutoAnswer = null;
            XSharp.VO.Functions.ErrorDialogHandler = null;
            Directory.SetCurrentDirectory(cOldDir);
            // the start leaves its global files open: close them so later tests open their own
            XSharp.RT.Functions.VoDbCloseAll();
            Zip.GLOcDATAPATH = Zip.GLOcPROGPATH = Zip.GLOcTEMPPATH = Zip.GLOcTRANPATH = "";
            Zip.GLOlDEMO = lOldDemo;
            Assert.Null(oError);
        }
    }
}
