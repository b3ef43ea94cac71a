// Part 004: Individuals, Client New in the started program: a click on another field takes the
// typing there, also when Mono gives that click as a double click (a second click within the
// double-click time at the same place of the field, as the fields of a column have).
using System;
using System.Linq;
using System.Reflection;
using Xunit;
using static XSharp.RT.Functions;
using static Tests.Part004.MasterFileTests;
using WF = System.Windows.Forms;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class MouseFocusTests
    {
        [Fact]
        public void AClickOnAnotherFieldTakesTheTypingThere()
        {
            InProgram(oShell =>
            {
                Click(Command<ClientAccountMain>(oShell, Individuals), "PBClientNew");
                var oRec = Opened<CamRecordMain>();
                object oTab = XSharp.__Usual.ToObject(IVarGet(oRec, "TabMas1"));
                WF.Control oFirst = Ctl(oTab, "FNameSLE").WinFormsControl, oLast = Ctl(oTab, "LNameSLE").WinFormsControl;
                MethodInfo m = typeof(WF.Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                void Send(WF.Control c, int nMsg, int nParam) => m.Invoke(c, new object[] { WF.Message.Create(c.Handle, nMsg, (IntPtr)nParam, IntPtr.Zero) });
                void Typed(string cKeys) { WF.Control c = new[] { oFirst, oLast }.Single(x => x.Focused); foreach (char k in cKeys) Send(c, 0x0102, k); }   // WM_CHAR to the field with the focus
                Send(oFirst, 0x0201, 1);   // WM_LBUTTONDOWN
                Send(oFirst, 0x0202, 0);   // WM_LBUTTONUP
                Typed("Ann");
                Send(oLast, 0x0203, 1);    // WM_LBUTTONDBLCLK: Mono's second click at the same place
                Send(oLast, 0x0202, 0);
                Typed("Smith");
                Assert.Equal("Ann", oFirst.Text.Trim());
                Assert.Equal("Smith", oLast.Text.Trim());
            });
        }
    }
}
