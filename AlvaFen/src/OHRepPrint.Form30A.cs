/*
 * Prints a campaign finance summary form. Header values come from controls on the parent window,
 * read through IVarGet on oParentWD. Address fields come from the current record of a global data
 * server. The money amounts come from total fields on this object, which must be filled before the
 * call, because the method only reads them. Text is placed by row and column with FcSay and FnSay,
 * and boxes are drawn around it. The shared cursor nLineNo moves forward with AddLine, but some
 * rows are written at fixed positions and it is reset to 22 for the summary lines.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class OHRepPrint : StateRepPrint
{
	public virtual __Usual Form30A(params __Usual[] x)
	{
		// Finds a parent-window control by its member name and reads one property from it. Because
		// both names are strings, a misspelling is caught only at run time.
		__Usual ParentIVar(string control, string ivar) => IVarGet(__Usual.ToObject(IVarGet(oParentWD, control)), ivar);

		__Float y, z;

		z = (__Float)(ParentIVar("AmtFwdSLE", "Buffer") + (__Usual)nTotCont + (__Usual)nTotOther);
		y = z - nTotExpd;
		cTitle = "Ohio Campaign Finance Report";
		PageHeader("30-A");

		// Writes on the row above the cursor as PageHeader left it.
		FcSay(nLineNo - 1, 71, ParentIVar("EntitySLE", "Buffer"), __Usual._NIL, 1, false, false, 34);
		AddLine(1);
		FcSay(nLineNo, nLeftCol, cCandName, __Usual._NIL, 1, false, false, 34);
		AddLine(1);
		BoxMidline(0.50);

		// FIELDGET reads the record the branch server is currently positioned on, so that record
		// must be selected before printing.
		FcSay(nLineNo, nLeftCol, ((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20street), __Usual._NIL, 1, false, false, 34);
		FcSay(nLineNo, 56, cCandOffice, __Usual._NIL, 1, false, false, 32);
		FcSay(nLineNo, 82, ((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._fdistrict), __Usual._NIL, 1, false, false, 34);
		AddLine(1);
		BoxMidline(0.50);

		FcSay(nLineNo, nLeftCol, ((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20city), __Usual._NIL, 1, false, false, 34);
		FcSay(nLineNo, 67, ((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20state), __Usual._NIL, 1, false, false, 34);
		FcSay(nLineNo, 77, ((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20zip), __Usual._NIL, 1, false, false, 34);
		// Rows 14 to 18 are absolute and do not depend on nLineNo.
		FcSay(14, nLeftCol, "Type of Report", __Usual._NIL, 1, false, false, 32);

		string cb;
		// The report name is prefixed with an X so that it prints as the checked entry in its type
		// cell.
		cb = (string)((__Usual)"X  " + Send(oParentWD, "ReportName"));

		// Each report-type code selects one cell. Codes 100 to 500 use row 14, and codes 1100,
		// 1200, 1300, 0 and 250 use row 15, with columns 23, 37, 52, 67 and 82 in both rows. For
		// example, "1200" prints at row 15, column 37. A code not listed prints no mark.
		if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"100")
			FcSay(14, 23, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"200")
			FcSay(14, 37, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"300")
			FcSay(14, 52, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"400")
			FcSay(14, 67, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"500")
			FcSay(14, 82, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"1100")
			FcSay(15, 23, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"1200")
			FcSay(15, 37, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"1300")
			FcSay(15, 52, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"0")
			FcSay(15, 67, cb, __Usual._NIL, 1, true, false, 32);
		else if (ParentIVar("RptTypeCMB", "Value") == (__Usual)"250")
			FcSay(15, 82, cb, __Usual._NIL, 1, true, false, 32);

		FcSay(17, nLeftCol, "Amended Report?  " + (ParentIVar("AmendedCBX", "Checked") == (__Usual)true ? "Yes" : "No"), __Usual._NIL, 1, false, false, 32);
		// Electronic filing is shown as Yes exactly when the password buffer is non-empty.
		FcSay(17, 32, "Electronically Filed? " + (Empty(ParentIVar("PasswordSLE", "Buffer")) ? "No" : "Yes"), __Usual._NIL, 1, false, false, 32);
		FcSay(17, 62, "Date of Election: ", __Usual._NIL, 1, false, false, 32);
		// Cuts the DToC text at positions 1, 4 and 9. For an mm/dd/yyyy layout, this gives month,
		// day and the last two digits of the year, separated by spaces. A different date format
		// would shift the pieces.
		FcSay(17, 82, SubStr3(DToC((__Date)ParentIVar("ElDateSLE", "Buffer")), 1, 2) + Space(1) + SubStr3(DToC((__Date)ParentIVar("ElDateSLE", "Buffer")), 4, 2) + Space(1) + SubStr3(DToC((__Date)ParentIVar("ElDateSLE", "Buffer")), 9, 2), __Usual._NIL, 1, true, false, 34);

		DrawBox(5, 69, 7, nEndCol, 0.5);
		DrawBox(9, 54, 11, 80, 0.5);
		DrawBox(11, 65, 13, 75, 0.5);
		DrawBox(16, 30, 18, 60, 0.5);

		// The inner boxes at columns 21, 36, 51, 66 and 81 split rows 13 to 16 into the cells that
		// hold the type marks.
		DrawBox(13, nBegCol, 16, nEndCol, 1);
		DrawBox(13, 21, 16, 36, 1);
		DrawBox(13, 51, 16, 66, 1);
		DrawBox(13, 81, 16, nEndCol, 1);
		DrawBox(7, nBegCol, 18, nEndCol, 1);

		// Each item below moves the cursor by two rows: 22, 24 and on up to 46 for item 13. The
		// boxes on rows 23–25, 27–29 and so on each enclose one item row.
		nLineNo = 22;
		FcSay(nLineNo, 10, "1. Amount brought forward from last report:", __Usual._NIL, 1, false, false, 32);
		// The buffer is printed through the numeric picture with two decimals.
		FnSay(nLineNo, 78, ParentIVar("AmtFwdSLE", "Buffer"), "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "2. Total monetary contributions (from Form 31A):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)nTotCont, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "3. Total other income (from Form 31A2):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)nTotOther, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "4. Total funds available (sum of lines 1, 2 and 3):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, z, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "5. Total monetary expenditures (from Form 31B):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)nTotExpd, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "6. Balance on hand (line 4 minus line 5):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, y, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "7. Value of in-kind contributions received (from Form 31J1):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)totalInKindReceived, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "8. Value of in-kind contributions made (from Form 31J2):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)totalInKindMade, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "9. Outstanding loans owed by committee (from Form 31C):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)nLoansTo, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "10. Outstanding debts owed by committee (from Form 31N):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)nDebtsBy, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "11. Outstanding loans made by committee (from Form 31K):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)nDebtsTo, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "12. Value of independent expenditures made (from Form 31U):", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)nIndExpd, "999,999,999.99", 2, true, false, 34);
		AddLine(2);
		FcSay(nLineNo, 10, "13. For electronic filing entities only", __Usual._NIL, 1, false, false, 32);
		FnSay(nLineNo, 78, (__Usual)(nTotCont + totalInKindReceived + nNewLoans), "999,999,999.99", 2, true, false, 34);
		AddLine(1);
		FcSay(nLineNo, 10, "Sum of lines 2, 7 and amount of any new loans received this period.", __Usual._NIL, 1, false, false, 32);
		// These fixed rows 21 to 48 assume the item cursor sequence above. Adding or removing an
		// item without changing these rows misaligns the frame.
		DrawBox(21, 59, 48, 80, 0.50);
		DrawBox(23, 8, 25, 80, 1);
		DrawBox(27, 8, 29, 80, 1);
		DrawBox(31, 8, 33, 80, 1);
		DrawBox(35, 8, 37, 80, 1);
		DrawBox(39, 8, 41, 80, 1);
		DrawBox(43, 8, 45, 80, 1);
		DrawBox(21, 8, 48, 80, 1);

		// The legal text and signature block follow the cursor, so they move if the summary
		// section changes length.
		AddLine(3);
		FcSay(nLineNo, nLeftCol, "The information contained in this report is made under the penalty of election falsification.", __Usual._NIL, 1, false, false, 32);
		AddLine(1);
		FcSay(nLineNo, nLeftCol, "Whoever commits election falsification is guilty of a felony of the fifth degree.", __Usual._NIL, 1, false, false, 32);
		AddLine(3);

		// RTrim removes the field's trailing spaces so the comma follows the name directly.
		FcSay(nLineNo, nLeftCol, RTrim(cTreasurer) + ", " + cTreasTitle, __Usual._NIL, 1, false, false, 34);
		DrawLineUnder(nLineNo, nLeftCol, nLineNo, 33, 0.5);
		DrawLineUnder(nLineNo, 39, nLineNo, 69, 0.5);
		// The signing date is today's date, not a date taken from the report.
		FcSay(nLineNo, 73, ZipCodes.Functions.XDateSpell(ZipCodes.Functions.XDateToday(), false, true), __Usual._NIL, 1, false, false, 34);
		DrawLineUnder(nLineNo, 72, nLineNo, 88, 0.5);
		AddLine(1);
		FcSay(nLineNo, nBegCol, "Print Name and Title", __Usual._NIL, 1, false, false, 32);
		FcSay(nLineNo, 39, "Signature", __Usual._NIL, 1, false, false, 32);
		FcSay(nLineNo, 72, "Date", __Usual._NIL, 1, false, false, 32);

		return true;
	}
}
