/*
 * Moves the browser's current cell between columns and, when asked, across records. Splits the
 * control's client area into title, record-group, selector, caption, footer and data rectangles.
 * Re-checks the data server's position against the cached view, and counts notification
 * suspensions. SkipToCell works through the same current-column, first/last-column and
 * process-flag fields that SetCurrentColumn, Skip and Edit use, and it probes oServer record by
 * record between RecordSave and RecordRestore before Skip makes the actual move. SplitClientArea
 * fills the src…Area rectangles that its closing scrollbar placement reads, and it repeats the
 * calculation when a scrollbar appears. StabilizeServer steps the server one record and back, then
 * adjusts the caller's row count against auRecord, calling itself again when the cached view is
 * out of step.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Win32 = VOWin32APILibrary.Functions;

namespace solreTor.bBrowser
{
    /// <summary>
    /// The bBrowser class.
    /// </summary>
    public partial class bBrowser : VO.CustomControl
    {
        /// <summary>
        /// Arguments are positional; a missing or NIL one takes a default: direction NEXT, mode
        /// SELECTABLE, select flags 5, no record skipping, auto-scroll and auto-edit on. The result
        /// is a logical in a __Usual. It is true when a target column was found and accepted and
        /// any open editor closed. Horizontal scrolling alone leaves it false, and so does an
        /// unknown direction.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "symDirection", "symCellMode", "iSelectFlags", "lSkipRecord", "lAutoScroll", "lAutoEdit" })]
        public virtual unsafe __Usual SkipToCell(params __Usual[] h)
        {
            // OR'd into iProcessFlags around Skip when lAutoScroll is false, and removed again
            // afterwards.
            const uint NoAutoScrollFlag = 0x00200000u;
            var symFirst = new __Symbol("FIRST");
            var symPrevious = new __Symbol("PREVIOUS");
            var symNext = new __Symbol("NEXT");
            var symLast = new __Symbol("LAST");
            var symEditable = new __Symbol("EDITABLE");
            var symSelectable = new __Symbol("SELECTABLE");
            var symFirstCell = new __Symbol("FIRSTCELL");

            bool lOk = false;
            int nStepCount = 0;
            int nNewColumn;
            bool lOldInProcess;
            __Array uRecord;
            __Usual uOldRecNo, uNewRecNo;

            // A null argument array counts as zero arguments, so every parameter starts as NIL and
            // takes its default below.
            int nArgs = h != null ? h.Length : 0;
            __Usual symDirection = nArgs >= 1 ? h[0] : __Usual._NIL;
            __Usual symCellMode = nArgs >= 2 ? h[1] : __Usual._NIL;
            __Usual nSelectFlags = nArgs >= 3 ? h[2] : __Usual._NIL;
            __Usual lSkipRecord = nArgs >= 4 ? h[3] : __Usual._NIL;
            __Usual lAutoScroll = nArgs >= 5 ? h[4] : __Usual._NIL;
            __Usual lAutoEdit = nArgs >= 6 ? h[5] : __Usual._NIL;

            // Set up the parameters and make sure that
            // no parameter is a NIL
            if (RT.IsNil(symDirection))
            {
                symDirection = symNext;
            }
            if (RT.IsNil(symCellMode))
            {
                symCellMode = symSelectable;
            }
            if (RT.IsNil(nSelectFlags))
            {
                nSelectFlags = 5u;
            }
            if (RT.IsNil(lSkipRecord))
            {
                lSkipRecord = false;
            }
            if (RT.IsNil(lAutoScroll))
            {
                lAutoScroll = true;
            }
            if (RT.IsNil(lAutoEdit))
            {
                lAutoEdit = true;
            }

            if (__Usual.__InexactEquals(symDirection, symFirst))
            {
                // FIRST: look up the first column of the requested kind. If the view is scrolled
                // past the first non-frozen column (iFreeze + 1), or that column is partly
                // scrolled out (negative offset), make it the leftmost column again.
                if (__Usual.__InexactEquals(symCellMode, symEditable))
                {
                    nNewColumn = (int)GetNewEditableColumn(symFirst);
                }
                else
                {
                    nNewColumn = (int)GetNewSelectableColumn(symFirst);
                }
                // Move to first column
                if (iFirstColumn > iFreeze + 1 || iFirstColumn == iFreeze + 1 && iFirstColumnOffset < 0)
                {
                    SetFirstColumn(iFreeze + 1);
                    if (InEdit())
                    {
                        EditRecalculate();
                    }
                }
                // A move needs a real column (nNewColumn > 0) that differs from the current one.
                // While symCurrentMode is FIRSTCELL, only column 1 or lower is accepted. An open
                // editor must close successfully first; if EditClose fails, nothing moves and the
                // result stays false.
                if (nNewColumn > 0 && iCurrentColumn != nNewColumn &&
                    (symCurrentMode != symFirstCell || nNewColumn <= 1))
                {
                    if (!InEdit() || EditClose())
                    {
                        // SelectionChange is told about the new column before SetCurrentColumn and
                        // CellSelect make it current.
                        SelectionChange((uint)nSelectFlags, nNewColumn, uCurrentRow, uCurrentRecNo);
                        SetCurrentColumn(nNewColumn);
                        CellSelect();
                        // Auto-edit starts only when this control's window has keyboard focus and
                        // the cell reports itself editable. lInProcess is set to true around Edit
                        // and then put back to its earlier value, so a caller that was already in
                        // process stays marked.
                        if ((bool)lAutoEdit && (IntPtr)Win32.GetFocus() == (IntPtr)Handle())
                        {
                            if (Editable && (bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, 2147483648u, false))
                            {
                                lOldInProcess = lInProcess;
                                lInProcess = true;
                                Edit();
                                lInProcess = lOldInProcess;
                            }
                        }
                        lOk = true;
                    }
                }
            }
            else if (__Usual.__InexactEquals(symDirection, symPrevious))
            {
                // PREVIOUS: first look for an earlier column of the requested kind in the current
                // row.
                if (__Usual.__InexactEquals(symCellMode, symEditable))
                {
                    nNewColumn = (int)GetNewEditableColumn(symPrevious);
                }
                else
                {
                    nNewColumn = (int)GetNewSelectableColumn(symPrevious);
                }
                // No earlier column: if record skipping is on and the server is not on the top
                // record, walk backwards one record at a time to the nearest record that has a
                // last column of the requested kind. nStepCount counts the steps as a negative
                // number. Example: the record above has no such column but the one above that has
                // column 4, so the loop ends with nStepCount -2 and nNewColumn 4.
                if (nNewColumn == 0 && (bool)lSkipRecord && __Usual.__InexactNotEquals(RT.IVarGet(oServer, "RecNo"), uTopRecNo))
                {
                    BeginSequence();
                    uRecord = RecordSave();
                    nStepCount = 0;
                    while (true)
                    {
                        // The walk stops when RecNo becomes 0 or does not change after __Skip(-1).
                        // If that happens before a column is found, nNewColumn stays 0 and no move
                        // is made.
                        uOldRecNo = RT.IVarGet(oServer, "RecNo");
                        __Skip(-1);
                        uNewRecNo = RT.IVarGet(oServer, "RecNo");
                        // top or bottom reached?
                        // Now break
                        if (__Usual.__InexactEquals(uNewRecNo, 0) || __Usual.__InexactEquals(uNewRecNo, uOldRecNo))
                        {
                            break;
                        }
                        nStepCount--;
                        if (__Usual.__InexactEquals(symCellMode, symEditable))
                        {
                            nNewColumn = (int)GetNewEditableColumn(symLast, 0, GetRowNo(), uNewRecNo);
                        }
                        else
                        {
                            nNewColumn = (int)GetNewSelectableColumn(symLast, 0, GetRowNo(), uNewRecNo);
                        }
                        if (nNewColumn > 0)
                        {
                            break;
                        }
                    }
                    // The saved server state is restored before anything moves; the move itself is
                    // made later by Skip(nStepCount).
                    RecordRestore(uRecord);
                    EndSequence();
                }
                if (nNewColumn > 0 && (symCurrentMode != symFirstCell || nNewColumn <= 1))
                {
                    // The target is a frozen column while the view is scrolled, so the first
                    // column shown is reset to iFreeze + 1.
                    if (nNewColumn <= iFreeze && iFirstColumn > iFreeze + 1)
                    {
                        SetFirstColumn(iFreeze + 1);
                        if (InEdit())
                        {
                            EditRecalculate();
                        }
                    }
                    if (!InEdit() || EditClose())
                    {
                        // SetCurrentColumn is called with false here. When records were crossed,
                        // Skip(nStepCount) makes the move with the caller's flags placed in
                        // iProcessFlags; otherwise the else branch selects the new cell in the
                        // current row.
                        SetCurrentColumn(nNewColumn, false);
                        // The select flags, plus NoAutoScrollFlag when auto-scroll is off, are
                        // OR'd into iProcessFlags only around the Skip call and cleared with &= ~
                        // right after it.
                        if (nStepCount != 0)
                        {
                            // SkipOnBrowseCell - Support
                            iProcessFlags |= (uint)nSelectFlags;
                            if (!(bool)lAutoScroll)
                            {
                                // NoAutoScroll-Support
                                iProcessFlags |= NoAutoScrollFlag;
                            }
                            Skip(nStepCount);
                            // SkipOnBrowseCell - Support
                            iProcessFlags &= ~(uint)nSelectFlags;
                            if (!(bool)lAutoScroll)
                            {
                                // NoAutoScroll-Support
                                iProcessFlags &= ~NoAutoScrollFlag;
                            }
                        }
                        else
                        {
                            SelectionChange((uint)nSelectFlags, nNewColumn, uCurrentRow, uCurrentRecNo);
                            CellSelect();
                            if ((bool)lAutoEdit && (IntPtr)Win32.GetFocus() == (IntPtr)Handle())
                            {
                                if (Editable && (bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, 2147483648u, false))
                                {
                                    lOldInProcess = lInProcess;
                                    lInProcess = true;
                                    Edit();
                                    lInProcess = lOldInProcess;
                                }
                            }
                        }
                        lOk = true;
                    }
                }
                else if (iFirstColumn > iFreeze + 1 || iFirstColumn == iFreeze + 1 && iFirstColumnOffset < 0)
                {
                    // No acceptable column: if the view is scrolled right, or the first scrollable
                    // column is partly hidden, scroll one line left instead; lOk stays false.
                    if ((bool)lAutoScroll)
                    {
                        // WM_HSCROLL, SB_LINELEFT
                        Win32.SendMessage(Handle(), 276u, Win32.MAKEWPARAM(0, 0), 0);
                    }
                }
            }
            else if (__Usual.__InexactEquals(symDirection, symNext))
            {
                // NEXT mirrors PREVIOUS, with forward steps and the FIRST column of each later
                // record.
                if (__Usual.__InexactEquals(symCellMode, symEditable))
                {
                    nNewColumn = (int)GetNewEditableColumn(symNext);
                }
                else
                {
                    nNewColumn = (int)GetNewSelectableColumn(symNext);
                }
                // Forward skipping needs lSkipRecord. The server must also be off the bottom
                // record unless iFlags bit 0x1000 is set. It must be on a record other than 0 and
                // uEoFRecNo unless bit 0x0800 is set.
                if (nNewColumn == 0 && (bool)lSkipRecord
                    && (__Usual.__InexactNotEquals(RT.IVarGet(oServer, "RecNo"), uBottomRecNo) || (iFlags & 0x1000u) > 0u)
                    && ((__Usual.__InexactNotEquals(RT.IVarGet(oServer, "RecNo"), 0) && __Usual.__InexactNotEquals(RT.IVarGet(oServer, "RecNo"), uEoFRecNo)) || (iFlags & 0x0800u) != 0u))
                {
                    BeginSequence();
                    uRecord = RecordSave();
                    nStepCount = 0;
                    while (true)
                    {
                        // Example: the next record has no column of the requested kind and the one
                        // after it has column 2, so the loop ends with nStepCount 2 and nNewColumn
                        // 2.
                        uOldRecNo = RT.IVarGet(oServer, "RecNo");
                        __Skip(1);
                        uNewRecNo = RT.IVarGet(oServer, "RecNo");
                        // top or bottom reached?
                        // Now break
                        if (__Usual.__InexactEquals(uNewRecNo, 0) || __Usual.__InexactEquals(uNewRecNo, uOldRecNo))
                        {
                            break;
                        }
                        nStepCount++;
                        if (__Usual.__InexactEquals(symCellMode, symEditable))
                        {
                            nNewColumn = (int)GetNewEditableColumn(symFirst, 0, GetRowNo(), uNewRecNo);
                        }
                        else
                        {
                            nNewColumn = (int)GetNewSelectableColumn(symFirst, 0, GetRowNo(), uNewRecNo);
                        }
                        if (nNewColumn > 0)
                        {
                            break;
                        }
                    }
                    RecordRestore(uRecord);
                    EndSequence();
                }
                if (nNewColumn > 0 && (symCurrentMode != symFirstCell || nNewColumn <= 1))
                {
                    if (!InEdit() || EditClose())
                    {
                        SetCurrentColumn(nNewColumn, false);
                        if (nStepCount != 0)
                        {
                            iProcessFlags |= (uint)nSelectFlags;
                            if (!(bool)lAutoScroll)
                            {
                                iProcessFlags |= NoAutoScrollFlag;
                            }
                            Skip(nStepCount);
                            iProcessFlags &= ~(uint)nSelectFlags;
                            if (!(bool)lAutoScroll)
                            {
                                iProcessFlags &= ~NoAutoScrollFlag;
                            }
                        }
                        else
                        {
                            // No records crossed: announce and select the new column in the
                            // current row.
                            SelectionChange((uint)nSelectFlags, iCurrentColumn, uCurrentRow, uCurrentRecNo);
                            CellSelect();
                            if ((bool)lAutoEdit && (IntPtr)Win32.GetFocus() == (IntPtr)Handle())
                            {
                                if (Editable && (bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, 2147483648u, false))
                                {
                                    lOldInProcess = lInProcess;
                                    lInProcess = true;
                                    Edit();
                                    lInProcess = lOldInProcess;
                                }
                            }
                        }
                        lOk = true;
                    }
                }
                else if (iLastColumn > 0 && (iLastColumn < iColumnOpenCount || !IsColumnVisible(iLastColumn, false)))
                {
                    // Nothing to move to in this row: if more open columns lie to the right, or
                    // the last column shown is not fully visible, scroll one line right.
                    if ((bool)lAutoScroll)
                    {
                        // WM_HSCROLL, SB_LINERIGHT
                        Win32.SendMessage(Handle(), 276u, Win32.MAKEWPARAM(1, 0), 0);
                    }
                }
            }
            else if (__Usual.__InexactEquals(symDirection, symLast))
            {
                // LAST mirrors FIRST. It first scrolls so the last open column (iColumnOpenCount)
                // is shown, then moves to the last column of the requested kind.
                if (__Usual.__InexactEquals(symCellMode, symEditable))
                {
                    nNewColumn = (int)GetNewEditableColumn(symLast);
                }
                else
                {
                    nNewColumn = (int)GetNewSelectableColumn(symLast);
                }
                // Move to last column
                if (iLastColumn > 0 && (iLastColumn < iColumnOpenCount || !IsColumnVisible(iLastColumn, false)))
                {
                    SetLastColumn(iColumnOpenCount);
                    if (InEdit())
                    {
                        EditRecalculate();
                    }
                }
                if (nNewColumn > 0 && iCurrentColumn != nNewColumn &&
                    (symCurrentMode != symFirstCell || nNewColumn <= 1))
                {
                    if (!InEdit() || EditClose())
                    {
                        SelectionChange((uint)nSelectFlags, nNewColumn, uCurrentRow, uCurrentRecNo);
                        SetCurrentColumn(nNewColumn);
                        CellSelect();
                        if ((bool)lAutoEdit && (IntPtr)Win32.GetFocus() == (IntPtr)Handle())
                        {
                            if (Editable && (bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, 2147483648u, false))
                            {
                                lOldInProcess = lInProcess;
                                lInProcess = true;
                                Edit();
                                lInProcess = lOldInProcess;
                            }
                        }
                        lOk = true;
                    }
                }
            }
            return lOk;
        }

        /// <summary>
        /// Hides any scrollbar in AUTO mode, then carves the client area into the title,
        /// record-group, selector, caption, footer, frozen and dynamic data rectangles. The scroll
        /// value updates decide whether each bar is needed. Finally the visible bars are placed
        /// along the data area. The return value is true.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual unsafe bool SplitClientArea(params __Usual[] h)
        {
            VO._winRECT rcArea, rcInvalid, rcClient;
            int nWidthOfLeftDataArea;
            var symAuto = new __Symbol("AUTO");

            // Is the vertical ScrollBar visible?
            // Is the horizontal ScrollBar visible?
            bool bVertScrollIsVis = welveDor.Functions.bwinIsVisible(hScrollbarVertical);
            bool bHorzScrollIsVis = welveDor.Functions.bwinIsVisible(hScrollbarHorizontal);
            // An AUTO horizontal bar is hidden first and reappears only if the scroll updates show
            // it again. GetWindowRect gives screen coordinates, which MapWindowPoints turns into
            // client coordinates (two points, the rectangle's corners). The bar's row from x 0 to
            // the bar's left edge is then invalidated for redraw.
            if (bHorzScrollIsVis && symScrollbarHorizontalMode == symAuto)
            {
                Win32.ShowWindow(hScrollbarHorizontal, 0);
                Win32.GetWindowRect(hScrollbarHorizontal, &rcInvalid);
                Win32.MapWindowPoints(Win32.GetDesktopWindow(), Handle(), (VO._winPOINT*)&rcInvalid, 2u);
                rcInvalid.right = rcInvalid.left;
                rcInvalid.left = 0;
                Win32.InvalidateRect(Handle(), &rcInvalid, false);
            }
            if (bVertScrollIsVis && symScrollbarVerticalMode == symAuto)
            {
                Win32.ShowWindow(hScrollbarVertical, 0);
                // With both bars visible, the square to the right of the horizontal bar, up to the
                // client's right edge, is invalidated as well.
                if (bHorzScrollIsVis)
                {
                    Win32.GetWindowRect(hScrollbarHorizontal, &rcInvalid);
                    Win32.MapWindowPoints(Win32.GetDesktopWindow(), Handle(), (VO._winPOINT*)&rcInvalid, 2u);
                    Win32.GetClientRect(Handle(), &rcClient);
                    rcInvalid.left = rcInvalid.right;
                    rcInvalid.right = rcClient.right;
                    Win32.InvalidateRect(Handle(), &rcInvalid, false);
                }
            }
            // Reset loop criteria
            bool lVertScrollChanged = false;
            // The two flags let each scrollbar force one extra layout pass, so the loop runs at
            // most three times: once, again after the vertical bar appears, and again after the
            // horizontal bar appears.
            bool lHorzScrollChanged = false;
            while (true)
            {
                // Splitting starts. At first take the complete client area.
                Win32.GetClientRect(Handle(), &rcArea);
                // A negative result clipped to 0.
                rcArea.right = Math.Max(0, rcArea.right);
                // A negative result clipped to 0.
                rcArea.bottom = Math.Max(0, rcArea.bottom);
                // Reserve space for horizontal scroll bar (SM_CYHSCROLL)
                if (welveDor.Functions.bwinIsVisible(hScrollbarHorizontal))
                {
                    rcArea.bottom = Math.Max(0, rcArea.bottom - Win32.GetSystemMetrics(3));
                }
                // Reserve space for vertical scroll bar (SM_CXVSCROLL)
                if (welveDor.Functions.bwinIsVisible(hScrollbarVertical))
                {
                    rcArea.right = Math.Max(0, rcArea.right - Win32.GetSystemMetrics(2));
                }
                // Calculate rectangle of the title area.
                srcTitleArea.left = rcArea.left;
                srcTitleArea.top = rcArea.top;
                srcTitleArea.right = rcArea.right;
                if (welveDor.Functions.bwinIsVisible(hScrollbarVertical))
                {
                    // The title row is widened back over the vertical bar's column, so it spans
                    // the full client width while the data areas stop at the bar.
                    srcTitleArea.right += Win32.GetSystemMetrics(2);
                }
                srcTitleArea.bottom = rcArea.top;
                // Automatic adjustment of the title height
                if ((iFlags & 0x0008u) != 0u)
                {
                    AdjustTitleHeight(false);
                }
                srcTitleArea.bottom += iTitleHeight;
                // Adjust top border of the client area.
                rcArea.top = Math.Min(rcArea.bottom, srcTitleArea.bottom);
                // Calculate rectangle of the record groups area.
                srcRecordGroupArea.left = rcArea.left;
                // The Math.Min above keeps rcArea.top at or below rcArea.bottom. With a bottom of
                // 100 and a 120-pixel title, top becomes 100 and every area below has zero height.
                srcRecordGroupArea.top = rcArea.top;
                // The record-group strip gets iRecordGroupWidth only when ExistRecordGroups() is
                // true. The selector strip gets iSelectorWidth when bit 0x0001 of iFlags is set.
                // Otherwise each strip has zero width.
                srcRecordGroupArea.right = rcArea.left + (!ExistRecordGroups() ? 0 : iRecordGroupWidth);
                srcRecordGroupArea.bottom = rcArea.bottom;
                // Adjust left border of the client area.
                rcArea.left = Math.Min(rcArea.right, srcRecordGroupArea.right);
                // Calculate rectangle of the selector area.
                srcSelectorArea.left = rcArea.left;
                srcSelectorArea.top = rcArea.top;
                srcSelectorArea.right = rcArea.left + ((iFlags & 0x0001u) > 0u ? iSelectorWidth : 0);
                srcSelectorArea.bottom = rcArea.bottom;
                // Adjust left border of the client area.
                rcArea.left = Math.Min(rcArea.right, srcSelectorArea.right);
                // Calculate rectangle of the caption area.
                srcCaptionArea.left = rcArea.left;
                srcCaptionArea.top = rcArea.top;
                srcCaptionArea.right = rcArea.right;
                srcCaptionArea.bottom = rcArea.top + iCaptionHeight;
                // Adjust top border of the client area.
                rcArea.top = Math.Min(rcArea.bottom, srcCaptionArea.bottom);
                // Calculate rectangle of the footer area.
                srcFooterArea.left = rcArea.left;
                // The footer is anchored to the bottom but never starts above the caption's
                // bottom. With bottom 300, caption bottom 40 and iFooterHeight 20, the footer top
                // is 280. With iFooterHeight 400 it is 40, leaving a data area of zero height.
                srcFooterArea.top = Math.Max(srcCaptionArea.bottom, rcArea.bottom - iFooterHeight);
                srcFooterArea.right = rcArea.right;
                srcFooterArea.bottom = rcArea.bottom;
                rcArea.bottom = srcFooterArea.top;
                // Calculate rectangle of the complete data area.
                srcDataArea.left = rcArea.left;
                srcDataArea.top = rcArea.top;
                srcDataArea.right = rcArea.right;
                srcDataArea.bottom = rcArea.bottom;
                // Calculate rectangle of the freeze area (left, fix part of the data area).
                nWidthOfLeftDataArea = 0;
                if (iFreeze > 0 && iColumnOpenCount > 0)
                {
                    // Measures frozen columns 1 to min(iFreeze, iColumnOpenCount); with iFreeze 3
                    // and only 2 open columns, columns 1 to 2 are measured.
                    nWidthOfLeftDataArea += CalculateWidthOfColumnArea(1, Math.Min(iFreeze, iColumnOpenCount));
                }
                srcFreezeData.left = srcDataArea.left;
                srcFreezeData.top = srcDataArea.top;
                // If the columns are wider than the data area the left part must be cut to enable access to the right part
                srcFreezeData.right = Math.Min(srcDataArea.right, srcDataArea.left + nWidthOfLeftDataArea);
                srcFreezeData.bottom = srcDataArea.bottom;
                // Calculate rectangle of the dynamic area (right, moveable part of the data area).
                srcDynamicData.left = srcFreezeData.right;
                srcDynamicData.top = srcDataArea.top;
                srcDynamicData.right = srcDataArea.right;
                srcDynamicData.bottom = srcDataArea.bottom;
                // Automatic width adjustment of the column.
                if (!RT.Empty(uAutoWidthColumn))
                {
                    // Runs on every pass, after that pass's data rectangles are set.
                    AdjustAutoWidthColumn(false);
                }
                // Make sure that all scrollbar values are correct
                UpdateVerticalScrollValues(true, true);
                // If the vertical bar is visible after the update and no pass has yet been
                // repeated for it, restart the split so the narrower area is used.
                if (welveDor.Functions.bwinIsVisible(hScrollbarVertical) && !lVertScrollChanged)
                {
                    // Vertical scrollbar now visible, client area reduced. Recalculation must be done.
                    lVertScrollChanged = true;
                    continue;
                }
                UpdateHorizontalScrollValues(true, true);
                if (welveDor.Functions.bwinIsVisible(hScrollbarHorizontal) && !lHorzScrollChanged)
                {
                    // Horizontal scrollbar now visible, client area reduced. Recalculation must be done.
                    lHorzScrollChanged = true;
                    continue;
                }
                break;
            }
            // SWP_NOZORDER
            if (welveDor.Functions.bwinIsVisible(hScrollbarHorizontal))
            {
                // The horizontal bar sits just below the footer and spans only from
                // srcDynamicData.left to the data area's right edge. It therefore does not reach
                // under the frozen columns, selector or record groups.
                Win32.SetWindowPos(hScrollbarHorizontal, null, srcDynamicData.left, srcFooterArea.bottom,
                    srcDataArea.right - srcDynamicData.left, Win32.GetSystemMetrics(3), 4u);
            }
            if (welveDor.Functions.bwinIsVisible(hScrollbarVertical))
            {
                // The vertical bar takes the column to the right of the data area, running from
                // the caption's top to the footer's bottom, so it does not reach the title row.
                Win32.SetWindowPos(hScrollbarVertical, null, srcDataArea.right, srcCaptionArea.top,
                    Win32.GetSystemMetrics(2), srcFooterArea.bottom - srcCaptionArea.top, 4u);
            }
            return true;
        }

        /// <summary>
        /// Skips the server one record forward and back to see whether it returns to the start
        /// record. If not, it adjusts iRowCount and may reposition the server against auRecord,
        /// calling itself again when the cached view is out of step. SQL servers, and dBASE servers
        /// passing the RecordInfo check, are not probed and return false. So does a server already
        /// at EoF.
        /// </summary>
        public virtual bool StabilizeServer(bool lForwards, ref int iRowCount)
        {
            bool lOk = false;
            bool lResult;
            bool lSQL = symServerType == new __Symbol("SQL");
            if (lSQL)
            {
                lResult = false;
            }
            else
            {
                // The check needs all three: the DBASE server type, a bDBServer instance, and a
                // true answer from RecordInfo(6006).
                bool lDBasePlus = symServerType == new __Symbol("DBASE") && RT.IsInstanceOf(oServer, "bDBServer") &&
                                  (bool)RT.Send(oServer, "RecordInfo", 6006);
                if (lDBasePlus)
                {
                    lResult = false;
                }
                else
                {
                    BeginSequence();
                    bool lNotEoF = !(bool)RT.IVarGet(oServer, "EoF");
                    if (lNotEoF)
                    {
                        // Store complete Table State
                        __Array aRecord = RecordSave();
                        // uRecNo is the start record the round trip is judged against; aRecord
                        // lets the whole state be put back if no move is found.
                        __Usual uRecNo = RT.IVarGet(oServer, "RecNo");
                        // Jump a step forwards
                        RT.Send(oServer, "Skip", 1);
                        // If the forward step stayed inside the data, step back. At EoF, a
                        // DBServer is sent to uRecNo and then GoBottom; any other server steps
                        // back with Skip(-1).
                        if (!(bool)RT.IVarGet(oServer, "EoF"))
                        {
                            RT.Send(oServer, "Skip", -1);
                        }
                        else
                        {
                            if (RT.IsInstanceOf(oServer, "DBServer"))
                            {
                                RT.Send(oServer, "Goto", uRecNo);
                                RT.Send(oServer, "GoBottom");
                            }
                            else
                            {
                                RT.Send(oServer, "Skip", -1);
                            }
                        }
                        // Check if a step has been taken.
                        if (__Usual.__InexactNotEquals(uRecNo, RT.IVarGet(oServer, "RecNo")))
                        {
                            // A different RecNo after the round trip sets lOk. uVisPos is uRecNo's
                            // view position and drives the index math: auRecord index uVisPos is
                            // used going forwards, uVisPos - 2 going backwards. With uVisPos 3
                            // that is indexes 3 and 1. The ALen and > 1 tests keep both inside the
                            // array.
                            lOk = true;
                            uint uVisPos = (uint)GetVisiblePosFromRecNo(uRecNo);
                            if (lForwards)
                            {
                                // Forwards, with an entry at index uVisPos: iRowCount grows by one
                                // either way. If that entry is not uRecNo, the server is sent to
                                // it. If the server lands exactly there, the method runs again
                                // with the same iRowCount.
                                if (uVisPos < RT.ALen(auRecord))
                                {
                                    // Check if the calculated view has the same record.
                                    if (__Usual.__InexactEquals(auRecord[(int)uVisPos, 0], uRecNo))
                                    {
                                        // Increment number of rows
                                        iRowCount = iRowCount + 1;
                                    }
                                    else
                                    {
                                        // Increment number of rows
                                        iRowCount = iRowCount + 1;
                                        // Move down 1 record starting with the known view.
                                        RT.Send(oServer, "Goto", auRecord[(int)uVisPos, 0]);
                                        // If the new visible record in the view is the one to which is skipped then
                                        // the calculated view was different to the current, recalculate the view.
                                        if (__Usual.__InexactEquals(RT.IVarGet(oServer, "RecNo"), auRecord[(int)uVisPos, 0]))
                                        {
                                            StabilizeServer(lForwards, ref iRowCount);
                                        }
                                    }
                                }
                                else
                                {
                                    // Forwards past the end of auRecord: the server goes to the
                                    // entry at index uVisPos - 2 and iRowCount loses one. With
                                    // uVisPos 0 or 1, nothing changes.
                                    if (uVisPos > 1u)
                                    {
                                        // If the moved record was beyond the calculated view then move up 1 record.
                                        RT.Send(oServer, "Goto", auRecord[(int)uVisPos - 2, 0]);
                                        // Decrement the number of rows because one record is then invisible.
                                        iRowCount = iRowCount - 1;
                                    }
                                }
                            }
                            else
                            {
                                // Backwards mirrors forwards. With uVisPos above 1, the count
                                // drops by one; if the entry at uVisPos - 2 is not uRecNo, the
                                // server goes there and may recurse. Otherwise, when index uVisPos
                                // exists, the server goes to it and the count rises by one.
                                if (uVisPos > 1u)
                                {
                                    // Check if the calculated view has the same record.
                                    if (__Usual.__InexactEquals(auRecord[(int)uVisPos - 2, 0], uRecNo))
                                    {
                                        // Decrement number of rows
                                        iRowCount = iRowCount - 1;
                                    }
                                    else
                                    {
                                        // Decrement number of rows
                                        iRowCount = iRowCount - 1;
                                        // Move up 1 record starting with the known view.
                                        RT.Send(oServer, "Goto", auRecord[(int)uVisPos - 2, 0]);
                                        // If the new visible record in the view is the one to which is skipped then
                                        // the calculated view was different to the current, recalculate the view.
                                        if (__Usual.__InexactEquals(RT.IVarGet(oServer, "RecNo"), auRecord[(int)uVisPos - 2, 0]))
                                        {
                                            StabilizeServer(lForwards, ref iRowCount);
                                        }
                                    }
                                }
                                else
                                {
                                    if (uVisPos < RT.ALen(auRecord))
                                    {
                                        // If the moved record was beyond the calculated view then move down 1 record.
                                        RT.Send(oServer, "Goto", auRecord[(int)uVisPos, 0]);
                                        // Increment the number of rows.
                                        iRowCount = iRowCount + 1;
                                    }
                                }
                            }
                        }
                        // No move found: restore the full saved state. Otherwise aRecord goes to
                        // RecordRelease, and the server is left where the steps above put it.
                        if (!lOk)
                        {
                            RecordRestore(aRecord);
                        }
                        else
                        {
                            RecordRelease(aRecord);
                        }
                    }
                    EndSequence();
                    lResult = lOk;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Each call raises iSuspendNotification by one and returns the new count. From 0, two
        /// nested calls return 1 and then 2.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual int SuspendNotification(params __Usual[] h)
        {
            iSuspendNotification++;
            return iSuspendNotification;
        }
    }
}
