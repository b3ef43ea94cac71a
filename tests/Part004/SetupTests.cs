// Part 004: the Setup windows saved through their own buttons, and what the next start of the
// program reads back from them (Tests.Part008.StartTests runs the starts).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using XSharp;
using Xunit;
using Start = Tests.Part008.StartTests;
using Ids = SELVEVIK.Exe.Functions;
using Zip = ZipCodes.Functions;

namespace Tests.Part004
{
    public class SetupTests
    {
        private static object Field(object o, string cName)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(cName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        private static string NewFolder()
        {
            string cData = Start.NewDataFolder();
            Start.NewDatabase(cData);
            return cData;
        }

        /// <summary>What the start asks and says (dialogs by class, messages by text); lStarted when it reached its main loop.</summary>
        private static List<string> NextStart(string cData, out bool lStarted)
        {
            var aAsked = new List<string>();
            bool lLoop = false;
            Start.RunStart(cData, o =>
            {
                aAsked.Add(o is VO.GuiTestHooks.MessageBoxRequest m ? m.Text : o.GetType().Name);
                return 2;
            }, () => lLoop = true);
            lStarted = lLoop;
            return aAsked;
        }

        /// <summary>
        /// Setup, Committee saved as it stands writes the committee check value from the name as
        /// the 50-wide field holds it: the next start passes the check without the state dialog.
        /// </summary>
        [Fact]
        public void CommitteeSetupWritesTheCheckValueTheNextStartPasses()
        {
            string cData = NewFolder();
            Start.ChooseCommandsIn(cData, (n, a) => a.OfType<SetCompany>().Single().PBSave(), Ids.IDM_MainShellMenu_Setup_Committee_ID);

            List<string> aAsked = NextStart(cData, out bool lStarted);
            Assert.Empty(aAsked);
            Assert.True(lStarted);
        }

        /// <summary>
        /// User Permissions: the operator's Committee Setup right (21) taken away and saved; on the
        /// next start the command asks for the supervisor password and, refused, opens nothing.
        /// </summary>
        [Fact]
        public void APermissionTakenAwayRefusesItsCommandOnTheNextStart()
        {
            string cData = NewFolder();
            Start.ChooseCommandsIn(cData, (n, a) =>
            {
                SetPassUser oWin = a.OfType<SetPassUser>().Single();
                ((XSingleLineEdit)Field(oWin, "OidEdit")).Buffer = Zip.GLOcOPERATOR;   // the operator typed in
                object oRows = __Usual.ToObject(((VO.Control)Field(oWin, "oDCbGridBrowser")).Server);
                XSharp.RT.Functions.Send(oRows, "GoTop");
                while ((int)XSharp.RT.Functions.Send(oRows, "FIELDGET", "BNUMBER") != 21) XSharp.RT.Functions.Send(oRows, "Skip", 1);
                Assert.True((bool)XSharp.RT.Functions.Send(oRows, "FIELDGET", "BGRANTED"));
                oWin.CellDoubleClick();
                oWin.PBSave();
            }, Ids.IDM_MainShellMenu_Setup_Permissions_User_Permissions_ID);

            var aOpened = new List<string>();
            Start.ChooseCommandsIn(cData, (n, a) =>
            {
                aOpened.AddRange(a.Select(o => o.GetType().Name));
                aOpened.AddRange(((__Array)((MainShellWindow)Zip.GLOoSHELLWIN).ChildWindows).Select(u => __Usual.ToObject(u).GetType().Name));
            }, Ids.IDM_MainShellMenu_Setup_Committee_ID);
            Assert.Equal(new[] { "PassWordWindow" }, aOpened);
        }

        /// <summary>Setup, User: the help file and the greeting flag saved are the ones the next start uses.</summary>
        [Fact]
        public void UserSettingsAreReadBackOnTheNextStart()
        {
            string cData = NewFolder();
            string cHelp = Path.Combine(cData, "manual.chm");
            File.WriteAllText(cHelp, "");
            Start.ChooseCommandsIn(cData, (n, a) =>
            {
                SetUser oWin = a.OfType<SetUser>().Single();
                object oPage = __Usual.ToObject(oWin.TabUser);
                ((XSingleLineEdit)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oPage, "FileNameSLE"))).Buffer = XSharp.Internal.PathMap.ToProgram(cHelp);
                ((VO.CheckBox)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oPage, "GreetingCBX"))).Checked = true;
                oWin.PBSave();
            }, Ids.IDM_MainShellMenu_Setup_User_ID);

            string cRead = null;
            bool lGreeting = false;
            Start.RunStart(cData, o => 2, () => { cRead = Zip.GLOcHELPFILE; lGreeting = Zip.GLOlGREETINGFIX; });
            Assert.Equal(XSharp.Internal.PathMap.ToProgram(cHelp), cRead);
            Assert.True(lGreeting);
        }

        /// <summary>
        /// Setup, User in demo mode (a new folder's committee is not set up yet): the e-mail tab is
        /// not shown, so a save keeps the operator's stored e-mail sender and port as they were.
        /// </summary>
        [Fact]
        public void AUserSaveInDemoModeKeepsTheStoredEmailSettings()
        {
            string cData = NewFolder();
            string cFrom = null, cParams = null;
            Start.ChooseCommandsIn(cData, () =>
            {
                Assert.True(Zip.GLOlDEMO);
                Zip.GLOoIVOPERID.GoTo(Zip.GLOnUSERRECN);
                Zip.GLOoIVOPERID.RecLock();
                Zip.GLOoIVOPERID.FIELDPUT("FEFROM", "office@example.org");
                Zip.GLOoIVOPERID.FIELDPUT("FEPARAMS", "Y  587    office");
                Zip.GLOoIVOPERID.RecUnLockCommit();
            }, null, (n, a) =>
            {
                a.OfType<SetUser>().Single().PBSave();
                Zip.GLOoIVOPERID.GoTo(Zip.GLOnUSERRECN);
                cFrom = ((string)Zip.GLOoIVOPERID.FIELDGET("FEFROM")).TrimEnd();
                cParams = ((string)Zip.GLOoIVOPERID.FIELDGET("FEPARAMS")).TrimEnd();
            }, Ids.IDM_MainShellMenu_Setup_User_ID);
            Assert.Equal("office@example.org", cFrom);
            Assert.Equal("Y  587    office", cParams);
        }

        /// <summary>
        /// Setup, Program, Backup: the Friday box shows Friday's backup name, and a name typed into
        /// it is kept in Friday's slot (161) of the backup setting, Thursday's (153) left as it was.
        /// </summary>
        [Fact]
        public void TheFridayBackupNameIsKeptInFridaysSlot()
        {
            string cShown = null, cBackup = null;
            Start.ChooseCommands((n, a) =>
            {
                SetGeneral oWin = a.OfType<SetGeneral>().Single();
                var oFriday = (XSingleLineEdit)Field(Field(oWin, "oTPTABBACKUP"), "oDCFridaySLE");
                cShown = ((string)oFriday.Buffer).TrimEnd();
                oFriday.Buffer = "FRIBAK";
                oWin.PBSave();
                XUseFile oSetSys = DataFolder.Open("IVSETSYS", "");
                cBackup = (string)oSetSys.FIELDGET("FBACKUP");
                oSetSys.Close();
            }, Ids.IDM_MainShellMenu_Setup_Program_ID);
            Assert.Equal("FP06_FRI", cShown);
            Assert.Equal("FP05_THU", cBackup.Substring(152, 8));
            Assert.Equal("FRIBAK  ", cBackup.Substring(160, 8));
        }

        /// <summary>
        /// Preset Master File Entry Variables: the phone labels saved are the ones a new master
        /// record starts with (CamMasRecord.PostInit reads their 15-wide slots).
        /// </summary>
        [Fact]
        public void APresetPhoneLabelShowsInANewMasterRecord()
        {
            var aLabels = new List<object>();
            Start.ChooseCommands((n, a) =>
            {
                SetClient oWin = a.OfType<SetClient>().Single();
                ((XSingleLineEdit)Field(oWin, "oDCPT1DescSLE")).Buffer = "Home";
                ((XSingleLineEdit)Field(oWin, "oDCPT2DescSLE")).Buffer = "Office";
                oWin.PBSave();
                var oRecord = new CamMasRecord(__Usual._NIL);
                aLabels.Add(Field(oRecord, "cPhone1"));
                aLabels.Add(Field(oRecord, "cPhone2"));
                oRecord.Destroy();
            }, Ids.IDM_MainShellMenu_Setup_Utilities__Preset_Master_File_Entry_Variables_ID);
            Assert.Equal(new object[] { "Home", "Office" }, aLabels);
        }

        /// <summary>
        /// Debit and Credit Transaction Types: each name is kept in its own 20-wide slot, so a
        /// short name typed in one slot leaves the others where they were.
        /// </summary>
        [Fact]
        public void TransactionTypesKeepTheirSlots()
        {
            var aSlots = new List<string>();
            Start.ChooseCommands((n, a) =>
            {
                SetTransaction oWin = a.OfType<SetTransaction>().Single();
                if (aSlots.Count == 0 && n == Ids.IDM_MainShellMenu_Setup_Utilities__Debit_and_Credit_Transaction_Types_ID)
                {
                    ((XSingleLineEdit)Field(oWin, "DebitCodePart1Edit")).Buffer = "Refund";
                    ((XSingleLineEdit)Field(oWin, "DebitCodePart2Edit")).Buffer = "Fee";
                    oWin.PBSave();
                    aSlots.Add("saved");
                    return;
                }
                foreach (string c in new[] { "DebitCodePart1Edit", "DebitCodePart2Edit", "DebitCodePart5Edit" })
                {
                    aSlots.Add(((string)((XSingleLineEdit)Field(oWin, c)).Buffer).TrimEnd());
                }
            }, Ids.IDM_MainShellMenu_Setup_Utilities__Debit_and_Credit_Transaction_Types_ID, Ids.IDM_MainShellMenu_Setup_Utilities__Debit_and_Credit_Transaction_Types_ID);
            Assert.Equal(new[] { "saved", "Refund", "Fee", "Balance write off" }, aSlots);
        }
    }
}
