// Part 004: Vendors in the started program: the window shows no window on it but its controls'
// (an early window of its grid, left on it when it became the main window's child, was never
// painted and kept what covered it: the closed Client New's fields, a closed menu).
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using static Tests.Part004.MasterFileTests;
using WF = System.Windows.Forms;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class RepaintTests
    {
        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr d);
        [DllImport("libX11")] private static extern int XQueryTree(IntPtr d, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int n);
        [DllImport("libX11")] private static extern int XGetWindowAttributes(IntPtr d, IntPtr w, byte[] attributes);

        [Fact]
        public void TheVendorsWindowShowsOnlyItsControls()
        {
            InProgram(oShell =>
            {
                var oForm = (WF.Form)Command<ClientAccountMain>(oShell, Vendors).WinFormsControl;
                WF.Application.DoEvents();
                IntPtr d = XOpenDisplay(IntPtr.Zero);
                XQueryTree(d, oForm.Handle, out _, out _, out IntPtr p, out int n);
                var aAttr = new byte[256];
                // XWindowAttributes' map_state (at 92 on 64 bits): 0 unmapped
                int nShown = Enumerable.Range(0, n).Count(i => XGetWindowAttributes(d, Marshal.ReadIntPtr(p, i * IntPtr.Size), aAttr) != 0 && BitConverter.ToInt32(aAttr, 92) != 0);
                XCloseDisplay(d);
                Assert.Equal(oForm.Controls.Cast<WF.Control>().Count(c => c.Visible), nShown);
            });
        }
    }
}
