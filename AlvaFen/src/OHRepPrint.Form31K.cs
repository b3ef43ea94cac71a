/*
 * Prints Form 31-K, a statement for each loan row in aLoanArray marked "LOANS BY", and appends one
 * matching CSV line per loan to the file named by cFileL. For each loan it reads the borrower's
 * name and address from oMaster, walks oEopnKsh for loans and oRopnKsh for payments by the loan's
 * key, and prints them in a boxed block. Both transaction files are switched to the BACKREF order
 * for these lookups, and their prior orders and record positions are put back after the loop.
 * Blocks are stacked down the page until a new page header is needed, and grand totals are printed
 * near the page foot at the end.
 */
using System;


using XSharp;
using XSharp.Internal;
using XSharp.RDD;
using XSharp.RDD.Enums;

using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class OHRepPrint : StateRepPrint {
	/// <summary>
	/// Returns lSomethingPrinted when the user interrupts the print, and NIL otherwise.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual Form31K(params __Usual[] x) {
		int i;
		__Date dDateLnn; //Date of Loan
		__Float nAmtLnn; //Prior balance
		__Float nLoansMade; //Loans made this period
		string cLender = "";
		int nMasterKey;
		uint nDptCode;
		string cName = "";
		string cLastNm = "";
		string cFirstNm = "";
		string cSuffix = "";
		string cMiddleNm = "";
		string cCompNm = "";
		string cStateID = "";
		uint nLnCnt;
		string cOldTag1 = "";
		uint nRec1;
		string cOldTag2 = "";
		uint nRec2;
		__Date dPayDt;
		__Float nPayTot;
		__Date dForgiven;
		bool lForgiven;
		// wt is the top row of the current block, kept so the next block can be placed under it.
		// wu is the row for the small box captions, set just above wt. wv and ww are the running
		// rows of the loans-made and payments columns.
		int wt = 0;
		__Float wu;
		int wv, ww;
		if (ALen(aLoanArray) != 0) {
			nLnCnt = 0;
			// The current order tag and record number of both transaction files are saved here and
			// restored after the loop, so callers get their positioning back.
			cOldTag1 = (string)oEopnKsh.OrderInfo(5);
			nRec1 = (uint)oEopnKsh.RecNo;
			cOldTag2 = (string)oRopnKsh.OrderInfo(5);
			nRec2 = (uint)oRopnKsh.RecNo;
			oRopnKsh.SetOrder("BACKREF");
			oEopnKsh.SetOrder("BACKREF");

			for (i = 1; i <= ALen(aLoanArray); i++) {
				// DoEvents lets a click that sets lAbortPrint be seen between loans.
				DoEvents();
				if (lAbortPrint) {
					FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 34);
					return lSomethingPrinted;
				}
				dDateLnn = (__Date)aLoanArray[i - 1, 5];
				// The first seven characters of column 13, read as a number, are the key that both
				// transaction files are searched by under BACKREF.
				nDptCode = (uint)Val(SubStr3((string)aLoanArray[i - 1, 13], 1, 7)); //Id Number
				nAmtLnn = 0;
				nLoansMade = 0;
				// The array amount counts as prior balance when the loan predates the period start
				// dDate1, and as a loan made this period otherwise.
				if (dDateLnn < dDate1) {
					nAmtLnn = (__Float)aLoanArray[i - 1, 4]; //Prior balance
				} else {
					nLoansMade = (__Float)aLoanArray[i - 1, 4];
				}
				dForgiven = (__Date)aLoanArray[i - 1, 26];
				// A loan shows FORGIVEN only when column 25 passes the Instr test against "YX" and
				// its forgiven date in column 26 lies within dDate1..dDate2.
				lForgiven = Instr((string)aLoanArray[i - 1, 25], "YX") && dForgiven >= dDate1 && dForgiven <= dDate2;
				if (__Usual.__InexactEquals(aLoanArray[i - 1, 0], "LOANS BY")) {
					nLnCnt = nLnCnt + 1;
					cTitle = "Statement of Loans Made";

					cFirstNm = "";
					cMiddleNm = "";
					cLastNm = "";
					cSuffix = "";
					cName = "";
					cStateID = "";
					cCompNm = "";

					cLender = (string)aLoanArray[i - 1, 1]; //Lender Code
					nMasterKey = (int)aLoanArray[i - 1, 2];

					// These shared address fields are cleared so a previous loan's address does
					// not carry over if XCAddr does not fill them again.
					ZipCodes.Functions.C_EMPL = ""; //Blank Employer
					ZipCodes.Functions.C_ADDR1 = ""; //Blank Address
					ZipCodes.Functions.C_ADDR2 = ""; //Blank Address2
					ZipCodes.Functions.C_CITY = ""; //Blank City
					ZipCodes.Functions.C_STATE = ""; //Blank State
					ZipCodes.Functions.C_ZIP = ""; //Blank Zip

					if (!(bool)oMaster.Seek(nMasterKey, false, false)) {
						// If no master record is found, the key and "Not Found" are printed as the
						// name, e.g. key 123 gives "123 Not Found".
						cName = LTrim(Str2(nMasterKey, 7)) + " Not Found";
					} else {
						// An empty lender code in the array falls back to the master record's key
						// field.
						if (Empty(cLender)) {
							cLender = (string)oMaster.FIELDGET(FormSymbols._fkey);
						}
						if (Instr(cLender, "I15")) { //Individual Loan
							cFirstNm = AllTrim((string)oMaster.FIELDGET(FormSymbols._ffirst));
							cMiddleNm = AllTrim((string)oMaster.FIELDGET(FormSymbols._fmiddle));
							cLastNm = AllTrim((string)oMaster.FIELDGET(FormSymbols._flast));
							cSuffix = XReduce((string)oMaster.FIELDGET(FormSymbols._fsuff), 5, true, false);
							cName = XMakeName("", (string)oMaster.FIELDGET(FormSymbols._ffirst), (string)oMaster.FIELDGET(FormSymbols._fmiddle), (string)oMaster.FIELDGET(FormSymbols._flast), (string)oMaster.FIELDGET(FormSymbols._fsuff), 0, nStyle);
							// The company and occupation are joined with " / " only when both are
							// filled. Otherwise the one that is present is used.
							if (!Empty(oMaster.FIELDGET(FormSymbols._fcompany)) && !Empty(oMaster.FIELDGET(FormSymbols._foccu))) {
								cCompNm = Trim((string)oMaster.FIELDGET(FormSymbols._fcompany)) + " / " + LTrim((string)oMaster.FIELDGET(FormSymbols._foccu));
							} else {
								cCompNm = AllTrim((string)(oMaster.FIELDGET(FormSymbols._fcompany) + oMaster.FIELDGET(FormSymbols._foccu)));
							}
							cStateID = "";
						} else { //Organization Account
							cName = AllTrim((string)oMaster.FIELDGET(FormSymbols._fcompany));
							cCompNm = "";
							if (!Empty(oMaster.FIELDGET(FormSymbols._fstid))) {
								cStateID = (string)oMaster.FIELDGET(FormSymbols._fstid);
							} else {
								// Without a state ID field, the first 11 characters of the ID info
								// field are used.
								cStateID = SubStr3((string)oMaster.FIELDGET(FormSymbols._fidinfo), 1, 11);
							}
						}
					}

					XCAddr(oMaster, "P"); //Address
					// A page header starts the first loan and any loan once nPageCnt is above 2.
					// Otherwise the block goes 12 rows below the previous block's top, one row
					// under its outer box, which ends at wt + 11.
					if (nLnCnt == 1 || nPageCnt > 2) {
						PageHeader("31-K");
						AddLine(1);
					} else {
						nLineNo = wt + 12;
					}
					nPageCnt++;
					wu = nLineNo - 0.8;
					wt = nLineNo;
					wv = nLineNo + 6;
					ww = nLineNo + 6;
					FcSay(nLineNo, nBegCol + 2, cName, __Usual._NIL, 1, false, false, 22);
					AddLine(2);
					if (!Empty(ZipCodes.Functions.C_ADDR2)) {
						if (!(SLen(ZipCodes.Functions.C_ADDR1 + ", " + ZipCodes.Functions.C_ADDR2) > 50)) {
							ZipCodes.Functions.C_ADDR1 = ZipCodes.Functions.C_ADDR1 + ", " + ZipCodes.Functions.C_ADDR2;
							ZipCodes.Functions.C_ADDR2 = "";
						}
					}
					FcSay(nLineNo, nBegCol + 2, ZipCodes.Functions.C_ADDR1, __Usual._NIL, 1, false, false, 22); //Member Address
					AddLine(2);
					FcSay(nLineNo, nBegCol + 2, RTrim(ZipCodes.Functions.C_CITY) + "  " + ZipCodes.Functions.C_STATE + "  " + ZipCodes.Functions.C_ZIP, __Usual._NIL, 1, false, false, 22);
					AddLine(4);
					FcSay(wv, 29, OHDateSay(dDateLnn), __Usual._NIL, 3, false, false, 22); //Date
					FcSay(nLineNo, nBegCol + 2, cStateID, __Usual._NIL, 1, false, false, 22);
					AddLine(2);
					FcSay(nLineNo, nBegCol + 2, cCompNm, __Usual._NIL, 1, false, false, 22);
					oEopnKsh.Seek(nDptCode, false, false);
					dPayDt = CToD(Space(8));
					nPayTot = 0;
					// A loan made in the period from the array itself is listed first in the
					// loans-made column.
					if (nLoansMade != 0) {
						FcSay(wv, 44, OHDateSay(dDateLnn), __Usual._NIL, 3, false, false, 22); //Date
						FnSay(wv, 64, nLoansMade, "999,999,999.99", 2, false, false, 22); //Amount
						wv = wv + 2;
					}
					// This loop walks every transaction under this key up to dDate2. Only type
					// "LO" records count as loans.
					while (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._obackref), nDptCode) && !(bool)oEopnKsh.EoF) {
						if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2) {
							if (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._otype), "LO")) { //Add 31K to loan rec
								// Loan records not yet in category "31K" are locked and retagged.
								// This writes to the data file as a side effect of printing.
								if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormSymbols._ocat), "31K ")) {
									oEopnKsh.RecLock();
									oEopnKsh.FIELDPUT(FormSymbols._ocat, "31K");
									oEopnKsh.RecUnLock();
								}
								if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) < dDate1) {
									nAmtLnn = (__Float)(nAmtLnn + oEopnKsh.FIELDGET(FormSymbols._oamt));
								} else {
									// In-period loans also add to the shared nNewLoans total,
									// besides this loan's own nLoansMade.
									nNewLoans = (__Float)(nNewLoans + oEopnKsh.FIELDGET(FormSymbols._oamt));
									nLoansMade = (__Float)(nLoansMade + oEopnKsh.FIELDGET(FormSymbols._oamt));
									FcSay(wv, 44, OHDateSay(oEopnKsh.FIELDGET(FormSymbols._odate)), __Usual._NIL, 3, false, false, 22);
									FnSay(wv, 64, oEopnKsh.FIELDGET(FormSymbols._oamt), "999,999,999.99", 2, false, false, 22);
									wv = wv + 2;
								}
							}
						}
						oEopnKsh.Skip(1);
					}
					oRopnKsh.Seek(nDptCode, false, false);
					// Payments before dDate1 lower the prior balance. Payments inside the period
					// add to nPayTot and are listed, and dPayDt keeps the latest of their dates.
					while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._obackref), nDptCode) && !(bool)oRopnKsh.EoF) {
						if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) < dDate1) {
							nAmtLnn = (__Float)(nAmtLnn - oRopnKsh.FIELDGET(FormSymbols._oamt));
						} else if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2) {
							nPayTot = (__Float)(nPayTot + oRopnKsh.FIELDGET(FormSymbols._oamt));
							if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) > dPayDt) {
								dPayDt = (__Date)oRopnKsh.FIELDGET(FormSymbols._odate);
							}
							FcSay(ww, 79, OHDateSay(oRopnKsh.FIELDGET(FormSymbols._odate)), __Usual._NIL, 2, false, false, 22);
							FnSay(ww, 94, oRopnKsh.FIELDGET(FormSymbols._oamt), "999,999,999.99", 2, false, false, 22);
							ww = ww + 2;
						}
						oRopnKsh.Skip(1);
					}
					FnSay(wt, 79, nAmtLnn, "999,999,999.99", 2, false, false, 22); //Prior Amount
					FnSay(wt, 94, nLoansMade, "999,999,999.99", 2, false, false, 22);
					if (lForgiven) {
						FcSay(wt + 2, nEndCol - 2, "FORGIVEN", __Usual._NIL, 2, true, false, 22);
					} else {
						// The outstanding balance is prior plus loaned minus paid. For example,
						// 1,000.00 + 500.00 − 200.00 gives 1,300.00.
						FnSay(wt + 2, nEndCol - 2, nAmtLnn + nLoansMade - nPayTot, "999,999,999.99", 2, false, false, 22);
					}
					AddLine(1);
					// For individuals the full name is cleared before export, so the CSV name
					// column carries only organization names. Individual names go in the separate
					// first, middle, last and suffix fields.
					if (Instr(cLender, "I15")) { //Individual Loan
						cName = "";
					}
					// The export file is created once, on the first loan printed, and stays open
					// through the lOpenL flag.
					if (!lOpenL) {
						pLoans = (void*)FCreate(cFileL);
						lOpenL = true;
					}
					FWrite((IntPtr)pLoans, Upper("\"" + cFirstNm + "\",\"" + cMiddleNm + "\",\"" + cLastNm + "\",\"" + cSuffix + "\",\"" + cName + "\",\"" + cStateID + "\",\""));
					FWrite((IntPtr)pLoans, Upper(AllTrim(ZipCodes.Functions.C_ADDR1) + "\",\"" + AllTrim(ZipCodes.Functions.C_CITY) + "\",\"" + ZipCodes.Functions.C_STATE + "\",\"" + AllTrim(ZipCodes.Functions.C_ZIP) + "\",\"" + AllTrim(cCompNm) + "\","));
					FWrite((IntPtr)pLoans, (string)(OHDateFormat(dDateLnn) + ","));
					FWrite((IntPtr)pLoans, LTrim(NtoC(nAmtLnn, 10, 2)) + ",");
					FWrite((IntPtr)pLoans, LTrim(NtoC(nAmtLnn + nLoansMade - nPayTot, 10, 2)) + ",");
					// The forgiven pair is "Forgiven on" with the date, plus the flag 1. When the
					// loan is not forgiven, both fields are left empty.
					if (lForgiven) {
						FWrite((IntPtr)pLoans, "Forgiven on " + DToC(dForgiven) + ",1,");
					} else {
						FWrite((IntPtr)pLoans, ",,");
					}
					FWrite((IntPtr)pLoans, LTrim(NtoC(nLoansMade, 10, 2)) + ",");
					FWrite((IntPtr)pLoans, (string)(OHDateFormat(dPayDt) + ","));
					FWrite((IntPtr)pLoans, LTrim(NtoC(nPayTot, 10, 2)) + ",");
					// An empty field comes before the closing "31K" form tag, and each record ends
					// with CR LF.
					FWrite((IntPtr)pLoans, ",\"31K\"\r\n");
					// The outer frame runs from wt − 1 to wt + 11. The inner rules split it into
					// rows two apart that match the text rows printed above.
					DrawBox(wt - 1, nBegCol, wt + 11, nEndCol, 1);
					DrawBox(wt + 1, nBegCol, wt + 9, nEndCol, 0.5);
					DrawBox(wt + 3, nBegCol, wt + 7, nEndCol, 0.5);
					DrawBox(wt + 5, nBegCol, wt + 5, nEndCol, 0.5);
					DrawBox(wt - 1, 66, wt + 11, nEndCol, 1);
					DrawBox(wt + 3, 36, wt + 11, nEndCol, 1);
					DrawBox(wt + 5, 21, wt + 7, 21, 0.5);
					DrawBox(wt - 1, 81, wt + 3, 81, 0.5);
					DrawBox(wt + 5, 51, wt + 11, 51, 1);
					DrawBox(wt + 5, 81, wt + 11, 81, 1);
					// The captions are placed by fractional row offsets from wu, so they sit
					// between the ruled lines.
					FcSayPix(wu, 67, "Prior Amount", __Usual._NIL, 1, false, false, 30);
					FcSayPix(wu, 82, "Amt. loaned this Period", __Usual._NIL, 1, false, false, 30);
					FcSayPix(wu + 2, 82, "Outstanding Balance", __Usual._NIL, 1, false, false, 30);
					FcSayPix(wu + 6.2, nBegCol + 2, "Date Loan was", __Usual._NIL, 1, true, false, 30);
					FcSayPix(wu + 6.8, nBegCol + 2, "originally made", __Usual._NIL, 1, true, false, 30);
					FcSayPix(wu + 4.2, 51, "Loans Made This Period", __Usual._NIL, 3, true, false, 30);
					FcSayPix(wu + 4.2, 81, "Payments Received This Period", __Usual._NIL, 3, true, false, 30);
					FcSayPix(wu + 4.8, 44, "Date", __Usual._NIL, 3, false, false, 30);
					FcSayPix(wu + 4.8, 59, "Amount", __Usual._NIL, 3, false, false, 30);
					FcSayPix(wu + 4.8, 74, "Date", __Usual._NIL, 3, false, false, 30);
					FcSayPix(wu + 4.8, 89, "Amount", __Usual._NIL, 3, false, false, 30);
				}
			}
			// The totals come from nMIncurred, nMPayments and nDebtsTo, which this method does not
			// update, and are printed 10 rows above nMaxLin.
			if (nLnCnt != 0) {
				nLineNo = nMaxLin - 10;
				FcSay(nLineNo, nBegCol, "Total loans made this period:", __Usual._NIL, 1, false, false, 34);
				FnSay(nLineNo, 40, nMIncurred, "$999,999,999.99", 2, true, false, 22);
				FcSay(nLineNo, 43, "(also record on Form No. 31-B)", __Usual._NIL, 1, false, false, 32);
				AddLine(2);
				FcSay(nLineNo, nBegCol, "Total payments received this period:", __Usual._NIL, 1, false, false, 34);
				FnSay(nLineNo, 40, nMPayments, "$999,999,999.99", 2, true, false, 22);
				FcSay(nLineNo, 43, "(also record on cover page)", __Usual._NIL, 1, false, false, 32);
				AddLine(2);
				FcSay(nLineNo, nBegCol, "Total Outstanding Balance", __Usual._NIL, 1, false, false, 34);
				FnSay(nLineNo, 40, nDebtsTo, "$999,999,999.99", 2, true, false, 22);
				FcSay(nLineNo, 43, "(also record on Form No. 31-A-2)", __Usual._NIL, 1, false, false, 32);
			}
			oEopnKsh.SetOrder(cOldTag1);
			oEopnKsh.GoTo(nRec1);
			oRopnKsh.SetOrder(cOldTag2);
			oRopnKsh.GoTo(nRec2);
		}
		return __Usual._NIL;
	}
}
