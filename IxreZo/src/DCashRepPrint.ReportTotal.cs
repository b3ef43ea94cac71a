/*
 * Prints the closing totals of a daily cash report and, optionally, a breakdown per code read from
 * MemoFile. InitValues has to run first, because it stores the files and widgets that DCashTot and
 * PageHeader use, passed in by position, and sets the summary-or-detail flag from the parent form.
 * The nLineNo, nMaxLin and nPageTot fields are shared with the base printer and decide where page
 * breaks fall. Settings on the parent window are read late-bound through ParentControlValue, and
 * PageHeader prints any page total still pending before each new header.
 */
using XSharp;

public partial class DCashRepPrint : XPrintBase
{
	public virtual __Usual DCashTot(params __Usual[] args)
	{
		__Usual currentCode;
		// Cleared here because the detail branch never resets it, while the summary breakdown adds
		// to it once per code.
		nCntDay = 0;
		if (lSummary)
		{
			// A page total is printed only when the page holds an amount and is not the first
			// page.
			if (nPageTot > 0 && nPageNo > 1)
			{
				Midline(1);
				FcSay(nLineNo, 9, "Page Total");
				FnSay(nLineNo, nTotCol, nPageTot, "999,999,999.99", 2, true, false, 34);
				AddLine(1);
			}
			nPageCnt = 0;
			nPageTot = 0;
			// Starts a new page when no more than one printable line is left, so the TOTAL row is
			// not printed at the bottom edge.
			if (nLineNo >= (nMaxLin - 1))
			{
				PageHeader("Daily Cash Report");
				PostPageHeader();
			}
			else
			{
				Midline(2);
			}
			FcSay(nLineNo, 9, "TOTAL", __Usual._NIL, 1, true, false, 34);
			FnSay(nLineNo, nCntCol, nCounter, "9,999,999", 2, true, false, 32);
			FnSay(nLineNo, nChkCol, CheckTotal, "999,999,999.99", 2, true, false, 32);
			FnSay(nLineNo, nCashCol, nCashTot, "999,999,999.99", 2, true, false, 32);
			FnSay(nLineNo, nCRCol, DebitCreditTotal, "999,999,999.99", 2, true, false, 32);
			FnSay(nLineNo, nPalCol, PayPalTotal, "999,999,999.99", 2, true, false, 32);
			FnSay(nLineNo, nWebCol, nWebTot, "999,999,999.99", 2, true, false, 32);
			FnSay(nLineNo, nCardCol, nCardTot, "999,999,999.99", 2, true, false, 32);
			FnSay(nLineNo, nInkCol, InKindTotal, "999,999,999.99", 2, true, false, 32);
			FnSay(nLineNo, nTotCol, nTotal, "999,999,999.99", 2, true, false, 32);
			AddLine(1);
			Midline(2);
			// Instr tests whether the radio value occurs in "AC", so both "A" (account) and "C"
			// (source) select the breakdown, unless the TotalsCBX box is checked.
			if (XSharp.Core.Functions.Instr((string)ParentControlValue("SubtotalRBG", "Value"), "AC") && __Usual.__InexactEquals(ParentControlValue("TotalsCBX", "Checked"), false))
			{
				if (nLineNo > (nMaxLin - 4))
				{
					PageHeader("Daily Cash Report");
					PostPageHeader();
				}
				else
				{
					Midline(2);
				}
				// The CODE order puts equal codes next to each other, which the grouping loop
				// below depends on; without it, one code could print on several lines.
				MemoFile.SetOrder("CODE");
				MemoFile.GoTop();
				FcSay(nLineNo, 9, "Totals by " + (__Usual.__InexactEquals(ParentControlValue("SubtotalRBG", "Value"), "C") ? "Source" : "Account"));
				AddLine(1);
				while (!MemoFile.EoF)
				{
					if (nLineNo >= (nMaxLin - 1))
					{
						PageHeader("Totals by " + (__Usual.__InexactEquals(ParentControlValue("SubtotalRBG", "Value"), "C") ? "Source" : "Account"));
					}
					currentCode = MemoFile.FIELDGET(FieldNames._tcode);
					nChkDay = 0;
					nPalDay = 0;
					nWebDay = 0;
					nCashDay = 0;
					nCardDay = 0;
					nCRDay = 0;
					nInkDay = 0;
					nTotDay = 0;
					nCntDay = 0;
					// Consumes every consecutive record sharing currentCode, so after this loop
					// MemoFile points at the next code or at EoF.
					while (__Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tcode), currentCode) && !MemoFile.EoF)
					{
						// Only records whose _tcci value occurs in this set are counted. A value
						// in the set that matches no branch below, such as "N", still adds to the
						// count and total but to no column.
						if (XSharp.Core.Functions.Instr((string)MemoFile.FIELDGET(FieldNames._tcci), "CEY$V+-OPIN"))
						{
							if (XSharp.Core.Functions.Instr((string)MemoFile.FIELDGET(FieldNames._tcci), "CEY"))
							{
								// C, E and Y all go to the check column. For example, a record
								// with _tcci "E" and _tamt 25.00 adds 25.00 here and 25.00 to
								// nTotDay, and its _trec value to nCntDay.
								nChkDay = (__Float)((__Usual)nChkDay + MemoFile.FIELDGET(FieldNames._tamt));
							}
							else if (__Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tcci), "O"))
							{
								nWebDay = (__Float)((__Usual)nWebDay + MemoFile.FIELDGET(FieldNames._tamt));
							}
							else if (__Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tcci), "P"))
							{
								nPalDay = (__Float)((__Usual)nPalDay + MemoFile.FIELDGET(FieldNames._tamt));
							}
							else if (__Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tcci), "$"))
							{
								nCashDay = (__Float)((__Usual)nCashDay + MemoFile.FIELDGET(FieldNames._tamt));
							}
							else if (__Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tcci), "V"))
							{
								nCardDay = (__Float)((__Usual)nCardDay + MemoFile.FIELDGET(FieldNames._tamt));
							}
							else if (XSharp.Core.Functions.Instr((string)MemoFile.FIELDGET(FieldNames._tcci), "+-"))
							{
								nCRDay = (__Float)((__Usual)nCRDay + MemoFile.FIELDGET(FieldNames._tamt));
							}
							else if (MemoFile.FIELDGET(FieldNames._tcci) == "I")
							{
								nInkDay = (__Float)((__Usual)nInkDay + MemoFile.FIELDGET(FieldNames._tamt));
							}
							// The count sums the _trec field and does not count records, so one
							// memo row can stand for several receipts.
							nCntDay = (__Float)((__Usual)nCntDay + MemoFile.FIELDGET(FieldNames._trec));
							nTotDay = (__Float)((__Usual)nTotDay + MemoFile.FIELDGET(FieldNames._tamt));
						}
						MemoFile.Skip(1);
					}
					FcSay(nLineNo, 9, currentCode);
					FcSay(nLineNo, nCntCol, XSharp.RT.Functions.Str2(nCntDay, 5u), __Usual._NIL, 2, false, false, 32);
					FnSay(nLineNo, nChkCol, nChkDay, "999,999,999.99", 2, false, false, 32);
					FnSay(nLineNo, nCashCol, nCashDay, "999,999,999.99", 2, false, false, 32);
					FnSay(nLineNo, nCRCol, nCRDay, "999,999,999.99", 2, false, false, 32);
					FnSay(nLineNo, nPalCol, nPalDay, "999,999,999.99", 2, false, false, 32);
					FnSay(nLineNo, nWebCol, nWebDay, "999,999,999.99", 2, false, false, 32);
					FnSay(nLineNo, nCardCol, nCardDay, "999,999,999.99", 2, false, false, 32);
					FnSay(nLineNo, nInkCol, nInkDay, "999,999,999.99", 2, false, false, 32);
					FnSay(nLineNo, nTotCol, nTotDay, "999,999,999.99", 2, false, false, 32);
					AddLine(1);
				}
			}
		}
		else
		{
			// The detail layout needs two free lines before the total, one more than the summary
			// layout.
			if (nLineNo > (nMaxLin - 2))
			{
				PageHeader("Daily Cash Report");
				PostPageHeader();
			}
			else
			{
				Midline(2);
			}

			FcSay(nLineNo, 13, "REPORT TOTAL");
			FnSay(nLineNo, 45, nTotal, "99,999,999.99", 2);
			// The wording depends on the count: 1 gives "    1 item" and 3 gives "    3 items".
			FcSay(nLineNo, 58, XSharp.RT.Functions.Str2((__Float)nCounter, 5u) + (nCounter == 1 ? " item" : " items"));
			AddLine(1);
			if (XSharp.Core.Functions.Instr((string)ParentControlValue("SubtotalRBG", "Value"), "AC") && __Usual.__InexactEquals(ParentControlValue("TotalsCBX", "Checked"), false))
			{
				if (nLineNo >= (nMaxLin - 1))
				{
					PageHeader("Daily Cash Report");
				}
				else
				{
					Midline(1);
				}
				FcSay(nLineNo, 5, "Totals by " + (__Usual.__InexactEquals(ParentControlValue("SubtotalRBG", "Value"), "C") ? "Source" : "Account"));
				AddLine(1);
				MemoFile.SetOrder("CODE");
				MemoFile.GoTop();
				while (!MemoFile.EoF)
				{
					if (nLineNo >= (nMaxLin - 1))
					{
						PageHeader("Totals by " + (__Usual.__InexactEquals(ParentControlValue("SubtotalRBG", "Value"), "C") ? "Source" : "Account"));
					}
					currentCode = MemoFile.FIELDGET(FieldNames._tcode);
					nCodeCount = 0;
					nCodeAmt = 0;
					// Only the first 34 characters of the description are printed, so it does not
					// run into the code column at 51.
					FcSay(nLineNo, 5, XSharp.Core.Functions.SubStr3((string)MemoFile.FIELDGET(FieldNames._tdesc), 1u, 34u));
					FcSay(nLineNo, 51, MemoFile.FIELDGET(FieldNames._tcode));
					while (__Usual.__InexactEquals(MemoFile.FIELDGET(FieldNames._tcode), currentCode) && !MemoFile.EoF)
					{
						// Code lines in the detail layout show only a count and an amount, with no
						// payment-type columns.
						nCodeCount = (uint)((__Usual)nCodeCount + MemoFile.FIELDGET(FieldNames._trec));
						nCodeAmt = (__Float)((__Usual)nCodeAmt + MemoFile.FIELDGET(FieldNames._tamt));
						MemoFile.Skip(1);
					}
					FnSay(nLineNo, 55, nCodeAmt, "99,999,999.99", 2);
					FcSay(nLineNo, 58, XSharp.RT.Functions.Str3((__Float)nCodeCount, 5u, 0u) + (nCodeCount == 1 ? " item" : " items"));
					AddLine(1);
				}
			}
			Midline(2);
		}
		return __Usual._NIL;
	}

	public virtual __Usual InitValues(params __Usual[] args)
	{
		// Arguments come by position. ArgumentAt turns a missing one into NIL, and the casts then
		// act on that NIL.
		cCCISearch = (string)ArgumentAt(args, 0);
		oMaster = (XUseFile)__Usual.ToObject(ArgumentAt(args, 1));
		oRopnKsh = (XUseFile)__Usual.ToObject(ArgumentAt(args, 2));
		oBatch = (XUseFile)__Usual.ToObject(ArgumentAt(args, 3));
		GlAccountFile = (XUseFile)__Usual.ToObject(ArgumentAt(args, 4));
		ReceiptCodeFile = (XUseFile)__Usual.ToObject(ArgumentAt(args, 5));
		LocationFile = (XUseFile)__Usual.ToObject(ArgumentAt(args, 6));
		TempFile = (XUseFile)__Usual.ToObject(ArgumentAt(args, 7));
		MemoFile = (XUseFile)__Usual.ToObject(ArgumentAt(args, 8));
		oPrintBar = (XProgressBar)__Usual.ToObject(ArgumentAt(args, 9));
		oFxHelp = (XFixedText)__Usual.ToObject(ArgumentAt(args, 10));
		lTimePrint = (bool)ParentControlValue("TimeCBX", "Checked");
		nBatchNo = (int)ParentControlValue("BatchSLE", "Buffer");
		// Seeded with one placeholder entry, so the batch list is never empty.
		aBatchArr = new __Array(new __Usual[] { new __Array(new __Usual[] { 0, "No Batch Number", 0, 0 }) });
		// Summary layout is chosen by the value "S"; any other value prints the detail layout.
		lSummary = __Usual.__InexactEquals(ParentControlValue("FormatRBG", "Value"), "S");
		// Sets the CODE order on ReceiptCodeFile once, before any report code runs.
		ReceiptCodeFile.SetOrder("CODE");
		return __Usual._NIL;
	}

	public override __Usual PageHeader(params __Usual[] args)
	{
		__Usual cHeading = ArgumentAt(args, 0);
		// The pending page total is flushed here, ahead of the base header, so it lands on the
		// page it belongs to. Both nPageTot and nPageCnt are reset so the next page starts from
		// zero.
		if (ParentControlValue("FormatRBG", "Value") == "T" || nPageNo > 0)
		{
			if (nPageTot > 0)
			{
				Midline(1);
				FcSay(nLineNo, 9, "Page Total");
				FnSay(nLineNo, nTotCol, nPageTot, "99,999,999.99", 2, true, false, 34);
				nPageTot = 0;
				nPageCnt = 0;
				AddLine(1);
			}
		}
		base.PageHeader(cHeading);
		// A location line is added under the header only when cLocation holds a value.
		if (!XSharp.RT.Functions.Empty(cLocation))
		{
			FcSay(nLineNo, nBegCol, ParentControlValue("LCodeDSLE", "Buffer"), __Usual._NIL, 1, true, false, 34);
			AddLine(1);
		}
		return __Usual._NIL;
	}

	private __Usual ParentControlValue(string controlName, string propertyName)
	{
		// Looks up the control as a named member of oParentWD, then reads the named property from
		// it, both late-bound.
		object control = __Usual.ToObject(XSharp.RT.Functions.IVarGet((object)oParentWD, controlName));
		return XSharp.RT.Functions.IVarGet(control, propertyName);
	}

	private static __Usual ArgumentAt(__Usual[] args, int index)
	{
		// Returns NIL for a null array or an index past the end, so callers can pass fewer
		// arguments than InitValues reads.
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}
}
