/*
 * Produces a multi-section report and names three CSV upload files for it. It resets the running
 * totals, runs the record search and loan check, and itemizes loans. It then prints the form
 * sections in a fixed order, and ends with a page listing whichever upload files were opened. Each
 * gated step (RptSearch, Form30A, Form31A, Form31B) that returns false closes handles and returns
 * lSomethingPrinted early.
 */
#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 162

using System;
using XSharp;
using XSharp.RT;

public partial class OHRepPrint : StateRepPrint
{
	public override XSharp.__Usual PrinterExpose(params XSharp.__Usual[] x)
	{
		string y = "";
		byte xOx;

		ReCalc(96);
		nRightCol = nMaxUnt - 2;														// AND COLUMNS
		nLeftCol = nBegCol + 2;														// AND COLUMNS

		// Each file name is the path, a type letter (C, E or L), the trimmed entity field, an
		// underscore, and today's date text with its slashes removed.
		cFileC = ZipCodes.Functions.GLOcDCLPPATH + "C" + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "EntitySLE")), "Buffer")) + "_" + XSharp.RT.Functions.StrTran(XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()), "/") + ".csv";
		cFileE = ZipCodes.Functions.GLOcDCLPPATH + "E" + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "EntitySLE")), "Buffer")) + "_" + XSharp.RT.Functions.StrTran(XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()), "/") + ".csv";
		cFileL = ZipCodes.Functions.GLOcDCLPPATH + "L" + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "EntitySLE")), "Buffer")) + "_" + XSharp.RT.Functions.StrTran(XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()), "/") + ".csv";

		cLoanCat = "31C  ";

		// These totals are instance fields rather than locals, so they are zeroed here to keep a
		// second run from adding to the values of the first.
		nTotCont = 0;
		nTotOther = 0;
		nTotExpd = 0;
		totalInKindReceived = 0;
		totalInKindMade = 0;
		nLoansTo = 0;
		nDebtsBy = 0;
		nDebtsTo = 0;
		nIndExpd = 0;

		if (!RptSearch())
		{
			CloseHandles();
			return lSomethingPrinted;
		}
		LoanCheck();

		// Both tables are set to the TRANS order before the loop, because the loop passes them to
		// LoanItemize.
		oRopnKsh.SetOrder("TRANS");
		oEopnKsh.SetOrder("TRANS");

		// Column 3 of a loan row picks its table: "C" uses oRopnKsh and any other value uses
		// oEopnKsh. Only "C" loans whose column 5 date falls within dDate1 to dDate2 add their
		// column 4 amount to nTotOther.
		for (byte i = 1; i <= XSharp.RT.Functions.ALen(aLoanArray); i++)
		{
			LoanItemize(aLoanArray[i - 1], XSharp.__Usual.__InexactEquals(aLoanArray[i - 1, 3], "C") ? oRopnKsh : oEopnKsh);
			if (XSharp.__Usual.__InexactEquals(aLoanArray[i - 1, 3], "C") && (XSharp.__Date)aLoanArray[i - 1, 5] >= dDate1 && (XSharp.__Date)aLoanArray[i - 1, 5] <= dDate2)			// SEE IF WITHIN CURRENT PERIOD
			{
				nTotOther = (XSharp.__Float)((XSharp.__Usual)nTotOther + aLoanArray[i - 1, 4]);
			}
		}

		oMaster.SetOrder("FILE");
		oMasSup.SetOrder("FILE");
		oMastr2.SetOrder("FILE");

		oDclxxx.SetOrder("ElleliaOrd01");
		oDclxxx.GoTop();

		oPrintBar.UnitSize = 1;
		// The bar's range uses the record count of oDclxxx, which has just been ordered and moved
		// to its first record.
		oPrintBar.Range32 = new VO.Range(1, oDclxxx.RecCount);				// Set slider bar to No. of records
		oPrintBar.Position = 1;
		oPrintBar.Show();

		oFxHelp.Buffer = "Generating Report";

		if (!Form30A())
		{
			CloseHandles();
			return lSomethingPrinted;
		}

		// Form 31-A

		if (!Form31A())
		{
			CloseHandles();
			return lSomethingPrinted;
		}

		Form31Prn("31A2 ");					// General Info.......

		Form31C();			                  			// Recapitulation of Contributions
		Form31Prn("31CC ");
		Form31E();

		Form31J("31J1 ");            		// ITEMIZED CONTRIBS  ----
		Form31Prn("31G  ");
		Form31Prn("31P  ");
		Form31Prn("31T  ");

		if (!Form31B())
		{
			CloseHandles();
			return lSomethingPrinted;
		}

		Form31J("31J2 ");
		Form31F();
		Form31K();
		Form31Prn("31M  ");
		Form31N();

		Form31Prn("31U  ");
		Form31Prn("31I  ");

		// xOx counts the upload files that were opened, from zero to three, and y collects one
		// line per file.
		xOx = 0;

		if (lOpenC)
		{
			y = cFileC + "  (contributions)" + "\r\n";
			xOx++;
		}
		if (lOpenE)
		{
			y += cFileE + "  (expenditures)" + "\r\n";
			xOx++;
		}
		if (lOpenL)
		{
			y += cFileL + "  (loans)" + "\r\n";
			xOx++;
		}

		if (xOx > 0)
		{
			cTitle = "Upload Files";
			PageHeader();
			AddLine(3);
			// A single file gets the singular wording and two or three files get the plural
			// wording.
			if (xOx == 1)
			{
				y = "NOTE: The following file has been created from your report: " + "\r\n" + "\r\n" + y + "\r\n";
				y += "If you're required to file electronically, this is the file that is uploaded when you log into the Ohio Secretary of State's system to complete your report." + "\r\n" + "\r\n";
			}
			else
			{
				y = "NOTE: The following files have been created from your report: " + "\r\n" + "\r\n" + y + "\r\n";
				y += "If you're required to file electronically, these are the files that are uploaded when you log ino the Ohio Secretary of State's system to complete your report." + "\r\n" + "\r\n";
			}

			FMleSay(nLineNo, nBegCol, y, XSharp.__Usual._NIL, 1, false, false, 35);
		}

		// The success path also ends by printing the footer and closing handles.
		PageFooter("End of Report");

		CloseHandles();

		return lSomethingPrinted;
	}
}
