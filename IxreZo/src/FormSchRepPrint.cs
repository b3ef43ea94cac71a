/*
 * Prints a schedule report of receipts and disbursements from a work table, in a detail or a
 * summary layout, and can add an earmarks section after it. InitValues must run first: it binds
 * the table, progress bar and status text, and reads the dates and layout choice from the parent
 * window. PrinterExpose then runs FormSchSummary or FormSchPrn, followed by EarmarkPrn when
 * EarmarkCBX is checked. Both main passes form groups from runs of consecutive records that share
 * ttype, then tcat. TallySchTotals fills the shared per-category split counters, and nCashTot
 * carries the running balance from the beginning balance to the ending balance.
 */
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Report = ZipCodes.Functions;

public class FormSchRepPrint : XPrintBase
{
	/// <summary>
	/// Cursor over the work table that every print pass reads. Each loop moves it, so EarmarkPrn
	/// saves the record number before a nested scan and restores it afterwards.
	/// </summary>
	private XUseFile oIvTemxxx;
	private XProgressBar oPrintBar;
	private XFixedText oFxHelp;
	/// <summary>
	/// Set in InitValues when FormatRBG holds "S". It chooses between the summary and detail
	/// layouts in PrinterExpose, PostPageHeader and TallySchTotals.
	/// </summary>
	private bool lSummary;
	/// <summary>
	/// Report date range read in InitValues and printed only in the first page header.
	/// </summary>
	private __Date dDate1;
	private __Date dDate2;
	/// <summary>
	/// PostPageHeader reads this field. The three print methods each declare a local with the same
	/// name, which hides it.
	/// </summary>
	private string cSchForm = "";
	/// <summary>
	/// Running cash balance: loaded from BegBalSLE, then each Receipts ("C") group total is added
	/// and every other type group total is subtracted before it prints as the ending balance.
	/// </summary>
	private __Float nCashTot;
	/// <summary>
	/// Item count and amount for the current category, reset whenever a new tcat run starts. In the
	/// detail layout a count above zero also means a thin rule goes before the next row.
	/// </summary>
	private __Float nSchCnt;
	private __Float nSchTot;
	/// <summary>
	/// Split counts for the current category, kept by TallySchTotals in the Individuals, PACs/Orgs
	/// and Vendors columns. Only FormSchSummary resets and prints them.
	/// </summary>
	private __Float nSchICnt;
	private __Float nSchPCnt;
	private __Float nSchVCnt;
	/// <summary>
	/// Split amounts that match the split counts above, taken from tamt, tamt2 and tchrg.
	/// </summary>
	private __Float nSchITot;
	private __Float nSchPTot;
	private __Float nSchVTot;
	/// <summary>
	/// Item count and amount for the current ttype group (Receipts or Disbursements), reset at each
	/// new type.
	/// </summary>
	private __Float nTotCnt;
	private __Float nTotal;

	/// <summary>
	/// All arguments are passed unchanged to the XPrintBase constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public FormSchRepPrint(params __Usual[] args) : base(args)
	{
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CheckForBreak(params __Usual[] args)
	{
		if (nLineNo < nMaxLin - 3)
		{
			AddLine(1);
		}
		else
		{
			PageHeader();
			PostPageHeader();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual EarmarkPrn(params __Usual[] args)
	{
		__Float nUnitemized;
		__Float nAmt;
		__Float nTransTotal;
		int nI, nQ, nK, nM;
		__Array ax;
		// "LINE NUMBER" becomes "Line", the same as in the other passes.
		string cSchForm = Report.GLOcSCHFORM;
		if (RT.__StringEquals(Core.Upper(cSchForm), "LINE NUMBER"))
		{
			cSchForm = "Line";
		}
		nI = nBegCol + 6;			// line number
		// When ItemizedCBX is checked, only child records in category "11AI" are listed one by
		// one. All other child records are folded into one "Unitemized" row.
		bool lLine = (bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "ItemizedCBX")), "Checked");

		oFxHelp.Buffer = "Generating Earmarks Report";
		// The filter keeps records where "EA" appears anywhere in trdtype joined to tchtype, so a
		// match can come from either field or span the join.
		oIvTemxxx.SetFilter(__Usual._NIL, "\"EA\"$TRDTYPE+TCHTYPE");
		oIvTemxxx.GoTop();
		oPrintBar.UnitSize = 1;
		// The range uses Count() on the filtered table, while the other passes use RecCount.
		oPrintBar.Range32 = new __Usual(new VO.Range(1, oIvTemxxx.Count()));
		oPrintBar.Position = 1;
		oPrintBar.Show();
		oIvTemxxx.GoTop();
		ReCalc(96);
		PageHeader("Earmarks");
		PostPageHeader();

		// Walks every filtered record, but only records whose trdtype is "EA" start an earmark
		// block. All others are skipped here and are picked up only as children.
		while (!(bool)oIvTemxxx.EoF)
		{
			RT.DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			if (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype), "EA"))
			{
				// Keeps five lines free so a block header is not split from its first rows.
				if (nLineNo >= nMaxLin - 5)
				{
					PageHeader("Earmarks");
					PostPageHeader();
				}
				DrawLineUnder(nLineNo, nI, nLineNo, nEndCol, 0.5);
				AddLine(1);

				// Prints the parent earmark in bold. Its amount is not added to the transaction
				// total.
				SayEarmark(nI, true);

				// Saves the parent's record number, because the child scan below moves the cursor
				// to the top. nK is the ttrans value that links children to this parent.
				nQ = (int)oIvTemxxx.RecNo;
				nK = (int)oIvTemxxx.FIELDGET(FormFieldSymbols._ttrans);
				nTransTotal = (__Float)0;
				nM = 0;
				// Rescans the whole filtered table once for each parent, so the work grows with
				// the square of the record count.
				oIvTemxxx.GoTop();
				while (!(bool)oIvTemxxx.EoF)
				{
					// A child has the parent's ttrans and tchtype "EA", and is not the parent
					// record itself.
					if (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttrans), nK)
						&& __Usual.__InexactNotEquals(oIvTemxxx.RecNo, nQ)
						&& __Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tchtype), "EA"))
					{
						if (!lLine || __Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tcat), "11AI"))
						{
							// Moves to the next line, or to a new page, before each child row. The
							// nI argument has no effect in CheckForBreak.
							CheckForBreak(nI);
							nAmt = (__Float)SayEarmark(nI, false);
							// The child's combined amount prints in the Total column and is added
							// to the transaction total. nM counts every child printed.
							FnSay(nLineNo, nEndCol, nAmt, "9,999,999.99", 2, false, false, 44);
							nM = nM + 1;
							nTransTotal = nTransTotal + nAmt;
						}
					}
					oIvTemxxx.Skip(1);
				}

				// A second full scan gathers the children that the itemized filter left out.
				if (lLine)
				{
					oIvTemxxx.GoTop();
					// Sums the three amount columns for all unitemized children of this parent.
					ax = new __Array(new __Usual[] { 0, 0, 0 });		// {nAmt, nAmt2, nChgs}
					nUnitemized = (__Float)0;
					// Unitemized Transactions
					while (!(bool)oIvTemxxx.EoF)
					{
						if (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttrans), nK)
							&& __Usual.__InexactNotEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tcat), "11AI")
							&& __Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tchtype), "EA"))
						{
							// Only these unitemized records move the progress bar inside the scan.
							// The parent moves it once more below.
							nUnitemized++;
							nM = nM + 1;
							ax[0] = ax[0] + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt);
							ax[1] = ax[1] + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2);
							ax[2] = ax[2] + oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg);
							oPrintBar.Advance(1);
						}
						oIvTemxxx.Skip(1);
					}
					CheckForBreak();
					FcSay(nLineNo, 33, "Unitemized", __Usual._NIL, 1, false, false, 44);
					FnSay(nLineNo, 63, ax[0], "9,999,999.99", 2, false, false, 44);
					FnSay(nLineNo, 71, ax[1], "9,999,999.99", 2, false, false, 44);
					FnSay(nLineNo, 79, ax[2], "9,999,999.99", 2, false, false, 44);
					FnSay(nLineNo, 85, nUnitemized, "999,999", 2, false, false, 44);
					// The Unitemized row total is the sum of the three columns. For example, {100,
					// 0, 5} gives 105, which is added to the transaction total.
					nAmt = (__Float)(ax[0] + ax[1] + ax[2]);
					FnSay(nLineNo, nEndCol, nAmt, "9,999,999.99", 2, false, false, 44);
					nTransTotal = nTransTotal + nAmt;
					AddLine(1);
				}
				// Returns to the parent so the outer Skip continues from the record after it.
				oIvTemxxx.GoTo(nQ);
				oPrintBar.Advance(1);
				DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 1);
				AddLine(1);
				FcSay(nLineNo, nI, "Transaction Total", __Usual._NIL, 1, true, false, 44);
				// nM holds the itemized children plus the unitemized records, so the count matches
				// the rows that make up the total.
				FnSay(nLineNo, 85, nM, "999,999", 2, true, false, 44);
				FnSay(nLineNo, nEndCol, nTransTotal, "9,999,999.99", 2, true, false, 44);
				DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 1);
				AddLine(2);
			}
			oIvTemxxx.Skip(1);
		}

		if (lAbortPrint)
		{
			// An abort stops the loop, marks the output, and the footer still prints.
			FcSay(nLineNo, 10, "INTERRUPTED", __Usual._NIL, 2, true, false, 3);
		}
		PageFooter("End of Report");

		return lSomethingPrinted;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FormSchPrn(params __Usual[] args)
	{
		string cType = "";
		string cCat = "";
		__Float nItems;
		__Float nAmt;
		int nI;
		string cCCI = "";
		string cRecType = "";
		__Array ax;

		string cSchForm = Report.GLOcSCHFORM;
		if (RT.__StringEquals(Core.Upper(cSchForm), "LINE NUMBER"))
		{
			cSchForm = "Line";
		}
		nI = nBegCol + 6;				// line number
		// Itemized mode changes only category "11A " (see below). Every other category still
		// prints one row per record.
		bool lLine = (bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "ItemizedCBX")), "Checked");

		oFxHelp.Buffer = "Generating Report";
		oPrintBar.UnitSize = 1;
		oPrintBar.Range32 = new __Usual(new VO.Range(1, oIvTemxxx.RecCount));
		oPrintBar.Position = 1;
		oPrintBar.Show();
		oIvTemxxx.GoTop();
		ReCalc(96);
		PageHeader();
		PostPageHeader();

		// Beginning balance from BegBalSLE. It prints only when it is not zero, but it is always
		// carried into nCashTot.
		nCashTot = (__Float)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "BegBalSLE")), "Buffer");
		if (nCashTot != (__Float)0)
		{
			FcSay(nLineNo, 18, "Beginning Balance", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nCashTot, "9,999,999.99", 2, true, false, 34);
			AddLine(2);
		}

		// One pass of this loop for each run of records with the same ttype. "C" is labelled
		// Receipts and any other value Disbursements.
		while (!(bool)oIvTemxxx.EoF)
		{
			RT.DoEvents();
			if (lAbortPrint)
			{
				break;
			}

			if (nLineNo >= nMaxLin - 1)
			{
				PageHeader();
				PostPageHeader();
			}

			cType = (string)oIvTemxxx.FIELDGET(FormFieldSymbols._ttype);

			FcSay(nLineNo, nBegCol, RT.__StringEquals(cType, "C") ? "Receipts" : "Disbursements", __Usual._NIL, 1, true, false, 3);
			AddLine(1);

			nTotCnt = (__Float)0;
			nTotal = (__Float)0;

			// One pass for each run of the same tcat within the current type. The category totals
			// are reset and the category name is printed first.
			while (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttype), cType) && !(bool)oIvTemxxx.EoF)
			{
				if (nLineNo >= nMaxLin - 3)
				{
					PageHeader();
					PostPageHeader();
				}

				cCat = (string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcat);

				nSchCnt = (__Float)0;
				nSchTot = (__Float)0;

				FcSay(nLineNo, nBegCol, oIvTemxxx.FIELDGET(FormFieldSymbols._tcat), __Usual._NIL, 1, true, false, 44);
				// The exact string comparison includes the trailing space, so only a tcat of
				// exactly "11A " is collapsed by CCI and then by record type.
				if (lLine && RT.__StringEquals(cCat, "11A "))
				{
					while (oIvTemxxx.FIELDGET(FormFieldSymbols._tcat) == cCat
						&& __Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttype), cType)
						&& !(bool)oIvTemxxx.EoF)
					{
						// The CCI text prints once, at the start of each CCI run.
						cCCI = (string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcci);
						FcSay(nLineNo, nI, Report.XSayCCI(cCCI, false, 0), __Usual._NIL, 1, false, false, 44);

						while (oIvTemxxx.FIELDGET(FormFieldSymbols._tcci) == cCCI
							&& oIvTemxxx.FIELDGET(FormFieldSymbols._tcat) == cCat
							&& __Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttype), cType)
							&& !(bool)oIvTemxxx.EoF)
						{
							// Each trdtype run within the CCI run becomes a single summary row.
							cRecType = (string)oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype);
							FcSay(nLineNo, nBegCol + 18, Report.XSayTransType(cRecType, true, 10), __Usual._NIL, 1, false, false, 1);

							nItems = (__Float)0;
							ax = new __Array(new __Usual[] { 0, 0, 0 });		// {nAmt, nAmt2, nChgs}
							// The innermost loop adds up the amounts of every record in the run.
							// The return value of TallySchTotals is ignored here, so every record
							// counts toward the row.
							while (oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype) == cRecType
								&& oIvTemxxx.FIELDGET(FormFieldSymbols._tcci) == cCCI
								&& oIvTemxxx.FIELDGET(FormFieldSymbols._tcat) == cCat
								&& __Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttype), cType)
								&& !(bool)oIvTemxxx.EoF)
							{
								TallySchTotals(cType);
								nItems++;
								ax[0] = ax[0] + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt);
								ax[1] = ax[1] + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2);
								ax[2] = ax[2] + oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg);
								oPrintBar.Advance(1);
								oIvTemxxx.Skip(1);
							}
							// The row is labelled with the record count, for example "3
							// Unitemized" for three records.
							FcSay(nLineNo, 33, Core.LTrim(RT.Str2(nItems, 5)) + " Unitemized", __Usual._NIL, 1, false, false, 44);
							FnSay(nLineNo, 63, ax[0], "9,999,999.99", 2, false, false, 44);
							FnSay(nLineNo, 71, ax[1], "9,999,999.99", 2, false, false, 44);
							FnSay(nLineNo, 79, ax[2], "9,999,999.99", 2, false, false, 44);
							FnSay(nLineNo, 85, nItems, "999,999", 2, false, false, 44);
							nAmt = (__Float)(ax[0] + ax[1] + ax[2]);
							FnSay(nLineNo, nEndCol, nAmt, "9,999,999.99", 2, false, false, 44);
							// Each collapsed row adds to both the category totals and the type
							// totals.
							nSchCnt = nSchCnt + nItems;
							nSchTot = nSchTot + nAmt;
							nTotCnt = nTotCnt + nItems;
							nTotal = nTotal + nAmt;

							AddLine(1);
							// Checks for a page break after each collapsed row, because this path
							// does not run the per-record check.
							if (nLineNo >= nMaxLin - 3)
							{
								PageHeader();
								PostPageHeader();
							}
						}
					}
				}
				else
				{
					while (oIvTemxxx.FIELDGET(FormFieldSymbols._tcat) == cCat
						&& __Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttype), cType)
						&& !(bool)oIvTemxxx.EoF)
					{
						// At a page break no separator is drawn. Otherwise a thin rule goes
						// between rows once the category has at least one row.
						if (nLineNo >= nMaxLin - 3)
						{
							PageHeader();
							PostPageHeader();
						}
						else
						{
							if (nSchCnt > (__Float)0)		//draw under amts
							{
								DrawLineUnder(nLineNo, nI, nLineNo, nEndCol, 0.5);
								AddLine(1);
							}
						}
						// The amount SayLine returns is not used here. The amount is worked out
						// again below only when the record is tallied.
						SayLine(nI);
						// Every record raises the counts, even records that TallySchTotals leaves
						// out of the amounts.
						nSchCnt = nSchCnt + (__Float)1;			// determines if draw under done
						nTotCnt = nTotCnt + (__Float)1;
						// When TallySchTotals returns false (empty CCI and trdtype not "IK"), the
						// amount is not added. The transaction type prints in parentheses in the
						// Total column instead.
						if ((bool)TallySchTotals(cType))
						{
							nAmt = (__Float)(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt) + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2) + oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg));
							nSchTot = nSchTot + nAmt;
							nTotal = nTotal + nAmt;
							FnSay(nLineNo, nEndCol, nAmt, "9,999,999.99", 2, false, false, 44);

							// Records with tchtype "EA" are tagged "Earmarked" next to their
							// amount.
							if (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tchtype), "EA"))		// earmark transaction
							{
								FcSay(nLineNo, 85, "Earmarked", __Usual._NIL, 2, false, true, 42);
							}
						}
						else
						{
							FcSay(nLineNo, nEndCol, "(" + Report.XSayTransType((string)oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype), true, 10) + ")", __Usual._NIL, 2, false, true, 1);
						}
						oPrintBar.Advance(1);		// here because of exits & loops
						oIvTemxxx.Skip(1);
					}
				}
				// Category footer: a rule, the "<form> <cat> Total" line with its count and
				// amount, another rule, then two blank lines.
				DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 1);				// end of subcategory
				AddLine(1);
				FcSay(nLineNo, nI, cSchForm + " " + cCat + " Total", __Usual._NIL, 1, true, false, 44);
				FnSay(nLineNo, 85, nSchCnt, "999,999", 2, true, false, 44);
				FnSay(nLineNo, nEndCol, nSchTot, "9,999,999.99", 2, true, false, 44);
				DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 1);
				AddLine(2);
			}

			if (nLineNo >= nMaxLin - 2)
			{
				PageHeader();
				PostPageHeader();
			}

			FcSay(nLineNo, nBegCol, "Total " + (RT.__StringEquals(cType, "C") ? "Receipts" : "Disbursements"), __Usual._NIL, 1, true, false, 44);
			FnSay(nLineNo, 85, nTotCnt, "999,999", 2, true, false, 44);
			FnSay(nLineNo, nEndCol, nTotal, "9,999,999.99", 2, true, false, 44);
			// Example: beginning balance 1,000, receipts 500 and disbursements 300 end at 1,200. A
			// mid-line separator follows only the Receipts total.
			if (RT.__StringEquals(cType, "C"))
			{
				nCashTot = nCashTot + nTotal;
				AddLine(2);
				Midline(1);
			}
			else
			{
				nCashTot = nCashTot - nTotal;
			}
		}

		// The ending balance is skipped when the run was aborted.
		if (lAbortPrint)
		{
			FcSay(nLineNo, 10, "INTERRUPTED", __Usual._NIL, 2, true, false, 3);
		}
		else
		{
			AddLine(2);
			FcSay(nLineNo, 18, "Ending Balance", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nCashTot, "9,999,999.99", 2, true, false, 34);
		}

		// The footer prints here only when no earmark section follows. Otherwise EarmarkPrn closes
		// the report with its own footer.
		if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "EarmarkCBX")), "Checked"), false))
		{
			PageFooter("End of Report");
		}

		return lSomethingPrinted;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FormSchSummary(params __Usual[] args)
	{
		string cType = "";
		string cCat = "";
		__Float nItems;
		__Float nAmt;
		int nI;
		// True when "EA" appears in trdtype joined to tchtype. It is used only to decide on the
		// thin separator.
		bool lEarmark;

		string cSchForm = Report.GLOcSCHFORM;
		if (RT.__StringEquals(Core.Upper(cSchForm), "LINE NUMBER"))
		{
			cSchForm = "Line";
		}
		nI = nBegCol + 6;				// line number

		oFxHelp.Buffer = "Generating Report";
		oPrintBar.UnitSize = 1;
		oPrintBar.Range32 = new __Usual(new VO.Range(1, oIvTemxxx.RecCount));
		oPrintBar.Position = 1;
		oPrintBar.Show();
		oIvTemxxx.GoTop();
		ReCalc(96);
		PageHeader();
		PostPageHeader();
		nCashTot = (__Float)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "BegBalSLE")), "Buffer");
		if (nCashTot != (__Float)0)
		{
			FcSay(nLineNo, 18, "Beginning Balance", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nCashTot, "9,999,999.99", 2, true, false, 34);
			AddLine(2);
		}

		while (!(bool)oIvTemxxx.EoF)
		{
			RT.DoEvents();
			if (lAbortPrint)
			{
				break;
			}

			if (nLineNo >= nMaxLin - 1)
			{
				PageHeader();
				PostPageHeader();
			}

			cType = (string)oIvTemxxx.FIELDGET(FormFieldSymbols._ttype);

			FcSay(nLineNo, nBegCol, RT.__StringEquals(cType, "C") ? "Receipts" : "Disbursements", __Usual._NIL, 1, true, false, 3);
			AddLine(1);

			nTotCnt = (__Float)0;
			nTotal = (__Float)0;

			while (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttype), cType) && !(bool)oIvTemxxx.EoF)
			{
				if (nLineNo >= nMaxLin - 3)
				{
					PageHeader();
					PostPageHeader();
				}

				cCat = (string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcat);

				// All eight category accumulators are reset here, because TallySchTotals adds the
				// split values on top of them.
				nSchCnt = (__Float)0;
				nSchTot = (__Float)0;
				nSchICnt = (__Float)0;
				nSchITot = (__Float)0;
				nSchPCnt = (__Float)0;
				nSchPTot = (__Float)0;
				nSchVCnt = (__Float)0;
				nSchVTot = (__Float)0;

				FcSay(nLineNo, nBegCol, oIvTemxxx.FIELDGET(FormFieldSymbols._tcat), __Usual._NIL, 1, true, false, 44);

				while (oIvTemxxx.FIELDGET(FormFieldSymbols._tcat) == cCat
					&& __Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._ttype), cType)
					&& !(bool)oIvTemxxx.EoF)
				{
					lEarmark = Core.Instr("EA", (string)(oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype) + oIvTemxxx.FIELDGET(FormFieldSymbols._tchtype)));
					if (nLineNo >= nMaxLin - 3)
					{
						PageHeader();
						PostPageHeader();
					}
					else
					{
						// The separating rule is left out only for earmark rows in category
						// "11AI". All other rows after the first get one.
						if (nSchCnt > (__Float)0 && (!lEarmark || !RT.__StringEquals(cCat, "11AI")))		//draw under amts
						{
							DrawLineUnder(nLineNo, nI, nLineNo, nEndCol, 0.5);
							AddLine(1);
						}
					}

					if (!RT.Empty(oIvTemxxx.FIELDGET(FormFieldSymbols._tcci)))
					{
						FcSay(nLineNo, nI, Report.XSayCCI((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcci), false, 0), __Usual._NIL, 1, false, false, 44);
					}

					// The transaction type label is hidden for "PC" receipts or "PD" disbursements
					// that have a CCI. It is shown in all other cases.
					if (!__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype), RT.__StringEquals(cType, "C") ? "PC" : "PD")
						|| RT.Empty(oIvTemxxx.FIELDGET(FormFieldSymbols._tcci)))
					{
						FcSay(nLineNo, nBegCol + 18, Report.XSayTransType((string)oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype), true, 10), __Usual._NIL, 1, false, false, 1);
					}

					// *** List Contributions Made/Disbursements
					FnSay(nLineNo, 34, oIvTemxxx.FIELDGET(FormFieldSymbols._trec), "999,999", 2, false, false, 44);
					// In summary each record already holds counts (trec, trec2, ttrans) and
					// amounts for the three groups, and they print side by side.
					FnSay(nLineNo, 44, oIvTemxxx.FIELDGET(FormFieldSymbols._tamt), "9,999,999.99", 2, false, false, 44);
					FnSay(nLineNo, 51, oIvTemxxx.FIELDGET(FormFieldSymbols._trec2), "999,999", 2, false, false, 44);
					FnSay(nLineNo, 61, oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2), "9,999,999.99", 2, false, false, 44);
					FnSay(nLineNo, 68, oIvTemxxx.FIELDGET(FormFieldSymbols._ttrans), "999,999", 2, false, false, 44);
					FnSay(nLineNo, 78, oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg), "9,999,999.99", 2, false, false, 44);
					// The row count is the sum of the three counts. For example, 2 + 1 + 0 gives
					// 3.
					nItems = (__Float)(oIvTemxxx.FIELDGET(FormFieldSymbols._trec) + oIvTemxxx.FIELDGET(FormFieldSymbols._trec2) + oIvTemxxx.FIELDGET(FormFieldSymbols._ttrans));
					nSchCnt = nSchCnt + nItems;
					nTotCnt = nTotCnt + nItems;
					nAmt = (__Float)(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt) + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2) + oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg));
					nSchTot = nSchTot + nAmt;
					nTotal = nTotal + nAmt;
					// The return value is ignored, so a record with an empty CCI and a trdtype
					// other than "IK" still adds to nSchCnt and nSchTot but not to the split
					// columns.
					TallySchTotals();

					FnSay(nLineNo, 85, nItems, "999,999", 2, false, false, 44);
					FnSay(nLineNo, nEndCol, nAmt, "9,999,999.99", 2, false, false, 44);
					oPrintBar.Advance(1);		// here because of exits & loops
					oIvTemxxx.Skip(1);
				}
				DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 1);				// end of subcategory
				AddLine(1);

				FcSay(nLineNo, nI, cSchForm + " " + cCat + " Total", __Usual._NIL, 1, true, false, 44);

				// The split totals print in the same columns as the row values above them.
				FnSay(nLineNo, 34, nSchICnt, "999,999", 2, true, false, 44);
				FnSay(nLineNo, 44, nSchITot, "9,999,999.99", 2, true, false, 44);
				FnSay(nLineNo, 51, nSchPCnt, "999,999", 2, true, false, 44);
				FnSay(nLineNo, 61, nSchPTot, "9,999,999.99", 2, true, false, 44);
				FnSay(nLineNo, 68, nSchVCnt, "999,999", 2, true, false, 44);
				FnSay(nLineNo, 78, nSchVTot, "9,999,999.99", 2, true, false, 44);
				FnSay(nLineNo, 85, nSchCnt, "999,999", 2, true, false, 44);
				FnSay(nLineNo, nEndCol, nSchTot, "9,999,999.99", 2, true, false, 44);
				DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 1);				// end of category
				AddLine(2);
			}

			if (nLineNo >= nMaxLin - 2)
			{
				PageHeader();
				PostPageHeader();
			}
			FcSay(nLineNo, nBegCol, "Total " + (RT.__StringEquals(cType, "C") ? "Receipts" : "Disbursements"), __Usual._NIL, 1, true, false, 44);
			FnSay(nLineNo, 85, nTotCnt, "999,999", 2, true, false, 44);
			FnSay(nLineNo, nEndCol, nTotal, "9,999,999.99", 2, true, false, 44);
			if (RT.__StringEquals(cType, "C"))
			{
				nCashTot = nCashTot + nTotal;
				AddLine(2);
				Midline(1);
			}
			else
			{
				nCashTot = nCashTot - nTotal;
			}
		}

		if (lAbortPrint)
		{
			FcSay(nLineNo, 10, "INTERRUPTED", __Usual._NIL, 2, true, false, 3);
		}
		else
		{
			AddLine(2);
			FcSay(nLineNo, 18, "Ending Balance", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nEndCol, nCashTot, "9,999,999.99", 2, true, false, 34);
		}
		if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "EarmarkCBX")), "Checked"), false))
		{
			PageFooter("End of Report");
		}

		return lSomethingPrinted;
	}

	[ClipperCallingConvention(new string[] { "oTemxxx", "oPrintBar", "oFxHelp" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		// Arguments are positional. A missing one becomes NIL before the cast.
		int nArgs = args != null ? args.Length : 0;
		__Usual oTemxxx = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual oBar = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual oHelp = nArgs >= 3 ? args[2] : __Usual._NIL;
		// These casts bind the shared objects that every later print method uses, so this call
		// must come before PrinterExpose.
		oIvTemxxx = (XUseFile)__Usual.ToObject(oTemxxx);
		oPrintBar = (XProgressBar)__Usual.ToObject(oBar);
		oFxHelp = (XFixedText)__Usual.ToObject(oHelp);
		cTitle = (string)RT.IVarGet(oParentWD, "Caption");
		dDate1 = (__Date)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "Date1SLE")), "buffer");
		dDate2 = (__Date)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "Date2SLE")), "buffer");
		// A FormatRBG value of "S" selects the summary layout.
		lSummary = __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "FormatRBG")), "Value"), "S");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PostPageHeader(params __Usual[] args)
	{
		// *** List Receipts/Disb Record
		if (nPageNo == 1)
		{
			// The first page alone shows the date range and, when cSchForm is not empty, the
			// schedule form line.
			FcSay(nLineNo, nBegCol, "Dates:", __Usual._NIL, 1, true, false, 2);
			FcSay(nLineNo, nBegCol + 10, Report.XDateSpell(dDate1, true, false) + " to " + Report.XDateSpell(dDate2, true, false), __Usual._NIL, 1, false, false, 2);
			AddLine(1);

			if (!RT.Empty(cSchForm))
			{
				FcSay(nLineNo, nBegCol, Report.GLOcSCHFORM + ":", __Usual._NIL, 1, true, false, 2);
				// The value line joins cSchForm with the right-trimmed category description from
				// CatDSLE.
				FcSay(nLineNo, nBegCol + 10, cSchForm + "  (" + Core.RTrim((string)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "CatDSLE")), "Buffer")) + ")", __Usual._NIL, 1, false, false, 2);
				AddLine(1);
			}
			Midline(1);
		}

		// The summary headings sit at columns 34 to 85 to match FormSchSummary. The detail
		// headings sit at 63, 71, 79 and 85 to match SayLine and FormSchPrn.
		if (lSummary)
		{
			FcSay(nLineNo, 44, "Individuals", __Usual._NIL, 2, true, false, 2);
			FcSay(nLineNo, 61, "PACs/Orgs", __Usual._NIL, 2, true, false, 2);
			FcSay(nLineNo, 78, "Vendors", __Usual._NIL, 2, true, false, 2);
			FcSay(nLineNo, nEndCol, "Total", __Usual._NIL, 2, true, false, 2);
			AddLine(1);

			FcSay(nLineNo, 34, "#", __Usual._NIL, 2, false, false, 1);
			FcSay(nLineNo, 44, "Amt.", __Usual._NIL, 2, false, false, 1);
			FcSay(nLineNo, 51, "#", __Usual._NIL, 2, false, false, 1);
			FcSay(nLineNo, 61, "Amt.", __Usual._NIL, 2, false, false, 1);
			FcSay(nLineNo, 68, "#", __Usual._NIL, 2, false, false, 1);
			FcSay(nLineNo, 78, "Amt.", __Usual._NIL, 2, false, false, 1);
			FcSay(nLineNo, 85, "#", __Usual._NIL, 2, false, false, 1);
			FcSay(nLineNo, nEndCol, "Amt.", __Usual._NIL, 2, false, false, 1);
		}
		else
		{
			// *** List Contributions Made/Disbursements
			FcSay(nLineNo, 15, "Date", __Usual._NIL, 1, true, false, 1);
			FcSay(nLineNo, 25, "Contributor/Payee", __Usual._NIL, 1, true, false, 1);
			FcSay(nLineNo, 63, "Individuals", __Usual._NIL, 2, true, false, 1);
			FcSay(nLineNo, 71, "PACs/Orgs", __Usual._NIL, 2, true, false, 1);
			FcSay(nLineNo, 79, "Vendors", __Usual._NIL, 2, true, false, 1);
			FcSay(nLineNo, 85, "Items", __Usual._NIL, 2, true, false, 1);
			FcSay(nLineNo, nEndCol, "Total", __Usual._NIL, 2, true, false, 1);
		}
		AddLine(1);

		Midline(1);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrinterExpose(params __Usual[] args)
	{
		// The layout chosen in InitValues decides which main pass runs.
		if (lSummary)
		{
			FormSchSummary();
		}
		else
		{
			FormSchPrn();
		}
		// The earmark section is added after the main pass and starts on its own page.
		if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "EarmarkCBX")), "Checked"), true))
		{
			EarmarkPrn();
		}
		return lSomethingPrinted;
	}

	[ClipperCallingConvention(new string[] { "nCCICol", "lBold" })]
	public virtual __Usual SayEarmark(params __Usual[] args)
	{
		// lBold is optional and defaults to false. The finally block writes it back into args[1],
		// so a caller that passed it by reference sees the final value.
		int nArgs = args != null ? args.Length : 0;
		__Usual nCCICol = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual lBold = nArgs >= 2 ? args[1] : __Usual._NIL;
		try
		{
			RT.Default(ref lBold, false);
			if (!RT.Empty(oIvTemxxx.FIELDGET(FormFieldSymbols._tcci)))
			{
				FcSay(nLineNo, nCCICol, Report.XSayCCI((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcci), false, 0), __Usual._NIL, 1, false, false, 44);
				// Marks "11AI " earmark records as itemized near the right edge, but only when a
				// CCI is present.
				if (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tcat), "11AI "))
				{
					FcSay(nLineNo, nEndCol - 10, "itemized", __Usual._NIL, 2, false, true, 44);
				}
			}
			FcSay(nLineNo, 15, RT.DToC((__Date)oIvTemxxx.FIELDGET(FormFieldSymbols._tdate)), __Usual._NIL, 1, lBold, false, 44);
			FnSay(nLineNo, 30, oIvTemxxx.FIELDGET(FormFieldSymbols._tano), "9999999", 2, lBold, false, 44);
			FcSay(nLineNo, 33, oIvTemxxx.FIELDGET(FormFieldSymbols._tdesc), __Usual._NIL, 1, lBold, false, 44);
			FnSay(nLineNo, 63, oIvTemxxx.FIELDGET(FormFieldSymbols._tamt), "9,999,999.99", 2, lBold, false, 44);
			FnSay(nLineNo, 71, oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2), "9,999,999.99", 2, lBold, false, 44);
			FnSay(nLineNo, 79, oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg), "9,999,999.99", 2, lBold, false, 44);

			// Returns the sum of tamt, tamt2 and tchrg. EarmarkPrn uses it as the row amount.
			return (__Float)(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt) + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2) + oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg));
		}
		finally
		{
			if (nArgs >= 2)
			{
				args[1] = lBold;
			}
		}
	}

	[ClipperCallingConvention(new string[] { "nCCICol", "lBold" })]
	public virtual __Usual SayLine(params __Usual[] args)
	{
		// Same argument handling and write-back as SayEarmark.
		int nArgs = args != null ? args.Length : 0;
		__Usual nCCICol = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual lBold = nArgs >= 2 ? args[1] : __Usual._NIL;
		try
		{
			RT.Default(ref lBold, false);
			if (!RT.Empty(oIvTemxxx.FIELDGET(FormFieldSymbols._tcci)))
			{
				FcSay(nLineNo, nCCICol, Report.XSayCCI((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcci), false, 0), __Usual._NIL, 1, false, false, 44);
			}
			FcSay(nLineNo, 15, RT.DToC((__Date)oIvTemxxx.FIELDGET(FormFieldSymbols._tdate)), __Usual._NIL, 1, lBold, false, 44);
			FnSay(nLineNo, 30, oIvTemxxx.FIELDGET(FormFieldSymbols._tano), "9999999", 2, lBold, false, 44);
			FcSay(nLineNo, 33, oIvTemxxx.FIELDGET(FormFieldSymbols._tdesc), __Usual._NIL, 1, lBold, false, 44);
			FnSay(nLineNo, 63, oIvTemxxx.FIELDGET(FormFieldSymbols._tamt), "9,999,999.99", 2, lBold, false, 44);
			FnSay(nLineNo, 71, oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2), "9,999,999.99", 2, lBold, false, 44);
			FnSay(nLineNo, 79, oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg), "9,999,999.99", 2, lBold, false, 44);

			// Returns the combined amount of the current record, the same sum as SayEarmark,
			// without the itemized tag.
			return (__Float)(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt) + oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2) + oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg));
		}
		finally
		{
			if (nArgs >= 2)
			{
				args[1] = lBold;
			}
		}
	}

	[ClipperCallingConvention(new string[] { "cLoop" })]
	public virtual __Usual TallySchTotals(params __Usual[] args)
	{
		// Decides whether the current record counts toward the split totals, and adds it when it
		// does. Any argument is ignored.
		bool lReturn = true;

		// A record with an empty CCI is left out unless its trdtype is "IK".
		if (RT.Empty(oIvTemxxx.FIELDGET(FormFieldSymbols._tcci)))
		{
			if (__Usual.__InexactNotEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype), "IK"))
			{
				lReturn = false;
			}
		}

		if (lReturn)
		{
			// In summary the counts come from the record's own count fields. In detail each
			// non-zero amount adds one. For example, tamt 50, tamt2 0 and tchrg 10 add one to the
			// individual count and one to the vendor count.
			if (lSummary)
			{
				nSchICnt += (__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._trec);
				nSchPCnt += (__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._trec2);
				nSchVCnt += (__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._ttrans);
			}
			else
			{
				if (__Usual.__InexactNotEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt), 0))
				{
					nSchICnt += (__Float)1;
				}
				if (__Usual.__InexactNotEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2), 0))
				{
					nSchPCnt += (__Float)1;
				}
				if (__Usual.__InexactNotEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg), 0))
				{
					nSchVCnt += (__Float)1;
				}
			}
			// Amounts are added whenever the record is included, even when they are zero.
			nSchITot += (__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._tamt);
			nSchPTot += (__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2);
			nSchVTot += (__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._tchrg);
		}
		// FormSchPrn's per-record branch uses this result to choose between printing the amount
		// and printing the type in parentheses.
		return lReturn;
	}
}
