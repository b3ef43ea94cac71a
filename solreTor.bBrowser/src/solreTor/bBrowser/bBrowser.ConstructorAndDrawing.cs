// Added to mend compile gaps: members of bBrowser that this part calls but does not hold, written
// from their callers in this part in their plainest working form. Record positions, rows and
// columns are worked out from the server and the open columns. The browser draws itself when its
// control paints (Expose): the captions, then the rows of its record buffer (CacheUpdate) cell by
// cell through DrawCell on the Windows API of the GUI stand-in; Redraw invalidates the control.
// Its messages (Dispatch) move the server: a click on a row, the keys and the mouse wheel; its
// scroll bars (and the arrow keys left and right) scroll its rows and columns. A cell is edited in
// an edit control placed over it (EditRecalculate), whose keys and focus come to EditEventHandler.
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Win32 = VOWin32APILibrary.Functions;

namespace solreTor.bBrowser
{
    /// <summary>The option bits of bBrowser.iFlags (the values its Enable methods clear by hand).</summary>
    public enum BrowserFlags : uint
    {
        BRW_FLAG_SELECTOR = 0x1u,
        BRW_FLAG_SHOWINACTIVE = 0x4u,
        BRW_FLAG_COLUMNHEIGHTVAR = 0x40u,
        BRW_FLAG_COLUMNMOVE = 0x80u,
        BRW_FLAG_COLUMNRESIZE = 0x100u,
        BRW_FLAG_CAPTIONCLICK = 0x200u,
        BRW_FLAG_ROWRESIZE = 0x400u,
        BRW_FLAG_SKIPEOF = 0x1000u,
        BRW_FLAG_DRAGSELECTION = 0x100000u,
        BRW_FLAG_CELLGROUPMOVE = 0x400000u,
        BRW_FLAG_CELLGROUPRESIZE = 0x800000u,
        BRW_FLAG_CAPTIONSORT = 0x2000000u,
        BRW_FLAG_CELLGROUPSELECT = 0x10000000u,
    }

    public unsafe partial class bBrowser
    {
        private static __Usual Arg(__Usual[] args, int i) => args != null && args.Length > i ? args[i] : __Usual._NIL;
        private static bool SymIs(__Usual u, string name) => (RT.IsSymbol(u) || RT.IsString(u)) && string.Equals((string)u, name, StringComparison.OrdinalIgnoreCase);
        private bool HasServer => oServer != null && RT.IsAccess(oServer, "RecNo");

        /// <summary>
        /// (oOwner, xID, oPoint, oDimension[, kStyle]): the browser as a control of a window, in
        /// the state the rest of the class starts from: no server and no columns, empty record
        /// and selection buffers, the owner window as command owner (it gets the events), the
        /// modes #RELATIVE rows, #AUTO row count and scroll bars, #CELL current cell, #SIMPLE
        /// selection, #MOVETOCONTROL tab key, no edit (AutoEdit false), a caption and no footer
        /// or title, heights from the default font (no data view yet: rows tmHeight + 2,
        /// caption tmHeight + 5, as Font works them out), columns movable and resizable, the
        /// caption height automatic.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension", "kStyle" })]
        public bBrowser(params __Usual[] args) : base(ControlArgs(args))
        {
            VO._WINTEXTMETRIC tm;

            iOSVersionID = welveDor.Functions.bGetOSVersionID();
            iLanguageID = (uint)(VOWin32APILibrary.Functions.GetUserDefaultLangID() & 0x3FF);
            lThemeSupported = false;    // no visual styles library behind the GUI stand-in
            lThemeEnabled = false;

            iFlags = (uint)(BrowserFlags.BRW_FLAG_COLUMNMOVE | BrowserFlags.BRW_FLAG_COLUMNRESIZE) | 16u;    // 16: AutoCaptionHeight

            // columns, record buffer and selection: none yet (as Use leaves them)
            aoColumn = new __Array();
            aoColumnOpen = new __Array();
            aoColumnVariableHeight = new __Array();
            aiRowHeight = new __Array();
            aiRecordGroupLevel = new __Array();
            auRecord = new __Array();
            auFreeze = new __Array();
            auData = new __Array();
            aiSelect = new __Array();
            auInfo = new __Array();
            aoColor = RT.ArrayNew(3);    // system colours, read on first use: gray text, highlight text, window text
            uFirstRow = 0;
            uLastRow = 0;
            uFirstRecNo = 0;
            uTopRecNo = 0;
            uTopRowNo = 0;
            uBottomRecNo = 0;
            uBottomRowNo = 0;
            uEoFRecNo = 0;
            uRecCount = 0;
            uRowCount = 0;
            uCurrentRow = 0;
            uCurrentRecNo = 0;

            // context menus {menu, enabled} of caption, data, footer, selector, title, record groups
            auContextMenu = new __Array();
            for (int i = 0; i < 6; i++)
            {
                RT.AAdd(auContextMenu, new __Array(new __Usual[] { __Usual._NIL, true }));
            }

            symRowMode = new __Symbol("RELATIVE");
            symRowCountMode = new __Symbol("AUTO");
            symScrollbarHorizontalMode = new __Symbol("AUTO");
            symScrollbarVerticalMode = new __Symbol("AUTO");
            symCurrentMode = new __Symbol("CELL");
            symSelectMode = new __Symbol("SIMPLE");
            symTabKeyMode = new __Symbol("MOVETOCONTROL");

            oEditSpec = new bCellEditSpec();
            uAutoEdit = false;
            uAutoSkip = false;
            iEditStartFlags = welveDor.Functions.bGetESFFromAutoEdit(default(__Symbol));
            iEditCloseFlags = welveDor.Functions.bGetECFFromAutoEdit(default(__Symbol));
            uServerAutoClose = false;

            welveDor.Functions.bfntGetTextMetric(__Usual._NIL, &tm, null);
            iRowHeight = tm.tmHeight + 2;
            iCaptionHeight = tm.tmHeight + 5;
            iFooterHeight = 0;
            iTitleHeight = 0;
            iSelectorWidth = 16;
            oTitleView = new bViewStyle();    // the title's view, set up by the windows that give a title
            oCaptionView = new bViewStyle();    // the captions' view, aligned by the windows (their Buildgrid)

            CommandOwner = __Usual.ToObject(Arg(args, 0));
            // the scroll bars (SBS_HORZ, SBS_VERT), shown by the scroll values when they are needed
            var aPsz = new List<IntPtr>();
            hScrollbarHorizontal = Win32.CreateWindowEx(0u, new __Psz(CompilerServices.String2Psz("SCROLLBAR", aPsz)), default(__Psz), 0x40000000u, 0, 0, 0, 0, Handle(), 0, null, 0);
            hScrollbarVertical = Win32.CreateWindowEx(0u, new __Psz(CompilerServices.String2Psz("SCROLLBAR", aPsz)), default(__Psz), 0x40000001u, 0, 0, 0, 0, Handle(), 0, null, 0);
            CompilerServices.String2PszRelease(aPsz);
            SplitClientArea();
        }

        /// <summary>The arguments for Control, whose style comes sixth (after the class name).</summary>
        private static __Usual[] ControlArgs(__Usual[] args)
        {
            if (args == null || args.Length < 5) return args;
            return new __Usual[] { args[0], args[1], args[2], args[3], __Usual._NIL, args[4] };
        }

        // ---- columns ----

        /// <summary>Adds a column (oColumn [, nPosition]) to the columns of the browser, not yet open.</summary>
        [ClipperCallingConvention(new string[] { "oColumn", "nPosition" })]
        public virtual __Usual AddColumn(params __Usual[] args)
        {
            __Usual oColumn = Arg(args, 0);
            int iPos = RT.IsNumeric(Arg(args, 1)) ? (int)Arg(args, 1) : 0;
            if (!(__Usual.ToObject(oColumn) is bBrowserColumn)) return false;
            if (aoColumn == null) aoColumn = new __Array();
            if (iPos >= 1 && iPos <= iColumnCount)
            {
                RT.AIns(aoColumn, (uint)iPos, oColumn);
            }
            else
            {
                RT.AAdd(aoColumn, oColumn);
            }
            iColumnCount = (int)RT.ALen(aoColumn);
            return true;
        }

        /// <summary>Closes the column (uColumn [, lRedraw]: number, name or the column) and removes it from the browser.</summary>
        [ClipperCallingConvention(new string[] { "uColumn", "lRedraw" })]
        public virtual __Usual RemoveColumn(params __Usual[] args)
        {
            object oColumn = GetColumn(Arg(args, 0));
            bool lRedraw = !RT.IsLogic(Arg(args, 1)) || (bool)Arg(args, 1);
            if (oColumn == null) return __Usual._NIL;
            if ((int)GetOpenColumnNo(new __Usual(oColumn)) > 0) CloseColumn(new __Usual(oColumn), lRedraw);
            for (int i = 1; i <= iColumnCount; i++)
            {
                if (__Usual.ToObject(aoColumn[i - 1]) == oColumn)
                {
                    RT.ADel(aoColumn, (uint)i);
                    RT.ASize(aoColumn, (uint)(iColumnCount - 1));
                    iColumnCount--;
                    break;
                }
            }
            return new __Usual(oColumn);
        }

        /// <summary>The context menus of the areas caption, data, footer, selector, title, record groups; NIL keeps a menu.</summary>
        [ClipperCallingConvention(new string[] { "omnuCaption", "omnuData", "omnuFooter", "omnuSelector", "omnuTitle", "omnuRecordGroup" })]
        public virtual __Usual SetContextMenu(params __Usual[] args)
        {
            for (int i = 0; i < 6; i++)
            {
                if (RT.IsObject(Arg(args, i))) auContextMenu[i, 0] = Arg(args, i);
            }
            return true;
        }

        /// <summary>Shows (lDeleted false) or hides (true) deleted records in the browser; returns the old setting.</summary>
        [ClipperCallingConvention(new string[] { "lDeleted" })]
        public virtual __Usual SetDeleted(params __Usual[] args)
        {
            bool lOld = XSharp.Core.Functions.SetDeleted();
            if (RT.IsLogic(Arg(args, 0)))
            {
                XSharp.Core.Functions.SetDeleted((bool)Arg(args, 0));
                Refresh();
            }
            return lOld;
        }

        /// <summary>Lets the server notify its clients again.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual ResetNotification(params __Usual[] args)
        {
            return oServer != null ? RT.Send(new __Usual((object)oServer), "ResetNotification") : __Usual._NIL;
        }

        // ---- records and rows ----

        /// <summary>The number of the last record of the server (its row count for SQL sources).</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetLastRec(params __Usual[] args)
        {
            if (!HasServer) return 0;
            if (symServerType != new __Symbol("SQL") && RT.IsAccess(oServer, "LastRec")) return RT.IVarGet(oServer, "LastRec");
            return RT.IVarGet(oServer, "RecCount");
        }

        /// <summary>The number of rows the browser shows: records (or the last record number) plus group headers.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetRowCount(params __Usual[] args)
        {
            if (!HasServer) return 0;
            __Usual n = symRowCountMode == new __Symbol("LASTREC") || !RT.IsAccess(oServer, "RecCount") ? GetLastRec() : RT.IVarGet(oServer, "RecCount");
            if (ExistRecordGroups()) n += (__Usual)oRecordGroup.GroupHeaderCount;
            return n;
        }

        /// <summary>The row of the server's current record: its position in the order, else its record number.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetRowNo(params __Usual[] args)
        {
            if (!HasServer) return 0;
            if (symRowMode != new __Symbol("ABSOLUTE") && RT.IsMethod(oServer, "OrderKeyNo"))
            {
                __Usual n = RT.Send(oServer, "OrderKeyNo");
                if (RT.IsNumeric(n) && (int)n > 0) return n;
            }
            return RT.IVarGet(oServer, "RecNo");
        }

        /// <summary>Moves the server iCount records; true when it moved without leaving the file.</summary>
        [ClipperCallingConvention(new string[] { "iCount" })]
        public virtual __Usual __Skip(params __Usual[] args)
        {
            if (!HasServer) return false;
            __Usual n = Arg(args, 0);
            bool lOk = (bool)RT.Send(oServer, "Skip", RT.IsNumeric(n) ? n : (__Usual)1);
            return lOk && !(bool)RT.IVarGet(oServer, "EoF") && !(bool)RT.IVarGet(oServer, "BoF");
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual __GoBottom(params __Usual[] args) => HasServer ? RT.Send(oServer, "GoBottom") : (__Usual)false;

        /// <summary>Moves the current record iCount records and shows it, the selection on its current cell.</summary>
        [ClipperCallingConvention(new string[] { "iCount" })]
        public virtual __Usual Skip(params __Usual[] args)
        {
            if (!HasServer || !EditClose()) return false;
            bool lOk = (bool)__Skip(args);
            if ((bool)RT.IVarGet(oServer, "EoF")) RT.Send(oServer, "GoBottom");
            if ((bool)RT.IVarGet(oServer, "BoF")) RT.Send(oServer, "GoTop");
            SetCurrentRow(GetRowNo(), RT.IVarGet(oServer, "RecNo"));
            SelectionChange(5u, iCurrentColumn, uCurrentRow, uCurrentRecNo);
            Redraw();
            return lOk;
        }

        /// <summary>The height of a data row: the set height, else the data font's height with a line of grid.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetRowHeight(params __Usual[] args)
        {
            if (iRowHeight > 0) return iRowHeight;
            VO._WINTEXTMETRIC tm;
            object oFont = oDataView?.Font;
            welveDor.Functions.bfntGetTextMetric(oFont == null ? __Usual._NIL : __Usual.FromObject(oFont), &tm, null);
            int iGrid = oDataView?.Grid?.Height ?? 0;
            return tm.tmHeight + tm.tmExternalLeading + iGrid + 2;
        }

        /// <summary>How many rows fit in the data area.</summary>
        [ClipperCallingConvention(new string[] { "uRecNo" })]
        public virtual __Usual GetCountOfVisibleRows(params __Usual[] args)
        {
            int h = srcDataArea.bottom - srcDataArea.top, r = (int)GetRowHeight();
            return r <= 0 ? 0 : Math.Max(0, h / r);
        }

        /// <summary>The row of the server's record as the first row shown (its callers put the server on the first record shown).</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetFirstVisibleRow(params __Usual[] args) => HasServer ? GetRowNo() : (__Usual)1;

        [ClipperCallingConvention(new string[] { "uFirstRow" })]
        public virtual __Usual GetLastVisibleRow(params __Usual[] args)
        {
            __Usual uFirst = RT.IsNumeric(Arg(args, 0)) ? Arg(args, 0) : GetFirstVisibleRow();
            int n = Math.Max(1, (int)GetCountOfVisibleRows());
            __Usual uLast = uFirst + (__Usual)(n - 1);
            __Usual uCount = GetRowCount();
            return RT.IsNumeric(uCount) && (int)uCount > 0 && uLast > uCount ? uCount : uLast;
        }

        [ClipperCallingConvention(new string[] { "uRow", "uRecNo" })]
        public virtual __Usual SetCurrentRow(params __Usual[] args)
        {
            uCurrentRow = Arg(args, 0);
            uCurrentRecNo = Arg(args, 1);
            return true;
        }

        // ---- showing ----

        /// <summary>Shows the browser again (all of it: areas are not told apart here).</summary>
        [ClipperCallingConvention(new string[] { "symArea", "uColumn", "uRow", "uRecNo" })]
        public virtual __Usual Redraw(params __Usual[] args)
        {
            if (oWFControl != null && !oWFControl.IsDisposed) oWFControl.Invalidate();
            return true;
        }

        /// <summary>
        /// Reads the server again and shows the browser: when the server's record is not among the
        /// rows shown, the rows scroll to it (a record above them becomes the first row, one below
        /// them the last); the record buffer is filled again from the first row shown.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uMode" })]
        public virtual __Usual Refresh(params __Usual[] args)
        {
            if (HasServer && Used)
            {
                InitRecordScope(7u);
                uRowCount = GetRowCount();
                uRecCount = GetLastRec();
                __Usual uRecNo = RT.IVarGet(oServer, "RecNo");
                if (!IsRecordVisible(uRecNo, false))
                {
                    __Usual uRowNo = GetRowNo();
                    if (RT.IsNumeric(uFirstRow) && uRowNo < uFirstRow)
                    {
                        uFirstRecNo = uRecNo;
                        uFirstRow = uRowNo;
                    }
                    else
                    {
                        OptimizeFirstVisibleRecord(0u);
                    }
                }
                CacheUpdate();
                int iPos = (int)GetVisiblePosFromRecNo(uRecNo);
                SetCurrentRow(iPos > 0 ? auRecord[iPos - 1, 4] : GetRowNo(), uRecNo);
            }
            return Redraw();
        }

        /// <summary>Lays out the areas of the browser in its client rectangle: caption, data and footer.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Recalculate(params __Usual[] args)
        {
            VO._winRECT rc;
            VOWin32APILibrary.Functions.GetClientRect(Handle(), &rc);
            srcCaptionArea = rc;
            srcCaptionArea.bottom = rc.top + Math.Max(0, iCaptionHeight);
            srcFooterArea = rc;
            srcFooterArea.top = rc.bottom - Math.Max(0, iFooterHeight);
            srcDataArea = rc;
            srcDataArea.top = srcCaptionArea.bottom;
            srcDataArea.bottom = srcFooterArea.top;
            uLastRow = GetLastVisibleRow(uFirstRow);
            return true;
        }

        [ClipperCallingConvention(new string[] { "lRedraw" })]
        public virtual __Usual Clear(params __Usual[] args)
        {
            auRecord = new __Array();
            iRowVisible = 0;
            if (!RT.IsLogic(Arg(args, 0)) || (bool)Arg(args, 0)) Redraw();
            return true;
        }

        /// <summary>The vertical scroll bar from the rows: their count, the rows the data area holds (page), the first row shown.</summary>
        [ClipperCallingConvention(new string[] { "lUpdate", "lRedraw" })]
        public virtual __Usual UpdateVerticalScrollValues(params __Usual[] args)
            => ScrollValues(hScrollbarVertical, (int)GetRowCount(), (int)GetCountOfVisibleRows(), RT.IsNumeric(uFirstRow) ? (int)uFirstRow - 1 : 0);

        /// <summary>
        /// The horizontal scroll bar from the columns after the frozen ones, in pixels: their width,
        /// the data area beside the frozen columns (page), the width of those before the first
        /// column shown with its offset.
        /// </summary>
        [ClipperCallingConvention(new string[] { "lUpdate", "lRedraw" })]
        public virtual __Usual UpdateHorizontalScrollValues(params __Usual[] args)
            => ScrollValues(hScrollbarHorizontal, (int)CalculateWidthOfColumnArea(iFreeze + 1, iColumnOpenCount), srcDynamicData.right - srcDynamicData.left,
                (int)CalculateWidthOfColumnArea(iFreeze + 1, iFirstColumn - 1) - iFirstColumnOffset);

        /// <summary>Sets a scroll bar (range 0 to iCount - 1, page, position); it is shown while iCount is more than a page.</summary>
        private bool ScrollValues(void* hBar, int iCount, int iPage, int iPos)
        {
            VO._winSCROLLINFO si = default(VO._winSCROLLINFO);
            si.cbSize = (uint)sizeof(VO._winSCROLLINFO);
            si.fMask = 7u;      // SIF_RANGE, SIF_PAGE, SIF_POS
            si.nMax = iCount - 1;
            si.nPage = (uint)Math.Max(1, iPage);
            si.nPos = iPos;
            Win32.SetScrollInfo(hBar, 2, &si, true);    // SB_CTL
            Win32.ShowWindow(hBar, iCount > iPage ? 5 : 0);
            return true;
        }

        /// <summary>Where the thumb of the scroll bar is dragged to.</summary>
        private static int TrackPos(void* hBar)
        {
            VO._winSCROLLINFO si = default(VO._winSCROLLINFO);
            si.cbSize = (uint)sizeof(VO._winSCROLLINFO);
            si.fMask = 16u;     // SIF_TRACKPOS
            Win32.GetScrollInfo(hBar, 2, &si);
            return si.nTrackPos;
        }

        /// <summary>The heights of caption and footer follow their fonts (no change is made here).</summary>
        [ClipperCallingConvention(new string[] { "lRedraw" })]
        public virtual __Usual AdjustCaptionHeight(params __Usual[] args) => false;

        [ClipperCallingConvention(new string[] { "lRedraw" })]
        public virtual __Usual AdjustFooterHeight(params __Usual[] args) => false;

        [ClipperCallingConvention(new string[] { "lReopen", "lRedraw" })]
        public virtual __Usual AdjustColumnBands(params __Usual[] args) => false;

        [ClipperCallingConvention(new string[] { "lRedraw", "lForce" })]
        public virtual __Usual AdjustAutoWidthColumn(params __Usual[] args) => false;

        [ClipperCallingConvention(new string[] { "auFormat" })]
        public virtual __Usual FormatColumns(params __Usual[] args) => true;

        /// <summary>
        /// Draws one value of a cell: a check box (#CHECK, #CHECKBOX) checked for a true value, else
        /// the text in one line, in the font and colour given (window text when none is), aligned
        /// as the column says (3 right, 2 centre, else left), cut at the edge of the area given.
        /// </summary>
        public virtual bool DrawValue(void* hDC, __Symbol symViewValueAs, __Usual uValue, VO._winRECT* srcArea, bGrid oGrid, VO.Font oFont, __Usual uAlignment, uint dwOptions, VO.Color oForeground, VO.Brush oBackground, uint dwAlphaBlend, bool lSelected, bool lValueNotEmpty, bool lEnabled, bool lFocus, bCell oCell)
        {
            VO._winRECT rc = *srcArea;
            if (symViewValueAs == SymbolTable.CHECK || symViewValueAs == SymbolTable.CHECKBOX)
            {
                int n = Math.Min(13, Math.Min(rc.right - rc.left, rc.bottom - rc.top));
                rc.left += (rc.right - rc.left - n) / 2;
                rc.top += (rc.bottom - rc.top - n) / 2;
                rc.right = rc.left + n;
                rc.bottom = rc.top + n;
                Win32.DrawFrameControl(hDC, &rc, 4u, (RT.IsLogic(uValue) && (bool)uValue ? 0x400u : 0u) | (lEnabled ? 0u : 0x100u));
                return true;
            }
            var aPsz = new List<IntPtr>();
            try
            {
                void* hOldFont = oFont != null ? Win32.SelectObject(hDC, oFont.Handle()) : null;
                Win32.SetBkMode(hDC, 1);
                Win32.SetTextColor(hDC, oForeground != null ? oForeground.ColorRef : Win32.GetSysColor(lEnabled ? Win32.COLOR_WINDOWTEXT : Win32.COLOR_GRAYTEXT));
                // The text has the whole area CalculateWidth reserves for it (the cell within its
                // grid lines and inner space), less a margin of up to 2 pixels on each side that
                // its room beyond the text's width allows, and is cut at the area's edge by the
                // clip, not by the layout of DrawText, which on Mono cuts 2 pixels short of its
                // rectangle.
                uint dwFormat = 0x20u | 0x4u | 0x800u | 0x100u;    // DT_SINGLELINE, DT_VCENTER, DT_NOPREFIX, DT_NOCLIP
                int iAlign = RT.IsNumeric(uAlignment) ? welveDor.Functions.bGetHorizontalAlignment((int)uAlignment) : 0;
                if (iAlign == 3) dwFormat |= 0x2u;          // DT_RIGHT
                else if (iAlign == 2) dwFormat |= 0x1u;     // DT_CENTER
                string cText = RT.IsString(uValue) ? (string)uValue : RT.AsString(uValue);
                var pszText = new __Psz(CompilerServices.String2Psz(cText, aPsz));
                VO._winRECT rcText = rc;
                Win32.DrawText(hDC, pszText, -1, &rcText, dwFormat | 0x400u);    // DT_CALCRECT
                int iMargin = Math.Max(0, Math.Min(2, (rc.right - rc.left - (rcText.right - rcText.left)) / 2));
                Win32.SaveDC(hDC);
                Win32.IntersectClipRect(hDC, rc.left, rc.top, rc.right, rc.bottom);
                rc.left += iMargin;
                rc.right -= iMargin;
                Win32.DrawText(hDC, pszText, -1, &rc, dwFormat);
                Win32.RestoreDC(hDC, -1);
                if (hOldFont != null) Win32.SelectObject(hDC, hOldFont);
            }
            finally
            {
                CompilerServices.String2PszRelease(aPsz);
            }
            return true;
        }

        /// <summary>The focus frame around the current cell.</summary>
        [ClipperCallingConvention(new string[] { "hDC", "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual DrawFocus(params __Usual[] args)
        {
            VO._winRECT rc;
            if (GetCellRect((int)Arg(args, 1), Arg(args, 2), Arg(args, 3), &rc)) Win32.DrawFocusRect((void*)Arg(args, 0), &rc);
            return true;
        }

        /// <summary>The width of the switch that opens and closes a record group.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetRecordGroupSwitchSize(params __Usual[] args) => VOWin32APILibrary.Functions.GetSystemMetrics(49) / 2 + 3;

        // ---- views ----

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetTitleFont(params __Usual[] args) => __Usual.FromObject(oTitleView?.Font ?? oDataView?.Font);

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetTitleGrid(params __Usual[] args) => __Usual.FromObject(oTitleView?.Grid);

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetTitleOptions(params __Usual[] args) => oTitleView?.Options ?? 0u;

        /// <summary>Foreground, background and the selected/inactive colours of a row (6 entries).</summary>
        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo", "oForeground", "oBackground", "iFlags" })]
        public virtual __Usual GetColorSpec(params __Usual[] args)
        {
            __Array a = RT.ArrayCreate(6u);
            a[0] = RT.IsNil(Arg(args, 3)) ? __Usual.FromObject(oDataView?.Foreground) : Arg(args, 3);
            a[1] = RT.IsNil(Arg(args, 4)) ? __Usual.FromObject(oDataView?.Background) : Arg(args, 4);
            a[2] = __Usual.FromObject(oSelectedForeground);
            a[3] = __Usual.FromObject(oSelectedBackground);
            a[4] = __Usual.FromObject(oInactiveSelectedForeground);
            a[5] = __Usual.FromObject(oInactiveSelectedBackground);
            return a;
        }

        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo", "oFont" })]
        public virtual __Usual GetFontSpec(params __Usual[] args) => RT.IsNil(Arg(args, 3)) ? __Usual.FromObject(oDataView?.Font) : Arg(args, 3);

        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo", "oGrid" })]
        public virtual __Usual GetGridSpec(params __Usual[] args) => RT.IsNil(Arg(args, 3)) ? __Usual.FromObject(oDataView?.Grid) : Arg(args, 3);

        [ClipperCallingConvention(new string[] { "uRowNo", "uRecNo" })]
        public virtual __Usual GetSelectorColorSpec(params __Usual[] args)
            => new __Array(new __Usual[] { __Usual.FromObject(oSelectorView?.Foreground), __Usual.FromObject(oSelectorView?.Background) });

        /// <summary>
        /// The background of a value (iRow, aColorSpec, oGrid, symViewValueAs, lFocus, lSelected ...):
        /// selected, the selected background of its colour spec (entry 4), the browser's, else the
        /// highlight colour; otherwise the background of its colour spec (entry 2), the data view's,
        /// else the window colour.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iRow", "aColorSpec", "oGrid", "symViewValueAs", "lFocus", "lSelected" })]
        public virtual __Usual GetValueBackground(params __Usual[] args)
        {
            __Usual spec = Arg(args, 1);
            bool lSelected = RT.IsLogic(Arg(args, 5)) && (bool)Arg(args, 5);
            int iEntry = lSelected ? 3 : 1;
            if (RT.IsArray(spec) && ((__Array)spec).Length > iEntry && RT.IsObject(((__Array)spec)[iEntry])) return ((__Array)spec)[iEntry];
            if (lSelected) return __Usual.FromObject(oSelectedBackground ?? SystemBrush(Win32.COLOR_HIGHLIGHT));
            return __Usual.FromObject(oDataView?.Background ?? SystemBrush(Win32.COLOR_WINDOW));
        }

        private readonly Dictionary<int, VO.Brush> aoSystemBrush = new Dictionary<int, VO.Brush>();

        /// <summary>A brush of a system colour (kept, one for each colour).</summary>
        private VO.Brush SystemBrush(int iColor)
        {
            if (!aoSystemBrush.TryGetValue(iColor, out VO.Brush oBrush))
            {
                uint dwColor = Win32.GetSysColor(iColor);
                aoSystemBrush[iColor] = oBrush = new VO.Brush(new VO.Color(Win32.GetRValue(dwColor), Win32.GetGValue(dwColor), Win32.GetBValue(dwColor)));
            }
            return oBrush;
        }

        [ClipperCallingConvention(new string[] { "nInfo" })]
        public virtual __Usual GetInfo(params __Usual[] args)
        {
            int n = RT.IsNumeric(Arg(args, 0)) ? (int)Arg(args, 0) : 0;
            return auInfo != null && n >= 1 && n <= auInfo.Length ? auInfo[n - 1] : __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "nInfo" })]
        public virtual __Usual GetInfoData(params __Usual[] args)
        {
            __Usual u = GetInfo(args);
            return RT.IsCodeBlock(u) ? RT.Eval(u, __Usual.FromObject(this)) : u;
        }

        // ---- columns ----

        private bBrowserColumn OpenColumn(int i) => i >= 1 && aoColumnOpen != null && i <= iColumnOpenCount ? __Usual.ToObject(aoColumnOpen[i - 1]) as bBrowserColumn : null;
        private static bViewStyle ColumnView(object oColumn) => (oColumn as bBrowserColumn)?.DataView;

        /// <summary>A column by number, name or itself; null when there is none.</summary>
        public virtual object GetColumn(__Usual uColumn)
        {
            object o = __Usual.ToObject(uColumn);
            if (o is bBrowserColumn) return o;
            for (int i = 1; aoColumn != null && i <= iColumnCount; i++)
            {
                var c = __Usual.ToObject(aoColumn[i - 1]) as bBrowserColumn;
                if (RT.IsNumeric(uColumn) ? i == (int)uColumn : c != null && SymIs(uColumn, (string)c.NameSym)) return c;
            }
            return null;
        }

        /// <summary>The position of a column among the open columns (0 when it is not open).</summary>
        [ClipperCallingConvention(new string[] { "uColumn" })]
        public virtual __Usual GetOpenColumnNo(params __Usual[] args)
        {
            object o = GetColumn(Arg(args, 0));
            for (int i = 1; o != null && i <= iColumnOpenCount; i++)
                if (__Usual.ToObject(aoColumnOpen[i - 1]) == o) return i;
            return 0;
        }

        /// <summary>Is the open column shown: frozen, or between the first and last column shown (whole, when lFractal is false)?</summary>
        [ClipperCallingConvention(new string[] { "iColumn", "lFractal" })]
        public virtual __Usual IsColumnVisible(params __Usual[] args)
        {
            int i = RT.IsNumeric(Arg(args, 0)) ? (int)Arg(args, 0) : 0;
            if (i < 1 || i > iColumnOpenCount) return false;
            if (OpenColumn(i) != null && !OpenColumn(i).Visible) return false;
            if (RT.IsLogic(Arg(args, 1)) && !(bool)Arg(args, 1) && ColumnSpan(i, out int iLeft, out int iRight) && iRight > srcDataArea.right) return false;
            return i <= iFreeze || (i >= iFirstColumn && (iLastColumn <= 0 || i <= iLastColumn));
        }

        /// <summary>Makes the column the current one; one after the frozen columns not shown whole is scrolled into view.</summary>
        [ClipperCallingConvention(new string[] { "iColumn", "lRedraw" })]
        public virtual __Usual SetCurrentColumn(params __Usual[] args)
        {
            if (RT.IsNumeric(Arg(args, 0))) iCurrentColumn = (int)Arg(args, 0);
            if (iCurrentColumn > iFreeze && iCurrentColumn < iFirstColumn) SetFirstColumn(iCurrentColumn);
            else if (iCurrentColumn > iFreeze && !(bool)IsColumnVisible(iCurrentColumn, false)) SetLastColumn(iCurrentColumn);
            if (!RT.IsLogic(Arg(args, 1)) || (bool)Arg(args, 1)) Redraw();
            return true;
        }

        /// <summary>Shows the columns from iColumn on: the record buffer takes their values, the scroll bar their place.</summary>
        [ClipperCallingConvention(new string[] { "iColumn" })]
        public virtual __Usual SetFirstColumn(params __Usual[] args)
        {
            int iFirst = Math.Max(1, (int)Arg(args, 0));
            UpdateVisibleColumns(iFirst, 0, (int)GetLastVisibleColumn(iFirst, 0));
            UpdateHorizontalScrollValues(true, true);
            return Redraw();
        }

        /// <summary>Shows the columns up to iColumn, that one whole.</summary>
        [ClipperCallingConvention(new string[] { "iColumn" })]
        public virtual __Usual SetLastColumn(params __Usual[] args)
        {
            int iFirst = 0, iOffset = 0;
            GetFirstVisibleColumn((int)Arg(args, 0), ref iFirst, ref iOffset);
            return SetFirstColumn(iFirst);
        }

        /// <summary>The width of the open columns iFrom to iTo.</summary>
        [ClipperCallingConvention(new string[] { "iFrom", "iTo" })]
        public virtual __Usual CalculateWidthOfColumnArea(params __Usual[] args)
        {
            int w = 0;
            for (int i = Math.Max(1, (int)Arg(args, 0)); i <= (int)Arg(args, 1); i++)
                if (OpenColumn(i) != null && OpenColumn(i).Visible) w += (int)OpenColumn(i).Width;
            return w;
        }

        /// <summary>The last open column that fits in the data area from iFirstColumn on.</summary>
        [ClipperCallingConvention(new string[] { "iFirstColumn", "iFirstColumnOffset" })]
        public virtual __Usual GetLastVisibleColumn(params __Usual[] args)
        {
            int iFirst = RT.IsNumeric(Arg(args, 0)) ? (int)Arg(args, 0) : 1;
            int space = srcDataArea.right - srcDataArea.left - (int)CalculateWidthOfColumnArea(1, Math.Min(iFreeze, iColumnOpenCount));
            int iLast = Math.Min(iFirst, iColumnOpenCount);
            for (int i = Math.Max(1, iFirst); i <= iColumnOpenCount; i++)
            {
                iLast = i;
                if (OpenColumn(i) != null && OpenColumn(i).Visible) space -= (int)OpenColumn(i).Width;
                if (space <= 0) break;
            }
            return iLast;
        }

        /// <summary>The first column (and offset) from which the columns up to iLastColumn fill the data area.</summary>
        public virtual void GetFirstVisibleColumn(int iLast, ref int iFirst, ref int iFirstOffset)
        {
            int space = srcDataArea.right - srcDataArea.left - (int)CalculateWidthOfColumnArea(1, Math.Min(iFreeze, iColumnOpenCount));
            iFirst = Math.Max(iFreeze + 1, Math.Min(iLast, iColumnOpenCount));
            for (int i = iFirst; i > iFreeze && i >= 1; i--)
            {
                int w = OpenColumn(i) != null && OpenColumn(i).Visible ? (int)OpenColumn(i).Width : 0;
                if (w > space && i < iLast) break;
                space -= w;
                iFirst = i;
            }
            iFirstOffset = 0;
        }

        /// <summary>The column ranges drawn: the frozen columns, then those from the first column shown to the last.</summary>
        public virtual int GetColumnLoops(ref __Array aLoops)
        {
            aLoops = new __Array();
            if (iFreeze > 0) aLoops.Add(new __Array(new __Usual[] { 1, Math.Min(iFreeze, iColumnOpenCount) }));
            int iFrom = Math.Max(iFreeze + 1, iFirstColumn), iTo = iLastColumn > 0 ? Math.Min(iLastColumn, iColumnOpenCount) : iColumnOpenCount;
            if (iFrom <= iTo) aLoops.Add(new __Array(new __Usual[] { iFrom, iTo }));
            return aLoops.Length;
        }

        /// <summary>The open column #FIRST, #LAST, #NEXT, #PREVIOUS or #AUTO (the current one) that can be selected; 0 for none.</summary>
        [ClipperCallingConvention(new string[] { "symMode", "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual GetNewSelectableColumn(params __Usual[] args) => NewColumn(args, false);

        [ClipperCallingConvention(new string[] { "symMode", "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual GetNewEditableColumn(params __Usual[] args) => NewColumn(args, true);

        private int NewColumn(__Usual[] args, bool lEditable)
        {
            __Usual sym = Arg(args, 0);
            int iFrom = RT.IsNumeric(Arg(args, 1)) && (int)Arg(args, 1) > 0 ? (int)Arg(args, 1) : iCurrentColumn;
            Func<int, bool> ok = i => OpenColumn(i) != null && OpenColumn(i).Visible && (!lEditable || !RT.IsAccess(OpenColumn(i), "Editable") || (bool)RT.IVarGet(OpenColumn(i), "Editable"));
            if (SymIs(sym, "FIRST")) { for (int i = 1; i <= iColumnOpenCount; i++) if (ok(i)) return i; }
            else if (SymIs(sym, "LAST")) { for (int i = iColumnOpenCount; i >= 1; i--) if (ok(i)) return i; }
            else if (SymIs(sym, "NEXT")) { for (int i = iFrom + 1; i <= iColumnOpenCount; i++) if (ok(i)) return i; }
            else if (SymIs(sym, "PREVIOUS")) { for (int i = iFrom - 1; i >= 1; i--) if (ok(i)) return i; }
            else
            {
                if (ok(iFrom)) return iFrom;
                for (int i = 1; i <= iColumnOpenCount; i++) if (ok(i)) return i;
            }
            return 0;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetAutoWidthColumn(params __Usual[] args) => uAutoWidthColumn;

        [ClipperCallingConvention(new string[] { "symArea", "oColumn" })]
        public virtual __Usual GetColumnOptions(params __Usual[] args) => ColumnView(__Usual.ToObject(Arg(args, 1)))?.Options ?? oDataView?.Options ?? 0u;

        [ClipperCallingConvention(new string[] { "symArea", "oColumn" })]
        public virtual __Usual GetColumnAlphaBlendRatio(params __Usual[] args) => ColumnView(__Usual.ToObject(Arg(args, 1)))?.AlphaBlendRatio ?? oDataView?.AlphaBlendRatio ?? 0u;

        [ClipperCallingConvention(new string[] { "symArea", "oColumn" })]
        public virtual __Usual GetColumnFont(params __Usual[] args) => __Usual.FromObject(ColumnView(__Usual.ToObject(Arg(args, 1)))?.Font ?? oDataView?.Font);

        [ClipperCallingConvention(new string[] { "symArea", "oColumn" })]
        public virtual __Usual GetColumnGrid(params __Usual[] args) => __Usual.FromObject(ColumnView(__Usual.ToObject(Arg(args, 1)))?.Grid ?? oDataView?.Grid);

        [ClipperCallingConvention(new string[] { "symArea", "oColumn" })]
        public virtual __Usual GetColumnAlignment(params __Usual[] args)
        {
            var c = __Usual.ToObject(Arg(args, 1)) as bBrowserColumn;
            int iAlign = c != null ? c.Alignment : (oDataView?.Alignment ?? 0);
            // Without an alignment of its own, a numeric column is right aligned.
            if (iAlign == 0 && c is bDataColumn dc && dc.ValType == "N") iAlign = 3;
            return iAlign;
        }

        public virtual __Usual GetColumnBackground(__Symbol symArea, object oColumn) => __Usual.FromObject(ColumnView(oColumn)?.Background ?? oDataView?.Background);

        /// <summary>How the column shows its values (#TEXT unless it says otherwise).</summary>
        public virtual __Symbol GetColumnViewValueAs(object oColumn)
        {
            if (oColumn is bDataColumn dc && dc.ViewValueAs != default(__Symbol) && !string.IsNullOrEmpty((string)dc.ViewValueAs)) return dc.ViewValueAs;
            return new __Symbol("TEXT");
        }

        /// <summary>The rectangle of a cell in the data area: the row of its record in the record buffer; false when the cell is not shown.</summary>
        public virtual bool GetCellRect(int iColumn, __Usual uRowNo, __Usual uRecNo, VO._winRECT* srcArea)
        {
            int iPos = (int)GetVisiblePosFromRecNo(uRecNo);
            if (iPos == 0 || !ColumnSpan(iColumn, out int iLeft, out int iRight)) return false;
            CacheRowGetRect(iPos, 16u | 32u, srcArea);
            srcArea->left = iLeft;
            srcArea->right = iRight;
            return srcArea->top < srcDataArea.bottom;
        }

        /// <summary>Left and right of an open column shown: the frozen columns, then those from the first column shown.</summary>
        private bool ColumnSpan(int iColumn, out int iLeft, out int iRight)
        {
            iLeft = iRight = srcDataArea.left;
            if (!(bool)IsColumnVisible(iColumn, true)) return false;
            __Array aLoops = null;
            GetColumnLoops(ref aLoops);
            foreach (__Usual loop in aLoops)
                for (int i = (int)((__Array)loop)[0]; i <= (int)((__Array)loop)[1]; i++)
                {
                    if (OpenColumn(i) == null || !OpenColumn(i).Visible) continue;
                    iRight = iLeft + (int)OpenColumn(i).Width;
                    if (i == iColumn) return true;
                    iLeft = iRight;
                }
            return false;
        }

        /// <summary>The open column shown at x (0 for none).</summary>
        private int ColumnFromX(int x)
        {
            for (int i = 1; i <= iColumnOpenCount; i++)
                if (ColumnSpan(i, out int iLeft, out int iRight) && x >= iLeft && x < iRight) return i;
            return 0;
        }

        // ---- drawing ----

        /// <summary>
        /// Draws the browser when its control paints. The areas follow the control's size and the
        /// scroll bars shown (when they change, the rows are read again with the current record in
        /// view: Refresh); then come the captions of the columns shown and the rows of the record
        /// buffer, cell by cell (DrawCell): the current record's row is drawn selected, its current
        /// cell with the focus frame while the browser has the focus.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oExposeEvent" })]
        public override __Usual Expose(params __Usual[] args)
        {
            VO._winPAINTSTRUCT ps;
            VO._winRECT rc;
            void* hDC = Win32.BeginPaint(Handle(), &ps);
            Win32.GetClientRect(Handle(), &rc);
            if (rc.right != srcCaptionArea.right + (IsVerticalScrollbarVisible() ? Win32.GetSystemMetrics(2) : 0)
                || rc.bottom != srcFooterArea.bottom + (IsHorizontalScrollbarVisible() ? Win32.GetSystemMetrics(3) : 0))
            {
                SplitClientArea();
                if (HasServer && Used) Refresh();
            }
            DrawCaptions(hDC);
            rc = srcDataArea;
            Win32.FillRect(hDC, &rc, (oDataView?.Background ?? SystemBrush(Win32.COLOR_WINDOW)).Handle());
            if (HasServer && Used)
            {
                bool lFocus = IsActive();
                __Array aLoops = null;
                GetColumnLoops(ref aLoops);
                for (int iRow = 1; iRow <= (int)RT.ALen(auRecord); iRow++)
                {
                    // the rows below the last record stay empty
                    if (((uint)auRecord[iRow - 1, 10] & 1u) != 0u) continue;
                    __Usual uRecNo = auRecord[iRow - 1, 0], uRowNo = auRecord[iRow - 1, 4];
                    bool lCurrent = __Usual.__InexactEquals(uRecNo, uCurrentRecNo);
                    foreach (__Usual loop in aLoops)
                        for (int i = (int)((__Array)loop)[0]; i <= (int)((__Array)loop)[1]; i++)
                            DrawCell(hDC, i, uRowNo, uRecNo, true, lCurrent || IsCellSelected(i, uRowNo, uRecNo), lFocus && lCurrent && i == iCurrentColumn);
                }
            }
            Win32.EndPaint(Handle(), &ps);
            return __Usual._NIL;
        }

        /// <summary>The captions of the columns shown, as raised buttons.</summary>
        private void DrawCaptions(void* hDC)
        {
            VO._winRECT rc = srcCaptionArea;
            if (rc.bottom <= rc.top) return;
            var aPsz = new List<IntPtr>();
            try
            {
                Win32.FillRect(hDC, &rc, SystemBrush(Win32.COLOR_BTNFACE).Handle());
                Win32.SetBkMode(hDC, 1);
                Win32.SetTextColor(hDC, Win32.GetSysColor(Win32.COLOR_BTNTEXT));
                for (int i = 1; i <= iColumnOpenCount; i++)
                {
                    if (!ColumnSpan(i, out rc.left, out rc.right)) continue;
                    Win32.DrawEdge(hDC, &rc, 5u, 0xFu);     // EDGE_RAISED, BF_RECT
                    var oFont = __Usual.ToObject(GetColumnFont(SymbolTable.CAPTION, OpenColumn(i))) as VO.Font;
                    void* hOldFont = oFont != null ? Win32.SelectObject(hDC, oFont.Handle()) : null;
                    VO._winRECT rcText = rc;
                    rcText.left += 3;
                    rcText.right -= 3;
                    __Usual uCaption = OpenColumn(i).Caption;
                    string cCaption = RT.IsString(uCaption) ? (string)uCaption : RT.AsString(uCaption);
                    Win32.DrawText(hDC, new __Psz(CompilerServices.String2Psz(cCaption, aPsz)), -1, &rcText, 0x20u | 0x4u | 0x800u | 0x8000u);
                    if (hOldFont != null) Win32.SelectObject(hDC, hOldFont);
                }
            }
            finally
            {
                CompilerServices.String2PszRelease(aPsz);
            }
        }

        // ---- messages ----

        /// <summary>
        /// The messages the browser answers itself: a click on a row (WM_LBUTTONDOWN) makes its
        /// record the server's current one (GoTo) and its column the current one, then calls the
        /// owner's CellClick, and turns over a check there that a click edits (ToggleCheck); a double
        /// click (WM_LBUTTONDBLCLK) its CellDoubleClick, and opens the edit of an editable cell; a
        /// key typed (WM_CHAR) goes to KeyChar, but the space turns over a check that a key edits; a right click
        /// (WM_CONTEXTMENU) on the data area shows its context menu to the owner. The keys Up,
        /// Down, PageUp, PageDown, Home and End and the mouse wheel move the server (Skip, GoTop,
        /// GoBottom); Left and Right move to the cell beside (SkipToCell). The scroll bars' messages
        /// (WM_HSCROLL, WM_VSCROLL) scroll the columns and the rows.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oEvent" })]
        public override __Usual Dispatch(params __Usual[] args)
        {
            var oEvent = __Usual.ToObject(Arg(args, 0)) as VO.Event;
            if (oEvent != null && HasServer && Used)
            {
                switch (oEvent.uMsg)
                {
                    case 0x0201u:   // WM_LBUTTONDOWN
                    case 0x0203u:   // WM_LBUTTONDBLCLK
                        if (!GoToPoint((short)(oEvent.lParam & 0xFFFF), (short)(oEvent.lParam >> 16))) break;
                        if (oEvent.uMsg == 0x0201u && (iCallbackMethods & CallbackCellClick) != 0u)
                            RT.Send(__Usual.FromObject(oCommandOwner), "CellClick", new VO.ControlEvent(this));
                        if (oEvent.uMsg == 0x0203u && (iCallbackMethods & CallbackCellDoubleClick) != 0u)
                            RT.Send(__Usual.FromObject(oCommandOwner), "CellDoubleClick", new VO.ControlEvent(this));
                        // BESF_ONMOUSE_CLICK on a check turns it over
                        if (oEvent.uMsg == 0x0201u) ToggleCheck(16u, true);
                        // BESF_ONMOUSE_DOUBLECLICK
                        if (oEvent.uMsg == 0x0203u && Editable && (bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, 32u, false)) Edit();
                        break;
                    case 0x0102u:   // WM_CHAR; on a check a key edits (BESF_ONKEY_CHAR) the space turns it over, no key opens an edit
                        if (ToggleCheck(8u, oEvent.wParam == 0x20u)) return 1;
                        return KeyChar(new VO.KeyEvent(oEvent.hWnd, oEvent.uMsg, oEvent.wParam, oEvent.lParam, this));
                    case 0x007Bu:   // WM_CONTEXTMENU, at the mouse's place on the screen
                        VO._winPOINT pt;
                        pt.x = (short)(oEvent.lParam & 0xFFFF);
                        pt.y = (short)(oEvent.lParam >> 16);
                        Win32.ScreenToClient(Handle(), &pt);
                        // the data area's menu; a data sensitive one (BCMM_DATASENSITIVE) for the cell under the mouse, made current
                        object oMenu = __Usual.ToObject(auContextMenu[1, 0]);
                        if (oMenu == null || !IsContextMenuEnabled(2) || !(iContextMenuMode == 2u ? GoToPoint(pt.x, pt.y) : pt.y >= srcDataArea.top && pt.y < srcDataArea.bottom)) break;
                        RT.Send(oMenu, "ShowAsPopup", Owner);
                        return 1;
                    case 0x0100u:   // WM_KEYDOWN
                        int iPage = Math.Max(1, iRowVisible - 1);
                        switch (oEvent.wParam)
                        {
                            case 0x26u: Skip(-1); break;        // VK_UP
                            case 0x28u: Skip(1); break;         // VK_DOWN
                            case 0x21u: Skip(-iPage); break;    // VK_PRIOR
                            case 0x22u: Skip(iPage); break;     // VK_NEXT
                            case 0x24u: GoTop(); break;         // VK_HOME
                            case 0x23u: GoBottom(); break;      // VK_END
                            case 0x25u: SkipToCell(new __Symbol("PREVIOUS")); break;    // VK_LEFT
                            case 0x27u: SkipToCell(new __Symbol("NEXT")); break;        // VK_RIGHT
                        }
                        break;
                    case 0x0087u:   // WM_GETDLGCODE: the arrow keys are the grid's
                        EventReturnValue = 1u;  // DLGC_WANTARROWS
                        return 1;
                    case 0x0114u:   // WM_HSCROLL
                        ScrollColumns((int)(oEvent.wParam & 0xFFFF));
                        return 1;
                    case 0x0115u:   // WM_VSCROLL
                        ScrollRows((int)(oEvent.wParam & 0xFFFF));
                        return 1;
                    case 0x020Au:   // WM_MOUSEWHEEL: three rows a notch
                        Skip(-(short)(oEvent.wParam >> 16) / 120 * 3);
                        break;
                }
            }
            return base.Dispatch(args);
        }

        /// <summary>
        /// True when the current cell shows its value as a check (#CHECK, #CHECKBOX) and may be
        /// edited as iStartFlags start an edit (a click 16, a key 8); lToggle turns its value over
        /// (the column's Value) and shows it.
        /// </summary>
        private bool ToggleCheck(uint iStartFlags, bool lToggle)
        {
            var oColumn = iCurrentColumn >= 1 && iCurrentColumn <= iColumnOpenCount ? __Usual.ToObject(aoColumnOpen[iCurrentColumn - 1]) as bDataColumn : null;
            __Symbol symView = oColumn != null ? GetColumnViewValueAs(oColumn) : default(__Symbol);
            if (symView != SymbolTable.CHECK && symView != SymbolTable.CHECKBOX || !Editable || !(bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, iStartFlags, false)) return false;
            if (lToggle)
            {
                oColumn.Value = RT.Empty(oColumn.Value);
                Refresh();
            }
            return true;
        }

        /// <summary>Makes the record of the row at (x, y) the current one and the column there the current one, the selection on that cell; false for no row.</summary>
        private bool GoToPoint(int x, int y)
        {
            int iPos = GetVisiblePosFromPoint(new VO.Point(x, y));
            if (iPos == 0 || ((uint)auRecord[iPos - 1, 10] & 1u) != 0u) return false;
            int iColumn = ColumnFromX(x);
            if (iColumn > 0) SetCurrentColumn(iColumn, false);
            GoTo(auRecord[iPos - 1, 0], true);
            SelectionChange(5u, iCurrentColumn, uCurrentRow, uCurrentRecNo);
            return true;
        }

        /// <summary>
        /// Scrolls the columns after the frozen ones by a scroll bar code: a column (SB_LINELEFT,
        /// SB_LINERIGHT), the columns shown (SB_PAGELEFT, SB_PAGERIGHT), to the column at the
        /// thumb's place (SB_THUMBPOSITION, SB_THUMBTRACK), to the first or last (SB_LEFT,
        /// SB_RIGHT); at the end (SB_ENDSCROLL) the thumb goes back to the first column shown. The
        /// columns go no further than the last one shown whole.
        /// </summary>
        private void ScrollColumns(int iCode)
        {
            int iFirst = iFirstColumn, iMax = 0, iOffset = 0;
            GetFirstVisibleColumn(iColumnOpenCount, ref iMax, ref iOffset);
            switch (iCode)
            {
                case 0: iFirst--; break;
                case 1: iFirst++; break;
                case 2: GetFirstVisibleColumn(iFirstColumn - 1, ref iFirst, ref iOffset); break;
                case 3: iFirst = Math.Max(iFirst + 1, iLastColumn); break;
                case 4:
                case 5:
                    int iPos = TrackPos(hScrollbarHorizontal);
                    for (iFirst = iFreeze + 1; iFirst < iMax && (int)CalculateWidthOfColumnArea(iFreeze + 1, iFirst - 1) < iPos; iFirst++) { }
                    break;
                case 6: iFirst = 1; break;
                case 7: iFirst = iMax; break;
                default: UpdateHorizontalScrollValues(true, true); return;
            }
            iFirst = Math.Max(iFreeze + 1, Math.Min(iFirst, iMax));
            if (iFirst != iFirstColumn) SetFirstColumn(iFirst);
        }

        /// <summary>
        /// Scrolls the rows by a scroll bar code: a row (SB_LINEUP, SB_LINEDOWN), the rows shown
        /// (SB_PAGEUP, SB_PAGEDOWN), to the row at the thumb's place (SB_THUMBPOSITION,
        /// SB_THUMBTRACK), to the top or bottom (SB_TOP, SB_BOTTOM); the current record stays. The
        /// rows go no further than the last one shown.
        /// </summary>
        private void ScrollRows(int iCode)
        {
            int iRow = (int)uFirstRow, iPage = (int)GetCountOfVisibleRows(), iMax = Math.Max(1, (int)GetRowCount() - iPage + 1);
            switch (iCode)
            {
                case 0: iRow--; break;
                case 1: iRow++; break;
                case 2: iRow -= iPage; break;
                case 3: iRow += iPage; break;
                case 4:
                case 5: iRow = TrackPos(hScrollbarVertical) + 1; break;
                case 6: iRow = 1; break;
                case 7: iRow = iMax; break;
            }
            iRow = Math.Max(1, Math.Min(iRow, iMax));
            if (iRow != (int)uFirstRow)
            {
                BeginSequence();
                __Array aSave = RecordSave();
                RT.Send(oServer, "Goto", uFirstRecNo);
                __Skip(iRow - (int)uFirstRow);
                uFirstRecNo = RT.IVarGet(oServer, "RecNo");
                uFirstRow = GetFirstVisibleRow();
                CacheUpdate();
                RecordRestore(aSave);
                EndSequence();
                Redraw();
            }
            UpdateVerticalScrollValues(true, true);
        }

        // ---- editing ----

        /// <summary>
        /// Tells the owner about a step of editing (iMode); true unless it answers false. A new edit
        /// (BEDIT_CREATE) shows the cell's value (BEDIT_FLAG_SETVALUE).
        /// </summary>
        [ClipperCallingConvention(new string[] { "iMode" })]
        public virtual __Usual CellEdit(params __Usual[] args)
        {
            if (Arg(args, 0) == 1) oEditSpec.EditFlags = 2u;
            if (oCommandOwner == null || !RT.IsMethod(oCommandOwner, "CellEdit")) return true;
            __Usual u = RT.Send(oCommandOwner, "CellEdit", __Usual.FromObject(this), Arg(args, 0));
            return !RT.IsLogic(u) || (bool)u;
        }

        /// <summary>Makes the edit control for a cell: a single line edit on the browser.</summary>
        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo", "symViewValueAs" })]
        public virtual __Usual EditCreate(params __Usual[] args)
        {
            return new VO.SingleLineEdit(__Usual.FromObject(this), 8001, new VO.Point(0, 0), new VO.Dimension(0, 0));
        }

        /// <summary>Places the edit's frame over its cell and the edit control in it, the cell's size.</summary>
        public virtual bool EditRecalculate(object oEdit = null, int iColumn = 0, __Usual uRowNo = default(__Usual), __Usual uRecNo = default(__Usual))
        {
            VO._winRECT rc;
            if (oEditSpec.EditBox == null || !GetCellRect(iColumn, uRowNo, uRecNo, &rc)) return false;
            Win32.SetWindowPos((void*)RT.Send(oEditSpec.EditBox, "Handle"), null, rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top, 0u);
            Win32.SetWindowPos((void*)RT.Send(oEdit, "Handle"), null, 0, 0, rc.right - rc.left, rc.bottom - rc.top, 0u);
            return true;
        }

        /// <summary>The edit's messages: Return keeps its value (EditClose), Escape drops it (EditCancel), and the grid has the focus again; the focus gone elsewhere keeps it.</summary>
        [ClipperCallingConvention(new string[] { "oEvent" })]
        public virtual __Usual EditEventHandler(params __Usual[] args)
        {
            var oEvent = __Usual.ToObject(Arg(args, 0)) as VO.Event;
            if (oEvent == null || !lInEdit) return __Usual._NIL;
            if (oEvent.uMsg == 0x0008u) return EditClose();   // WM_KILLFOCUS
            if (oEvent.uMsg != 0x0100u || (oEvent.wParam != 0x0Du && oEvent.wParam != 0x1Bu)) return __Usual._NIL;    // WM_KEYDOWN, VK_RETURN, VK_ESCAPE
            if (oEvent.wParam == 0x0Du) EditClose(); else EditCancel();
            SetFocus();
            return true;
        }

        /// <summary>Ends editing: the edit value goes to the column's field, and the edit controls go.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual EditClose(params __Usual[] args)
        {
            if (!lInEdit) return true;
            if (oEditSpec != null && oEditSpec.Edit != null && oEditSpec.EditCell != null && HasServer && RT.IsAccess(oEditSpec.Edit, "Value"))
            {
                var oColumn = OpenColumn(oEditSpec.EditCell.Column) as bDataColumn;
                if (oColumn != null && RT.IsAssign(oColumn, "Value")) RT.IVarPut(oColumn, "Value", RT.IVarGet(oEditSpec.Edit, "Value"));
            }
            return EditCancel();
        }

        /// <summary>Ends editing without keeping the edit value.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual EditCancel(params __Usual[] args)
        {
            lInEdit = false;
            if (oEditSpec != null)
            {
                if (oEditSpec.Edit != null && RT.IsMethod(oEditSpec.Edit, "Destroy")) RT.Send(oEditSpec.Edit, "Destroy");
                if (oEditSpec.EditBox != null && RT.IsMethod(oEditSpec.EditBox, "Destroy")) RT.Send(oEditSpec.EditBox, "Destroy");
                oEditSpec.Clear();
            }
            Redraw();
            return true;
        }

        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual GetEditSpec(params __Usual[] args) => __Usual._NIL;

        // ---- selection: the selected cells are kept as {row, recno, column} entries in aiSelect ----

        [ClipperCallingConvention(new string[] { "lKeepSelection", "lSelectCurrent", "lBlock" })]
        public virtual __Usual SelectionFlags(params __Usual[] args)
        {
            uint f = 0;
            for (int i = 0; i < 3; i++) if (RT.IsLogic(Arg(args, i)) && (bool)Arg(args, i)) f |= 1u << i;
            return f;
        }

        /// <summary>Selects the cell (row, record, column), in addition to the selection or (#SINGLE) alone.</summary>
        [ClipperCallingConvention(new string[] { "symMode", "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual SelectionSet(params __Usual[] args)
        {
            if (aiSelect == null || SymIs(Arg(args, 0), "SINGLE")) { aiSelect = new __Array(); iSelectCount = 0; }
            if (!(bool)__IsCellSelected(Arg(args, 1), Arg(args, 2), Arg(args, 3), SelectionBlockMode, aiSelect, iSelectCount))
            {
                aiSelect.Add(new __Array(new __Usual[] { Arg(args, 2), Arg(args, 3), Arg(args, 1) }));
                iSelectCount = aiSelect.Length;
            }
            Redraw();
            return true;
        }

        /// <summary>Selects a block (#BLOCK) from one cell to another: the rows of both cells.</summary>
        public virtual bool SelectionSet(__Symbol symMode, bCell oFrom, bCell oTo, object oPreviousTo) => SelectionSet(symMode, oFrom, oTo, oPreviousTo as bCell);

        public virtual bool SelectionSet(__Symbol symMode, bCell oFrom, bCell oTo, bCell oPreviousTo)
        {
            if (aiSelect == null) { aiSelect = new __Array(); iSelectCount = 0; }
            foreach (bCell c in new[] { oFrom, oTo })
                if (c != null && !(bool)__IsRowSelected(c.Row, c.RecNo, SelectionBlockMode, aiSelect, iSelectCount))
                    aiSelect.Add(new __Array(new __Usual[] { c.Row, c.RecNo, 0 }));
            iSelectCount = aiSelect.Length;
            Redraw();
            return true;
        }

        /// <summary>Removes the selection (#ALL), all of it but the given cell (#ALLWITHOUT), or the given cell.</summary>
        [ClipperCallingConvention(new string[] { "symMode", "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual SelectionRemove(params __Usual[] args)
        {
            if (aiSelect == null) { aiSelect = new __Array(); iSelectCount = 0; return true; }
            for (int i = aiSelect.Length - 1; i >= 0; i--)
            {
                var e = (__Array)aiSelect[i];
                bool same = __Usual.__InexactEquals(e[1], Arg(args, 3)) && (RT.IsNil(Arg(args, 1)) || (int)Arg(args, 1) == 0 || __Usual.__InexactEquals(e[2], Arg(args, 1)));
                if (SymIs(Arg(args, 0), "ALL") || (SymIs(Arg(args, 0), "ALLWITHOUT") ? !same : same)) aiSelect.RemoveAt(i);
            }
            iSelectCount = aiSelect.Length;
            Redraw();
            return true;
        }

        [ClipperCallingConvention(new string[] { "iFrom", "uRowFrom", "iTo", "uRowTo", "iCount" })]
        public virtual __Usual SelectionMove(params __Usual[] args) => true;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SelectionNextColumn(params __Usual[] args) => 0;

        [ClipperCallingConvention(new string[] { "iOptions" })]
        public virtual __Usual SelectionNextRow(params __Usual[] args) => 0;

        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo", "symBlockMode", "aiSelect", "iSelectCount" })]
        public virtual __Usual __IsCellSelected(params __Usual[] args)
        {
            __Usual a = Arg(args, 4);
            if (!RT.IsArray(a)) return false;
            foreach (__Usual u in (__Array)a)
            {
                var e = (__Array)u;
                if (__Usual.__InexactEquals(e[1], Arg(args, 2)) && (e.Length < 3 || RT.IsNil(e[2]) || (int)e[2] == 0 || __Usual.__InexactEquals(e[2], Arg(args, 0)))) return true;
            }
            return false;
        }

        [ClipperCallingConvention(new string[] { "uRowNo", "uRecNo", "symBlockMode", "aiSelect", "iSelectCount" })]
        public virtual __Usual __IsRowSelected(params __Usual[] args)
        {
            __Usual a = Arg(args, 3);
            if (!RT.IsArray(a)) return false;
            foreach (__Usual u in (__Array)a)
                if (__Usual.__InexactEquals(((__Array)u)[1], Arg(args, 1))) return true;
            return false;
        }

        /// <summary>Tells the owner that the current cell changed; true unless it answers false.</summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual CellSelect(params __Usual[] args)
        {
            if (oCommandOwner == null || !RT.IsMethod(oCommandOwner, "CellSelect")) return true;
            __Usual u = RT.Send(oCommandOwner, "CellSelect", __Usual.FromObject(this));
            return !RT.IsLogic(u) || (bool)u;
        }

        // ---- server notifications ----

        /// <summary>iMode 1 before Append appends to the server (false vetoes it: no server), 2 after it, 3 after a failed one.</summary>
        [ClipperCallingConvention(new string[] { "iMode" })]
        public virtual __Usual RecordAppend(params __Usual[] args)
        {
            if ((int)Arg(args, 0) == 1) return HasServer;
            Refresh();
            return true;
        }

        /// <summary>The server moved: shown again, the selection on the current cell (as Skip leaves it), the owner told of its row (RowSelect).</summary>
        [ClipperCallingConvention(new string[] { "iNotifyName", "uDescription" })]
        public virtual __Usual NotifyRecordChange(params __Usual[] args) { Refresh(); SelectionChange(5u, iCurrentColumn, uCurrentRow, uCurrentRecNo); return RowSelect(); }

        [ClipperCallingConvention(new string[] { "iNotifyName", "uDescription" })]
        public virtual __Usual NotifyGoTop(params __Usual[] args) => NotifyRecordChange(args);

        [ClipperCallingConvention(new string[] { "iNotifyName", "uDescription" })]
        public virtual __Usual NotifyGoBottom(params __Usual[] args) => NotifyRecordChange(args);

        [ClipperCallingConvention(new string[] { "iNotifyName", "uDescription" })]
        public virtual __Usual NotifyDelete(params __Usual[] args) => Refresh();
    }
}

namespace solreTor.bBrowser
{
    public partial class bKeyCommand
    {
        /// <summary>
        /// (nKey, lAlt, lCtrl, lShift, uReserved, oOwner, symCommand, uArguments...): the key and
        /// its modifiers, the object whose method symCommand Eval calls, with the arguments after it.
        /// </summary>
        [ClipperCallingConvention(new string[] { "nKey", "lAlt", "lCtrl", "lShift", "uReserved", "oOwner", "symCommand" })]
        public bKeyCommand(params __Usual[] args)
        {
            __Usual Arg(int i) => args != null && args.Length > i ? args[i] : __Usual._NIL;
            Key = RT.IsNumeric(Arg(0)) ? (int)Arg(0) : 0;
            AltKey = RT.IsLogic(Arg(1)) && (bool)Arg(1);
            CtrlKey = RT.IsLogic(Arg(2)) && (bool)Arg(2);
            ShiftKey = RT.IsLogic(Arg(3)) && (bool)Arg(3);
            oOwner = __Usual.ToObject(Arg(5));
            symCommand = RT.IsSymbol(Arg(6)) || RT.IsString(Arg(6)) ? new __Symbol((string)Arg(6)) : new __Symbol("");
            auArgument = new __Array();
            for (int i = 7; args != null && i < args.Length; i++)
            {
                RT.AAdd(auArgument, args[i]);
            }
        }
    }
}
