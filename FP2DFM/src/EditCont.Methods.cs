/*
 * Drives a window for editing transaction lines. It clears the entry fields, builds the grid of
 * lines over an array server and picks an edit mode for a double-clicked row. It also reacts to
 * edits and focus changes on the entry controls, checks a line before it is accepted and keeps the
 * year-to-date and past totals. Row data is read late-bound through Send and IVarGet on
 * oDCbGrid.Server, so CellDoubleClick and CalculateYtd work on the same server cursor. Fields such
 * as cRCode, lastCategory and lastPgyr hold the previous value, so handlers act only when a value
 * really changes.
 */
using System;
using XSharp;
using XSharp.RT;
using ZipCodes;
using solreTor.bServer;
using static XSharp.RT.Functions;

public partial class EditCont : EditHistory
{
	public override __Usual Activate(params __Usual[] args)
	{
		// Reactivating the window only rebuilds it through ReNewWindow.
		ReNewWindow();
		return __Usual._NIL;
	}


	private void SetAmountValue(__Usual nValue)
	{
		oDCAmountSLE.Buffer = nValue;
	}

	public virtual __Usual BlankAll(params __Usual[] args)
	{
		// Resets the entry controls for a new line and puts the branch back to the global branch
		// number. The date becomes CToD of ten blanks, which yields an empty date.
		nBranchNo = ZipCodes.Functions.GLOnBRANCHNO;
		oDCItemCSLE.Buffer = XSharp.Core.Functions.Space(0);
		oDCDescSLE.Buffer = XSharp.Core.Functions.Space(0);
		oDCDateSLE.Buffer = CToD(XSharp.Core.Functions.Space(10));
		oDCAmountSLE.Buffer = 0;
		oDCTypeSLE.Buffer = XSharp.Core.Functions.Space(0);
		oDCCCISLE.Buffer = XSharp.Core.Functions.Space(0);
		CategoryEdit.Buffer = XSharp.Core.Functions.Space(0);
		PgyrEdit.Buffer = XSharp.Core.Functions.Space(0);
		oDCDebitSLE.Buffer = XSharp.Core.Functions.Space(0);
		oDCCreditSLE.Buffer = XSharp.Core.Functions.Space(0);
		oDCCommentSLE.Buffer = XSharp.Core.Functions.Space(0);
		oDCCheckSLE.Buffer = XSharp.Core.Functions.Space(0);
		oDCBatchSLE.Buffer = 0;
		oDCLetterSLE.Buffer = XSharp.Core.Functions.Space(0);
		aMemoArr = new __Array(new __Usual[0]);
		// X# arrays start at 1, so this points the back-reference control at its first entry.
		oDCBackRefSLE.ArrayIdx = 1;
		cLogCount = XSharp.Core.Functions.Space(8);
		nTrans = 0;
		cRChild = XSharp.Core.Functions.Space(1);
		cRChType = XSharp.Core.Functions.Space(2);

		return __Usual._NIL;
	}

	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		bool lSuccess = false;

		// Wraps aStructure and aDataArray in an array server that FillArray fills before
		// XInitBrowser binds it to the grid.
		bArrayServer oTempArray = new bArrayServer(aStructure, aDataArray);

		FillArray(oTempArray);

		lSuccess = ZipCodes.Functions.XInitBrowser(oDCbGrid, oTempArray, "STANDARD", 12, false);

		//Remove not needed columns
		oDCbGrid.RemoveColumn(SymbolTable._bltr, false);
		// The columns below are removed even when XInitBrowser reported failure. The returned
		// lSuccess reflects only the browser setup.
		oDCbGrid.RemoveColumn(SymbolTable._bmail, false);
		oDCbGrid.RemoveColumn(SymbolTable._brecn, false);
		oDCbGrid.RemoveColumn(SymbolTable._bchanged, false);
		oDCbGrid.RemoveColumn(SymbolTable._brcheck, false);
		oDCbGrid.RemoveColumn(SymbolTable._bplg, false);
		oDCbGrid.RemoveColumn(SymbolTable._bchild, false);
		oDCbGrid.RemoveColumn(SymbolTable._bchtype, false);
		oDCbGrid.RemoveColumn(SymbolTable._bbackref, false);
		oDCbGrid.RemoveColumn(SymbolTable._bcheck, false);
		oDCbGrid.RemoveColumn(SymbolTable._bmemos, false);

		//Add new columns
		ZipCodes.Functions.XAddCheckColumn(oDCbGrid, "Log", SymbolTable._logcheck, SymbolTable._bplg, 8);
		// The bplg and bltr fields removed above come back as check columns "Log" and "Mail" at
		// positions 8 and 9.
		ZipCodes.Functions.XAddCheckColumn(oDCbGrid, "Mail", SymbolTable._mailcheck, SymbolTable._bltr, 9);

		if (lFedCmte)
		{
			// Federal committees also fit the BPGYR column. The other branch leaves it out of the
			// fitted list.
			ZipCodes.Functions.XMaxFitLen(oDCbGrid, "BCODE/BDESC/BDATE/BAMT/BCCI/BCAT/BPGYR/BTYPE/LOGCHECK/MAILCHECK");
		}
		else
		{
			ZipCodes.Functions.XMaxFitLen(oDCbGrid, "BCODE/BDESC/BDATE/BAMT/BCCI/BCAT/BTYPE/LOGCHECK/MAILCHECK");
		}
		// Moves to the last row, so the grid opens on the newest line.
		oDCbGrid.GoBottom();

		return lSuccess;
	}


	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		// Saves the clicked row's record number and branch. The checks below then decide between
		// LineSECTION1(2) and LineSECTION1(1).
		nCurrEle = (ushort)IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecNo");
		nBranchNo = (byte)Send(oDCbGrid.Server, "FieldGet", SymbolTable._bbranch);

		// Mode 2 is chosen for rows dated on or before the closing date, rows from another branch,
		// types found in "PS/RA/M ", or child rows marked "X" whose child type is not "EA". For
		// example, a row of type "RA" opens in mode 2. All other rows open in mode 1.
		if ((__Date)Send(oDCbGrid.Server, "FieldGet", SymbolTable._bdate) <= ZipCodes.Functions.GLOdCLOSDATE)
		{
			LineSECTION1(2);
		}
		else if (!(nBranchNo == ZipCodes.Functions.GLOnBRANCHNO))
		{
			LineSECTION1(2);
		}
		else if (XSharp.Core.Functions.Instr((string)Send(oDCbGrid.Server, "FieldGet", SymbolTable._btype), "PS/RA/M ") ||
			(__Usual.__InexactEquals(Send(oDCbGrid.Server, "FieldGet", SymbolTable._bchild), "X") && __Usual.__InexactNotEquals(Send(oDCbGrid.Server, "FieldGet", SymbolTable._bchtype), "EA")))
		{
			LineSECTION1(2);
		}
		else
		{
			LineSECTION1(1);
		}

		return __Usual._NIL;
	}


	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oControlEvent);

		// CurrentControl is set before the base handler runs and is then used to route the change
		// by the control's NameSym.
		CurrentControl = oEvent != null ? __Usual.ToObject(IVarGet(oEvent, "Control")) : null;

		base.EditChange(oControlEvent);

		// Changes are ignored while lSkipEdit is set or when the line belongs to a branch other
		// than the global one.
		if (!lSkipEdit && nBranchNo == ZipCodes.Functions.GLOnBRANCHNO)
		{
			if ((__Symbol)IVarGet(CurrentControl, "NameSym") == SymbolTable._backrefsle)
			{
				if (oDCBackRefSLE.BackRefTrans > 0)
				{
					oCCPBLineLOG.Disable();
				}
			}
			else if ((__Symbol)IVarGet(CurrentControl, "NameSym") == SymbolTable._batchsle)
			{
				oDCBatchSLE.ToolTipText = XSharp.Core.Functions.RTrim((string)oDCBatchDSLE.TextValue);
			}
			else if ((__Symbol)IVarGet(CurrentControl, "NameSym") == SymbolTable._itemcsle)
			{
				if (lMembers)
				{
					lIsMbrCode = IsMbrCode(oDCItemCSLE.CurrentText);
				}
			}
			else if ((__Symbol)IVarGet(CurrentControl, "NameSym") == SymbolTable._catsle)
			{
				// Comparing with lastCategory means the caption and memo buttons are reworked only
				// when the category text actually changes.
				if (__Usual.__InexactNotEquals(CategoryEdit.CurrentText, lastCategory))
				{
					// Category "18" for a non-candidate labels the Log button "Sched. H3". Types
					// LO and DB keep whatever caption they already have.
					if (__Usual.__InexactEquals(CategoryEdit.CurrentText, "18") && !ZipCodes.Functions.GLOlCANDIDATE)
					{
						oCCPBLineLOG.Caption = "Sched. H3";
					}
					else if (!XSharp.Core.Functions.Instr((string)oDCTypeSLE.Buffer, "LO/DB"))
					{
						oCCPBLineLOG.Caption = "Log / Memo Text";
					}
					lastCategory = (string)CategoryEdit.CurrentText;
					MemButtonEnableDisable(IVarGet(__Usual.ToObject(oDCbGrid.Server), "RECNO"));
				}
			}
			else if ((__Symbol)IVarGet(CurrentControl, "NameSym") == SymbolTable._typesle)
			{
				if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
				{
					oCCPBLineLOG.Caption = "Loan Info";
				}
				else if (!__Usual.__InexactEquals(CategoryEdit.Buffer, "18 ") || ZipCodes.Functions.GLOlCANDIDATE)
				{
					oCCPBLineLOG.Caption = "Log / Memo Text";
				}
				// Type "EA" swaps the memo button for the earmark button.
				if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "EA"))
				{
					oCCPBEarmark.Show();
					oCCPBMemo.Hide();
				}
				else
				{
					oCCPBEarmark.Hide();
					oCCPBMemo.Show();
				}
			}

			// Runs after the per-control branch, so it can re-enable the Log button disabled above
			// for a back-reference. Done and Log are enabled only when code, type, date and a
			// nonzero amount are all present and the type is not RA, PS or "M ".
			if (Empty(oDCItemCSLE.TextValue) || Empty(oDCTypeSLE.Buffer) ||
				Empty(oDCDateSLE.Buffer) || __Usual.__InexactEquals(oDCAmountSLE.Buffer, 0) ||
				XSharp.Core.Functions.Instr((string)oDCTypeSLE.Buffer, "RA/PS/M "))
			{
				oCCPBLINEDONE.Disable();
				oCCPBLineLOG.Disable();
			}
			else
			{
				oCCPBLINEDONE.Enable();
				oCCPBLineLOG.Enable();
			}
			return __Usual._NIL;
		}

		return __Usual._NIL;
	}


	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
		VO.Control oControl;
		__Float nCashTotal;

		oControl = (VO.Control)(oEvent != null ? __Usual.ToObject(IVarGet(oEvent, "Control")) : null);

		base.EditFocusChange(oEditFocusChangeEvent);

		// On focus loss, each control's post routine runs. On focus gain, the code and description
		// controls are swapped.
		if (!(bool)IVarGet(oEvent, "GotFocus"))
		{
			if ((__Symbol)oControl.NameSym == SymbolTable._datesle)
			{
				PostDate();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
			{
				// cRCode holds the last code applied. A changed code copies the trimmed item
				// description and resets the line info. With nNewOrEdit at 0, the info is reset
				// even if the code is unchanged.
				if (__Usual.__InexactNotEquals(cRCode, oDCItemCSLE.Buffer))
				{
					oDCDescSLE.Buffer = XSharp.Core.Functions.RTrim((string)oDCItemDSLE.CurrentText);
					ResetInfo();
					cRCode = (string)oDCItemCSLE.Buffer;
				}
				else if (nNewOrEdit == 0)
				{
					ResetInfo();
				}
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._itemdsle)
			{
				if (__Usual.__InexactNotEquals(cRCode, oDCItemCSLE.Buffer))
				{
					oDCDescSLE.Buffer = XSharp.Core.Functions.RTrim((string)oDCItemDSLE.CurrentText);
					ResetInfo();
					cRCode = (string)oDCItemCSLE.Buffer;
				}
				// Leaving the description combo shows the plain description field again.
				oDCItemDSLE.Hide();
				oDCDescSLE.Show();
				oCCPBDesc.Disable();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._ccisle)
			{
				PostCCI();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._typesle)
			{
				PostType();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._amountsle)
			{
				PostAmount();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._batchsle)
			{
				nRBatch = (int)oDCBatchSLE.Buffer;
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._pgyrsle)
			{
				if (__Usual.__InexactNotEquals(PgyrEdit.Buffer, lastPgyr))
				{
					// The cash total is passed as both amounts, with the new and old PGYR values,
					// before lastPgyr is updated.
					nCashTotal = (__Float)CashTot();
					PGYRUpdate(nCashTotal, nCashTotal, PgyrEdit.Buffer, lastPgyr);
					lastPgyr = (string)PgyrEdit.Buffer;
				}
			}
		}
		else		// GotFocus
		{
			if ((__Symbol)oControl.NameSym == SymbolTable._itemcsle)
			{
				oDCItemDSLE.Show();
				oDCDescSLE.Hide();
				oCCPBLINEDONE.SetDefault();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._itemdsle)
			{
				oCCPBDesc.Enable();
				oCCPBLINEDONE.SetDefault();
			}
			else if ((__Symbol)oControl.NameSym == SymbolTable._itemdsle || (__Symbol)oControl.NameSym == SymbolTable._itemcsle ||
				(__Symbol)oControl.NameSym == SymbolTable._codesle || (__Symbol)oControl.NameSym == SymbolTable._descsle ||
				(__Symbol)oControl.NameSym == SymbolTable._datesle || (__Symbol)oControl.NameSym == SymbolTable._typesle)
			{
				oCCPBLINEDONE.SetDefault();
			}
		}

		return __Usual._NIL;
	}


	public virtual __Usual UpdateYTD(params __Usual[] args)
	{
		__Usual nNewAmount = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		// Lines dated in the current year adjust ytdTotal, and any other year adjusts nPastTot.
		// nRAmount is subtracted first, so a total stays right only when nRAmount holds the amount
		// already counted for the line. For example, 1000 minus 50 plus 80 gives 1030, shown 12
		// wide with 2 decimals.
		if (Year((__Date)oDCDateSLE.Buffer) == Year(Today()))
		{
			ytdTotal = (__Float)((__Usual)(ytdTotal - nRAmount) + nNewAmount);
			YtdControl.Buffer = ZipCodes.Functions.NtoC(ytdTotal, 12, 2);
		}
		else
		{
			nPastTot = (__Float)((__Usual)(nPastTot - nRAmount) + nNewAmount);
			oDCFxPast.Buffer = ZipCodes.Functions.NtoC(nPastTot, 12, 2);
		}

		return __Usual._NIL;
	}


	public virtual __Usual XValidLine(params __Usual[] args)
	{
		// The checks run in order. The first failure moves focus to the offending control and
		// returns false.
		if (Empty(oDCItemCSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("You must enter a code ..", Caption, 16u);
			oDCItemCSLE.SetFocus();
			return false;
		}

		if (Empty(oDCDescSLE.Buffer))
		{
			// An empty description is filled from the item description control.
			oDCDescSLE.Buffer = oDCItemDSLE.Buffer;
		}

		// The date must first parse as valid and then pass the closing-date check.
		if (!ZipCodes.Functions.XValidDate((string)oDCDateSLE.CharBuffer, 1))
		{
			oDCDateSLE.SetFocus();
			return false;
		}
		else if (!ZipCodes.Functions.XCheckClosing((__Date)oDCDateSLE.Buffer, 1))
		{
			oDCDateSLE.SetFocus();
			return false;
		}

		if (__Usual.__InexactEquals(oDCAmountSLE.Buffer, 0))
		{
			if (!ZipCodes.Functions.YesNoBox("Are you sure you want to record a zero amount ?", "Missing Amount"))
			{
				oDCAmountSLE.SetFocus();
				return false;
			}
		}

		if (Empty(oDCTypeSLE.Buffer))
		{
			ZipCodes.Functions.MsgBox("The TYPE of receipt cannot be left blank.", "Missing Receipt Type");
			oDCTypeSLE.SetFocus();
			return false;
		}

		if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "PC") && Empty(CategoryEdit.Buffer))
		{
			ZipCodes.Functions.MsgBox("If you're entering a political receipt, then you must also enter the appropriate " + ZipCodes.Functions.GLOcSCHFORM + ".", "Missing " + ZipCodes.Functions.GLOcSCHFORM);
			CategoryEdit.SetFocus();
			return false;
		}

		// Dates up to six days ahead pass silently, while seven or more days ahead ask for
		// confirmation.
		if ((__Date)oDCDateSLE.Buffer > ZipCodes.Functions.XDateToday() + 6)
		{
			if (!ZipCodes.Functions.YesNoBox("You've entered a future date.  Is this correct?"))
			{
				oDCDateSLE.SetFocus();
				return false;
			}
		}

		if ((bool)OverTheLimit())
		{
			oDCAmountSLE.SetFocus();
			return false;
		}

		// The check applies only when the line already had a nonzero back-reference that the user
		// changed.
		if (__Usual.__InexactNotEquals(oDCBackRefSLE.BackRefTrans, nRBackRef) && nRBackRef != 0)
		{
			if (!ZipCodes.Functions.YesNoBox("This transaction has been applied to a different loan.  Are you sure you want to do this?", "Back-Reference Change"))
			{
				oDCBackRefSLE.SetFocus();
				return false;
			}
		}

		if (oDCBatchSLE.Buffer > 0)
		{
			// A receipt may not be dated after its batch's deposit date.
			if (oDCBatchSLE.DepositDate < oDCDateSLE.Buffer)
			{
				ZipCodes.Functions.MsgBox("You cannot add a receipt to a batch with an earlier deposit date.  The deposit date of batch " +
					XSharp.Core.Functions.LTrim(Str2((__Float)oDCBatchSLE.Buffer, 6)) + " is " + DToC((__Date)oDCBatchSLE.DepositDate) + " while the date entered is " +
					DToC((__Date)oDCDateSLE.Buffer) + ".", "Invalid Deposit Date");
				oDCBatchSLE.SetFocus();
				return false;
			}

			// The BATCH order is set so the Seek below looks the number up by batch.
			oIvBatch.SetOrder("BATCH");

			if (!(bool)oIvBatch.Seek(Val((string)oDCBatchSLE.CurrentText), false, false))
			{
				ZipCodes.Functions.MsgBox("This batch number does not exist.  If you wish to add it, click on the Batch button.", "Invalid Batch Number");
				oDCBatchSLE.SetFocus();
				return false;
			}
		}

		return true;
	}


	public virtual __Usual CalculateYtd(params __Usual[] args)
	{
		__Float nTemp = 0;
		uint OrderID;
		uint nThisYear;

		// An empty date gives year 0, which skips the scan and returns 0.
		nThisYear = Year((__Date)oDCDateSLE.Buffer);
		if (nThisYear != 0)
		{
			nTemp = (__Float)oDCAmountSLE.Buffer;
			// Saves the current record number so the scan below can skip the row being edited.
			OrderID = (uint)IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecNo");

			// Starts from the amount on screen and adds every other grid row in the same year. For
			// example, an entry of 100 with other rows of 50 and 25 gives 175. The scan leaves the
			// server cursor at EOF.
			Send(oDCbGrid.Server, "GoTop");
			while (!(bool)IVarGet(__Usual.ToObject(oDCbGrid.Server), "EOF"))
			{
				if (nThisYear == Year((__Date)Send(oDCbGrid.Server, "FieldGet", SymbolTable._bdate)))
				{
					if (__Usual.__InexactNotEquals(IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecNo"), OrderID))
					{
						nTemp += (__Float)Send(oDCbGrid.Server, "FieldGet", SymbolTable._bamt);
					}
				}

				Send(oDCbGrid.Server, "Skip", 1);
			}
		}

		return nTemp;
	}
}
