// Part 009 (the GUI classes): windows as the main menu opens them in the started program, each with
// its controls inside itself, apart and captioned (a tab control's pages inside it, a plain
// layout's edits with their captions beside them).
using System.Collections.Generic;
using System.Linq;
using XSharp;
using Xunit;
using SD = System.Drawing;
using WF = System.Windows.Forms;
using Start = Tests.Part008.StartTests;

namespace Tests.Part009
{
    public class WindowLayoutTests
    {
        /// <summary>Chooses the menu command in the started program and runs fCheck on the window of type T it opens.</summary>
        private static void Open<T>(int nMenuID, System.Action<T> fCheck)
        {
            int nChecked = 0;
            Start.ChooseCommands((nID, aOpened) => { fCheck(aOpened.OfType<T>().Single()); nChecked++; }, nMenuID);
            Assert.Equal(1, nChecked);
        }

        /// <summary>Setup, Committee: each page, its tab chosen, shows inside the window's tab control.</summary>
        [Fact]
        public void CommitteePagesShowInsideTheirTabControl()
        {
            Open<SetCompany>(SELVEVIK.Exe.Functions.IDM_MainShellMenu_Setup_Committee_ID, w =>
            {
                VO.TabControl oTabs = w.Controls.OfType<VO.TabControl>().Single();
                WF.Control oTabsWF = oTabs.WinFormsControl;
                foreach (string cTab in new[] { "TabMain", "TabMisc", "TabEntity", "TabAcct", "TabState", "TabContact", "TabMember" })
                {
                    oTabs.SelectTab(new __Symbol(cTab));
                    WF.Application.DoEvents();
                    WF.Control oPage = ((VO.Window)__Usual.ToObject(oTabs.GetPage(new __Symbol(cTab)))).WinFormsControl;
                    Assert.True(oPage.Visible, cTab);
                    Assert.Same(oTabsWF, oPage.Parent.Parent);
                    Assert.True(oTabsWF.RectangleToScreen(oTabsWF.ClientRectangle).Contains(oPage.PointToScreen(SD.Point.Empty)), cTab + " lies outside its tab control");
                }
            });
        }

        /// <summary>
        /// Contribution/Receipt Codes, a plain layout: its visible controls lie apart inside the
        /// window, and each edit has its caption on a label just left of it (a description the
        /// program puts beside its code field goes under the code's caption).
        /// </summary>
        [Fact]
        public void ContributionCodesControlsLieApartWithTheirCaptions()
        {
            Open<ContCodeWindow>(SELVEVIK.Exe.Functions.IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Contributionf2Receipt_Codes_ID, w =>
            {
                WF.Control oBox = w.WinFormsControl;
                List<WF.Control> aShown = oBox.Controls.Cast<WF.Control>().Where(k => k.Visible).ToList();
                foreach (WF.Control k in aShown)
                {
                    Assert.True(new SD.Rectangle(SD.Point.Empty, oBox.ClientSize).Contains(k.Bounds), k.Text + " lies outside the window");
                    Assert.DoesNotContain(aShown, o => o != k && o.Bounds.IntersectsWith(k.Bounds));
                }
                var aEdits = w.Controls.OfType<VO.Edit>().Where(c => !(c is XDescControl) && c.WinFormsControl.Visible).ToList();
                Assert.True(aEdits.Count >= 8);
                foreach (VO.Edit c in aEdits)
                {
                    string cCaption = (string)((VO.HyperLabel)__Usual.ToObject(c.HyperLabel)).Caption;
                    WF.Control k = c.WinFormsControl;
                    Assert.Contains(aShown, l => l is WF.Label && l.Text == cCaption && l.Top == k.Top && l.Right <= k.Left && l.Right > k.Left - 12);
                }
            });
        }
    }
}
