/*
 * Handles the push buttons for one contribution line in the edit window. Earmark opens a child
 * window filled from the line's controls. Delete removes the current grid row after a password
 * check, a closing-date check and confirmation prompts. Done copies each edit control into the
 * grid's data server. The grid server and the array aGridArr are read as holding the same rows in
 * the same order, so record numbers and counts serve as 1-based positions in aGridArr. nNewOrEdit
 * chooses between appending and editing, and both delete and done end with LineSECTION1(0) unless
 * the caller passes lSaving.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class EditCont 
{

/// <summary>
/// For type EA the earmark window gets a clone of aMemoArr, so changes made there do not alter this
/// line's memo rows directly. Any other type only shows a wait notice and help text around a
/// message box, then clears both.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual XSharp.__Usual PBEarmark(params XSharp.__Usual[] uPar)
{
	if (XSharp.__Usual.__InexactEquals(((XSingleLineEdit)oDCTypeSLE).Buffer, "EA")) {
		var aClone = AClone(aMemoArr);
		oEarmarkWindow = new EarmarkWindow(Owner);
		oEarmarkWindow.ParentWd = this;
		oEarmarkWindow.InitValues("EA", cClient, ((XSingleLineEdit)oDCTypeSLE).Buffer, ((XSingleLineEdit)oDCDateSLE).Buffer, ((XSingleLineEdit)oDCAmountSLE).Buffer, oIvLogHis, aClone);
		oEarmarkWindow.Icon = new MODALLIGHT();
		// Caption example: description "Smith  " and amount 250 give "Earmarked Contributions for
		// Smith --  $250.00 on " followed by the date in DToC form. Str3(250,12,2) pads the amount
		// to width 12, and LTrim strips that padding.
		oEarmarkWindow.Caption = "Earmarked Contributions for " + Trim((string)((XSingleLineEdit)oDCDescSLE).Buffer) + " --  $" + LTrim(Str3((XSharp.__Float)((XSingleLineEdit)oDCAmountSLE).Buffer, 12u, 2u)) + " on " + DToC((XSharp.__Date)((XSingleLineEdit)oDCDateSLE).Buffer);
		oEarmarkWindow.Show();
	}
	else {
		oDCFxEarmark.Buffer = "Loading . . . Please Wait";
		oDCFxEarmark.Show();
		((XFixedText)FxHelpText).Buffer = "Select the earmarked donation.  Use the arrow keys to scroll up or down.  Hit <Esc> to cancel.";
		ZipCodes.Functions.MsgBox("Earmarked Donation");
		((XFixedText)FxHelpText).Buffer = Space(0);
		oDCFxEarmark.Hide();
	}
	return XSharp.__Usual._NIL;
}

/// <summary>
/// Returns false at the first guard that fails: XPassWord with level 14, an empty server, a date
/// before the closing date, or a declined log or child-record prompt. Returns true once the row is
/// deleted.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual XSharp.__Usual PBLineDELETE(params XSharp.__Usual[] uPar)
{
	// RecNo is read before the guards because it indexes aGridArr further down. The first element
	// of each row is that row's array of supporting records.
	var x = (uint)IVarGet(XSharp.__Usual.ToObject(oDCbGrid.Server), "RecNo");
	if (!(ZipCodes.Functions.XPassWord((object)this, (uint)(14))))
		return false;
	if (XSharp.__Usual.__InexactEquals(IVarGet(XSharp.__Usual.ToObject(oDCbGrid.Server), "RecCount"), 0))
		return false;
	// Rows dated before the global GLOdCLOSDATE are never removed. The message spells the date
	// out, and the title shows it in DToC form.
	if ((XSharp.__Date)__InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bdate) < ZipCodes.Functions.GLOdCLOSDATE) {
		ZipCodes.Functions.MsgBox("Cannot delete records with dates prior to the closing date of "
			+ ZipCodes.Functions.XDateSpell(ZipCodes.Functions.GLOdCLOSDATE, false, false) + "."
			, "Closing date is " + DToC(ZipCodes.Functions.GLOdCLOSDATE));
		return false;
	}
	// A non-empty cLogCount means a log is attached, and declining this prompt cancels the whole
	// delete.
	if (!(Empty(cLogCount)))
		if (!(ZipCodes.Functions.YesNoBox("A Log is attached to this line .. Do you wish to delete the Log too ?"
			, RTrim((string)this.Caption) + ": Confirm Log Deletion")))
			return false;
	// Record x maps to aGridArr[x-1]. For example, record 3 with a two-element child array asks
	// about 2 supporting records, because Str2 gives "   2" and LTrim reduces it to "2".
	var lx = ALen((XSharp.__Array)aGridArr[checked((int)x) - 1, 0]);
	if (lx != (0)) {
		string boxText = "If you delete this record, you'll also delete " + LTrim(Str2((XSharp.__Float)lx, 4u)) + " supporting records.\r\n\r\nARE YOU SURE this is what you want to do?";
		if (!(ZipCodes.Functions.YesNoBox(boxText, "Confirm Deletion of Supporting Records")))
			return false;
	}
	// The grid is disabled during Delete and re-enabled afterwards. LineSECTION1(0) then runs, as
	// it does at the end of PBLineDONE.
	oDCbGrid.Disable();
	(oDCbGrid).Delete();
	(oDCbGrid).Enable();
	LineSECTION1(0);
	return true;
}

/// <summary>
/// The optional lSaving argument becomes false through Default when it is NIL. When it is true, the
/// closing LineSECTION1(0) call is skipped. The method returns false only when XValidLine fails.
/// </summary>
[XSharp.Internal.ClipperCallingConvention(new string[] { "lSaving" })]
public virtual XSharp.__Usual PBLineDONE(params XSharp.__Usual[] uPar)
{
	XSharp.__Usual d = (uPar != null && uPar.Length >= 1) ? uPar[0] : XSharp.__Usual._NIL;
	Default(ref d, false);
	if (!(bool)XValidLine())
		return false;
	// nNewOrEdit 0 appends a new record and array element, and 1 edits the element at nCurrEle.
	// Any other value writes nothing but still returns true.
	if ((nNewOrEdit == 1) || (nNewOrEdit == 0)) {
		XSharp.__Array aEle;
		if (nNewOrEdit == 0) {
			aEle = (XSharp.__Array)NewElement();
			__InternalSend(oDCbGrid.Server, "Append");
			AAdd(aGridArr, aEle);
			// After Append the new record is the last one, so RecCount is its 1-based position and
			// matches the element just added by AAdd.
			nCurrEle = (ushort)IVarGet(XSharp.__Usual.ToObject(oDCbGrid.Server), "RecCount");
		}
		else
			aEle = (XSharp.__Array)aGridArr[nCurrEle - 1];
		var changed = false;
		// Every field follows the same pattern: a new record is always written, while an edit
		// writes only when the control differs from the stored value. Most fields also set
		// changed.
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCItemCSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcode)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcode, oDCItemCSLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCDescSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bdesc)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bdesc, oDCDescSLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCDateSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bdate)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bdate, oDCDateSLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(cLogCount, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bplg)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bplg, cLogCount);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCAmountSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bamt)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bamt, oDCAmountSLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCCCISLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcci)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcci, oDCCCISLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCTypeSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._btype)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._btype, oDCTypeSLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCDebitSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bdr)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bdr, oDCDebitSLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCCreditSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcr)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcr, oDCCreditSLE.Buffer);
			changed = true;
		}
		// Category is padded to 5 characters on both sides before comparing, so a difference only
		// in trailing spaces is not treated as a change.
		if (((nNewOrEdit == 0) || (PadR(CategoryEdit.Buffer, 5, " ") != PadR(__InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcat), 5, " ")))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcat, CategoryEdit.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(PgyrEdit.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bpgyr)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bpgyr, PgyrEdit.Buffer);
			changed = true;
		}
		// The _bcrd field holds payment details chosen by the payment-method text. Charge packs
		// the card fields, Wire stores the wire text, and any other method blanks a non-empty
		// value.
		if (XSharp.__Usual.__InexactEquals(((VO.TextControl)oDCCCISLE).CurrentText, "Charge")) {
			// The Charge layout is 50 characters: the number padded to 20, the first letter of the
			// card type, the expiry with slashes removed padded to 4 (12/25 becomes 1225), the
			// security code padded to 5 and the authorization padded to 20. The same string is
			// built twice, once to compare and once to write.
			if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(PadR(IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.CardNumSLE), "Buffer"), 20, " ") + SubStr3((string)IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.CardTypeSLE), "Buffer"), 1u, 1u) + PadR(StrTran(IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.ExpSLE), "Buffer"), "/"), 4, " ") + PadR(IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.SecuritySLE), "Buffer"), 5, " ") + PadR(IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.AuthSLE), "Buffer"), 20, " "), __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcrd)))) {
				__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcrd, PadR(IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.CardNumSLE), "Buffer"), 20, " ") + SubStr3((string)IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.CardTypeSLE), "Buffer"), 1u, 1u) + PadR(StrTran(IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.ExpSLE), "Buffer"), "/"), 4, " ") + PadR(IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.SecuritySLE), "Buffer"), 5, " ") + PadR(IVarGet(XSharp.__Usual.ToObject(oCardInfoDiag.AuthSLE), "Buffer"), 20, " "));
				changed = true;
			}
		}
		else if (XSharp.__Usual.__InexactEquals(((VO.TextControl)oDCCCISLE).CurrentText, "Wire")) {
			if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(IVarGet(XSharp.__Usual.ToObject(oWireInfoDiag.WireInfoSLE), "Buffer"), __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcrd)))) {
				__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcrd, IVarGet(XSharp.__Usual.ToObject(oWireInfoDiag.WireInfoSLE), "Buffer"));
				changed = true;
			}
		}
		else {
			if (!(Empty(__InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcrd)))) {
				__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcrd, Space(0));
				changed = true;
			}
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCCommentSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcommnt)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcommnt, oDCCommentSLE.Buffer);
			changed = true;
		}
		var x1 = XSharp.__Usual.__InexactEquals(((VO.CheckBox)oDCMailedCBX).Checked, true) ? "*" : Space(1);
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(x1, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bltr)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bltr, x1);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCMailDateSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bmail)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bmail, oDCMailDateSLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCLetterSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._blcode)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._blcode, oDCLetterSLE.Buffer);
			changed = true;
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCCheckSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bcheck)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bcheck, oDCCheckSLE.Buffer);
		}
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCBatchSLE.Buffer, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bbatch)))) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bbatch, oDCBatchSLE.Buffer);
		}
		// A back-reference change also raises lUpdateLoans, in addition to marking the row
		// changed.
		if (((nNewOrEdit == 0) || XSharp.__Usual.__InexactNotEquals(oDCBackRefSLE.BackRefTrans, __InternalSend(oDCbGrid.Server, "FIELDGET", (XSharp.__Usual)SymbolTable._bbackref)))) {
			changed = true;
			lUpdateLoans = true;
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bbackref, oDCBackRefSLE.BackRefTrans);
		}
		// aEle[0] holds the memo rows last stored for this element. When aMemoArr differs, it is
		// cloned in, aEle[1] is set to 1, and cRChild and cRChType are written to the record.
		if (!(ZipCodes.Functions.ACompare(aMemoArr, (XSharp.__Array)aEle[0]))) {
			aEle[0] = AClone(aMemoArr);
			aEle[1] = 1;
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bchild, cRChild);
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bchtype, cRChType);
			changed = true;
		}
		// The line's type, code, description, date and batch are copied into globals on every
		// save, whether or not anything changed.
		ZipCodes.Functions.GLOcENTRYTYPE = cTip;
		ZipCodes.Functions.GLOcENTRYCODE = (string)oDCItemCSLE.Buffer;
		ZipCodes.Functions.GLOcENTRYDESC = (string)oDCDescSLE.Buffer;
		ZipCodes.Functions.GLOdENTRYDATE = (XSharp.__Date)oDCDateSLE.Buffer;
		ZipCodes.Functions.GLOnBATCHNO = (int)(oDCBatchSLE.Buffer);
		// Only a changed row gets X in _bchanged and the current global branch number in _bbranch.
		if (changed) {
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bchanged, "X");
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._bbranch, ZipCodes.Functions.GLOnBRANCHNO);
		}
		// A new record draws its transaction number from XGiveMeANumber and stores aEle itself,
		// which AAdd already placed at that slot. An edited element is replaced by a clone of
		// itself.
		if (nNewOrEdit == 0) {
			nTrans = ZipCodes.Functions.XGiveMeANumber(SymbolTable._tno);
			__InternalSend(oDCbGrid.Server, "FIELDPUT", (XSharp.__Usual)SymbolTable._btrans, nTrans);
			aGridArr[nCurrEle - 1] = aEle;
		}
		else
			aGridArr[nCurrEle - 1] = AClone(aEle);
		oDCbGrid.Refresh(true);
	}
	if (!(bool)d)
		LineSECTION1(0);
	return true;
}
}//EditCont
