/*
 * Each of the three methods draws one schedule page: a report-period header, eight identical blank
 * entry blocks, and a closing page-total box. All positions are relative to the shared row counter
 * nLineNo, which only AddLine advances. fLineNo holds fractional offsets from nLineNo for captions
 * placed with FcSayPix, and fBotLine marks the bottom of the total box. Box borders in the header
 * are drawn only when sOutDevice is FormSymbols._print, while the header text is written for every
 * device.
 */
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

partial class NYRepPrint : StateRepPrint
{
	// Schedule_B
	public virtual XSharp.__Usual SchBCHeader(params XSharp.__Usual[] x)
	{
		// cSchedule is NIL when no argument is passed; NIL then fails the "B" test below, so the
		// header falls back to nCCount.
		XSharp.__Usual cSchedule;
		if ((x != null ? x.Length : 0) >= 1)
			cSchedule = x[0];
		else
			cSchedule = XSharp.__Usual._NIL;
		// Starting 0.25 row below nLineNo places the header caption inside the top of the header
		// box.
		fLineNo = nLineNo + 0.25;
		if (sOutDevice == FormSymbols._print)
		{
			DrawBox(nLineNo, 15, nLineNo + 2, 83, 0.5);
			DrawBox(nLineNo, 48, nLineNo + 2, 48, 0.5);
		}
		FcSayPix(fLineNo, 49, "REPORT PERIOD DATES", XSharp.__Usual._NIL, 1, false, false, 32);
		AddLine(1);
		FcSay(nLineNo, 50, DToC(dDate1) + " to " + DToC(dDate2), XSharp.__Usual._NIL, 1, false, false, 22);
		// For example, with nBCount of 17 the value 17 / 8.0 = 2.125 goes to XRoundup2Int. The 8.0
		// divisor keeps the division fractional instead of integer.
		if (XSharp.__Usual.__InexactEquals(cSchedule, "B"))
			FnSay(nLineNo, 92, XRoundup2Int(nBCount / 8.0), "999", 2, false, false, 22);
		else
			FnSay(nLineNo, 92, XRoundup2Int(nCCount / 8.0), "999", 2, false, false, 22);
		AddLine(1);
		// Each of the eight blocks is six rows tall because of AddLine(6), so the loop adds 48
		// rows after the two header rows.
		for (int i = 1; i <= 8; i++)
		{
			// This value is reset from nLineNo in every pass because the += 2 steps below leave it
			// 4 rows further down. Captions land at 0.33, 2.33 and 4.33 rows into the block.
			fLineNo = nLineNo + 0.33;
			// The outer block border uses weight 1 and the inner dividers use 0.5.
			DrawBox(nLineNo, 2, nLineNo + 6, 94, 1);
			DrawBox(nLineNo, 15, nLineNo + 6, 83, 0.5);
			DrawBox(nLineNo, 65, nLineNo + 6, 73, 0.5);
			DrawBox(nLineNo + 2, 15, nLineNo + 2, 65, 0.5);
			FcSayPix(fLineNo, 3, "DATE RECEIVED", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 16, "NAME", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 66, "CHECK #", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 75, "AMOUNT", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 87, "PREV. AMT", XSharp.__Usual._NIL, 1, false, false, 32);
			fLineNo += 2;
			FcSayPix(fLineNo, 16, "STREET", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 47, "APT", XSharp.__Usual._NIL, 1, false, false, 32);
			fLineNo += 2;
			FcSayPix(fLineNo, 16, "CITY, STATE", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 47, "ZIP", XSharp.__Usual._NIL, 1, false, false, 32);
			// These positions use nLineNo, not fLineNo, so both dollar signs sit on the block's
			// middle row (offset 3).
			FcSay(nLineNo + 3, 74, "$", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo + 3, 84, "$", XSharp.__Usual._NIL, 1, false, false, 32);
			// This call must come after every draw in the block, since all coordinates above are
			// computed from the unadvanced nLineNo.
			AddLine(6);
		}
		// The total box spans two rows. AddLine(1) then puts the label and dollar sign on the row
		// between the box's top and fBotLine.
		fBotLine = nLineNo + 2;
		DrawBox(nLineNo, 49, fBotLine, 83, 0.5);
		DrawBox(nLineNo, 65, fBotLine, 73, 0.5);
		AddLine(1);
		FcSay(nLineNo, 50, "TOTAL THIS PAGE", XSharp.__Usual._NIL, 1, false, false, 32);
		FcSay(nLineNo, 74, "$", XSharp.__Usual._NIL, 1, false, false, 32);
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// The arguments are ignored here; the count printed comes only from nDCount.
	/// </summary>
	public virtual XSharp.__Usual SchDHeader(params XSharp.__Usual[] x)
	{
		fLineNo = nLineNo + 0.25;
		if (sOutDevice == FormSymbols._print)
		{
			DrawBox(nLineNo, 15, nLineNo + 2, 83, 0.5);
			DrawBox(nLineNo, 48, nLineNo + 2, 48, 0.5);
		}
		FcSayPix(fLineNo, 49, "REPORT PERIOD DATES", XSharp.__Usual._NIL, 1, false, false, 32);
		AddLine(1);
		FcSay(nLineNo, 50, DToC(dDate1) + " to " + DToC(dDate2), XSharp.__Usual._NIL, 1, false, false, 22);
		FnSay(nLineNo, 92, XRoundup2Int(nDCount / 8.0), "999", 2, false, false, 22);
		AddLine(1);
		for (int i = 1; i <= 8; i++)
		{
			fLineNo = nLineNo + 0.33;
			DrawBox(nLineNo, 2, nLineNo + 6, 94, 1);
			// This box spans rows 2 to 4 across columns 19 to 94 and marks off the street row,
			// including the dollar cell at column 69.
			DrawBox(nLineNo + 2, 19, nLineNo + 4, 94, 0.5);
			DrawBox(nLineNo, 19, nLineNo + 6, 68, 0.5);
			DrawBox(nLineNo + 4, 2, nLineNo + 4, 19, 0.5);
			FcSayPix(fLineNo, 3, "DATE RECEIVED", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 20, "NAME", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 69, "TYPE CODE", XSharp.__Usual._NIL, 1, false, false, 32);
			fLineNo += 2;
			FcSayPix(fLineNo, 20, "STREET", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 55, "APT", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 69, "$", XSharp.__Usual._NIL, 1, false, false, 32);
			fLineNo += 2;
			FcSayPix(fLineNo, 3, "CNTRB CODE", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 20, "CITY, STATE", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 55, "ZIP", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 69, "DESCRIPTION", XSharp.__Usual._NIL, 1, false, false, 32);
			AddLine(6);
		}
		fBotLine = nLineNo + 2;
		DrawBox(nLineNo, 55, fBotLine, 94, 0.5);
		DrawBox(nLineNo, 76, fBotLine, 76, 0.5);
		AddLine(1);
		FcSay(nLineNo, 56, "TOTAL THIS PAGE", XSharp.__Usual._NIL, 1, false, false, 32);
		FcSay(nLineNo, 77, "$", XSharp.__Usual._NIL, 1, false, false, 32);
		return XSharp.__Usual._NIL;
	}

	/// <summary>
	/// The arguments are ignored here; the count comes only from nECount.
	/// </summary>
	public virtual XSharp.__Usual SchEHeader(params XSharp.__Usual[] x)
	{
		fLineNo = nLineNo + 0.25;
		if (sOutDevice == FormSymbols._print)
		{
			DrawBox(nLineNo, 15, nLineNo + 2, 83, 0.5);
			DrawBox(nLineNo, 48, nLineNo + 2, 48, 0.5);
		}
		FcSayPix(fLineNo, 49, "REPORT PERIOD DATES", XSharp.__Usual._NIL, 1, false, false, 32);
		AddLine(1);
		FcSay(nLineNo, 50, DToC(dDate1) + " to " + DToC(dDate2), XSharp.__Usual._NIL, 1, false, false, 22);
		FnSay(nLineNo, 92, XRoundup2Int(nECount / 8.0), "999", 2, false, false, 22);
		AddLine(1);
		for (int i = 1; i <= 8; i++)
		{
			fLineNo = nLineNo + 0.33;
			DrawBox(nLineNo, 2, nLineNo + 6, 94, 1);
			DrawBox(nLineNo, 13, nLineNo + 6, 13, 0.5);
			DrawBox(nLineNo, 64, nLineNo + 6, 82, 0.5);
			DrawBox(nLineNo + 2, 13, nLineNo + 4, 64, 0.5);
			FcSayPix(fLineNo, 7, "DATE", XSharp.__Usual._NIL, 3, false, false, 32);
			FcSayPix(fLineNo + 0.66, 7, "RECEIVED", XSharp.__Usual._NIL, 3, false, false, 32);
			FcSayPix(fLineNo, 14, "NAME", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 87, "RECEIPT", XSharp.__Usual._NIL, 3, false, false, 32);
			FcSayPix(fLineNo + 0.66, 87, "AMOUNT", XSharp.__Usual._NIL, 3, false, false, 32);
			fLineNo += 2;
			FcSayPix(fLineNo, 14, "STREET", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 47, "APT", XSharp.__Usual._NIL, 1, false, false, 32);
			fLineNo += 2;
			FcSayPix(fLineNo, 14, "CITY, STATE", XSharp.__Usual._NIL, 1, false, false, 32);
			FcSayPix(fLineNo, 47, "ZIP", XSharp.__Usual._NIL, 1, false, false, 32);
			// The three receipt-type labels are placed at rows 1, 3 and 5 of the block, from
			// nLineNo, in the column between the dividers at 64 and 82.
			FcSay(nLineNo + 1, 68, "INTEREST/DIVIDEND", XSharp.__Usual._NIL, 1, false, false, 31);
			FcSay(nLineNo + 3, 68, "PROCEEDS SALE/LEASE", XSharp.__Usual._NIL, 1, false, false, 31);
			FcSay(nLineNo + 5, 68, "OTHER _______________", XSharp.__Usual._NIL, 1, false, false, 31);
			AddLine(6);
		}
		fBotLine = nLineNo + 2;
		DrawBox(nLineNo, 64, fBotLine, 94, 0.5);
		DrawBox(nLineNo, 82, fBotLine, 82, 0.5);
		AddLine(1);
		// The label sits at column 73, between the total box's left edge at 64 and its divider at
		// 82.
		FcSay(nLineNo, 73, "TOTAL THIS PAGE", XSharp.__Usual._NIL, 3, false, false, 32);
		FcSay(nLineNo, 83, "$", XSharp.__Usual._NIL, 1, false, false, 32);
		return XSharp.__Usual._NIL;
	}
}
