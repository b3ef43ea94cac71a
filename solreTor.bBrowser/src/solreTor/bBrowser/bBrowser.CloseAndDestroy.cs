/*
 * Handles the removal and teardown side of the browser control. It closes a single open column and
 * then re-derives the visible column window (iFirstColumn, iFirstColumnOffset, iLastColumn), the
 * cache, the scroll bars and the current cell. It releases theme handles, sends column move and
 * resize notifications to the command owner, and forwards Cut to the active cell editor. It also
 * deletes the current server record and repositions afterwards, using DeletedRecordsInScope to
 * decide whether a fallback record is needed. Destroy runs Destruct before the base Destroy, and
 * Destruct calls CloseVisualStyles while auTheme is still set.
 */
using System;
using VO;
using XSharp;
using static XSharp.RT.Functions;

namespace solreTor.bBrowser
{
    public partial class bBrowser : CustomControl
    {
        /// <summary>
        /// Bit in iProcessState that marks CloseColumn as running. CloseColumn sets it only when it
        /// was clear and clears it only in that same case, so a nested call leaves the outer call's
        /// bit alone.
        /// </summary>
        private const uint PROCESSSTATE_CLOSECOLUMN = 128u;
        /// <summary>
        /// Bits in iFlags. When set, CloseColumn re-measures the caption (header) height or the
        /// footer height after removing a column.
        /// </summary>
        private const uint BROWSER_FLAG_WIN_HDR = 16u;
        private const uint BROWSER_FLAG_WIN_FTR = 32u;
        /// <summary>
        /// Bit in iFlags. DeletedRecordsInScope checks it only for SQL servers that expose no
        /// DELETEDSCOPE access; when set, SET DELETED decides the result.
        /// </summary>
        private const uint BROWSER_FLAG_DELETEIGNORE = 134217728u;
        /// <summary>
        /// Bits OR-ed into the last CacheUpdate argument. CELL is 4, ADJUST 8, DATA 16 and FOOTER
        /// 32, so the full mask used after a layout change is 60, or 62 with FIELD.
        /// </summary>
        private const uint CACHEUPDATE_FIELD = 2u;
        private const uint CACHEUPDATE_CELL = 4u;
        private const uint CACHEUPDATE_ADJUST = 8u;
        private const uint CACHEUPDATE_DATA = 16u;
        private const uint CACHEUPDATE_FOOTER = 32u;
        private const uint THEME_FLAG_CREATE = 1u;
        /// <summary>
        /// Bits in iCallbackMethods. ColumnMove and ColumnResize send their event to the command
        /// owner only when the matching bit is set.
        /// </summary>
        private const uint CALLBACK_METHOD_COLUMNMOVE = 32u;
        private const uint CALLBACK_METHOD_COLUMNRESIZE = 64u;
        /// <summary>
        /// Win32 WM_COMMAND message id (0x111). The two codes below go into the high word of
        /// wParam, and ControlID goes into the low word.
        /// </summary>
        private const int WM_COMMAND = 273;
        private const ushort BROWSER_COLUMN_MOVE = 61444;
        private const ushort BROWSER_COLUMN_RESIZE = 61445;
        /// <summary>
        /// Values compared against the server's DeletedScope property in DeletedRecordsInScope, one
        /// set for array servers and one for SQL servers.
        /// </summary>
        private const int BARRAY_SERVER_DELETED_USE_INCLUDEDELETED = 1;
        private const int BARRAY_SERVER_DELETED_IGNORE = 2;
        private const int BSQL_SERVER_DELETED_USE_INCLUDEDELETED = 1;

        /// <summary>
        /// Symbols created once, so that mode, server type and auto-close settings are compared as
        /// symbols, and Send can call the CUT method by symbol.
        /// </summary>
        private static readonly __Symbol symStable = new __Symbol("STABLE");
        private static readonly __Symbol symSql = new __Symbol("SQL");
        private static readonly __Symbol symCut = new __Symbol("CUT");
        private static readonly __Symbol symAll = new __Symbol("ALL");
        private static readonly __Symbol symOnlyWhenLastClient = new __Symbol("ONLYWHENLASTCLIENT");

        /// <summary>
        /// Hides the column matched by uColumn and removes it from aoColumnOpen and, if present,
        /// from aoColumnVariableHeight. It then recomputes the scroll window, cache, scroll bars,
        /// bands and current column. It returns the column object, or null when uColumn does not
        /// name an open column.
        /// </summary>
        public virtual object CloseColumn(__Usual uColumn, bool lRedraw = true)
        {
            object oColumn = null;
            int iPosition;
            int k = 0;
            bool lReopenColumns = false, lFirstColumnChanged = false;
            int iTempFirstColumn = 0, iTempFirstColumnOffset = 0;
            bool lProcessState = false;
            int dwColumn;

            if ((iProcessState & PROCESSSTATE_CLOSECOLUMN) != PROCESSSTATE_CLOSECOLUMN)
            {
                iProcessState = iProcessState | PROCESSSTATE_CLOSECOLUMN;
                lProcessState = true;
            }

            // Positions are 1-based. A result of 0 or less skips all the work, so only the
            // process-state bit is touched and null is returned.
            iPosition = GetOpenColumnNo(uColumn);

            if (iPosition > 0)
            {
                oColumn = __Usual.ToObject(aoColumnOpen[iPosition - 1]);
                IVarPut(oColumn, "Visible", false);

                // Runs before ADel, so iPosition still refers to the column being closed.
                SelectionMove(iPosition, __Usual._NIL, 0, __Usual._NIL, 1);

                // ADel shifts the later elements left and ASize trims the array to the new count.
                // With 5 open columns, closing number 2 moves columns 3–5 to slots 2–4 and leaves
                // an array of 4.
                iColumnOpenCount = iColumnOpenCount - 1;
                ADel(aoColumnOpen, (uint)iPosition);
                ASize(aoColumnOpen, (uint)iColumnOpenCount);

                // k stays 0 when the column is not in the variable-height list. A non-zero k later
                // widens every cache update to include ADJUST, DATA and FOOTER.
                for (int i = 1; i <= iColumnVariableHeightCount; i++)
                {
                    if (__Usual.__InexactEquals(aoColumnVariableHeight[i - 1], new __Usual(oColumn)))
                    {
                        k = i;
                        break;
                    }
                }
                if (k > 0)
                {
                    iColumnVariableHeightCount = iColumnVariableHeightCount - 1;
                    ADel(aoColumnVariableHeight, (uint)k);
                    ASize(aoColumnVariableHeight, (uint)iColumnVariableHeightCount);
                }

                // Because of the else-if, the footer height is only checked when the header check
                // did not already set lReopenColumns. When set, lReopenColumns triggers
                // SplitClientArea, the full cache mask and AdjustColumnBands(true).
                if ((iFlags & BROWSER_FLAG_WIN_HDR) > 0u && (bool)AdjustCaptionHeight(false))
                {
                    lReopenColumns = true;
                }
                else if ((iFlags & BROWSER_FLAG_WIN_FTR) > 0u && (bool)AdjustFooterHeight(false))
                {
                    lReopenColumns = true;
                }

                // The closed column was frozen, so the frozen area shrinks and the client area is
                // always split again. The scroll window is kept only if non-frozen columns remain;
                // otherwise it is reset to 0.
                if (iPosition <= iFreeze)
                {
                    SplitClientArea();

                    if (iColumnOpenCount > iFreeze)
                    {
                        iLastColumn = GetLastVisibleColumn(iFirstColumn, iFirstColumnOffset);
                    }
                    else
                    {
                        iFirstColumnOffset = 0;
                        iFirstColumn = 0;
                        iLastColumn = 0;
                    }

                    // Example: k > 0 gives 4|8|16|32 = 60. In STABLE field-change mode with
                    // lFieldChanged set, FIELD is added and the mask becomes 62.
                    uint dwCacheUpdateType = CACHEUPDATE_CELL;

                    if (k > 0 || lReopenColumns)
                    {
                        dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_ADJUST | CACHEUPDATE_DATA | CACHEUPDATE_FOOTER;
                    }

                    if (symFieldChangeMode == symStable && lFieldChanged)
                    {
                        dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_FIELD;
                    }

                    CacheUpdate(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, dwCacheUpdateType);
                }
                else
                {
                    // Non-frozen removal is handled case by case, in order: only frozen columns
                    // remain; the window now ends past the last column; the column was left of the
                    // window; the column was inside the window; the column was right of the
                    // window.
                    if (iColumnOpenCount <= iFreeze)
                    {
                        iFirstColumnOffset = 0;
                        iFirstColumn = 0;
                        iLastColumn = 0;

                        if (lReopenColumns)
                        {
                            SplitClientArea();
                        }

                        uint dwCacheUpdateType = CACHEUPDATE_CELL;
                        if (k > 0 || lReopenColumns)
                        {
                            dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_ADJUST | CACHEUPDATE_DATA | CACHEUPDATE_FOOTER;
                        }

                        if (symFieldChangeMode == symStable && lFieldChanged)
                        {
                            dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_FIELD;
                        }
                        CacheUpdate(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, dwCacheUpdateType);

                        AdjustAutoWidthColumn(false, false);
                    }
                    else if (iLastColumn > iColumnOpenCount)
                    {
                        // Clamps the last visible column to the new count, then works back from it
                        // to find the first visible column. Temporary copies are passed by ref and
                        // written back afterwards.
                        iLastColumn = iColumnOpenCount;
                        iTempFirstColumn = iFirstColumn;
                        iTempFirstColumnOffset = iFirstColumnOffset;
                        GetFirstVisibleColumn(iLastColumn, ref iTempFirstColumn, ref iTempFirstColumnOffset);
                        iFirstColumn = iTempFirstColumn;
                        iFirstColumnOffset = iTempFirstColumnOffset;

                        if (lReopenColumns)
                        {
                            SplitClientArea();
                        }

                        uint dwCacheUpdateType = CACHEUPDATE_CELL;
                        if (k > 0 || lReopenColumns)
                        {
                            dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_ADJUST | CACHEUPDATE_DATA | CACHEUPDATE_FOOTER;
                        }

                        if (symFieldChangeMode == symStable && lFieldChanged)
                        {
                            dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_FIELD;
                        }

                        CacheUpdate(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, dwCacheUpdateType);

                        AdjustAutoWidthColumn(false, false);
                    }
                    else if (iPosition < iFirstColumn)
                    {
                        // The closed column was scrolled off to the left, so every window index
                        // drops by one. For example, a first column of 5 becomes 4 when column 3
                        // closes, and its offset is reset.
                        iFirstColumnOffset = 0;
                        iFirstColumn = iFirstColumn - 1;
                        iLastColumn = GetLastVisibleColumn(iFirstColumn, iFirstColumnOffset);

                        // Without a height or variable-height change, the cache is not updated
                        // here, because the visible cells keep the same columns.
                        if (k > 0 || lReopenColumns)
                        {
                            if (lReopenColumns)
                            {
                                SplitClientArea();
                            }

                            uint dwCacheUpdateType = CACHEUPDATE_CELL | CACHEUPDATE_ADJUST | CACHEUPDATE_DATA | CACHEUPDATE_FOOTER;

                            if (symFieldChangeMode == symStable && lFieldChanged)
                            {
                                dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_FIELD;
                            }
                            CacheUpdate(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, dwCacheUpdateType);
                        }

                        AdjustAutoWidthColumn(false, false);
                    }
                    else if (iPosition <= iLastColumn)
                    {
                        // The closed column was inside the visible window. Closing the first
                        // visible column discards its partial offset.
                        if (iPosition == iFirstColumn)
                        {
                            iFirstColumnOffset = 0;
                        }
                        iLastColumn = GetLastVisibleColumn(iFirstColumn, iFirstColumnOffset);
                        // When the window now reaches the last open column, the first column is
                        // derived again from the end. lFirstColumnChanged records whether the
                        // leftmost visible column actually moved.
                        if (iLastColumn == iColumnOpenCount && IsColumnVisible(iLastColumn, false))
                        {
                            GetFirstVisibleColumn(iLastColumn, ref iTempFirstColumn, ref iTempFirstColumnOffset);
                            if (iFirstColumn == iTempFirstColumn)
                            {
                                iFirstColumnOffset = iTempFirstColumnOffset;
                                lFirstColumnChanged = false;
                            }
                            else
                            {
                                iFirstColumn = iTempFirstColumn;
                                iFirstColumnOffset = iTempFirstColumnOffset;
                                lFirstColumnChanged = true;
                            }
                        }

                        // Light path: the mask is 0, or FIELD only. Only the cache for position
                        // iPosition is updated, unless the first column moved, in which case the
                        // whole cache is updated.
                        if (k == 0 && !lReopenColumns)
                        {
                            uint dwCacheUpdateType = 0u;
                            if (symFieldChangeMode == symStable && lFieldChanged)
                            {
                                dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_FIELD;
                            }
                            if (lFirstColumnChanged)
                            {
                                CacheUpdate(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, dwCacheUpdateType);
                            }
                            else
                            {
                                CacheUpdate(iPosition, __Usual._NIL, __Usual._NIL, __Usual._NIL, dwCacheUpdateType);
                            }
                        }
                        else
                        {
                            if (lReopenColumns)
                            {
                                SplitClientArea();
                            }

                            uint dwCacheUpdateType = CACHEUPDATE_CELL | CACHEUPDATE_ADJUST | CACHEUPDATE_DATA | CACHEUPDATE_FOOTER;

                            if (symFieldChangeMode == symStable && lFieldChanged)
                            {
                                dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_FIELD;
                            }
                            CacheUpdate(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, dwCacheUpdateType);
                        }

                        AdjustAutoWidthColumn(false, false);
                    }
                    else if (lReopenColumns)
                    {
                        SplitClientArea();

                        uint dwCacheUpdateType = CACHEUPDATE_CELL | CACHEUPDATE_ADJUST | CACHEUPDATE_DATA | CACHEUPDATE_FOOTER;
                        if (symFieldChangeMode == symStable && lFieldChanged)
                        {
                            dwCacheUpdateType = dwCacheUpdateType | CACHEUPDATE_FIELD;
                        }
                        CacheUpdate(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, dwCacheUpdateType);
                    }
                }

                // These updates run after every successful removal, whichever branch above was
                // taken.
                UpdateHorizontalScrollValues(true, true);
                UpdateVerticalScrollValues(true, true);
                AdjustColumnBands(lReopenColumns, true);

                if (lRedraw)
                {
                    Redraw();
                }

                // Moves the current column index left when a column before it was removed. For
                // example, current column 4 becomes 3 after closing column 2.
                if (iCurrentColumn > iPosition)
                {
                    dwColumn = iCurrentColumn - 1;
                }
                else
                {
                    dwColumn = iCurrentColumn;
                }

                // Searches right for a selectable cell in the current row and record. If none is
                // found, it searches left from the last open column; if nothing is selectable,
                // dwColumn ends at 0.
                while (dwColumn <= iColumnOpenCount && !IsCellSelectable(dwColumn, uCurrentRow, uCurrentRecNo))
                {
                    dwColumn = dwColumn + 1;
                }

                if (dwColumn > iColumnOpenCount)
                {
                    dwColumn = iColumnOpenCount;
                    while (dwColumn >= 1 && !IsCellSelectable(dwColumn, uCurrentRow, uCurrentRecNo))
                    {
                        dwColumn = dwColumn - 1;
                    }
                }

                // Selection is changed and the cell re-selected only when the resulting column
                // differs from iCurrentColumn.
                if (dwColumn != iCurrentColumn)
                {
                    SelectionChange(SelectionFlags(false, true, false), dwColumn, uCurrentRow, uCurrentRecNo);
                    SetCurrentColumn(dwColumn);
                    CellSelect();
                }
            }

            // Clears the bit only when this call set it.
            if (lProcessState)
            {
                iProcessState = iProcessState & ~PROCESSSTATE_CLOSECOLUMN;
            }
            return oColumn;
        }

        /// <summary>
        /// Walks the 10 rows of auTheme, where column 0 holds a theme handle and column 1 holds
        /// flags. Only rows flagged THEME_FLAG_CREATE have a non-zero handle closed and their slot
        /// zeroed. It returns true in every case, and args is not read.
        /// </summary>
        public virtual unsafe bool CloseVisualStyles(params __Usual[] args)
        {
            if (auTheme != null)
            {
                IntPtr p;
                uint dwFlags;

                for (int i = 1; i <= 10; i++)
                {
                    dwFlags = (uint)auTheme[i - 1, 1];
                    if ((dwFlags & THEME_FLAG_CREATE) != 0u)
                    {
                        p = (IntPtr)auTheme[i - 1, 0];
                        if (p != IntPtr.Zero)
                        {
                            welveDor.Functions.bvsCloseThemeData((void*)p);
                        }
                        auTheme[i - 1, 0] = IntPtr.Zero;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// When the COLUMNMOVE callback bit is set, builds a WM_COMMAND-style event and passes it
        /// to the command owner's ColumnMove method. The event carries the owner's handle, this
        /// control's handle, the column and its old and new positions. The return value is true in
        /// every case.
        /// </summary>
        public virtual unsafe bool ColumnMove(object oColumn, int iPositionOld, int iPositionNew)
        {
            if ((iCallbackMethods & CALLBACK_METHOD_COLUMNMOVE) != 0u)
            {
                bColumnMoveEvent oEvent = new bColumnMoveEvent(
                    Send(new __Usual(oCommandOwner), "Handle"),
                    WM_COMMAND,
                    (int)VOWin32APILibrary.Functions.MAKEWPARAM((ushort)ControlID, BROWSER_COLUMN_MOVE),
                    (IntPtr)((Control)this).Handle(),
                    __Usual._NIL,
                    new __Usual(oColumn),
                    iPositionOld,
                    iPositionNew);
                Send(new __Usual(oCommandOwner), "ColumnMove", new __Usual(oEvent));
            }
            return true;
        }

        /// <summary>
        /// Same pattern as ColumnMove, but carries the old and new widths and calls the owner's
        /// ColumnResize.
        /// </summary>
        public virtual unsafe bool ColumnResize(object oColumn, int iWidthOld, int iWidthNew)
        {
            if ((iCallbackMethods & CALLBACK_METHOD_COLUMNRESIZE) != 0u)
            {
                bColumnResizeEvent oEvent = new bColumnResizeEvent(
                    Send(new __Usual(oCommandOwner), "Handle"),
                    WM_COMMAND,
                    (int)VOWin32APILibrary.Functions.MAKEWPARAM((ushort)ControlID, BROWSER_COLUMN_RESIZE),
                    (IntPtr)((Control)this).Handle(),
                    __Usual._NIL,
                    new __Usual(oColumn),
                    iWidthOld,
                    iWidthNew);
                Send(new __Usual(oCommandOwner), "ColumnResize", new __Usual(oEvent));
            }
            return true;
        }

        /// <summary>
        /// Does nothing unless an edit is active and the edit cell has a CUT method. It returns the
        /// browser itself.
        /// </summary>
        public virtual __Usual Cut(params __Usual[] args)
        {
            if (InEdit())
            {
                if (IsMethod(oEditSpec.EditCell, "CUT"))
                {
                    Send(new __Usual(oEditSpec.EditCell), symCut);
                }
            }
            return new __Usual(this);
        }

        /// <summary>
        /// Returns false when there is no server, the server is not Used, the active edit cannot be
        /// closed, or the server's Delete returns false. Otherwise it returns true.
        /// </summary>
        public virtual bool Delete(params __Usual[] args)
        {
            __Usual dwRecNo = __Usual._NIL;
            if (oServer == null || !(bool)IVarGet(oServer, "Used"))
            {
                return false;
            }

            if (InEdit())
            {
                if (!EditClose())
                {
                    return false;
                }
            }

            // When deleted records are hidden, the neighbouring record number is captured before
            // deleting. That is the previous record if the current one is the bottom record,
            // otherwise the next one. The server position is restored inside the sequence bracket.
            bool lNoDeleted = !(bool)DeletedRecordsInScope();

            if (lNoDeleted)
            {
                BeginSequence();
                __Usual hRecord = RecordSave();
                if (__Usual.__InexactEquals(IVarGet(oServer, "RecNo"), uBottomRecNo))
                {
                    __Skip(-1);
                }
                else
                {
                    __Skip(1);
                }
                dwRecNo = IVarGet(oServer, "RecNo");
                RecordRestore((__Array)hRecord);
                EndSequence();
            }

            if (!(bool)Send(new __Usual(oServer), "Delete"))
            {
                return false;
            }
            else if (lNoDeleted && ((bool)IVarGet(oServer, "Deleted") || (bool)IVarGet(oServer, "EoF")))
            {
                Send(new __Usual(oServer), "Goto", dwRecNo);
            }
            return true;
        }

        /// <summary>
        /// Returns true when deleted records count as part of the browsed scope. If a first
        /// argument is given, args[0] is overwritten in the finally block with whether that setting
        /// can be changed for this server.
        /// </summary>
        public virtual __Usual DeletedRecordsInScope(params __Usual[] args)
        {
            int iPCount = args != null ? args.Length : 0;
            __Usual lSettingChangeable = iPCount >= 1 ? args[0] : __Usual._NIL;
            try
            {
                bool lDeleted;
                // Array servers use their DeletedScope value: 1 means included, 2 means excluded,
                // and any other value falls back to SET DELETED. The setting is always reported as
                // changeable.
                if (IsInstanceOf(oServer, "BARRAYSERVER"))
                {
                    if (__Usual.__InexactEquals(IVarGet(oServer, "DeletedScope"), BARRAY_SERVER_DELETED_USE_INCLUDEDELETED))
                    {
                        lDeleted = true;
                    }
                    else if (__Usual.__InexactEquals(IVarGet(oServer, "DeletedScope"), BARRAY_SERVER_DELETED_IGNORE))
                    {
                        lDeleted = false;
                    }
                    else
                    {
                        // SET DELETED ON hides deleted records, so its negation means deleted
                        // records are in scope.
                        lDeleted = !XSharp.Core.Functions.SetDeleted();
                    }

                    lSettingChangeable = true;
                }
                else if (symServerType == symSql)
                {
                    // SQL servers with DeletedScope compare it with 1. Without it, the
                    // DELETEIGNORE flag chooses SET DELETED; otherwise the answer is false, and
                    // neither of these two fallbacks is reported as changeable.
                    if (IsAccess(oServer, "DELETEDSCOPE"))
                    {
                        lDeleted = __Usual.__InexactEquals(IVarGet(oServer, "DeletedScope"), BSQL_SERVER_DELETED_USE_INCLUDEDELETED);
                        lSettingChangeable = true;
                    }
                    else if ((iFlags & BROWSER_FLAG_DELETEIGNORE) != 0u)
                    {
                        lDeleted = !XSharp.Core.Functions.SetDeleted();
                        lSettingChangeable = false;
                    }
                    else
                    {
                        lDeleted = false;
                        lSettingChangeable = false;
                    }
                }
                else if (IsAccess(oServer, "RDDNAME") && IVarGet(oServer, "RDDName") == "ADSADT")
                {
                    lDeleted = false;
                    lSettingChangeable = false;
                }
                else
                {
                    lDeleted = !XSharp.Core.Functions.SetDeleted();
                    lSettingChangeable = true;
                }

                return lDeleted;
            }
            finally
            {
                // The finally block writes args[0] back on every return path of the try.
                if (iPCount >= 1)
                {
                    args[0] = lSettingChangeable;
                }
            }
        }

        /// <summary>
        /// Destruct releases the browser's own resources before the base class destroys the
        /// control.
        /// </summary>
        public override __Usual Destroy(params __Usual[] args)
        {
            Destruct();
            return base.Destroy();
        }

        /// <summary>
        /// Releasing happens in this order: event-handler registrations, server, RTF interface,
        /// themes, context menus, then columns.
        /// </summary>
        public virtual void Destruct(params __Usual[] args)
        {
            welveDor.Functions.bUnregisterByEventHandler(__Usual.ToObject(Owner), new __Usual(this));
            welveDor.Functions.bUnregisterByEventHandler(this, symAll);

            if (oServer != null)
            {
                // A logical true in uServerAutoClose unregisters this browser and closes the
                // server. The symbol ONLYWHENLASTCLIENT unregisters with true as the second
                // argument. Any other value only unregisters, with false.
                if (IsLogic(uServerAutoClose) && (bool)uServerAutoClose)
                {
                    Send(new __Usual(oServer), "UnregisterClient", new __Usual(this), false);
                    Send(new __Usual(oServer), "Close");
                }
                else if (IsSymbol(uServerAutoClose) && __Usual.__InexactEquals(uServerAutoClose, symOnlyWhenLastClient))
                {
                    Send(new __Usual(oServer), "UnregisterClient", new __Usual(this), true);
                }
                else
                {
                    Send(new __Usual(oServer), "UnregisterClient", new __Usual(this), false);
                }
                // With oServer cleared, a later Delete returns false at its first check.
                oServer = null;
            }
            // oRTFInterface is replaced by whatever its Destroy method returns.
            if (!Empty(new __Usual(oRTFInterface)))
            {
                oRTFInterface = __Usual.ToObject(Send(new __Usual(oRTFInterface), "Destroy"));
            }
            // CloseVisualStyles reads auTheme, so it has to run before the array is dropped.
            if (auTheme != null)
            {
                CloseVisualStyles();
                auTheme = null;
            }

            int i;
            if (auContextMenu != null)
            {
                // Column 0 of each auContextMenu row holds a menu object. Null entries are
                // skipped.
                int _d_max = (int)ALen(auContextMenu);
                for (i = 1; i <= _d_max; i++)
                {
                    object oMenu = __Usual.ToObject(auContextMenu[i - 1, 0]);
                    if (oMenu != null)
                    {
                        Send(new __Usual(oMenu), "Destroy");
                    }
                }
            }

            bBrowserColumn oColumn;
            // Destroys every column in aoColumn up to iColumnCount, not only the open ones. Null
            // slots are skipped.
            for (i = 1; i <= iColumnCount; i++)
            {
                oColumn = (bBrowserColumn)__Usual.ToObject(aoColumn[i - 1]);
                if (oColumn != null)
                {
                    oColumn.Destroy();
                }
            }
        }

        /// <summary>
        /// Clears lThemeEnabled and calls bvsSetWindowTheme on this control's handle with two empty
        /// strings. The function returns that call's result.
        /// </summary>
        public override unsafe __Usual DisableTheme(params __Usual[] args)
        {
            lThemeEnabled = false;
            return (__Usual)welveDor.Functions.bvsSetWindowTheme(((Control)this).Handle(), "", "");
        }
    }
}
