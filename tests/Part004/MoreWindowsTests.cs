// Part 004: more windows of the master file as a user opens them in the started program: Locations
// with the location index on (Setup, Program: Loc Index), an affiliate's record opened by a
// double-click on its line in the link window, and Item and List each opening its own editor.
using System.Linq;
using System.Reflection;
using solreTor.bBrowser;
using XSharp;
using Xunit;
using Ids = SELVEVIK.Exe.Functions;
using static Tests.Part004.MasterFileTests;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class MoreWindowsTests
    {
        /// <summary>
        /// A location is added, then Loc Index is checked in Setup, Program and saved; on the next
        /// start Locations opens (its goals table FOPN with it) and finds the location, and its
        /// goal saved in the Goals dialog comes back in the layout it went in with (year, amount,
        /// record number, changed flag).
        /// </summary>
        [Fact]
        public void LocationsOpenWithTheLocationIndexOn()
        {
            InProgram(AddPortlandWithTheLocationIndexOn, oShell =>
            {
                // without its goals table the window's SetOrder("CODE") on FOPN stops the program
                Assert.Equal("Y", ZipCodes.Functions.GLOcLOCIDXYN);
                Assert.True(XSharp.Core.Functions.File(ZipCodes.Functions.GLOcDATAPATH + "FOPN.KSH"));
                XUseFile oGoals = DataFolder.Open("FOPN", "");
                oGoals.Append();
                oGoals.FIELDPUT("OCODE", "PORT");
                oGoals.FIELDPUT("OUDEF", "2024");
                oGoals.FIELDPUT("OAMT", 500);
                oGoals.FIELDPUT("FBRANCH", (int)ZipCodes.Functions.GLOnBRANCHNO);
                oGoals.Close();
                var oCodes = Command<LocationCodeWindow>(oShell, Ids.IDM_MainShellMenu_Data_File_Maintenance_Locations_ID);
                Keys(Ctl(oCodes, "ItemCSLE"), "PORT");
                Assert.Equal("Portland Office", Text(oCodes, "ItemDSLE"));
                Assert.True((bool)Ctl(oCodes, "PBGoals").IsEnabled());
                __Array aGoal = null;
                var fAnswer = VO.GuiTestHooks.AutoAnswer;
                VO.GuiTestHooks.AutoAnswer = o =>
                {
                    if (!(o is GoalsDiag d)) return fAnswer(o);
                    Click(d, "PBSave");
                    aGoal = (__Array)((__Array)d.GoalArr)[0];
                    return 1;
                };
                Click(oCodes, "PBGoals");
                VO.GuiTestHooks.AutoAnswer = fAnswer;
                Assert.Equal(new[] { "2024", "1", "" }, new[] { aGoal[0].ToString().Trim(), aGoal[2].ToString().Trim(), aGoal[3].ToString().Trim() });
            });
        }

        /// <summary>
        /// Locations displayed (landscape) with the location index on: a location's goal amounts are
        /// printed under their years' headings, each ending in the same column, the goal kept for
        /// this year under this year.
        /// </summary>
        [Fact]
        public void ALocationsGoalsArePrintedUnderTheirYears()
        {
            string cList = null;
            string cYear = ((int)XSharp.RT.Functions.Year(XSharp.RT.Functions.Today())).ToString();
            InProgram(AddPortlandWithTheLocationIndexOn, oShell =>
            {
                Tests.Part007.InProgram.Add("FOPN", "OCODE", "PORT", "OUDEF", cYear, "OAMT", 500, "FBRANCH", (int)ZipCodes.Functions.GLOnBRANCHNO);
                Click(Command<LocationCodeWindow>(oShell, Ids.IDM_MainShellMenu_Data_File_Maintenance_Locations_ID), "PBDisplay");
                cList = Part005.Data.Printout(157);
            });
            string[] aLines = cList.Split('\n');
            string cHead = aLines.First(c => c.Contains(cYear)), cLine = aLines.First(c => c.Contains("PORT"));
            Assert.Equal(Ends(cHead, @"\b\d{4}\b"), Ends(cLine, @"\d+\.\d\d"));
            Assert.Equal(cHead.IndexOf(cYear) + 4, cLine.IndexOf("500.00") + 6);
        }

        /// <summary>The location PORT (Portland Office) saved in Locations, and the location index turned on in Setup, Program.</summary>
        private static void AddPortlandWithTheLocationIndexOn(XShellWindow oShell)
        {
            var oCodes = Command<LocationCodeWindow>(oShell, LocationCodes);
            Click(oCodes, "PBSaveNew");
            Type(oCodes, "CodeSLE", "PORT");
            Type(oCodes, "DescSLE", "Portland Office");
            Type(oCodes, "Address1SLE", "1 Main St");
            Type(oCodes, "CitySLE", "Portland");
            Type(oCodes, "StateSLE", "ME");
            Type(oCodes, "ZipSLE", "04101");
            Click(oCodes, "PBSaveNew");
            Click(oCodes, "PBCancelAbort");
            var oSetup = Command<SetGeneral>(oShell, Ids.IDM_MainShellMenu_Setup_Program_ID);
            var oTab = typeof(SetGeneral).GetField("oTPTABGENERAL", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oSetup);
            var oLocIndex = (VO.CheckBox)Ctl(oTab, "LocIndexCBX");
            oLocIndex.Checked = true;
            VO.GuiDispatch.PushButtonClicked(oLocIndex);
            Click(oSetup, "PBSAVE");
        }

        private static int[] Ends(string cLine, string cPattern)
        {
            return System.Text.RegularExpressions.Regex.Matches(cLine, cPattern).Cast<System.Text.RegularExpressions.Match>().Select(m => m.Index + m.Length).ToArray();
        }

        /// <summary>
        /// Organizations, Affiliates: an individual added to the links; a double-click on the link
        /// line opens that individual's record.
        /// </summary>
        [Fact]
        public void ADoubleClickOnALinkOpensTheLinkedRecord()
        {
            InProgram(oShell =>
            {
                NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                var oMain = NewRecord(oShell, Organizations, "TabPac1.DescSLE", "Acme Widgets PAC");
                DoubleClickNewLink(oMain, "SMITH");
                Assert.Equal(1, (int)XSharp.RT.Functions.IVarGet(Opened<CamMasRecord>(), "ClientNo"));
            });
        }

        /// <summary>Links the record that the name finds to the window's record and double-clicks its link line.</summary>
        private static unsafe void DoubleClickNewLink(object oMain, string cName)
        {
            Click(oMain, "PBLink");
            var oLinks = Opened<CamLinkWindow>();
            Keys(Ctl(oLinks, "ClientSLE"), cName);
            Click(oLinks, "PBAdd");
            var oGrid = (bBrowser)Ctl(oLinks, "LinkBrowser");
            VO._winRECT rc;
            Assert.True(oGrid.GetCellRect(1, __Usual._NIL, 1, &rc));
            int nAt = (((rc.top + rc.bottom) / 2) << 16) | ((rc.left + rc.right) / 2);
            oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0201u, 0u, nAt, oGrid));    // WM_LBUTTONDOWN
            oGrid.Dispatch(new VO.Event(__Usual._NIL, 0x0203u, 0u, nAt, oGrid));    // WM_LBUTTONDBLCLK
        }

        /// <summary>
        /// Item and then List pressed for the same individual, in the main-file window and in the
        /// record window a link's double-click opens: each opens its own editor.
        /// </summary>
        [Fact]
        public void ItemAndListOpenTheirOwnEditors()
        {
            InProgram(oShell =>
            {
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Click(oMain, "PBItem");
                Click(oMain, "PBList");
                Assert.Equal(2, System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Count(f => f.Tag is EditWVG));
                foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Tag is EditWVG).ToList()) f.Close();

                oMain = NewRecord(oShell, Organizations, "TabPac1.DescSLE", "Acme Widgets PAC");
                DoubleClickNewLink(oMain, "SMITH");
                var oRec = Opened<CamMasRecord>();
                Click(oRec, "PBItem");
                Click(oRec, "PBList");
                Assert.Equal(2, System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Count(f => f.Tag is EditWVG));
            });
        }
    }
}
