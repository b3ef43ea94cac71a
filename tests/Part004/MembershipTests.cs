// Part 004: Setup, Committee's membership tab: the codes saved with their terms (years, month,
// day and expiry) are the ones the window opened again shows.
using System.Collections.Generic;
using System.Linq;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using Start = Tests.Part008.StartTests;
using Ids = SELVEVIK.Exe.Functions;

namespace Tests.Part004
{
    public class MembershipTests
    {
        /// <summary>Two codes with their terms, the expiry chosen by its button, saved and read back.</summary>
        [Fact]
        public void TwoMembershipCodesKeepTheirTermsAfterSave()
        {
            // The first entry marks the opening that saved the codes. Later entries hold what the
            // second opening shows.
            var aShown = new List<string>();
            // The same command is given twice, so the window is opened, saved, and then opened
            // again from the stored records.
            Start.ChooseCommands(() =>
            {
                // Two records with FTYPE "C" are added to COM before the window first opens.
                Tests.Part007.InProgram.Add("COM", "FTYPE", "C", "FCODE", "MEMB", "FDESC", "Membership");
                Tests.Part007.InProgram.Add("COM", "FTYPE", "C", "FCODE", "FAMILY", "FDESC", "Family membership");
            }, null, (n, a) =>
            {
                SetCompany oWin = a.OfType<SetCompany>().Single();
                object oTab = __Usual.ToObject(oWin.TabMember);
                // Ctl fetches a control of the membership tab by its instance variable name.
                object Ctl(string c) => __Usual.ToObject(IVarGet(oTab, c));
                if (aShown.Count == 0)
                {
                    aShown.Add("saved");
                    // Index i picks the first or second row of controls. cButton names the private
                    // radio button that sets that row's expiry.
                    foreach (var (i, cCode, nYears, cMonth, cDay, cButton) in new[] { (1, "MEMB", 1, "Mar", "15", "oCCSameDate1RB"), (2, "FAMILY", 2, "Jul", "4", "oCCLife2RB") })
                    {
                        IVarPut(Ctl("Code" + i + "SLE"), "Buffer", cCode);
                        IVarPut(Ctl("Years" + i + "SLE"), "Buffer", nYears);
                        IVarPut(Ctl("Month" + i + "SLE"), "Buffer", cMonth);
                        IVarPut(Ctl("Day" + i + "SLE"), "Buffer", cDay);
                        ((VO.RadioButton)typeof(TabMember).GetField(cButton, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(oTab)).Pressed = true;
                    }
                    // The return keeps the first opening from also reading the controls back.
                    oWin.PBSave();
                    return;
                }
                foreach (int i in new[] { 1, 2 })
                {
                    // The four buffers are trimmed and joined, and the expiry group's Value is
                    // appended. The assertion below shows that one button gives "D" and the other
                    // gives "L".
                    aShown.Add(string.Join(" ", new[] { "Code", "Years", "Month", "Day" }.Select(c => AsString(IVarGet(Ctl(c + i + "SLE"), "Buffer")).Trim()))
                        + " " + AsString(IVarGet(Ctl("Expire" + i + "RBG"), "Value")));
                }
            }, Ids.IDM_MainShellMenu_Setup_Committee_ID, Ids.IDM_MainShellMenu_Setup_Committee_ID);
            Assert.Equal(new[] { "saved", "MEMB 1 Mar 15 D", "FAMILY 2 Jul 4 L" }, aShown);
        }
    }
}
