// Part 004: the master file as a user keeps it from the main menu (Data File Maintenance), on a new
// data folder and in the started program: the main-file window's buttons (Client New, Edit, ...)
// open their editors, what is typed into them is saved, and it is there after a new start.
using System;
using System.Linq;
using XSharp;
using Xunit;
using Tests.Part008;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;
using Zip = ZipCodes.Functions;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class MasterFileTests
    {
        // SELVEVIK.Exe.Functions.IDM_MainShellMenu_Data_File_Maintenance_..._ID
        private const int Individuals = 13419, Organizations = 13421, Vendors = 13423;

        /// <summary>
        /// A new data folder, the program started on it once for each job (run in its main window);
        /// the first start's state dialog is answered as a user does, other dialogs and messages
        /// with Cancel.
        /// </summary>
        private static void InProgram(params Action<XShellWindow>[] aJobs)
        {
            string cData = StartTests.NewDataFolder();
            StartTests.NewDatabase(cData);
            foreach (var fJob in aJobs)
            {
                bool lRan = false;
                StartTests.RunStart(cData, o => o is StateChangeDiag ? StartTests.ChooseState(o) : 2, () => { fJob(Zip.GLOoSHELLWIN); lRan = true; });
                Assert.True(lRan);
            }
        }

        /// <summary>The window the main menu's command opens.</summary>
        private static T Command<T>(XShellWindow oShell, int nID) where T : class
        {
            oShell.MenuCommand(new VO.MenuCommandEvent(oShell, __Usual.ToObject(oShell.Menu) as VO.Menu, nID));
            return Opened<T>();
        }

        /// <summary>The window of class T opened last.</summary>
        private static T Opened<T>() where T : class
        {
            return WF.Application.OpenForms.Cast<WF.Form>().Select(f => f.Tag).OfType<T>().Last();
        }

        private static VO.Control Ctl(VO.Window oWin, string cName)
        {
            return oWin.Controls.First(c => string.Equals((string)c.Name, cName, StringComparison.OrdinalIgnoreCase));
        }

        private static VO.Window Tab(__Usual uTab)
        {
            return (VO.Window)__Usual.ToObject(uTab);
        }

        /// <summary>Sets a control's text as typing it does.</summary>
        private static void Type(VO.Window oWin, string cName, string cText)
        {
            IVarPut(Ctl(oWin, cName), "CurrentText", cText);
        }

        /// <summary>Types the keys into the control (its WM_CHAR messages), as the keyboard does.</summary>
        private static void Keys(VO.Control oCtl, string cKeys)
        {
            foreach (char c in cKeys)
            {
                oCtl.Dispatch(new __Usual(VO.GuiDispatch.MakeEvent(oCtl, 0x0102, c, 0)));
            }
        }

        private static string Text(VO.Window oWin, string cName)
        {
            return Ctl(oWin, cName).TextValue.Trim();
        }

        /// <summary>
        /// Individuals, Client New: what is typed into the new record's window is saved under the
        /// first file number and shown in the main-file window; after the program is started again
        /// the record is found by its number and by its name.
        /// </summary>
        [Fact]
        public void AnIndividualEnteredIsFoundAgainByNumberAndByName()
        {
            InProgram(oShell =>
            {
                var oMain = Command<ClientAccountMain>(oShell, Individuals);
                oMain.PBClientNew();
                var oRec = Opened<CamMasRecord>();
                Assert.Equal("1", Text(Tab(oRec.TabMas1), "AccSLE"));
                Type(Tab(oRec.TabMas1), "FNameSLE", "Ann");
                Type(Tab(oRec.TabMas1), "LNameSLE", "Smith");
                Type(Tab(oRec.TabMas1), "CitySLE", "Columbus");
                oRec.PBSave();
                Assert.Equal("Individuals: Smith, Ann", ((string)oMain.Caption).Trim());
            }, oShell =>
            {
                var oMain = Command<ClientAccountMain>(oShell, Individuals);
                Keys(Ctl(oMain, "AccSLE"), "1");
                Assert.Equal("Smith, Ann", Text(oMain, "LookupSLE"));
                Assert.Contains("Columbus", Text(oMain, "InfoRTF"));
                Type(oMain, "AccSLE", "");
                Keys(Ctl(oMain, "LookupSLE"), "SMI");
                Assert.Equal("1", Text(oMain, "AccSLE"));
            });
        }
    }
}
