/*
 * Handles data-server notifications for the browser. Notify takes a numeric code and an optional
 * description and routes each code to a handler such as NotifyRecordChange, NotifyGoTop,
 * NotifyGoBottom, NotifyDelete, NotifyAppend or NotifyFieldChange, or handles it inline. After
 * most codes it re-syncs the selection and may start an edit on the current cell. NotifyAppend
 * brings a newly appended record into the visible row buffers (auRecord, auData, auFreeze) and
 * then updates the current row, the scroll bar and the selection.
 */
using XSharp;
using VO;
using VOWin32APILibrary;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;

namespace solreTor.bBrowser
{
	/// <summary>
	/// This class is the main class for the browser object.
	/// </summary>
    public unsafe partial class bBrowser : CustomControl
    { 

        #region Methods

            /// <summary>
            /// Reads up to two arguments, and any that are missing become NIL. While
            /// iSuspendNotification is above zero the call returns true and does nothing. Code 2
            /// only closes an open editor, returning true if none is open and otherwise the result
            /// of EditClose.
            /// </summary>
            [XSharp.Internal.ClipperCallingConvention(new string[] { "iNotifyName", "uDescription" })]
            public virtual XSharp.__Usual Notify (params XSharp.__Usual[] args)
            {
            	XSharp.__Usual iNotifyName = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;
            	XSharp.__Usual uDescription = (args != null && args.Length >= 2) ? args[1] : XSharp.__Usual._NIL;

            	bool flg;
            	uint byVar;
            	bCell oCell;

            	if (iSuspendNotification > 0)
            		return true;
            	else if (iNotifyName == 2)
            	{
            		if (!InEdit ())
            			return true;
            		return EditClose ();
            	}

            	// Saves the caller's lInProcess and sets it for the length of the dispatch, then
            	// restores it at the end, so a nested Notify gets back the outer value.
            	flg = lInProcess;
            	lInProcess = true;

            	// A pending field change takes precedence over the usual handlers for codes 3, 5,
            	// 4, 7 and 1: instead of them it does a full refresh and re-selection, and
            	// lFieldChanged is cleared first.
            	if (lFieldChanged && InList (iNotifyName, 3, 5, 4, 7, 1))
            	{
            		lFieldChanged = false;
            		this.Refresh (true);
            		// Only the low 15 bits of iProcessFlags count. For example 0x8041 masks to
            		// 0x41, where bit 64 is set, so SelectionChange is skipped.
            		byVar = iProcessFlags & 0x7fff;

            		if (byVar != 0 && (byVar & 64u) == 0)
            		{
            			// Reports the pending selection cell if one exists, otherwise the current
            			// column, row and record.
            			if (oSelectCell == null)
            				oCell = new bCell (iCurrentColumn, uCurrentRow, uCurrentRecNo);
            			else
            				oCell = oSelectCell;

            			this.SelectionChange (byVar, oCell.Column, oCell.Row, oCell.RecNo);
            		}

            		this.RowSelect ();
            		this.CellSelect ();

            		// Automatic edit, repeated after each navigation code. It runs only when bit
            		// 0x200000 of iProcessFlags is clear, no editor is open, this window has the
            		// focus, the browser is Editable and IsCellEditable accepts the current cell.
            		if ((iProcessFlags & 0x200000u) == 0)
            		{
            			if (!InEdit () && GetFocus () == this.Handle ())
            			{
            				if (this.Editable && (bool) this.IsCellEditable (iCurrentColumn, uCurrentRow, uCurrentRecNo, 0x80000000u, false))
            					this.Edit ();
            			}
            		}
            	}
            	else if (iNotifyName == 3)
            	{
            		this.NotifyRecordChange (iNotifyName, uDescription);
            		if ((iProcessFlags & 0x200000u) == 0)
            		{
            			if (!InEdit () && GetFocus () == this.Handle ())
            			{
            				if (this.Editable && (bool) this.IsCellEditable (iCurrentColumn, uCurrentRow, uCurrentRecNo, 0x80000000u, false))
            					this.Edit ();
            			}
            		}
            	}
            	else if (iNotifyName == 5)
            	{
            		this.NotifyGoTop (iNotifyName, uDescription);
            		if ((iProcessFlags & 0x200000u) == 0)
            		{
            			if (!InEdit () && GetFocus () == this.Handle ())
            			{
            				if (this.Editable && (bool) this.IsCellEditable (iCurrentColumn, uCurrentRow, uCurrentRecNo, 0x80000000u, false))
            					this.Edit ();
            			}
            		}
            	}
            	else if (iNotifyName == 4)
            	{
            		this.NotifyGoBottom (iNotifyName, uDescription);
            		if ((iProcessFlags & 0x200000u) == 0)
            		{
            			if (!InEdit () && GetFocus () == this.Handle ())
            			{
            				if (this.Editable && (bool) this.IsCellEditable (iCurrentColumn, uCurrentRow, uCurrentRecNo, 0x80000000u, false))
            					this.Edit ();
            			}
            		}
            	}
            	else if (iNotifyName == 6)
            	{
            		// Codes 6 and -1 only call their handler and never start an automatic edit.
            		this.NotifyDelete (iNotifyName, uDescription);
            	}
            	else if (iNotifyName == 7)
            	{
            		this.NotifyAppend (iNotifyName, uDescription);
            		if ((iProcessFlags & 0x200000u) == 0)
            		{
            			if (!InEdit () && GetFocus () == this.Handle ())
            			{
            				if (this.Editable && (bool) this.IsCellEditable (iCurrentColumn, uCurrentRow, uCurrentRecNo, 0x80000000u, false))
            					this.Edit ();
            			}
            		}
            	}
            	else if (iNotifyName == -1)
            	{
            		this.NotifyFieldChange (iNotifyName, uDescription);
            	}
            	else if (iNotifyName == 10)
            	{
            		// Code 10 discards all record-group items. It sends CacheReset to the server
            		// when bit 0x80000 of iFlags is set, then refreshes and re-selects the whole
            		// view.
            		if (this.oRecordGroup != null)
            			this.oRecordGroup.ItemList.Clear ();

            		if ((this.iFlags & 0x80000u) != 0)
            			__InternalSend (this.oServer, "CacheReset");

            		this.Refresh ();

            		this.SelectionChange (5u, this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo);
            		this.RowSelect ();
            		this.CellSelect ();

            		if ((iProcessFlags & 0x200000u) == 0)
            		{
            			if (!InEdit () && GetFocus () == this.Handle ())
            			{
            				if (this.Editable && (bool) this.IsCellEditable (iCurrentColumn, uCurrentRow, uCurrentRecNo, 0x80000000u, false))
            					this.Edit ();
            			}
            		}
            	}
            	else if (iNotifyName == 1)
            	{
            		// Code 1 acts only when the description is a symbol other than COMMIT; in all
            		// other cases it does nothing here.
            		if (IsSymbol (uDescription) && uDescription != (XSharp.__Usual)SymbolTable.COMMIT)
            		{
            			this.Refresh (true);
            			this.SelectionChange (5u, this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo);
            			if ((iProcessFlags & 0x200000u) == 0)
            			{
            				if (!InEdit () && GetFocus () == this.Handle ())
            				{
            					if (this.Editable && (bool) this.IsCellEditable (iCurrentColumn, uCurrentRow, uCurrentRecNo, 0x80000000u, false))
            						this.Edit ();
            				}
            			}
            		}
            	}
            	else if (iNotifyName == 0)
            	{
            		// Code 0 first tries to close an open editor, cancels the edit if closing
            		// fails, and then calls Use with NIL.
            		if (InEdit () && !EditClose ())
            			EditCancel ();
            		this.Use (XSharp.__Usual._NIL);
            	}

            	lInProcess = flg;
            	// Runs after every code that reaches this point. If the cached record count no
            	// longer matches GetLastRec, the view is refreshed and the selection is reset with
            	// 5.
            	if (oServer != null && uRecCount != GetLastRec ())
            	{
            		this.Refresh ();
            		this.SelectionChange (5u, this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo);
            	}

            	if (oCollection != null)
            	{
            		// The collection is synchronized only for codes 3, 5, 4, 7, 10 and 1, never
            		// for 6, -1 or 0.
            		if (InList (iNotifyName, 3, 5, 4, 7, 10, 1))
            			oCollection.Synchronize (8u, this, uCurrentRecNo);
            	}

            	// This path returns NIL, while the early exits above return true or the result of
            	// EditClose.
            	return XSharp.__Usual._NIL;
            }

            /// <summary>
            /// Accepts the same two arguments as Notify but does not read them. It expects the
            /// server to be positioned on the new record, whose RecNo it reads.
            /// </summary>
            [XSharp.Internal.ClipperCallingConvention(new string[] { "iNotifyName", "uDescription" })]
            public virtual XSharp.__Usual NotifyAppend (params XSharp.__Usual[] args)
            {
            	int liI, liPos, liCurrentPos, liIndex;
            	int liItems;
            	int liCnt;
            	int liCurrentSkipValue;
            	bool flg;
            	bRecordGroupItem oRecGrpItem;
            	XSharp.__Usual uRecNo;
            	XSharp.__Usual liSkippedRecNo;
            	XSharp.__Array liRecordSave;

            	// RowSelect and CellSelect run only after EndSequence, outside the sequence block.
            	BeginSequence ();

            	// The record and row counts grow before any positioning, so later code already
            	// sees the new record counted.
            	this.uRecCount += 1;
            	this.uRowCount += 1;

            	// With record groups, the method finds the group item for the new record, falling
            	// back to Eval with 0xF0000000. If that item's parent fails IsParentOpen, its
            	// state is changed with 5.
            	if (this.ExistRecordGroups ())
            	{
            		oRecGrpItem = this.oRecordGroup.ItemList.ItemFromRecNo (IVarGet (this.oServer, "RecNo"), 1u);
            		if (Empty (oRecGrpItem))
            			oRecGrpItem = this.oRecordGroup.Eval (0xF0000000u);
            		if (!Empty (oRecGrpItem) && !Empty (oRecGrpItem.Parent) && !oRecGrpItem.IsParentOpen (true))
            			this.RecordGroupItemChangeState ((bRecordGroupItem) oRecGrpItem.Parent, 5u);
            	}

            	uRecNo = IVarGet (this.oServer, "RecNo");
            	// liPos is the 1-based entry in auRecord for the new record, and 0 when it is not
            	// in the buffer.
            	liPos = (int) this.GetVisiblePosFromRecNo (uRecNo, 1, -1);

            	// Three strategies follow. If the record is already buffered and bit 1 of that
            	// entry's column 10 is clear, only that row is updated. An SQL server with iFlags
            	// bit 0x8000000 gets its buffers shifted. Any other case rebuilds the view by
            	// scrolling back.
            	if (liPos > 0 && ((uint) this.auRecord [liPos - 1, 10] & 1u) == 0)
            	{
            		this.InitRecordScope (7u);

            		// The absolute row is uFirstRow + liPos - 1; for example, first row 10 and
            		// position 3 update row 12.
            		this.CacheUpdate (XSharp.__Usual._NIL, XSharp.__Usual._NIL, this.uFirstRow + liPos - 1);

            		liCurrentPos = (int) this.GetVisiblePosFromRecNo (uRecNo);
            		if (liCurrentPos == 0)
            			this.uCurrentRow = 0;
            		else
            			this.uCurrentRow = this.auRecord [liCurrentPos - 1, 4];

            		// With no info display, only the changed line is redrawn. Otherwise the info
            		// display is cleared and all data is redrawn, plus the caption when an
            		// auto-width column exists.
            		if (this.iInfoVisible == 0)
            			this.Redraw (SymbolTable.LINE, XSharp.__Usual._NIL, liPos, uRecNo);
            		else
            		{
            			this.iInfoVisible = 0;
            			if (!Empty (this.GetAutoWidthColumn ()))
            				this.Redraw (SymbolTable.CAPTION);
            			this.Redraw (SymbolTable.DATA);
            		}
            	}
            	else if (this.symServerType == SymbolTable.SQL && (this.iFlags & 0x8000000u) != 0)
            	{
            		this.InitRecordScope (7u);

            		liPos = (int) this.GetVisiblePosFromEoF ();
            		// If the row before the EoF position is not visible, the first entry of every
            		// auData and auFreeze column and of auRecord is dropped. The freed last slot
            		// receives a clone of the one before it. Columns 0 and 4 from liPos onward are
            		// raised by one, and liPos moves up one row to match the shift.
            		if (liPos > 1 && !this.IsRowVisible (this.auRecord [liPos - 1, 4], this.auRecord [liPos - 1, 0], false))
            		{
            			liItems = (int) ALen (this.auRecord);
            			liCnt = (int) ALen (this.auData);
            			liI = (int) ALen (this.auFreeze);
            			for (liIndex = 1; liIndex <= liCnt; liIndex++)
            			{
            				ADel ((XSharp.__Array) this.auData [liIndex - 1], 1u);
            				this.auData [liIndex - 1, liItems - 1] = AClone ((XSharp.__Array) this.auData [liIndex - 1, liItems - 2]);
            			}
            			for (liIndex = 1; liIndex <= liI; liIndex++)
            			{
            				ADel ((XSharp.__Array) this.auFreeze [liIndex - 1], 1u);
            				this.auFreeze [liIndex - 1, liItems - 1] = AClone ((XSharp.__Array) this.auFreeze [liIndex - 1, liItems - 2]);
            			}
            			ADel (this.auRecord, 1u);
            			this.auRecord [liItems - 1] = AClone ((XSharp.__Array) this.auRecord [liItems - 2]);
            			for (liIndex = liPos; liIndex <= liItems; liIndex++)
            			{
            				this.auRecord [liIndex - 1, 0] += 1;
            				this.auRecord [liIndex - 1, 4] += 1;
            			}

            			liPos = liPos - 1;
            		}

            		// Updates only the cache row at the adjusted position, using the extra
            		// arguments 1 and 1.
            		this.CacheUpdate (XSharp.__Usual._NIL, XSharp.__Usual._NIL, this.uFirstRow + liPos - 1, 1, 1u);

            		// The first visible record number comes from the absolute value of the first
            		// entry's column 0.
            		this.uFirstRecNo = Abs (this.auRecord [0, 0]);
            		this.uFirstRow = this.auRecord [0, 4];
            		this.uLastRow = this.GetLastVisibleRow (this.uFirstRow);

            		liPos = (int) this.GetVisiblePosFromRecNo (uRecNo);
            		if (liPos == 0)
            			this.uCurrentRow = 0;
            		else
            			this.uCurrentRow = this.auRecord [liPos - 1, 4];

            		if (this.iInfoVisible != 0)
            			this.iInfoVisible = 0;

            		if (!Empty (this.GetAutoWidthColumn ()))
            			this.Redraw (SymbolTable.CAPTION);
            		this.Redraw (SymbolTable.DATA);
            	}
            	else
            	{
            		this.InitRecordScope (7u);

            		flg = false;
            		liRecordSave = this.RecordSave ();
            		// Budget is the data-area height minus one row. For example, a 200-pixel area
            		// with 20-pixel rows gives 180, which allows nine backward skips before it
            		// reaches 0. The loop also stops early when a skip leaves RecNo unchanged.
            		liCurrentSkipValue = (int) ((this.srcDataArea.bottom - this.srcDataArea.top) - this.GetRowHeight ());
            		while (!flg && liCurrentSkipValue > 0)
            		{
            			liSkippedRecNo = IVarGet (this.oServer, "RecNo");
            			this.__Skip (-1);
            			if (liSkippedRecNo == IVarGet (this.oServer, "RecNo"))
            				flg = true;
            			else
            				liCurrentSkipValue = (int) (liCurrentSkipValue - this.GetRowHeight ());
            		}

            		// When the budget ends below zero, the last skip overshot, so the server steps
            		// forward one record, unless it is already on the new record.
            		if (liCurrentSkipValue < 0 && IVarGet (this.oServer, "RecNo") != uRecNo)
            			this.__Skip (1);

            		this.uFirstRecNo = IVarGet (this.oServer, "RecNo");
            		this.uFirstRow = this.GetFirstVisibleRow ();

            		this.CacheUpdate ();

            		// Restores the server position saved before the backward skipping, so the
            		// server is again on the appended record.
            		this.RecordRestore (liRecordSave);

            		liPos = (int) this.GetVisiblePosFromRecNo (uRecNo);
            		if (liPos == 0)
            			this.uCurrentRow = 0;
            		else
            			this.uCurrentRow = this.auRecord [liPos - 1, 4];

            		if (this.iInfoVisible != 0)
            			this.iInfoVisible = 0;

            		if (!Empty (this.GetAutoWidthColumn ()))
            			this.Redraw (SymbolTable.CAPTION);
            		this.Redraw (SymbolTable.DATA);
            	}

            	// In all three strategies the appended record becomes the current record.
            	this.uCurrentRecNo = uRecNo;

            	this.UpdateVerticalScrollValues (true, true);

            	// With the PERMANENT select mode the existing selection is kept; otherwise it is
            	// reset to the current cell with 5.
            	if (this.symSelectMode != SymbolTable.PERMANENT)
            		this.SelectionChange (5u, this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo);

            	EndSequence ();

            	this.RowSelect ();
            	this.CellSelect ();

            	return XSharp.__Usual._NIL;
            }

        #endregion

    }
}
