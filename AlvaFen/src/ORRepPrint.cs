/*
 * Builds a campaign-finance report for Oregon from receipt and disbursement files over a date
 * range, prints it grouped by schedule, and can also export it as XML. PrinterExpose drives the
 * run. It walks each file by date and passes each record to ORSelect, which filters it, adds it to
 * running totals and the per-schedule aTotals table, and calls Itemize once the calendar-year
 * aggregate reaches 100. Itemize fills form, purpose, category and event code on the current
 * oDclxxx row, using OREntity, ORType and ORSubType. ORPrn then prints oDclxxx grouped by report
 * form, and OROutput writes all contacts first, then all transactions. InitValues must run first,
 * because it sets the dates, the code-table order and the empty totals that the later steps rely
 * on.
 */
using System.Linq;
using System;
using XSharp;
using XSharp.RT;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
public class ORRepPrint : StateRepPrint {
/// <summary>
/// Alignment flags passed as the last argument of FcSay and FnSay. ORPrn and PageHeader use them to
/// place each printed field.
/// </summary>
private const int AlignTopLeft = 34;
private const int AlignTopRight = 32;
private const int AlignTopCenter = 35;
/// <summary>
/// One row per schedule, each shaped as {schedule code padded to 2, label, unitemized sum, total
/// sum}. ORSelect builds and updates the rows, ORPrn reads them, and InitValues empties the table
/// before each run. The rows are read with zero-based indexes, so [n-1, 2] is the unitemized sum
/// and [n-1, 3] is the total.
/// </summary>
private XSharp.__Array aTotals;
[XSharp.Internal.ClipperCallingConvention(new [] {"oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp"})]
public override __Usual InitValues(params __Usual[] x ) {
  int numargs = x != null ? x.Length : 0;
  __Usual oMaster = numargs >= 1 ? x[0] : __Usual._NIL;
  __Usual oMastr2 = numargs >= 2 ? x[1] : __Usual._NIL;
  __Usual oMasSup = numargs >= 3 ? x[2] : __Usual._NIL;
  __Usual oDclxxx = numargs >= 4 ? x[3] : __Usual._NIL;
  __Usual oRopnKsh = numargs >= 5 ? x[4] : __Usual._NIL;
  __Usual oEopnKsh = numargs >= 6 ? x[5] : __Usual._NIL;
  __Usual oLogHis = numargs >= 7 ? x[6] : __Usual._NIL;
  __Usual oComKsh = numargs >= 8 ? x[7] : __Usual._NIL;
  __Usual oPrintBar = numargs >= 9 ? x[8] : __Usual._NIL;
  __Usual oFxHelp = numargs >= 10 ? x[9] : __Usual._NIL;
// The base class sets up the servers and parent window before this method reads oParentWD, oComKsh
// and oDclxxx.
base.InitValues(oMaster, oMastr2, oMasSup, oDclxxx, oRopnKsh, oEopnKsh, oLogHis, oComKsh, oPrintBar, oFxHelp);
dDate1 = (__Date) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer");
dDate2 = (__Date) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer");
// Builds January 1 of the start date's year. XDCAggr in ORSelect adds up amounts from this date,
// so each aggregate covers the calendar year up to the record's date. For example, a start date in
// March 2020 gives "01/01/2020".
dCycle1 = CToD("01/01/" + Str2((__Float) Year(dDate1), 4));
cRptState = "OR";
// ORType looks items up with Seek(cType + cCode), so the code table needs this order before any
// record is itemized.
this.oComKsh.SetOrder("CODE");
aTotals = new __Array(new __Usual[0]);
cCmteID = Upper(Trim((string) ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid)));
// A non-empty value here is what makes PrinterExpose call OROutput. OROutput then replaces it with
// a generated path.
cFilename = AllTrim((string) IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FileNameSLE")), "Buffer"));
return __Usual._NIL;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cLoop", "oXopn", "nAmount2"})]
public override __Usual Itemize(params __Usual[] x ) {
  int numargs = x != null ? x.Length : 0;
  __Usual cLoop = numargs >= 1 ? x[0] : __Usual._NIL;
  __Usual oXopn = numargs >= 2 ? x[1] : __Usual._NIL;
  __Usual nAmount2 = numargs >= 3 ? x[2] : __Usual._NIL;
string cType01 = "";
string cForm = "";
string cLocation = "";
string cType = "";
string cPurpose = "";
int nFileNum;
int nLoop;
// An empty string is passed as the third argument, so nAmount2 reaches the base class in fourth
// place.
base.Itemize(cLoop, oXopn, "", nAmount2);

// Reads the file number and the source record number from oDclxxx's current row. The file number
// is stored as text, which is why it goes through Val.
nFileNum = (int) Val((string) oDclxxx.FIELDGET(FormSymbols._filenum));
nLoop = (int) oDclxxx.FIELDGET(FormSymbols._record);

// Moves the receipt or disbursement server to the row's source record, so the fields read below
// belong to the same transaction.
Send(oXopn, "GoTo", nLoop);

// Maps the payment code to a form name: "C" gives CHK, "$" gives CA, "V" gives CC and "W" gives
// ACH. Any other code leaves the form empty, and OROutput then writes no payment-method element.
cType01 = (string) Send(oXopn, "FIELDGET", FormSymbols._occi);
if (__StringEquals(cType01, "C")) {
	cForm = "CHK";
} else if (__StringEquals(cType01, "$")) {
	cForm = "CA";
} else if (__StringEquals(cType01, "V")) {
	cForm = "CC";
} else if (__StringEquals(cType01, "W")) {
	cForm = "ACH";
} else {
	cForm = Space(0);
}

oDclxxx.FIELDPUT(FormSymbols._form, cForm);
// Only receipts copy their description into purpose. Disbursement rows keep whatever purpose they
// already hold.
if (__Usual.__InexactEquals(cLoop, "C")) {
	cPurpose = (string) Send(oXopn, "FIELDGET", FormSymbols._odesc);
	oDclxxx.FIELDPUT(FormSymbols._purpose, cPurpose);
}

// The category comes from the master record for this file number. A non-empty type code is mapped
// through OREntity. Otherwise the key field decides: a key contained in "15" gives I, a key of "2"
// gives P or C depending on the company name, and anything else gives B.
oMaster.Seek(nFileNum, false, false);
if (!Empty(oMaster.FIELDGET(FormSymbols._ftype))) {
	cType = (string) OREntity(oMaster.FIELDGET(FormSymbols._ftype));
} else {
	if (Instr((string) oMaster.FIELDGET(FormSymbols._fkey), "15")) {
		cType = "I";
	} else if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._fkey), "2")) {
		// Looks for the word PARTY, with a space on each side, inside the upper-cased company
		// name. "DEMOCRATIC PARTY OF X" gives P, while "PARTYLINE INC" does not.
		if (Instr(" PARTY ", Upper((string) oMaster.FIELDGET(FormSymbols._fcompany)))) {
			cType = "P";
		} else {
			cType = "C";
		}
	} else {
		cType = "B";
	}
}

oDclxxx.FIELDPUT(FormSymbols._category, cType);

// The first two characters of the report form are the schedule code. ORType uses it to choose the
// sub-type rules.
cLocation = SubStr3((string) oDclxxx.FIELDGET(FormSymbols._rptform), 1, 2);

// Disbursement rows, where cLoop is "D", are looked up in the code table with prefix "E". All
// other rows use prefix "C". The resulting sub-type is stored as the row's event.
cType01 = (string) ORType(__Usual.__InexactEquals(cLoop, "D") ? "E" : "C", oDclxxx.FIELDGET(FormSymbols._itemcode), cLocation, oDclxxx.FIELDGET(FormSymbols._purpose));

oDclxxx.FIELDPUT(FormSymbols._event, cType01);

return __Usual._NIL;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cType"})]
public virtual __Usual OREntity(params __Usual[] x ) {
  int numargs = x != null ? x.Length : 0;
  __Usual cType = numargs >= 1 ? x[0] : __Usual._NIL;
string cEntity = "";
// Instr(cType, list) is true when the type code appears inside the list. For example, "L" gives B,
// "U" gives C and "S" gives P, and any code not matched below gives O.
if (Instr((string) cType, "CLW")) {
	cEntity = "B";
} else if (Instr((string) cType, "NFUPRMKBZ")) {
	cEntity = "C";
} else if (__Usual.__InexactEquals(cType, "D")) {
	cEntity = "F";
} else if (__Usual.__InexactEquals(cType, "I")) {
	cEntity = "I";
} else if (__Usual.__InexactEquals(cType, "T")) {
	cEntity = "L";
} else if (Instr((string) cType, "OYSG")) {
	cEntity = "P";
} else {
	cEntity = "O";
}
return cEntity;
}
[XSharp.Internal.ClipperCallingConvention(new string[] {})]
public virtual unsafe __Usual OROutput(params __Usual[] x ) {
string cEvent = "";
string cType = "";
__Array cRTPrefix;
uint nFileNum;
string cCityName = "";
string cState = "";
int nLoop01;
string cCheckNo = "";
string cLoop = "";

oDclxxx.SetOrder("ElleliaOrd01");
oDclxxx.GoTop();

// The output name is built from the global path plus "OR" and the end date in yyyymmdd form. For
// an end date of 30 June 2020 this gives OR20200630.XML. The name typed by the user only decides
// whether this method runs.
cFilename = ZipCodes.Functions.GLOcDCLPPATH + "OR" + DToS(dDate2) + ".XML";
pHandle = (void*) FCreate(cFilename);
FWrite((IntPtr) pHandle, "<?xml version=\"1.0\"?>\n");
FWrite((IntPtr) pHandle, "<campaign-finance-transactions filer-id=\"" + AllTrim(cCmteID) + "\" xsi:schemaLocation=\"http://www.sos.state.or.us/elections/pages/cand/campaign_finance/cf.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"http://www.state.or.us/sos/ebs2/ce/dataobject\">\n");
// First pass: one contact element per oDclxxx row, keyed by file number. The transactions written
// in the second pass refer back to these by contact-id.
while (!(bool) oDclxxx.EoF) {

	//- Contact
	nFileNum = (uint) Val((string) oDclxxx.FIELDGET(FormSymbols._filenum));
	cType = AllTrim((string) oDclxxx.FIELDGET(FormSymbols._category));

	FWrite((IntPtr) pHandle, "<contact id=\"" + AllTrim((string) oDclxxx.FIELDGET(FormSymbols._filenum)) + "\">\n");
	FWrite((IntPtr) pHandle, "<type>" + cType + "</type>\n");
	FWrite((IntPtr) pHandle, "<contact-name>\n");

	oMaster.Seek(nFileNum, false, false);
	if (Instr(cType, "CP")) {
		FWrite((IntPtr) pHandle, "<committee>\n");
		FWrite((IntPtr) pHandle, "<id>" + AllTrim((string) oDclxxx.FIELDGET(FormSymbols._regnum)) + "</id>\n");
		FWrite((IntPtr) pHandle, "</committee>\n");
	} else if (Instr(cType, "IF")) {
		// XFEC2AName splits the full name into five parts: prefix, first, middle, last and suffix.
		// Each part is written only when it is not empty.
		cRTPrefix = ZipCodes.Functions.XFEC2AName((string) oDclxxx.FIELDGET(FormSymbols._name));
		if (!Empty(cRTPrefix[0])) {
			FWrite((IntPtr) pHandle, "<prefix>" + XmlText((string) cRTPrefix[0]) + "</prefix>\n");
		}
		if (!Empty(cRTPrefix[1])) {
			FWrite((IntPtr) pHandle, "<first>" + XmlText((string) cRTPrefix[1]) + "</first>\n");
		}
		if (!Empty(cRTPrefix[2])) {
			FWrite((IntPtr) pHandle, "<middle>" + XmlText((string) cRTPrefix[2]) + "</middle>\n");
		}
		if (!Empty(cRTPrefix[3])) {
			FWrite((IntPtr) pHandle, "<last>" + XmlText((string) cRTPrefix[3]) + "</last>\n");
		}
		if (!Empty(cRTPrefix[4])) {
			FWrite((IntPtr) pHandle, "<suffix>" + XmlText((string) cRTPrefix[4]) + "</suffix>\n");
		}
		if (!Empty(oMaster.FIELDGET(FormSymbols._ftitle))) {
			FWrite((IntPtr) pHandle, "<title>" + XmlText(AllTrim((string) oMaster.FIELDGET(FormSymbols._ftitle))) + "</title>\n");
		}
	} else if (__StringEquals(cType, "B")) {
	//- b Business Entities
		FWrite((IntPtr) pHandle, "<business-name>" + XmlText(AllTrim((string) oDclxxx.FIELDGET(FormSymbols._name))) + "</business-name>\n");
	}
	FWrite((IntPtr) pHandle, "</contact-name>\n");
	FWrite((IntPtr) pHandle, "<address>\n");
	if (!Empty(oDclxxx.FIELDGET(FormSymbols._address1))) {
		FWrite((IntPtr) pHandle, "<street1>" + XmlText(AllTrim((string) oDclxxx.FIELDGET(FormSymbols._address1))) + "</street1>\n");
	}
	if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2))) {
		FWrite((IntPtr) pHandle, "<street2>" + XmlText(AllTrim((string) oDclxxx.FIELDGET(FormSymbols._address2))) + "</street2>\n");
	}

	if (!Empty(oDclxxx.FIELDGET(FormSymbols._city))) {
		FWrite((IntPtr) pHandle, "<city>" + XmlText(AllTrim((string) oDclxxx.FIELDGET(FormSymbols._city))) + "</city>\n");
	}
	if (!Empty(oDclxxx.FIELDGET(FormSymbols._state))) {
		FWrite((IntPtr) pHandle, "<state>" + (string) oDclxxx.FIELDGET(FormSymbols._state) + "</state>\n");
	}
	// Splits a stored zip such as "97201-1234". The first five characters, "97201", become zip.
	// The text from position 6 on, "-1234", is 5 characters after trimming, which meets the
	// minimum of 4, so it is written as zip-plus4 with the hyphen removed, giving "1234".
	if (!Empty(oDclxxx.FIELDGET(FormSymbols._zip))) {
		if (!Empty(SubStr3((string) oDclxxx.FIELDGET(FormSymbols._zip), 1, 5))) {
			FWrite((IntPtr) pHandle, "<zip>" + SubStr3((string) oDclxxx.FIELDGET(FormSymbols._zip), 1, 5) + "</zip>\n");
		}
		if (SLen(AllTrim(SubStr2((string) oDclxxx.FIELDGET(FormSymbols._zip), 6))) >= 4) {
			FWrite((IntPtr) pHandle, "<zip-plus4>" + StrTran(SubStr2((string) oDclxxx.FIELDGET(FormSymbols._zip), 6), "-") + "</zip-plus4>\n");
		}
	}
	// A county is written only for Oregon addresses, and only when the master record has a county
	// code. SayCounty turns that code into a name.
	if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._state), "OR") && !Empty(oMaster.FIELDGET(FormSymbols._fcounty))) {
		FWrite((IntPtr) pHandle, "<county>" + ZipCodes.Functions.SayCounty(oMaster.FIELDGET(FormSymbols._fcounty), "OR", 0) + "</county>\n");
	}

	FWrite((IntPtr) pHandle, "</address>\n");
	if (!Empty(oDclxxx.FIELDGET(FormSymbols._occupation))) {
		FWrite((IntPtr) pHandle, "<occupation>" + XmlText(AllTrim((string) oDclxxx.FIELDGET(FormSymbols._occupation))) + "</occupation>\n");
	}
	if (!Empty(oDclxxx.FIELDGET(FormSymbols._employer))) {
		FWrite((IntPtr) pHandle, "<employment>\n");

		// Employer city and state are cleared for each contact, so values left over from an
		// earlier row are never written.
		cCityName = cState = Space(0);
		FWrite((IntPtr) pHandle, "<employer-name>" + XmlText(AllTrim((string) oDclxxx.FIELDGET(FormSymbols._employer))) + "</employer-name>\n");
		// If the master record's fahw field is "W", its own city and state are used. Otherwise, if
		// fehw is "W", the city and state come from the matching oMastr2 record, when one is
		// found.
		if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._fahw), "W")) {
			cCityName = AllTrim((string) oMaster.FIELDGET(FormSymbols._fcity));
			cState = AllTrim((string) oMaster.FIELDGET(FormSymbols._fstate));
		} else if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._fehw), "W")) {

			if ((bool) oMastr2.Seek(nFileNum, false, false)) {
				cCityName = AllTrim((string) oMastr2.FIELDGET(FormSymbols._fcity));
				cState = AllTrim((string) oMastr2.FIELDGET(FormSymbols._fstate));
			}
		}

		if (!Empty(cCityName)) {
			FWrite((IntPtr) pHandle, "<city>" + XmlText(cCityName) + "</city>\n");
		}
		if (!Empty(cState)) {
			FWrite((IntPtr) pHandle, "<state>" + cState + "</state>\n");
		}
		FWrite((IntPtr) pHandle, "</employment>\n");
	}

	FWrite((IntPtr) pHandle, "</contact>\n");
	oDclxxx.Skip(1);

}

// Second pass over the same order: one transaction element per row.
oDclxxx.SetOrder("ElleliaOrd01");
oDclxxx.GoTop();

while (!(bool) oDclxxx.EoF) {
	cEvent = SubStr3((string) oDclxxx.FIELDGET(FormSymbols._event), 1, 3);
	cLoop = (string) oDclxxx.FIELDGET(FormSymbols._util);
	nLoop01 = (int) oDclxxx.FIELDGET(FormSymbols._record);

	// Receipts ("C") take the check number as text from the receipt file. Disbursements hold it as
	// a number, which is formatted to 7 digits with no decimals and then trimmed. An empty result
	// means no check-no element is written.
	if (__StringEquals(cLoop, "C")) {
		oRopnKsh.GoTo(nLoop01);
		cCheckNo = AllTrim((string) oRopnKsh.FIELDGET(FormSymbols._ocheck));
	} else {
		oEopnKsh.GoTo(nLoop01);
		cCheckNo = AllTrim(ZipCodes.Functions.NtoC((__Float) oEopnKsh.FIELDGET(FormSymbols._ocheck), 7, 0));
	}

	FWrite((IntPtr) pHandle, "<transaction id=\"" + AllTrim((string) oDclxxx.FIELDGET(FormSymbols._trans)) + "\">\n");
	FWrite((IntPtr) pHandle, "<operation>\n<add>true</add>\n</operation>\n");
	FWrite((IntPtr) pHandle, "<contact-id>" + AllTrim((string) oDclxxx.FIELDGET(FormSymbols._filenum)) + "</contact-id>\n");
	FWrite((IntPtr) pHandle, "<type>" + (__StringEquals(cLoop, "C") ? "C" : "E") + "</type>\n");
	FWrite((IntPtr) pHandle, "<sub-type>" + cEvent + "</sub-type>\n");
	// Disbursements, and receipts whose event is IK, are marked with tran-purpose M.
	if (__StringEquals(cLoop, "D") || __StringEquals(cEvent, "IK")) {
		FWrite((IntPtr) pHandle, "<tran-purpose>M</tran-purpose>\n");
	}
	FWrite((IntPtr) pHandle, "<description>" + XmlText(AllTrim((string) oDclxxx.FIELDGET(FormSymbols._purpose))) + "</description>\n");
	// The amount is written through XNoTrailZero and the item date through XDtoDT, so both use
	// those helpers' text formats.
	FWrite((IntPtr) pHandle, "<amount>" + ZipCodes.Functions.XNoTrailZero((__Float) oDclxxx.FIELDGET(FormSymbols._amount)) + "</amount>\n");
	if (__StringEquals(cLoop, "D") && !Empty(oDclxxx.FIELDGET(FormSymbols._form))) {
		FWrite((IntPtr) pHandle, "<payment-method>" + AllTrim((string) oDclxxx.FIELDGET(FormSymbols._form)) + "</payment-method>\n");
	}
	FWrite((IntPtr) pHandle, "<date>" + ZipCodes.Functions.XDtoDT((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)) + "</date>\n");
	if (!Empty(cCheckNo)) {
		FWrite((IntPtr) pHandle, "<check-no>" + cCheckNo + "</check-no>\n");
	}
	FWrite((IntPtr) pHandle, "</transaction>\n");
	oDclxxx.Skip(1);

}
FWrite((IntPtr) pHandle, "</campaign-finance-transactions>\n");
FClose((IntPtr) pHandle);

return __Usual._NIL;
}
[XSharp.Internal.ClipperCallingConvention(new string[] {})]
public virtual __Usual ORPrn(params __Usual[] x ) {
CategoryFilter filter = new CategoryFilter();
filter.CategoryName = "";
string cEvent = "";
uint nAscan;

oDclxxx.SetOrder("ElleliaOrd01");
oDclxxx.GoTop();

// The outer loop starts one group for each run of rows that share the same two-character report
// form. The inner loop prints the rows and advances the cursor, and the next outer pass begins at
// the first row of the next form.
while (!(bool) oDclxxx.EoF) {
	filter.CategoryName = SubStr3((string) oDclxxx.FIELDGET(FormSymbols._rptform), 1, 2);

	// Finds this group's row in aTotals by comparing each row's first element with the schedule
	// code. If no row is found, nAscan is 0 and no totals are printed for the group. The quoted
	// codeblock text is for display only; the matching is done by CategoryMatches.
	nAscan = AScan(aTotals, new CodeBlock(new ValueConverter<__Usual, __Usual>(filter.CategoryMatches), " {|x| x[1] = cTemCat }"));

	PageHeader(filter.CategoryName);
	while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), filter.CategoryName) && !(bool) oDclxxx.EoF) {
		// Each item takes three printed lines plus a half-line gap. A new page starts when fewer
		// than about six lines are left.
		if (nLineNo > this.nMaxLin - 6) {
			PageHeader(filter.CategoryName);
		}
		Midline(0.5);
		cEvent = SubStr3((string) oDclxxx.FIELDGET(FormSymbols._event), 1, 3);
		FcSay(nLineNo, nBegCol, oDclxxx.FIELDGET(FormSymbols._filenum), __Usual._NIL, 1, false, false, AlignTopLeft);

		FcSay(nLineNo, 20, oDclxxx.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, AlignTopLeft);

		FcSay(nLineNo, nEndCol - 12, DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 2, false, false, AlignTopLeft);
		FnSay(nLineNo, nEndCol, oDclxxx.FIELDGET(FormSymbols._amount), "9,999,999.99", 2, false, false, AlignTopLeft);

		AddLine(1);

		// The second line shows the entity label. SayEntity returns a single space for an unknown
		// code, so the column just stays blank.
		FcSay(nLineNo, nBegCol, SayEntity(oDclxxx.FIELDGET(FormSymbols._category)), __Usual._NIL, 1, false, false, AlignTopRight);
		FcSay(nLineNo, 20, oDclxxx.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, AlignTopLeft);

		if (!Empty(oDclxxx.FIELDGET(FormSymbols._occupation))) {
			FcSay(nLineNo, 50, "Occ.", __Usual._NIL, 1, true, false, AlignTopRight);

			FcSay(nLineNo, 56, oDclxxx.FIELDGET(FormSymbols._occupation), __Usual._NIL, 1, false, false, AlignTopLeft);
		}
		FcSay(nLineNo, nEndCol, SaySubType(cEvent), __Usual._NIL, 2, false, false, AlignTopRight);
		AddLine(1);
		FcSay(nLineNo, 20, RTrim((string) oDclxxx.FIELDGET(FormSymbols._city)) + " " + (string) oDclxxx.FIELDGET(FormSymbols._state) + " " + (string) oDclxxx.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, AlignTopLeft);

		if (!Empty(oDclxxx.FIELDGET(FormSymbols._employer))) {
			FcSay(nLineNo, 50, "Empl.", __Usual._NIL, 1, true, false, AlignTopRight);

			FcSay(nLineNo, 56, oDclxxx.FIELDGET(FormSymbols._employer), __Usual._NIL, 1, false, false, AlignTopLeft);
		}
		FcSay(nLineNo, nEndCol, RTrim((string) oDclxxx.FIELDGET(FormSymbols._purpose)), __Usual._NIL, 2, false, false, AlignTopLeft);
		AddLine(1);
		oDclxxx.Skip(1);
	}

	// Keeps the group's two total lines together on one page.
	if (nLineNo > this.nMaxLin - 4) {
		PageHeader(filter.CategoryName);
	}
	if (nAscan != 0) {
		Midline(1);
		// The "Total Unitemized" line is printed only when the schedule gathered amounts below the
		// itemizing threshold. The schedule total is always printed.
		if (__Usual.__InexactNotEquals(aTotals[(int) nAscan - 1, 2], 0)) {
			FcSay(nLineNo, 20, "Total Unitemized", __Usual._NIL, 1, false, false, AlignTopLeft);

			FnSay(nLineNo, nEndCol, aTotals[(int) nAscan - 1, 2], "9,999,999.99", 2, false, false, AlignTopLeft);
			AddLine(1);
		}
		FcSay(nLineNo, 20, "Total " + (string) SayType(filter.CategoryName), __Usual._NIL, 1, true, false, AlignTopLeft);
		FnSay(nLineNo, nEndCol, aTotals[(int) nAscan - 1, 3], "9,999,999.99", 2, true, false, AlignTopLeft);
	}
}

PageFooter("End of Report");
return lSomethingPrinted;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cLoop", "oServer"})]
public virtual __Usual ORSelect(params __Usual[] x ) {
int numargs = x != null ? x.Length : 0;
__Usual cLoop = numargs >= 1 ? x[0] : __Usual._NIL;
__Usual oServer = numargs >= 2 ? x[1] : __Usual._NIL;
ScheduleFilter filter = new ScheduleFilter();
filter.cSchedule = "";
bool lRunCheck = true;
__Float nAmount;
uint nAscan;

// Records from other branches are skipped. So are records with an empty payment code, unless it is
// a receipt ("C") whose type is IK.
if (__Usual.__InexactNotEquals(Send(oServer, "FIELDGET", FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO)) {
	lRunCheck = false;
} else if (Empty(Send(oServer, "FIELDGET", FormSymbols._occi))) {
	if (!__Usual.__InexactEquals(cLoop, "C") || !__Usual.__InexactEquals(Send(oServer, "FIELDGET", FormSymbols._otype), "IK")) {
		lRunCheck = false;
	}
}

if (lRunCheck) {
	nAmount = (__Float) Send(oServer, "FIELDGET", FormSymbols._oamt);

	// The schedule code is trimmed and padded to two characters, so "C" and "C " both end up in
	// the same aTotals row.
	filter.cSchedule = PadR(RTrim((string) Send(oServer, "FIELDGET", FormSymbols._ocat)), 2, " ");

	if (__Usual.__InexactEquals(cLoop, "C")) {
		// Every accepted record counts toward the receipt or disbursement grand total, whether or
		// not it is itemized.
		nRcptTotal = nRcptTotal + nAmount;
	} else {
		nDisbTotal = nDisbTotal + nAmount;
	}

	nAscan = AScan(aTotals, new CodeBlock(new ValueConverter<__Usual, __Usual>(filter.ScheduleMatches), " { |x| x[1] = cSchedule }"));
	if (nAscan == 0) {
		// A new schedule row starts with 0 unitemized and this record's amount as its total. Later
		// records for the same schedule add to column 3.
		AAdd(aTotals, new __Array(new __Usual[] {filter.cSchedule, SayType(filter.cSchedule), 0, Send(oServer, "FIELDGET", FormSymbols._oamt)}));
		nAscan = ALen(aTotals);
	} else {
		aTotals[(int) nAscan - 1, 3] = aTotals[(int) nAscan - 1, 3] + Send(oServer, "FIELDGET", FormSymbols._oamt);
	}

	// Date range with calendar year
	nAmount = ZipCodes.Functions.XDCAggr(dCycle1, (__Date) Send(oServer, "FIELDGET", FormSymbols._odate), "", "P", (XUseFile) __Usual.ToObject(oServer));

	// Itemizing depends on the calendar-year aggregate, not on this single amount. For example, a
	// 40.00 item whose year-to-date aggregate reaches 120 is itemized. If the aggregate is only
	// 75, the 40.00 goes into the unitemized column instead.
	if (nAmount >= 100) {
		Itemize(cLoop, oServer, nAmount);
	} else {
		aTotals[(int) nAscan - 1, 2] = aTotals[(int) nAscan - 1, 2] + Send(oServer, "FIELDGET", FormSymbols._oamt);
	}
}
return __Usual._NIL;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cCat", "cDesc"})]
public virtual __Usual ORSubType(params __Usual[] x ) {
int numargs = x != null ? x.Length : 0;
__Usual cCat = numargs >= 1 ? x[0] : __Usual._NIL;
__Usual cDesc = numargs >= 2 ? x[1] : __Usual._NIL;
string cTemp = Space(0);

// Upper-casing makes the keyword checks case-blind. The added trailing space lets "SALE " match
// when SALE is the last word, as in "YARD SALE".
cDesc = Upper((string) cDesc) + " ";

// The checks run in order and the first match wins. So for "C " a description like "IN-KIND PLEDGE
// LOAN" gives PI before the loan-pledge rule is reached, and a "C " description with no keyword
// falls back to CA.
if (__Usual.__InexactEquals(cCat, "C ")) {
	if ((Instr("IN-KIND", (string) cDesc) || Instr("IN KIND", (string) cDesc)) && Instr("FORGIVEN", (string) cDesc)) {
		cTemp = "IKP";
	} else if ((Instr("IN-KIND", (string) cDesc) || Instr("IN KIND", (string) cDesc)) && Instr("PAYABLE", (string) cDesc)) {
		cTemp = "IKA";
	} else if ((Instr("IN-KIND", (string) cDesc) || Instr("IN KIND", (string) cDesc)) && Instr("PLEDGE", (string) cDesc)) {
		cTemp = "PI ";
	} else if (Instr("IN-KIND", (string) cDesc) || Instr("IN KIND", (string) cDesc)) {
		cTemp = "IK ";
	} else if (Instr("LOAN", (string) cDesc) && Instr("PLEDGE", (string) cDesc)) {
		cTemp = "PL ";
	} else if (Instr("PLEDGE", (string) cDesc)) {
		cTemp = "PC ";
	} else if (Instr("LOAN", (string) cDesc)) {
		cTemp = "NLR";
	} else {
		cTemp = "CA ";
	}
} else if (__Usual.__InexactEquals(cCat, "OR")) {
	if (Instr("LOAN", (string) cDesc)) {
		cTemp = "ELR";
	} else if (Instr("SALE ", (string) cDesc) || Instr("SOLD", (string) cDesc)) {
		cTemp = "FM ";
	} else if (Instr("INTEREST", (string) cDesc) || Instr("INVESTMENT", (string) cDesc) || Instr("INCOME", (string) cDesc)) {
		cTemp = "IN ";
	} else if (Instr("REFUND", (string) cDesc) || Instr("REBATE", (string) cDesc)) {
		cTemp = "RF ";
	} else if (Instr("RETURN", (string) cDesc) && Instr("CHECK", (string) cDesc)) {
		cTemp = "LC ";
	} else {
		cTemp = "OM ";
	}
} else if (__Usual.__InexactEquals(cCat, "E ")) {
	if (Instr("AGENT", (string) cDesc)) {
		cTemp = "AE ";
	} else if (Instr("PERSONAL", (string) cDesc)) {
		cTemp = "PE ";
	} else if (Instr("PAYABLE", (string) cDesc)) {
		cTemp = "AP ";
	} else if (Instr("LOAN", (string) cDesc) && (Instr("PAYMENT", (string) cDesc) || Instr("REPAY", (string) cDesc))) {
		cTemp = "NLP";
	} else {
		cTemp = "CE ";
	}
} else if (__Usual.__InexactEquals(cCat, "OD")) {
	if (Instr("LOAN", (string) cDesc) && (Instr("PAYMENT", (string) cDesc) || Instr("REPAY", (string) cDesc))) {
		cTemp = "ELP";
	} else if (Instr("NON-PARTISAN", (string) cDesc)) {
		cTemp = "NP ";
	} else if (Instr("REFUND", (string) cDesc) && Instr("RETURN", (string) cDesc)) {
		cTemp = "RT ";
	} else {
		cTemp = "OMD";
	}
} else if (__Usual.__InexactEquals(cCat, "O ")) {
	if (Instr("UNCOLLECT", (string) cDesc) && Instr("PLEDGE", (string) cDesc) && (Instr("IN-KIND", (string) cDesc) || Instr("IN KIND", (string) cDesc))) {
		cTemp = "UIP";
	} else if (Instr("UNCOLLECT", (string) cDesc) && Instr("PLEDGE", (string) cDesc) && Instr("LOAN", (string) cDesc)) {
		cTemp = "ULP";
	} else if (Instr("UNCOLLECT", (string) cDesc) && Instr("PLEDGE", (string) cDesc)) {
		cTemp = "UCP";
	} else if (Instr("FORGIVE", (string) cDesc) && Instr("LOAN", (string) cDesc) && Instr("NON-EXEMPT", (string) cDesc)) {
		cTemp = "NLF";
	} else if (Instr("FORGIVE", (string) cDesc) && Instr("LOAN", (string) cDesc)) {
		cTemp = "ELF";
	} else if (Instr("PAYABLE", (string) cDesc) && Instr("RESCIND", (string) cDesc)) {
		cTemp = "APR";
	}
}
return cTemp;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cType", "cCode", "cCat", "cDesc"})]
public virtual __Usual ORType(params __Usual[] x ) {
int numargs = x != null ? x.Length : 0;
__Usual cType = numargs >= 1 ? x[0] : __Usual._NIL;
__Usual cCode = numargs >= 2 ? x[1] : __Usual._NIL;
__Usual cCat = numargs >= 3 ? x[2] : __Usual._NIL;
__Usual cDesc = numargs >= 4 ? x[3] : __Usual._NIL;
string cTemp = Space(3);
// No code-table entry for this type and code returns three spaces at once, which skips the "XXX"
// fallback below.
if (!(bool) oComKsh.Seek(cType + cCode, false, false)) {
	return Space(3);
}

// The preset subtype is read only when a schedule is given. With cCat empty, cTemp stays blank,
// and the code table's subtype is not used.
if (!Empty(cCat)) {
	cTemp = PadR(oComKsh.FIELDGET(FormSymbols._fdep), 3, " ");
}

// The schedule is padded to two characters so that one-letter schedules match the "C ", "E " and
// "O " branches.
cCat = PadR(cCat, 2, " ");

if (__Usual.__InexactEquals(cCat, "C ")) {
	// A preset sub-type is kept only if it appears in the schedule's list of allowed codes.
	// Otherwise the code is derived from the description. For example, a preset "PC " under "C "
	// is kept, while a preset "CE " under "C " is replaced by the ORSubType result.
	if (!Instr(cTemp, "CA IK IKP IKA/NLR PL PI PC ")) {
		cTemp = (string) ORSubType("C ", cDesc);
	}
} else if (__Usual.__InexactEquals(cCat, "OR")) {
	if (!Instr(cTemp, "ELR/FM IN OM FR LC ")) {
		cTemp = (string) ORSubType("OR", cDesc);
	}
} else if (__Usual.__InexactEquals(cCat, "OA")) {
	// Schedule "OA" always gets "AR", whatever the code table or description says.
	cTemp = "AR";
} else if (__Usual.__InexactEquals(cCat, "E ")) {
	if (!Instr(cTemp, "AE PE CE AP NLP")) {
		cTemp = (string) ORSubType("E ", cDesc);
	}
} else if (__Usual.__InexactEquals(cCat, "OD")) {
	if (!Instr(cTemp, "NP RP ELP/OMD")) {
		cTemp = (string) ORSubType("OD", cDesc);
	}
} else if (__Usual.__InexactEquals(cCat, "O ")) {
	if (!Instr(cTemp, "UIP/UCP/ULP/ELF/NLF/APR")) {
		cTemp = (string) ORSubType("O ", cDesc);
	}
}

// Any empty result, such as an unknown schedule or a rule set with no match, is marked "XXX".
if (Empty(cTemp)) {
	cTemp = "XXX";
}

return cTemp;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cTemCat"})]
public override __Usual PageHeader(params __Usual[] x ) {
int numargs = x != null ? x.Length : 0;
__Usual cTemCat = numargs >= 1 ? x[0] : __Usual._NIL;
base.PageHeader("Oregon Campaign Finance Report");
AddLine(1);
// Under the common report title, each page shows the current schedule's label, centered.
FcSay(nLineNo, nBegCol, SayType(cTemCat), __Usual._NIL, 1, true, false, AlignTopCenter);
AddLine(1);
return __Usual._NIL;
}
[XSharp.Internal.ClipperCallingConvention(new string[] {})]
public override __Usual PrinterExpose(params __Usual[] x ) {
uint nTotFileF;

// Recalculates with argument 96 before the scans begin.
ReCalc(96);

oDclxxx.SetOrder("FILEFORM");
oRopnKsh.SetOrder("DATE");
// Soft-seeks the first record on or after the start date and remembers its key position for sizing
// the progress bar.
oRopnKsh.Seek(DToS(dDate1), true, false);

nTotFileF = (uint) oRopnKsh.OrderKeyNo();

// Soft-seeks the day after the end date. If that moved the cursor, it steps back one record to
// land on the last record within range. For example, starting at key 10 and landing on key 25
// leaves key 24, so the bar range is 1 to 15.
oRopnKsh.Seek(DToS(dDate2 + 1), true, false);
if (__Usual.__InexactNotEquals(oRopnKsh.OrderKeyNo(), nTotFileF)) {
	oRopnKsh.Skip(-1);
}

oPrintBar.UnitSize = 1;
oPrintBar.Range32 = new Range(1, oRopnKsh.OrderKeyNo() - nTotFileF + 1);
oPrintBar.Position = 1;
oPrintBar.Show();

oRopnKsh.Seek(DToS(dDate1), true, false);
oFxHelp.CurrentText = "Searching Receipts File.";

while ((__Date) oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool) oRopnKsh.EoF) {

	// If the user aborts, the method returns at once, before anything is printed or exported.
	if (__Usual.__InexactEquals(PrintAbortCheck(), true)) {
		return lSomethingPrinted;
	}

	// Receipts are scanned with loop code "C". The disbursement scan below uses "D", and that code
	// decides how Itemize, ORSelect and OROutput treat each record.
	ORSelect("C", oRopnKsh);

	oPrintBar.Advance(1);
	oRopnKsh.Skip(1);
}

oEopnKsh.SetOrder("DATE");
oEopnKsh.Seek(DToS(dDate1), true, false);
nTotFileF = (uint) oEopnKsh.OrderKeyNo();

oEopnKsh.Seek(DToS(dDate2 + 1), true, false);
if (__Usual.__InexactNotEquals(oEopnKsh.OrderKeyNo(), nTotFileF)) {
	oEopnKsh.Skip(-1);
}
oPrintBar.UnitSize = 1;
oPrintBar.Range32 = new Range(1, oEopnKsh.OrderKeyNo() - nTotFileF + 1);
oPrintBar.Position = 1;
oPrintBar.Show();

oEopnKsh.Seek(DToS(dDate1), true, false);
oFxHelp.CurrentText = "Searching Disbursements File.";

while ((__Date) oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool) oEopnKsh.EoF) {

	if (__Usual.__InexactEquals(PrintAbortCheck(), true)) {
		return lSomethingPrinted;
	}

	ORSelect("D", oEopnKsh);

	oPrintBar.Advance(1);
	oEopnKsh.Skip(1);
}

oFxHelp.CurrentText = "Generating Report";

// Printing happens only after both scans have filled aTotals and itemized every row that
// qualified.
ORPrn();

if (!Empty(cFilename)) {
	OROutput();
}

return lSomethingPrinted;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cEntity"})]
public virtual __Usual SayEntity(params __Usual[] x ) {
int numargs = x != null ? x.Length : 0;
__Usual cEntity = numargs >= 1 ? x[0] : __Usual._NIL;
// Unknown entity codes give a single space.
string cTemp = Space(1);

if (__Usual.__InexactEquals(cEntity, "B")) {
	cTemp = "Business Entity";
} else if (__Usual.__InexactEquals(cEntity, "C")) {
	cTemp = "Political Committee";
} else if (__Usual.__InexactEquals(cEntity, "F")) {
	cTemp = "Candidate’s Immediate Family";
} else if (__Usual.__InexactEquals(cEntity, "I")) {
	cTemp = "Individual";
} else if (__Usual.__InexactEquals(cEntity, "L")) {
	cTemp = "Labor Organization";
} else if (__Usual.__InexactEquals(cEntity, "O")) {
	cTemp = "Other";
} else if (__Usual.__InexactEquals(cEntity, "P")) {
	cTemp = "Political Party Committee";
}
return cTemp;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cSubType"})]
public virtual __Usual SaySubType(params __Usual[] x ) {
int numargs = x != null ? x.Length : 0;
__Usual cSubType = numargs >= 1 ? x[0] : __Usual._NIL;
string cTemp = Space(1);
// Trims the code and pads it to three characters, so "IK" matches "IK ". Unknown codes give a
// single space.
cSubType = PadR(AllTrim((string) cSubType), 3, " ");
if (__Usual.__InexactEquals(cSubType, "CA ")) {
	cTemp = "Cash Contribution";
} else if (__Usual.__InexactEquals(cSubType, "IK ")) {
	cTemp = "In-Kind";
} else if (__Usual.__InexactEquals(cSubType, "IKP")) {
	cTemp = "In-Kind/Forgiven Personal Expenditure";
} else if (__Usual.__InexactEquals(cSubType, "IKA")) {
	cTemp = "In-Kind/Forgiven Account Payable";
} else if (__Usual.__InexactEquals(cSubType, "NLR")) {
	cTemp = "Loan Received (Non-Exempt)";
} else if (__Usual.__InexactEquals(cSubType, "PL ")) {
	cTemp = "Pledge of Loan";
} else if (__Usual.__InexactEquals(cSubType, "PI ")) {
	cTemp = "Pledge of In-Kind";
} else if (__Usual.__InexactEquals(cSubType, "PC ")) {
	cTemp = "Pledge of Cash";
} else if (__Usual.__InexactEquals(cSubType, "ELR")) {
	cTemp = "Loan Received (Exempt)";
} else if (__Usual.__InexactEquals(cSubType, "FM ")) {
	cTemp = "Items Sold at Fair Market Value";
} else if (__Usual.__InexactEquals(cSubType, "IN ")) {
	cTemp = "Interest/Investment Income";
} else if (__Usual.__InexactEquals(cSubType, "OM ")) {
	cTemp = "Miscellaneous";
} else if (__Usual.__InexactEquals(cSubType, "RF ")) {
	cTemp = "Refunds and Rebates";
} else if (__Usual.__InexactEquals(cSubType, "LC ")) {
	cTemp = "Lost or Returned Check";
} else if (__Usual.__InexactEquals(cSubType, "OR ")) {
	cTemp = "Other Account Receivable";
} else if (__Usual.__InexactEquals(cSubType, "AE ")) {
	cTemp = "Expenditure Made by an Agent";
} else if (__Usual.__InexactEquals(cSubType, "PE ")) {
	cTemp = "Personal Expenditure";
} else if (__Usual.__InexactEquals(cSubType, "CE ")) {
	cTemp = "Cash Expenditure";
} else if (__Usual.__InexactEquals(cSubType, "AP ")) {
	cTemp = "Account Payable";
} else if (__Usual.__InexactEquals(cSubType, "NLP")) {
	cTemp = "Loan Payment (Non-Exempt)";
} else if (__Usual.__InexactEquals(cSubType, "ELP")) {
	cTemp = "Loan Payment (Exempt)";
} else if (__Usual.__InexactEquals(cSubType, "NP ")) {
	cTemp = "Nonpartisan Activity";
} else if (__Usual.__InexactEquals(cSubType, "OMD")) {
	cTemp = "Miscellaneous";
} else if (__Usual.__InexactEquals(cSubType, "RT ")) {
	cTemp = "Return of Refund of Contributions";
} else if (__Usual.__InexactEquals(cSubType, "UIP")) {
	cTemp = "Uncollectible In-Kind Pledge";
} else if (__Usual.__InexactEquals(cSubType, "UCP")) {
	cTemp = "Uncollectible Cash Pledge";
} else if (__Usual.__InexactEquals(cSubType, "ULP")) {
	cTemp = "Uncollectible Loan Pledge";
} else if (__Usual.__InexactEquals(cSubType, "ELF")) {
	cTemp = "Exempt Loan Forgiven";
} else if (__Usual.__InexactEquals(cSubType, "NLF")) {
	cTemp = "Non-Exempt Loan Forgiven";
} else if (__Usual.__InexactEquals(cSubType, "APR")) {
	cTemp = "Account Payable Rescinded";
}
return cTemp;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"cType"})]
public virtual __Usual SayType(params __Usual[] x ) {
int numargs = x != null ? x.Length : 0;
__Usual cType = numargs >= 1 ? x[0] : __Usual._NIL;
string cTemp = Space(1);

// Trims the code, so "C " from a padded schedule matches "C". Unknown codes give a single space.
cType = AllTrim((string) cType);
if (cType == "C") {
	cTemp = "Contribution/Pledge";
} else if (cType == "E") {
	cTemp = "Expenditure/Payable";
} else if (cType == "OR") {
	cTemp = "Other Receipt";
} else if (cType == "OD") {
	cTemp = "Other Disbursement";
} else if (cType == "OA") {
	cTemp = "Other Account Receivable";
} else if (cType == "O") {
	cTemp = "Other";
}

return cTemp;
}
[XSharp.Internal.ClipperCallingConvention(new [] {"oWindow", "cJobName", "sOutDevice", "nReportNo"})]
public ORRepPrint (params __Usual[] x) : base(x) {}

/// <summary>
/// Escapes &amp;, &lt;, &gt; and the double quote for XML. The ampersand is replaced first so that
/// the entities added by the later replacements are not escaped a second time.
/// </summary>
private static string XmlText(string c) => c.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");

/// <summary>
/// Holds the schedule code that ORPrn's AScan codeblock matches against the first element of each
/// aTotals row.
/// </summary>
private sealed class CategoryFilter {
	public string CategoryName;
	/// <summary>
	/// Uses X#'s inexact string equality to compare a row's first element with the code being
	/// searched for.
	/// </summary>
	internal __Usual CategoryMatches(__Usual x) => __Usual.__InexactEquals(((IIndexer) x)[0], CategoryName);
}

/// <summary>
/// Holds the schedule code for ORSelect's AScan search. It matches rows in the same way as
/// CategoryFilter.
/// </summary>
private sealed class ScheduleFilter {
	public string cSchedule;
	internal __Usual ScheduleMatches(__Usual x) => __Usual.__InexactEquals(((IIndexer) x)[0], cSchedule);
}
}
