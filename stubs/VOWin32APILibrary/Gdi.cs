// Stand-in for VOWin32APILibrary: the GDI objects behind the handles the program passes around.
// There is no Windows GDI on these machines, so fonts, brushes, pens, bitmaps and device contexts
// are kept here, each under a handle of its own, so that what the program measures (text metrics,
// text extents, bitmap sizes) is computed for real through System.Drawing. A DC of a window draws
// on the WinForms control behind the handle: while the control paints (Painting) on the Graphics
// of its paint event, else on a Graphics made for the control; memory DCs draw nothing.
using System;
using System.Collections.Generic;
using SD = System.Drawing;

namespace VOWin32APILibrary
{
    public static class GdiObjects
    {
        private static readonly Dictionary<long, object> table = new Dictionary<long, object>();
        private static long next = 0x10000;

        /// <summary>A device context: the objects selected into it and the window it belongs to.</summary>
        public class DC
        {
            public IntPtr hWnd;
            public IntPtr hFont;
            public IntPtr hBrush;
            public IntPtr hPen;
            public IntPtr hBitmap;
            public uint BkColor = 0xFFFFFF;
            public uint TextColor = 0;
            public int BkMode = 2;          // OPAQUE
            public uint TextAlign = 0;      // TA_LEFT | TA_TOP
            public int MapMode = 1;
            public SD.Point Pen;            // the current position (MoveToEx, LineTo)
            public SD.Graphics Graphics;
            public bool OwnsGraphics;
            public SD.Drawing2D.GraphicsState BaseState;
            public readonly Stack<SD.Drawing2D.GraphicsState> Saved = new Stack<SD.Drawing2D.GraphicsState>();
        }

        public class FontObject
        {
            public VO._winLOGFONT LogFont;
            public SD.Font Font;
        }

        public class BrushObject { public uint Color; public bool Hollow; }
        public class PenObject { public int Style; public int Width; public uint Color; }
        public class BitmapObject { public int Width; public int Height; public int BitsPixel; }

        public static IntPtr Add(object o)
        {
            lock (table)
            {
                long h = next;
                next += 4;
                table[h] = o;
                return new IntPtr(h);
            }
        }

        public static object Get(IntPtr h)
        {
            lock (table) return table.TryGetValue(h.ToInt64(), out object o) ? o : null;
        }

        public static bool Remove(IntPtr h)
        {
            lock (table) return table.Remove(h.ToInt64());
        }

        /// <summary>Makes a font object from a LOGFONT, with the System.Drawing font it stands for.</summary>
        public static unsafe FontObject MakeFont(VO._winLOGFONT lf)
        {
            string face = "";
            for (int i = 0; i < 32 && lf.lfFaceName[i] != 0; i++) face += (char)lf.lfFaceName[i];
            if (face.Length == 0) face = SD.SystemFonts.DefaultFont.Name;
            float px = Math.Abs(lf.lfHeight);
            if (px == 0) px = 13;
            var style = SD.FontStyle.Regular;
            if (lf.lfWeight >= 600) style |= SD.FontStyle.Bold;
            if (lf.lfItalic != 0) style |= SD.FontStyle.Italic;
            if (lf.lfUnderline != 0) style |= SD.FontStyle.Underline;
            if (lf.lfStrikeOut != 0) style |= SD.FontStyle.Strikeout;
            SD.Font f;
            try { f = new SD.Font(face, px, style, SD.GraphicsUnit.Pixel); }
            catch (ArgumentException) { f = new SD.Font(SD.SystemFonts.DefaultFont.FontFamily, px, style, SD.GraphicsUnit.Pixel); }
            return new FontObject { LogFont = lf, Font = f };
        }

        public static unsafe FontObject MakeFont(SD.Font f)
        {
            var lf = new VO._winLOGFONT();
            lf.lfHeight = -(int)Math.Round(f.SizeInPoints * 96 / 72);
            lf.lfWeight = f.Bold ? 700 : 400;
            lf.lfItalic = (byte)(f.Italic ? 1 : 0);
            lf.lfUnderline = (byte)(f.Underline ? 1 : 0);
            lf.lfStrikeOut = (byte)(f.Strikeout ? 1 : 0);
            lf.lfCharSet = 1;
            string name = f.Name;
            for (int i = 0; i < 31 && i < name.Length; i++) lf.lfFaceName[i] = (byte)name[i];
            return new FontObject { LogFont = lf, Font = new SD.Font(f.FontFamily, Math.Abs(lf.lfHeight), f.Style, SD.GraphicsUnit.Pixel) };
        }

        private static IntPtr defaultFont;

        /// <summary>The font a DC uses when none is selected: the system's default GUI font.</summary>
        public static IntPtr DefaultFont
        {
            get
            {
                if (defaultFont == IntPtr.Zero) defaultFont = Add(MakeFont(SD.SystemFonts.DefaultFont));
                return defaultFont;
            }
        }

        public static FontObject FontOf(DC dc) => Get(dc != null && dc.hFont != IntPtr.Zero ? dc.hFont : DefaultFont) as FontObject ?? (FontObject)Get(DefaultFont);

        private static readonly Dictionary<long, SD.Graphics> painting = new Dictionary<long, SD.Graphics>();

        /// <summary>While the result is not disposed, the DCs of the window draw on g (the Graphics of its paint event).</summary>
        public static IDisposable Painting(IntPtr hWnd, SD.Graphics g)
        {
            lock (table) painting[hWnd.ToInt64()] = g;
            return new PaintEnd(hWnd);
        }

        private sealed class PaintEnd : IDisposable
        {
            private readonly IntPtr hWnd;
            public PaintEnd(IntPtr h) { hWnd = h; }
            public void Dispose() { lock (table) painting.Remove(hWnd.ToInt64()); }
        }

        /// <summary>The Graphics a DC draws on: its window's paint Graphics, else one made for the window; null for memory DCs.</summary>
        public static SD.Graphics GraphicsOf(DC dc)
        {
            if (dc == null || dc.Graphics != null || dc.hWnd == IntPtr.Zero) return dc?.Graphics;
            SD.Graphics g;
            lock (table) painting.TryGetValue(dc.hWnd.ToInt64(), out g);
            if (g != null)
            {
                dc.Graphics = g;
                dc.BaseState = g.Save();
            }
            else if (System.Windows.Forms.Control.FromHandle(dc.hWnd) is System.Windows.Forms.Control c && !c.IsDisposed)
            {
                dc.Graphics = c.CreateGraphics();
                dc.OwnsGraphics = true;
            }
            return dc.Graphics;
        }

        /// <summary>Gives the DC's Graphics back: one made for it is disposed, a paint Graphics gets its state back.</summary>
        public static void Release(DC dc)
        {
            if (dc?.Graphics == null) return;
            if (dc.OwnsGraphics) dc.Graphics.Dispose();
            else dc.Graphics.Restore(dc.BaseState);
            dc.Graphics = null;
        }

        /// <summary>A COLORREF (0x00BBGGRR) as a colour.</summary>
        public static SD.Color ColorOf(uint rgb) => SD.Color.FromArgb((int)(rgb & 0xFF), (int)((rgb >> 8) & 0xFF), (int)((rgb >> 16) & 0xFF));

        private static SD.Graphics measure;
        /// <summary>A graphics surface to measure text on.</summary>
        public static SD.Graphics Measure
        {
            get
            {
                if (measure == null) measure = SD.Graphics.FromImage(new SD.Bitmap(1, 1));
                return measure;
            }
        }
    }
}
