/*
 * Prints one schedule of a report for the category code passed in, reading records from oDclxxx.
 * It seeks the first record of that category, picks a title, prints a page header, then walks
 * forward while the _rptform field still matches. Each record prints as a three-line boxed entry
 * whose columns vary by category. A page total and a schedule total are kept as it goes, and each
 * page break prints the page total before a new header. The method returns true when the schedule
 * finishes or has no records, and false if the user aborts printing.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;
using VOWin32APILibrary;
using VOSystemClasses;
using XSharp.RDD;
using XSharp.RDD.Enums;
using XSharp.RT;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static VOGUIClasses.Functions;

public partial class OHRepPrint : StateRepPrint
{
	/// <summary>
	/// The only argument is the category code; it drives the title, the column layout and the box
	/// layout below.
	/// </summary>
	[ClipperCallingConvention(new string[]
	{
		"cCat"
	})]
	public virtual __Usual Form31Prn(params __Usual[] x)
	{
		// If no argument is passed, cCategory becomes NIL.
		int num = (x != null) ? x.Length : 0;
		__Usual cCategory = num >= 1 ? x[0] : __Usual._NIL;
		// When no record of this category exists, nothing is printed and true is returned, so an
		// empty schedule counts as success.
		if (!(bool)((DataServer)oDclxxx).Seek(cCategory, false, false))
		{
			return true;
		}
		// pContribs is the page total and is reset at every page break; pCand is the schedule
		// total and is never reset.
		__Float pContribs = 0;
		__Float pCand = 0;
		// A category not matched below leaves cTitle as it was from any earlier call.
		if (__Usual.__InexactEquals(cCategory, "31A "))
			cTitle = "Statement of Contributions Received";
		else if (__Usual.__InexactEquals(cCategory, "31A2"))
			cTitle = "Statement of Other Income";
		else if (__Usual.__InexactEquals(cCategory, "31C "))
			cTitle = "Loans";
		else if (__Usual.__InexactEquals(cCategory, "31CC"))
			cTitle = "Statement of Political Party Restricted Fund Deposits";
		else if (__Usual.__InexactEquals(cCategory, "31G "))
			cTitle = "Contibutors in Officeholder's Employ";
		else if (__Usual.__InexactEquals(cCategory, "31T "))
			cTitle = "Form 31T";
		else if (__Usual.__InexactEquals(cCategory, "31P "))
			cTitle = "Contributions for Debt Retirement";
		else if (__Usual.__InexactEquals(cCategory, "31B "))
			cTitle = "Statement of Expenditures";
		else if (__Usual.__InexactEquals(cCategory, "31N"))		// Outstanding debts
			cTitle = "Outstanding Debts";
		else if (__Usual.__InexactEquals(cCategory, "31M"))		// Expenditures from PP restricted fund
			cTitle = "Expenditures from Political Party Fund Monies";
		else if (__Usual.__InexactEquals(cCategory, "31U"))
			cTitle = "Form 31U";
		else if (__Usual.__InexactEquals(cCategory, "31I"))
			cTitle = "Form 31I";
		PageHeader(cCategory);
		// Seek lands on the first matching record and the loop reads forward, so one category's
		// records must sit next to each other in the active order.
		while (__Usual.__InexactEquals(((DataServer)oDclxxx).FIELDGET(FormSymbols._rptform), cCategory) && !(bool)((DataServer)oDclxxx).EoF)
		{
			// Pending UI events are processed here, which is how lAbortPrint can change while the
			// loop is running.
			ApplicationExec(1);
			if (lAbortPrint)
				return false;
			if (nLineNo > this.nMaxLin - 6)
			{
				AddLine(1);
				FcSay(nLineNo, 55, "Total this Page:", __Usual._NIL, 1, true, false, 34);
				FcSay(nLineNo, nRightCol, ZipCodes.Functions.NtoC(pContribs, 10, 2), __Usual._NIL, 2, true, false, 34);
				pContribs = 0;
				PageHeader(cCategory);
			}
			// nRecord1 keeps the record's top line so the boxes drawn after the third line can
			// span the whole entry.
			int nRecord1 = nLineNo;
			AddLine(1);
			FcSay(nLineNo, nLeftCol, (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 34);
			if (Instr((string)cCategory, "31B  31M  "))
			{
				// The date is rebuilt from three slices of DToC: characters 1-2, 4-5 and 9-10. If
				// DToC returns "03/15/2024", this prints "03 15 20".
				FcSay(nLineNo, 73, SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 1U, 2U) + Space(1) + SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 4U, 2U) + Space(1) + SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 9U, 2U), __Usual._NIL, 1, false, false, 34);
				FnSay(nLineNo, nRightCol, (double)((DataServer)oDclxxx).FIELDGET(FormSymbols._amount), "999,999,999.99", 2, false, false, 34);
			}
			else
			{
				// When _type is "IK", the purpose, cut to 17 characters by XReduce, replaces the
				// registration number.
				FcSay(nLineNo, 73,
					__Usual.__InexactEquals(((DataServer)oDclxxx).FIELDGET(FormSymbols._type), "IK")
					? ZipCodes.Functions.XReduce((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._purpose), 17, true, false) : ((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._regnum)), __Usual._NIL, 1, false, false, 34);
			}
			AddLine(1);
			BoxMidline(0.5);
			if (__Usual.__InexactEquals(cCategory, "31A2"))
			{
				FcSay(nLineNo, nLeftCol, SubStr3((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._address1), 1U, 34U), __Usual._NIL, 1, false, false, 34);
				FcSay(nLineNo, 43, (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._purpose), __Usual._NIL, 1, false, false, 34);
				FcSay(nLineNo, 73, SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 1U, 2U) + Space(1) + SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 4U, 2U) + Space(1) + SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 9U, 2U), __Usual._NIL, 1, false, false, 34);
				FnSay(nLineNo, nRightCol, (double)((DataServer)oDclxxx).FIELDGET(FormSymbols._amount), "999,999,999.99", 2, false, false, 34);
			}
			else if (__Usual.__InexactEquals(cCategory, "31B "))
			{
				FcSay(nLineNo, nLeftCol, SubStr3((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._address1), 1U, 34U), __Usual._NIL, 1, false, false, 34);
				FcSay(nLineNo, 43, (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._purpose), __Usual._NIL, 1, false, false, 34);
			}
			else if (__Usual.__InexactEquals(cCategory, "31M "))
			{
				FcSay(nLineNo, nLeftCol, (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 34);
				FcSay(nLineNo, 51, "Purpose: " + (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._drcode), __Usual._NIL, 1, false, false, 34);
			}
			else
			{
				FcSay(nLineNo, nLeftCol, (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 34);
				// When both employer and occupation are present, they print as "employer /
				// occupation". Otherwise both are joined and trimmed, so whichever one exists is
				// shown.
				if (!Empty((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._employer)) && !Empty((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._occupation)))
					FcSay(nLineNo, 43, Trim((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._employer)) + " / " + LTrim((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._occupation)), __Usual._NIL, 1, false, false, 34);
				else
					FcSay(nLineNo, 43, AllTrim((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._employer)+ (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._occupation)), __Usual._NIL, 1, false, false, 34);
				// A filled _form code is shown through XSayCCI; otherwise the transaction type is
				// shown.
				if (!Empty((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._form)))
				{
					FcSay(nLineNo, 85, ZipCodes.Functions.XSayCCI((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._form), true), __Usual._NIL, 1, false, false, 34);
				}
				else
				{
					FcSay(nLineNo, 85, ZipCodes.Functions.XSayTransType((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._type), true, 0), __Usual._NIL, 1, false, false, 34);
				}
			}
			AddLine(1);
			BoxMidline(0.5);
			FcSay(nLineNo, nLeftCol, Trim((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._city)), __Usual._NIL, 1, false, false, 34);
			FcSay(nLineNo, 43, (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._state), __Usual._NIL, 1, false, false, 34);
			// A nine-character ZIP is split with a hyphen, so "123456789" prints as "12345-6789".
			// Any other length prints as stored.
			if (SLen(Trim((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._zip))) == 9U)
				FcSay(nLineNo, 51, SubStr3((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._zip), 1U, 5U) + "-" + SubStr3((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._zip), 6U, 4U), __Usual._NIL, 1, false, false, 34);
			else
				FcSay(nLineNo, 51, (string)((DataServer)oDclxxx).FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 34);
			if (__Usual.__InexactEquals(cCategory, "31A2"))
			{
				if (!Empty((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._form)))
				{
					FcSay(nLineNo, 73, ZipCodes.Functions.XSayCCI((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._form), true), __Usual._NIL, 1, false, false, 34);
				}
				else
				{
					FcSay(nLineNo, 73, ZipCodes.Functions.XSayTransType((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._type), true, 0), __Usual._NIL, 1, false, false, 34);
				}
			}
			else if (Instr((string)cCategory, "31B  31M  "))
			{
				if (__Usual.__InexactEquals(cCategory, "31B  "))
				{
					// For form "C", the record number stored in _record moves oEopnKsh to the
					// matching row to read its check number. This changes oEopnKsh's position, not
					// oDclxxx's.
					if (__Usual.__InexactEquals(((DataServer)oDclxxx).FIELDGET(FormSymbols._form), "C"))
					{
						// get check number from eopnksh
						uint nNewRec = (uint)((DataServer)oDclxxx).FIELDGET(FormSymbols._record);
						((DataServer)oEopnKsh).GoTo(nNewRec);
						FcSay(nLineNo, 73, "Check " + LTrim(ZipCodes.Functions.NtoC((__Float)((DataServer)oEopnKsh).FIELDGET(FormSymbols._ocheck), 7, 0)), __Usual._NIL, 1, false, false, 34);
					}
					else
					{
						FcSay(nLineNo, 73, ZipCodes.Functions.XSayCCI((string)((DataServer)oDclxxx).FIELDGET(FormSymbols._form), true), __Usual._NIL, 1, false, false, 34);
					}
				}
			}
			else
			{
				FcSay(nLineNo, 73, SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 1U, 2U) + Space(1) + SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 4U, 2U) + Space(1) + SubStr3(DToC((__Date)((DataServer)oDclxxx).FIELDGET(FormSymbols._itemdate)), 9U, 2U), __Usual._NIL, 1, false, false, 34);
				FnSay(nLineNo, nRightCol, (double)((DataServer)oDclxxx).FIELDGET(FormSymbols._amount), "999,999,999.99", 2, false, false, 34);
			}
			// Every record's amount goes into both totals, even in layouts where the third line
			// shows no amount.
			pContribs = (double)pContribs + (double)((DataServer)oDclxxx).FIELDGET(FormSymbols._amount);
			pCand = (double)pCand + (double)((DataServer)oDclxxx).FIELDGET(FormSymbols._amount);
			AddLine(1);
			// The outer box runs from the record's first line to its last with width 1. The
			// thinner boxes below draw column dividers at 41, 49, 71 and 83, starting two or four
			// lines down.
			DrawBox(nRecord1, (uint)nBegCol, nLineNo, this.nMaxUnt, 1U);
			if (__Usual.__InexactEquals(cCategory, "31A2"))
			{
				DrawBox(nRecord1, 71U, nRecord1 + 2, this.nMaxUnt, 1U);
				DrawBox(nRecord1 + 2, 41U, nLineNo, 41U, 0.5);
				DrawBox(nRecord1 + 4, 49U, nLineNo, 49U, 0.5);
				DrawBox(nRecord1 + 2, 71U, nLineNo, 83U, 0.5);
			}
			else if (Instr((string)cCategory, "31B  31M  "))
			{
				DrawBox(nRecord1, 71U, nLineNo, 83U, 0.5);
				DrawBox(nRecord1 + 2, __Usual.__InexactEquals(cCategory, "31B ") ? 41U : 49U, nLineNo, 83U, 0.5);
				DrawBox(nRecord1 + 4, 41U, nLineNo, 49U, 0.5);
				DrawBox(nRecord1 + 4, 71U, nLineNo, 83U, 0.5);
			}
			else
			{
				DrawBox(nRecord1, 71U, nRecord1 + 2, this.nMaxUnt, 1U);
				DrawBox(nRecord1 + 2, 41U, nLineNo, 83U, 0.5);
				DrawBox(nRecord1 + 4, 41U, nLineNo, 49U, 0.5);
				DrawBox(nRecord1 + 4, 71U, nLineNo, 83U, 0.5);
			}
			((ProgressBar)oPrintBar).Advance(1);
			((DataServer)oDclxxx).Skip(1);
		}
		// The final page total needs 3 spare lines, or 10 for 31G because of the affirmation text.
		// If there isn't room, a new page header follows the total so the closing text starts on a
		// fresh page.
		AddLine(1);
		if (nLineNo > this.nMaxLin - (__Usual.__InexactEquals(cCategory, "31G ") ? 10 : 3))
		{
			FcSay(nLineNo, 55, "Total this Page:", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nRightCol, pContribs, "999,999,999.99", 2, true, false, 34);
			pContribs = 0;
			PageHeader(cCategory);
		}
		else
		{
			FcSay(nLineNo, 55, "Total this Page:", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nRightCol, pContribs, "999,999,999.99", 2, true, false, 34);
		}
		AddLine(1);
		// Category 31G ends with a statement naming the candidate and office, then a signature
		// line for the treasurer.
		if (__Usual.__InexactEquals(cCategory, "31G"))
		{
			AddLine(1);
			FcSay(nLineNo, nBegCol, "The above are employees of a unit or department under the direct supervision and control of " + RTrim(cCandName) + ", who currently holds the public office", __Usual._NIL, 1, false, false, 32);
			AddLine(1);
			FcSay(nLineNo, nBegCol, "of " + AllTrim(cCandOffice) + ". I hereby affirm that each contribution was voluntarily made.", __Usual._NIL, 1, false, false, 32);
			AddLine(3);
			FcSay(nLineNo, nBegCol, "__________________________________________________ " + RTrim(cTreasurer) + ", " + cTreasTitle, __Usual._NIL, 1, false, false, 32);
			// Here the schedule total goes at a fixed line two above nMaxLin rather than at the
			// current line, so it stays clear of the statement above.
			FcSay(this.nMaxLin - 2, 55, "Total this Schedule:", __Usual._NIL, 1, true, false, 34);
			FnSay(this.nMaxLin - 2, nRightCol, pCand, "999,999,999.99", 2, true, false, 34);
		}
		else
		{
			// For other categories, the schedule total follows directly under the last page total.
			FcSay(nLineNo, 55, "Total this Schedule:", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nRightCol, pCand, "999,999,999.99", 2, true, false, 34);
		}
		// True tells the caller the schedule printed fully. The false return inside the loop marks
		// an abort.
		return true;
	}

}
