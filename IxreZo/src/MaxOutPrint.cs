/*
 * Builds a max-out report of donors whose counted contributions reach the aggregate limit for
 * their type, prints it, and can also write a CSV file. PrinterExpose scans the donor transaction
 * table once in FILE order and calls Search2 for each file number. Search2 totals that donor's
 * qualifying transactions, subtracts refunds found in the second table, and appends a ten-field
 * row to aReport. In household mode, each individual who gets a row also pulls in the spouse and
 * same-name, same-address master records as forced rows that share one sequence string. aReport is
 * then sorted and printed in groups, with PostPageHeader called after every PageHeader, and
 * address fields are appended to it for the file export.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public class MaxOutPrint : MaxLimitPrint
{
	/// <summary>
	/// One row per listed file number: [0] key, [1] file number, [2] name, [3] max, [4] counted
	/// total, [5] refunds, [6] reattributed, [7] max minus the three amounts, [8] printed flag, [9]
	/// five-digit sequence. Printing appends indices 10 to 17 to the last row of each group.
	/// </summary>
	protected __Array aReport;
	/// <summary>
	/// Copied from the parent window's HouseholdCBX check box at the start of each run. It turns on
	/// household searching, the name-plus-sequence sort and the Households' Potential line.
	/// </summary>
	protected bool lHousehold;
	/// <summary>
	/// True when an election code is set. Search2 then filters transactions by that code instead of
	/// by the dDate1 to dDate2 range.
	/// </summary>
	protected bool lPeriod;
	/// <summary>
	/// Counts rows added during the scan and shows the count in oFxCounted. It is then reset and
	/// reused to number the printed rows.
	/// </summary>
	protected int nCounter;
	/// <summary>
	/// Source of the group key. Search2 increments it for each donor found by the main scan, and
	/// household rows reuse the current value, so a donor and the members added right after share
	/// one sequence. PrinterExpose does not reset it.
	/// </summary>
	internal static uint ReportSequence;

	/// <summary>
	/// Prints the filter lines and the two-row column heading under each page header. The Dates
	/// line appears if either date is non-empty and the Election line only when cPGYR is set;
	/// heading labels sit at the same nEndCol offsets as the amount columns.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PostPageHeader(params __Usual[] x)
	{
		if (!RT.Empty(dDate1) || !RT.Empty(dDate2))
		{
			FcSay(nLineNo, nBegCol, "Dates:", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 14, ZipCodes.Functions.XDateSpell(dDate1, true, false) + " to " + ZipCodes.Functions.XDateSpell(dDate2, true, false), __Usual._NIL, 1, false, false, 32);
			AddLine(1);
		}

		if (!RT.Empty(cPGYR))
		{
			FcSay(nLineNo, nBegCol, "Election:", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nBegCol + 14, cPGYR + "  (" + ZipCodes.Functions.XSayPGYR(cPGYR) + ")", __Usual._NIL, 1, false, false, 32);
			AddLine(1);
		}

		Midline(1);
		// This first heading row puts Amount and To over the Contributed and Max Out columns,
		// giving those two columns two-line labels.
		FcSay(nLineNo, nEndCol - 36, "Amount", __Usual._NIL, 2, true, false, 42);
		FcSay(nLineNo, nEndCol, "To", __Usual._NIL, 2, true, false, 42);
		AddLine(1);
		FcSay(nLineNo, nBegCol + 5, "File", __Usual._NIL, 1, true, false, 42);
		FcSay(nLineNo, nBegCol + 14, "Name, Address", __Usual._NIL, 1, true, false, 42);
		FcSay(nLineNo, nBegCol + 55, "Phone", __Usual._NIL, 1, true, false, 42);
		FcSay(nLineNo, nEndCol - 48, "Max", __Usual._NIL, 2, true, false, 42);
		FcSay(nLineNo, nEndCol - 36, "Contributed", __Usual._NIL, 2, true, false, 42);
		FcSay(nLineNo, nEndCol - 24, "Refunds", __Usual._NIL, 2, true, false, 42);
		FcSay(nLineNo, nEndCol - 12, "Reattrib.", __Usual._NIL, 2, true, false, 42);
		FcSay(nLineNo, nEndCol, "Max Out", __Usual._NIL, 2, true, false, 42);
		AddLine(1);
		Midline(1);

		return __Usual._NIL;
	}

	/// <summary>
	/// Runs the report in three passes: scan and collect rows, sort and print, then the optional
	/// CSV. It returns lSomethingPrinted, including early when lAbortPrint is set during either
	/// scan loop, which happens before anything is sorted or printed here.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PrinterExpose(params __Usual[] x)
	{
		string y = "";
		uint oAOg;
		uint nAddr;
		bool lPerson;
		uint uCount;
		uint nRow;
		uint nExtra;
		uint nRecNo;
		uint nSpouse;
		uint nLine;
		int nFirst;
		int nLine1;
		int nAddrLine = 0;
		int nPhoneLine = 0;
		int nBegCol2;
		int nBegCol3;
		__Float nr = (__Float)0, nr1 = (__Float)0, nr2 = (__Float)0, nr3 = (__Float)0, nr4 = (__Float)0;
		__Float nrr, nrr1, nrr2, nrr3, nrr4;
		__Float ook, ook1, ook2, ook3, ook4;
		__Array aaa;
		IntPtr pfv;
		string cAddr1 = "";
		string cName = "";
		string cZIP = "";
		string cGroup = "";

		ReCalc(128);

		// Cleared on each run because Search2 checks this array for duplicates; rows left from an
		// earlier run would otherwise suppress donors.
		aReport = new __Array(new __Usual[0]);

		lHousehold = (bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "HouseholdCBX")), "Checked");
		lPeriod = !RT.Empty(cPGYR);
		nCounter = 0;

		// Twelve address slots filled by XFillAddr. Slots 1 to 5 print as name and address lines,
		// slots 6 to 8 are joined on one line, and slots 10 to 12 go in the phone column.
		aaa = RT.ArrayNew(12);
		nBegCol2 = nBegCol + 14;  // Column for names
		nBegCol3 = nBegCol + 55;  // Column for phones

		oEopnKsh.SetOrder("FILE");    // Use same index as the last child lookup attempt for speed
		oRopnKsh.SetOrder("FILE");
		oMaster.SetOrder("FILE");     // Use Master file index FILE for speed

		// The progress bar is sized to the record count. It advances once per transaction, through
		// Search2 in main-scan mode and through the skip loop below, not once per donor.
		oRopnKsh.GoTop();
		oPrintBar.InitShow(oRopnKsh.RecCount);
		oFxHelp.Buffer = "Checking Donor File";
		uCount = 0;
		// Each pass starts on the first record of a file number and must leave oRopnKsh on the
		// next file number. Search2 with lHSelect false walks past the donor's records and the
		// else branch skips them; without that the loop would not advance.
		while ((bool)!oRopnKsh.EoF)
		{
			RT.DoEvents();
			if (lAbortPrint)
			{
				return lSomethingPrinted;
			}
			oAOg = (uint)oRopnKsh.FIELDGET(FormFieldSymbols._oano);
			// XGetKey gives the donor type for this file number. "1" is handled as an individual
			// and "2" as a PAC, each only if that type was selected.
			y = ZipCodes.Functions.XGetKey(oAOg, oMaster);

			if ((RT.__StringEquals(y, "1") && lPersons) || (RT.__StringEquals(y, "2") && lPac))    // individual recipient or PAC
			{
				// Search2 sums this donor's records starting at the current position, and its
				// result says whether a row was added.
				lPerson = (bool)Search2(y, oAOg, false);

				if (lPerson && RT.__StringEquals(y, "1") && lHousehold)  // search for other household members
				{
					// Search by NAME and FAMILY-ADDR1 to narrow the list
					oFxHelp.Buffer = "Checking for other members of the " + Core.Trim(cName) + " household.";

					// Search2 moves oRopnKsh to other donors' records. The position after this
					// donor, which Search2 has already skipped past, is saved here for the GoTo
					// below.
					nRecNo = (uint)oRopnKsh.RecNo;
					oMaster.Seek(oAOg, false, false);
					cName = Core.Upper((string)oMaster.FIELDGET(FormFieldSymbols._flast));
					cAddr1 = Core.Upper((string)oMaster.FIELDGET(FormFieldSymbols._faddr1));
					cZIP = Core.SubStr3((string)oMaster.FIELDGET(FormFieldSymbols._fzip), 1, 5);   // first 5 digits of ZIP code
					nSpouse = (uint)oMaster.FIELDGET(FormFieldSymbols._fhano);
					if (nSpouse != 0)		// First let's see if we already added the spouse
					{
						if ((bool)oMaster.Seek(nSpouse, false, false))
						{
							// A forced add (lHSelect true) gives the spouse a row regardless of
							// totals, unless the spouse is already listed.
							Search2("1", nSpouse, true);
						}
					}
					oMaster.SetOrder("NAME");	// Go by NAME to find additional members
					oMaster.Seek(cName, false, false);

					// Walks every master record with the same upper-case last name. The donor's
					// own record is among them and is dropped by Search2's duplicate check.
					while (RT.__StringEquals(Core.Upper((string)oMaster.FIELDGET(FormFieldSymbols._flast)), cName) && (bool)!oMaster.EoF)
					{
						RT.DoEvents();
						if (lAbortPrint)
						{
							return lSomethingPrinted;
						}
						// Requires the same first address line and, via the runtime's inexact
						// comparison, a ZIP that matches the five-character prefix.
						if (RT.__StringEquals(Core.Upper((string)oMaster.FIELDGET(FormFieldSymbols._faddr1)), cAddr1) && __Usual.__InexactEquals(oMaster.FIELDGET(FormFieldSymbols._fzip), cZIP))
						{
							Search2("1", (uint)oMaster.FIELDGET(FormFieldSymbols._fano), true);
						}
						oMaster.Skip(1);
					}

					// Later seeks on oMaster by file number expect the FILE order, and the outer
					// loop reads oRopnKsh from the saved position.
					oMaster.SetOrder("FILE");		// Restore master file index FILE
					oRopnKsh.GoTo(nRecNo);

					oFxHelp.Buffer = "Checking Donor File";
				}
			}
			else
			{
				while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._oano), oAOg) && (bool)!oRopnKsh.EoF)
				{
					oRopnKsh.Skip(1);
					oPrintBar.Advance(1);
				}
			}

			// uCount counts file numbers examined, not records.
			uCount++;
			oFxChecked.Buffer = RT.Str2((__Float)uCount, 7);
		}

		oFxHelp.Buffer = "Sorting Output";

		// Household mode sorts by upper-case name followed by the sequence, and the print loop
		// treats consecutive rows with an equal sequence as one group. Without households every
		// Search2 call increments the sequence, so each row is its own group.
		if (lHousehold)
		{
			RT.ASort(aReport, __Usual._NIL, __Usual._NIL, new __Usual((object)new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((first, second) => (__Usual)((__Usual)Core.Upper((string)((IIndexer)first)[2]) + ((IIndexer)first)[9] < (__Usual)Core.Upper((string)(((IIndexer)second)[2] + ((IIndexer)second)[9])))), " { |x,y|, (Upper( x[3] ) + x[10])  < (Upper( y[3] + y[10]) ) }")));
		}
		else
		{
			RT.ASort(aReport, __Usual._NIL, __Usual._NIL, new __Usual((object)new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((first, second) => (__Usual)(RT.__StringCompare(Core.Upper((string)((IIndexer)first)[2]), Core.Upper((string)((IIndexer)second)[2])) < 0)), " { |x,y|, Upper( x[3] ) < Upper( y[3] ) }")));
		}

		oFxHelp.Buffer = "Generating Report";

		nr = (__Float)0;
		nr1 = (__Float)0;
		nr2 = (__Float)0;
		nr3 = (__Float)0;
		nCounter = 0;

		PageHeader();
		PostPageHeader();

		// ook to ook4 add up every group's totals, including rows with nothing contributed, for
		// the Households' Potential line.
		ook = (__Float)0;
		ook1 = (__Float)0;
		ook2 = (__Float)0;
		ook3 = (__Float)0;
		ook4 = (__Float)0;

		// Each iteration prints one group. The inner while moves nRow through the group's rows.
		for (nRow = 1; nRow <= RT.ALen(aReport); nRow++)
		{
			// Each break check reserves a different number of lines: 4 before a group, 3 before
			// each member row and 5 before the address block.
			if (nLineNo > nMaxLin - 4)
			{
				PageHeader();
				PostPageHeader();
			}

			// Every slot is reset to an empty string before the fill. The address loaded is that
			// of the group's first row.
			RT.AFill(aaa, Core.Space(0), __Usual._NIL, __Usual._NIL);
			ZipCodes.Functions.XFillAddr(aaa, (uint)aReport[(int)nRow - 1, 1], oMaster, false);
			// nPageCnt is incremented for each printed row below, so a separator precedes a group
			// once that count is positive.
			if (nPageCnt > 0)
			{
				Midline(1);
			}
			cGroup = (string)aReport[(int)nRow - 1, 9];	// Household sequence for comparison
			nLine1 = 0;
			nrr = (__Float)0;
			nrr1 = (__Float)0;
			nrr2 = (__Float)0;
			nrr3 = (__Float)0;
			nrr4 = (__Float)0;

			while (nRow <= RT.ALen(aReport) && __Usual.__InexactEquals(aReport[(int)nRow - 1, 9], cGroup))
			{
				if (nLineNo > nMaxLin - 3)
				{
					PageHeader();
					PostPageHeader();
				}
				nPageCnt++;
				nLine1++;
				// Running number, for example 1234 becomes "1,234." after the left trim.
				FcSay(nLineNo, nBegCol, Core.LTrim(RT.Transform((__Float)(++nCounter), "99,999") + "."), __Usual._NIL, 1, false, false, 32);
				y = (string)aReport[(int)nRow - 1, 0];
				nAddr = (uint)aReport[(int)nRow - 1, 1];
				FnSay(nLineNo, nBegCol + 5, nAddr, "9999999", 1, false, false, 32);

				// The first member's name comes from the filled address slot; later members are
				// looked up by file number.
				if (nLine1 == 1)
				{
					FcSay(nLineNo, nBegCol2, aaa[0], __Usual._NIL, 1, false, false, 32);
				}
				else
				{
					FcSay(nLineNo, nBegCol2, ZipCodes.Functions.XClientName(nAddr, oMaster, 5), __Usual._NIL, 1, false, false, 32);
				}

				FnSay(nLineNo, nEndCol - 48, aReport[(int)nRow - 1, 3], "999,999,999.99", 2, false, false, 32);
				FnSay(nLineNo, nEndCol - 36, aReport[(int)nRow - 1, 4], "999,999,999.99", 2, false, false, 32);
				FnSay(nLineNo, nEndCol - 24, aReport[(int)nRow - 1, 5], "999,999,999.99", 2, false, false, 32);
				FnSay(nLineNo, nEndCol - 12, aReport[(int)nRow - 1, 6], "999,999,999.99", 2, false, false, 32);
				FnSay(nLineNo, nEndCol, aReport[(int)nRow - 1, 7], "999,999,999.99", 2, false, false, 32);
				aReport[(int)nRow - 1, 8] = true;

				// Report totals skip rows whose Contributed amount is zero, which forced household
				// rows can have. Group totals below include them.
				if (__Usual.__InexactNotEquals(aReport[(int)nRow - 1, 4], 0))
				{
					nr = (__Float)((__Usual)nr + aReport[(int)nRow - 1, 3]);
					nr1 = (__Float)((__Usual)nr1 + aReport[(int)nRow - 1, 4]);
					nr2 = (__Float)((__Usual)nr2 + aReport[(int)nRow - 1, 5]);
					nr3 = (__Float)((__Usual)nr3 + aReport[(int)nRow - 1, 6]);
					nr4 = (__Float)((__Usual)nr4 + aReport[(int)nRow - 1, 7]);		// Only ones that count toward the max are added to these totals
				}
				nrr = (__Float)((__Usual)nrr + aReport[(int)nRow - 1, 3]);
				nrr1 = (__Float)((__Usual)nrr1 + aReport[(int)nRow - 1, 4]);
				nrr2 = (__Float)((__Usual)nrr2 + aReport[(int)nRow - 1, 5]);
				nrr3 = (__Float)((__Usual)nrr3 + aReport[(int)nRow - 1, 6]);
				nrr4 = (__Float)((__Usual)nrr4 + aReport[(int)nRow - 1, 7]);

				AddLine(1);		// add line here for a little spacing between names
				// Both column cursors start below the last member line, so address and phone text
				// begin after the group's names.
				nAddrLine = nLineNo;
				nPhoneLine = nLineNo;
				nRow++;
			}		// same household

			// Moves back onto the group's last row. The appends below and the for loop's increment
			// both rely on this.
			nRow--;

			ook = ook + nrr;
			ook1 = ook1 + nrr1;
			ook2 = ook2 + nrr2;
			ook3 = ook3 + nrr3;
			ook4 = ook4 + nrr4;

			// When fewer than five lines remain, the address block moves to a new page, which
			// repeats the first member's name marked continued.
			if (nLineNo > nMaxLin - 5)
			{
				PageHeader();
				PostPageHeader();

				FcSay(nLineNo, nBegCol2, Core.AllTrim((string)aaa[0]) + "  (continued)", __Usual._NIL, 1, false, false, 32);
				AddLine(1);
				nAddrLine = nLineNo;
				nPhoneLine = nLineNo;
			}

			nExtra = 0;
			// y holds the key of the group's last row. Individuals start at slot 3 and others at
			// slot 2, so slot 2 prints only for non-individuals.
			nFirst = !RT.__StringEquals(y, "1") ? 2 : 3;
			for (nLine = (uint)nFirst; nLine <= 5; nLine++)
			{
				if (!RT.Empty(aaa[(int)nLine - 1]))
				{
					FcSay(nAddrLine, nBegCol2, aaa[(int)nLine - 1], __Usual._NIL, 1, false, false, 32);
					nAddrLine++;
				}
				if (nLine > (uint)nFirst && nExtra < 2)
				{
					nExtra++;
					// This loop adds exactly two entries whether the first address entry is 2 or 3
					// (the cap stops the third for 2): the two address lines, aaa entries 3 and 4.
					// These become indices 10 and 11 of the group's last row only. The six appends
					// below bring it to 18 entries, matching the CSV columns.
					RT.AAdd((__Array)aReport[(int)nRow - 1], aaa[(int)nExtra + 1]);
				}
			}

			while (nExtra < 2)
			{
				nExtra++;
				RT.AAdd((__Array)aReport[(int)nRow - 1], Core.Space(0));
			}

			// Slots 6 to 8 share one line, for example "A", "B", "C" becomes "A B C". LTrim
			// removes the leading space when slot 6 is empty.
			if (!RT.Empty(aaa[5] + aaa[6] + aaa[7]))
			{
				FcSay(nAddrLine, nBegCol2, Core.LTrim((string)(aaa[5] + (__Usual)" " + aaa[6] + (__Usual)" " + aaa[7])), __Usual._NIL, 1, false, false, 32);
				nAddrLine++;
			}
			// Phone slots 10, 11 and 12 print in that order at nBegCol3, each on its own line from
			// nPhoneLine, beside the address lines.
			if (!RT.Empty(aaa[9]))
			{
				FcSay(nPhoneLine, nBegCol3, aaa[9], __Usual._NIL, 1, false, false, 32);
				nPhoneLine++;
			}
			if (!RT.Empty(aaa[10]))
			{
				FcSay(nPhoneLine, nBegCol3, aaa[10], __Usual._NIL, 1, false, false, 32);		// now side by side
				nPhoneLine++;
			}
			if (!RT.Empty(aaa[11]))
			{
				FcSay(nPhoneLine, nBegCol3, aaa[11], __Usual._NIL, 1, false, false, 32);
				nPhoneLine++;
			}
			// Appended in the CSV's City, State, Zip, Email, Home, Work order, which puts slot 12
			// before slots 10 and 11.
			RT.AAdd((__Array)aReport[(int)nRow - 1], aaa[5]);
			RT.AAdd((__Array)aReport[(int)nRow - 1], aaa[6]);
			RT.AAdd((__Array)aReport[(int)nRow - 1], aaa[7]);
			RT.AAdd((__Array)aReport[(int)nRow - 1], aaa[11]);
			RT.AAdd((__Array)aReport[(int)nRow - 1], aaa[9]);
			RT.AAdd((__Array)aReport[(int)nRow - 1], aaa[10]);

			// The next output goes below whichever of the address and phone columns ran longer.
			nLineNo = (int)RT.Max(nAddrLine, nPhoneLine);

			// A household total prints only for groups of two or more rows.
			if (nLine1 > 1)
			{
				FcSay(nLineNo, nEndCol - 60, "Household Total:", __Usual._NIL, 2, true, false, 32);
				FnSay(nLineNo, nEndCol - 48, nrr, "999,999,999.99", 2, true, false, 32);
				FnSay(nLineNo, nEndCol - 36, nrr1, "999,999,999.99", 2, true, false, 32);
				FnSay(nLineNo, nEndCol - 24, nrr2, "999,999,999.99", 2, true, false, 32);
				FnSay(nLineNo, nEndCol - 12, nrr3, "999,999,999.99", 2, true, false, 32);
				FnSay(nLineNo, nEndCol, nrr4, "999,999,999.99", 2, true, false, 32);
				AddLine(1);
			}
		}

		AddLine(1);
		if (nLineNo > nMaxLin - 3)
		{
			PageHeader();
			PostPageHeader();
		}
		FcSay(nLineNo, nBegCol2, "Report Total", __Usual._NIL, 1, true, false, 32);
		FnSay(nLineNo, nEndCol - 48, nr, "999,999,999.99", 2, true, false, 32);
		FnSay(nLineNo, nEndCol - 36, nr1, "999,999,999.99", 2, true, false, 32);
		FnSay(nLineNo, nEndCol - 24, nr2, "999,999,999.99", 2, true, false, 32);
		FnSay(nLineNo, nEndCol - 12, nr3, "999,999,999.99", 2, true, false, 32);
		FnSay(nLineNo, nEndCol, nr4, "999,999,999.99", 2, true, false, 32);

		// Households' Potential sums every group total, so it can exceed Report Total when listed
		// rows had nothing contributed.
		if (lHousehold)
		{
			AddLine(1);
			FcSay(nLineNo, nBegCol2, "Households' Potential", __Usual._NIL, 1, false, false, 32);
			FnSay(nLineNo, nEndCol - 48, ook, "999,999,999.99", 2, false, false, 32);
			FnSay(nLineNo, nEndCol - 36, ook1, "999,999,999.99", 2, false, false, 32);
			FnSay(nLineNo, nEndCol - 24, ook2, "999,999,999.99", 2, false, false, 32);
			FnSay(nLineNo, nEndCol - 12, ook3, "999,999,999.99", 2, false, false, 32);
			FnSay(nLineNo, nEndCol, ook4, "999,999,999.99", 2, false, false, 32);
		}

		// The CSV is written only when a file name was given. Its 16 columns come from row indices
		// 0 to 7 and 10 to 17, skipping the printed flag and the sequence.
		if (!RT.Empty(cFileName))
		{
			oFxHelp.Buffer = "Generating Output File";
			pfv = Core.FCreate(cFileName, 0);
			Core.FWrite(pfv, "Key,Filenum,Name,Limit,Aggregate,Refunded,Reattributed,Refund_Due,Address1,Address2,City,State,Zip,Email,Home,Work\r\n");
			for (nRow = 1; nRow <= RT.ALen(aReport); nRow++)
			{
				// Rows other than a group's last never received address appends. They are padded
				// with empty strings to 18 entries and export blank address and contact fields.
				while (RT.ALen((__Array)aReport[(int)nRow - 1]) < 18)
				{
					RT.AAdd((__Array)aReport[(int)nRow - 1], Core.Space(0));
				}
				Core.FWrite(pfv, (string)(aReport[(int)nRow - 1, 0] + (__Usual)","));
				Core.FWrite(pfv, Core.AllTrim(RT.Str2((__Float)aReport[(int)nRow - 1, 1], 7)) + ",");
				// Only the name is quoted. Amounts go through NtoC with width 10 and 2 decimals
				// and are left-trimmed.
				Core.FWrite(pfv, "\"" + Core.RTrim((string)aReport[(int)nRow - 1, 2]) + "\",");
				Core.FWrite(pfv, Core.LTrim(ZipCodes.Functions.NtoC((__Float)aReport[(int)nRow - 1, 3], 10, 2)) + ",");
				Core.FWrite(pfv, Core.LTrim(ZipCodes.Functions.NtoC((__Float)aReport[(int)nRow - 1, 4], 10, 2)) + ",");
				Core.FWrite(pfv, Core.LTrim(ZipCodes.Functions.NtoC((__Float)aReport[(int)nRow - 1, 5], 10, 2)) + ",");
				Core.FWrite(pfv, Core.LTrim(ZipCodes.Functions.NtoC((__Float)aReport[(int)nRow - 1, 6], 10, 2)) + ",");
				Core.FWrite(pfv, Core.LTrim(ZipCodes.Functions.NtoC((__Float)aReport[(int)nRow - 1, 7], 10, 2)) + ",");
				Core.FWrite(pfv, Core.AllTrim((string)aReport[(int)nRow - 1, 10]) + ",");
				Core.FWrite(pfv, Core.AllTrim((string)aReport[(int)nRow - 1, 11]) + ",");
				Core.FWrite(pfv, Core.AllTrim((string)aReport[(int)nRow - 1, 12]) + ",");
				Core.FWrite(pfv, Core.AllTrim((string)aReport[(int)nRow - 1, 13]) + ",");
				Core.FWrite(pfv, Core.AllTrim((string)aReport[(int)nRow - 1, 14]) + ",");
				Core.FWrite(pfv, Core.AllTrim((string)aReport[(int)nRow - 1, 15]) + ",");
				Core.FWrite(pfv, Core.AllTrim((string)aReport[(int)nRow - 1, 16]) + ",");
				Core.FWrite(pfv, Core.AllTrim((string)aReport[(int)nRow - 1, 17]) + "\r\n");
			}
			Core.FClose(pfv);
			ZipCodes.Functions.MsgBox(Core.RTrim(cFileName) + " created.", "FINISHED");
		}

		return lSomethingPrinted;
	}

	/// <summary>
	/// Totals one file number's qualifying transactions and adds a row to aReport when the total
	/// net of refunds reaches the limit, or always when lHSelect is true; it returns whether a row
	/// was added. With lHSelect false the caller has oRopnKsh on the donor's first record, and this
	/// method leaves it past the last one. With lHSelect true it seeks the donor itself.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "cKey", "nClient", "lHSelect", "cHouseHold" })]
	public virtual __Usual Search2(params __Usual[] x)
	{
		int nArgs = x == null ? 0 : x.Length;
		__Usual cKey = nArgs < 1 ? __Usual._NIL : x[0];
		__Usual nClient = nArgs < 2 ? __Usual._NIL : x[1];
		__Usual lHSelect = nArgs < 3 ? __Usual._NIL : x[2];
		__Usual cHouseHold = nArgs < 4 ? __Usual._NIL : x[3];
		__Float fCk = (__Float)0;
		bool lSearch;
		bool lReturn;
		uint nRecno;
		string cTrans;
		string cName;
		__Float nIndividualMax;
		__Float nLimit;
		__Float nDn;
		__Float nRefund;
		__Float nEn;

		try
		{
			RT.Default(ref cHouseHold, Core.Space(0));

			// Duplicate guard: a file number already in row index 1 is not counted again. The skip
			// keeps the main scan moving when it reaches a donor added earlier as a household
			// member.
			if (RT.AScan(aReport, new __Usual((object)new CodeBlock(new Projector<__Usual, __Usual>(entry => __Usual.__InexactEquals(((IIndexer)entry)[1], nClient)), " { |x| x[2] = nClient }"))) != 0)
			{
				while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._oano), nClient) && (bool)!oRopnKsh.EoF)
				{
					oRopnKsh.Skip(1);
				}
				return false;
			}

			lReturn = false;
			nDn = (__Float)0;
			nRefund = (__Float)0;
			nEn = (__Float)0;

			// Any key other than "1" uses the PAC limit and the PAC maximum.
			nLimit = !__Usual.__InexactEquals(cKey, "1") ? nPACAggr : nIndAggr;
			nIndividualMax = !__Usual.__InexactEquals(cKey, "1") ? nPacMax : nIndMax;

			// Forced calls position the table themselves, keyed by the file number as a
			// seven-character Str2 string.
			if (__Usual.__InexactEquals(lHSelect, true))
			{
				oRopnKsh.Seek(RT.Str2((__Float)nClient, 7), false, false);
			}
			while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._oano), nClient) && (bool)!oRopnKsh.EoF)
			{
				lSearch = false;
				// Only records for the current branch, in the election (lPeriod) or the inclusive
				// date range, start out counted with their full amount. The type tests below may
				// reverse that.
				if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					if ((lPeriod && __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._opgyr), cPGYR)) || (!lPeriod && (__Date)oRopnKsh.FIELDGET(FormFieldSymbols._odate) >= dDate1 && (__Date)oRopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2))
					{
						lSearch = true;
						fCk = (__Float)oRopnKsh.FIELDGET(FormFieldSymbols._oamt);
						if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._ochild), "P") && __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._ochtype), "RA"))		// If a Refund Attribution transaction
						{
							nRecno = (uint)oRopnKsh.RecNo;
							// The linked record is found in TRANS order by the seven-character
							// transaction number plus X. Its amount moves from the counted total
							// into nEn, for example a 500 record with a linked 200 adds 300 to the
							// counted total and 200 to nEn.
							cTrans = RT.Str2((__Float)oRopnKsh.FIELDGET(FormFieldSymbols._otrans), 7) + "X";
							oRopnKsh.SetOrder("TRANS");
							if ((bool)oRopnKsh.Seek(cTrans, false, false))
							{
								nEn = (__Float)((__Usual)nEn + oRopnKsh.FIELDGET(FormFieldSymbols._oamt));
								fCk = (__Float)((__Usual)fCk - oRopnKsh.FIELDGET(FormFieldSymbols._oamt));
							}
							oRopnKsh.SetOrder("FILE");		// Restore proper index
							oRopnKsh.GoTo(nRecno);
						}
						else if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._otype), "M "))
						{
							// For type M only CT records count, or TI records in category 12 when
							// GLOcCMTETYPE occurs in FUMG. Any other M record is excluded.
							if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._ochtype), "CT"))
							{
								lSearch = true;
							}
							else if (Core.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") && __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._ocat), "12 ") && __Usual.__InexactEquals(oRopnKsh.FIELDGET(FormFieldSymbols._ochtype), "TI"))
							{
								lSearch = true;
							}
							else
							{
								lSearch = false;
							}
						}
						else if (Core.Instr((string)oRopnKsh.FIELDGET(FormFieldSymbols._otype), "PL/EA/CT"))
						{
							// A type found within the string PL/EA/CT is excluded; every other
							// type keeps its amount.
							lSearch = false;
						}
					}
				}

				if (lSearch)   // That is, the item is one to be counted toward the aggregate / max
				{
					nDn = nDn + fCk;
				}

				oRopnKsh.Skip(1);
				// The progress bar is sized for the main scan, so forced calls do not advance it.
				if (__Usual.__InexactEquals(lHSelect, false))
				{
					oPrintBar.Advance(1);
				}
			}

			// Refunds are looked up only for donors already over the limit, or forced. For
			// example, with limit 2800, counted 3000 and refunds 300, the net 2700 fails the next
			// test and no row is added. A total equal to the limit fails this strict test.
			if (nDn > nLimit || __Usual.__InexactEquals(lHSelect, true))
			{
				if (!RT.Empty(cRefund))
				{
					if ((bool)oEopnKsh.Seek(RT.Str2((__Float)nClient, 7), false, false))
					{
						while (__Usual.__InexactEquals(nClient, oEopnKsh.FIELDGET(FormFieldSymbols._oano)) && (bool)!oEopnKsh.EoF)
						{
							// Refund records are those whose code occurs within cRefund and whose
							// type is not OT, under the same branch and period rules.
							if (Core.Instr((string)oEopnKsh.FIELDGET(FormFieldSymbols._ocode), cRefund))
							{
								if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormFieldSymbols._otype), "OT") && __Usual.__InexactEquals(oEopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
								{
									if ((lPeriod && __Usual.__InexactEquals(oEopnKsh.FIELDGET(FormFieldSymbols._opgyr), cPGYR)) || (!lPeriod && (__Date)oEopnKsh.FIELDGET(FormFieldSymbols._odate) >= dDate1 && (__Date)oEopnKsh.FIELDGET(FormFieldSymbols._odate) <= dDate2))
									{
										nRefund = (__Float)((__Usual)nRefund + oEopnKsh.FIELDGET(FormFieldSymbols._oamt));
									}
								}
							}
							oEopnKsh.Skip(1);
						}
					}
				}

				if (nDn - nRefund >= nLimit || __Usual.__InexactEquals(lHSelect, true))
				{
					if (__Usual.__InexactEquals(lHSelect, false))
					{
						// Only main-scan rows get a new sequence. Forced household rows reuse the
						// current one and so join the group of the donor added just before them.
						ReportSequence = ReportSequence + 1;
					}

					lReturn = true;
					cName = ZipCodes.Functions.XClientName((uint)nClient, oMaster, 5);

					// Index 7 is max minus counted, refunds and reattributed, for example 2800 -
					// 3500 - 200 - 100 = -1000. The sequence is left-padded with zeros, so 42
					// becomes 00042.
					RT.AAdd(aReport, new __Array(new __Usual[] { cKey, nClient, cName, nIndividualMax, nDn, nRefund, nEn, nIndividualMax - nDn - nRefund - nEn, false, RT.PadL(Core.LTrim(RT.Str2((__Float)ReportSequence, 5)), 5, "0") }));
					oFxCounted.Buffer = RT.Str2((__Float)(++nCounter), 7);
				}
			}

			return lReturn;
		}
		finally
		{
			// Copies the defaulted cHouseHold back into the caller's argument array.
			if (nArgs >= 4)
			{
				x[3] = cHouseHold;
			}
		}
	}

	/// <summary>
	/// Passes all arguments unchanged to the MaxLimitPrint constructor.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public MaxOutPrint(params __Usual[] x) : base(x)
	{
	}
}
