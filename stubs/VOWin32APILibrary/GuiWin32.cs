// Stand-in for VOWin32APILibrary: the Windows API functions, structures and constants the GUI part
// of the program calls beyond Functions.cs. Painting on a window's DC draws on its WinForms control
// (text, rectangles, lines, polygons through System.Drawing); printing, palettes and beeps are a
// plain stand-in (success); what feeds the program's logic is done for real: window styles and
// enabling, the list of top windows, window properties, the windows of the classes the program
// registers (WinForms controls whose paint and size messages go to the class's window procedure),
// scroll bars (the SCROLLBAR class: their values, and their moves sent to the parent window),
// the messages the program sends to close a window or set a progress bar, the modal message loop
// (GetMessage handles the pending WinForms messages), text extents, folders and files, processes,
// time zone, global memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using VO;
using XSharp;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VO
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _winSIZE { public int cx; public int cy; }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _winPAINTSTRUCT
    {
        public void* hdc;
        public int fErase;
        public _winRECT rcPaint;
        public int fRestore;
        public int fIncUpdate;
        public fixed byte rgbReserved[32];
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _winWNDCLASS
    {
        public uint style;
        public void* lpfnWndProc;
        public int cbClsExtra;
        public int cbWndExtra;
        public void* hInstance;
        public void* hIcon;
        public void* hCursor;
        public void* hbrBackground;
        public __Psz lpszMenuName;
        public __Psz lpszClassName;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _winSCROLLINFO
    {
        public uint cbSize;
        public uint fMask;
        public int nMin;
        public int nMax;
        public uint nPage;
        public int nPos;
        public int nTrackPos;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _winDOCINFO
    {
        public int cbSize;
        public __Psz lpszDocName;
        public __Psz lpszOutput;
        public __Psz lpszDatatype;
        public uint fwType;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct _WINSYSTEMTIME
    {
        public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _WINTIME_ZONE_INFORMATION
    {
        public int Bias;
        public fixed char StandardName[32];
        public _WINSYSTEMTIME StandardDate;
        public int StandardBias;
        public fixed char DaylightName[32];
        public _WINSYSTEMTIME DaylightDate;
        public int DaylightBias;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _WINSTARTUPINFO
    {
        public uint cb;
        public __Psz lpReserved;
        public __Psz lpDesktop;
        public __Psz lpTitle;
        public uint dwX, dwY, dwXSize, dwYSize, dwXCountChars, dwYCountChars, dwFillAttribute, dwFlags;
        public ushort wShowWindow;
        public ushort cbReserved2;
        public void* lpReserved2;
        public void* hStdInput;
        public void* hStdOutput;
        public void* hStdError;
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct _WINPROCESS_INFORMATION
    {
        public void* hProcess;
        public void* hThread;
        public uint dwProcessId;
        public uint dwThreadId;
    }
}

namespace VOWin32APILibrary
{
    public static unsafe partial class Functions
    {
        public const int GWL_HWNDPARENT = -8;
        public const int GWL_STYLE = -16;
        public const int GWL_USERDATA = -21;
        public const uint GW_HWNDFIRST = 0;
        public const uint GW_HWNDNEXT = 2;
        public const int WS_DISABLED = 0x08000000;
        public const int WS_VISIBLE = 0x10000000;
        public const uint WM_CLOSE = 0x0010;
        public const uint WM_KEYDOWN = 0x0100;
        public const uint WM_LBUTTONDOWN = 0x0201;
        public const uint WM_NCLBUTTONDOWN = 0x00A1;
        public const int VK_RETURN = 0x0D;
        public const int VK_ESCAPE = 0x1B;
        public const int VK_F3 = 0x72;
        public const int SM_CXSCREEN = 0;
        public const int SM_CYSCREEN = 1;
        public const int SW_SHOWNORMAL = 1;
        public const uint MB_APPLMODAL = 0;
        public const uint MB_ICONHAND = 0x10;
        public const uint MB_SYSTEMMODAL = 0x1000;

        public const int COLOR_SCROLLBAR = 0, COLOR_BACKGROUND = 1, COLOR_ACTIVECAPTION = 2, COLOR_INACTIVECAPTION = 3, COLOR_MENU = 4,
            COLOR_WINDOW = 5, COLOR_WINDOWFRAME = 6, COLOR_MENUTEXT = 7, COLOR_CAPTIONTEXT = 9, COLOR_ACTIVEBORDER = 10,
            COLOR_INACTIVEBORDER = 11, COLOR_APPWORKSPACE = 12, COLOR_HIGHLIGHT = 13, COLOR_BTNFACE = 15, COLOR_3DFACE = 15,
            COLOR_BTNSHADOW = 16, COLOR_3DSHADOW = 16, COLOR_BTNTEXT = 18, COLOR_INACTIVECAPTIONTEXT = 19, COLOR_BTNHILIGHT = 20,
            COLOR_3DHILIGHT = 20, COLOR_3DDKSHADOW = 21, COLOR_3DLIGHT = 22, COLOR_INFOTEXT = 23, COLOR_INFOBK = 24;

        private static WF.Control Ctl(void* h) => Win(h);

        // ---- windows ----
        /// <summary>GWL_STYLE is worked out from the WinForms control (visible, disabled); the rest is 0.</summary>
        public static int GetWindowLong(void* hWnd, int nIndex)
        {
            WF.Control c = Ctl(hWnd);
            if (c == null || nIndex != GWL_STYLE) return 0;
            return (c.Visible ? WS_VISIBLE : 0) | (c.Enabled ? 0 : WS_DISABLED);
        }

        public static bool EnableWindow(void* hWnd, bool bEnable)
        {
            WF.Control c = Ctl(hWnd);
            if (c == null) return false;
            bool wasDisabled = !c.Enabled;
            c.Enabled = bEnable;
            return wasDisabled;
        }

        public static bool IsIconic(void* hWnd) => Ctl(hWnd) is WF.Form f && f.WindowState == WF.FormWindowState.Minimized;

        public static void* SetFocus(void* hWnd)
        {
            void* old = GetFocus();
            Ctl(hWnd)?.Focus();
            return old;
        }

        public static bool LockWindowUpdate(void* hWnd) => true;

        /// <summary>
        /// GW_HWNDFIRST / GW_HWNDNEXT walk the window and its siblings in z-order, the topmost first:
        /// a child's among its parent's controls (an MDI child's among the shell's MDI children, the
        /// active one first), a top-level form's among the open top-level forms, the active one
        /// first, then the last opened.
        /// </summary>
        public static void* GetWindow(void* hWnd, uint uCmd)
        {
            WF.Control c = Ctl(hWnd);
            if (c == null) return null;
            var siblings = new List<WF.Control>();
            if (c.Parent != null) foreach (WF.Control s in c.Parent.Controls) siblings.Add(s);
            else
            {
                foreach (WF.Form f in WF.Application.OpenForms) if (f.TopLevel) siblings.Insert(0, f);
                if (WF.Form.ActiveForm is WF.Form a && siblings.Remove(a)) siblings.Insert(0, a);
            }
            if (uCmd == GW_HWNDFIRST) return siblings.Count > 0 ? (void*)siblings[0].Handle : null;
            int i = siblings.IndexOf(c);
            return uCmd == GW_HWNDNEXT && i >= 0 && i + 1 < siblings.Count ? (void*)siblings[i + 1].Handle : null;
        }

        private static readonly Dictionary<(long, string), IntPtr> props = new Dictionary<(long, string), IntPtr>();
        public static bool SetProp(void* hWnd, __Psz lpString, IntPtr hData) { props[((long)hWnd, lpString.ToString())] = hData; return true; }
        public static IntPtr GetProp(void* hWnd, __Psz lpString) => props.TryGetValue(((long)hWnd, lpString.ToString()), out IntPtr h) ? h : IntPtr.Zero;
        public static IntPtr RemoveProp(void* hWnd, __Psz lpString)
        {
            var k = ((long)hWnd, lpString.ToString());
            if (!props.TryGetValue(k, out IntPtr h)) return IntPtr.Zero;
            props.Remove(k);
            return h;
        }

        public static int SendMessage(int hWnd, uint msg, uint wParam, int lParam) => GuiSendMessage((void*)hWnd, msg, wParam, lParam);
        public static int ReleaseDC(int hWnd, void* hDC) => ReleaseDC((void*)hWnd, hDC);

        public static int CallWindowProc(int lpPrevWndFunc, void* hWnd, uint Msg, uint wParam, int lParam) => 0;
        public static int DefWindowProc(void* hWnd, uint Msg, uint wParam, int lParam) => 0;

        // ---- window classes the program registers ----
        private static readonly Dictionary<string, _winWNDCLASS> classes = new Dictionary<string, _winWNDCLASS>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Keeps the class (its window procedure and background) under its name; 0 when the name is taken.</summary>
        public static ushort RegisterClass(_winWNDCLASS* lpWndClass)
        {
            string name = lpWndClass->lpszClassName.ToString() ?? "";
            if (name.Length == 0 || classes.ContainsKey(name)) return 0;
            classes[name] = *lpWndClass;
            return (ushort)(0xC000 + classes.Count);
        }

        /// <summary>
        /// A window of a class the program registered: a WinForms control on the parent window at that
        /// place and size, whose paint (WM_PAINT, its DCs drawing on the paint Graphics) and size
        /// (WM_SIZE) messages go to the class's window procedure; or a scroll bar (the class SCROLLBAR).
        /// Other classes make no window (null).
        /// </summary>
        public static void* CreateWindowEx(uint dwExStyle, __Psz lpClassName, __Psz lpWindowName, uint dwStyle, int x, int y, int nWidth, int nHeight, void* hWndParent, int hMenu, void* hInstance, int lpParam)
        {
            WF.Control c;
            if (string.Equals(lpClassName.ToString(), "SCROLLBAR", StringComparison.OrdinalIgnoreCase)) c = new ScrollBarHost((dwStyle & 1u) != 0);   // SBS_VERT
            else if (!classes.TryGetValue(lpClassName.ToString() ?? "", out _winWNDCLASS wc) || wc.lpfnWndProc == null) return null;
            else
            {
                c = new WndProcHost((IntPtr)wc.lpfnWndProc);
                if (BrushColor(wc.hbrBackground, out SD.Color back)) c.BackColor = back;
            }
            c.Bounds = new SD.Rectangle(x, y, nWidth, nHeight);
            c.Visible = (dwStyle & WS_VISIBLE) != 0;
            Ctl(hWndParent)?.Controls.Add(c);
            IntPtr hWnd = c.Handle;
            made[hWnd] = c;
            c.Disposed += (s, e) => made.Remove(hWnd);
            return (void*)hWnd;
        }

        private sealed class WndProcHost : WF.Control
        {
            private readonly IntPtr proc;
            public WndProcHost(IntPtr p) { proc = p; }

            protected override void OnPaint(WF.PaintEventArgs e)
            {
                base.OnPaint(e);
                using (GdiObjects.Painting(Handle, e.Graphics)) Call(0x000F, 0, 0);
            }

            protected override void OnSizeChanged(EventArgs e)
            {
                base.OnSizeChanged(e);
                if (IsHandleCreated) Call(0x0005, 0, (Height << 16) | (Width & 0xFFFF));
            }

            /// <summary>The window procedure (hWnd, uMsg, wParam, lParam), as the delegate the program made it from.</summary>
            private int Call(uint msg, uint wParam, int lParam)
            {
                Delegate d = Marshal.GetDelegateForFunctionPointer(proc, typeof(WndProc));
                if (d is WndProc w) return w((void*)Handle, msg, wParam, lParam);
                return Convert.ToInt32(d.DynamicInvoke(Handle, msg, wParam, lParam));
            }
        }

        private delegate int WndProc(void* hWnd, uint uMsg, uint wParam, int lParam);

        /// <summary>
        /// The window of a scroll bar (class SCROLLBAR), which the WinForms bar fills. As in Windows, each move of the
        /// user's goes to the parent once as WM_HSCROLL / WM_VSCROLL (the part hit in wParam, the
        /// window in lParam; the place dragged to is the bar's position while the parent is told),
        /// and the bar stays where the parent then puts it (SetScrollInfo); the messages Mono's bar
        /// sends itself stay here. Without WS_TABSTOP the bar takes no focus when clicked.
        /// </summary>
        private sealed class ScrollBarHost : WF.Control
        {
            public readonly WF.ScrollBar Bar;

            public ScrollBarHost(bool lVertical)
            {
                Bar = lVertical ? (WF.ScrollBar)new VBar() : new HBar();
                Bar.Dock = WF.DockStyle.Fill;
                Bar.Scroll += (s, e) =>
                {
                    Bar.Value = e.NewValue;
                    GuiSendMessage((void*)Parent.Handle, lVertical ? 0x0115u : 0x0114u, MAKEWPARAM((ushort)e.Type, (ushort)e.NewValue), (int)Handle);
                    e.NewValue = Bar.Value;
                };
                Controls.Add(Bar);
            }

            private sealed class HBar : WF.HScrollBar { public HBar() { SetStyle(WF.ControlStyles.Selectable, false); } }
            private sealed class VBar : WF.VScrollBar { public VBar() { SetStyle(WF.ControlStyles.Selectable, false); } }
        }

        /// <summary>A scroll bar's range (SIF_RANGE 1), page (SIF_PAGE 2) and position (SIF_POS 4), the position kept from nMin to nMax - nPage + 1 as in Windows.</summary>
        public static int SetScrollInfo(void* hWnd, int nBar, _winSCROLLINFO* lpsi, bool bRedraw)
        {
            if (!(Ctl(hWnd) is ScrollBarHost h)) return 0;
            WF.ScrollBar b = h.Bar;
            if ((lpsi->fMask & 1u) != 0) { b.Minimum = lpsi->nMin; b.Maximum = Math.Max(lpsi->nMin, lpsi->nMax); }
            if ((lpsi->fMask & 2u) != 0) b.LargeChange = Math.Max(1, (int)lpsi->nPage);
            if ((lpsi->fMask & 4u) != 0) b.Value = Math.Max(b.Minimum, Math.Min(lpsi->nPos, b.Maximum - b.LargeChange + 1));
            return b.Value;
        }

        /// <summary>A scroll bar's range, page and position (the place dragged to while it is dragged).</summary>
        public static bool GetScrollInfo(void* hWnd, int nBar, _winSCROLLINFO* lpsi)
        {
            if (!(Ctl(hWnd) is ScrollBarHost h)) return false;
            WF.ScrollBar b = h.Bar;
            lpsi->nMin = b.Minimum;
            lpsi->nMax = b.Maximum;
            lpsi->nPage = (uint)b.LargeChange;
            lpsi->nPos = lpsi->nTrackPos = b.Value;
            return true;
        }

        /// <summary>The messages the program sends that change what it reads back: WM_CLOSE closes the form,
        /// PBM_SETRANGE32 / PBM_SETPOS set a progress bar, DM_SETDEFID makes the button of the id the default one;
        /// WM_COMMAND, WM_HSCROLL / WM_VSCROLL go to the window's procedure.</summary>
        public static int GuiSendMessage(void* hWnd, uint msg, uint wParam, int lParam)
        {
            WF.Control c = Ctl(hWnd);
            if (c == null) return 0;
            switch (msg)
            {
                case WM_CLOSE:
                    if (c is WF.Form f) f.Close(); else c.Dispose();
                    return 0;
                case 0x0406:   // PBM_SETRANGE32
                    // Windows takes any signed range; a Forms bar starts at 0 at the least
                    if (c is WF.ProgressBar pb) { pb.Minimum = Math.Max(0, Math.Min((int)wParam, lParam)); pb.Maximum = Math.Max(pb.Minimum, Math.Max((int)wParam, lParam)); }
                    return 0;
                case 0x0402:   // PBM_SETPOS
                    if (c is WF.ProgressBar pp) { int old = pp.Value; pp.Value = Math.Max(pp.Minimum, Math.Min(pp.Maximum, (int)wParam)); return old; }
                    return 0;
                case 0x00B1:   // EM_SETSEL
                    if (c is WF.TextBoxBase t)
                    {
                        int start = (int)wParam < 0 ? 0 : Math.Min((int)wParam, t.TextLength);
                        int end = lParam < 0 ? t.TextLength : Math.Min(lParam, t.TextLength);
                        t.Select(start, Math.Max(0, end - start));
                    }
                    return 0;
                case 0x0111:   // WM_COMMAND
                case 0x0114:   // WM_HSCROLL
                case 0x0115:   // WM_VSCROLL
                    object[] aMsg = { WF.Message.Create((IntPtr)hWnd, (int)msg, (IntPtr)(long)wParam, (IntPtr)lParam) };
                    typeof(WF.Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, aMsg);
                    return (int)((WF.Message)aMsg[0]).Result;
                case 0x0401:   // DM_SETDEFID
                    if (c.FindForm() is WF.Form df)
                        foreach (WF.Control b in All(df))
                            if (b is WF.IButtonControl ib && b.Tag != null && (int)(XSharp.RT.Functions.IVarGet(b.Tag, "ControlID")) == (int)wParam) df.AcceptButton = ib;
                    return 1;
            }
            return 0;
        }

        private static IEnumerable<WF.Control> All(WF.Control p)
        {
            foreach (WF.Control c in p.Controls)
            {
                yield return c;
                foreach (WF.Control d in All(c)) yield return d;
            }
        }

        // ---- the modal message loop ----
        /// <summary>Handles the pending WinForms messages and gives an empty message; false when no form is left open.</summary>
        public static bool GetMessage(_winMSG* lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
        {
            WF.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            *lpMsg = default(_winMSG);
            return WF.Application.OpenForms.Count > 0;
        }
        public static bool IsDialogMessage(void* hDlg, _winMSG* lpMsg) => lpMsg->message == 0;
        public static bool TranslateMessage(_winMSG* lpMsg) => false;
        public static bool MessageBeep(uint uType) => true;
        public static void Sleep(uint dwMilliseconds) => System.Threading.Thread.Sleep((int)dwMilliseconds);
        public static uint SleepEx(uint dwMilliseconds, bool bAlertable) { System.Threading.Thread.Sleep((int)dwMilliseconds); return 0; }

        // ---- painting and printing on a DC ----
        public static void* BeginPaint(void* hWnd, _winPAINTSTRUCT* lpPaint)
        {
            void* hdc = GetDC(hWnd);
            lpPaint->hdc = hdc;
            GetClientRect(hWnd, &lpPaint->rcPaint);
            return hdc;
        }
        public static bool EndPaint(void* hWnd, _winPAINTSTRUCT* lpPaint) { ReleaseDC(hWnd, lpPaint->hdc); return true; }

        /// <summary>TRANSPARENT (1) or OPAQUE (2): whether text is drawn on the DC's background colour; returns the old mode.</summary>
        public static int SetBkMode(void* hDC, int mode)
        {
            var dc = DCOf(hDC);
            if (dc == null) return 0;
            int old = dc.BkMode; dc.BkMode = mode; return old;
        }

        /// <summary>Where TextOut puts its point: TA_LEFT/TA_RIGHT/TA_CENTER (0, 2, 6), TA_TOP/TA_BOTTOM/TA_BASELINE (0, 8, 24).</summary>
        public static uint SetTextAlign(void* hDC, uint align)
        {
            var dc = DCOf(hDC);
            if (dc == null) return 0xFFFFFFFF;
            uint old = dc.TextAlign; dc.TextAlign = align; return old;
        }

        public static uint SetTextColor(void* hDC, uint color)
        {
            var dc = DCOf(hDC);
            if (dc == null) return 0xFFFFFFFF;
            uint old = dc.TextColor; dc.TextColor = color; return old;
        }

        public static int SetPolyFillMode(void* hDC, int mode) => 1;

        /// <summary>Draws the text at the point in the DC's font and text colour, placed by its text alignment.</summary>
        public static bool TextOut(void* hDC, int x, int y, __Psz text, int count)
        {
            var dc = DCOf(hDC);
            SD.Graphics g = GdiObjects.GraphicsOf(dc);
            string s = text.ToString() ?? "";
            if (count >= 0 && count < s.Length) s = s.Substring(0, count);
            if (g == null || s.Length == 0) return true;
            SD.Font f = GdiObjects.FontOf(dc).Font;
            const WF.TextFormatFlags flags = WF.TextFormatFlags.NoPadding | WF.TextFormatFlags.NoPrefix | WF.TextFormatFlags.SingleLine;
            SD.Size sz = WF.TextRenderer.MeasureText(s, f, SD.Size.Empty, flags);
            if ((dc.TextAlign & 6) == 6) x -= sz.Width / 2;
            else if ((dc.TextAlign & 2) != 0) x -= sz.Width;
            if ((dc.TextAlign & 24) == 24) y -= (int)Math.Ceiling(f.Size * f.FontFamily.GetCellAscent(f.Style) / f.FontFamily.GetEmHeight(f.Style));
            else if ((dc.TextAlign & 8) != 0) y -= sz.Height;
            if (dc.BkMode == 2) using (var b = new SD.SolidBrush(GdiObjects.ColorOf(dc.BkColor))) g.FillRectangle(b, x, y, sz.Width, sz.Height);
            WF.TextRenderer.DrawText(g, s, f, new SD.Point(x, y), GdiObjects.ColorOf(dc.TextColor), flags);
            return true;
        }

        public static int FrameRect(void* hDC, _winRECT* r, void* hBrush)
        {
            SD.Graphics g = G(hDC);
            if (g != null && BrushColor(hBrush, out SD.Color c)) using (var p = new SD.Pen(c)) g.DrawRectangle(p, r->left, r->top, r->right - r->left - 1, r->bottom - r->top - 1);
            return 1;
        }

        /// <summary>The rectangle filled with the DC's brush and outlined with its pen.</summary>
        public static bool Rectangle(void* hDC, int left, int top, int right, int bottom)
        {
            var path = new SD.Drawing2D.GraphicsPath();
            path.AddRectangle(new SD.Rectangle(left, top, right - left - 1, bottom - top - 1));
            return FillAndFrame(hDC, path);
        }

        public static bool RoundRect(void* hDC, int left, int top, int right, int bottom, int width, int height)
        {
            int w = Math.Max(1, Math.Min(width, right - left - 1)), h = Math.Max(1, Math.Min(height, bottom - top - 1));
            var path = new SD.Drawing2D.GraphicsPath();
            path.AddArc(left, top, w, h, 180, 90);
            path.AddArc(right - 1 - w, top, w, h, 270, 90);
            path.AddArc(right - 1 - w, bottom - 1 - h, w, h, 0, 90);
            path.AddArc(left, bottom - 1 - h, w, h, 90, 90);
            path.CloseFigure();
            return FillAndFrame(hDC, path);
        }

        public static bool Polygon(void* hDC, _winPOINT* points, int count)
        {
            var pts = new SD.Point[Math.Max(0, count)];
            for (int i = 0; i < pts.Length; i++) pts[i] = new SD.Point(points[i].x, points[i].y);
            var path = new SD.Drawing2D.GraphicsPath();
            if (pts.Length > 1) path.AddPolygon(pts);
            return FillAndFrame(hDC, path);
        }

        private static bool FillAndFrame(void* hDC, SD.Drawing2D.GraphicsPath path)
        {
            var dc = DCOf(hDC);
            SD.Graphics g = GdiObjects.GraphicsOf(dc);
            using (path)
            {
                if (g == null) return dc != null;
                if (DCBrush(dc, out SD.Color c)) using (var b = new SD.SolidBrush(c)) g.FillPath(b, path);
                using (SD.Pen p = PenOf(dc)) if (p != null) g.DrawPath(p, path);
            }
            return true;
        }
        public static void* SelectPalette(void* hDC, void* hPal, bool bForceBackground) => null;
        public static uint RealizePalette(void* hDC) => 0;
        public static bool SetViewportExtEx(void* hDC, int x, int y, _winSIZE* old) => true;
        public static bool SetViewportOrgEx(void* hDC, int x, int y, _winPOINT* old) => true;
        public static bool SetWindowExtEx(void* hDC, int x, int y, _winSIZE* old) => true;
        public static int StartDoc(void* hDC, _winDOCINFO* di) => 1;
        public static int StartPage(void* hDC) => 1;
        public static int EndPage(void* hDC) => 1;
        public static int EndDoc(void* hDC) => 1;
        public static int AbortDoc(void* hDC) => 1;
        public static bool ClosePrinter(void* hPrinter) => true;
        /// <summary>No printer driver here: the settings stay as they are (IDOK).</summary>
        public static int DocumentProperties(void* hWnd, void* hPrinter, __Psz pDeviceName, _WINDEVMODE* pOut, _WINDEVMODE* pIn, uint fMode)
            => pOut == null && pIn == null && fMode == 0 ? sizeof(_WINDEVMODE) : 1;

        /// <summary>The size of the text in the DC's font.</summary>
        public static bool GetTextExtentPoint32(void* hDC, __Psz text, int count, _winSIZE* size)
        {
            string s = text.ToString() ?? "";
            if (count >= 0 && count < s.Length) s = s.Substring(0, count);
            SD.Font f = GdiObjects.FontOf(GdiObjects.Get((IntPtr)hDC) as GdiObjects.DC).Font;
            SD.Size sz = WF.TextRenderer.MeasureText(s, f, SD.Size.Empty, WF.TextFormatFlags.NoPadding | WF.TextFormatFlags.NoPrefix | WF.TextFormatFlags.SingleLine);
            size->cx = s.Length == 0 ? 0 : sz.Width;
            size->cy = sz.Height;
            return true;
        }

        // ---- bitmaps: the program's images are missing, so loaded bitmaps are blank ----
        public static void* LoadBitmap(void* hInstance, __Psz name) => (void*)GdiObjects.Add(new GdiObjects.BitmapObject { Width = 16, Height = 16, BitsPixel = 24 });
        public static void* LoadImage(void* hInstance, __Psz name, uint type, int cx, int cy, uint flags)
            => (void*)GdiObjects.Add(new GdiObjects.BitmapObject { Width = cx > 0 ? cx : 16, Height = cy > 0 ? cy : 16, BitsPixel = 24 });
        public static int GetDIBits(void* hDC, void* hBitmap, uint start, uint lines, void* bits, _WINBITMAPINFO* bi, uint usage)
        {
            if (GdiObjects.Get((IntPtr)hBitmap) is GdiObjects.BitmapObject b && bits == null)
            {
                bi->bmiHeader.biWidth = b.Width;
                bi->bmiHeader.biHeight = b.Height;
                bi->bmiHeader.biPlanes = 1;
                bi->bmiHeader.biBitCount = (ushort)b.BitsPixel;
                bi->bmiHeader.biSizeImage = (uint)(((b.Width * b.BitsPixel + 31) / 32) * 4 * b.Height);
            }
            return (int)lines;
        }

        // ---- memory ----
        public static void* GlobalAlloc(uint uFlags, uint dwBytes)
        {
            IntPtr p = Marshal.AllocHGlobal((int)Math.Max(1, dwBytes));
            if ((uFlags & 0x40) != 0) for (int i = 0; i < dwBytes; i++) ((byte*)p)[i] = 0;   // GMEM_ZEROINIT
            return (void*)p;
        }
        public static void* GlobalReAlloc(void* hMem, uint dwBytes, uint uFlags) => (void*)Marshal.ReAllocHGlobal((IntPtr)hMem, (IntPtr)Math.Max(1, dwBytes));
        public static void* GlobalFree(void* hMem) { Marshal.FreeHGlobal((IntPtr)hMem); return null; }

        // ---- files, folders, processes, time ----
        public static bool CreateDirectory(__Psz path, void* security)
        {
            string p = XSharp.Internal.PathMap.ToLocal(path.ToString());
            if (Directory.Exists(p)) return false;
            try { Directory.CreateDirectory(p); return true; } catch (IOException) { return false; } catch (UnauthorizedAccessException) { return false; }
        }
        public static bool RemoveDirectory(__Psz path)
        {
            try { Directory.Delete(XSharp.Internal.PathMap.ToLocal(path.ToString())); return true; }
            catch (IOException) { return false; } catch (UnauthorizedAccessException) { return false; }
        }
        public static bool SetFileAttributes(__Psz path, uint attributes)
        {
            string p = XSharp.Internal.PathMap.ToLocal(path.ToString());
            if (!File.Exists(p)) return false;
            File.SetAttributes(p, (attributes & 1) != 0 ? FileAttributes.ReadOnly : FileAttributes.Normal);
            return true;
        }

        /// <summary>Opens a file or address with the system's program for it (ShellExecute); &gt; 32 on success.</summary>
        public static int ShellExecute(void* hWnd, __Psz operation, __Psz file, __Psz parameters, __Psz directory, int showCmd)
        {
            try
            {
                string f = file.ToString() ?? "";
                if (!f.Contains("://")) f = XSharp.Internal.PathMap.ToLocal(f);
                var si = new System.Diagnostics.ProcessStartInfo(f, parameters.ToString() ?? "") { UseShellExecute = true };
                // Without the Windows shell, the desktop's opener (xdg-open) opens an address or a document.
                if (Path.DirectorySeparatorChar != '\\' && (f.Contains("://") || (File.Exists(f) && !f.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))))
                    si = new System.Diagnostics.ProcessStartInfo("xdg-open", "'" + f.Replace("'", "'\\''") + "'") { UseShellExecute = false };
                string d = directory.ToString();
                if (!string.IsNullOrEmpty(d)) si.WorkingDirectory = XSharp.Internal.PathMap.ToLocal(d);
                System.Diagnostics.Process.Start(si);
                return 42;
            }
            catch (Exception e) when (e is System.ComponentModel.Win32Exception || e is InvalidOperationException || e is FileNotFoundException)
            {
                return 2;   // ERROR_FILE_NOT_FOUND
            }
        }

        public static void GetStartupInfo(_WINSTARTUPINFO* lpStartupInfo) { *lpStartupInfo = default(_WINSTARTUPINFO); lpStartupInfo->cb = (uint)sizeof(_WINSTARTUPINFO); }

        /// <summary>Starts the command line's program; false when it cannot be started.</summary>
        public static bool CreateProcess(IntPtr lpApplicationName, __Psz lpCommandLine, void* lpProcessAttributes, void* lpThreadAttributes, bool bInheritHandles, uint dwCreationFlags, void* lpEnvironment, IntPtr lpCurrentDirectory, _WINSTARTUPINFO* lpStartupInfo, _WINPROCESS_INFORMATION* lpProcessInformation)
        {
            string cmd = (lpCommandLine.ToString() ?? "").Trim();
            string exe = cmd, args = "";
            if (cmd.StartsWith("\"")) { int q = cmd.IndexOf('"', 1); if (q > 0) { exe = cmd.Substring(1, q - 1); args = cmd.Substring(q + 1).Trim(); } }
            else { int sp = cmd.IndexOf(' '); if (sp > 0) { exe = cmd.Substring(0, sp); args = cmd.Substring(sp + 1); } }
            // As Windows does, a bare program name is looked for first in the folder the program was loaded from.
            string local = XSharp.Internal.PathMap.ToLocal(exe);
            string own = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.HasExtension(exe) ? exe : exe + ".exe");
            if (Path.GetFileName(exe) == exe && File.Exists(own)) local = own;
            // The arguments are parted as Windows parts them (quotes group, a backslash stays) and handed on one by one.
            if (Path.DirectorySeparatorChar != '\\') args = string.Join(" ", WinArgs(args).Select(a => "'" + a.Replace("'", "'\\''") + "'"));
            try
            {
                var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(local, args) { UseShellExecute = false, CreateNoWindow = (dwCreationFlags & 0x08000000) != 0 });
                if (p == null) return false;
                lpProcessInformation->hProcess = (void*)p.Handle;
                lpProcessInformation->dwProcessId = (uint)p.Id;
                processes[p.Handle] = p;
                return true;
            }
            catch (Exception e) when (e is System.ComponentModel.Win32Exception || e is InvalidOperationException || e is FileNotFoundException)
            {
                return false;
            }
        }

        private static readonly Dictionary<IntPtr, System.Diagnostics.Process> processes = new Dictionary<IntPtr, System.Diagnostics.Process>();

        /// <summary>Waits for a process CreateProcess started to end (INFINITE 0xFFFFFFFF): WAIT_OBJECT_0 0, WAIT_TIMEOUT 0x102.</summary>
        public static uint WaitForSingleObject(void* hHandle, uint dwMilliseconds)
        {
            if (!processes.TryGetValue((IntPtr)hHandle, out var p)) return 0xFFFFFFFF;   // WAIT_FAILED
            if (!p.WaitForExit(dwMilliseconds == 0xFFFFFFFF ? -1 : (int)Math.Min(dwMilliseconds, int.MaxValue))) return 0x102;
            processes.Remove((IntPtr)hHandle);
            return 0;
        }

        private static IEnumerable<string> WinArgs(string cLine)
        {
            var sb = new System.Text.StringBuilder();
            bool lQuoted = false, lArg = false;
            for (int i = 0; i < cLine.Length; i++)
            {
                char c = cLine[i];
                if (c == '\\' && i + 1 < cLine.Length && cLine[i + 1] == '"') { sb.Append('"'); i++; lArg = true; }
                else if (c == '"') { lQuoted = !lQuoted; lArg = true; }
                else if (char.IsWhiteSpace(c) && !lQuoted) { if (lArg) yield return sb.ToString(); sb.Clear(); lArg = false; }
                else { sb.Append(c); lArg = true; }
            }
            if (lArg) yield return sb.ToString();
        }

        /// <summary>The local time zone: Bias is the minutes to add to local time for UTC.</summary>
        public static uint GetTimeZoneInformation(_WINTIME_ZONE_INFORMATION* tz)
        {
            *tz = default(_WINTIME_ZONE_INFORMATION);
            TimeZoneInfo l = TimeZoneInfo.Local;
            tz->Bias = -(int)l.BaseUtcOffset.TotalMinutes;
            tz->DaylightBias = l.SupportsDaylightSavingTime ? -60 : 0;
            return l.IsDaylightSavingTime(DateTime.Now) ? 2u : (l.SupportsDaylightSavingTime ? 1u : 0u);
        }

        // ---- help files: opened with the system's viewer ----
        public static void* HTMLHelp(void* hWnd, __Psz file, int command, int data) { ShellExecute(hWnd, default(__Psz), file, default(__Psz), default(__Psz), 1); return null; }
        public static bool WinHelp(void* hWnd, __Psz file, uint command, uint data) => ShellExecute(hWnd, default(__Psz), file, default(__Psz), default(__Psz), 1) > 32;

    }
}
