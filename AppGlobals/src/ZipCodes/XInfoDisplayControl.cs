/*
 * Draws a grid-based information panel on a Win32 child window. Callers queue text, numbers,
 * lines, boxes, group boxes and bitmaps by row, and the window paints them when asked. Each queued
 * item becomes a fixed-width text record appended to one of 60 row strings in aTextArray: the
 * Draw* and *Say methods fill in defaults and pass the item on to the Add_*ToArray methods, which
 * build the records. WM_PAINT and WM_SIZE reach DispatchMe, which calls RefreshData; that clears
 * the surface, stretches the optional surface bitmap, and has Info_PaintOneLine parse each row
 * string back into GDI calls. ReCalculate turns the client size into cell sizes in pixels, so it
 * must run after any change of size or margin. Adding records does not repaint: RefreshData or
 * RefreshDataOneLine must follow.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XSharp;
using XSharp.Internal;
using static VOWin32APILibrary.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace ZipCodes
{
    /// <summary>
    /// Class XInfoDisplayControl
    /// <seealso cref="XBaseObject"/>
    /// </summary>
    public unsafe class XInfoDisplayControl : XBaseObject
    {
        #region Defines
        /// <summary>
        /// Standard Win32 message, window style, GDI and image-loading values, passed to the
        /// imported API calls below.
        /// </summary>
        private const int WM_DESTROY = 0x0002;
        private const int WM_SIZE = 0x0005;
        private const int WM_PAINT = 0x000F;
        private const int WM_CLOSE = 0x0010;
        private const int COLOR_BTNFACE = 15;
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;
        private const int TRANSPARENT = 1;
        private const int OPAQUE = 2;
        private const int PS_SOLID = 0;
        private const int PS_INSIDEFRAME = 6;
        private const int NULL_BRUSH = 5;
        private const int TA_LEFT = 0;
        private const int TA_RIGHT = 2;
        private const int TA_CENTER = 6;
        private const int SRCCOPY = 0x00CC0020;
        private const int IMAGE_BITMAP = 0;
        private const int LR_LOADFROMFILE = 0x0010;
        #endregion

        #region Variables
        /// <summary>
        /// Handle of the child window created in the constructor; every GDI and show/hide call
        /// targets it, and Destroy sets it to null outside garbage collection.
        /// </summary>
        protected void* hMyHandle;

        /// <summary>
        /// Pixel position and size of the child window, first read from the sizer's Origin and Size
        /// and later replaced by the client size on WM_SIZE; ReCalculate divides these into cells.
        /// </summary>
        protected int nControlX;
        protected int nControlY;
        protected int nControlW;
        protected int nControlH;

        /// <summary>
        /// Window or control that parents the child window; any other object leaves the window
        /// without a parent handle.
        /// </summary>
        protected object oParentWD;

        /// <summary>
        /// Set only at the end of the constructor; until then DispatchMe ignores every message, so
        /// no painting runs before the fonts and the row array exist.
        /// </summary>
        protected bool lContReady;
        /// <summary>
        /// Vertical pixel offset of row 1; it enters every row-to-pixel formula, and ReCalculate
        /// subtracts it from the height before it sizes the rows.
        /// </summary>
        protected int nTopMarg;
        /// <summary>
        /// Row height in pixels (at least 16) and column width in pixels (at least 4), both set by
        /// ReCalculate.
        /// </summary>
        protected int nRowSize;
        protected int nColSize;
        /// <summary>
        /// Grid dimensions; ReCalculate lowers them when the area is too small for the minimum cell
        /// size.
        /// </summary>
        protected int nMaxCols;
        protected int nMaxRows;
        /// <summary>
        /// Reported first and last usable columns: ReCalculate sets nBegCol to 4 and nEndCol to
        /// nMaxCols.
        /// </summary>
        protected int nBegCol;
        protected int nEndCol;
        protected int nLineNo;

        /// <summary>
        /// Normal, bold and italic fonts created in the constructor and deleted in Destroy;
        /// Info_PaintOneLine selects one of them for each text record.
        /// </summary>
        protected void* hTextFontN;
        protected void* hTextFontB;
        protected void* hTextFontI;

        /// <summary>
        /// Default text and line color, default background color, surface fill color and a grey
        /// text color; the constructor sets black, white, white and grey.
        /// </summary>
        protected uint nForeColor;
        protected uint nBackColor;
        protected uint nContColor;
        protected uint nGrayTextC;

        protected string cSurBitmap;

        /// <summary>
        /// One string per display row, 60 slots in all, with row n at index n-1; each string is a
        /// chain of fixed-width drawing records that Info_PaintOneLine parses.
        /// </summary>
        protected __Array aTextArray;

        /// <summary>
        /// Surface bitmap state set by DrawSurfaceBitmap: while enabled, the loaded handle is kept
        /// and stretched over the whole area on every RefreshData.
        /// </summary>
        protected bool lSurBitmapEnabled;
        protected void* hSurBitMap;
        protected string cSurBitMapLoadType;

        /// <summary>
        /// Optional frame around the whole surface, with its width in pixels and its color; once
        /// enabled it also insets row clearing and the surface bitmap.
        /// </summary>
        protected bool lSurBorderEnabled;
        protected int nSurBorderPoint;
        protected uint nSurBorderColor;

        /// <summary>
        /// While true, RefreshData only clears the surface and RefreshDataOneLine does nothing.
        /// </summary>
        protected bool lSurfaceHidden;

        /// <summary>
        /// Named RGB colors computed once in the constructor, for callers to pass as color
        /// arguments.
        /// </summary>
        protected uint nWhite;
        protected uint nMediumAquamarine;
        protected uint nBlack;
        protected uint nBlue;
        protected uint nRed;
        protected uint nGrey;
        protected uint nGreen;
        protected uint nBrown;
        protected uint nCadetBlue;
        protected uint nCornflowerBlue;
        protected uint nDarkSlateBlue;

        protected XUseFile oIvMainDB;
        protected XUseFile oRopnKsh;
        protected XUseFile oEopnKsh;
        protected XUseFile oGopnKsh;
        protected XUseFile oVopnKsh;
        protected XUseFile oWopnKsh;
        protected XUseFile oIopnKsh;
        protected XUseFile oMastr2;
        protected XUseFile oMasSup;

        /// <summary>
        /// Kept in a static field so the delegate whose function pointer is registered with Windows
        /// stays reachable for as long as windows of the class can call it.
        /// </summary>
        internal static XBaseControlWndProc_delegate WndProcDelegate;
        #endregion

        /// <summary>
        /// Reads a Clipper-style argument by position and gives NIL for a null array or a position
        /// past its end, so every optional parameter can be tested with RT.Default or RT.IsNil.
        /// </summary>
        private static __Usual Arg(__Usual[] args, int index)
        {
            return args != null && args.Length > index ? args[index] : __Usual._NIL;
        }

        /// <summary>
        /// The display takes the place and size of the fixed text oSizerFX on oWindow, and divides
        /// it into nMaxRows rows and nMaxCols columns. It draws on a child window of its own class
        /// there, whose window procedure hands the messages to DispatchMe, and in fonts of its own
        /// (normal, bold and italic).
        /// </summary>
        [ClipperCallingConvention(new string[] { "oWindow", "oSizerFX", "nMaxRows", "nMaxCols" })]
        public XInfoDisplayControl(params __Usual[] args)
        {
            oParentWD = __Usual.ToObject(Arg(args, 0));
            object oSizer = __Usual.ToObject(Arg(args, 1));
            // Non-numeric or missing counts fall back to 20 rows and 80 columns.
            nMaxRows = RT.IsNumeric(Arg(args, 2)) ? (int)Arg(args, 2) : 20;
            nMaxCols = RT.IsNumeric(Arg(args, 3)) ? (int)Arg(args, 3) : 80;
            // Without a sizer the area stays 0 by 0, and ReCalculate then reduces both the row and
            // the column count to 0.
            if (oSizer != null)
            {
                __Usual oOrigin = RT.IVarGet(oSizer, "Origin"), oSize = RT.IVarGet(oSizer, "Size");
                nControlX = (int)RT.IVarGet(__Usual.ToObject(oOrigin), "X");
                nControlY = (int)RT.IVarGet(__Usual.ToObject(oOrigin), "Y");
                nControlW = (int)RT.IVarGet(__Usual.ToObject(oSize), "Width");
                nControlH = (int)RT.IVarGet(__Usual.ToObject(oSize), "Height");
            }
            nWhite = Core.RGB(255, 255, 255); nBlack = Core.RGB(0, 0, 0); nBlue = Core.RGB(0, 0, 255);
            nRed = Core.RGB(255, 0, 0); nGrey = Core.RGB(128, 128, 128); nGreen = Core.RGB(0, 128, 0);
            nBrown = Core.RGB(165, 42, 42); nMediumAquamarine = Core.RGB(102, 205, 170);
            nCadetBlue = Core.RGB(95, 158, 160); nCornflowerBlue = Core.RGB(100, 149, 237); nDarkSlateBlue = Core.RGB(72, 61, 139);
            // The Draw* and *Say methods copy these defaults into each record when it is added, so
            // changing them later affects only items added afterwards.
            nForeColor = nBlack; nBackColor = nWhite; nContColor = nWhite; nGrayTextC = nGrey;
            aTextArray = new __Array();
            // Cell sizes must be known before anything is queued, because each record stores the
            // column width in effect when it is added.
            ReCalculate();
            // RefreshArray replaces the empty array with 60 empty row strings.
            RefreshArray();

            // Native string buffers made by String2Psz are tracked here and freed in the finally
            // block, so no __Psz built below may be used after the constructor returns.
            List<IntPtr> pszList = new List<IntPtr>();
            try
            {
                VO._winWNDCLASS wc = default(VO._winWNDCLASS);
                // The delegate is created once and shared by all instances.
                if (WndProcDelegate == null)
                {
                    WndProcDelegate = XBaseControlWndProc;
                }
                wc.lpfnWndProc = (void*)Marshal.GetFunctionPointerForDelegate(WndProcDelegate);
                wc.hInstance = (void*)Marshal.GetHINSTANCE(typeof(ZipCodes.Functions).Module);
                // Under the Win32 convention, a system color index plus one names that system
                // color as the class background brush.
                wc.hbrBackground = (void*)(COLOR_BTNFACE + 1);
                wc.lpszClassName = new __Psz(CompilerServices.String2Psz("XInfoDisplayControl", pszList));
                // RegisterClass fails when the class name is already registered, and the window
                // created next then uses the existing registration.
                RegisterClass(&wc);

                // The parent handle comes from a VO Window or a VO Control; for any other object
                // the window has no parent.
                void* hParent = oParentWD is VO.Window oWin ? oWin.Handle() : oParentWD is VO.Control oCtl ? oCtl.Handle() : null;
                // The window is created at the sizer's position and size; messages sent during
                // creation get default processing, because the property that links the window to
                // this object is not set yet.
                hMyHandle = CreateWindowEx(0, wc.lpszClassName, new __Psz(CompilerServices.String2Psz("", pszList)), WS_CHILD | WS_VISIBLE, nControlX, nControlY, nControlW, nControlH, hParent, 0, wc.hInstance, 0);
                // The window finds this object again through the property (see XBaseControlWndProc).
                SetProp(hMyHandle, new __Psz(CompilerServices.String2Psz(ZipCodes.Functions.XBASE_OBJECT, pszList)), GCHandle.ToIntPtr(GCHandle.Alloc(this)));

                // Weights 400 and 700 are the standard normal and bold LOGFONT weights.
                hTextFontN = TextFont(400, false, pszList);
                hTextFontB = TextFont(700, false, pszList);
                hTextFontI = TextFont(400, true, pszList);
            }
            finally
            {
                CompilerServices.String2PszRelease(pszList);
            }
            // DispatchMe handles messages only from this point on.
            lContReady = true;
        }

        /// <summary>The text font of the display (8 point MS Sans Serif) in the weight and slant given.</summary>
        private static void* TextFont(int nWeight, bool lItalic, List<IntPtr> pszList)
        {
            VO._winLOGFONT lf = default(VO._winLOGFONT);
            // A negative height requests a character height of 11 pixels rather than a cell
            // height.
            lf.lfHeight = -11;
            lf.lfWeight = nWeight;
            lf.lfItalic = (byte)(lItalic ? 1 : 0);
            byte* pFace = (byte*)CompilerServices.String2Psz("MS Sans Serif", pszList);
            // At most 31 bytes are copied, so the 32-byte face name keeps the zero terminator left
            // by default initialization.
            for (int i = 0; i < 31 && pFace[i] != 0; i++)
            {
                lf.lfFaceName[i] = pFace[i];
            }
            // The caller owns the returned font handle; the constructor stores three of them and
            // Destroy deletes them.
            return CreateFontIndirect(&lf);
        }

        /// <summary>
        /// The window procedure of the display windows: the object the window belongs to (its
        /// XBaseobject property) gets the message in DispatchMe.
        /// </summary>
        private static int XBaseControlWndProc(void* hwnd, uint message, uint wParam, int lParam)
        {
            List<IntPtr> pszList = new List<IntPtr>();
            try
            {
                // The property value is a GCHandle to the owning XInfoDisplayControl; a window
                // without the property, or whose handle points to another kind of object, gets
                // default processing.
                IntPtr hObject = GetProp(hwnd, new __Psz(CompilerServices.String2Psz(ZipCodes.Functions.XBASE_OBJECT, pszList)));
                if (hObject != IntPtr.Zero && GCHandle.FromIntPtr(hObject).Target is XInfoDisplayControl oObject)
                {
                    // DispatchMe returns 0 for every message, so a window linked to an object
                    // always answers 0.
                    return (int)oObject.DispatchMe((IntPtr)hwnd, message, wParam, lParam);
                }
                return DefWindowProc(hwnd, message, wParam, lParam);
            }
            finally
            {
                CompilerServices.String2PszRelease(pszList);
            }
        }

        #region Destructor
        /// <inheritdoc />
        [ClipperCallingConvention(new string[] { })]
        public override __Usual Destroy(params __Usual[] args)
        {
            List<IntPtr> pszList = new List<IntPtr>();
            try
            {
                RemoveProp(hMyHandle, new __Psz(CompilerServices.String2Psz("XBaseobject", pszList)));
                base.Destroy();

                SendMessage(hMyHandle, WM_CLOSE, 0, 0);
                DestroyWindow(hMyHandle);

                // The three fonts belong to this object and are released after the window that
                // used them has been closed and destroyed.
                DeleteObject(hTextFontN);
                DeleteObject(hTextFontB);
                DeleteObject(hTextFontI);

                // Outside a garbage collection, as reported by RT.InCollect, the handles are set
                // to null so later calls hold no stale window or font handles; inside one they
                // stay as they are.
                if (!RT.InCollect())
                {
                    hTextFontN = null;
                    hTextFontB = null;
                    hTextFontI = null;
                    hMyHandle = null;
                }
                return __Usual._NIL;
            }
            finally
            {
                CompilerServices.String2PszRelease(pszList);
            }
        }
        #endregion

        #region Access Assigns
        /// <summary>
        /// Default background for items added later; it is copied into each record, but
        /// Info_PaintOneLine reads back only the group box caption background.
        /// </summary>
        public virtual __Usual BackColor
        {
            get { return nBackColor; }
            set { nBackColor = (uint)value; }
        }

        /// <summary>
        /// Always 4 after ReCalculate.
        /// </summary>
        public virtual __Usual BegCol
        {
            get { return nBegCol; }
        }

        /// <summary>
        /// Odd values are rounded up to even (7 becomes 8) before ReCalculate runs; ReCalculate
        /// then sets nColSize again from nControlW and nMaxCols.
        /// </summary>
        public virtual __Usual ColSize
        {
            set
            {
                nColSize = (int)value;

                if (Core.Mod(nColSize, 2) != 0)
                {
                    nColSize++;
                }

                ReCalculate();
            }
        }

        /// <summary>
        /// Fill color for clearing the surface, single rows and the inside of the surface border; a
        /// change shows at the next repaint.
        /// </summary>
        public virtual __Usual ContColor
        {
            get { return nContColor; }
            set { nContColor = (uint)value; }
        }

        /// <summary>
        /// The system button-face color, the same color the window class uses as its background.
        /// </summary>
        public virtual __Usual DefContColor
        {
            get { return GetSysColor(COLOR_BTNFACE); }
        }

        public virtual __Usual EndCol
        {
            get { return nEndCol; }
        }

        /// <summary>
        /// Default color for text and lines added afterwards.
        /// </summary>
        public virtual __Usual ForeColor
        {
            get { return nForeColor; }
            set { nForeColor = (uint)value; }
        }

        public virtual __Usual GrayTextC
        {
            get { return nGrayTextC; }
            set { nGrayTextC = (uint)value; }
        }

        /// <summary>
        /// Plain storage for callers; no other member of this class reads nLineNo.
        /// </summary>
        public virtual __Usual LineNo
        {
            get { return nLineNo; }
            set { nLineNo = (int)value; }
        }

        public virtual __Usual MaxCols
        {
            get { return nMaxCols; }
        }

        public virtual __Usual MaxRows
        {
            get { return nMaxRows; }
        }

        /// <summary>
        /// Odd values are rounded up to even before ReCalculate runs; ReCalculate then sets
        /// nRowSize again from the height, nTopMarg and nMaxRows.
        /// </summary>
        public virtual __Usual RowSize
        {
            set
            {
                nRowSize = (int)value;

                if (Core.Mod(nRowSize, 2) != 0)
                {
                    nRowSize++;
                }

                ReCalculate();
            }
        }

        /// <summary>
        /// Takes effect at the next ReCalculate, which WM_SIZE and the ColSize and RowSize setters
        /// trigger; rows already on screen keep their old position until the next repaint.
        /// </summary>
        public virtual __Usual TopMarg
        {
            set { nTopMarg = (int)value; }
        }
        #endregion

        #region Methods
        /// <exclude />
        [ClipperCallingConvention(new string[] { "hwnd", "message", "wParam", "lParam" })]
        public virtual __Usual DispatchMe(params __Usual[] args)
        {
            // The handle and message come from the NIL-padded argument array; wParam and lParam
            // are not read.
            __Usual hwnd = Arg(args, 0);
            __Usual message = Arg(args, 1);
            VO._winPAINTSTRUCT lpPS;
            VO._winRECT lpRC;

            // Messages that arrive before the constructor finishes are ignored.
            if (!lContReady)
            {
                return 0;
            }

            if (message == WM_DESTROY)
            {
                Destroy();
                return 0;
            }
            else if (message == WM_PAINT)
            {
                // BeginPaint and EndPaint validate the update region, while RefreshData repaints
                // the whole surface through device contexts of its own rather than the one in the
                // paint structure.
                BeginPaint((void*)(IntPtr)hwnd, &lpPS);
                RefreshData();
                EndPaint((void*)(IntPtr)hwnd, &lpPS);

                return 0;
            }
            else if (message == WM_SIZE)
            {
                // While the window is minimized the stored size is kept, so ReCalculate sizes
                // cells for the last restored size and nothing is drawn.
                if (!IsIconic((void*)(IntPtr)hwnd))
                {
                    GetClientRect((void*)(IntPtr)hwnd, &lpRC);
                    nControlW = lpRC.right - lpRC.left;
                    nControlH = lpRC.bottom - lpRC.top;
                }

                // Cells are recomputed after every size change; a 400 by 330 client area with 80
                // columns, 20 rows and margin 10 gives cells of 5 by 16 pixels.
                ReCalculate();

                if (!IsIconic((void*)(IntPtr)hwnd))
                {
                    RefreshData();
                }

                return 0;
            }

            // Any other message also returns 0, without default processing.
            return 0;
        }

        [ClipperCallingConvention(new string[] { "cParTip", "nParTop", "nParLeft", "nParBot", "nParRight", "cParBitmap" })]
        public virtual __Usual Add_BitmapToArray(params __Usual[] args)
        {
            __Usual cParTip = Arg(args, 0);
            __Usual nParTop = Arg(args, 1);
            __Usual nParLeft = Arg(args, 2);
            __Usual nParBot = Arg(args, 3);
            __Usual nParRight = Arg(args, 4);
            __Usual cParBitmap = Arg(args, 5);
            string cN1 = "";
            string cB_B = "";

            // Length of the bitmap name as a 3-character number, so the parser knows how many
            // characters to take after the separator.
            cB_B = RT.Str2((__Float)Core.SLen((string)cParBitmap), 3);

            // Record layout: type (3), column width in pixels (3), top, left, bottom and right (3
            // each), one separator character, name length (3), name; DrawBitmap(2,1,4,10,"LOGO")
            // with 5-pixel columns appends "115  5  2  1  4 10", the separator, then "  4LOGO".
            cN1 = (string)cParTip + RT.Str2((__Float)nColSize, 3) + RT.Str2((__Float)nParTop, 3) + RT.Str2((__Float)nParLeft, 3) + RT.Str2((__Float)nParBot, 3) + RT.Str2((__Float)nParRight, 3) + "\u000E" + cB_B + (string)cParBitmap;
            // The record goes into the string of row nParTop, after whatever that row already
            // holds.
            aTextArray[(int)nParTop - 1] = (string)aTextArray[(int)nParTop - 1] + cN1;

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "cParTip", "nParPoint", "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor" })]
        public virtual __Usual Add_BoxLineToArray(params __Usual[] args)
        {
            __Usual cParTip = Arg(args, 0);
            __Usual nParPoint = Arg(args, 1);
            __Usual nParTop = Arg(args, 2);
            __Usual nParLeft = Arg(args, 3);
            __Usual nParBot = Arg(args, 4);
            __Usual nParRight = Arg(args, 5);
            __Usual nParFColor = Arg(args, 6);
            __Usual nParBColor = Arg(args, 7);
            string cN1 = "";

            // Adds one record for each covered row from nParTop through nParBot, each with its
            // offset nI1 from the top row; Info_PaintOneLine uses that offset to find the box top,
            // so painting any covered row draws the whole box.
            for (int nI1 = 0; nI1 <= nParBot - nParTop; nI1++)
            {
                // aTextArray has no rows above 60; the loop stops at the first such row and keeps
                // the records already added for lower rows.
                if (nParTop + nI1 > 60)
                {
                    return __Usual._NIL;
                }

                // Layout: type (3), column width (3), pen width as 5 characters with 2 decimals,
                // top, left, bottom, right and row offset (3 each), line color (8), background
                // color (8); pen width 1 becomes " 1.00".
                cN1 = (string)cParTip + RT.Str2((__Float)nColSize, 3) + RT.Str3((__Float)nParPoint, 5, 2) + RT.Str2((__Float)nParTop, 3) + RT.Str2((__Float)nParLeft, 3) + RT.Str2((__Float)nParBot, 3) + RT.Str2((__Float)nParRight, 3) + RT.Str2((__Float)nI1, 3) + RT.Str2((__Float)nParFColor, 8) + RT.Str2((__Float)nParBColor, 8);
                int nRow = (int)(nParTop + nI1) - 1;
                aTextArray[nRow] = (string)aTextArray[nRow] + cN1;
            }

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "cParTip", "nParPoint", "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor", "cParString", "nParTxtMax", "nParJust", "nParFTColor", "nParBTColor", "lParBold", "lParItalic" })]
        public virtual __Usual Add_GroupBoxLineToArray(params __Usual[] args)
        {
            __Usual cParTip = Arg(args, 0);
            __Usual nParPoint = Arg(args, 1);
            __Usual nParTop = Arg(args, 2);
            __Usual nParLeft = Arg(args, 3);
            __Usual nParBot = Arg(args, 4);
            __Usual nParRight = Arg(args, 5);
            __Usual nParFColor = Arg(args, 6);
            __Usual nParBColor = Arg(args, 7);
            __Usual cParString = Arg(args, 8);
            __Usual nParTxtMax = Arg(args, 9);
            __Usual nParJust = Arg(args, 10);
            __Usual nParFTColor = Arg(args, 11);
            __Usual nParBTColor = Arg(args, 12);
            __Usual lParBold = Arg(args, 13);
            __Usual lParItalic = Arg(args, 14);
            string cN1 = "";
            string lF = "";
            string lF1 = "";
            string cB_B = "";

            // The frame records are built exactly as in Add_BoxLineToArray, under the group box
            // type.
            for (int nI1 = 0; nI1 <= nParBot - nParTop; nI1++)
            {
                if (nParTop + nI1 > 60)
                {
                    return __Usual._NIL;
                }
                cN1 = (string)cParTip + RT.Str2((__Float)nColSize, 3) + RT.Str3((__Float)nParPoint, 5, 2) + RT.Str2((__Float)nParTop, 3) + RT.Str2((__Float)nParLeft, 3) + RT.Str2((__Float)nParBot, 3) + RT.Str2((__Float)nParRight, 3) + RT.Str2((__Float)nI1, 3) + RT.Str2((__Float)nParFColor, 8) + RT.Str2((__Float)nParBColor, 8);
                int nRow = (int)(nParTop + nI1) - 1;
                aTextArray[nRow] = (string)aTextArray[nRow] + cN1;
            }

            // Repeats the loop's limit: a bottom row above 60 has already returned inside the
            // loop, so the caption is added only when the whole frame fits in the 60 rows.
            if (nParBot > 60)
            {
                return __Usual._NIL;
            }

            // Flags are stored as T or F, and the parser compares them against T.
            lF = lParBold == true ? "T" : "F";
            lF1 = lParItalic == true ? "T" : "F";
            cB_B = RT.Str2((__Float)Core.SLen((string)cParString), 3);

            // Caption tail: justification (1), maximum text (3), bold and italic flags, text color
            // (8), text background (8), separator, length (3), caption; it has no type code of its
            // own, and the parser reads it right after the offset-0 frame record of the top row.
            cN1 = RT.Str2((__Float)nParJust, 1) + RT.Str2((__Float)nParTxtMax, 3) + lF + lF1 + RT.Str2((__Float)nParFTColor, 8) + RT.Str2((__Float)nParBTColor, 8) + "\u000E" + cB_B + (string)cParString;
            // Nothing lands on the top row between its frame record and this tail, because the
            // loop wrote offsets 1 and above to later rows.
            aTextArray[(int)nParTop - 1] = (string)aTextArray[(int)nParTop - 1] + cN1;

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "cParTip", "nParRow", "nParCol", "cParString", "nParTxtMax", "nParJust", "nParFColor", "nParBColor", "lParBold", "lParItalic" })]
        public virtual __Usual Add_TextToArray(params __Usual[] args)
        {
            __Usual cParTip = Arg(args, 0);
            __Usual nParRow = Arg(args, 1);
            __Usual nParCol = Arg(args, 2);
            __Usual cParString = Arg(args, 3);
            __Usual nParTxtMax = Arg(args, 4);
            __Usual nParJust = Arg(args, 5);
            __Usual nParFColor = Arg(args, 6);
            __Usual nParBColor = Arg(args, 7);
            __Usual lParBold = Arg(args, 8);
            __Usual lParItalic = Arg(args, 9);
            string cN1 = "";
            string cB_B = "";
            string lF = "";
            string lF1 = "";

            // Rows past the 60 slots are dropped without notice.
            if (nParRow > 60)
            {
                return __Usual._NIL;
            }

            // Text in the last column is moved one column further right, so with right
            // justification it ends at x = nMaxCols * nColSize, the right edge of the grid (80 * 5
            // = 400).
            if (nParCol == nMaxCols)
            {
                nParCol = nMaxCols + 1;
            }

            lF = lParBold == true ? "T" : "F";
            lF1 = lParItalic == true ? "T" : "F";
            cB_B = RT.Str2((__Float)Core.SLen((string)cParString), 3);

            // Layout: type (3), column width (3), row (3), column (3), justification (1), maximum
            // text (3), bold and italic flags (1 each), text color (8), background color (8),
            // separator, text length (3), text; the parser skips the stored row and takes the row
            // from the slot the record is in.
            cN1 = (string)cParTip + RT.Str2((__Float)nColSize, 3) + RT.Str2((__Float)nParRow, 3) + RT.Str2((__Float)nParCol, 3) + RT.Str2((__Float)nParJust, 1) + RT.Str2((__Float)nParTxtMax, 3) + lF + lF1 + RT.Str2((__Float)nParFColor, 8) + RT.Str2((__Float)nParBColor, 8) + "\u000E" + cB_B + (string)cParString;
            // Records keep accumulating; only RefreshArrayOneLine and RefreshArray remove them.
            aTextArray[(int)nParRow - 1] = (string)aTextArray[(int)nParRow - 1] + cN1;

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "cParBitmap" })]
        public virtual __Usual DrawBitmap(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual cParBitmap = Arg(args, 4);

            // Type 115 marks a bitmap record; the name is loaded from this module's resources each
            // time the row is painted.
            Add_BitmapToArray(RT.Str2((__Float)115, 3), nParTop, nParLeft, nParBot, nParRight, cParBitmap);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor", "nParPoint" })]
        public virtual __Usual DrawBox(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            // A missing pen width becomes 1 and missing colors become the current defaults; the
            // background color is stored but never drawn for boxes.
            RT.Default(ref nParPoint, 1);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            // Type 108: the corners sit at the middle of the top and bottom rows.
            Add_BoxLineToArray(RT.Str2((__Float)108, 3), nParPoint, nParTop, nParLeft, nParBot, nParRight, nParFColor, nParBColor);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor", "nParPoint" })]
        public virtual __Usual DrawBoxAround(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RT.Default(ref nParPoint, 1);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            // Type 110 spans from the upper edge of the top row to the lower edge of the bottom
            // row, so it encloses those rows completely.
            Add_BoxLineToArray(RT.Str2((__Float)110, 3), nParPoint, nParTop, nParLeft, nParBot, nParRight, nParFColor, nParBColor);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor", "nParPoint" })]
        public virtual __Usual DrawBoxOver(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RT.Default(ref nParPoint, 1);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            // Type 109 spans from the upper edge of the top row to the upper edge of the bottom
            // row.
            Add_BoxLineToArray(RT.Str2((__Float)109, 3), nParPoint, nParTop, nParLeft, nParBot, nParRight, nParFColor, nParBColor);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor", "nParPoint", "cParString", "nParTxtMax", "nParJust", "nParFTColor", "nParBTColor", "lParBold", "lParItalic" })]
        public virtual __Usual DrawGroupBox(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);
            __Usual cParString = Arg(args, 7);
            __Usual nParTxtMax = Arg(args, 8);
            __Usual nParJust = Arg(args, 9);
            __Usual nParFTColor = Arg(args, 10);
            __Usual nParBTColor = Arg(args, 11);
            __Usual lParBold = Arg(args, 12);
            __Usual lParItalic = Arg(args, 13);

            // Caption defaults: no width limit (0), justification 1 (left), plain font, and text
            // colors from the current foreground and background.
            RT.Default(ref nParPoint, 1);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);
            RT.Default(ref nParFTColor, nForeColor);
            RT.Default(ref nParBTColor, nBackColor);
            RT.Default(ref nParTxtMax, 0);
            RT.Default(ref nParJust, 1);
            RT.Default(ref lParBold, false);
            RT.Default(ref lParItalic, false);

            // Type 112: only the top row's record draws, giving a rounded frame with the caption
            // over its top edge.
            Add_GroupBoxLineToArray(RT.Str2((__Float)112, 3), nParPoint, nParTop, nParLeft, nParBot, nParRight, nParFColor, nParBColor, cParString, nParTxtMax, nParJust, nParFTColor, nParBTColor, lParBold, lParItalic);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor", "nParPoint" })]
        public virtual __Usual DrawLine(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RT.Default(ref nParPoint, 1);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            // A line occupies one row, so the bottom is forced to the top and exactly one record
            // is added.
            nParBot = nParTop;

            // Type 105 draws through the middle of the row.
            Add_BoxLineToArray(RT.Str2((__Float)105, 3), nParPoint, nParTop, nParLeft, nParBot, nParRight, nParFColor, nParBColor);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor", "nParPoint" })]
        public virtual __Usual DrawLineUnder(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RT.Default(ref nParPoint, 1);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            nParBot = nParTop;

            // Type 107 draws along the lower edge of the row, which is the upper edge of the next
            // row.
            Add_BoxLineToArray(RT.Str2((__Float)107, 3), nParPoint, nParTop, nParLeft, nParBot, nParRight, nParFColor, nParBColor);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "nParFColor", "nParBColor", "nParPoint" })]
        public virtual __Usual DrawRoundBox(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual nParFColor = Arg(args, 4);
            __Usual nParBColor = Arg(args, 5);
            __Usual nParPoint = Arg(args, 6);

            RT.Default(ref nParPoint, 1);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            // Type 111 has the same geometry as DrawBox but is drawn as a rounded rectangle with a
            // hollow brush.
            Add_BoxLineToArray(RT.Str2((__Float)111, 3), nParPoint, nParTop, nParLeft, nParBot, nParRight, nParFColor, nParBColor);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "cParSurBitMapLoadType", "cParBitmapString" })]
        public virtual __Usual DrawSurfaceBitmap(params __Usual[] args)
        {
            __Usual cParSurBitMapLoadType = Arg(args, 0);
            __Usual cParBitmapString = Arg(args, 1);
            List<IntPtr> pszList = new List<IntPtr>();
            try
            {
                // The previous bitmap state is cleared first, so an unknown load type leaves no
                // surface bitmap at all.
                lSurBitmapEnabled = false;
                hSurBitMap = null;
                cSurBitMapLoadType = Core.Space(0);

                // R loads a bitmap resource of this module by name.
                if (cParSurBitMapLoadType == "R")
                {
                    hSurBitMap = LoadBitmap((void*)Marshal.GetHINSTANCE(typeof(ZipCodes.Functions).Module), new __Psz(CompilerServices.String2Psz((string)cParBitmapString, pszList)));
                    lSurBitmapEnabled = true;
                }
                else if (cParSurBitMapLoadType == "F")
                {
                    // F loads from a file path, and only when that file exists; a missing file
                    // keeps the bitmap disabled but still records the load type.
                    if (Core.File((string)cParBitmapString))
                    {
                        hSurBitMap = LoadImage((void*)Marshal.GetHINSTANCE(typeof(ZipCodes.Functions).Module), new __Psz(CompilerServices.String2Psz((string)cParBitmapString, pszList)), IMAGE_BITMAP, 0, 0, LR_LOADFROMFILE);
                        lSurBitmapEnabled = true;
                    }
                }
                else
                {
                    // Any other type returns here, with the bitmap disabled and the stored load
                    // type empty.
                    return __Usual._NIL;
                }

                cSurBitMapLoadType = (string)cParSurBitMapLoadType;

                // The bitmap is drawn at once over whatever is on the surface, and every later
                // RefreshData draws it again.
                Info_DrawSurfaceBitmap();

                return __Usual._NIL;
            }
            finally
            {
                CompilerServices.String2PszRelease(pszList);
            }
        }

        [ClipperCallingConvention(new string[] { "nParSurBorderPoint", "nParSurBorderColor" })]
        public virtual __Usual DrawSurfaceBorder(params __Usual[] args)
        {
            __Usual nParSurBorderPoint = Arg(args, 0);
            __Usual nParSurBorderColor = Arg(args, 1);

            // Once enabled the border stays on; no member of this class turns it off again.
            lSurBorderEnabled = true;

            // NIL keeps the previous width and color, both of which start at 0.
            if (!RT.IsNil(nParSurBorderPoint))
            {
                nSurBorderPoint = (int)nParSurBorderPoint;
            }

            if (!RT.IsNil(nParSurBorderColor))
            {
                nSurBorderColor = (uint)nParSurBorderColor;
            }

            // Info_DrawSurfaceBorder also fills the inside with nContColor, so this call wipes
            // everything drawn until the next repaint.
            Info_DrawSurfaceBorder();

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParRow", "nParCol", "cParString", "nParTxtMax", "nParJust", "nParFColor", "nParBColor", "lParBold", "lParItalic" })]
        public virtual __Usual FcSay(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);
            __Usual nParCol = Arg(args, 1);
            __Usual cParString = Arg(args, 2);
            __Usual nParTxtMax = Arg(args, 3);
            __Usual nParJust = Arg(args, 4);
            __Usual nParFColor = Arg(args, 5);
            __Usual nParBColor = Arg(args, 6);
            __Usual lParBold = Arg(args, 7);
            __Usual lParItalic = Arg(args, 8);

            // Defaults: no width limit, left justification, plain font and the current colors.
            RT.Default(ref nParTxtMax, 0);
            RT.Default(ref nParJust, 1);
            RT.Default(ref lParBold, false);
            RT.Default(ref lParItalic, false);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            // Type 104 is shared with FnSay and FMleSay; the text goes on row nParRow, starting at
            // column nParCol.
            Add_TextToArray(RT.Str2((__Float)104, 3), nParRow, nParCol, cParString, nParTxtMax, nParJust, nParFColor, nParBColor, lParBold, lParItalic);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParRow", "nParCol", "cParString", "nParTxtMax", "nParJust", "nParFColor", "nParBColor", "lParBold", "lParItalic" })]
        public virtual __Usual FMleSay(params __Usual[] args)
        {
            // The fourth argument is not read; each wrapped line is passed on with a NIL width,
            // which FcSay turns into 0.
            __Usual nParRow = Arg(args, 0);
            __Usual nParCol = Arg(args, 1);
            __Usual cParString = Arg(args, 2);
            __Usual nParJust = Arg(args, 4);
            __Usual nParFColor = Arg(args, 5);
            __Usual nParBColor = Arg(args, 6);
            __Usual lParBold = Arg(args, 7);
            __Usual lParItalic = Arg(args, 8);
            __Array aA1;
            uint i;

            RT.Default(ref nParJust, 1);
            RT.Default(ref lParBold, false);
            RT.Default(ref lParItalic, false);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            // Width in pixels available from the column to the right edge, less 8; 80 columns,
            // column 11 and 5-pixel columns give 69 * 5 - 8 = 337.
            int nLineLength = (int)RT.Integer((nMaxCols - nParCol) * nColSize - 8);
            if (!RT.Empty(cParString))
            {
                // XMleWordWrap receives the width and the font flags and returns an array whose
                // elements are written one per row.
                aA1 = ZipCodes.Functions.XMleWordWrap((string)cParString, nLineLength, (bool)lParBold, (bool)lParItalic, null);

                i = RT.ALen(aA1);

                if (i != 0)
                {
                    for (uint uS = 1; uS <= i; uS++)
                    {
                        // Each element goes at the same column on successive rows, starting at
                        // nParRow.
                        FcSay(nParRow, nParCol, aA1[(int)uS - 1], __Usual._NIL, nParJust, nParFColor, nParBColor, lParBold, lParItalic);
                        nParRow = nParRow + 1;
                    }
                }
            }

            // Returns the row after the last one written, or nParRow unchanged for an empty
            // string, which a caller can use as the next free row.
            return nParRow;
        }

        [ClipperCallingConvention(new string[] { "nParRow", "nParCol", "nParValue", "cParPict", "nParJust", "nParFColor", "nParBColor", "lParBold", "lParItalic" })]
        public virtual __Usual FnSay(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);
            __Usual nParCol = Arg(args, 1);
            __Usual nParValue = Arg(args, 2);
            __Usual cParPict = Arg(args, 3);
            __Usual nParJust = Arg(args, 4);
            __Usual nParFColor = Arg(args, 5);
            __Usual nParBColor = Arg(args, 6);
            __Usual lParBold = Arg(args, 7);
            __Usual lParItalic = Arg(args, 8);
            string cS = "";

            RT.Default(ref nParJust, 1);
            RT.Default(ref lParBold, false);
            RT.Default(ref lParItalic, false);
            RT.Default(ref nParFColor, nForeColor);
            RT.Default(ref nParBColor, nBackColor);

            // A picture that matches @Z in an inexact comparison turns on zero suppression: a
            // value of 0 adds nothing.
            if (__Usual.__InexactEquals(cParPict, "@Z"))
            {
                if (nParValue == 0)
                {
                    return __Usual._NIL;
                }
                // The function prefix is cut off, so "@Z 999.99" leaves "999.99".
                cParPict = Core.LTrim(Core.SubStr2((string)cParPict, 3));
            }

            // The picture only supplies sizes: its length is the field width, and the characters
            // after its last dot are the decimals; "999.99" has width 6 and a dot at position 4,
            // which gives 2 decimals.
            uint nNL2 = Core.SLen((string)cParPict);
            uint nNL3;
            uint nNL1 = Core.RAt(".", (string)cParPict);

            if (nNL1 != 0)
            {
                nNL3 = nNL2 - nNL1;
            }
            else
            {
                nNL3 = 0;
            }

            // The value is rounded to those decimals before formatting, so 12.3 with picture
            // "999.99" prints as " 12.30".
            nParValue = RT.Round(nParValue, (int)nNL3);

            cS = RT.Str3((__Float)nParValue, nNL2, nNL3);

            // Numbers are queued as text with no width limit, in the same record type as FcSay.
            Add_TextToArray(RT.Str2((__Float)104, 3), nParRow, nParCol, cS, 0, nParJust, nParFColor, nParBColor, lParBold, lParItalic);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Hide(params __Usual[] args)
        {
            // Only hides the window; the queued records and the surface state are kept for the
            // next Show.
            ShowWindow(hMyHandle, SW_HIDE);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParColor" })]
        public virtual __Usual HideSurface(params __Usual[] args)
        {
            __Usual nParColor = Arg(args, 0);

            // Defaults to the surface color; the flag keeps later repaints blank until ShowSurface
            // is called.
            RT.Default(ref nParColor, nContColor);

            lSurfaceHidden = true;

            Info_ClearSurface(nParColor);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParLinCnt" })]
        public virtual __Usual Info_ClearOneLine(params __Usual[] args)
        {
            __Usual nParLinCnt = Arg(args, 0);
            VO._winRECT lpRC;
            void* hBrush;
            void* hDC;

            hDC = GetDC(hMyHandle);
            SetBkMode(hDC, TRANSPARENT);

            GetClientRect(hMyHandle, &lpRC);

            // The band of the given row: row 3 with 16-pixel rows and margin 10 spans y 42 to 58,
            // over the full client width, inset by the border width when a border is on.
            lpRC.top = (int)(nParLinCnt * nRowSize + nTopMarg - nRowSize);
            lpRC.bottom = (int)(nParLinCnt * nRowSize + nTopMarg);

            if (lSurBorderEnabled)
            {
                lpRC.left += nSurBorderPoint;
                lpRC.right -= nSurBorderPoint;
            }

            // The row is cleared to nContColor, whatever color HideSurface or Info_ClearSurface
            // may have used for the rest.
            hBrush = CreateSolidBrush(nContColor);

            FillRect(hDC, &lpRC, hBrush);

            DeleteObject(hBrush);

            ReleaseDC(hMyHandle, hDC);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParSColor" })]
        public virtual __Usual Info_ClearSurface(params __Usual[] args)
        {
            __Usual nParSColor = Arg(args, 0);
            VO._winRECT lpRC;
            void* hBrush;
            void* hDC;

            hDC = GetDC(hMyHandle);
            SetBkMode(hDC, TRANSPARENT);

            // The whole client area is filled with the given color; when a border is enabled it is
            // then redrawn with its inside filled with nContColor, which covers the given color
            // entirely.
            GetClientRect(hMyHandle, &lpRC);
            hBrush = CreateSolidBrush((uint)nParSColor);
            FillRect(hDC, &lpRC, hBrush);
            DeleteObject(hBrush);
            ReleaseDC(hMyHandle, hDC);

            Info_DrawSurfaceBorder();

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParTop", "nParLeft", "nParBot", "nParRight", "nParColPix", "cParBitmap" })]
        public virtual __Usual Info_DrawBitmap(params __Usual[] args)
        {
            __Usual nParTop = Arg(args, 0);
            __Usual nParLeft = Arg(args, 1);
            __Usual nParBot = Arg(args, 2);
            __Usual nParRight = Arg(args, 3);
            __Usual nParColPix = Arg(args, 4);
            __Usual cParBitmap = Arg(args, 5);
            List<IntPtr> pszList = new List<IntPtr>();
            try
            {
                void* hdcMem;
                void* hdc;
                void* hBitmap;
                void* hTmpBitMap;
                VO._WINBITMAP* lpBM;

                // Cell rectangle in pixels: rows 2 to 4 and columns 1 to 10, with 5-pixel columns,
                // 16-pixel rows and margin 10, give x 0, y 26, width 50 and height 48.
                int nX = (int)(nParLeft * nParColPix - nParColPix);
                int nY = (int)(nParTop * nRowSize - nRowSize + nTopMarg);

                int nnX = (int)((nParRight - nParLeft + 1) * nParColPix);
                int nnY = (int)((nParBot - nParTop + 1) * nRowSize);

                // The bitmap is loaded from this module's resources on every paint and deleted
                // again below.
                hBitmap = LoadBitmap((void*)Marshal.GetHINSTANCE(typeof(ZipCodes.Functions).Module), new __Psz(CompilerServices.String2Psz((string)cParBitmap, pszList)));

                lpBM = (VO._WINBITMAP*)Core.MemAlloc((uint)sizeof(VO._WINBITMAP));
                hdc = GetDC(hMyHandle);
                hdcMem = CreateCompatibleDC(hdc);
                hTmpBitMap = SelectObject(hdcMem, hBitmap);
                // The memory DC takes the window DC's mapping mode, so StretchBlt scales in
                // matching units.
                SetMapMode(hdcMem, GetMapMode(hdc));
                GetObject(hBitmap, sizeof(VO._WINBITMAP), lpBM);
                // The whole bitmap, as sized by GetObject, is stretched into the cell rectangle.
                StretchBlt(hdc, nX, nY, nnX, nnY, hdcMem, 0, 0, lpBM->bmWidth, lpBM->bmHeight, SRCCOPY);
                // The original bitmap goes back into the memory DC before the loaded one is
                // deleted, because GDI does not delete a bitmap that is still selected into a DC.
                SelectObject(hdcMem, hTmpBitMap);
                DeleteObject(hBitmap);
                DeleteDC(hdcMem);
                Core.MemFree((IntPtr)lpBM);
                ReleaseDC(hMyHandle, hdc);

                return __Usual._NIL;
            }
            finally
            {
                CompilerServices.String2PszRelease(pszList);
            }
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Info_DrawSurfaceBitmap(params __Usual[] args)
        {
            void* hdcMem;
            void* hdc;
            void* hTmpBitMap;
            int nX, nY, nnX, nnY;
            VO._WINBITMAP* lpBM;

            if (lSurBitmapEnabled)
            {
                // With a border the bitmap is inset by the border width on every side; a 400 by
                // 300 area with a 3-pixel border gives x 3, y 3, width 394 and height 294.
                if (lSurBorderEnabled)
                {
                    nX = nSurBorderPoint;
                    nY = nSurBorderPoint;
                    nnX = nControlW - (nSurBorderPoint * 2);
                    nnY = nControlH - (nSurBorderPoint * 2);
                }
                else
                {
                    nX = 0;
                    nY = 0;
                    nnX = nControlW;
                    nnY = nControlH;
                }

                lpBM = (VO._WINBITMAP*)Core.MemAlloc((uint)sizeof(VO._WINBITMAP));
                hdc = GetDC(hMyHandle);
                hdcMem = CreateCompatibleDC(hdc);
                // hSurBitMap stays owned by this object and is reused on every repaint, so only
                // the memory DC and the buffer are released here.
                hTmpBitMap = SelectObject(hdcMem, hSurBitMap);
                SetMapMode(hdcMem, GetMapMode(hdc));
                GetObject(hSurBitMap, sizeof(VO._WINBITMAP), lpBM);
                StretchBlt(hdc, nX, nY, nnX, nnY, hdcMem, 0, 0, lpBM->bmWidth, lpBM->bmHeight, SRCCOPY);
                SelectObject(hdcMem, hTmpBitMap);
                DeleteDC(hdcMem);
                Core.MemFree((IntPtr)lpBM);
                ReleaseDC(hMyHandle, hdc);
            }

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Info_DrawSurfaceBorder(params __Usual[] args)
        {
            VO._winRECT lpRC;
            void* hPen;
            void* hOldPen;
            void* hBrush;
            void* hOldBrush;
            void* hDC;

            if (lSurBorderEnabled)
            {
                hDC = GetDC(hMyHandle);
                SetBkMode(hDC, TRANSPARENT);

                GetClientRect(hMyHandle, &lpRC);

                // PS_INSIDEFRAME keeps the whole pen width inside the client rectangle, so the
                // frame is not clipped at the window edge.
                hPen = CreatePen(PS_INSIDEFRAME, nSurBorderPoint, nSurBorderColor);
                hOldPen = SelectObject(hDC, hPen);
                // The brush fills the inside with nContColor, so drawing the border also clears
                // the surface.
                hBrush = CreateSolidBrush(nContColor);
                hOldBrush = SelectObject(hDC, hBrush);

                Rectangle(hDC, lpRC.left, lpRC.top, lpRC.right, lpRC.bottom);

                SelectObject(hDC, hOldPen);
                DeleteObject(hPen);
                SelectObject(hDC, hOldBrush);
                DeleteObject(hBrush);
                ReleaseDC(hMyHandle, hDC);
            }

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Info_PaintAllLines(params __Usual[] args)
        {
            // Rows are painted in order from 1 to nMaxRows, so items in later rows draw over
            // earlier ones where they overlap.
            for (int nI1 = 1; nI1 <= nMaxRows; nI1++)
            {
                Info_PaintOneLine(nI1);
            }

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParLinCnt" })]
        public virtual __Usual Info_PaintOneLine(params __Usual[] args)
        {
            __Usual nParLinCnt = Arg(args, 0);
            List<IntPtr> pszList = new List<IntPtr>();
            try
            {
                int nLinCnt = (int)nParLinCnt;

                // An empty row draws nothing and never takes a device context.
                if (Core.SLen((string)aTextArray[nLinCnt - 1]) == 0)
                {
                    return __Usual._NIL;
                }

                // A type 999 sentinel ends the record chain; since the type and the column width
                // are both read before the type test, the sentinel's missing width field simply
                // reads as 0.
                string cLnTxt = (string)aTextArray[nLinCnt - 1] + RT.Str2((__Float)999, 3);
                string cF = "";
                string cU = "";
                uint dwNN1;
                int wTipus, nColPix, nParCol, nJust, nTxtMax, nPenSize, nLineIdx, nHalfRow;
                ushort wParTop, wParLeft, wParBot, wParRight;
                bool lBold, lItalic;
                uint nLineColor, nTextFColor, nTextBColor;
                int iVTop, iTextLeft;
                int iBoxTop = 0, iBoxBot = 0, iBoxLeft = 0, iBoxRight = 0;
                void* hPen;
                void* hOldPen;
                void* hHollowBrush;
                void* hOldBrush;

                void* hDC = GetDC(hMyHandle);
                // Each row starts with the normal font selected.
                void* hPrevTextFont = SelectObject(hDC, hTextFontN);

                SetBkMode(hDC, TRANSPARENT);

                uint nL1 = 1;
                // The offset nL1 is 1-based, as SubStr3 expects, and grows by the width of each
                // field; 0x2000 caps how far into the row string parsing goes.
                while (nL1 < 0x2000)
                {
                    // Every record begins with its 3-digit type and the column width in pixels in
                    // effect when it was added, so each record is drawn with its own column width.
                    wTipus = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                    nL1 += 3;
                    nColPix = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                    nL1 += 3;

                    if (wTipus == 999) // End of text
                    {
                        break;
                    }

                    if (wTipus == 104) // FcSay, FnSay, FMleSay
                    {
                        // The stored row is skipped; the row comes from nParLinCnt.
                        nL1 += 3; // row
                        nParCol = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        nJust = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 1));
                        nL1 += 1;
                        nTxtMax = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        lBold = Core.SubStr3(cLnTxt, nL1, 1) == "T";
                        nL1 += 1;
                        lItalic = Core.SubStr3(cLnTxt, nL1, 1) == "T";
                        nL1 += 1;
                        // Only the text color is used; the background color after it is skipped,
                        // and the text is drawn transparent.
                        nTextFColor = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 8));
                        nL1 += 8; // FCol
                        nL1 += 8; // BCol
                        nL1 += 1; // Separator
                        dwNN1 = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        cF = Core.SubStr3(cLnTxt, nL1, dwNN1);
                        nL1 += dwNN1;

                        // Bold wins when both flags are set; there is no bold italic font.
                        if (lBold)
                        {
                            hPrevTextFont = SelectObject(hDC, hTextFontB);
                        }
                        else if (lItalic)
                        {
                            hPrevTextFont = SelectObject(hDC, hTextFontI);
                        }
                        else
                        {
                            hPrevTextFont = SelectObject(hDC, hTextFontN);
                        }

                        // With TA_RIGHT or TA_CENTER, the x coordinate below is the right edge or
                        // the center of the text rather than its left edge.
                        if (nJust == 2)
                        {
                            SetTextAlign(hDC, TA_RIGHT);
                        }
                        else if (nJust == 3)
                        {
                            SetTextAlign(hDC, TA_CENTER);
                        }
                        else
                        {
                            SetTextAlign(hDC, TA_LEFT);
                        }

                        // XResizeText receives the maximum text value, the column width and the
                        // DC; its result is what gets drawn, and the length is counted again from
                        // that result.
                        cF = ZipCodes.Functions.XResizeText(cF, nTxtMax, (__Float)nColPix, hDC);
                        dwNN1 = Core.SLen(cF);

                        // Text is drawn at the upper edge of its row. For example,
                        // row 3 with nRowSize 16 and nTopMarg 10 gives y = 42. It is clamped to
                        // the control height and to x >= 0.
                        iVTop = nLinCnt * nRowSize - nRowSize + nTopMarg;
                        iTextLeft = nParCol * nColPix - nColPix;

                        if (iVTop > nControlH)
                        {
                            iVTop = nControlH;
                        }
                        if (iTextLeft < 0)
                        {
                            iTextLeft = 0;
                        }

                        SetBkMode(hDC, TRANSPARENT);
                        SetTextColor(hDC, nTextFColor);
                        TextOut(hDC, iTextLeft, iVTop, new __Psz(CompilerServices.String2Psz(cF, pszList)), (int)dwNN1);

                        SetBkMode(hDC, TRANSPARENT);
                    }
                    else if (wTipus == 105 || wTipus == 107) // DrawLine, DrawLineUnder
                    {
                        // The 5-character pen width, such as " 1.00", reads as 1; widths below 1
                        // are raised to 1.
                        nPenSize = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 5));
                        if (nPenSize < 1)
                        {
                            nPenSize = 1;
                        }
                        nL1 += 5;

                        wParTop = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParLeft = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParBot = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParRight = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        nL1 += 3; // line index
                        nLineColor = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 8));
                        nL1 += 8;
                        // The stored background color is skipped.
                        nL1 += 8;

                        iVTop = nLinCnt * nRowSize - nRowSize + nTopMarg;
                        nHalfRow = nRowSize / 2;

                        // Type 105 runs through the middle of the row and type 107 along its
                        // bottom; row 3 with 16-pixel rows and margin 10 gives y 50 or y 58.
                        if (wTipus == 105)
                        {
                            iBoxTop = iVTop + nHalfRow;
                        }
                        else if (wTipus == 107)
                        {
                            iBoxTop = iVTop + nRowSize;
                        }

                        // The line spans from the left edge of the start column to the right edge
                        // of the end column, clamped to the window; columns 5 to 20 with 5-pixel
                        // columns give x 20 to 100.
                        iBoxLeft = wParLeft * nColPix - nColPix;
                        iBoxRight = wParRight * nColPix;

                        iBoxTop = iBoxTop < 0 ? 0 : iBoxTop;
                        iBoxLeft = iBoxLeft < 0 ? 0 : iBoxLeft;
                        iBoxRight = iBoxRight > nControlW ? nControlW : iBoxRight;

                        hPen = CreatePen(PS_SOLID, nPenSize, nLineColor);
                        hOldPen = SelectObject(hDC, hPen);

                        MoveToEx(hDC, iBoxLeft, iBoxTop, null);
                        LineTo(hDC, iBoxRight, iBoxTop);

                        SelectObject(hDC, hOldPen);
                        DeleteObject(hPen);
                    }
                    else if (wTipus == 108 || wTipus == 109 || wTipus == 110 || wTipus == 111) // DrawBox, DrawBoxOver, DrawBoxAround, DrawRoundBox
                    {
                        nPenSize = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 5));
                        if (nPenSize < 1)
                        {
                            nPenSize = 1;
                        }
                        nL1 += 5;

                        wParTop = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParLeft = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParBot = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParRight = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        // The row offset lets every covered row find the same box top: the record
                        // on row top+k subtracts k rows from its own row top.
                        nLineIdx = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        nLineColor = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 8));
                        nL1 += 8;
                        nL1 += 8;

                        iVTop = nLinCnt * nRowSize - nRowSize + nTopMarg;
                        nHalfRow = nRowSize / 2;

                        // Types 108 and 111 run from the middle of the top row to the middle of
                        // the bottom row; rows 3 to 6 with 16-pixel rows and margin 10 give y 50
                        // to 98.
                        if (wTipus == 108 || wTipus == 111)
                        {
                            iBoxTop = iVTop - nLineIdx * nRowSize + nHalfRow;
                            iBoxLeft = wParLeft * nColPix - nColPix;
                            iBoxRight = wParRight * nColPix;
                            iBoxBot = iBoxTop + (wParBot - wParTop) * nRowSize;
                        }
                        else if (wTipus == 109)
                        {
                            // Type 109 runs from the upper edge of the top row to the upper edge
                            // of the bottom row, y 42 to 90 for the same rows.
                            iBoxTop = iVTop - nLineIdx * nRowSize;
                            iBoxLeft = wParLeft * nColPix - nColPix;
                            iBoxRight = wParRight * nColPix;
                            iBoxBot = iBoxTop + (wParBot - wParTop) * nRowSize;
                        }
                        else if (wTipus == 110)
                        {
                            // Type 110 adds one row, so its bottom is the lower edge of the bottom
                            // row, y 42 to 106 for the same rows.
                            iBoxTop = iVTop - nLineIdx * nRowSize;
                            iBoxLeft = wParLeft * nColPix - nColPix;
                            iBoxRight = wParRight * nColPix;
                            iBoxBot = iBoxTop + ((wParBot - wParTop) + 1) * nRowSize;
                        }

                        // Coordinates are clamped to the window, so the frame stays visible at the
                        // edges.
                        iBoxTop = iBoxTop < 0 ? 0 : iBoxTop;
                        iBoxBot = iBoxBot > nControlH ? nControlH : iBoxBot;
                        iBoxLeft = iBoxLeft < 0 ? 0 : iBoxLeft;
                        iBoxRight = iBoxRight > nControlW ? nControlW : iBoxRight;

                        hPen = CreatePen(PS_SOLID, nPenSize, nLineColor);
                        hOldPen = SelectObject(hDC, hPen);

                        // The hollow brush keeps RoundRect from filling the inside, so text and
                        // lines beneath stay visible; the corners are rounded with an 8 by 8
                        // ellipse.
                        if (wTipus == 111) // DrawRoundBox
                        {
                            SetBkMode(hDC, TRANSPARENT);
                            hHollowBrush = GetStockObject(NULL_BRUSH);
                            hOldBrush = SelectObject(hDC, hHollowBrush); // Select hollow brush
                            RoundRect(hDC, iBoxLeft, iBoxTop, iBoxRight, iBoxBot, 8, 8);
                            SelectObject(hDC, hOldBrush);
                            DeleteObject(hHollowBrush);
                        }
                        else
                        {
                            // Square boxes are drawn as four line segments that start and end at
                            // the lower left corner.
                            MoveToEx(hDC, iBoxLeft, iBoxBot, null);
                            LineTo(hDC, iBoxLeft, iBoxTop);
                            LineTo(hDC, iBoxRight, iBoxTop);
                            LineTo(hDC, iBoxRight, iBoxBot);
                            LineTo(hDC, iBoxLeft, iBoxBot);
                        }

                        SelectObject(hDC, hOldPen);
                        DeleteObject(hPen);
                    }
                    else if (wTipus == 112) // DrawGroupBox
                    {
                        nPenSize = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 5));
                        if (nPenSize < 1)
                        {
                            nPenSize = 1;
                        }
                        nL1 += 5;

                        wParTop = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParLeft = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParBot = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParRight = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        nLineIdx = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        nLineColor = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 8));
                        nL1 += 8; // FCol
                        nL1 += 8; // BCol

                        // Only the offset-0 record of a group box carries the caption tail and
                        // draws; records for the other rows are read and skipped, so repainting
                        // one of those rows alone does not redraw the frame.
                        if (nLineIdx == 0)
                        {
                            nJust = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 1));
                            nL1 += 1;
                            nTxtMax = (int)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                            nL1 += 3;
                            lBold = Core.SubStr3(cLnTxt, nL1, 1) == "T";
                            nL1 += 1; // Bold
                            lItalic = Core.SubStr3(cLnTxt, nL1, 1) == "T";
                            nL1 += 1; // Italic
                            nTextFColor = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 8));
                            nL1 += 8; // FCol
                            nTextBColor = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 8));
                            nL1 += 8; // BCol
                            nL1 += 1; // Separator
                            dwNN1 = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                            nL1 += 3;
                            cF = Core.SubStr3(cLnTxt, nL1, dwNN1);
                            nL1 += dwNN1;

                            iVTop = nLinCnt * nRowSize - nRowSize + nTopMarg;
                            nHalfRow = nRowSize / 2;

                            // nLineIdx is 0 here, so the frame runs from the middle of this row to
                            // the middle of the bottom row, as for type 108.
                            iBoxTop = iVTop - nLineIdx * nRowSize + nHalfRow;
                            iBoxLeft = wParLeft * nColPix - nColPix;
                            iBoxRight = wParRight * nColPix;
                            iBoxBot = iBoxTop + (wParBot - wParTop) * nRowSize;

                            iBoxTop = iBoxTop < 0 ? 0 : iBoxTop;
                            iBoxBot = iBoxBot > nControlH ? nControlH : iBoxBot;
                            iBoxLeft = iBoxLeft < 0 ? 0 : iBoxLeft;
                            iBoxRight = iBoxRight > nControlW ? nControlW : iBoxRight;

                            hPen = CreatePen(PS_SOLID, nPenSize, nLineColor);
                            hOldPen = SelectObject(hDC, hPen);

                            SetBkMode(hDC, TRANSPARENT);

                            hHollowBrush = GetStockObject(NULL_BRUSH);
                            hOldBrush = SelectObject(hDC, hHollowBrush); // Select hollow brush
                            RoundRect(hDC, iBoxLeft, iBoxTop, iBoxRight, iBoxBot, 8, 8);
                            SelectObject(hDC, hOldBrush);
                            DeleteObject(hHollowBrush);

                            SelectObject(hDC, hOldPen);
                            DeleteObject(hPen);

                            if (lBold)
                            {
                                hPrevTextFont = SelectObject(hDC, hTextFontB);
                            }
                            else if (lItalic)
                            {
                                hPrevTextFont = SelectObject(hDC, hTextFontI);
                            }
                            else
                            {
                                hPrevTextFont = SelectObject(hDC, hTextFontN);
                            }

                            if (nJust == 2)
                            {
                                SetTextAlign(hDC, TA_RIGHT);
                            }
                            else if (nJust == 3)
                            {
                                SetTextAlign(hDC, TA_CENTER);
                            }
                            else
                            {
                                SetTextAlign(hDC, TA_LEFT);
                            }

                            cF = ZipCodes.Functions.XResizeText(cF, nTxtMax, (__Float)nColPix, hDC);
                            dwNN1 = Core.SLen(cF);

                            // The caption starts two columns to the right of the frame's left
                            // column, on the upper edge of the top row.
                            nParCol = wParLeft + 2;
                            iVTop = wParTop * nRowSize - nRowSize + nTopMarg;
                            iTextLeft = nParCol * nColPix - nColPix;

                            iVTop = iVTop > nControlH ? nControlH : iVTop;
                            iTextLeft = iTextLeft < 0 ? 0 : iTextLeft;

                            // Opaque mode paints the caption background in nTextBColor over the
                            // frame line; transparent mode is restored afterwards for later
                            // records.
                            SetBkMode(hDC, OPAQUE);

                            SetTextColor(hDC, nTextFColor);
                            SetBkColor(hDC, nTextBColor);

                            TextOut(hDC, iTextLeft, iVTop, new __Psz(CompilerServices.String2Psz(cF, pszList)), (int)dwNN1);

                            SetBkMode(hDC, TRANSPARENT);
                        }
                    }
                    else if (wTipus == 115) // DrawBitmap
                    {
                        // Bitmap records have no pen or color fields; the name length after the
                        // separator gives how much of the string is the resource name.
                        wParTop = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParLeft = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParBot = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        wParRight = (ushort)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        nL1 += 1; // Separator
                        dwNN1 = (uint)RT.Val(Core.SubStr3(cLnTxt, nL1, 3));
                        nL1 += 3;
                        cU = Core.SubStr3(cLnTxt, nL1, dwNN1);
                        nL1 += dwNN1;

                        // The record's own column width is passed on, so the bitmap is placed on
                        // the same grid that was in effect when it was added.
                        Info_DrawBitmap((int)wParTop, (int)wParLeft, (int)wParBot, (int)wParRight, nColPix, cU);
                    }
                    else // Not found
                    {
                        // An unknown type ends the row, because the width of its fields is not
                        // known.
                        break;
                    }
                }

                // The font held in hPrevTextFont goes back into the DC before the DC is released.
                SelectObject(hDC, hPrevTextFont);
                ReleaseDC(hMyHandle, hDC);

                return __Usual._NIL;
            }
            finally
            {
                CompilerServices.String2PszRelease(pszList);
            }
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual ReCalculate(params __Usual[] args)
        {
            // Columns are at least 4 pixels wide: 400 pixels and 80 columns give 5 pixels, but 200
            // pixels give 2, so the column count drops to 200 / 4 = 50 at 4 pixels each.
            if (nControlW / nMaxCols < 4)
            {
                nMaxCols = nControlW / 4;
                nColSize = 4;
            }
            else
            {
                nColSize = nControlW / nMaxCols;
            }

            // Rows are at least 16 pixels high below the top margin: 330 pixels, margin 10 and 20
            // rows give 16; 210 pixels give 10, so the row count drops to 200 / 16 = 12 at 16
            // pixels each.
            if ((nControlH - nTopMarg) / nMaxRows < 16)
            {
                nMaxRows = (nControlH - nTopMarg) / 16;
                nRowSize = 16;
            }
            else
            {
                nRowSize = (nControlH - nTopMarg) / nMaxRows;
            }

            // Integer division leaves any leftover width and height unused at the right and
            // bottom.
            nBegCol = 4;
            nEndCol = nMaxCols;

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual RefreshArray(params __Usual[] args)
        {
            // A fresh 60-slot array discards every queued record, and each slot is filled with an
            // empty string so that appending works on every row.
            aTextArray = RT.ArrayNew(60);
            ZipCodes.Functions.GLOoIVCODES0.SetOrder("CODE");
            RT.AFill(aTextArray, Core.Space(0), __Usual._NIL, __Usual._NIL);

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParRow" })]
        public virtual __Usual RefreshArrayOneLine(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);

            // Rows outside 1 to 60 are ignored; the row's records are dropped, but the screen
            // keeps showing them until the next repaint.
            if (nParRow >= 1 && nParRow <= 60)
            {
                aTextArray[(int)nParRow - 1] = Core.Space(0);
            }

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual RefreshData(params __Usual[] args)
        {
            // Both branches clear first; when the surface is visible, the surface bitmap is drawn
            // next and the rows last, so rows appear above the bitmap.
            if (lSurfaceHidden)
            {
                Info_ClearSurface(nContColor);
            }
            else
            {
                Info_ClearSurface(nContColor);
                Info_DrawSurfaceBitmap();
                Info_PaintAllLines();
            }

            // Show ends every repaint, which also makes a hidden window visible again.
            Show();

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nParRow" })]
        public virtual __Usual RefreshDataOneLine(params __Usual[] args)
        {
            __Usual nParRow = Arg(args, 0);

            // Only this row's band is cleared and repainted; boxes that span other rows are
            // redrawn here only through the records this row holds.
            if (!lSurfaceHidden)
            {
                if (nParRow >= 1 && nParRow <= 60)
                {
                    Info_ClearOneLine(nParRow);
                    Info_PaintOneLine(nParRow);
                }
            }

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Show(params __Usual[] args)
        {
            // After construction lContReady is already true, so only the window is shown; the
            // other branch also marks the control ready and forces an immediate paint with
            // UpdateWindow.
            if (lContReady)
            {
                ShowWindow(hMyHandle, SW_SHOW);
            }
            else
            {
                lContReady = true;
                ShowWindow(hMyHandle, SW_SHOW);
                UpdateWindow(hMyHandle);
            }

            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual ShowSurface(params __Usual[] args)
        {
            // Clears the hidden flag and repaints everything from the queued records.
            lSurfaceHidden = false;
            RefreshData();
            return __Usual._NIL;
        }
        #endregion
    }
}
