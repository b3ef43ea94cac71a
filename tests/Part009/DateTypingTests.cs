// Part 009 (the GUI classes): a date typed with its slashes into a date field's template.
using System;
using System.Reflection;
using XSharp;
using Xunit;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;
using Shell = Tests.Part008.ShellCommandTests;

namespace Tests.Part009
{
    public class DateTypingTests
    {
        /// <summary>
        /// The Ohio report window: "03/15/2026" typed with its slashes over the date its Date1
        /// field holds (Home, then the keys as the keyboard sends them) gives 03/15/2026, each "/"
        /// passed over where the caret already stepped over the template's.
        /// </summary>
        [Fact]
        public void ADateTypedWithItsSlashesTakesItsPlace()
        {
            string cDate = null;
            Shell.WhileTheStartAsksForTheState(oShell =>
            {
                var oEdit = (VO.Control)__Usual.ToObject(IVarGet(Tests.Part006.StateReportTests.Open<OHRepWindow>(oShell, "OH"), "oDCDate1SLE"));
                MethodInfo m = typeof(WF.Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                void Send(int nMsg, int nKey) => m.Invoke(oEdit.WinFormsControl, new object[] { WF.Message.Create(oEdit.WinFormsControl.Handle, nMsg, (IntPtr)nKey, IntPtr.Zero) });
                Send(0x0100, 0x24);   // WM_KEYDOWN of Home
                foreach (char c in "03/15/2026") Send(0x0102, c);   // WM_CHAR
                cDate = DToS((__Date)IVarGet(oEdit, "Buffer"));
            });
            Assert.Equal("20260315", cDate);
        }
    }
}
