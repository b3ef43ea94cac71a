/*
 * Rewrites category codes in place for several record sets, one routine per state. MDDemoUtil,
 * NEDemoUtil and NYDemoUtil each walk oIvRopnKsh and then expendituresFile from GoTop to EoF. For
 * each record they set OrderCategory from an ordered chain of checks on the account and type
 * fields, and the first branch that matches wins. MDDemoUtil also clears _ocr and _odr, derives
 * _opgyr from _odate, and inserts or refreshes a two-level set of glAccountFile codes. NJDemoUtil
 * keeps a running total per client and per _opgyr to apply a 300 threshold, and NYDemoUtil looks
 * up each record's client in oIvMaster.
 */
using XSharp;
using static XSharp.RT.Functions;

public partial class StateChangeDiag : XDialogWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual MDDemoUtil(params __Usual[] args)
	{
		string cGift = "";
		__Array aCat = new __Array(new __Usual[0]);
		uint nRow, nMax;

		oIvRopnKsh.GoTop();
		while (!oIvRopnKsh.EoF)
		{
			// A loan-account match is tested first, so a record that is both on cLoanAcct and of
			// type IK gets "3", not "1B".
			if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct))
			{
				cGift = "3";
			}
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK"))
			{
				cGift = "1B";
			}
			else
			{
				cGift = "1";
			}
			oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cGift);
			// _ocr is cleared only after it has been read for the category above; swapping these
			// steps would make every later run see a blank account and fall through to "1" or
			// "1B".
			oIvRopnKsh.FIELDPUT(FieldNames._ocr, XSharp.Core.Functions.Space(0));
			oIvRopnKsh.FIELDPUT(FieldNames._odr, XSharp.Core.Functions.Space(0));
			// _opgyr is bucketed by date: before 1995 it is blank, 1995 through 1998 gives "1998",
			// and 1999 on gives "2002". For example, an _odate in mid-1997 fails the first test,
			// passes the second and gets "1998".
			if ((__Date)oIvRopnKsh.FIELDGET(FieldNames._odate) < CToD("01/01/1995"))
			{
				oIvRopnKsh.FIELDPUT(FieldNames._opgyr, XSharp.Core.Functions.Space(0));
			}
			else if ((__Date)oIvRopnKsh.FIELDGET(FieldNames._odate) < CToD("01/01/1999"))
			{
				oIvRopnKsh.FIELDPUT(FieldNames._opgyr, "1998");
			}
			else
			{
				oIvRopnKsh.FIELDPUT(FieldNames._opgyr, "2002");
			}
			oIvRopnKsh.Skip(1);
		}
		expendituresFile.GoTop();
		while (!expendituresFile.EoF)
		{
			// Every expenditure gets category "2" unconditionally; only _opgyr varies, using the
			// same date buckets as the loop above.
			expendituresFile.FIELDPUT(FieldNames.OrderCategory, "2");
			if ((__Date)expendituresFile.FIELDGET(FieldNames._odate) < CToD("01/01/1995"))
			{
				expendituresFile.FIELDPUT(FieldNames._opgyr, XSharp.Core.Functions.Space(0));
			}
			else if ((__Date)expendituresFile.FIELDGET(FieldNames._odate) < CToD("01/01/1999"))
			{
				expendituresFile.FIELDPUT(FieldNames._opgyr, "1998");
			}
			else
			{
				expendituresFile.FIELDPUT(FieldNames._opgyr, "2002");
			}
			expendituresFile.Skip(1);
		}
		// Each code is padded with spaces to five characters and paired with its description. Rows
		// are read back by 1-based nRow, hence the "- 1" when indexing.
		AAdd(aCat, new __Array(new __Usual[] { "22   ", "Salaries, compensations" }));
		AAdd(aCat, new __Array(new __Usual[] { "23   ", "Rent, Office Expenses" }));
		AAdd(aCat, new __Array(new __Usual[] { "24   ", "Field Expenses" }));
		AAdd(aCat, new __Array(new __Usual[] { "25   ", "Media (Radio, TV, Newsp)" }));
		AAdd(aCat, new __Array(new __Usual[] { "26   ", "Printing & Campaign Mtrls" }));
		AAdd(aCat, new __Array(new __Usual[] { "27   ", "Direct Mail by Mail House" }));
		AAdd(aCat, new __Array(new __Usual[] { "28   ", "Postage" }));
		AAdd(aCat, new __Array(new __Usual[] { "29   ", "Equipment Purchases" }));
		AAdd(aCat, new __Array(new __Usual[] { "30   ", "Fund-Raising Events" }));
		AAdd(aCat, new __Array(new __Usual[] { "31   ", "Trans to other MD Cmtes." }));
		AAdd(aCat, new __Array(new __Usual[] { "32   ", "Loan Repayment" }));
		AAdd(aCat, new __Array(new __Usual[] { "34   ", "Trans to/from Intrst Acct" }));
		AAdd(aCat, new __Array(new __Usual[] { "331  ", "Other" }));
		AAdd(aCat, new __Array(new __Usual[] { "332  ", "In-Kind" }));
		nMax = ALen(aCat);

		// The parent code is looked up before anything is written. It is appended only when
		// missing, and its descriptive fields are overwritten either way, so running the routine
		// again updates the row instead of duplicating it.
		if (!glAccountFile.Seek("CEXP", false, false))
		{
			glAccountFile.NoLockAppend();
			glAccountFile.FIELDPUT(FieldNames._fcode, "CEXP");
			glAccountFile.XReplQ();
		}
		glAccountFile.FIELDPUT(FieldNames._fdesc, "Campaign Expenses");
		glAccountFile.FIELDPUT(FieldNames._fatype, "E");
		glAccountFile.FIELDPUT(FieldNames._forder, "5");
		glAccountFile.FIELDPUT(FieldNames._fcash, "N");
		glAccountFile.FIELDPUT(FieldNames._fcheck, "N");
		glAccountFile.FIELDPUT(FieldNames._flevel, "1");
		glAccountFile.FIELDPUT(FieldNames._fdep, "CEXP");
		glAccountFile.XReplDT();
		// Child rows follow the same seek-or-append pattern as the parent but get level "2", and
		// all of them share the parent's _fdep value "CEXP".
		for (nRow = 1; nRow <= nMax; nRow++)
		{
			if (!glAccountFile.Seek(aCat[(int)nRow - 1, 0], false, false))
			{
				glAccountFile.NoLockAppend();
				glAccountFile.FIELDPUT(FieldNames._fcode, aCat[(int)nRow - 1, 0]);
				glAccountFile.XReplQ();
			}
			glAccountFile.FIELDPUT(FieldNames._fdesc, aCat[(int)nRow - 1, 1]);
			glAccountFile.FIELDPUT(FieldNames._fatype, "E");
			glAccountFile.FIELDPUT(FieldNames._forder, "5");
			glAccountFile.FIELDPUT(FieldNames._fcash, "N");
			glAccountFile.FIELDPUT(FieldNames._fcheck, "N");
			glAccountFile.FIELDPUT(FieldNames._flevel, "2");
			glAccountFile.FIELDPUT(FieldNames._fdep, "CEXP");
			glAccountFile.XReplDT();
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual NEDemoUtil(params __Usual[] args)
	{
		string cGift = "";

		oIvRopnKsh.GoTop();
		while (!oIvRopnKsh.EoF)
		{
			// Priority order: loan account, then interest account, then type IK, then type PL,
			// then everything else as "2B".
			if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct))
			{
				cGift = "3";
			}
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cIntAcct))
			{
				cGift = "4";
			}
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK"))
			{
				cGift = "7B";
			}
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "PL"))
			{
				cGift = "8B";
			}
			else
			{
				cGift = "2B";
			}
			oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cGift);
			oIvRopnKsh.Skip(1);
		}
		expendituresFile.GoTop();
		while (!expendituresFile.EoF)
		{
			// Expenditures split on type alone: IK gives "15", and any other type gives "14".
			if (__Usual.__InexactEquals(expendituresFile.FIELDGET(FieldNames._otype), "IK"))
			{
				cGift = "15";
			}
			else
			{
				cGift = "14";
			}
			expendituresFile.FIELDPUT(FieldNames.OrderCategory, cGift);
			expendituresFile.Skip(1);
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual NJDemoUtil(params __Usual[] args)
	{
		string cCat = "";
		__Array aCat = new __Array(new __Usual[0]);
		uint nRow = 0;
		ReportRecord record = new ReportRecord();
		record.MatchText = "";
		uint nOldAno;

		// aCat starts with one blank-key row. Further rows hold an _opgyr key and a running
		// amount, and they are appended as new keys appear.
		AAdd(aCat, new __Array(new __Usual[] { XSharp.Core.Functions.Space(5), 0 }));
		committeeFile.GoTop();
		while (!committeeFile.EoF)
		{
			// Only committee rows on the interest or loan account are retagged; all other rows
			// keep their existing _fcat.
			if (__Usual.__InexactEquals(committeeFile.FIELDGET(FieldNames._facct), cIntAcct))
			{
				committeeFile.FIELDPUT(FieldNames._fcat, "A");
			}
			else if (__Usual.__InexactEquals(committeeFile.FIELDGET(FieldNames._facct), cLoanAcct))
			{
				committeeFile.FIELDPUT(FieldNames._fcat, "C");
			}
			committeeFile.Skip(1);
		}

		oIvRopnKsh.GoTop();
		while (!oIvRopnKsh.EoF)
		{
			// Amounts are reset to zero at the start of each client group, but the key rows
			// persist, so totals are effectively per client and per key.
			for (nRow = 1; nRow <= ALen(aCat); nRow++)
			{
				aCat[(int)nRow - 1, 1] = 0;
			}
			nOldAno = (uint)oIvRopnKsh.FIELDGET(FieldNames.OrderClientNo);
			// The inner loop consumes one contiguous run of records with the same OrderClientNo.
			// This relies on the file being grouped by client, because a client whose records are
			// split apart gets separate, smaller totals.
			while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderClientNo), nOldAno) && (bool)!oIvRopnKsh.EoF)
			{
				record.MatchText = (string)oIvRopnKsh.FIELDGET(FieldNames._opgyr);
				// AScan returns the 1-based position of the first row the Matches delegate
				// accepts, or 0 when none does, in which case a new row is started with this
				// record's amount.
				nRow = AScan(aCat, new __Usual(new CodeBlock(new OneArgDelegate<__Usual, __Usual>(record.Matches), " { |x| x[1] == cPGYR }")));
				if (nRow == 0)
				{
					AAdd(aCat, new __Array(new __Usual[] { record.MatchText, oIvRopnKsh.FIELDGET(FieldNames.OrderAmount) }));
					nRow = ALen(aCat);
				}
				else
				{
					aCat[(int)nRow - 1, 1] = aCat[(int)nRow - 1, 1] + oIvRopnKsh.FIELDGET(FieldNames.OrderAmount);
				}
				cCat = "UN";
				if (XSharp.Core.Functions.Instr("INTEREST", (string)oIvRopnKsh.FIELDGET(FieldNames._odesc))
					|| XSharp.Core.Functions.Instr("DIVIDEND", (string)oIvRopnKsh.FIELDGET(FieldNames._odesc))
					|| __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cIntAcct))
				{
					cCat = "A";
				}
				else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct) && aCat[(int)nRow - 1, 1] >= 300)
				{
					cCat = "C";
				}
				else if (aCat[(int)nRow - 1, 1] >= 300)
				{
					if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK"))
					{
						cCat = "B";
					}
					else
					{
						cCat = "A";
					}
				}
				oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cCat);
				oIvRopnKsh.Skip(1);
			}
		}

		// Expenditure records are passed to OCatRepl with these arguments instead of being walked
		// in a loop here.
		OCatRepl(new __Usual(expendituresFile), "1D", "P00 ", "G99 ");
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual NYDemoUtil(params __Usual[] args)
	{
		string cGift = "";
		int nAno;
		string cPG = "";
		string cDesc = "";

		committeeFile.GoTop();
		while (!committeeFile.EoF)
		{
			if (__Usual.__InexactEquals(committeeFile.FIELDGET("FTYPE"), "E"))
			{
				// Only rows whose FTYPE is "E" receive an _fprog value derived from their _fdesc.
				committeeFile.FIELDPUT(FieldNames._fprog, ZipCodes.Functions.NYPurpose((string)committeeFile.FIELDGET(FieldNames._fdesc)));
			}
			committeeFile.Skip(1);
		}
		oIvRopnKsh.GoTop();
		// The "FILE" order makes the Seek below look up the master record by client number, from
		// which _fkey and _ftype are read.
		oIvMaster.SetOrder("FILE");
		while (!oIvRopnKsh.EoF)
		{
			nAno = (int)oIvRopnKsh.FIELDGET(FieldNames.OrderClientNo);
			oIvMaster.Seek(nAno, false, false);
			cPG = (string)oIvMaster.FIELDGET(FieldNames._fkey);
			cDesc = (string)oIvMaster.FIELDGET(FieldNames._ftype);
			if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct) || __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "LO"))
			{
				cGift = "I";
			}
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cIntAcct))
			{
				cGift = "E";
			}
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK"))
			{
				cGift = "D";
			}
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "TI"))
			{
				cGift = "G";
			}
			else if (oIvRopnKsh.FIELDGET(FieldNames.OrderAmount) < 0)
			{
				// The negative-amount test sits after the loan, interest, IK and TI checks but
				// before RF, so a negative RF record gets "F", not "L".
				cGift = "F";
			}
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "RF"))
			{
				cGift = "L";
			}
			else
			{
				// Only plain receipts reach this branch, where the client's master type and key
				// decide among "B", "A" and "C".
				if (__StringEquals(cDesc, "C"))
				{
					cGift = "B";
				}
				else if (XSharp.Core.Functions.Instr(cPG, "15") || __StringEquals(cDesc, "L") || __StringEquals(cDesc, "I"))
				{
					cGift = "A";
				}
				else
				{
					cGift = "C";
				}
			}
			oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cGift);
			oIvRopnKsh.Skip(1);
		}
		expendituresFile.GoTop();
		while (!expendituresFile.EoF)
		{
			// Type checks come before the sign test, so a negative TO record still gets "H".
			if (__Usual.__InexactEquals(expendituresFile.FIELDGET(FieldNames._otype), "TO"))
			{
				cGift = "H";
			}
			else if (__Usual.__InexactEquals(expendituresFile.FIELDGET(FieldNames._otype), "RF"))
			{
				cGift = "M";
			}
			else if (expendituresFile.FIELDGET(FieldNames.OrderAmount) < 0)
			{
				cGift = "E";
			}
			else
			{
				cGift = "F";
			}
			expendituresFile.FIELDPUT(FieldNames.OrderCategory, cGift);
			expendituresFile.Skip(1);
		}
		return __Usual._NIL;
	}
}
