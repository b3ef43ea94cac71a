/*
 * Draws one data cell of the browser grid and starts in-place editing of the current cell.
 * DrawCell reads the cell's buffered entry from auFreeze or auData and its row entry from
 * auRecord. It resolves a grid, colors, font and view mode, then paints the grid frame,
 * background, value and focus inside a clipped device context. Edit checks that the current cell
 * can be edited, runs CellEdit at stages 1, 2 and 5 around creating the editor, hosts the editor
 * in a static control and seeds it with the column value. Both methods share the column, row and
 * edit state of the partial class, and Edit guards against reentrance with bit 256 of
 * iProcessState.
 */
using System;
using XSharp;
using Win32 = VOWin32APILibrary.Functions;
using Gui = VOGUIClasses.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Lib = welveDor.Functions;

namespace solreTor.bBrowser
{
    public partial class bBrowser : VO.CustomControl
    {
        /// <summary>
        /// Paints a cell only when its record is in the visible buffer and the info area is hidden;
        /// every path returns true, so callers cannot tell a drawn cell from a skipped one.
        /// </summary>
        public virtual unsafe bool DrawCell(void* hDC, int iColumn, __Usual uRowNo, __Usual uRecNo, bool lClear, bool lSelected, bool lFocus)
        {
            __Array a;
            __Array colSpec;
            __Array aCellColor;
            __Array aValueViews;
            VO.Color oForeground;
            VO.Brush oBackground;
            VO.Font oFont;
            string cTextValue;
            string cValType;
            uint dwAlphaBlendRation;
            uint dwColumnOptions;
            int iCellHeight;
            int iCellWidth;
            int iRow;
            __Symbol symViewValueAs;
            bool lCellActive;
            bool lCurrent;
            bool lEnabled;
            bool lValueNotEmpty;
            bool lValueValid;
            bDataColumn oColumn;
            bGrid oGrid;
            bCell oInstance;
            VO._winRECT rcGrid;
            VO._winRECT rcCell;

            // While the buffers are being refilled their contents are not usable, so painting is
            // skipped but still reported as success.
            if (lInFillBuffer)
            {
                return true;
            }
            // A record that is not in the visible buffer gives a row of zero or less, which the
            // check below turns into a no-op.
            iRow = (int)GetVisiblePosFromRecNo(uRecNo);
            if (!IsInfoVisible() && iColumn >= 1 && iColumn <= iColumnOpenCount && iRow > 0)
            {
                if (IsColumnVisible(iColumn, true))
                {
                    // This SaveDC pairs with the RestoreDC at the end of the method, so the clip
                    // to srcDataArea stays in force for all cell drawing.
                    Win32.SaveDC(hDC);
                    Win32.IntersectClipRect(hDC,
                        srcDataArea.left,
                        srcDataArea.top,
                        srcDataArea.right,
                        srcDataArea.bottom);
                    // aoColumnOpen and the column buffers are zero-based while iColumn is
                    // one-based.
                    oColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iColumn - 1]);
                    // Frozen columns are stored by their own index, while scrolled columns are
                    // stored relative to iFirstColumn; for example, with iFirstColumn 4, column 6
                    // reads auData[2, iRow - 1].
                    if (iColumn <= iFreeze)
                    {
                        a = (__Array)auFreeze[iColumn - 1, iRow - 1];
                    }
                    else
                    {
                        a = (__Array)auData[iColumn - iFirstColumn, iRow - 1];
                    }
                    GetCellRect(iColumn, uRowNo, uRecNo, &rcCell);
                    // The grid is looked up in a fixed order: cell entry slot 6, then row entry
                    // slot 9, then the column's DATA grid.
                    oGrid = (bGrid)__Usual.ToObject(a[6]);
                    if (oGrid == null)
                    {
                        oGrid = (bGrid)__Usual.ToObject(auRecord[iRow - 1, 9]);
                        if (oGrid == null)
                        {
                            oGrid = (bGrid)GetColumnGrid(SymbolTable.DATA, oColumn);
                        }
                    }
                    // With no grid the widths stay zero; the rectangle adjustments further down
                    // also check for a grid before using them.
                    if (oGrid == null)
                    {
                        iCellWidth = 0;
                        iCellHeight = 0;
                    }
                    else if (oGrid.Style == 9999)
                    {
                        // Style 9999 takes its line sizes from style 1.
                        iCellWidth = oGrid.GetWidthOfStyle(1);
                        iCellHeight = oGrid.GetHeightOfStyle(1);
                    }
                    else
                    {
                        iCellWidth = oGrid.Width;
                        iCellHeight = oGrid.Height;
                    }
                    lEnabled = Lib.bwinIsEnabled(Handle());
                    lCellActive = IsActive();
                    // Slot 0 of the row entry holds its record number, which is compared with
                    // uCurrentRecNo.
                    lCurrent = __Usual.__InexactEquals(uCurrentRecNo, auRecord[iRow - 1, 0]);
                    lValueNotEmpty = !RT.Empty(a[2]);
                    // lValueValid is taken from bit 1 of slot 10 in the row entry.
                    lValueValid = ((uint)auRecord[iRow - 1, 10] & 1u) != 0u;
                    // The allowed view modes come from the VALUEVIEWLIST property, with CHECK,
                    // CHECKBOX, TEXT and RTF passed as the array argument.
                    aValueViews = (__Array)PropertyGet(SymbolTable.VALUEVIEWLIST, new __Array(new __Usual[] { SymbolTable.CHECK, SymbolTable.CHECKBOX, SymbolTable.TEXT, SymbolTable.RTF }));
                    cValType = oColumn.ValType;
                    dwColumnOptions = GetColumnOptions(SymbolTable.DATA, oColumn);
                    // Option value 0x80000000 is replaced by a derived value: a variable-height
                    // character column or a memo gets 1, plus 2 when WordBreakInMemo is set; for
                    // example, a memo with WordBreakInMemo gets 3. Any other type gets 0.
                    if (dwColumnOptions == 0x80000000u)
                    {
                        if (cValType == "C" && oColumn.IsHeightVariable() || cValType == "M")
                        {
                            dwColumnOptions = 1u;
                            if (WordBreakInMemo)
                            {
                                dwColumnOptions += 2u;
                            }
                        }
                        else
                        {
                            dwColumnOptions = 0u;
                        }
                    }
                    symViewValueAs = GetColumnViewValueAs(oColumn);
                    // A view mode outside the allowed list, other than ABSTRACT, falls back for
                    // non-current rows only: types found in "OU" get no view mode and all others
                    // get TEXT. The current row keeps its configured mode.
                    if (RT.AScan(aValueViews, symViewValueAs) == 0 && symViewValueAs != SymbolTable.ABSTRACT && !lCurrent)
                    {
                        if (Core.Instr(cValType, "OU"))
                        {
                            symViewValueAs = default(__Symbol);
                        }
                        else
                        {
                            symViewValueAs = SymbolTable.TEXT;
                        }
                    }
                    // TEXT becomes RTF when the column's text format is RTF or option bit 8 is
                    // set.
                    if (symViewValueAs == SymbolTable.TEXT)
                    {
                        if (oColumn.TextFormat == SymbolTable.RTF || (dwColumnOptions & 8u) != 0u)
                        {
                            symViewValueAs = SymbolTable.RTF;
                        }
                    }
                    dwAlphaBlendRation = GetColumnAlphaBlendRatio(SymbolTable.DATA, oColumn);
                    // Row colors from slot 1 are merged with the cell's own colors from slot 3 of
                    // the cell entry.
                    colSpec = (__Array)auRecord[iRow - 1, 1];
                    aCellColor = (__Array)a[3];
                    colSpec = Lib.bMergeColorSpec(aCellColor, colSpec);
                    // For checkbox cells, elements 0, 2 and 4 of the cell colors replace the
                    // merged values when the cell has its own colors.
                    if (symViewValueAs == SymbolTable.CHECKBOX)
                    {
                        if (aCellColor != null)
                        {
                            colSpec[0] = aCellColor[0];
                            colSpec[2] = aCellColor[2];
                            colSpec[4] = aCellColor[4];
                        }
                    }
                    // The last argument is true only for the current row while symCurrentMode is
                    // not NONE; the same expression is passed to GetValueForeground.
                    oBackground = (VO.Brush)GetValueBackground(iRow, colSpec, oGrid, symViewValueAs, lCellActive, lSelected, lValueNotEmpty, lEnabled, lValueValid, lFocus, lCurrent && symCurrentMode != SymbolTable.NONE);
                    if (oGrid != null)
                    {
                        // rcGrid is the cell inset by the grid's OuterSpace. Drawing is clipped to
                        // the overlap of both rectangles, built with the ternary max and min, so
                        // negative spacing cannot paint outside the cell.
                        Win32.SetRect(&rcGrid, rcCell.left + oGrid.OuterSpace.Left, rcCell.top + oGrid.OuterSpace.Top, rcCell.right - oGrid.OuterSpace.Right, rcCell.bottom - oGrid.OuterSpace.Bottom);
                        Win32.SaveDC(hDC);
                        Win32.IntersectClipRect(hDC, rcCell.left > rcGrid.left ? rcCell.left : rcGrid.left, rcCell.top > rcGrid.top ? rcCell.top : rcGrid.top, rcCell.right < rcGrid.right ? rcCell.right : rcGrid.right, rcCell.bottom < rcGrid.bottom ? rcCell.bottom : rcGrid.bottom);
                        // The theme array is passed only when theme part 8 is enabled; otherwise
                        // null is passed.
                        Lib.bgridDrawCellGrid(hDC, oGrid, oBackground, false, &rcGrid,
                            IsThemePartEnabled(8u, true) ? auTheme : null, 16u, dwAlphaBlendRation);
                        // This restore pops only the inner SaveDC above, so the data-area clip
                        // from the start of the method remains in effect.
                        Win32.RestoreDC(hDC, -1);
                    }
                    if (oGrid != null)
                    {
                        // The cell shrinks by the grid line size plus OuterSpace on each side. Max
                        // and Min stop it from growing when the sum is negative; for example, left
                        // 100, width 1 and outer left 2 give left 103.
                        rcCell.left = Math.Max(rcCell.left, rcCell.left + iCellWidth + oGrid.OuterSpace.Left);
                        rcCell.top = Math.Max(rcCell.top, rcCell.top + iCellHeight + oGrid.OuterSpace.Top);
                        rcCell.right = Math.Min(rcCell.right, rcCell.right - iCellWidth - oGrid.OuterSpace.Right);
                        rcCell.bottom = Math.Min(rcCell.bottom, rcCell.bottom - iCellHeight - oGrid.OuterSpace.Bottom);
                    }
                    // The background is filled only for selected cells or when lClear asks for it.
                    if (lSelected || lClear)
                    {
                        Win32.CopyRect(&rcGrid, &rcCell);
                        if (oGrid != null)
                        {
                            // Grid styles 4 and 5 fill one pixel less on the right and bottom
                            // edges.
                            if (oGrid.Style == 4 || oGrid.Style == 5)
                            {
                                rcGrid.right = rcGrid.right - 1;
                                rcGrid.bottom = rcGrid.bottom - 1;
                            }
                        }
                        // Selected cells are always filled solid; other cells are alpha-blended
                        // when the column has a nonzero blend ratio.
                        if (dwAlphaBlendRation == 0u || lSelected)
                        {
                            Win32.FillRect(hDC, &rcGrid, oBackground.Handle());
                        }
                        else
                        {
                            Lib.bdcAlphaBlendFromBrush(hDC, rcGrid.left, rcGrid.top, rcGrid.right - rcGrid.left, rcGrid.bottom - rcGrid.top, oBackground.Handle(), dwAlphaBlendRation);
                        }
                    }
                    // Slot 1 of the cell entry holds the formatted text and slot 0 holds the raw
                    // value.
                    cTextValue = (string)a[1];
                    // The value is drawn when lValueValid is false and the text is not empty, for
                    // combobox and comboedit modes, or for abstract and pushbutton modes unless
                    // the column suspends empty values. In every other case only the background
                    // and focus are painted.
                    if (!lValueValid && !RT.Empty(cTextValue) || symViewValueAs == SymbolTable.COMBOBOX || symViewValueAs == SymbolTable.COMBOEDIT || (symViewValueAs == SymbolTable.ABSTRACT || symViewValueAs == SymbolTable.PUSHBUTTON) && !oColumn.IsSuspendEmptyValues())
                    {
                        oForeground = (VO.Color)GetValueForeground(iRow, colSpec, oGrid, symViewValueAs, lCellActive, lSelected, lValueNotEmpty, lEnabled, lFocus, lCurrent && symCurrentMode != SymbolTable.NONE);
                        // The font is resolved in the same cell, row, column order as the grid.
                        oFont = (VO.Font)__Usual.ToObject(a[4]);
                        if (oFont == null)
                        {
                            oFont = (VO.Font)__Usual.ToObject(auRecord[iRow - 1, 3]);
                            if (oFont == null)
                            {
                                oFont = (VO.Font)GetColumnFont(SymbolTable.DATA, oColumn);
                            }
                        }
                        oInstance = new bCell(iColumn, uRowNo, uRecNo);
                        // The value area is inset again by the grid's InnerSpace, on top of the
                        // earlier outer adjustment.
                        if (oGrid != null)
                        {
                            rcCell.left = rcCell.left + oGrid.InnerSpace.Left;
                            rcCell.top = rcCell.top + oGrid.InnerSpace.Top;
                            rcCell.right = rcCell.right - oGrid.InnerSpace.Right;
                            rcCell.bottom = rcCell.bottom - oGrid.InnerSpace.Bottom;
                        }
                        // Text-like modes receive the formatted string, while the other modes
                        // receive the raw value from slot 0.
                        if (symViewValueAs == SymbolTable.TEXT || symViewValueAs == SymbolTable.RTF || symViewValueAs == SymbolTable.COMBOBOX || symViewValueAs == SymbolTable.COMBOEDIT || symViewValueAs == SymbolTable.PUSHBUTTON)
                        {
                            DrawValue(hDC, symViewValueAs, cTextValue, &rcCell, oGrid, oFont, GetColumnAlignment(SymbolTable.DATA, oColumn), dwColumnOptions, oForeground, oBackground, dwAlphaBlendRation, lSelected, lValueNotEmpty, lEnabled, lFocus, oInstance);
                        }
                        else
                        {
                            DrawValue(hDC, symViewValueAs, a[0], &rcCell, oGrid, oFont, GetColumnAlignment(SymbolTable.DATA, oColumn), dwColumnOptions, oForeground, oBackground, dwAlphaBlendRation, lSelected, lValueNotEmpty, lEnabled, lFocus, oInstance);
                        }
                    }
                    // Focus is drawn after the value so it appears on top.
                    if (lFocus)
                    {
                        DrawFocus(hDC, iColumn, uRowNo, uRecNo);
                    }
                    // Pops the SaveDC taken before clipping to the data area.
                    Win32.RestoreDC(hDC, -1);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when an editor has been created, shown and focused; every rejection
        /// returns false.
        /// </summary>
        public virtual unsafe bool Edit(params __Usual[] args)
        {
            VO.App oApp;
            bDataColumn oColumn;
            __Usual u;
            bool lResult;
            uint dwProcState;
            bool lInProc;
            string cValType;
            bool lBoolFormat = false;
            uint dwEditStartFlags;
            uint dwEditCloseFlags;
            // Bit 256 of iProcessState marks Edit as running, so a nested call returns false at
            // once. The finally-like clearing after the catch blocks releases the bit on every
            // path that enters the try.
            lInProc = (iProcessState & 256u) == 256u;
            if (lInProc)
            {
                return false;
            }
            else
            {
                iProcessState = iProcessState | 256u;
                // Each early exit throws a WrappedException carrying false. The catch below turns
                // a logic payload into the result.
                try
                {
                    if (!(bool)IsVisible())
                    {
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    // A current record number of 0 or equal to uEoFRecNo means there is no record
                    // to edit.
                    if (__Usual.__InexactEquals(uCurrentRecNo, 0) || __Usual.__InexactEquals(uCurrentRecNo, uEoFRecNo))
                    {
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    if (uCurrentRow <= 0 || iCurrentColumn <= 0 || iCurrentColumn > iColumnOpenCount)
                    {
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    if (!Editable)
                    {
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    // A column whose Deleted value is true cannot be edited.
                    if ((bool)RT.IVarGet(__Usual.ToObject(aoColumnOpen[iCurrentColumn - 1]), "Deleted"))
                    {
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    if (!(bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, __Usual._NIL, false))
                    {
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    // An editor that is already open must close successfully before a new one
                    // starts; a refused close aborts this edit.
                    if (InEdit())
                    {
                        if (!EditClose())
                        {
                            throw new XSharp.Internal.WrappedException(false);
                        }
                    }
                    // Leftover editor and host controls are destroyed only if their windows still
                    // exist, then dropped so they are rebuilt below.
                    if (oEditSpec.Edit != null)
                    {
                        if (Win32.IsWindow((void*)RT.Send(oEditSpec.Edit, "Handle")))
                        {
                            RT.Send(oEditSpec.Edit, "Destroy");
                        }
                        oEditSpec.Edit = null;
                    }
                    if (oEditSpec.EditBox != null)
                    {
                        if (Win32.IsWindow((void*)RT.Send(oEditSpec.EditBox, "Handle")))
                        {
                            RT.Send(oEditSpec.EditBox, "Destroy");
                        }
                        oEditSpec.EditBox = null;
                    }
                    if (Handle() != Win32.GetFocus())
                    {
                        SetFocus();
                    }
                    // Brings the current column and row into view before the editor is positioned.
                    if (!IsColumnVisible(iCurrentColumn, false))
                    {
                        SetCurrentColumn(iCurrentColumn);
                    }
                    if (!IsRowVisible(uCurrentRow, uCurrentRecNo, false))
                    {
                        SetCurrentRow(uCurrentRow, uCurrentRecNo);
                    }
                    // lInEdit is set before messages are pumped. iProcessState is saved and
                    // restored around oApp.Exec(1) so handlers that run there cannot leave it
                    // changed, including the reentrance bit.
                    lInEdit = true;
                    dwProcState = iProcessState;
                    oApp = Gui.GetAppObject();
                    if (!RT.Empty(oApp))
                    {
                        oApp.Exec(1);
                    }
                    iProcessState = dwProcState;
                    // The browser window may have been destroyed while messages were processed.
                    if (!Win32.IsWindow(Handle()))
                    {
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    oColumn = (bDataColumn)__Usual.ToObject(aoColumnOpen[iCurrentColumn - 1]);
                    // Nonzero column start and close flags override the browser-wide defaults.
                    dwEditStartFlags = oColumn.EditStartFlags;
                    if (dwEditStartFlags == 0)
                    {
                        dwEditStartFlags = EditStartFlags;
                    }
                    dwEditCloseFlags = oColumn.EditCloseFlags;
                    if (dwEditCloseFlags == 0)
                    {
                        dwEditCloseFlags = EditCloseFlags;
                    }
                    // The spec is cleared and then given a copy of the current cell coordinates;
                    // the later steps address the cell through EditCell.
                    oEditSpec.Clear();
                    oEditSpec.EditCell = new bCell(iCurrentColumn, uCurrentRow, uCurrentRecNo);
                    oEditSpec.EditStartFlags = dwEditStartFlags;
                    oEditSpec.EditCloseFlags = dwEditCloseFlags;
                    // Stage 1 runs before any editor exists. On failure, lInEdit is cleared only
                    // if no visible editor window remains, since a handler may have put up its
                    // own. Stages 2 and 5 repeat this check.
                    if (!CellEdit(1))
                    {
                        if (oEditSpec.Edit == null || !Win32.IsWindow((void*)RT.Send(oEditSpec.Edit, "Handle")) || !(bool)RT.Send(oEditSpec.Edit, "IsVisible"))
                        {
                            lInEdit = false;
                        }
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    // EditCreate is called only when the stage 1 handler did not supply an editor.
                    if (oEditSpec.Edit == null)
                    {
                        oEditSpec.Edit = __Usual.ToObject(EditCreate(oEditSpec.EditCell.Column, oEditSpec.EditCell.Row, oEditSpec.EditCell.RecNo, default(__Symbol)));
                    }
                    Lib.bRegisterByEventHandler(oEditSpec.Edit, this, SymbolTable.EDITEVENTHANDLER, false);
                    // The editor is placed inside a new static host control, EditBox. Editors that
                    // are not BASELISTBOX get extended style 32 and a NIL background on the host.
                    oEditSpec.EditBox = new VO.Control(this, 8002, new VO.Point(0, 0), new VO.Dimension(0, 0), "static", 0x42000000);
                    if (!RT.IsInstanceOf(oEditSpec.Edit, (string)SymbolTable.BASELISTBOX))
                    {
                        RT.Send(oEditSpec.EditBox, "SetExStyle", 32, true);
                        RT.IVarPut(oEditSpec.EditBox, "Background", __Usual._NIL);
                    }
                    Lib.bRegisterByEventHandler(oEditSpec.EditBox, this, SymbolTable.EDITBOXEVENTHANDLER, false);
                    Win32.SetParent((void*)RT.Send(oEditSpec.Edit, "Handle"), (void*)RT.Send(oEditSpec.EditBox, "Handle"));
                    // A RIGHTSLE editor that exposes a non-empty PB has that control moved into
                    // the host as well.
                    if (RT.IsInstanceOf(oEditSpec.Edit, (string)SymbolTable.RIGHTSLE) && RT.IsAccess(oEditSpec.Edit, (string)SymbolTable.PB))
                    {
                        if (!RT.Empty(RT.IVarGet(oEditSpec.Edit, "PB")))
                        {
                            Win32.SetParent((void*)RT.Send(RT.IVarGet(oEditSpec.Edit, "PB"), "Handle"), (void*)RT.Send(oEditSpec.EditBox, "Handle"));
                        }
                    }
                    // When EditFlags bit 2 is set, the editor is seeded from the column value
                    // according to the editor class.
                    if ((oEditSpec.EditFlags & 2u) != 0u)
                    {
                        if (RT.IsInstanceOf(oEditSpec.Edit, (string)SymbolTable.PUSHBUTTON))
                        {
                            RT.IVarPut(oEditSpec.Edit, "TextValue", RT.IVarGet(__Usual.ToObject(aoColumnOpen[oEditSpec.EditCell.Column - 1]), "TextValue"));
                        }
                        else if (RT.IsInstanceOf(oEditSpec.Edit, (string)SymbolTable.CHECKBOX))
                        {
                            u = RT.IVarGet(__Usual.ToObject(aoColumnOpen[oEditSpec.EditCell.Column - 1]), "Value");
                            // A non-logic value is converted using LOGICVALUEIDENTIFIER, with the
                            // result returned through lBoolFormat. A logic value, or one that
                            // fails conversion, is passed through unchanged.
                            if (!RT.IsLogic(u) && Lib.bConvertUsualToLogic(u, PropertyGet(SymbolTable.LOGICVALUEIDENTIFIER, (__Array)null),
                                    ref lBoolFormat))
                            {
                                RT.IVarPut(oEditSpec.Edit, "Value", lBoolFormat);
                            }
                            else
                            {
                                RT.IVarPut(oEditSpec.Edit, "Value", u);
                            }
                        }
                        else
                        {
                            u = RT.IVarGet(__Usual.ToObject(aoColumnOpen[oEditSpec.EditCell.Column - 1]), "Value");
                            cValType = RT.ValType(u);
                            // Character values are right-trimmed before they are assigned.
                            if (cValType == "C")
                            {
                                RT.IVarPut(oEditSpec.Edit, "Value", Core.RTrim((string)u));
                            }
                            else if (cValType == "L" && RT.IsInstanceOf(oEditSpec.Edit, "SINGLELINEEDIT"))
                            {
                                // A logic value in a single-line edit with picture L becomes "T"
                                // or "F", and with picture Y becomes "Y" or "N". Other pictures
                                // receive the logic value itself.
                                if (__Usual.__InexactEquals(RT.IVarGet(oEditSpec.Edit, "Picture"), "L"))
                                {
                                    if ((bool)u)
                                    {
                                        RT.IVarPut(oEditSpec.Edit, "TextValue", "T");
                                    }
                                    else
                                    {
                                        RT.IVarPut(oEditSpec.Edit, "TextValue", "F");
                                    }
                                }
                                else if (__Usual.__InexactEquals(RT.IVarGet(oEditSpec.Edit, "Picture"), "Y"))
                                {
                                    if ((bool)u)
                                    {
                                        RT.IVarPut(oEditSpec.Edit, "TextValue", "Y");
                                    }
                                    else
                                    {
                                        RT.IVarPut(oEditSpec.Edit, "TextValue", "N");
                                    }
                                }
                                else
                                {
                                    RT.IVarPut(oEditSpec.Edit, "Value", u);
                                }
                            }
                            else
                            {
                                RT.IVarPut(oEditSpec.Edit, "Value", u);
                            }
                        }
                    }
                    if (RT.IsInstanceOf(oEditSpec.Edit, (string)SymbolTable.EDIT))
                    {
                        // Only for one specific RT.Version() string, the whole right-trimmed text
                        // of an EDIT editor is selected explicitly.
                        if (RT.__StringEquals(RT.Version(), "CA-Visual Objects  2.0"))
                        {
                            RT.IVarPut(oEditSpec.Edit, "Selection", new VO.Selection(0, Core.SLen(Core.RTrim((string)RT.IVarGet(oEditSpec.Edit, "TextValue")))));
                        }
                    }
                    // Runs for the stored cell before stage 2, after the editor has been seeded.
                    EditRecalculate(oEditSpec.Edit, oEditSpec.EditCell.Column, oEditSpec.EditCell.Row, oEditSpec.EditCell.RecNo);
                    if (!CellEdit(2))
                    {
                        if (oEditSpec.Edit == null || !Win32.IsWindow((void*)RT.Send(oEditSpec.Edit, "Handle")) || !(bool)RT.Send(oEditSpec.Edit, "IsVisible"))
                        {
                            lInEdit = false;
                        }
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    // Pending paint is flushed so the grid is up to date before stage 5.
                    if (Win32.GetUpdateRect(Handle(), null, false))
                    {
                        Win32.UpdateWindow(Handle());
                    }
                    if (!CellEdit(5))
                    {
                        if (oEditSpec.Edit == null || !Win32.IsWindow((void*)RT.Send(oEditSpec.Edit, "Handle")) || !(bool)RT.Send(oEditSpec.Edit, "IsVisible"))
                        {
                            lInEdit = false;
                        }
                        throw new XSharp.Internal.WrappedException(false);
                    }
                    // The editor, any PB control and then the host are shown, and the window is
                    // repainted before focus moves to the editor.
                    if (!(bool)RT.Send(oEditSpec.Edit, "IsVisible"))
                    {
                        RT.Send(oEditSpec.Edit, "Show");
                    }
                    if (RT.IsInstanceOf(oEditSpec.Edit, (string)SymbolTable.RIGHTSLE) && RT.IsAccess(oEditSpec.Edit, (string)SymbolTable.PB))
                    {
                        if (!RT.Empty(RT.IVarGet(oEditSpec.Edit, "PB")))
                        {
                            if (!(bool)RT.Send(RT.IVarGet(oEditSpec.Edit, "PB"), "IsVisible"))
                            {
                                RT.Send(RT.IVarGet(oEditSpec.Edit, "PB"), "Show");
                            }
                        }
                    }
                    RT.Send(oEditSpec.EditBox, "Show");
                    Win32.UpdateWindow(Handle());
                    if (Win32.GetFocus() != (void*)RT.Send(oEditSpec.Edit, "Handle"))
                    {
                        RT.Send(oEditSpec.Edit, "SetFocus");
                    }
                    lResult = true;
                }
                catch (XSharp.Internal.WrappedException e)
                {
                    // A WrappedException carrying a non-logic value, or any other exception,
                    // yields false.
                    u = e.Value;
                    if (RT.IsLogic(u))
                    {
                        lResult = (bool)u;
                    }
                    else
                    {
                        lResult = false;
                    }
                }
                catch (Exception)
                {
                    lResult = false;
                }
                iProcessState = iProcessState & ~256u;
            }
            return lResult;
        }
    }
}
