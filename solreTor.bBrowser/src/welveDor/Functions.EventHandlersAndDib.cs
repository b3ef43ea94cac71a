// Added to mend compile gaps: functions and fields of welveDor (the bBrowser library's functions)
// that this part calls but does not hold, written from their callers. The native FabPaint image
// library and the uxtheme entry points are not on these machines (the DibGlobals and ThemeGlobals
// pointers stay null), so the bDIB and bvs functions do what the code does without them: nothing,
// returning null, 0 or false.
using System;
using System.Runtime.InteropServices;
using VO;
using XSharp;
using solreTor.bBrowser;

namespace welveDor
{
    public static unsafe partial class Functions
    {
        /// <summary>The cached ASCII table (see AsciiTable).</summary>
        internal static __Array AsciiTableCache;
        /// <summary>The cached Windows version number (0 until detected).</summary>
        internal static int iCachedOSVersionID;
        /// <summary>The AlphaBlend entry point: null until looked up, -1 when missing.</summary>
        internal static void* pAlphaBlendProc;

        /// <summary>A delegate of type T for a native function pointer.</summary>
        internal static T DelegateFromPointer<T>(IntPtr p) where T : class => Marshal.GetDelegateForFunctionPointer(p, typeof(T)) as T;

        public static uint bRGB(Color oColor) => oColor == null ? 0u : oColor.ColorRef;

        /// <summary>Replaces each occurrence of cSearch in cString; lCase true compares case-sensitively.</summary>
        public static string bStrTran(string cString, string cSearch, string cReplace, bool lCase)
        {
            if (string.IsNullOrEmpty(cString) || string.IsNullOrEmpty(cSearch)) return cString ?? "";
            if (lCase) return cString.Replace(cSearch, cReplace ?? "");
            var sb = new System.Text.StringBuilder();
            int i = 0;
            while (true)
            {
                int j = cString.IndexOf(cSearch, i, StringComparison.OrdinalIgnoreCase);
                if (j < 0) break;
                sb.Append(cString, i, j - i).Append(cReplace);
                i = j + cSearch.Length;
            }
            return sb.Append(cString, i, cString.Length - i).ToString();
        }

        /// <summary>
        /// A date shown through a date picture: "dd", "mm", "yyyy" and "yy" stand for the day, month
        /// and year, the other characters are kept.
        /// </summary>
        public static string bTransformDate(__Date dDate, string cFormat)
        {
            if (dDate.IsEmpty) return new string(' ', (cFormat ?? "").Length);
            string r = cFormat ?? "";
            r = ReplaceToken(r, "yyyy", dDate.Year.ToString("0000"));
            r = ReplaceToken(r, "yy", (dDate.Year % 100).ToString("00"));
            r = ReplaceToken(r, "mm", dDate.Month.ToString("00"));
            r = ReplaceToken(r, "dd", dDate.Day.ToString("00"));
            return r;
        }

        private static string ReplaceToken(string s, string token, string value)
        {
            int i = s.IndexOf(token, StringComparison.OrdinalIgnoreCase);
            return i < 0 ? s : s.Substring(0, i) + value + s.Substring(i + token.Length);
        }

        /// <summary>Is the text RTF (it starts with "{\rtf")?</summary>
        public static bool bIsRTFText(string cValue) => cValue != null && cValue.TrimStart().StartsWith("{\\rtf", StringComparison.OrdinalIgnoreCase);

        /// <summary>The size of an image value (an object with a Size access), else 0 by 0.</summary>
        public static Dimension bicoGetSize(__Usual uValue)
        {
            object o = __Usual.ToObject(uValue);
            if (o != null && XSharp.RT.Functions.IsAccess(o, "Size") && __Usual.ToObject(XSharp.RT.Functions.IVarGet(o, "Size")) is Dimension d)
                return d;
            return new Dimension(0, 0);
        }

        /// <summary>The colour spec aSpec with each element that aMerge sets (not NIL) taken from aMerge.</summary>
        public static __Array bMergeColorSpec(__Array aMerge, __Array aSpec)
        {
            if (aMerge == null) return aSpec;
            if (aSpec == null) return aMerge;
            __Array r = XSharp.RT.Functions.AClone(aSpec);
            for (int i = 0; i < aMerge.Length && i < r.Length; i++)
                if (!aMerge[i].IsNil) r[i] = aMerge[i];
            return r;
        }

        public static bool bwinIsEnabled(void* hWnd) => System.Windows.Forms.Control.FromHandle((IntPtr)hWnd)?.Enabled ?? false;
        public static bool bwinIsVisible(void* hWnd) => VOWin32APILibrary.Functions.IsWindowVisible(hWnd);

        /// <summary>Draws the grid lines of a cell: no GDI here, so nothing is drawn.</summary>
        public static bool bgridDrawCellGrid(void* hDC, bGrid oGrid, Brush oBackground, bool lClear, _winRECT* srcArea, __Array auTheme, uint iFlags, uint iAlphaBlend) => true;

        // ---- themes (uxtheme is not present) ----
        public static void* bvsOpenThemeData(void* hWnd, string cClassList) => null;
        public static int bvsCloseThemeData(void* hTheme) => 0;
        public static int bvsDrawThemeBackground(void* hTheme, void* hDC, int iPartId, int iStateId, _winRECT* pRect, _winRECT* pClipRect) => 0;
        public static int bvsSetWindowTheme(void* hWnd, string cSubAppName, string cSubIdList) => 0;

        // ---- event handlers: each entry {window, handler, method symbol} ----
        /// <summary>
        /// Registers oHandler's method symMethod for the events of oWindow (first when lFirst). A
        /// control's keys pressed and its loss of the focus (no window subclassing here: its WinForms
        /// events) go to the handler as WM_KEYDOWN and WM_KILLFOCUS events while it is registered; a
        /// key it answers true for goes no further.
        /// </summary>
        public static bool bRegisterByEventHandler(object oWindow, object oHandler, __Symbol symMethod, bool lFirst)
        {
            if (oWindow == null || oHandler == null) return false;
            if (eventHandlerArray == null) eventHandlerArray = new __Array();
            var entry = new __Array(new __Usual[] { new __Usual(oWindow), new __Usual(oHandler), symMethod });
            if (lFirst) eventHandlerArray.Insert(0, entry); else eventHandlerArray.Add(entry);
            if (oWindow is Control c && XSharp.RT.Functions.IsMethod(oHandler, (string)symMethod))
            {
                c.WinFormsControl.KeyDown += (s, e) => e.SuppressKeyPress = bCallEventHandler(entry, c, 0x0100u, (uint)e.KeyCode);
                c.WinFormsControl.LostFocus += (s, e) => bCallEventHandler(entry, c, 0x0008u, 0u);
            }
            return true;
        }

        /// <summary>Gives the message to the handler of the registration while it is registered; true when it answers true.</summary>
        private static bool bCallEventHandler(__Array entry, Control c, uint uMsg, uint wParam)
        {
            foreach (__Usual u in eventHandlerArray)
            {
                if (__Usual.ToObject(u) != entry) continue;
                __Usual r = XSharp.RT.Functions.Send(entry[1], (string)entry[2], new Event(__Usual._NIL, uMsg, wParam, 0, c));
                return XSharp.RT.Functions.IsLogic(r) && (bool)r;
            }
            return false;
        }

        /// <summary>Removes the registrations of oObject: those it handles, or those for its window; #ALL removes both.</summary>
        public static bool bUnregisterByEventHandler(object oObject, __Usual uWhich)
        {
            if (eventHandlerArray == null || oObject == null) return false;
            object oOther = __Usual.ToObject(uWhich);
            bool lAll = XSharp.RT.Functions.IsSymbol(uWhich) && string.Equals((string)uWhich, "ALL", StringComparison.OrdinalIgnoreCase);
            bool lRemoved = false;
            for (int i = eventHandlerArray.Length - 1; i >= 0; i--)
            {
                __Array e = (__Array)eventHandlerArray[i];
                object w = __Usual.ToObject(e[0]), h = __Usual.ToObject(e[1]);
                if ((lAll && (w == oObject || h == oObject)) || (w == oObject && (oOther == null || h == oOther)) || (h == oObject && w == oOther))
                {
                    eventHandlerArray.RemoveAt(i);
                    lRemoved = true;
                }
            }
            return lRemoved;
        }

        /// <summary>The window procedure of windows with registered handlers: no native subclassing here.</summary>
        public static int bEventHandler(void* hWindow, uint iMessage, uint iWParam, int iLParam) => 0;

        /// <summary>The EM_STREAMIN callback: no native rich edit calls it here.</summary>
        public static uint __bRTFDocumentSetValue(uint dwCookie, byte* pbBuff, uint cb, uint* pcb)
        {
            if (pcb != null) *pcb = 0;
            return 0;
        }

        /// <summary>For calls that pass 0 as the device context.</summary>
        public static Dimension bfntSizeText(string cText, __Usual uFont, bool lWordBreak, bool lPrefix, uint iWidthMax, int hDC) => bfntSizeText(cText, uFont, lWordBreak, lPrefix, iWidthMax, (void*)hDC);

        /// <summary>For calls that pass 0 as the device context.</summary>
        public static bool bfntGetTextMetric(__Usual uFont, _WINTEXTMETRIC* sTextMetric, int hDC) => bfntGetTextMetric(uFont, sTextMetric, (void*)hDC);

        // ---- DIB images (FabPaint is not present) ----
        public static _WINBITMAPINFO* bDIBGetInfo(void* p) => null;
        public static bool bDIBGetUseGDI(void* p) => false;
        public static void bDIBSetUseGDI(void* p, bool lUse) { }
        public static void* bDIBCreateCopy(void* p, int bpp) => null;
        public static void bDIBContrast(void* p, double rContrast, byte bOffset) { }
        public static void bDIBIntensity(void* p, double rIntensity, byte bOffset, double rExponent) { }
        public static void bDIBLightness(void* p, int iLightness) { }
        public static void* bDIBCreate(int nWidth, int nHeight, ushort nBpp, bool lAlpha) => null;
        public static void* bDIBCreateFromFile(__Psz pszFile) => null;
        public static void* bDIBCreateFromHBitmap(void* hBitmap) => null;
        public static void* bDIBCreateFromHDIB(void* hDib) => null;
        public static void* bDIBCreateFromPTR(byte* pbImage, int nSize) => null;
        public static void* bDIBCreateFromResource(void* hInst, __Psz pszRes) => null;
        public static void bDIBCrop(void* p, int xMin, int xMax, int yMin, int yMax) { }
        public static void bDIBDelete(void* p) { }
        public static void bDIBFromClipboard(void* p, uint dwFormat) { }
        public static void bDIBMakeGrayscale(void* p) { }
        public static void* bDIBGetHandle(void* p) => null;
        public static void bDIBInvert(void* p) { }
        public static void bDIBResizeBilinear(void* p, int x, int y) { }
        public static void bDIBResizeBox(void* p, int x, int y, double r) { }
        public static void bDIBResizeGaussian(void* p, int x, int y, double r) { }
        public static void bDIBResizeHamming(void* p, int x, int y, double r) { }
        public static void bDIBRotate(void* p, double angle, uint color) { }
        public static void bDIBRotateDeg(void* p, double angle, uint color) { }
        public static void bDIBSaveAs(void* p, __Psz file) { }
        public static void bDIBSaveAsJPEG(void* p, __Psz file) { }
        public static void bDIBSaveAsPNG(void* p, __Psz file) { }
        public static void bDIBSaveAsTIFF(void* p, __Psz file) { }
        public static void bDIBShow(void* p, void* hWnd) { }
        public static void bDIBShowDC(void* p, void* hDC) { }
        public static void bDIBShowEx(void* p, void* hWnd, int x, int y) { }
        public static void bDIBShowExDC(void* p, void* hDC, int x, int y) { }
        public static void bDIBShowFitToWindow(void* p, void* hWnd) { }
        public static void bDIBShowFitToWindowInDC(void* p, void* hWnd, void* hDC) { }
        public static void bDIBStretch(void* p, void* hWnd, uint w, uint h, double f) { }
        public static void bDIBStretchDC(void* p, void* hDC, uint w, uint h, double f) { }
        public static void bDIBStretchDraw(void* p, void* hWnd, int x, int y, int w, int h) { }
        public static void bDIBStretchDrawDC(void* p, void* hDC, int x, int y, int w, int h) { }
        public static void bDIBStretchEx(void* p, void* hWnd, _winRECT* dst, _winRECT* src) { }
        public static void bDIBStretchExDC(void* p, void* hDC, _winRECT* dst, _winRECT* src) { }
        public static void bDIBToClipboard(void* p) { }
    }

    internal unsafe delegate bool __caAlphaBlendCallFunction(void* hDCDest, int iXDest, int iYDest, int iWidthDest, int iHeightDest, void* hDCSrc, int iXSrc, int iYSrc, int iWidthSrc, int iHeightSrc, _winBlendFunction sBlendFunction);
    internal unsafe delegate int pfnDllGetVersion(_winDLLVERSIONINFO* pdvi);
}

namespace welveDor
{
    /// <summary>The block bodies AsciiTable builds its blocks from.</summary>
    internal delegate R Mapper<T, R>(T x);
    internal delegate R Combiner<T1, T2, R>(T1 x, T2 y);

    /// <summary>A one-parameter block made from a body and its source text.</summary>
    internal sealed class MapperCodeblock : XSharp.Codeblock
    {
        private readonly Mapper<XSharp.__Usual, XSharp.__Usual> body;
        private readonly string source;
        public MapperCodeblock(Mapper<XSharp.__Usual, XSharp.__Usual> body, string source) : base(1) { this.body = body; this.source = source; }
        public override XSharp.__Usual Eval(params XSharp.__Usual[] args) => body(args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL);
        public override string ToString() => source;
    }

    /// <summary>A two-parameter block made from a body and its source text.</summary>
    internal sealed class CombinerCodeblock : XSharp.Codeblock
    {
        private readonly Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual> body;
        private readonly string source;
        public CombinerCodeblock(Combiner<XSharp.__Usual, XSharp.__Usual, XSharp.__Usual> body, string source) : base(2) { this.body = body; this.source = source; }
        public override XSharp.__Usual Eval(params XSharp.__Usual[] args) => body(args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL, args != null && args.Length >= 2 ? args[1] : XSharp.__Usual._NIL);
        public override string ToString() => source;
    }
}
