/*
 * Works out where things sit in the browser's visible rows, and moves the data server to a record.
 * The visible array auRecord holds one entry per displayed row. The code here reads column 0 for
 * record numbers, 2 for row heights in pixels, 4 for row numbers, 6 for record group items and 10
 * for flags. The GetVisiblePos methods scan that array and return a 1-based position, or 0 when
 * nothing matches. GetValueForeground picks a text color from the cell's state, filling the shared
 * aoColor cache from system colors on first use, and GetValueRect narrows a cell rectangle to its
 * value area. GoBottom and GoTo check for a usable server and a closed edit, wrap the move in
 * BeginSequence/EndSequence, and GoBottom uses GetVisiblePosFromRecNo to decide whether to send
 * Notify with 4.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;

namespace solreTor.bBrowser
{
    public partial class bBrowser : CustomControl
    {

        /// <summary>
        /// Chooses the text color for one cell by testing its state in a fixed priority: disabled
        /// first, then deleted, then selected, then normal. A per-cell color spec array, when
        /// given, is read at index 0 for normal text, 2 for selected text and 4 for inactive
        /// selected text. The control's own color fields come after the spec, and system colors
        /// come last.
        /// </summary>
        public virtual object GetValueForeground(int iRowPos,
                                                 __Array aoColorSpec,
                                                 bGrid oGrid,
                                                 __Symbol symValueView,
                                                 bool lFocus,
                                                 bool lSelected,
                                                 bool lDeleted,
                                                 bool lEnabled,
                                                 bool lCurrentCell,
                                                 bool lCurrentRow
                                                 )
        {
            Color oColor = null;
            uint dwSysColor;

            if (!lEnabled)
            {
                if (oDisabledForeground != null)
                {
                    oColor = oDisabledForeground;
                }
                else
                {
                    // aoColor is a lazy cache of system colors shared by every call: index 0 holds
                    // gray text, 1 highlight text and 2 window text. Each slot is filled from
                    // GetSysColor the first time it is found empty, and that value is reused on
                    // later calls.
                    if (Empty(aoColor[0]))
                    {
                        dwSysColor = GetSysColor(COLOR_GRAYTEXT);
                        aoColor[0] = new Color(GetRValue(dwSysColor), GetGValue(dwSysColor), GetBValue(dwSysColor));
                    }
                    oColor = (Color)aoColor[0];
                }
            }
            else if (lDeleted)
            {
                if (oDeletedForeground != null)
                {
                    oColor = oDeletedForeground;
                }
                else
                {
                    // Deleted rows without their own color share cache slot 0, the gray text, with
                    // disabled cells.
                    if (Empty(aoColor[0]))
                    {
                        dwSysColor = GetSysColor(COLOR_GRAYTEXT);
                        aoColor[0] = new Color(GetRValue(dwSysColor), GetGValue(dwSysColor), GetBValue(dwSysColor));
                    }
                    oColor = (Color)aoColor[0];
                }
            }
            else if (lSelected)
            {
                // When the 4 bit of iFlags is set and the control has no focus, selected cells
                // take the inactive colors in the outer else-if chain below; with the bit clear,
                // the active chain applies whether focused or not.
                if (((iFlags & 4u) == 0) || lFocus)
                {
                    // Check box and push button cells keep normal text colors even when selected:
                    // spec index 0 or window text, never the highlight text.
                    if (((symValueView == SymbolTable.CHECKBOX)) || (symValueView == SymbolTable.PUSHBUTTON))
                    {
                        if (!Empty(aoColorSpec) && !Empty(aoColorSpec[0]))
                        {
                            oColor = (Color)aoColorSpec[0];
                        }
                        else
                        {
                            if (Empty(aoColor[2]))
                            {
                                dwSysColor = GetSysColor(COLOR_WINDOWTEXT);
                                aoColor[2] = new Color(GetRValue(dwSysColor), GetGValue(dwSysColor), GetBValue(dwSysColor));
                            }
                            oColor = (Color)aoColor[2];
                        }
                    }
                    else if (lFocus && lCurrentCell && (oCurrentForeground != null))
                    {
                        // A focused current cell's own color outranks every selection color, and
                        // for the other cells of the current row the current-row color does the
                        // same.
                        oColor = oCurrentForeground;
                    }
                    else if (!lCurrentCell && lCurrentRow && (oCurrentRowForeground != null))
                    {
                        oColor = oCurrentRowForeground;
                    }
                    else if (!Empty(aoColorSpec) && !Empty(aoColorSpec[2]))
                    {
                        oColor = (Color)aoColorSpec[2];
                    }
                    else if (oSelectedForeground != null)
                    {
                        oColor = oSelectedForeground;
                    }
                    else
                    {
                        // The last fallback for an active selection is the system highlight text
                        // color, cached in slot 1.
                        if (Empty(aoColor[1]))
                        {
                            dwSysColor = GetSysColor(COLOR_HIGHLIGHTTEXT);
                            aoColor[1] = new Color(GetRValue(dwSysColor), GetGValue(dwSysColor), GetBValue(dwSysColor));
                        }
                        oColor = (Color)aoColor[1];
                    }
                }
                else if (!lCurrentCell && lCurrentRow && (oInactiveCurrentRowForeground != null))
                {
                    // Inactive selection order: the inactive current-row color for cells other
                    // than the current one, then spec index 4, then oInactiveSelectedForeground,
                    // then window text from slot 2.
                    oColor = oInactiveCurrentRowForeground;
                }
                else if (!Empty(aoColorSpec) && !Empty(aoColorSpec[4]))
                {
                    oColor = (Color)aoColorSpec[4];
                }
                else if (oInactiveSelectedForeground != null)
                {
                    oColor = oInactiveSelectedForeground;
                }
                else
                {
                    if (Empty(aoColor[2]))
                    {
                        dwSysColor = GetSysColor(COLOR_WINDOWTEXT);
                        aoColor[2] = new Color(GetRValue(dwSysColor), GetGValue(dwSysColor), GetBValue(dwSysColor));
                    }
                    oColor = (Color)aoColor[2];
                }
            }
            else if (lFocus && lCurrentCell && (oCurrentForeground != null))
            {
                // Unselected cells: a focused current cell wins first, then spec index 0, then the
                // current-row colors. The inactive one is tried only without focus, and when it is
                // null the active current-row color is used instead.
                oColor = oCurrentForeground;
            }
            else if (!Empty(aoColorSpec) && !Empty(aoColorSpec[0]))
            {
                oColor = (Color)aoColorSpec[0];
            }
            else if (!lFocus && lCurrentRow && (oInactiveCurrentRowForeground != null))
            {
                oColor = oInactiveCurrentRowForeground;
            }
            else if (lCurrentRow && (oCurrentRowForeground != null))
            {
                oColor = oCurrentRowForeground;
            }
            // Null comes back only from the unselected branch, when none of its rules found a
            // color; every other branch assigns a value.
            return oColor;
        }

        /// <summary>
        /// Computes the rectangle of a cell's value inside its grid lines and spacing. GetCellRect
        /// fills srcArea first, and only when it reports success is the rectangle shrunk in place
        /// on all four sides. iColumn is 1-based into aoColumnOpen, and the return value is
        /// GetCellRect's result unchanged.
        /// </summary>
        public virtual unsafe bool GetValueRect(int iColumn,
                      __Usual uRowNo,
                      __Usual uRecNo,
                      _winRECT* srcArea)
        {
            bool result = GetCellRect(iColumn, uRowNo, uRecNo, srcArea);
            if (result)
            {
                var oColumn = (bBrowserColumn)aoColumnOpen[iColumn - 1];
                var oGrid = (bGrid)GetColumnGrid(SymbolTable.DATA, oColumn);
                if (oGrid != null)
                {
                    int width;
                    int height;
                    // A grid Style of 9999 takes its line sizes from GetWidthOfStyle and
                    // GetHeightOfStyle called with 1, instead of from Width and Height.
                    if (oGrid.Style == 9999)
                    {
                        width = oGrid.GetWidthOfStyle(1);
                        height = oGrid.GetHeightOfStyle(1);
                    }
                    else
                    {
                        width = oGrid.Width;
                        height = oGrid.Height;
                    }
                    // Left and right edges move in by the line width plus spacing, top and bottom
                    // by the line height plus spacing. Example: left 100, width 1, outer left 2
                    // and inner left 3 give a left edge of 106; a right edge of 200 with the same
                    // values becomes 194.
                    srcArea->left += width + oGrid.OuterSpace.Left + oGrid.InnerSpace.Left;
                    srcArea->top += height + oGrid.OuterSpace.Top + oGrid.InnerSpace.Top;
                    srcArea->right -= width + oGrid.OuterSpace.Right + oGrid.InnerSpace.Right;
                    srcArea->bottom -= height + oGrid.OuterSpace.Bottom + oGrid.InnerSpace.Bottom;
                    var symValueView = GetColumnViewValueAs(__Usual.ToObject(aoColumnOpen[iColumn - 1]));
                    if ((symValueView == SymbolTable.COMBOBOX) || (symValueView == SymbolTable.COMBOEDIT))
                    {
                        // Combo box and combo edit cells also lose, on the right, the width of a
                        // standard vertical scroll bar as reported by GetSystemMetrics.
                        srcArea->right -= GetSystemMetrics(SM_CXVSCROLL);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// GetVisiblePosFromEoF returns the position in the visible array of the EoF row, or 0.
        /// </summary>
        /// <param name="iStart"> position in the visible array where the range starts.</param>
        /// <param name="iCount"> the count of rows in the visible array where the range ends.</param>
        /// <returns> index in the visible array. 0 if EoF is out of range.</returns>
        [ClipperCallingConvention(new string[] { "iStart", "iCount" })]
        public virtual __Usual GetVisiblePosFromEoF(params __Usual[] args)
        {
            // Arguments arrive as a Clipper-style params array and missing ones become NIL. The
            // finally block writes the normalized iStart and iCount back into args, so a caller
            // holding the array sees the values actually used.
            int iArgCount = args != null ? args.Length : 0;
            __Usual iStart = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual iCount = iArgCount >= 2 ? args[1] : __Usual._NIL;
            uint i = 0;

            try
            {
                // An empty visible array skips the scan, returning 0 and leaving iStart and iCount
                // as they were passed.
                if (!Empty(auRecord))
                {
                    // A missing, non-numeric or non-positive iStart starts the scan at row 1.
                    if (!IsNumeric(iStart))
                    {
                        iStart = 1;
                    }
                    else if (iStart <= 0)
                    {
                        iStart = 1;
                    }
                    if (!IsNumeric(iCount))
                    {
                        // A missing iCount covers every row from iStart to the end. For example,
                        // with 10 rows and iStart 3, iCount becomes 10.
                        iCount = ALen(auRecord);
                    }
                    else if (iCount < 0)
                    {
                        // A negative iCount counts back from the end, relative to iStart, and the
                        // result is used as the last position scanned. Example: 10 rows, iStart 3
                        // and iCount -1 give Max(0, 10 - 1 - 3 + 1) = 7, so rows 3 to 7 are
                        // scanned. A result of 0 scans nothing.
                        iCount = Max(0, ALen(auRecord) + iCount - iStart + 1);
                    }
                    // Positions are 1-based, hence the j - 1 index. Column 10 holds flags, and the
                    // first row in range with the 1 bit set is returned.
                    for (uint j = (uint)iStart; j <= iCount; j++)
                    {
                        if (((uint)auRecord[(int)j - 1, 10] & 1u) != 0)
                        {
                            i = j;
                            break;
                        }
                    }
                }
                return i;
            }
            finally
            {
                if (iArgCount >= 1)
                {
                    args[0] = iStart;
                    if (iArgCount >= 2)
                        args[1] = iCount;
                }
            }
        }

        /// <summary>
        /// GetVisiblePosFromPoint returns the position in the visible array for the point, or 0.
        /// </summary>
        /// <param name="oPoint"> an Point object.</param>
        /// <returns> index in the visible array. 0 if oPoint was out of range.</returns>
        public virtual int GetVisiblePosFromPoint(
			Point oPoint
		)
        {
            int iPos = 0;
            // Only the vertical coordinate is used. A Y outside the data area's top and bottom,
            // both inclusive, returns 0 at once.
            if (((((__Usual)oPoint.Y) >= ((__Usual)srcDataArea.top)) && (((__Usual)oPoint.Y) <= ((__Usual)srcDataArea.bottom))))
            {
                int iAccu = (int)srcDataArea.top;
                int iCount = (int)ALen(auRecord);
                for (int i = 1; (i <= iCount); i++)
                {
                    // Rows are stacked downward from srcDataArea.top using the heights in column
                    // 2, each covering iAccu to iAccu + height - 1. Example: top 20 and two rows
                    // of height 18 give bands 20-37 and 38-55, so Y 40 yields 2. A Y below the
                    // last row but still inside the area returns 0.
                    if (iAccu <= oPoint.Y && iAccu + (int)auRecord[i - 1, 2] - 1 >= (int)oPoint.Y)
                    {
                        iPos = i;
                        break;
                    }
                    iAccu += (int)auRecord[i - 1, 2];
                }
            }
            return iPos;
        }

        /// <summary>
        /// GetVisiblePosFromRecNo returns the position in the visible array for the RecNo, or 0.
        /// </summary>
        /// <param name="uRecNo"> RecNo to be located.</param>
        /// <param name="iStart"> position in the visible array where the range starts.</param>
        /// <param name="iCount"> the count of rows in the visible array where the range ends.</param>
        /// <returns> index in the visible array. 0 if uRecNo was out of range.</returns>
        [ClipperCallingConvention(new string[] { "uRecNo", "iStart", "iCount" })]
        public virtual __Usual GetVisiblePosFromRecNo(params __Usual[] args)
        {
            // Argument handling is the same as in GetVisiblePosFromEoF, except that uRecNo comes
            // first and only iStart and iCount are written back in the finally block.
            int iArgCount = args != null ? args.Length : 0;
            __Usual uRecNo = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual iStart = iArgCount >= 2 ? args[1] : __Usual._NIL;
            __Usual iCount = iArgCount >= 3 ? args[2] : __Usual._NIL;
            uint i = 0;

            try
            {
                if (!Empty(auRecord))
                {
                    // A missing iCount becomes the row count, which is positive, so a backward
                    // search needs both iStart and iCount passed as negative numbers.
                    if (!IsNumeric(iStart))
                    {
                        iStart = 1;
                    }
                    if (!IsNumeric(iCount))
                    {
                        iCount = ALen(auRecord);
                    }
                    // Both negative selects a backward scan from |iStart| + |iCount| - 1 down to
                    // |iStart|, so the match nearest the end of that range is returned. Example:
                    // iStart -3 and iCount -4 scan positions 6, 5, 4 and 3, and 6 is written back
                    // as iStart.
                    if ((iStart < 0) && (iCount < 0))
                    {
                        uint iEnd = (uint)Abs(iStart);
                        iStart = Abs(iStart) + Abs(iCount) - 1;
                        for (uint j = (uint)iStart; j >= iEnd; j--)
                        {
                            // Column 0 holds the row's record number, compared with the runtime's
                            // inexact equality rather than exact equality.
                            if (__Usual.__InexactEquals(auRecord[(int)j - 1, 0], uRecNo))
                            {
                                i = j;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // In the forward case a negative iStart is clamped only here, after the
                        // backward test, so iStart -2 with iCount 5 scans rows 1 to 5.
                        if (iStart <= 0)
                        {
                            iStart = 1;
                        }
                        if (iCount < 0)
                        {
                            // As in GetVisiblePosFromEoF, a negative iCount turns into the last
                            // position Max(0, row count + iCount - iStart + 1).
                            iCount = Max(0, ALen(auRecord) + iCount - iStart + 1);
                        }
                        for (uint j = (uint)iStart; j <= iCount; j++)
                        {
                            if (__Usual.__InexactEquals(auRecord[(int)j - 1, 0], uRecNo))
                            {
                                i = j;
                                break;
                            }
                        }
                    }
                }
                return i;
            }
            finally
            {
                if (iArgCount >= 2)
                {
                    args[1] = iStart;
                    if (iArgCount >= 3)
                        args[2] = iCount;
                }
            }
        }

        /// <summary>
        /// GetVisiblePosFromRecordGroupItem returns the position in the visible array for the RecordGroupItem, or 0.
        /// </summary>
        /// <param name="oRecordGroupItem"> RecordGroupItem to be located.</param>
        /// <param name="iStart"> position in the visible array where the range starts.</param>
        /// <param name="iCount"> the count of rows in the visible array where the range ends.</param>
        /// <returns> index in the visible array. 0 if oRecordGroupItem was out of range.</returns>
        [ClipperCallingConvention(new string[] { "oRecordGroupItem", "iStart", "iCount" })]
        public virtual __Usual GetVisiblePosFromRecordGroupItem(params __Usual[] args)
        {
            // Runs the same search as GetVisiblePosFromRecNo, but matches column 6 of each visible
            // row against oRecordGroupItem instead of the record number.
            int iArgCount = args != null ? args.Length : 0;
            __Usual oRecordGroupItem = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual iStart = iArgCount >= 2 ? args[1] : __Usual._NIL;
            __Usual iCount = iArgCount >= 3 ? args[2] : __Usual._NIL;
            uint i = 0;

            try
            {
                if (!Empty(auRecord))
                {
                    if (!IsNumeric(iStart))
                    {
                        iStart = 1;
                    }
                    if (!IsNumeric(iCount))
                    {
                        iCount = ALen(auRecord);
                    }
                    // Both negative scans backward from |iStart| + |iCount| - 1 down to |iStart|;
                    // otherwise the scan runs forward with the same clamping of iStart and iCount.
                    if ((iStart < 0) && (iCount < 0))
                    {
                        uint iEnd = (uint)Abs(iStart);
                        iStart = Abs(iStart) + Abs(iCount) - 1;
                        for (uint j = (uint)iStart; j >= iEnd; j--)
                        {
                            if (__Usual.__InexactEquals(auRecord[(int)j - 1, 6], oRecordGroupItem))
                            {
                                i = j;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (iStart <= 0)
                        {
                            iStart = 1;
                        }
                        if (iCount < 0)
                        {
                            iCount = Max(0, ALen(auRecord) + iCount - iStart + 1);
                        }
                        for (uint j = (uint)iStart; j <= iCount; j++)
                        {
                            if (__Usual.__InexactEquals(auRecord[(int)j - 1, 6], oRecordGroupItem))
                            {
                                i = j;
                                break;
                            }
                        }
                    }
                }
                return i;
            }
            finally
            {
                if (iArgCount >= 2)
                {
                    args[1] = iStart;
                    if (iArgCount >= 3)
                        args[2] = iCount;
                }
            }
        }

        /// <summary>
        /// GetVisiblePosFromRowNo returns the position in the visible array for the RowNo, or 0.
        /// </summary>
        /// <param name="uRowNo"> RowNo to be located.</param>
        /// <param name="iStart"> position in the visible array where the range starts.</param>
        /// <param name="iCount"> the count of rows in the visible array where the range ends.</param>
        /// <returns> index in the visible array. 0 if uRowNo was out of range.</returns>
        [ClipperCallingConvention(new string[] { "uRowNo", "iStart", "iCount" })]
        public virtual __Usual GetVisiblePosFromRowNo(params __Usual[] args)
        {
            // Runs the same search again, this time matching column 4 of each visible row against
            // uRowNo.
            int iArgCount = args != null ? args.Length : 0;
            __Usual uRowNo = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual iStart = iArgCount >= 2 ? args[1] : __Usual._NIL;
            __Usual iCount = iArgCount >= 3 ? args[2] : __Usual._NIL;
            uint i = 0;

            try
            {
                if (!Empty(auRecord))
                {
                    if (!IsNumeric(iStart))
                    {
                        iStart = 1;
                    }
                    if (!IsNumeric(iCount))
                    {
                        iCount = ALen(auRecord);
                    }
                    if ((iStart < 0) && (iCount < 0))
                    {
                        uint iEnd = (uint)Abs(iStart);
                        iStart = Abs(iStart) + Abs(iCount) - 1;
                        for (uint j = (uint)iStart; j >= iEnd; j--)
                        {
                            if (__Usual.__InexactEquals(auRecord[(int)j - 1, 4], uRowNo))
                            {
                                i = j;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (iStart <= 0)
                        {
                            iStart = 1;
                        }
                        if (iCount < 0)
                        {
                            iCount = Max(0, ALen(auRecord) + iCount - iStart + 1);
                        }
                        for (uint j = (uint)iStart; j <= iCount; j++)
                        {
                            if (__Usual.__InexactEquals(auRecord[(int)j - 1, 4], uRowNo))
                            {
                                i = j;
                                break;
                            }
                        }
                    }
                }
                return i;
            }
            finally
            {
                if (iArgCount >= 2)
                {
                    args[1] = iStart;
                    if (iArgCount >= 3)
                        args[2] = iCount;
                }
            }
        }

        /// <summary>
        /// GoBottom moves to the last record in the browse order.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iSelectFlags" })]
        public virtual __Usual GoBottom(params __Usual[] args)
        {
            // The move is refused, returning false, when there is no server or it is not in use,
            // when an open in-place edit cannot be closed, or when the server's Notify with 2
            // returns false. None of these early exits touches iProcessFlags.
            int iArgCount = args != null ? args.Length : 0;
            __Usual iSelectFlags = iArgCount >= 1 ? args[0] : __Usual._NIL;
            bool lResult;
            __Usual uRecNo;
            if (((Object)oServer) == null || !((bool)IVarGet(oServer, "Used")))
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
            if (!((bool)Send(oServer, "Notify", 2)))
            {
                return false;
            }
            // A nonzero numeric iSelectFlags is ORed into iProcessFlags only for the length of
            // this move. Those bits are cleared again before returning, even if they were already
            // set before the call.
            if (IsNumeric(iSelectFlags) && !Empty(iSelectFlags))
            {
                iProcessFlags |= (uint)iSelectFlags;
            }
            BeginSequence();
            // The record number is read before __GoBottom so the branches below can tell whether
            // the server actually moved.
            uRecNo = IVarGet(oServer, "RecNo");
            lResult = (bool)__GoBottom();
            // Outcomes are tested in order. A failed move ends the sequence and calls Notify with
            // 10. A bottom record different from uBottomRecNo, with no record groups, resets
            // lFieldChanged and refreshes the browser before sending Notify 4. Any other change of
            // record only sends Notify 4.
            if (!lResult)
            {
                EndSequence();
                Notify(10);
            }
            else if (__Usual.__InexactNotEquals(uBottomRecNo, IVarGet(oServer, "RecNo")) && !ExistRecordGroups())
            {
                EndSequence();
                lFieldChanged = false;
                Refresh();
                Send(oServer, "Notify", 4);
            }
            else if (__Usual.__InexactNotEquals(uRecNo, IVarGet(oServer, "RecNo")))
            {
                EndSequence();
                Send(oServer, "Notify", 4);
            }
            else
            {
                // The server did not move, so Notify 4 is sent only when that record is not among
                // the visible rows. The range 1 with -1 leaves out the last row: with 10 rows it
                // scans rows 1 to 9, so a record shown only in the last row still sends the
                // notification.
                EndSequence();
                if (__Usual.__InexactEquals(GetVisiblePosFromRecNo(uRecNo, 1, -1), 0))
                {
                    Send(oServer, "Notify", 4);
                }
            }
            if (IsNumeric(iSelectFlags) && !Empty(iSelectFlags))
            {
                iProcessFlags &= ~(uint)iSelectFlags;
            }
            return lResult;
        }

        /// <summary>
        /// GoTo moves to a specific record in the browse order.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uRecNo", "lCheckForValidRecNo", "iSelectFlags" })]
        public virtual __Usual GoTo(params __Usual[] args)
        {
            // Uses the same checks as GoBottom for the server and an open edit, but sends no
            // Notify before them.
            int iArgCount = args != null ? args.Length : 0;
            __Usual uRecNo = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual lCheckForValidRecNo = iArgCount >= 2 ? args[1] : __Usual._NIL;
            __Usual iSelectFlags = iArgCount >= 3 ? args[2] : __Usual._NIL;
            bool lResult = false;
            if ((((Object)oServer) == null) || !((bool)IVarGet(oServer, "Used")))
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
            // iSelectFlags is applied to iProcessFlags here and cleared at the end, as in
            // GoBottom; a refusal from Notify 2 below still passes through that clearing.
            if (IsNumeric(iSelectFlags) && !Empty(iSelectFlags))
            {
                iProcessFlags |= (uint)iSelectFlags;
            }
            // Without lCheckForValidRecNo, the server's Goto result is returned directly, with no
            // sequence bracketing and no notifications.
            if (Empty(lCheckForValidRecNo))
            {
                lResult = (bool)Send(oServer, "Goto", uRecNo);
            }
            else if ((bool)Send(oServer, "Notify", 2))
            {
                BeginSequence();
                Send(oServer, "Goto", uRecNo);
                // A position of 0 or uEoFRecNo counts as a miss. Otherwise a Skip of 1 then -1 is
                // made, and success requires the server to end up back on uRecNo; if that round
                // trip lands elsewhere, the server stays there and the result is false.
                if (__Usual.__InexactNotEquals(IVarGet(oServer, "RecNo"), 0) && __Usual.__InexactNotEquals(IVarGet(oServer, "RecNo"), uEoFRecNo))
                {
                    Send(oServer, "Skip", 1);
                    Send(oServer, "Skip", -1);
                    if (__Usual.__InexactEquals(uRecNo, IVarGet(oServer, "RecNo")))
                    {
                        lResult = true;
                    }
                }
                else if ((iFlags & 4096u) != 0)
                {
                    // When the 4096 bit of iFlags is set, landing on 0 or the EoF record still
                    // counts as success, and the server is left there.
                    lResult = true;
                }
                else
                {
                    // Otherwise the server is moved to the bottom, and the result stays false.
                    __GoBottom();
                }
                EndSequence();
                // Notify 3 follows every checked move that the server allowed, whether or not it
                // succeeded.
                Send(oServer, "Notify", 3);
            }
            if (IsNumeric(iSelectFlags) && !Empty(iSelectFlags))
            {
                iProcessFlags &= ~(uint)iSelectFlags;
            }
            return lResult;
        }
    }
}
