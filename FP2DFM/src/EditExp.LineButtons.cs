/*
 * Saves the transaction line being edited in the EditExp form into the grid's data server and the
 * in-memory grid array, and opens the helper windows for the line's log, loan, debt and memo
 * details. PBLineDONE validates the entry fields, then either appends a new record or updates the
 * current one. It copies entry-field values into record fields only when they differ or the record
 * is new, and marks the record changed when anything was written. The other two handlers each
 * build and show a modal child window, passing it field values and the shared log-history object.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class EditExp : EditHistory
{
	public virtual __Usual PBLineDONE(params __Usual[] args)
	{
		// lSaving is an optional first argument. When it is true, the form is not reset to a blank
		// line after the save, so a caller that saves several lines can keep the current screen.
		__Usual lSaving = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Array avRem;
		bool lUpdate = false;

		RT.Default(ref lSaving, false);

		// Both checks run before any record is appended or written, so a rejected line leaves the
		// server and aGridArr untouched.
		if (!(bool)XValidLine())
		{
			return false;
		}

		if (!(bool)CheckUpdate(oDCCreditSLE.Buffer, oDCCheckSLE.Buffer, oDCAmountSLE.Buffer, oDCDateSLE.Buffer, nRCheck, nRAmount))
		{
			return false;
		}
		CheckCandInfo();

		// A value of 0 means a new line. Any other value edits the element at nCurrEle, a 1-based
		// position, which is why every index uses nCurrEle - 1.
		if (nNewOrEdit == 0)
		{
			// Add to memory array
			avRem = (__Array)NewElement();

			// Add to database
			RT.Send(oDCbGrid.Server, "Append");
			RT.AAdd(aGridArr, avRem);

			// Remember that this is the current record
			nCurrEle = (ushort)RT.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecCount");
		}
		else
		{
			// This is an edit - place the updates in the memo array.
			avRem = (__Array)aGridArr[nCurrEle - 1];
		}

		// Higher nNewOrEdit values write fewer fields. For example, 1 updates both groups below, 2
		// updates only this first group, and 3 or more skips both groups. In every case, the
		// event, log count, comment, backref and memo are still handled.
		if (nNewOrEdit < 3)
		{
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcode), oDCItemCSLE.Buffer))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bcode, oDCItemCSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdesc), oDCDescSLE.Buffer))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bdesc, oDCDescSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCDebitSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdr)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bdr, oDCDebitSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(CategoryEdit.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcat)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bcat, CategoryEdit.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(ElectionEdit.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bpgyr)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bpgyr, ElectionEdit.Buffer);
				lUpdate = true;
			}
		}
		if (nNewOrEdit == 0 || nNewOrEdit < 2)
		{
			if (__Usual.__InexactNotEquals(oDCDateSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bdate, oDCDateSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCAmountSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bamt)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bamt, oDCAmountSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCDateSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bdate)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bdate, oDCDateSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCCCISLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcci)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bcci, oDCCCISLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCTypeSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btype)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._btype, oDCTypeSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCCreditSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcr)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bcr, oDCCreditSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCCheckSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcheck)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bcheck, oDCCheckSLE.Buffer);
				lUpdate = true;
			}
			if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCBatchSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbatch)))
			{
				RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bbatch, oDCBatchSLE.Buffer);
				lUpdate = true;
			}
		}
		if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCEventSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bprog)))
		{
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bprog, oDCEventSLE.Buffer);
			lUpdate = true;
		}
		if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(cLogCount, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bplg)))
		{
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bplg, cLogCount);
			lUpdate = true;
		}
		if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCCommentSLE.Buffer, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcommnt)))
		{
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bcommnt, oDCCommentSLE.Buffer);
			lUpdate = true;
		}
		// A changed back reference also sets lUpdateLoans, so loan data is refreshed even when no
		// other field changed.
		if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCBackRefSLE.BackRefTrans, RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbackref)))
		{
			lUpdate = true;
			lUpdateLoans = true;
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bbackref, oDCBackRefSLE.BackRefTrans);
		}
		// avRem[0] holds the memo array the line was last saved with. When the working memos
		// differ, a copy is stored so later edits to aMemoArr don't reach the grid element. Flag 1
		// is set and the child fields are written with them.
		if (!ZipCodes.Functions.ACompare(aMemoArr, (__Array)avRem[0]))
		{
			avRem[0] = RT.AClone(aMemoArr);
			avRem[1] = 1;
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bchild, cRChild);
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bchtype, cRChType);
			lUpdate = true;
		}

		// These steps run only when at least one field or the memos were written. An unchanged
		// edit therefore neither stamps the change marker and branch nor advances the check
		// counter.
		if (lUpdate)
		{
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bchanged, "X");
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._bbranch, ZipCodes.Functions.GLOnBRANCHNO);
			if (RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bbackref) > 0)
			{
				lUpdateLoans = true;
			}
			// Saving the check number the form expects next moves the counter on. For example,
			// saving check 1005 while nNextCheck is 1005 leaves it at 1006.
			if (__Usual.__InexactEquals(RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._bcheck), nNextCheck))
			{
				++nNextCheck;
			}
		}

		// A new record gets a freshly issued transaction number. An edit instead writes the
		// updated element back into aGridArr as a copy.
		if (nNewOrEdit == 0)
		{
			nTrans = ZipCodes.Functions.XGiveMeANumber(SymbolTable._tno);
			RT.Send(oDCbGrid.Server, "FIELDPUT", SymbolTable._btrans, nTrans);
		}
		else
		{
			// This is a change.
			aGridArr[nCurrEle - 1] = RT.AClone(avRem);
		}

		oDCbGrid.Refresh(true);

		// After a normal save, LineSECTION1(0) prepares the form for the next line.
		if (!(bool)lSaving)
		{
			LineSECTION1(0);
		}
		return true;
	}


	public virtual __Usual PBLineLOG(params __Usual[] args)
	{
		// The button's caption selects which window opens, so its text must match one of these
		// strings exactly.
		if (__Usual.__InexactEquals(oCCPBLineLOG.Caption, "Debt Info"))
		{
			oDebtInfoWindow = new DebtInfoWindow(Owner);
			oDebtInfoWindow.ParentWd = this;
			oDebtInfoWindow.InitValues(oDCbGrid.Server, oIvMainDB);
			oDebtInfoWindow.WindowID = 0;
			oDebtInfoWindow.Icon = new MODALLIGHT();
			oDebtInfoWindow.Modal = true;
			oDebtInfoWindow.Show();
		}
		else if (__Usual.__InexactEquals(oCCPBLineLOG.Caption, "Loan Info"))
		{
			oLoanInfoWindow = new LoanInfoWindow(Owner);
			oLoanInfoWindow.ParentWd = this;
			// The transaction number is passed only when nEditMode is 1. Otherwise 0 is sent,
			// because a line in any other mode may have no saved transaction number yet.
			oLoanInfoWindow.InitValues("E", CategoryEdit.Buffer, oDCDateSLE.Buffer, oDCAmountSLE.Buffer, nEditMode == 1 ? RT.Send(oDCbGrid.Server, "FIELDGET", SymbolTable._btrans) : (__Usual)0, oIvLogHis);
			oLoanInfoWindow.LogCount = cLogCount;
			oLoanInfoWindow.WindowID = 0;
			oLoanInfoWindow.Icon = new MODALLIGHT();
			oLoanInfoWindow.Modal = true;
			// An empty log count means no linked entry exists yet, so the window opens for adding
			// (0) rather than editing (1).
			if (RT.Empty(cLogCount))
			{
				oLoanInfoWindow.EditMode = 0;
			}
			else
			{
				oLoanInfoWindow.EditMode = 1;
			}
			oLoanInfoWindow.Show();
		}
		else
		{
			oLogEditWindow = new LogEditWindow(Owner);
			oLogEditWindow.ParentWd = this;
			oLogEditWindow.ClientNo = nClientNo;
			oLogEditWindow.WindowID = 0;
			oLogEditWindow.LogCount = cLogCount;
			oLogEditWindow.InitValues("E", oDCDateSLE.Buffer, oIvLogHis, oDCTypeSLE.Buffer);
			oLogEditWindow.CallerId = 4;
			oLogEditWindow.Icon = new MODALLIGHT();
			oLogEditWindow.Modal = true;
			// When creating a new log entry, the line's description is offered as the starting
			// text. When editing an existing one, an empty description is passed.
			if (RT.Empty(cLogCount))
			{
				oLogEditWindow.LogDesc = oDCDescSLE.Buffer;
				oLogEditWindow.EditMode = 0;
			}
			else
			{
				oLogEditWindow.LogDesc = Core.Space(0);
				oLogEditWindow.EditMode = 1;
			}
			oLogEditWindow.Show();
		}
		return __Usual._NIL;
	}


	public virtual __Usual PBMemo(params __Usual[] args)
	{
		// The memo window receives a copy, so changes made there do not alter aMemoArr through
		// this reference.
		__Array cRem = RT.AClone(aMemoArr);

		oMemoEditWindow = new EMemoEditWin(Owner);
		oMemoEditWindow.ParentWd = this;
		oMemoEditWindow.InitValues("M ", cKey, cClient, oDCTypeSLE.Buffer, oDCDateSLE.Buffer, oDCAmountSLE.Buffer, oIvLogHis, cRem);
		oMemoEditWindow.Icon = new MODALLIGHT();
		oMemoEditWindow.Caption = "Memos for " + Core.Trim((string)oDCDescSLE.Buffer) + " -- " + RT.DToC((__Date)oDCDateSLE.Buffer);
		oMemoEditWindow.Show();
		return __Usual._NIL;
	}
}
