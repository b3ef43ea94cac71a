// Stand-in for VOGUIClasses: Font, Brush, Color, Point, Dimension, BoundingBox, Selection, Range,
// HotKey. A Font or Brush gets its handle from the GDI stand-in of VOWin32APILibrary, so that text
// measured in it is measured for real.
using System;
using XSharp;
using XSharp.Internal;
using VOWin32APILibrary;

namespace VO
{
    public partial class Point : GuiObject
    {
        public int X { get; set; }
        public int Y { get; set; }
        public Point() { }
        public Point(int x, int y) { X = x; Y = y; }
    }

    public partial class Dimension : GuiObject
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public Dimension() { }
        public Dimension(int width, int height) { Width = width; Height = height; }
    }

    public partial class BoundingBox : GuiObject
    {
        public int Left { get; set; }
        public int Bottom { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public BoundingBox() { }
        /// <summary>Origin and extent: a Point and a Dimension.</summary>
        public BoundingBox(__Usual oPoint, __Usual oDimension)
        {
            if (__Usual.ToObject(oPoint) is Point p) { Left = p.X; Bottom = p.Y; }
            if (__Usual.ToObject(oDimension) is Dimension d) { Width = d.Width; Height = d.Height; }
        }
        public int Right => Left + Width;
        public int Top => Bottom + Height;
        public Point Origin => new Point(Left, Bottom);
        public Dimension Size => new Dimension(Width, Height);
        public Point Extent => new Point(Right, Top);
    }

    /// <summary>A colour as a COLORREF (0x00BBGGRR).</summary>
    public partial class Color : GuiObject
    {
        protected uint dwColorRef;
        public Color() { }
        /// <summary>One argument: a COLORREF; three: red, green and blue.</summary>
        public Color(int colorRef) { dwColorRef = (uint)colorRef; }
        public Color(int red, int green, int blue) { dwColorRef = (uint)((red & 0xFF) | ((green & 0xFF) << 8) | ((blue & 0xFF) << 16)); }
        public virtual uint ColorRef { get => dwColorRef; set => dwColorRef = value; }
        public virtual int Red => (int)(dwColorRef & 0xFF);
        public virtual int Green => (int)((dwColorRef >> 8) & 0xFF);
        public virtual int Blue => (int)((dwColorRef >> 16) & 0xFF);
        public System.Drawing.Color WinFormsColor => System.Drawing.Color.FromArgb(Red, Green, Blue);

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args) => __Usual._NIL;
    }

    public unsafe partial class Brush : GuiObject
    {
        protected void* hBrush;
        protected Color oColor;
        public Brush() { }
        /// <summary>A solid brush of the colour.</summary>
        public Brush(Color color) { oColor = color; }
        /// <summary>xColor: a Color (other kinds of brush are drawn white).</summary>
        public Brush(__Usual xColor) { oColor = __Usual.ToObject(xColor) as Color; }

        /// <summary>The colour for the WinForms control behind a VO window or control.</summary>
        public System.Drawing.Color WinFormsColor => oColor?.WinFormsColor ?? System.Drawing.SystemColors.Control;

        [ClipperCallingConvention(new string[] { })]
        public virtual void* Handle(params __Usual[] args)
        {
            // This stub always makes a solid brush, white when no Color was given. VO's Brush also
            // makes hatched and pattern brushes and brushes from its brush constants.
            if (hBrush == null) hBrush = VOWin32APILibrary.Functions.CreateSolidBrush(oColor?.ColorRef ?? 0xFFFFFFu);
            return hBrush;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args)
        {
            if (hBrush != null) VOWin32APILibrary.Functions.DeleteObject(hBrush);
            hBrush = null;
            return __Usual._NIL;
        }
    }

    /// <summary>A font held as the values of a LOGFONT; Handle() makes the GDI font from them.</summary>
    public unsafe partial class Font : GuiObject
    {
        protected int lfHeight;
        protected int lfWidth;
        protected int lfEscapement;
        protected int lfOrientation;
        protected int lfWeight = 400;
        protected bool lfItalic;
        protected bool lfUnderline;
        protected bool lfStrikeOut;
        protected byte lfCharSet = 1;
        protected byte lfPitchAndFamily;
        protected string lfFaceName = "";
        protected int iPointSize;
        protected bool bFontChanged = true;
        protected void* hFont;

        public Font() { }

        /// <summary>kFontFamily, nPointSize, sTypeFace.</summary>
        [ClipperCallingConvention(new string[] { "kFontFamily", "nPointSize", "sTypeFace" })]
        public Font(params __Usual[] args)
        {
            int n = args == null ? 0 : args.Length;
            if (n >= 1 && XSharp.RT.Functions.IsNumeric(args[0])) lfPitchAndFamily = (byte)(int)args[0];
            if (n >= 2 && XSharp.RT.Functions.IsNumeric(args[1])) PointSize = (int)args[1];
            if (n >= 3 && XSharp.RT.Functions.IsString(args[2])) lfFaceName = (string)args[2];
        }

        public virtual int PointSize
        {
            get => iPointSize;
            // PointSize 12 gives lfHeight -16, because the stub always converts at 96 pixels per
            // inch.
            set { iPointSize = value; lfHeight = -(int)Math.Round(value * 96.0 / 72.0); bFontChanged = true; }
        }
        public virtual int __PointSize => iPointSize != 0 ? iPointSize : (int)Math.Round(Math.Abs(lfHeight) * 72.0 / 96.0);
        public virtual string __FontFaceName => lfFaceName;
        public virtual int __FontCharSet => lfCharSet;
        public virtual int __FontPitchAndFamily => lfPitchAndFamily;

        public virtual bool Bold { get => lfWeight >= 600; set { lfWeight = value ? 700 : 400; bFontChanged = true; } }
        public virtual bool Italic { get => lfItalic; set { lfItalic = value; bFontChanged = true; } }
        public virtual bool Underline { get => lfUnderline; set { lfUnderline = value; bFontChanged = true; } }
        public virtual bool Strikethru { get => lfStrikeOut; set { lfStrikeOut = value; bFontChanged = true; } }
        public virtual __Usual Escapement { get => lfEscapement; set { lfEscapement = (int)value; bFontChanged = true; } }
        public virtual __Usual Orientation { get => lfOrientation; set { lfOrientation = (int)value; bFontChanged = true; } }

        /// <summary>The font for the WinForms control behind a VO window or control.</summary>
        public System.Drawing.Font WinFormsFont
        {
            get
            {
                var style = (Bold ? System.Drawing.FontStyle.Bold : 0) | (Italic ? System.Drawing.FontStyle.Italic : 0) | (Underline ? System.Drawing.FontStyle.Underline : 0);
                float size = __PointSize > 0 ? __PointSize : 8.25f;
                return new System.Drawing.Font(lfFaceName.Length > 0 ? lfFaceName : "Microsoft Sans Serif", size, style);
            }
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual void* Handle(params __Usual[] args)
        {
            if (hFont == null || bFontChanged)
            {
                if (hFont != null) VOWin32APILibrary.Functions.DeleteObject(hFont);
                var lf = new _winLOGFONT
                {
                    lfHeight = lfHeight, lfWidth = lfWidth, lfEscapement = lfEscapement, lfOrientation = lfOrientation,
                    lfWeight = lfWeight, lfItalic = (byte)(lfItalic ? 1 : 0), lfUnderline = (byte)(lfUnderline ? 1 : 0),
                    lfStrikeOut = (byte)(lfStrikeOut ? 1 : 0), lfCharSet = lfCharSet, lfPitchAndFamily = lfPitchAndFamily
                };
                for (int i = 0; i < 31 && i < lfFaceName.Length; i++) lf.lfFaceName[i] = (byte)lfFaceName[i];
                hFont = VOWin32APILibrary.Functions.CreateFontIndirect(&lf);
                bFontChanged = false;
            }
            return hFont;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Destroy(params __Usual[] args)
        {
            if (hFont != null) VOWin32APILibrary.Functions.DeleteObject(hFont);
            hFont = null;
            return __Usual._NIL;
        }
    }

    /// <summary>A text selection: start and finish positions.</summary>
    public partial class Selection : GuiObject
    {
        public int Start { get; set; }
        public int Finish { get; set; }
        public Selection() { }
        public Selection(long start, long finish) { Start = (int)start; Finish = (int)finish; }
    }

    public partial class Range : GuiObject
    {
        public int Min { get; set; }
        public int Max { get; set; }
        public Range() { }
        public Range(int min, int max) { Min = min; Max = max; }
    }

    /// <summary>A key with its shift states.</summary>
    public partial class HotKey : GuiObject
    {
        protected int nKey;
        protected bool lAlt, lCtrl, lShift;
        public HotKey() { }
        public virtual int Key { get => nKey; set => nKey = value; }
        public virtual bool AltKey { get => lAlt; set => lAlt = value; }
        public virtual bool CtrlKey { get => lCtrl; set => lCtrl = value; }
        public virtual bool ShiftKey { get => lShift; set => lShift = value; }
    }
}
