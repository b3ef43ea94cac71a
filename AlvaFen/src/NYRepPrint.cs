/*
 * Turns transaction records into "NY" state report detail lines. InitValues takes the shared data
 * sources and reads the report date range from the parent window. InitVars stores the per-report
 * header values and resets the per-letter tallies. Itemize runs once per transaction: the base
 * class fills the detail record oDclxxx, then this code rewrites its form, item code and
 * reimbursement date. Itemize's lookup in oComKsh relies on the "CODE" order that InitValues sets,
 * so InitValues must run first.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class NYRepPrint : StateRepPrint
{
	private int nPage ;
	private __Float nPageTot ;
	private __Float ntotal ;
	private string cCommID ;
	private __Float fTotLine ;
	private __Float fBotLine ;
	/// <summary>
	/// Built by InitVars as 17 rows of {letter, 0, blank date}, one for each letter from A to Q.
	/// </summary>
	private __Array aUnitemize ;
	private int nRptNum ;
	private string cElectYear ;
	private string cSubmit ;
	private string cPIN ;
	private __Float nPrevCont ;
	private __Float nPrevExp ;
	private __Float nPrevLoan ;
	private __Float nPrevHouseKCont ;
	private __Float nPrevHouseKExp ;
	/// <summary>
	/// Per-letter counters and totals for letters A to Q; InitVars sets every one of them to zero.
	/// </summary>
	private __Float nACount ;
	private __Float nBCount ;
	private __Float nCCount ;
	private __Float nDCount ;
	private __Float nECount ;
	private __Float nFCount ;
	private __Float nGCount ;
	private __Float nHCount ;
	private __Float nICount ;
	private __Float nJCount ;
	private __Float nKCount ;
	private __Float nLCount ;
	private __Float nMCount ;
	private __Float nNCount ;
	private __Float nOCount ;
	private __Float nPCount ;
	private __Float nQCount ;
	private __Float nATotal ;
	private __Float nBTotal ;
	private __Float nCTotal ;
	private __Float nDTotal ;
	private __Float nETotal ;
	private __Float nFTotal ;
	private __Float nGTotal ;
	private __Float nHTotal ;
	private __Float nITotal ;
	private __Float nJTotal ;
	private __Float nKTotal ;
	private __Float nLTotal ;
	private __Float nMTotal ;
	private __Float nNTotal ;
	private __Float nOTotal ;
	private __Float nPTotal ;
	private __Float nQTotal ;

	/// <summary>
	/// Returns an empty string when the occi field is empty. When occi matches "C" and cLoop is
	/// "C", returns the raw check field. When occi matches "C" and cLoop is anything else, returns
	/// the check value as text with leading spaces trimmed, so 1234 gives "1234". For any other
	/// occi value, returns XSayCCI's result for it.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cLoop", "oXopn" })]
	virtual public __Usual CheckString(params __Usual[] args)
	{
		// Arguments are positional, and any that are missing become NIL.
		int nArgs = args != null ? args.Length : 0 ;
		__Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL ;
		__Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL ;
		string cStrAmt ;
		cStrAmt = Space(0);
		if (!Empty(__InternalSend(oXopn, "FIELDGET", FormSymbols._occi)))
		{
			if (__Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FormSymbols._occi), "C"))
			{
				cStrAmt = (string)(__Usual.__InexactEquals(cLoop, "C") ? __InternalSend(oXopn, "FIELDGET", FormSymbols._ocheck) : (__Usual)LTrim(Str2((__Float)__InternalSend(oXopn, "FIELDGET", FormSymbols._ocheck), 7)));
			}
			else
			{
				cStrAmt = XSayCCI((string)__InternalSend(oXopn, "FIELDGET", FormSymbols._occi), true, (byte)8);
			}
		}
		return cStrAmt;
	}

	[ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oCpgKsh", "oPrintBar", "oFxHelp" })]
	override public __Usual InitValues(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0 ;
		__Usual oMaster = nArgs >= 1 ? args[0] : __Usual._NIL ;
		__Usual oMastr2 = nArgs >= 2 ? args[1] : __Usual._NIL ;
		__Usual oMasSup = nArgs >= 3 ? args[2] : __Usual._NIL ;
		__Usual oDclxxx = nArgs >= 4 ? args[3] : __Usual._NIL ;
		__Usual oRopnKsh = nArgs >= 5 ? args[4] : __Usual._NIL ;
		__Usual oEopnKsh = nArgs >= 6 ? args[5] : __Usual._NIL ;
		__Usual oLogHis = nArgs >= 7 ? args[6] : __Usual._NIL ;
		__Usual oComKsh = nArgs >= 8 ? args[7] : __Usual._NIL ;
		__Usual oCpgKsh = nArgs >= 9 ? args[8] : __Usual._NIL ;
		__Usual oPrintBar = nArgs >= 10 ? args[9] : __Usual._NIL ;
		__Usual oFxHelp = nArgs >= 11 ? args[10] : __Usual._NIL ;
		// The base call receives every argument except oCpgKsh, which is kept only here and set to
		// its "CatCode" order.
		base.InitValues(oMaster, oMastr2, oMasSup, oDclxxx, oRopnKsh, oEopnKsh, oLogHis, oComKsh, oPrintBar, oFxHelp);
		this.oCpgKsh = (XUseFile)(object)__Usual.ToObject(oCpgKsh);
		((VO.DbServer)this.oCpgKsh).SetOrder("CatCode");
		// The date range comes from the Buffer of the parent window's Date1SLE and Date2SLE
		// controls.
		dDate1 = (__Date)IVarGet((object)__Usual.ToObject(IVarGet((object)oParentWD, "Date1SLE")), "Buffer");
		dDate2 = (__Date)IVarGet((object)__Usual.ToObject(IVarGet((object)oParentWD, "Date2SLE")), "Buffer");
		cRptState = "NY";
		// When GLOlCANDIDATE is set, the cycle start comes from XCycleStart. Otherwise it is
		// January 1 of the start date's year, so a start date in 2022 gives CToD("01/01/2022").
		dCycle1 = (GLOlCANDIDATE) ? XCycleStart(dDate1) : CToD("01/01/" + Str2((__Float)Year(dDate1), 4));
		// The cycle always ends at the report's end date.
		dCycle2 = dDate2;
		((VO.DbServer)this.oComKsh).SetOrder("CODE");

		return __Usual._NIL;

	}

	[ClipperCallingConvention(new string[] { "nRptNum", "cRptType", "cElectYear", "dElectDate", "cCmteID", "cPIN", "nAmtFwd", "nPrevCont", "nPrevExp", "nPrevLoan", "nPrevHouseKCont", "nPrevHouseKExp", "lAmendment" })]
	virtual public __Usual InitVars(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0 ;
		__Usual nRptNum = nArgs >= 1 ? args[0] : __Usual._NIL ;
		__Usual cRptType = nArgs >= 2 ? args[1] : __Usual._NIL ;
		__Usual cElectYear = nArgs >= 3 ? args[2] : __Usual._NIL ;
		__Usual dElectDate = nArgs >= 4 ? args[3] : __Usual._NIL ;
		__Usual cCmteID = nArgs >= 5 ? args[4] : __Usual._NIL ;
		__Usual cPIN = nArgs >= 6 ? args[5] : __Usual._NIL ;
		__Usual nAmtFwd = nArgs >= 7 ? args[6] : __Usual._NIL ;
		__Usual nPrevCont = nArgs >= 8 ? args[7] : __Usual._NIL ;
		__Usual nPrevExp = nArgs >= 9 ? args[8] : __Usual._NIL ;
		__Usual nPrevLoan = nArgs >= 10 ? args[9] : __Usual._NIL ;
		__Usual nPrevHouseKCont = nArgs >= 11 ? args[10] : __Usual._NIL ;
		__Usual nPrevHouseKExp = nArgs >= 12 ? args[11] : __Usual._NIL ;
		__Usual lAmendment = nArgs >= 13 ? args[12] : __Usual._NIL ;
		uint nA ;
		uint nLen ;
		string cArr ;
		this.nRptNum = (int)(nRptNum);
		this.cRptType = (string)(cRptType);
		this.cElectYear = (string)(cElectYear);
		this.dElectDate = (__Date)(dElectDate);
		this.cCmteID = (string)(cCmteID);
		this.cPIN = (string)(cPIN);
		this.nAmtFwd = (__Float)(nAmtFwd);
		this.nPrevCont = (__Float)(nPrevCont);
		this.nPrevExp = (__Float)(nPrevExp);
		this.nPrevLoan = (__Float)(nPrevLoan);
		this.nPrevHouseKCont = (__Float)(nPrevHouseKCont);
		this.nPrevHouseKExp = (__Float)(nPrevHouseKExp);
		this.lAmendment = (bool)(lAmendment);
		nACount = 0;
		nBCount = 0;
		nCCount = 0;
		nDCount = 0;
		nECount = 0;
		nFCount = 0;
		nGCount = 0;
		nHCount = 0;
		nICount = 0;
		nJCount = 0;
		nKCount = 0;
		nLCount = 0;
		nMCount = 0;
		nNCount = 0;
		nOCount = 0;
		nPCount = 0;
		nQCount = 0;
		nATotal = 0;
		nBTotal = 0;
		nCTotal = 0;
		nDTotal = 0;
		nETotal = 0;
		nFTotal = 0;
		nGTotal = 0;
		nHTotal = 0;
		nITotal = 0;
		nJTotal = 0;
		nKTotal = 0;
		nLTotal = 0;
		nMTotal = 0;
		nNTotal = 0;
		nOTotal = 0;
		nPTotal = 0;
		nQTotal = 0;
		// The loop below adds one aUnitemize row per character of this string, 17 rows in all.
		// SubStr3 is 1-based, so nA = 2 adds {"B", 0, blank date}.
		cArr = "ABCDEFGHIJKLMNOPQ";
		nLen = SLen(cArr);
		aUnitemize = new __Array(new __Usual[0]);

		for (nA = 1; nA <= nLen; nA++)
		{
			// CToD of blanks gives an empty date.
			AAdd(aUnitemize, new __Array(new __Usual[] { SubStr3(cArr, nA, 1), 0, CToD(Space(10)) }));
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cLoop", "oXopn", "nAmount2" })]
	override public __Usual Itemize(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0 ;
		__Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL ;
		__Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL ;
		__Usual nAmount2 = nArgs >= 3 ? args[2] : __Usual._NIL ;
		string cCatNum = "" ;
		string cDetail = "" ;
		string cPrefix = "" ;
		string cOrder = "" ;
		string cIt = "" ;
		int nArr, nRecNo ;
		string cRptForm = "" ;
		string cStateOrg = "" ;
		// The base class fills oDclxxx for this transaction with nAmount2 as the amount; the code
		// below then overwrites some of its fields.
		base.Itemize(cLoop, oXopn, "", nAmount2);
		if (lFedCmte)
		{
			cCatNum = (string)(Fed2StateCat(cLoop, oXopn)); // converts a given Fed category to a State code
			((VO.DataServer)oDclxxx).FIELDPUT(FormSymbols._rptform, cCatNum);
		}
		// Runs only when the rptform code starts with L or M; it stores a reimbursement date in
		// itemdate2. The lookup file is oRopnKsh when cLoop is "D" and oEopnKsh otherwise.
		if (Instr(SubStr3((string)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._rptform), 1, 1), "LM"))
		{
			__Date dReimburse = XReimburseDate((int)(Val((string)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._filenum))), (__Date)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate), (__Float)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._amount), __Usual.__InexactEquals(cLoop, "D") ? oRopnKsh : oEopnKsh);
			((VO.DataServer)oDclxxx).FIELDPUT(FormSymbols._itemdate2, dReimburse);
		}
		// The payment type comes from occi and is written to the form field in both branches.
		cIt = (string)(NYPmtType(__InternalSend(oXopn, "FIELDGET", FormSymbols._occi)));
		if (__Usual.__InexactEquals(cLoop, "D"))
		{
			cPrefix = Space(1);
			cDetail = (string)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._itemcode);
			// For check payments the check number is appended, so check 501 gives "CHK501".
			if (__StringEquals(cIt, "CHK"))
			{
				cIt += LTrim(Str2((__Float)__InternalSend(oXopn, "FIELDGET", FormSymbols._ocheck), 7));
			}
			((VO.DataServer)oDclxxx).FIELDPUT(FormSymbols._form, cIt);
			// Looks up "E" plus the item code in oComKsh, under the "CODE" order set in
			// InitValues; when found, its fprog value becomes the prefix.
			if ((bool)(((VO.DataServer)oComKsh).Seek("E" + cDetail, false, false)))
			{
				cPrefix = RTrim((string)((VO.DataServer)oComKsh).FIELDGET(FormSymbols._fprog));
			}
			// Appending "/" means only whole codes in the list are accepted: "OFF" becomes "OFF/",
			// which is not found, so the prefix falls back to NYPurpose of the purpose text, as it
			// also does when the prefix is empty.
			if (Empty(cPrefix) || !Instr(cPrefix + "/", "CMAIL/CONSL/CONSV/CNTRB/FUNDR/LWNSN/LITER/OFFCE/OTHER/PETIT/BKFEE/POLLS/POSTA/PRINT/PROFL/RADIO/REIMB/RENTO/TVADS/VOTER/WAGES/INT/"))
			{
				cPrefix = NYPurpose((string)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._purpose));
			}
			((VO.DataServer)oDclxxx).FIELDPUT(FormSymbols._itemcode, cPrefix);
			// For REIMB items whose ochild matches "P", one extra memo line is written for each
			// record that shares this transaction number.
			if (__StringEquals(cPrefix, "REIMB") && __Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FormSymbols._ochild), "P"))
			{
				// Both values are read before the loop, because each base.Itemize call inside it
				// refills oDclxxx.
				cStateOrg = RTrim((string)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._rptform));
				cRptForm = RTrim((string)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._name));
				nArr = (int)(__InternalSend(oXopn, "FIELDGET", FormSymbols._otrans));
				nRecNo = (int)IVarGet((object)__Usual.ToObject(oXopn), "Recno");
				cOrder = (string)__InternalSend(oXopn, "OrderInfo", 5);
				__InternalSend(oXopn, "SetOrder", "TRANS");
				// The seek key is the transaction number padded to 7 characters plus "X", so 42
				// gives "     42X". The loop stops at the first record with a different
				// transaction number, or at end of file.
				if ((bool)(__InternalSend(oXopn, "Seek", Str2((__Float)nArr, 7) + "X", false, false)))
				{
					while (__Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FormSymbols._otrans), nArr) && !(bool)IVarGet((object)__Usual.ToObject(oXopn), "Eof"))
					{
						// Each child line is itemized with a zero amount and marked as item code
						// R-DET, form cIt plus "R". Its memo shows the child's own amount and
						// purpose followed by the saved name.
						base.Itemize(cLoop, oXopn, "", 0);
						((VO.DataServer)oDclxxx).FIELDPUT(FormSymbols._itemcode, "R-DET");
						((VO.DataServer)oDclxxx).FIELDPUT(FormSymbols._form, cIt + "R");
						((VO.DataServer)oDclxxx).FIELDPUT(FormSymbols._memotext, "Memo: $" + LTrim(NtoC((__Float)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._amount), 10, 2)) + " " + RTrim((string)((VO.DataServer)oDclxxx).FIELDGET(FormSymbols._purpose)) + " (" + cRptForm + ")");
						// Each child line is counted toward paging under the parent's rptform
						// code.
						PageCounter(cStateOrg);
						__InternalSend(oXopn, "Skip", 1); // skip to next record for this trans
					}
				}
				// Without this restore, the caller would carry on from the last child record in
				// the TRANS order.
				__InternalSend(oXopn, "SetOrder", cOrder);
				__InternalSend(oXopn, "GoTo", nRecNo);
			}
		}
		else
		{
			((VO.DataServer)oDclxxx).FIELDPUT(FormSymbols._form, cIt);
		}
		// All paths return NIL; the results are left in oDclxxx.
		return __Usual._NIL;
	}

}
