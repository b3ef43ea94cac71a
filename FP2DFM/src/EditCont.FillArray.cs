/*
 * Loads one client's postings from oIvRopnKsh into the server passed as the first argument,
 * copying each O-prefixed field into its B-prefixed counterpart and adding a matching row to
 * aGridArr. For records of the current branch it also adds up cash totals: overall, this year,
 * earlier years, and per PGYR in PgyrArray, which FindPgyr searches. After the scan it fills the
 * back-reference control, runs CheckRefunds and writes the formatted totals to the display
 * buffers. The window cannot be closed from the start of loading until CanCloseWindow at the end.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class EditCont : EditHistory
{
	public virtual __Usual FillArray(params __Usual[] x)
	{
		// With no arguments, or a null argument array, the target is NIL, and every Send below
		// goes to NIL.
		__Usual oAServer = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
		__Array aDItems = null;
		uint nPos;
		string ctemPGYR;                // Contains the PGYR from browsed record
		uint nERow;                     // New array #
		__Float nTemp;
		__Float nRowAmount;

		ctemPGYR = "";
		nERow = 0;

		// Misc variables
		nSubtot = 0;
		nTotal = 0;
		ytdTotal = 0;
		Pg1Total = 0;
		nPastTot = 0;
		nRAmount = 0;
		nRefunds = 0;

		// Paired with CanCloseWindow just before the return, so the window stays open while rows
		// and totals are only partly built.
		CannotCloseWindow();

		// Initiate global arrays
		aGridArr = new __Array(new __Usual[0]);     // Contains existing G/L Postings (PC.G/L, accrual etc), else will be filled
		aDelArr = new __Array(new __Usual[0]);      // Includes eliminated gridcolumns
		PgyrArray = new __Array(new __Usual[0]);    // Array to see totals according to PGYR existing
		aLogArr = new __Array(new __Usual[0]);      // Array to store log files for check on Revision or Letter
		aLogNew = new __Array(new __Usual[0]);
		aLogDel = new __Array(new __Usual[0]);

		FxHelpText.Buffer = "One moment ... Loading";

		// The orders are set before the Seek, so the search on cClient runs against the FILE
		// order.
		oIvComKsh.SetOrder("CODE");
		oIvRopnKsh.SetOrder("FILE");

		// Include records with same engagement number [ note use of nClientNo to overcome rebrow issues ]
		if ((bool)oIvRopnKsh.Seek(cClient, false, false))
		{
			// The scan stops at the first record whose OANO differs from nClientNo, or at end of
			// file, so it depends on the FILE order keeping a client's records together.
			while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(new __Symbol("OANO")), nClientNo) && !(bool)oIvRopnKsh.EoF)
			{
				// Records from other branches are copied only when lAllCmtes is set, and they add
				// nothing to the totals, which are summed only inside the branch test further
				// down.
				if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(new __Symbol("FBRANCH")), ZipCodes.Functions.GLOnBRANCHNO) || lAllCmtes)
				{
					Send(oAServer, "Append");
					Send(oAServer, "FIELDPUT", new __Symbol("BCODE"), oIvRopnKsh.FIELDGET(new __Symbol("OCODE")));
					Send(oAServer, "FIELDPUT", new __Symbol("BDESC"), oIvRopnKsh.FIELDGET(new __Symbol("ODESC")));
					Send(oAServer, "FIELDPUT", new __Symbol("BDATE"), oIvRopnKsh.FIELDGET(new __Symbol("ODATE")));
					Send(oAServer, "FIELDPUT", new __Symbol("BAMT"), oIvRopnKsh.FIELDGET(new __Symbol("OAMT")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCCI"), ZipCodes.Functions.XSayCCI((string)oIvRopnKsh.FIELDGET(new __Symbol("OCCI")), false, 8));
					Send(oAServer, "FIELDPUT", new __Symbol("BTYPE"), oIvRopnKsh.FIELDGET(new __Symbol("OTYPE")));
					Send(oAServer, "FIELDPUT", new __Symbol("BLTR"), oIvRopnKsh.FIELDGET(new __Symbol("OLTR")));
					// A blank letter code gets "*" when the record has a mail value.
					if (Empty(Send(oAServer, "FIELDGET", new __Symbol("BLTR"))) && !Empty(oIvRopnKsh.FIELDGET(new __Symbol("OMAIL"))))
					{
						Send(oAServer, "FIELDPUT", new __Symbol("BLTR"), "*");
					}
					Send(oAServer, "FIELDPUT", new __Symbol("BMAIL"), oIvRopnKsh.FIELDGET(new __Symbol("OMAIL")));
					// BRECN keeps the source record number, so each appended row can be tied back
					// to its oIvRopnKsh record.
					Send(oAServer, "FIELDPUT", new __Symbol("BRECN"), oIvRopnKsh.RecNo);
					Send(oAServer, "FIELDPUT", new __Symbol("BCHANGED"), Space(1));
					Send(oAServer, "FIELDPUT", new __Symbol("BDR"), oIvRopnKsh.FIELDGET(new __Symbol("ODR")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCR"), oIvRopnKsh.FIELDGET(new __Symbol("OCR")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCAT"), oIvRopnKsh.FIELDGET(new __Symbol("OCAT")));
					Send(oAServer, "FIELDPUT", new __Symbol("BPGYR"), oIvRopnKsh.FIELDGET(new __Symbol("OPGYR")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCOMMNT"), oIvRopnKsh.FIELDGET(new __Symbol("OCOMMNT")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCRD"), oIvRopnKsh.FIELDGET(new __Symbol("OCRD")));
					Send(oAServer, "FIELDPUT", new __Symbol("BLCODE"), oIvRopnKsh.FIELDGET(new __Symbol("OLCODE")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCHECK"), oIvRopnKsh.FIELDGET(new __Symbol("OCHECK")));
					Send(oAServer, "FIELDPUT", new __Symbol("BBATCH"), oIvRopnKsh.FIELDGET(new __Symbol("OBATCH")));
					Send(oAServer, "FIELDPUT", new __Symbol("BTRANS"), oIvRopnKsh.FIELDGET(new __Symbol("OTRANS")));
					Send(oAServer, "FIELDPUT", new __Symbol("BPLG"), oIvRopnKsh.FIELDGET(new __Symbol("OPLG")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCHILD"), oIvRopnKsh.FIELDGET(new __Symbol("OCHILD")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCHTYPE"), oIvRopnKsh.FIELDGET(new __Symbol("OCHTYPE")));
					Send(oAServer, "FIELDPUT", new __Symbol("BBACKREF"), oIvRopnKsh.FIELDGET(new __Symbol("OBACKREF")));
					Send(oAServer, "FIELDPUT", new __Symbol("BCHILD"), oIvRopnKsh.FIELDGET(new __Symbol("OCHILD")));
					Send(oAServer, "FIELDPUT", new __Symbol("BBRANCH"), oIvRopnKsh.FIELDGET(new __Symbol("FBRANCH")));
					// Contains array
					AAdd(aGridArr, new __Array(new __Usual[0]));
					// nERow counts appended rows, so aGridArr[nERow - 1] is the entry just added.
					// For example, the third copied record gives nERow = 3 and index 2. Each entry
					// holds the FillMemArray result followed by a 0 flag.
					nERow++;
					AAdd((__Array)aGridArr[(int)nERow - 1], FillMemArray());
					// Logical array to store what fields disappear from SLE
					AAdd((__Array)aGridArr[(int)nERow - 1], 0);

					// Cash Total for all transactions
					if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(new __Symbol("FBRANCH")), ZipCodes.Functions.GLOnBRANCHNO))
					{
						nTemp = ZipCodes.Functions.XCashTot(oIvRopnKsh, false);
						nSubtot = nSubtot + nTemp;
						// ODATE's year decides the bucket, so nSubtot always equals ytdTotal plus
						// nPastTot. A record dated last year adds to nPastTot only.
						if (Year((__Date)oIvRopnKsh.FIELDGET(new __Symbol("ODATE"))) == Year(Today()))
						{
							ytdTotal = ytdTotal + nTemp;
						}
						else
						{
							nPastTot = nPastTot + nTemp;
						}

						nRowAmount = nTemp;
						if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(new __Symbol("OCHILD")), "P") && __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(new __Symbol("OCHTYPE")), "RA") && !Empty(aDItems))
						{
							nRowAmount = (__Float)((__Usual)nRowAmount - aDItems[0, 5]);
						}

						ctemPGYR = (string)oIvRopnKsh.FIELDGET(new __Symbol("OPGYR"));
						// The inexact lookup either adds a new {PGYR, amount} pair or adds to the
						// second element of the match. Two rows with PGYR "A" and amounts 10 and 5
						// end up as {"A", 15}.
						nPos = FindPgyr(ctemPGYR, false);
						if (nPos == 0)
						{
							AAdd(PgyrArray, new __Array(new __Usual[] { ctemPGYR, nRowAmount }));
						}
						else
						{
							PgyrArray[(int)nPos - 1, 1] = PgyrArray[(int)nPos - 1, 1] + nRowAmount;
						}
						// Log?
						if (!Empty(oIvRopnKsh.FIELDGET(new __Symbol("OPLG"))))
						{
							AAdd(aLogArr, oIvRopnKsh.FIELDGET(new __Symbol("OPLG")));
						}
					}
				}
				// Skip runs for every record, including those of other branches, so the loop
				// always moves forward.
				oIvRopnKsh.Skip(1);
			}
		}

		// If the back-reference control's own fill reports false, the control is disabled.
		if (!(bool)oDCBackRefSLE.FillArray("C", nClientNo, oIvLogHis, oIvRopnKsh, oIvEopnKsh))
		{
			oDCBackRefSLE.Disable();
		}

		CheckRefunds(PgyrArray);      // Should check for refunds and add it here (single or multiple)

		// Display
		FxHelpText.Buffer = Space(0);
		oDCFxSubtot.Buffer = ZipCodes.Functions.NtoC(nSubtot, 11, 2);
		oDCFxRefunds.Buffer = ZipCodes.Functions.NtoC(nRefunds, 11, 2);
		// The total is the subtotal less refunds. A subtotal of 500 with 50 in refunds shows 450.
		nTotal = nSubtot - nRefunds;
		oDCFxTotal.Buffer = ZipCodes.Functions.NtoC(nTotal, 11, 2);
		YtdControl.Buffer = ZipCodes.Functions.NtoC(ytdTotal, 11, 2);
		oDCFxPast.Buffer = ZipCodes.Functions.NtoC(nPastTot, 11, 2);

		// Find default PGYR balance
		ctemPGYR = cDefPGYR;
		// The default PGYR needs an exact match. If there is none, the current-balance buffer
		// keeps its earlier contents.
		nPos = FindPgyr(ctemPGYR, true);
		if (nPos != 0)
		{
			oDCFxCurrent.Buffer = ZipCodes.Functions.NtoC((__Float)PgyrArray[(int)nPos - 1, 1], 12, 2);
		}

		// Finally allow closing
		CanCloseWindow();

		return __Usual._NIL;
	}

	// 1-based position of the PGYR entry with the given key, 0 if none
	private uint FindPgyr(string pgyrKey, bool exact)
	{
		// A linear scan that returns a 1-based position, so 0 can mean not found. With exact false
		// it uses the runtime's inexact comparison instead of ==.
		int count = (int)ALen(PgyrArray);
		for (int i = 0; i < count; i++)
		{
			__Usual key = ((__Array)PgyrArray[i])[0];
			if (exact ? key == (__Usual)pgyrKey : __Usual.__InexactEquals(key, pgyrKey))
			{
				return (uint)(i + 1);
			}
		}
		return 0;
	}
}
