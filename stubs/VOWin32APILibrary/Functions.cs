// Stand-in for VOWin32APILibrary: the Windows API functions and constants the program calls.
// There is no Windows API on these machines: messages, timers, clipboard and libraries are a plain
// stand-in (success or zero). What feeds the program's logic is computed for real: screen metrics
// and system colours (System.Windows.Forms / System.Drawing), window and client rectangles of the
// WinForms controls behind the handles, text metrics and extents of the fonts (see GdiObjects),
// file paths, key states and tick counts. Drawing on a DC draws on the WinForms control of its
// window through System.Drawing (see GdiObjects.GraphicsOf).
// A message posted (PostMessage) reaches the window's procedure after the messages waiting.
using System;
using System.IO;
using System.Runtime.InteropServices;
using VO;
using XSharp;
using SD = System.Drawing;
using WF = System.Windows.Forms;

namespace VOWin32APILibrary
{
    public static unsafe partial class Functions
    {
        public const int SB_LINEDOWN = 1;
        public const int WM_VSCROLL = 0x115;
        public const int SM_CXVSCROLL = 2;
        public const int COLOR_WINDOWTEXT = 8;
        public const int COLOR_HIGHLIGHTTEXT = 14;
        public const int COLOR_GRAYTEXT = 17;

        // ---- windows ----
        // A window made by CreateWindowEx keeps its handle for its life, as in Windows, though WinForms
        // gives its control a new one when it makes the parent's window again.
        private static readonly System.Collections.Generic.Dictionary<IntPtr, WF.Control> made = new System.Collections.Generic.Dictionary<IntPtr, WF.Control>();
        private static WF.Control Win(void* h) => h == null ? null : made.TryGetValue((IntPtr)h, out WF.Control c) ? c : WF.Control.FromHandle((IntPtr)h);

        /// <summary>
        /// Always null here, unlike Windows, where GetDesktopWindow returns the desktop window's
        /// handle.
        /// </summary>
        public static void* GetDesktopWindow() => null;
        public static void* GetFocus()
        {
            foreach (WF.Form f in WF.Application.OpenForms)
            {
                WF.Control c = f.ActiveControl ?? (f.Focused ? f : null);
                while (c is WF.ContainerControl cc && cc.ActiveControl != null) c = cc.ActiveControl;
                if (c != null && c.Focused) return (void*)c.Handle;
            }
            return null;
        }
        public static bool IsWindow(void* hWnd) => Win(hWnd) != null && !Win(hWnd).IsDisposed;
        public static bool IsChild(void* hParent, void* hWnd)
        {
            WF.Control p = Win(hParent), c = Win(hWnd);
            for (c = c?.Parent; c != null; c = c.Parent) if (c == p) return true;
            return false;
        }
        public static bool IsWindowVisible(void* hWnd) => Win(hWnd)?.Visible ?? false;

        public static bool GetClientRect(void* hWnd, _winRECT* r)
        {
            WF.Control c = Win(hWnd);
            // A null handle counts as the whole primary screen and gives true here, while Windows
            // fails GetClientRect for a null window; GetWindowRect below does the same.
            var s = c != null ? c.ClientSize : (hWnd == null ? WF.Screen.PrimaryScreen.Bounds.Size : SD.Size.Empty);
            r->left = 0; r->top = 0; r->right = s.Width; r->bottom = s.Height;
            return c != null || hWnd == null;
        }
        public static bool GetWindowRect(void* hWnd, _winRECT* r)
        {
            WF.Control c = Win(hWnd);
            SD.Rectangle b = c == null ? (hWnd == null ? WF.Screen.PrimaryScreen.Bounds : SD.Rectangle.Empty)
                : (c.Parent == null ? c.Bounds : c.Parent.RectangleToScreen(c.Bounds));
            r->left = b.Left; r->top = b.Top; r->right = b.Right; r->bottom = b.Bottom;
            return c != null || hWnd == null;
        }
        public static bool ClientToScreen(void* hWnd, _winPOINT* p)
        {
            WF.Control c = Win(hWnd);
            if (c == null) return hWnd == null;
            var q = c.PointToScreen(new SD.Point(p->x, p->y));
            p->x = q.X; p->y = q.Y;
            return true;
        }
        public static bool ScreenToClient(void* hWnd, _winPOINT* p)
        {
            WF.Control c = Win(hWnd);
            if (c == null) return hWnd == null;
            var q = c.PointToClient(new SD.Point(p->x, p->y));
            p->x = q.X; p->y = q.Y;
            return true;
        }
        public static int MapWindowPoints(void* hFrom, void* hTo, _winPOINT* p, uint n)
        {
            for (uint i = 0; i < n; i++)
            {
                ClientToScreen(hFrom, p + i);
                ScreenToClient(hTo, p + i);
            }
            // Always 0 here, unlike Windows, where the result packs the horizontal offset added to
            // each point in its low word and the vertical offset in its high word.
            return 0;
        }
        public static bool GetCursorPos(_winPOINT* p)
        {
            var q = WF.Cursor.Position;
            p->x = q.X; p->y = q.Y;
            return true;
        }
        public static bool SetWindowPos(void* hWnd, void* hAfter, int x, int y, int cx, int cy, uint flags)
        {
            WF.Control c = Win(hWnd);
            if (c == null) return false;
            if ((flags & 0x2) == 0) c.Location = new SD.Point(x, y);     // SWP_NOMOVE
            if ((flags & 0x1) == 0) c.Size = new SD.Size(cx, cy);         // SWP_NOSIZE
            if ((flags & 0x40) != 0) c.Visible = true;                    // SWP_SHOWWINDOW
            if ((flags & 0x80) != 0) c.Visible = false;                   // SWP_HIDEWINDOW
            // Only a null hAfter (HWND_TOP) changes the z-order here; Windows also places the
            // window behind another window, at the bottom or topmost, which this stub ignores.
            if ((flags & 0x4) == 0 && hAfter == null) c.BringToFront();   // HWND_TOP unless SWP_NOZORDER
            return true;
        }
        public static bool SetWindowPos(void* hWnd, int hAfter, int x, int y, int cx, int cy, uint flags) => SetWindowPos(hWnd, (void*)hAfter, x, y, cx, cy, flags);
        public static bool ShowWindow(void* hWnd, int nCmdShow)
        {
            WF.Control c = Win(hWnd);
            if (c == null) return false;
            bool was = c.Visible;
            c.Visible = nCmdShow != 0;
            return was;
        }
        public static void* SetParent(void* hWnd, void* hParent)
        {
            WF.Control c = Win(hWnd), p = Win(hParent);
            if (c == null) return null;
            void* old = c.Parent == null ? null : (void*)c.Parent.Handle;
            // A null parent leaves the control where it is here, while Windows makes the desktop
            // the new parent.
            if (p != null) p.Controls.Add(c);
            return old;
        }
        public static bool InvalidateRect(void* hWnd, _winRECT* r, bool erase)
        {
            WF.Control c = Win(hWnd);
            if (c == null) return false;
            if (r == null) c.Invalidate(); else c.Invalidate(new SD.Rectangle(r->left, r->top, r->right - r->left, r->bottom - r->top));
            return true;
        }
        /// <summary>
        /// The rectangle, region and flags are ignored, so the whole window is invalidated every
        /// time.
        /// </summary>
        public static bool RedrawWindow(void* hWnd, _winRECT* r, void* hRgn, uint flags) { Win(hWnd)?.Invalidate(); return true; }
        public static bool UpdateWindow(void* hWnd) { Win(hWnd)?.Update(); return true; }
        /// <summary>
        /// Always false here, unlike Windows, which reports whether the window has an update
        /// region.
        /// </summary>
        public static bool GetUpdateRect(void* hWnd, _winRECT* r, bool erase) => false;
        public static bool DestroyWindow(void* hWnd)
        {
            WF.Control c = Win(hWnd);
            if (c == null) return false;
            c.Dispose();
            return true;
        }
        static WF.Control captured;
        public static void* SetCapture(void* hWnd)
        {
            WF.Control c = Win(hWnd);
            if (c != null) c.Capture = true;
            captured = c;
            // Always null here, while Windows returns the window that had the mouse capture
            // before.
            return null;
        }
        public static bool ReleaseCapture()
        {
            if (captured != null && !captured.IsDisposed) captured.Capture = false;
            captured = null;
            return true;
        }

        // ---- messages and timers ----
        public static int SendMessage(void* hWnd, uint msg, uint wParam, int lParam) => GuiSendMessage(hWnd, msg, wParam, lParam);
        public static int SendMessage(void* hWnd, uint msg, uint wParam, void* lParam) => GuiSendMessage(hWnd, msg, wParam, (int)(long)lParam);
        /// <summary>The message goes to the window's procedure after the messages waiting (BeginInvoke).</summary>
        public static bool PostMessage(void* hWnd, uint msg, uint wParam, int lParam)
        {
            WF.Control c = Win(hWnd);
            if (c == null || c.IsDisposed) return false;
            var m = WF.Message.Create((IntPtr)hWnd, (int)msg, (IntPtr)(long)wParam, (IntPtr)lParam);
            c.BeginInvoke((Action)(() => { if (!c.IsDisposed) typeof(WF.Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { m }); }));
            return true;
        }
        /// <summary>
        /// No message ever waits here, so every message loop built on PeekMessage and
        /// DispatchMessage finds nothing.
        /// </summary>
        public static bool PeekMessage(_winMSG* msg, int hWnd, uint min, uint max, uint remove) => false;
        public static bool PeekMessage(_winMSG* msg, void* hWnd, uint min, uint max, uint remove) => false;
        public static int DispatchMessage(_winMSG* msg) => 0;
        /// <summary>
        /// No timer is started and no WM_TIMER ever arrives, unlike Windows; the id comes back only
        /// so that callers see success.
        /// </summary>
        public static uint SetTimer(void* hWnd, uint id, uint elapse, void* proc) => id;
        public static bool KillTimer(void* hWnd, uint id) => true;
        public static uint MAKEWPARAM(ushort low, ushort high) => (uint)(low | (high << 16));
        public static uint GetTickCount() => (uint)Environment.TickCount;

        /// <summary>The state of a key from the WinForms keyboard state (high bit set while down).</summary>
        public static short GetKeyState(int nVirtKey)
        {
            WF.Keys m = WF.Control.ModifierKeys;
            // Only Shift, Ctrl, Alt and the left and right mouse buttons are read; every other key
            // reads as up, and the low toggle bit is never set, unlike Windows.
            bool down = (nVirtKey == 16 && (m & WF.Keys.Shift) != 0) || (nVirtKey == 17 && (m & WF.Keys.Control) != 0) || (nVirtKey == 18 && (m & WF.Keys.Alt) != 0);
            if (nVirtKey == 1) down = (WF.Control.MouseButtons & WF.MouseButtons.Left) != 0;
            if (nVirtKey == 2) down = (WF.Control.MouseButtons & WF.MouseButtons.Right) != 0;
            return down ? unchecked((short)0x8000) : (short)0;
        }

        // ---- system metrics and colours ----
        public static int GetSystemMetrics(int nIndex)
        {
            switch (nIndex)
            {
                case 0: return WF.SystemInformation.PrimaryMonitorSize.Width;          // SM_CXSCREEN
                case 1: return WF.SystemInformation.PrimaryMonitorSize.Height;         // SM_CYSCREEN
                case 2: return WF.SystemInformation.VerticalScrollBarWidth;            // SM_CXVSCROLL
                case 3: return WF.SystemInformation.HorizontalScrollBarHeight;         // SM_CYHSCROLL
                case 4: return WF.SystemInformation.CaptionHeight;                     // SM_CYCAPTION
                case 5: return WF.SystemInformation.BorderSize.Width;                  // SM_CXBORDER
                case 6: return WF.SystemInformation.BorderSize.Height;                 // SM_CYBORDER
                case 7: return WF.SystemInformation.FixedFrameBorderSize.Width;        // SM_CXDLGFRAME
                case 8: return WF.SystemInformation.FixedFrameBorderSize.Height;       // SM_CYDLGFRAME
                case 9: return WF.SystemInformation.VerticalScrollBarThumbHeight;      // SM_CYVTHUMB
                case 10: return WF.SystemInformation.HorizontalScrollBarThumbWidth;    // SM_CXHTHUMB
                case 11: return WF.SystemInformation.IconSize.Width;                   // SM_CXICON
                case 12: return WF.SystemInformation.IconSize.Height;                  // SM_CYICON
                case 13: return WF.SystemInformation.CursorSize.Width;                 // SM_CXCURSOR
                case 14: return WF.SystemInformation.CursorSize.Height;                // SM_CYCURSOR
                case 15: return WF.SystemInformation.MenuHeight;                       // SM_CYMENU
                case 16: return WF.SystemInformation.WorkingArea.Width;                // SM_CXFULLSCREEN
                case 17: return WF.SystemInformation.WorkingArea.Height;               // SM_CYFULLSCREEN
                case 20: return WF.SystemInformation.VerticalScrollBarArrowHeight;     // SM_CYVSCROLL
                case 21: return WF.SystemInformation.HorizontalScrollBarArrowWidth;    // SM_CXHSCROLL
                case 32: return WF.SystemInformation.FrameBorderSize.Width;            // SM_CXFRAME
                case 33: return WF.SystemInformation.FrameBorderSize.Height;           // SM_CYFRAME
                case 36: return WF.SystemInformation.DoubleClickSize.Width;            // SM_CXDOUBLECLK
                case 37: return WF.SystemInformation.DoubleClickSize.Height;           // SM_CYDOUBLECLK
                case 45: return WF.SystemInformation.Border3DSize.Width;               // SM_CXEDGE
                case 46: return WF.SystemInformation.Border3DSize.Height;              // SM_CYEDGE
                case 49: return WF.SystemInformation.SmallIconSize.Width;              // SM_CXSMICON
                case 50: return WF.SystemInformation.SmallIconSize.Height;             // SM_CYSMICON
                case 68: return WF.SystemInformation.DragSize.Width;                   // SM_CXDRAG
                case 69: return WF.SystemInformation.DragSize.Height;                  // SM_CYDRAG
                case 78: return WF.SystemInformation.VirtualScreen.Width;              // SM_CXVIRTUALSCREEN
                case 79: return WF.SystemInformation.VirtualScreen.Height;             // SM_CYVIRTUALSCREEN
                case 80: return WF.SystemInformation.MonitorCount;                     // SM_CMONITORS
            }
            // Any index not listed gives 0 here, while Windows has values for many more.
            return 0;
        }

        private static readonly SD.KnownColor[] sysColors =
        {
            SD.KnownColor.ScrollBar, SD.KnownColor.Desktop, SD.KnownColor.ActiveCaption, SD.KnownColor.InactiveCaption,
            SD.KnownColor.Menu, SD.KnownColor.Window, SD.KnownColor.WindowFrame, SD.KnownColor.MenuText,
            SD.KnownColor.WindowText, SD.KnownColor.ActiveCaptionText, SD.KnownColor.ActiveBorder, SD.KnownColor.InactiveBorder,
            SD.KnownColor.AppWorkspace, SD.KnownColor.Highlight, SD.KnownColor.HighlightText, SD.KnownColor.Control,
            SD.KnownColor.ControlDark, SD.KnownColor.GrayText, SD.KnownColor.ControlText, SD.KnownColor.InactiveCaptionText,
            SD.KnownColor.ControlLightLight, SD.KnownColor.ControlDarkDark, SD.KnownColor.ControlLight, SD.KnownColor.InfoText,
            SD.KnownColor.Info, SD.KnownColor.Control, SD.KnownColor.HotTrack, SD.KnownColor.GradientActiveCaption,
            SD.KnownColor.GradientInactiveCaption, SD.KnownColor.MenuHighlight, SD.KnownColor.MenuBar
        };

        /// <summary>A system colour as a COLORREF (0x00BBGGRR).</summary>
        public static uint GetSysColor(int nIndex)
        {
            if (nIndex < 0 || nIndex >= sysColors.Length) return 0;
            SD.Color c = SD.Color.FromKnownColor(sysColors[nIndex]);
            return (uint)(c.R | (c.G << 8) | (c.B << 16));
        }
        /// <summary>
        /// Each call adds a new brush object, whereas Windows hands out one shared system brush per
        /// colour.
        /// </summary>
        public static void* GetSysColorBrush(int nIndex) => (void*)GdiObjects.Add(new GdiObjects.BrushObject { Color = GetSysColor(nIndex) });
        public static byte GetRValue(uint rgb) => (byte)(rgb & 0xFF);
        public static byte GetGValue(uint rgb) => (byte)((rgb >> 8) & 0xFF);
        public static byte GetBValue(uint rgb) => (byte)((rgb >> 16) & 0xFF);

        // ---- GDI: device contexts and objects ----
        public static void* GetDC(void* hWnd) => (void*)GdiObjects.Add(new GdiObjects.DC { hWnd = (IntPtr)hWnd });
        public static void* GetWindowDC(void* hWnd) => GetDC(hWnd);
        public static int ReleaseDC(void* hWnd, void* hDC)
        {
            GdiObjects.Release(DCOf(hDC));
            return GdiObjects.Remove((IntPtr)hDC) ? 1 : 0;
        }
        /// <summary>
        /// The DC passed in is ignored; the new DC has no window and no bitmap.
        /// </summary>
        public static void* CreateCompatibleDC(void* hDC) => (void*)GdiObjects.Add(new GdiObjects.DC());
        public static bool DeleteDC(void* hDC) => ReleaseDC(null, hDC) == 1;

        /// <summary>Keeps the clip of the DC's drawing; returns the number of saved states.</summary>
        public static int SaveDC(void* hDC)
        {
            var dc = DCOf(hDC);
            SD.Graphics g = GdiObjects.GraphicsOf(dc);
            if (g == null) return 1;
            dc.Saved.Push(g.Save());
            return dc.Saved.Count;
        }

        /// <summary>Goes back to a saved state: -1 the last one, n the one SaveDC numbered n.</summary>
        public static bool RestoreDC(void* hDC, int n)
        {
            var dc = DCOf(hDC);
            // Only the System.Drawing state (clip and transform) is kept; Windows also restores
            // the selected objects, colours and modes. An unknown state gives true here, while
            // Windows returns false.
            if (dc == null || dc.Graphics == null || dc.Saved.Count == 0) return true;
            int keep = n < 0 ? Math.Max(0, dc.Saved.Count + n) : Math.Max(0, n - 1);
            SD.Drawing2D.GraphicsState st = null;
            while (dc.Saved.Count > keep) st = dc.Saved.Pop();
            if (st != null) dc.Graphics.Restore(st);
            return true;
        }
        public static int SetMapMode(void* hDC, int mode)
        {
            var dc = GdiObjects.Get((IntPtr)hDC) as GdiObjects.DC;
            if (dc == null) return 0;
            int old = dc.MapMode; dc.MapMode = mode; return old;
        }
        public static int GetMapMode(void* hDC) => (GdiObjects.Get((IntPtr)hDC) as GdiObjects.DC)?.MapMode ?? 0;
        /// <summary>
        /// The points are left as they are, whatever the mapping mode.
        /// </summary>
        public static bool DPtoLP(void* hDC, _winPOINT* p, int n) => true;
        public static uint SetBkColor(void* hDC, uint color)
        {
            var dc = GdiObjects.Get((IntPtr)hDC) as GdiObjects.DC;
            if (dc == null) return 0xFFFFFFFF;
            uint old = dc.BkColor; dc.BkColor = color; return old;
        }

        /// <summary>Stock objects: fonts (10 to 17) are the system's default font, brushes and pens of their colour.</summary>
        public static void* GetStockObject(int i)
        {
            // Every stock font index gives the same default font, so the fixed-pitch stock fonts
            // are not fixed-pitch here. Each call for a brush or pen makes a new object, and any
            // other index, 9 or 18 and up included, gives a pen.
            if (i >= 10 && i <= 17) return (void*)GdiObjects.DefaultFont;
            if (i >= 0 && i <= 5)
            {
                uint[] c = { 0xFFFFFF, 0xC0C0C0, 0x808080, 0x404040, 0x000000, 0xFFFFFF };
                return (void*)GdiObjects.Add(new GdiObjects.BrushObject { Color = c[i], Hollow = i == 5 });   // 5: NULL_BRUSH
            }
            return (void*)GdiObjects.Add(new GdiObjects.PenObject { Width = 1, Color = i == 6 ? 0xFFFFFFu : 0u, Style = i == 8 ? 5 : 0 });   // 8: NULL_PEN
        }

        /// <summary>Selects a font, brush, pen or bitmap into a DC and returns the one it replaces.</summary>
        public static void* SelectObject(void* hDC, void* hObject)
        {
            var dc = GdiObjects.Get((IntPtr)hDC) as GdiObjects.DC;
            object o = GdiObjects.Get((IntPtr)hObject);
            if (dc == null || o == null) return null;
            IntPtr old = IntPtr.Zero;
            switch (o)
            {
                case GdiObjects.FontObject _: old = dc.hFont; dc.hFont = (IntPtr)hObject; if (old == IntPtr.Zero) old = GdiObjects.DefaultFont; break;
                // A new DC starts with no brush, pen or bitmap here, so the first SelectObject of
                // each returns null, while Windows returns the DC's default object.
                case GdiObjects.BrushObject _: old = dc.hBrush; dc.hBrush = (IntPtr)hObject; break;
                case GdiObjects.PenObject _: old = dc.hPen; dc.hPen = (IntPtr)hObject; break;
                case GdiObjects.BitmapObject _: old = dc.hBitmap; dc.hBitmap = (IntPtr)hObject; break;
            }
            return (void*)old;
        }
        public static bool DeleteObject(void* hObject) => (IntPtr)hObject != GdiObjects.DefaultFont && GdiObjects.Remove((IntPtr)hObject);

        /// <summary>Fills a LOGFONT or BITMAP from the object behind the handle; returns the bytes written.</summary>
        public static int GetObject(void* hObject, int size, void* buffer)
        {
            object o = GdiObjects.Get((IntPtr)hObject);
            if (o is GdiObjects.FontObject f && size >= sizeof(_winLOGFONT))
            {
                *(_winLOGFONT*)buffer = f.LogFont;
                return sizeof(_winLOGFONT);
            }
            if (o is GdiObjects.BitmapObject b && size >= sizeof(_WINBITMAP))
            {
                var bm = new _WINBITMAP { bmWidth = b.Width, bmHeight = b.Height, bmPlanes = 1, bmBitsPixel = (ushort)b.BitsPixel, bmWidthBytes = ((b.Width * b.BitsPixel + 15) / 16) * 2 };
                *(_WINBITMAP*)buffer = bm;
                return sizeof(_WINBITMAP);
            }
            // Brushes, pens and every buffer too small give 0 here, where Windows would fill a
            // LOGBRUSH or LOGPEN.
            return 0;
        }

        public static void* CreateFontIndirect(_winLOGFONT* lf) => (void*)GdiObjects.Add(GdiObjects.MakeFont(*lf));
        public static void* CreatePen(int style, int width, uint color) => (void*)GdiObjects.Add(new GdiObjects.PenObject { Style = style, Width = width, Color = color });
        public static void* CreateSolidBrush(uint color) => (void*)GdiObjects.Add(new GdiObjects.BrushObject { Color = color });
        /// <summary>
        /// The pixel data is ignored; the bitmap keeps only its size and bit depth.
        /// </summary>
        public static void* CreateBitmap(int w, int h, uint planes, uint bits, void* data) => (void*)GdiObjects.Add(new GdiObjects.BitmapObject { Width = w, Height = h, BitsPixel = (int)(planes * bits) });
        public static void* CreateCompatibleBitmap(void* hDC, int w, int h) => (void*)GdiObjects.Add(new GdiObjects.BitmapObject { Width = w, Height = h, BitsPixel = 32 });

        /// <summary>The metrics of the font selected into the DC, measured through System.Drawing.</summary>
        public static bool GetTextMetrics(void* hDC, _WINTEXTMETRIC* tm)
        {
            // The first, last, default and break characters and the digitised aspect are fixed
            // values, not read from the font.
            GdiObjects.FontObject fo = GdiObjects.FontOf(GdiObjects.Get((IntPtr)hDC) as GdiObjects.DC);
            SD.Font f = fo.Font;
            SD.FontFamily ff = f.FontFamily;
            float em = ff.GetEmHeight(f.Style);
            float px = f.Size; // the font is kept in pixels
            int ascent = (int)Math.Ceiling(px * ff.GetCellAscent(f.Style) / em);
            int descent = (int)Math.Ceiling(px * ff.GetCellDescent(f.Style) / em);
            int height = ascent + descent;
            int line = (int)Math.Ceiling(px * ff.GetLineSpacing(f.Style) / em);
            SD.SizeF avg = GdiObjects.Measure.MeasureString("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ", f, SD.PointF.Empty, SD.StringFormat.GenericTypographic);
            SD.SizeF w = GdiObjects.Measure.MeasureString("W", f, SD.PointF.Empty, SD.StringFormat.GenericTypographic);
            *tm = new _WINTEXTMETRIC
            {
                tmHeight = height,
                tmAscent = ascent,
                tmDescent = descent,
                tmInternalLeading = Math.Max(0, height - (int)Math.Round(px)),
                tmExternalLeading = Math.Max(0, line - height),
                tmAveCharWidth = (int)Math.Round(avg.Width / 52),
                tmMaxCharWidth = (int)Math.Ceiling(w.Width),
                tmWeight = fo.LogFont.lfWeight == 0 ? 400 : fo.LogFont.lfWeight,
                tmItalic = fo.LogFont.lfItalic,
                tmUnderlined = fo.LogFont.lfUnderline,
                tmStruckOut = fo.LogFont.lfStrikeOut,
                tmPitchAndFamily = fo.LogFont.lfPitchAndFamily,
                tmCharSet = fo.LogFont.lfCharSet,
                tmFirstChar = 32, tmLastChar = 255, tmDefaultChar = 31, tmBreakChar = 32,
                tmDigitizedAspectX = 96, tmDigitizedAspectY = 96
            };
            return true;
        }

        /// <summary>
        /// Draws the text in the rectangle in the DC's font, colour and background mode (DT_CENTER,
        /// DT_RIGHT, DT_VCENTER, DT_BOTTOM, DT_WORDBREAK, DT_SINGLELINE, DT_END_ELLIPSIS); with
        /// DT_CALCRECT (0x400) it only measures the text and sets the rectangle's right and bottom,
        /// wrapping at its width with DT_WORDBREAK (0x10). Returns the height of the text.
        /// </summary>
        public static int DrawText(void* hDC, __Psz text, int count, _winRECT* r, uint format)
        {
            string s = text.ToString();
            if (count >= 0 && count < s.Length) s = s.Substring(0, count);
            // A single & is dropped but nothing is underlined, unlike Windows, which underlines
            // the character after it.
            if ((format & 0x800) == 0) s = s.Replace("&&", "\u0001").Replace("&", "").Replace("\u0001", "&"); // DT_NOPREFIX off: & marks a mnemonic
            var dc = DCOf(hDC);
            SD.Font f = GdiObjects.FontOf(dc).Font;
            var flags = WF.TextFormatFlags.NoPadding | WF.TextFormatFlags.NoPrefix;
            if ((format & 0x40) != 0) flags |= WF.TextFormatFlags.ExpandTabs;
            SD.Size size;
            if ((format & 0x10) != 0 && r->right > r->left)
                size = WF.TextRenderer.MeasureText(s, f, new SD.Size(r->right - r->left, int.MaxValue), flags | WF.TextFormatFlags.WordBreak);
            else
                size = WF.TextRenderer.MeasureText(s, f, SD.Size.Empty, flags | ((format & 0x20) != 0 ? WF.TextFormatFlags.SingleLine : 0));
            if (s.Length == 0) size = new SD.Size(0, size.Height);
            if ((format & 0x400) != 0)
            {
                r->right = r->left + size.Width;
                r->bottom = r->top + size.Height;
                return size.Height;
            }
            SD.Graphics g = GdiObjects.GraphicsOf(dc);
            if (g == null || s.Length == 0) return size.Height;
            if ((format & 0x1) != 0) flags |= WF.TextFormatFlags.HorizontalCenter;
            else if ((format & 0x2) != 0) flags |= WF.TextFormatFlags.Right;
            if ((format & 0x20) != 0)
            {
                flags |= WF.TextFormatFlags.SingleLine;
                if ((format & 0x4) != 0) flags |= WF.TextFormatFlags.VerticalCenter;
                else if ((format & 0x8) != 0) flags |= WF.TextFormatFlags.Bottom;
            }
            if ((format & 0x10) != 0) flags |= WF.TextFormatFlags.WordBreak;
            if ((format & 0x8000) != 0) flags |= WF.TextFormatFlags.EndEllipsis;
            if ((format & 0x100) != 0) flags |= WF.TextFormatFlags.NoClipping;
            var rc = Rect(r);
            // In OPAQUE mode the whole rectangle is filled with the background colour, not only
            // the cells of the text as in Windows.
            if (dc.BkMode == 2) using (var b = new SD.SolidBrush(GdiObjects.ColorOf(dc.BkColor))) g.FillRectangle(b, rc);
            WF.TextRenderer.DrawText(g, s, f, rc, GdiObjects.ColorOf(dc.TextColor), flags);
            return size.Height;
        }

        public static bool FillRect(void* hDC, _winRECT* r, void* hBrush)
        {
            SD.Graphics g = G(hDC);
            if (g != null && BrushColor(hBrush, out SD.Color c)) using (var b = new SD.SolidBrush(c)) g.FillRectangle(b, Rect(r));
            return true;
        }

        /// <summary>The edges (EDGE_RAISED, EDGE_SUNKEN ... : the values of Border3DStyle) on the sides BF_LEFT ... (those of Border3DSide).</summary>
        public static bool DrawEdge(void* hDC, _winRECT* r, uint edge, uint flags)
        {
            SD.Graphics g = G(hDC);
            // BF_ADJUST and the other higher flags are masked off, so the rectangle is never
            // shrunk by the edge as Windows does.
            if (g != null) WF.ControlPaint.DrawBorder3D(g, Rect(r), (WF.Border3DStyle)edge, (WF.Border3DSide)(flags & 0x80F));
            return true;
        }

        public static bool DrawFocusRect(void* hDC, _winRECT* r)
        {
            SD.Graphics g = G(hDC);
            if (g != null) WF.ControlPaint.DrawFocusRectangle(g, Rect(r));
            return true;
        }

        /// <summary>Buttons (DFC_BUTTON): check box, radio button or push button in their state (DFCS_CHECKED, DFCS_PUSHED, DFCS_INACTIVE).</summary>
        public static bool DrawFrameControl(void* hDC, _winRECT* r, uint type, uint state)
        {
            SD.Graphics g = G(hDC);
            // Only DFC_BUTTON (4) draws anything; captions, menus and scroll bars draw nothing
            // here.
            if (g == null || type != 4) return true;
            var bs = WF.ButtonState.Normal;
            if ((state & 0x400) != 0) bs |= WF.ButtonState.Checked;
            if ((state & 0x200) != 0) bs |= WF.ButtonState.Pushed;
            if ((state & 0x100) != 0) bs |= WF.ButtonState.Inactive;
            if ((state & 0x4000) != 0) bs |= WF.ButtonState.Flat;
            switch (state & 0x1F)
            {
                // The radio image and radio mask styles (1 and 2) are drawn as check boxes here,
                // not as radio buttons as in Windows.
                case 0x0: case 0x1: case 0x2: case 0x8: WF.ControlPaint.DrawCheckBox(g, Rect(r), bs); break;
                case 0x4: WF.ControlPaint.DrawRadioButton(g, Rect(r), bs); break;
                case 0x10: WF.ControlPaint.DrawButton(g, Rect(r), bs); break;
            }
            return true;
        }

        public static bool MoveToEx(void* hDC, int x, int y, _winPOINT* old)
        {
            var dc = DCOf(hDC);
            if (dc == null) return false;
            if (old != null) { old->x = dc.Pen.X; old->y = dc.Pen.Y; }
            dc.Pen = new SD.Point(x, y);
            return true;
        }

        public static bool LineTo(void* hDC, int x, int y)
        {
            var dc = DCOf(hDC);
            if (dc == null) return false;
            SD.Graphics g = GdiObjects.GraphicsOf(dc);
            // DrawLine paints the end point too, where LineTo in Windows stops one pixel short of
            // it.
            if (g != null) using (SD.Pen p = PenOf(dc)) if (p != null) g.DrawLine(p, dc.Pen, new SD.Point(x, y));
            dc.Pen = new SD.Point(x, y);
            return true;
        }

        public static uint SetPixel(void* hDC, int x, int y, uint color)
        {
            SD.Graphics g = G(hDC);
            // The colour passed in is returned even when nothing was drawn, while Windows returns
            // the colour actually set, or -1 on failure.
            if (g != null) using (var b = new SD.SolidBrush(GdiObjects.ColorOf(color))) g.FillRectangle(b, x, y, 1, 1);
            return color;
        }

        public static int IntersectClipRect(void* hDC, int l, int t, int r, int b)
        {
            SD.Graphics g = G(hDC);
            if (g != null) g.IntersectClip(new SD.Rectangle(l, t, r - l, b - t));
            // Always SIMPLEREGION (2), whatever clip results.
            return 2;
        }

        /// <summary>Copies from a memory DC: the program's bitmaps are missing (blank), so nothing is copied.</summary>
        public static bool BitBlt(void* hDC, int x, int y, int w, int h, void* hSrc, int xs, int ys, uint rop) => true;
        public static bool StretchBlt(void* hDC, int x, int y, int w, int h, void* hSrc, int xs, int ys, int ws, int hs, uint rop) => true;

        // ---- drawing helpers ----
        private static GdiObjects.DC DCOf(void* hDC) => GdiObjects.Get((IntPtr)hDC) as GdiObjects.DC;
        private static SD.Graphics G(void* hDC) => GdiObjects.GraphicsOf(DCOf(hDC));
        private static SD.Rectangle Rect(_winRECT* r) => new SD.Rectangle(r->left, r->top, r->right - r->left, r->bottom - r->top);

        /// <summary>The colour of a brush: a brush object, or a system colour index + 1; false for a hollow brush.</summary>
        private static bool BrushColor(void* hBrush, out SD.Color c)
        {
            long h = (long)hBrush;
            if (h > 0 && h <= 31) { c = GdiObjects.ColorOf(GetSysColor((int)h - 1)); return true; }
            var o = GdiObjects.Get((IntPtr)hBrush) as GdiObjects.BrushObject;
            c = o == null ? SD.Color.Empty : GdiObjects.ColorOf(o.Color);
            return o != null && !o.Hollow;
        }

        /// <summary>The brush selected into a DC (white when none is); false for a hollow brush.</summary>
        private static bool DCBrush(GdiObjects.DC dc, out SD.Color c)
        {
            if (dc.hBrush == IntPtr.Zero) { c = SD.Color.White; return true; }
            return BrushColor((void*)dc.hBrush, out c);
        }

        /// <summary>The pen selected into a DC (black, one pixel when none is); null for PS_NULL.</summary>
        private static SD.Pen PenOf(GdiObjects.DC dc)
        {
            var p = GdiObjects.Get(dc.hPen) as GdiObjects.PenObject;
            if (p == null) return new SD.Pen(SD.Color.Black, 1);
            if (p.Style == 5) return null;
            var pen = new SD.Pen(GdiObjects.ColorOf(p.Color), Math.Max(1, p.Width));
            if (p.Style == 6) pen.Alignment = SD.Drawing2D.PenAlignment.Inset;   // PS_INSIDEFRAME
            else if (p.Style >= 1 && p.Style <= 4) pen.DashStyle = (SD.Drawing2D.DashStyle)p.Style;
            return pen;
        }

        // ---- rectangles ----
        public static bool SetRect(_winRECT* r, int left, int top, int right, int bottom)
        {
            r->left = left; r->top = top; r->right = right; r->bottom = bottom;
            return true;
        }
        public static bool CopyRect(_winRECT* dst, _winRECT* src)
        {
            *dst = *src;
            return true;
        }

        // ---- scroll bars ----
        public static bool GetScrollRange(void* hWnd, int bar, int* min, int* max)
        {
            *min = 0; *max = 0;
            // Every window reports an empty range and false here.
            return false;
        }

        // ---- clipboard and global memory ----
        public static bool OpenClipboard(void* hWnd) => false;
        public static bool CloseClipboard() => true;
        public static bool IsClipboardFormatAvailable(uint format) => false;
        public static void* GetClipboardData(uint format) => null;
        public static void* GlobalLock(void* h) => h;
        public static bool GlobalUnlock(void* h) => true;
        public static uint GlobalSize(void* h) => 0;
        /// <summary>
        /// Every name gives the same atom here, while Windows gives a distinct atom to each
        /// distinct name.
        /// </summary>
        public static ushort GlobalAddAtom(__Psz name) => 0xC001;
        public static ushort GlobalAddAtom(string name) => 0xC001;

        // ---- libraries: no native libraries are loaded here ----
        public static void* LoadLibrary(__Psz name) => null;
        public static void* LoadLibrary(IntPtr name) => null;
        public static void* GetModuleHandle(__Psz name) => null;
        public static void* GetProcAddress(void* hModule, __Psz name) => null;
        public static void* GetProcAddress(void* hModule, IntPtr name) => null;
        public static bool FreeLibrary(void* hModule) => true;

        // ---- system ----
        /// <summary>The running system's version (the platform id is 2, Windows NT).</summary>
        public static bool GetVersionEx(_WINOSVERSIONINFO* info)
        {
            Version v = Environment.OSVersion.Version;
            info->dwMajorVersion = (uint)Math.Max(0, v.Major);
            info->dwMinorVersion = (uint)Math.Max(0, v.Minor);
            info->dwBuildNumber = (uint)Math.Max(0, v.Build);
            // The platform id is 2 on any system, and no other field of the structure is written.
            info->dwPlatformId = 2;
            return true;
        }
        /// <summary>The user's language from the current culture.</summary>
        public static ushort GetUserDefaultLangID() => (ushort)System.Globalization.CultureInfo.CurrentCulture.LCID;
        public static ushort PRIMARYLANGID(ushort langId) => (ushort)(langId & 0x3FF);

        /// <summary>The full path of a file name, written to the buffer; returns its length.</summary>
        public static uint GetFullPathName(__Psz fileName, uint bufferLength, __Psz buffer, void* filePart)
        {
            string full;
            try { full = Path.GetFullPath(fileName.ToString()); }
            catch (Exception) { return 0; }
            // filePart is never written here, while Windows points it at the file name inside the
            // buffer.
            if (full.Length + 1 > bufferLength || (IntPtr)buffer == IntPtr.Zero) return (uint)full.Length + 1;
            byte[] b = System.Text.Encoding.Default.GetBytes(full + "\0");
            Marshal.Copy(b, 0, (IntPtr)buffer, b.Length);
            return (uint)full.Length;
        }

        public static int MultiByteToWideChar(uint codePage, uint flags, IntPtr src, int srcLen, __Psz dst, int dstLen) => MultiByteToWideChar(codePage, flags, new __Psz(src), srcLen, dst, dstLen);

        /// <summary>Converts ANSI text to UTF-16 in the buffer; returns the characters written.</summary>
        public static int MultiByteToWideChar(uint codePage, uint flags, __Psz src, int srcLen, __Psz dst, int dstLen)
        {
            string s = src.ToString();
            if (srcLen >= 0 && srcLen < s.Length) s = s.Substring(0, srcLen);
            // The code page and flags are ignored. A length of -1 does not count the terminating
            // null here, unlike Windows. A buffer that is too small takes a cut-off copy, where
            // Windows would fail with 0.
            if ((IntPtr)dst == IntPtr.Zero || dstLen == 0) return s.Length;
            int n = Math.Min(s.Length, dstLen);
            Marshal.Copy(s.ToCharArray(), 0, (IntPtr)dst, n);
            return n;
        }
    }
}
