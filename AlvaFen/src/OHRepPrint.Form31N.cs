/*
 * Prints the 31-N statement of outstanding debts. For each "DEBTS BY" row of aDebtArray it looks
 * up the debtor in oMaster and prints a boxed block with the name, address, incurred date, prior
 * amount, new debts and purpose. It then lists the payments dated dDate1..dDate2 that are stored
 * under the row's back-reference in both oEopnKsh and oRopnKsh. The same figures are appended as
 * one CSV line to cFileL, which is created on first use. Both payment tables are switched to
 * BACKREF while scanned and restored afterwards, oRopnKsh after each block and oEopnKsh after the
 * loop.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class OHRepPrint : StateRepPrint
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual Form31N(params __Usual[] args)
	{
		// Passed to OrderInfo to read the current order's name, so each table's order can be saved
		// and restored.
		const int OrderNameInfo = 5;

		uint nRow;
		string cPurpose = "", cStateId = "", cOldOrder = "", cOrder = "";
		uint nOldRecE, nOldRecR, nBackRef, nCount = 0;
		__Date dIncurred;
		__Float nPrior, nPayments, nNewDebts;
		__Date dLastPayment;
		string cRecType = "", cFirst = "", cMiddle = "", cLast = "", cSuffix = "", cName = "";
		int nRecord;
		__Float nLabelRow;
		int nBoxTop, nDateRow, nPayRow;

		if (ALen(aDebtArray) != 0)
		{
			// The order and record saved here are restored after the loop; oEopnKsh stays on
			// BACKREF for every row.
			cOldOrder = (string)oEopnKsh.OrderInfo(OrderNameInfo);
			nOldRecE = (uint)oEopnKsh.RecNo;
			oEopnKsh.SetOrder("BACKREF");
			for (nRow = 1; nRow <= ALen(aDebtArray); nRow++)
			{
				// Pending events are processed between rows, so lAbortPrint is rechecked once per
				// row.
				DoEvents();
				if (lAbortPrint)
				{
					FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 34);
					// An abort returns lSomethingPrinted rather than the NIL returned on
					// completion.
					return lSomethingPrinted;
				}
				cPurpose = AllTrim((string)aDebtArray[(int)nRow - 1, 4]);
				nPrior = (__Float)aDebtArray[(int)nRow - 1, 6];
				nNewDebts = (__Float)aDebtArray[(int)nRow - 1, 7];
				nPayments = (__Float)aDebtArray[(int)nRow - 1, 8];
				dIncurred = (__Date)aDebtArray[(int)nRow - 1, 11];
				// The back-reference key is the numeric value of the first seven characters of
				// column 10, e.g. "0001234" gives 1234.
				nBackRef = (uint)Val(SubStr3((string)aDebtArray[(int)nRow - 1, 10], 1, 7));
				// Only rows whose first column inexactly matches "DEBTS BY" produce a block; all
				// other rows are skipped.
				if (__Usual.__InexactEquals(aDebtArray[(int)nRow - 1, 0], "DEBTS BY"))
				{
					cTitle = "Statement of Outstanding Debts";
					// Every name and address field is cleared, so nothing carries over from the
					// previous debtor when the lookup fails or the record type fills only some
					// fields.
					cFirst = Space(0);
					cMiddle = Space(0);
					cLast = Space(0);
					cSuffix = Space(0);
					cName = Space(0);
					cStateId = Space(0);
					cRecType = (string)aDebtArray[(int)nRow - 1, 1];
					nRecord = (int)aDebtArray[(int)nRow - 1, 2];
					C_EMPL = Space(0);
					C_ADDR1 = Space(0);
					C_ADDR2 = Space(0);
					C_CITY = Space(0);
					C_STATE = Space(0);
					C_ZIP = Space(0);
					if (!(bool)oMaster.Seek(nRecord, false, false))
					{
						// A missing master record still prints a block, labelled with the record
						// number, e.g. 42 becomes "42Not Found".
						cName = LTrim(Str2(nRecord, 7)) + "Not Found";
					}
					else
					{
						cRecType = (string)oMaster.FIELDGET(FormSymbols._fkey);
						// Type "1" is a person built from name parts, "2" is a company with a
						// state id addressed via TreasAddr, and "4" is a company with its own
						// address fields; any other type keeps the cleared values.
						if (__StringEquals(cRecType, "1"))
						{
							cFirst = AllTrim((string)oMaster.FIELDGET(FormSymbols._ffirst));
							cMiddle = AllTrim((string)oMaster.FIELDGET(FormSymbols._fmiddle));
							cLast = AllTrim((string)oMaster.FIELDGET(FormSymbols._flast));
							cSuffix = (string)oMaster.FIELDGET(FormSymbols._fsuff);
							cName = XMakeName("", cFirst, cMiddle, cLast, cSuffix, 0, nStyle);
							XCAddr(oMaster, "H");
						}
						else if (__StringEquals(cRecType, "2"))
						{
							cName = AllTrim((string)oMaster.FIELDGET(FormSymbols._fcompany));
							cStateId = AllTrim((string)oMaster.FIELDGET(FormSymbols._fstid));
							TreasAddr(lPACNameEmpl);
						}
						else if (__StringEquals(cRecType, "4"))
						{
							cName = AllTrim((string)oMaster.FIELDGET(FormSymbols._fcompany));
							C_ADDR1 = AllTrim((string)oMaster.FIELDGET(FormSymbols._faddr1));
							C_CITY = AllTrim((string)oMaster.FIELDGET(FormSymbols._fcity));
							C_STATE = AllTrim((string)oMaster.FIELDGET(FormSymbols._fstate));
							C_ZIP = AllTrim((string)oMaster.FIELDGET(FormSymbols._fzip));
						}
					}
					// A header is printed before the first block and whenever nPageCnt exceeds 3;
					// nPageCnt is incremented after this check.
					if (nCount == 0 || nPageCnt > 3)
					{
						PageHeader("31-N");
					}
					if (nPageCnt > 1)
					{
						Midline(0.5);
					}
					else
					{
						AddLine(1);
					}
					nCount++;
					nPageCnt++;
					// These are the row anchors for this block: captions sit 0.8 rows above the
					// box top, and the incurred date and payment list both start six lines down.
					nLabelRow = nLineNo - 0.80;
					nBoxTop = nLineNo;
					nDateRow = nLineNo + 6;
					nPayRow = nLineNo + 6;
					FcSay(nLineNo, nBegCol + 2, cName, __Usual._NIL, 1, false, false, 22);
					AddLine(2);
					if (!Empty(C_ADDR2))
					{
						if (SLen(C_ADDR1) + 2 + SLen(C_ADDR2) <= 50)
						{
							C_ADDR1 += ", " + C_ADDR2;
							C_ADDR2 = Space(0);
						}
					}
					FcSay(nLineNo, nBegCol + 2, C_ADDR1, __Usual._NIL, 1, false, false, 22);
					AddLine(2);
					FcSay(nLineNo, nBegCol + 2, RTrim(C_CITY) + "  " + C_STATE + "  " + C_ZIP, __Usual._NIL, 1, false, false, 22);
					AddLine(4);
					FcSay(nDateRow, 64, OHDateSay(dIncurred), __Usual._NIL, 2, false, false, 22);
					FcSay(nLineNo, nBegCol + 2, cStateId, __Usual._NIL, 1, false, false, 22);
					AddLine(2);
					oEopnKsh.Seek(nBackRef, false, false);
					// Payments are recomputed from the two tables, replacing the array's column 8
					// value; dLastPayment starts as an empty date so that any in-range payment
					// date is later.
					dLastPayment = CToD(Space(8));
					nPayments = 0;
					nPayRow = nDateRow;
					oEopnKsh.Seek(nBackRef, false, false);
					// This walks the consecutive records with this back-reference from the seek
					// position; only those dated within dDate1..dDate2 are summed and listed, two
					// rows apart.
					while (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._obackref), nBackRef) && !(bool)oEopnKsh.EoF)
					{
						if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) >= dDate1 && (__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2)
						{
							nPayments += (__Float)oEopnKsh.FIELDGET(FormSymbols._oamt);
							if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) > dLastPayment)
							{
								dLastPayment = (__Date)oEopnKsh.FIELDGET(FormSymbols._odate);
							}
							FcSay(nPayRow, 79, OHDateSay(oEopnKsh.FIELDGET(FormSymbols._odate)), __Usual._NIL, 2, false, false, 22);
							FnSay(nPayRow, 94, oEopnKsh.FIELDGET(FormSymbols._oamt), "999,999,999.99", 2, false, false, 22);
							nPayRow += 2;
						}
						oEopnKsh.Skip(1);
					}
					// Set order to BACKREF
					cOrder = (string)oRopnKsh.OrderInfo(OrderNameInfo);
					// The current order and record of oRopnKsh are saved for each block, and the
					// order is switched only if it is not already BACKREF.
					nOldRecR = (uint)oRopnKsh.RecNo;
					if (cOrder != "BACKREF")
					{
						oRopnKsh.SetOrder("BACKREF");
					}
					oRopnKsh.Seek(nBackRef, false, false);
					while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._obackref), nBackRef) && !(bool)oRopnKsh.EoF)
					{
						if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) >= dDate1 && (__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2)
						{
							nPayments += (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
							if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) > dLastPayment)
							{
								dLastPayment = (__Date)oRopnKsh.FIELDGET(FormSymbols._odate);
							}
							FcSay(nPayRow, 79, OHDateSay(oRopnKsh.FIELDGET(FormSymbols._odate)), __Usual._NIL, 2, false, false, 22);
							// An entry whose comment contains FORGIVE, in any case, shows
							// "FORGIVEN" in place of its amount, yet the amount is still added to
							// nPayments.
							if (Instr("FORGIVE", Upper((string)oRopnKsh.FIELDGET(FormSymbols._ocommnt))))
							{
								FcSay(nPayRow, 94, "FORGIVEN", __Usual._NIL, 2, false, false, 22);
							}
							else
							{
								FnSay(nPayRow, 94, oRopnKsh.FIELDGET(FormSymbols._oamt), "999,999,999.99", 2, false, false, 22);
							}
							nPayRow += 2;
						}
						oRopnKsh.Skip(1);
					}
					if (cOrder != "BACKREF")
					{
						oRopnKsh.SetOrder(cOrder);
					}
					oRopnKsh.GoTo(nOldRecR);
					FnSay(nBoxTop, 79, nPrior, "999,999,999.99", 2, false, false, 22);
					FnSay(nBoxTop, 94, nNewDebts, "999,999,999.99", 2, false, false, 22);
					FcSay(nBoxTop + 2, 79, cPurpose, __Usual._NIL, 2, false, false, 22);
					// Outstanding balance = prior + new debts - payments, e.g. 500 + 200 - 150 =
					// 550; the same value goes to the CSV.
					FnSay(nBoxTop + 2, nEndCol - 2, nPrior + nNewDebts - nPayments, "999,999,999.99", 2, false, false, 22);
					AddLine(1);
					// Instr tests whether cRecType occurs within "I15", so type "1" qualifies and
					// its combined name is blanked in the CSV, leaving only the separate name
					// parts.
					if (Instr(cRecType, "I15"))
					{
						cName = Space(0);
					}
					// The file is created for the first written block, and lOpenL makes later
					// blocks append through the same handle.
					if (!lOpenL)
					{
						pLoans = (void*)FCreate(cFileL);
						lOpenL = true;
					}
					// Each block writes one CSV line: name parts, name, state id, address,
					// employer, incurred date, prior, outstanding, purpose, an empty field, new
					// debts, last payment date, payments, an empty field and the tag 31N.
					FWrite((IntPtr)pLoans, "\"" + cFirst + "\",\"" + cMiddle + "\",\"" + cLast + "\",\"" + cSuffix + "\",\"" + cName + "\",\"" + cStateId + "\",\"");
					FWrite((IntPtr)pLoans, AllTrim(C_ADDR1) + "\",\"" + C_CITY + "\",\"" + C_STATE + "\",\"" + C_ZIP + "\",\"" + C_EMPL + "\",");
					FWrite((IntPtr)pLoans, (string)(OHDateFormat(dIncurred) + ","));
					FWrite((IntPtr)pLoans, LTrim(ZipCodes.Functions.NtoC(nPrior, 10, 2)) + ",");
					FWrite((IntPtr)pLoans, LTrim(ZipCodes.Functions.NtoC(nPrior + nNewDebts - nPayments, 10, 2)) + ",");
					FWrite((IntPtr)pLoans, "\"" + cPurpose + "\",");
					FWrite((IntPtr)pLoans, ",");
					FWrite((IntPtr)pLoans, LTrim(ZipCodes.Functions.NtoC(nNewDebts, 10, 2)) + ",");
					FWrite((IntPtr)pLoans, (string)(OHDateFormat(dLastPayment) + ","));
					FWrite((IntPtr)pLoans, LTrim(ZipCodes.Functions.NtoC(nPayments, 10, 2)) + ",");
					FWrite((IntPtr)pLoans, ",\"31N\"\r\n");
					// The frame is drawn after the text, with rows relative to nBoxTop, inner
					// rules at offsets 1, 3 and 5, and column dividers at 66 and 81.
					DrawBox(new __Usual[] { nBoxTop - 1, nBegCol, nBoxTop + 11, nEndCol, 1 });
					DrawBox(new __Usual[] { nBoxTop + 1, nBegCol, nBoxTop + 9, nEndCol, 0.50 });
					DrawBox(new __Usual[] { nBoxTop + 3, nBegCol, nBoxTop + 7, nEndCol, 0.50 });
					DrawBox(new __Usual[] { nBoxTop + 5, nBegCol, nBoxTop + 5, nEndCol, 0.50 });
					DrawBox(new __Usual[] { nBoxTop - 1, 66, nBoxTop + 11, nEndCol, 1 });
					DrawBox(new __Usual[] { nBoxTop - 1, 81, nBoxTop + 3, 81, 0.50 });
					DrawBox(new __Usual[] { nBoxTop + 5, 81, nBoxTop + 11, 81, 1 });
					// Captions use fractional rows offset from nLabelRow and do not move nLineNo.
					FcSayPix(nLabelRow, 67, "Prior Amount", __Usual._NIL, 1, false, false, 30);
					FcSayPix(nLabelRow, 82, "Amt. Incurred this Period", __Usual._NIL, 1, false, false, 30);
					FcSayPix(nLabelRow + 2, 67, "Item or Purpose of Debt", __Usual._NIL, 1, false, false, 30);
					FcSayPix(nLabelRow + 2, 82, "Outstanding Balance", __Usual._NIL, 1, false, false, 30);
					FcSayPix(nLabelRow + 6.8, nBegCol + 1, "Date Debt was originally Incurred", __Usual._NIL, 1, true, false, 32);
					FcSayPix(nLabelRow + 4.2, 81, "Payments This Period", __Usual._NIL, 3, true, false, 30);
					FcSayPix(nLabelRow + 4.8, 74, "Date", __Usual._NIL, 3, false, false, 30);
					FcSayPix(nLabelRow + 4.8, 89, "Amount", __Usual._NIL, 3, false, false, 30);
					FcSayPix(nLabelRow + 8, nBegCol + 1, "Registration Number, if PAC", __Usual._NIL, 1, false, false, 30);
				}
			}
			// Totals are placed six lines above nMaxLin and come from nLPayments and nDebtsBy, not
			// from the per-block sums above.
			nLineNo = this.nMaxLin - 6;
			FcSay(nLineNo, nBegCol, "Total payments this period:", __Usual._NIL, 1, false, false, 34);
			FnSay(nLineNo, 35, nLPayments, "$999,999,999.99", 2, true, false, 22);
			FcSay(nLineNo, 38, "(To Form No. 31-B)", __Usual._NIL, 1, false, false, 32);
			AddLine(2);
			FcSay(nLineNo, nBegCol, "Total Outstanding Balance", __Usual._NIL, 1, false, false, 34);
			FnSay(nLineNo, 35, nDebtsBy, "$999,999,999.99", 2, true, false, 22);
			FcSay(nLineNo, 38, "(also record on cover page)", __Usual._NIL, 1, false, false, 32);
			// This restores the order and record of oEopnKsh saved before the loop.
			oEopnKsh.SetOrder(cOldOrder);
			oEopnKsh.GoTo(nOldRecE);
		}

		// NIL is returned both after a completed run and when aDebtArray is empty.
		return __Usual._NIL;
	}
}
