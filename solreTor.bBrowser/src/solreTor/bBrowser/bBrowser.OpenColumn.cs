/*
 * OpenColumn makes one column, or an array of columns, visible by inserting it into the
 * open-column list at a given position, then brings the rest of the browser state back into line.
 * Each argument is resolved through GetColumn and inserted into aoColumnOpen, and iColumnOpenCount
 * grows by the number opened. Affected group columns are notified and variable-height columns are
 * tracked. If anything opened, the current column, frozen and visible column range, bands, cache,
 * scroll bars and redraw are updated in that order, and editing may start. The iProcessState bit
 * and lInProcess are set for the call, and the normalised position is written back to args[1].
 */
#region DEFINES
#endregion

using System;

using XSharp;
using XSharp.Internal;

using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;
#pragma warning disable 1591

namespace solreTor.bBrowser

{
    #region GLOBALS
    #endregion
    #region #DEFINES
    #endregion
    #region ENUMS
    #endregion
    #region DEFINES
    #endregion
    #region STRUCTURES/UNIONS
    #endregion
    #region TYPEDEFS
    #endregion
    #region DELEGATES
    #endregion
    #region EXTERNALS
    #endregion
    #region GLOBALS
    #endregion
    #region INLINE METHODS
    #endregion

    /// <summary>
    /// Open a column.
    /// Example: Browser:OpenColumn( SomeColumn ) or Browser:OpenColumn( { Column1, Column2, Column3 } )
    /// </summary>
    /// <param name="uColumn">The Symbol of the column object or a column object or an array of Symbols/column objects</param>
    /// <param name="iPosition">The position which the column is to be positioned (optional, especially important when dealing with an array)</param>
    /// <param name="lCellSelect">When the current cell changes, select it or not (optional, default is TRUE)</param>
    /// <history>
    /// <date>25-Jul-2000</date>
    /// <time>8:16 AM</time>
    /// <description>The method is coded</description>
    /// </history>
    /// <returns>Returns TRUE when OK, otherwise FALSE</returns>
    public unsafe partial class bBrowser
    {

        [ClipperCallingConvention(new string[] { "uColumn", "iPosition", "lCellSelect" })]
		public virtual __Usual OpenColumn(params __Usual[] args)
		{
			// Local bit masks: the PROCESSSTATE ones are tested against iProcessState, the BROWSER
			// ones against iFlags, the CACHE ones are modes for CacheResize and CacheUpdate, and
			// INPUTFOCUS_OPEN is passed to IsCellEditable.
			const UInt32 PROCESSSTATE_IN_OPEN_COLUMN = 16u;
			const UInt32 PROCESSSTATE_MESSAGE = 8u;
			const UInt32 BROWSER_CAPTION_BANDS = 16u;
			const UInt32 BROWSER_FOOTER_BANDS = 32u;
			const UInt32 BROWSER_HEIGHT_VARIABLE = 64u;
			const UInt32 CACHE_ROW_COLUMN_AREA = 1u;
			const UInt32 CACHE_ALL_AREA = 60u;
			const UInt32 CACHE_FORCE_UPDATE = 2u;
			const UInt32 CHANGE_METHOD = 5u;
			const UInt32 INPUTFOCUS_OPEN = 2147483648u;

			// Missing arguments become NIL, so a call with no arguments opens nothing and returns
			// FALSE.
			Int32 iParamCount = args == null ? 0 : args.Length;
			__Usual parameters = iParamCount > 0 ? args[0] : __Usual._NIL;
			__Usual iPosition = iParamCount > 1 ? args[1] : __Usual._NIL;
			__Usual lCellSelect = iParamCount > 2 ? args[2] : __Usual._NIL;
			try
			{
				// Leaves without touching any state; the finally block still runs.
				if (!Used)
					return false;

				Boolean lProcessStateSet = false;
				Boolean lNeedUpdate = false;
				Boolean lSelectionChanged = false;
				Boolean lBandsChanged = false;
				Boolean lCellChanged = false;
				Int32 iOpenCount = 0;
				Int32 iNumb = 0;
				Int32 iOldLastColumn = 0;

				// The bit is cleared at the end only if this call set it, so a nested call does
				// not clear a bit owned by an outer call.
				if ((iProcessState & PROCESSSTATE_IN_OPEN_COLUMN) != PROCESSSTATE_IN_OPEN_COLUMN)
				{
					iProcessState |= PROCESSSTATE_IN_OPEN_COLUMN;
					lProcessStateSet = true;
				}

				Boolean lOldInProcess = lInProcess;
				lInProcess = true;

				// Empty, non-positive or too large positions mean append: with 3 open columns, a
				// position of 0 or 7 becomes 4.
				if (Empty(iPosition) || iPosition <= 0 || iPosition > iColumnOpenCount)
					iPosition = iColumnOpenCount + 1;

				Boolean luRetVal = false;

				// single column passed?
				if (!IsNil(parameters) && !IsArray(parameters))
				{
					// union with symbol of visible columns / column object
					Object oColumn = GetColumn(parameters);

					// symbol of a valid column or column object found ?
					if (oColumn != null)
					{
						iOpenCount = 1;
						// add column to openend columns list, at position iPosition

						// insert at the end of the opened columns?
						if (iPosition > iColumnOpenCount)
						{
							IVarPut(oColumn, "Visible", true);
							AAdd(aoColumnOpen, __Usual.FromObject(oColumn));
						}
						// insert open column at position iPosition
						else
						{
							IVarPut(oColumn, "Visible", true);
							// Grow by one, then AIns shifts the tail right, dropping the trailing
							// NIL. Example: {A,B,C} at position 2 becomes {A,B,C,NIL}, then
							// {A,NIL,B,C}, then {A,X,B,C}.
							ASize(aoColumnOpen, (UInt32)(iColumnOpenCount + 1));
							AIns(aoColumnOpen, (UInt32)iPosition);
							aoColumnOpen[(Int32)(iPosition) - 1] = __Usual.FromObject(oColumn);
						}

						iColumnOpenCount += iOpenCount;

						if (!Empty(IVarGet(oColumn, "GroupColumn")))
							__InternalSend(IVarGet(oColumn, "GroupColumn"), "AdjustColumnList");

						// variable height columns?
						if ((iFlags & BROWSER_HEIGHT_VARIABLE) != 0)
						{
							if ((bool)__InternalSend(__Usual.FromObject(oColumn), "IsHeightVariable"))
							{
								iColumnVariableHeightCount++;
								AAdd(aoColumnVariableHeight, __Usual.FromObject(oColumn));

								// A full update is needed only when other columns were already
								// open besides the one just added.
								if (iColumnOpenCount > iOpenCount)
									lNeedUpdate = true;
							}
						}
						luRetVal = true;
					}
				}
				else if (IsArray(parameters))
				{
					// Valid columns are gathered first and invalid entries are skipped without
					// error, so iOpenCount can be smaller than the array length.
					__Array oColumns = new __Array();

					for (Int32 i = 1; i <= ALen((__Array)parameters); i++)
					{
						Object oColumn = GetColumn(((__Array)parameters)[i - 1]);
						if (oColumn != null)
						{
							IVarPut(oColumn, "Visible", true);
							AAdd(oColumns, __Usual.FromObject(oColumn));
							iOpenCount++;
						}
					}

					if (iOpenCount > 0)
					{
						// The list is grown once for all new columns; the appended case then
						// copies them into slots iPosition onward, e.g. slots 4 and 5 for two
						// columns after three.
						ASize(aoColumnOpen, (UInt32)(iColumnOpenCount + iOpenCount));

						// insert at the end of the opened columns?
						if (iPosition > iColumnOpenCount)
							ACopy(oColumns, aoColumnOpen, 1, ALen(oColumns), iPosition);
						// insert open column at position iPosition
						else
						{
							// Each AIns consumes one trailing NIL, and consecutive positions keep
							// the given order: {A,B,NIL,NIL} with X,Y at 1 becomes {X,A,B,NIL},
							// then {X,Y,A,B}.
							for (Int32 i = 1; i <= iOpenCount; i++)
							{
								AIns(aoColumnOpen, (UInt32)(iPosition + i - 1));
								aoColumnOpen[(Int32)(iPosition + i - 1) - 1] = oColumns[i - 1];
							}
						}

						iColumnOpenCount += iOpenCount;

						// Tracks group columns already notified, so a group shared by several new
						// columns gets AdjustColumnList only once.
						__Array aoGroupColumns = new __Array();
						for (Int32 i = 1; i <= iOpenCount; i++)
						{
							Object oColumn = __Usual.ToObject(oColumns[i - 1]);
							if (!Empty(IVarGet(oColumn, "GroupColumn")))
							{
								if (AScan(aoGroupColumns, IVarGet(oColumn, "GroupColumn")) == 0)
								{
									__InternalSend(IVarGet(oColumn, "GroupColumn"), "AdjustColumnList");
									AAdd(aoGroupColumns, IVarGet(oColumn, "GroupColumn"));
								}
							}
						}

						// variable height columns?
						if ((iFlags & BROWSER_HEIGHT_VARIABLE) != 0)
						{
							for (Int32 i = 1; i <= iOpenCount; i++)
							{
								if ((bool)__InternalSend(oColumns[i - 1], "IsHeightVariable"))
								{
									iColumnVariableHeightCount++;
									AAdd(aoColumnVariableHeight, oColumns[i - 1]);
								}
							}

							if (iColumnOpenCount > iOpenCount)
								lNeedUpdate = true;
						}
						luRetVal = true;
					}
				}

				if (luRetVal)
				{
					// A current column outside 1..iColumnOpenCount is treated as a changed
					// selection.
					if (iCurrentColumn <= 0 || iCurrentColumn > iColumnOpenCount)
						lSelectionChanged = true; // iCurrentColumn not valid
					else if (symCurrentMode == new __Symbol("FIRSTCELL"))
					{
						// In FIRSTCELL mode, inserting at or before the current column may put a
						// selectable column ahead of it; GetNewSelectableColumn finds the first
						// one.
						if (iPosition <= (__Usual)iCurrentColumn)
						{
							iNumb = (Int32)GetNewSelectableColumn(new __Symbol("FIRST"));
							if (iNumb > iCurrentColumn)
								lSelectionChanged = true;
						}
					}
					else if ((__Usual)iCurrentColumn >= iPosition)
					{
						// increment current column number
						iNumb = iCurrentColumn + iOpenCount;
						// update selection block
						SelectionMove(iCurrentColumn, __Usual._NIL, iCurrentColumn + iOpenCount, __Usual._NIL, iColumnOpenCount);
						if (oSelectBlockFrom != null && (__Usual)oSelectBlockFrom.Column >= iPosition)
							oSelectBlockFrom.Column += iOpenCount;
						if (oSelectBlockTo != null && (__Usual)oSelectBlockTo.Column >= iPosition)
							oSelectBlockTo.Column += iOpenCount;
					}
					else
						iNumb = iCurrentColumn;

					// Searches forward for a selectable cell; if none is found, it searches
					// backward from the old current column.
					for (; iNumb <= iColumnOpenCount; iNumb++)
					{
						if (IsCellSelectable(iNumb, uCurrentRow, uCurrentRecNo))
							break;
					}

					// iCurrentColumn no longer valid  ?
					if (iNumb > iColumnOpenCount)
					{
						iNumb = iCurrentColumn;
						for (; iNumb >= 1; iNumb--)
						{
							if (IsCellSelectable(iNumb, uCurrentRow, uCurrentRecNo))
								break;
						}
					}

					if (iNumb != iCurrentColumn)
					{
						iCurrentColumn = iNumb;
						lCellChanged = true;
					}

					// Inserting inside the frozen area changes the split of the client area.
					if ((__Usual)iPosition <= (__Usual)iFreeze)
						SplitClientArea();

					// When columns first extend past the frozen ones, scrolling starts at the
					// first unfrozen column.
					if (iFirstColumn == 0 && iColumnOpenCount > iFreeze)
					{
						iFirstColumnOffset = 0;
						iFirstColumn = iFreeze + 1;
					}

					if (iFirstColumn > iFreeze)
					{
						// The old last column is kept so the cache is resized only when it
						// actually changes; it stays 0 when the first column is frozen.
						iOldLastColumn = this.iLastColumn;
						this.iLastColumn = GetLastVisibleColumn(iFirstColumn, iFirstColumnOffset);
					}

					if ((iFlags & BROWSER_CAPTION_BANDS) > 0 && (bool)AdjustCaptionHeight(false))
					{
						lNeedUpdate = true;
						lBandsChanged = true;
					}

					if ((iFlags & BROWSER_FOOTER_BANDS) > 0 && (bool)AdjustFooterHeight(false))
					{
						lNeedUpdate = true;
						lBandsChanged = true;
					}

					// Column bands are adjusted every time, and told whether caption or footer
					// heights changed.
					AdjustColumnBands(lBandsChanged, true);

					if (lNeedUpdate)
					{
						SplitClientArea();

						// If the current record is no longer on screen, the first visible record
						// is reset from the server's RecNo.
						if (uCurrentRecNo > 0)
						{
							iNumb = (Int32)GetVisiblePosFromRecNo(uCurrentRecNo);
							if (iNumb == 0)
							{
								uFirstRecNo = IVarGet(oServer, "RecNo");
								uFirstRow = GetFirstVisibleRow();
							}
						}

						if (iLastColumn != iOldLastColumn)
							CacheResize(0u, (UInt32)iLastColumn, CACHE_ROW_COLUMN_AREA);
						UInt32 wMode = CACHE_ALL_AREA;

						// In STABLE field-change mode with a pending field change, the cache
						// update is forced.
						if (symFieldChangeMode == new __Symbol("STABLE") && lFieldChanged)
							wMode |= CACHE_FORCE_UPDATE;

						CacheUpdate(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, wMode);
					}
					else if (IsColumnVisible(iPosition, true))
					{
						// Without a full update, the cache refreshes only from the earlier of the
						// inserted column and the first newly visible column, e.g. Min(old last 5
						// + 1, position 3) = 3.
						if (iLastColumn != iOldLastColumn)
							CacheResize(0u, (UInt32)iLastColumn, CACHE_ROW_COLUMN_AREA);

						UInt32 wMode = CACHE_ALL_AREA;
						if (symFieldChangeMode == new __Symbol("STABLE") && lFieldChanged)
							wMode |= CACHE_FORCE_UPDATE;

						CacheUpdate(Min((__Usual)(iOldLastColumn + 1), iPosition), __Usual._NIL, __Usual._NIL, __Usual._NIL, wMode);
					}

					UpdateHorizontalScrollValues(true, true);
					UpdateVerticalScrollValues(true, true);

					// lNeedUpdate is reused here only to choose between a full redraw and a redraw
					// from the inserted column.
					if (!Empty(uAutoWidthColumn) && (bool)AdjustAutoWidthColumn(true, false))
						lNeedUpdate = true;

					if (lSelectionChanged)
					{
						// SelectionChange is suppressed while PROCESSSTATE_MESSAGE is set.
						if ((iProcessState & PROCESSSTATE_MESSAGE) != PROCESSSTATE_MESSAGE)
							SelectionChange(CHANGE_METHOD, iCurrentColumn, uCurrentRow, uCurrentRecNo);
					}

					if (lNeedUpdate)
						Redraw();
					else
						Redraw(new __Symbol("FROMCOLUMN"), __Usual._NIL, iPosition);

					if (lCellChanged)
					{
						// Selecting the new cell is the default when lCellSelect is omitted.
						if (IsNil(lCellSelect) || (bool)lCellSelect)
							CellSelect();
						// Editing starts only if the browser holds the keyboard focus, is Editable
						// and the new cell accepts editing on open.
						if ((iProcessState & PROCESSSTATE_MESSAGE) != PROCESSSTATE_MESSAGE
							&& GetFocus() == ((VO.Control)this).Handle()
							&& Editable
							&& (bool)IsCellEditable(iCurrentColumn, uCurrentRow, uCurrentRecNo, INPUTFOCUS_OPEN, false))
							Edit();
					}
				}

				// The flags are restored only on this path, not on the early return or on an
				// exception.
				lInProcess = lOldInProcess;
				if (lProcessStateSet)
					iProcessState &= ~PROCESSSTATE_IN_OPEN_COLUMN;

				return luRetVal;
			}
			finally
			{
				// Callers that passed a position get the normalised value back in args[1].
				if (iParamCount >= 2)
				{
					args[1] = iPosition;
				}
			}
		}
	}
}
