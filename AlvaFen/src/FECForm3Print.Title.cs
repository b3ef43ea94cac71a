using XSharp;
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;

public partial class FECForm3Print : FECPrintBase
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "cFECFileName" })]
	public virtual __Usual FECTitle(params __Usual[] args)
	{
		// The file name is optional and becomes NIL when no argument is given; it is only passed
		// on to FECF3S, FECTitleBot or FECF3X.
		__Usual cFECFileName = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// Print positions of the amount columns A, B and C: 88, 107 and 126 in the split layout,
		// or 78, 92 and nMaxUnt otherwise.
		int nCB, nDo, nIf;
		// The committee name comes from the current record of the branch data server, trimmed; a
		// non-empty abbreviation is appended in parentheses, so "Name" and "AB" give "Name (AB)".
		string cGetCommittee = CoreFn.AllTrim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20brn));
		if (!RtFn.Empty(((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20abbrv)))
		{
			cGetCommittee += " (" + CoreFn.AllTrim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20abbrv)) + ")";
		}
		// The split branch computes the same four sums as the F3 branch and adds YECONTS and
		// YEDISB from the Total fields, whose values fill column C below.
		if (lElSplit)
		{
			TCONTS = M11AI + M11A + M11B + M11C + M11D + M12 + M13A + M13B + M14 + M15;
			TDISB = M17 + M18 + M19A + M19B + M20A + M20B + M20C + M21;
			YCONTS = Y11AI + Y11A + Y11B + Y11C + Y11D + Y12 + Y13A + Y13B + Y14 + Y15;
			YDISB = YtdLine17 + YtdLine18 + Y19A + Y19B + Y20A + Y20B + Y20C + Y21;
			YECONTS = Total11AI + Total11A + Total11B + Total11C + Total11D + Total12 + Total13A + Total13B + Total14 + Total15;
			YEDISB = Total17 + Total18 + Total19A + Total19B + Total20A + Total20B + Total20C + Total21;
		}
		else if (cForm == "F3")
		{
			TCONTS = M11AI + M11A + M11B + M11C + M11D + M12 + M13A + M13B + M14 + M15;
			TDISB = M17 + M18 + M19A + M19B + M20A + M20B + M20C + M21;
			YCONTS = Y11AI + Y11A + Y11B + Y11C + Y11D + Y12 + Y13A + Y13B + Y14 + Y15;
			YDISB = YtdLine17 + YtdLine18 + Y19A + Y19B + Y20A + Y20B + Y20C + Y21;
		}
		else if (cForm == "F3P")
		{
			// F3P sums a different set of line fields, 16 to 21 for receipts and 23 to 29 for
			// disbursements.
			TCONTS = M16 + M17AI + M17A + M17B + M17C + M17D + M18 + M19A + M19B + M20A + M20B + M20C + M21;
			TDISB = M23 + M24 + M25 + M26 + M27A + M27B + M28A + M28B + M28C + M29;
			YCONTS = Y16 + Y17AI + Y17A + Y17B + Y17C + Y17D + YtdLine18 + Y19A + Y19B + Y20A + Y20B + Y20C + Y21;
			YDISB = YtdLine23 + YtdLine24 + Y25 + Y26 + Y27A + Y27B + Y28A + Y28B + Y28C + Y29;
		}
		else
		{
			// Any other form code, F3X included, lands here and sums the wider set of receipt and
			// disbursement lines.
			TCONTS = M11AI + M11A + M11B + M11C + M12 + M13 + M14 + M15 + M16 + M17 + M18 + M18A;
			TDISB = M21AI + M21AII + M21B + M22 + M23 + M24 + M25 + M26 + M27 + M28A + M28B + M28C + M29 + M30AI + M30AII + M30B;
			YCONTS = Y11AI + Y11A + Y11B + Y11C + Y12 + Y13 + Y14 + Y15 + Y16 + YtdLine17 + YtdLine18 + Y18A;
			YDISB = Y21AI + Y21AII + YtdLine21B + Y22 + YtdLine23 + YtdLine24 + Y25 + Y26 + Y27 + Y28A + Y28B + Y28C + Y29 + Y30AI + Y30AII + Y30B;
		}
		nLineNo = 2;
		nPageNo = 1;
		if (lElSplit)
		{
			nCB = 88;
			nDo = 107;
			nIf = 126;

			ReCalc(128);
			FcSay(nLineNo, 64, "POST-ELECTION DETAILED SUMMARY PAGE", __Usual._NIL, 3, true, false, 45);
			AddLine(1);
			FcSay(nLineNo, 64, "Report of Receipts and Disbursements", __Usual._NIL, 3, false, false, 44);
			AddLine(1);
			FcSay(nLineNo, 64, "(Pages 5 - 8, FEC FORM 3)", __Usual._NIL, 3, false, false, 44);
			AddLine(2);
			FcSay(nLineNo, 4, "Name of Committee (in full)", __Usual._NIL, 1, false, false, 42);
			FcSay(nLineNo, 103, "Report Covering the Period", __Usual._NIL, 3, false, false, 42);
			AddLine(1);
			// Committee name and committee ID share one row, separated by two spaces.
			FcSay(nLineNo, 7, cGetCommittee + CoreFn.Space(2) + ((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20cid), __Usual._NIL, 1, false, false, 44);
			FcSay(nLineNo, 103, "From " + RtFn.DToC(dDate1) + " to " + RtFn.DToC(dDate2), __Usual._NIL, 3, false, false, 44);

			AddLine(2);
			FcSay(nLineNo, 16, "I. RECEIPTS", __Usual._NIL, 1, false, false, 44);
			FcSay(nLineNo, 88, "COLUMN A", __Usual._NIL, 2, false, false, 44);
			FcSay(nLineNo, 107, "COLUMN B", __Usual._NIL, 2, false, false, 44);
			FcSay(nLineNo, 126, "COLUMN C", __Usual._NIL, 2, false, false, 44);

			AddLine(1);
			BaseCSay(nLineNo, 84, "This", __Usual._NIL, 3);
			BaseCSay(nLineNo, 103, "Through ", __Usual._NIL, 3);
			BaseCSay(nLineNo, 122, "After ", __Usual._NIL, 3);
			AddLine(1);
			BaseCSay(nLineNo, 4, "11. CONTRIBUTIONS (other than loans) FROM:");
			BaseCSay(nLineNo, 84, "Period", __Usual._NIL, 3);
			BaseCSay(nLineNo, 103, RtFn.DToC(dElDate), __Usual._NIL, 3);
			BaseCSay(nLineNo, 122, RtFn.DToC(dElDate), __Usual._NIL, 3);
		}
		else
		{
			nCB = 78;
			nDo = 92;
			// In this layout column C is never printed here; nIf is only handed on to FECF3.
			nIf = this.nMaxUnt;
			FcSay(nLineNo, 48, "DETAILED SUMMARY PAGE", __Usual._NIL, 3, true, false, 45);
			AddLine(1);
			FcSay(nLineNo, 48, "of Receipts and Disbursements", __Usual._NIL, 3, false, false, 44);

			AddLine(1);
			FcSay(nLineNo, 4, ((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20cid), __Usual._NIL, 1, false, false, 44);
			// SubStr2 drops the first character of the form code, so "F3X" prints as "FEC FORM
			// 3X".
			FcSay(nLineNo, 48, "(Page 2, FEC FORM " + CoreFn.SubStr2(cForm, 2) + ")", __Usual._NIL, 3, false, false, 44);
			// F3X reports omit the caption row, so the name and period print directly under the ID
			// row.
			if (cForm != "F3X")
			{
				AddLine(1);
				FcSay(nLineNo, 4, "Name of Committee (in full)", __Usual._NIL, 1, false, false, 44);
				FcSay(nLineNo, 92, "Report Covering the Period", __Usual._NIL, 2, false, false, 44);
			}
			AddLine(1);
			FcSay(nLineNo, 4, cGetCommittee, __Usual._NIL, 1, false, false, 44);
			FcSay(nLineNo, 92, "From " + RtFn.DToC(dDate1) + " to " + RtFn.DToC(dDate2), __Usual._NIL, 2, false, false, 44);

			AddLine(2);
			FcSay(nLineNo, 16, "I. RECEIPTS", __Usual._NIL, 1, true, false, 44);
			FcSay(nLineNo, nCB, "COLUMN A", __Usual._NIL, 2, false, false, 44);
			FcSay(nLineNo, nDo, "COLUMN B", __Usual._NIL, 2, false, false, 44);
			AddLine(1);
			FcSay(nLineNo, 4, "11. CONTRIBUTIONS (other than loans) FROM:", __Usual._NIL, 1, true, false, 44);
			FcSay(nLineNo, nCB, "This Period", __Usual._NIL, 2, true, false, 44);
			// Column B is headed with the cycle start date when one is set and the form is not
			// F3X; otherwise it reads "Year-TO-DATE".
			FcSay(nLineNo, nDo, (!RtFn.Empty(dCycleStart) && cForm != "F3X") ? "Since " + RtFn.DToC(dCycleStart) : "Year-TO-DATE", __Usual._NIL, 2, true, false, 44);
		}
		AddLine(1);
		// F3P prints all of its lines in FECF3P; the other forms share the 11a to 11c rows below.
		if (cForm == "F3P")
		{
			FECF3P();
		}
		else
		{
			FcSay(nLineNo, 8, "a) Individuals/Persons other than Political Committees", __Usual._NIL, 1, false, false, 44);
			AddLine(1);
			FcSay(nLineNo, 12, "(i)   Itemized (use Schedule A)", __Usual._NIL, 1, false, false, 44);
			FnSay(nLineNo, nCB, M11AI, "99,999,999.99", 2, false, false, 44);
			FnSay(nLineNo, nDo, Y11AI, "99,999,999.99", 2, false, false, 44);
			if (lElSplit)
			{
				// The third amount prints only in the split layout, at nIf (126).
				FnSay(nLineNo, nIf, Total11AI, "99,999,999.99", 2, false, false, 44);
			}
			AddLine(1);
			FcSay(nLineNo, 12, "(ii)  Unitemized", __Usual._NIL, 1, false, false, 44);
			FnSay(nLineNo, nCB, M11A, "99,999,999.99", 2, false, false, 44);
			FnSay(nLineNo, nDo, Y11A, "99,999,999.99", 2, false, false, 44);
			if (lElSplit)
			{
				FnSay(nLineNo, nIf, Total11A, "99,999,999.99", 2, false, false, 44);
			}
			AddLine(1);
			FcSay(nLineNo, 12, "(iii) Total of contributions from individuals", __Usual._NIL, 1, false, false, 44);
			// The total of line (iii) is added here from its two parts rather than read from a
			// field, so 100.00 itemized plus 25.50 unitemized prints 125.50.
			FnSay(nLineNo, nCB, M11A + M11AI, "99,999,999.99", 2, false, false, 44);
			FnSay(nLineNo, nDo, Y11A + Y11AI, "99,999,999.99", 2, false, false, 44);
			if (lElSplit)
			{
				FnSay(nLineNo, nIf, Total11A + Total11AI, "99,999,999.99", 2, false, false, 44);
			}
			AddLine(1);
			FcSay(nLineNo, 8, "b) Political Party Committees", __Usual._NIL, 1, false, false, 44);
			FnSay(nLineNo, nCB, M11B, "99,999,999.99", 2, false, false, 44);
			FnSay(nLineNo, nDo, Y11B, "99,999,999.99", 2, false, false, 44);
			if (lElSplit)
			{
				FnSay(nLineNo, nIf, Total11B, "99,999,999.99", 2, false, false, 44);
			}
			AddLine(1);
			FcSay(nLineNo, 8, "c) Other Political Committees (such as PACs)", __Usual._NIL, 1, false, false, 44);
			FnSay(nLineNo, nCB, M11C, "99,999,999.99", 2, false, false, 44);
			FnSay(nLineNo, nDo, Y11C, "99,999,999.99", 2, false, false, 44);
			if (lElSplit)
			{
				FnSay(nLineNo, nIf, Total11C, "99,999,999.99", 2, false, false, 44);
			}

			AddLine(1);
			if (cForm == "F3")
			{
				// FECF3 continues the F3 page, and FECF3S adds the split report's extra section
				// only when lElSplit is set.
				FECF3(nCB, nDo, nIf);
				if (lElSplit)
				{
					FECF3S(cFECFileName);
				}
				InitF3ZArray();
				// Entries are printed only when the array holds more than one; entries 2 through
				// the last go first and entry 1 is printed last.
				if (RtFn.ALen(aF3ZArray) > 1)
				{
					for (byte i = 2; i <= RtFn.ALen(aF3ZArray); i = checked((byte)(i + 1)))
					{
						FECF3Z(i);
					}
					FECF3Z(1);
				}
				// Only the F3 path calls FECTitleBot; the F3X path passes the file name to FECF3X
				// instead.
				FECTitleBot(cFECFileName);
			}
			else
			{
				FECF3X(cFECFileName);
			}
		}
		// The result is always NIL; all output happens through the print calls.
		return __Usual._NIL;
	}
}
