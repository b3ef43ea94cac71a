/*
 * Prints a report of possible duplicate people in the master file. The master is read in its DUP
 * order between two last names, and each record is paired with the one after it. A pair is printed
 * when at least one client number reaches the threshold, the upper-cased last names match and
 * Possible finds nothing that tells the two apart. InitFiles and Initvalues must run before
 * PrinterExpose, because every other method reads the files and options they store. When an end
 * date is given, Possible can also require activity within dDate1..dDate2, found by CheckActivity
 * across four entry files, and a combined year-to-date receipt total from CheckYTD. AddTitle and
 * AddFilter build the title and filter from the area choices, and PrnRest adds each record's
 * history when full detail is asked for.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// Writes straight to members inherited from XPrintBase (nLineNo, nMaxLin, nBegCol, nEndCol,
/// cTitle, lAbortPrint) and prints through its FcSay, FnSay and AddLine calls.
/// </summary>
public class DupCheckPrint : XPrintBase
{
	private XProgressBar oPrintBar;
	private XFixedText oFxHelp;
	/// <summary>
	/// The master file of people. PrinterExpose moves its record pointer, and Possible and PrnRest
	/// read whichever record it is on when they are called.
	/// </summary>
	private XUseFile oMaster;
	private XUseFile oMasSup;
	/// <summary>
	/// Looked up by client number in PrnRest for a second address line.
	/// </summary>
	private XUseFile oMastr2;
	/// <summary>
	/// Passed to XSayDesc to turn list codes into descriptions.
	/// </summary>
	private XUseFile oComKsh;
	/// <summary>
	/// Receipt entries. CheckActivity, CheckYTD and PrnRest each move its pointer and build seek
	/// keys that start with the 7-wide client number.
	/// </summary>
	private XUseFile oRopnKsh;
	/// <summary>
	/// PrnRest prints the G, V and W files as Lists, Contact Entries and Worker Entries, and
	/// CheckActivity searches them the same way as receipts.
	/// </summary>
	private XUseFile oGopnKsh;
	private XUseFile oVopnKsh;
	private XUseFile oWopnKsh;
	private XUseFile oEopnKsh;
	/// <summary>
	/// A pair is only considered when at least one of its two client numbers is at or above this
	/// value, so 0 lets every pair through.
	/// </summary>
	private uint nThreshold;
	/// <summary>
	/// The last-name range of the scan. cLast1 is where the seek starts (empty means the top), and
	/// cLast2 is the upper bound, which PrinterExpose takes from the last record when it is empty.
	/// </summary>
	private string cLast1 = "";
	private string cLast2 = "";
	/// <summary>
	/// The activity window. An empty dDate2 turns off the activity and YTD tests altogether.
	/// </summary>
	private __Date dDate1;
	private __Date dDate2;
	/// <summary>
	/// The minimum combined receipt total for the year of dDate2; a value of 0 or less skips this
	/// check.
	/// </summary>
	private __Float nYTD;
	/// <summary>
	/// When set, CheckActivity needs activity from both clients rather than from either one.
	/// </summary>
	private bool lSelectBoth;
	/// <summary>
	/// When set, Possible demands that both ZIPs be 10 characters long and equal.
	/// </summary>
	private bool lZip4;
	/// <summary>
	/// Widens the page and adds an email column at position 120.
	/// </summary>
	private bool lShowEmail;
	/// <summary>
	/// Prints PrnRest detail under each record of a printed pair.
	/// </summary>
	private bool lShowAll;
	/// <summary>
	/// Area choices. Each non-empty one adds a part to the title and a condition to the filter.
	/// </summary>
	private string cState = "";
	private string cCounty = "";
	private ushort nCong;
	private ushort nSenate;
	private ushort nHouse;
	/// <summary>
	/// Screen counters updated during the scan: oFxChecked shows pairs examined and oFxDups shows
	/// pairs printed.
	/// </summary>
	private XFixedText oFxChecked;
	private XFixedText oFxDups;
	/// <summary>
	/// The filter expression built by AddFilter; Initvalues empties it.
	/// </summary>
	private string cFilter = "";

	/// <summary>
	/// These are static, so every instance shares them. CheckActivity leaves one flag per client,
	/// set to 1 when activity was found, along with the padded keys it used.
	/// </summary>
	internal static byte ActivityFlag1;
	internal static byte ActivityFlag2;
	internal static string PaddedClientKey1 = "";
	internal static string PaddedClientKey2 = "";
	/// <summary>
	/// CheckYTD's running total and keys, left as they were at the end of its last call.
	/// </summary>
	internal static __Float YtdAmount;
	internal static string YtdClientKey1 = "";
	internal static string YtdClientKey2 = "";

	public DupCheckPrint(params __Usual[] args) : base(args)
	{
	}

	/// <summary>
	/// Returns NIL when the array is null or shorter than index+1, so callers may pass fewer
	/// arguments than are read.
	/// </summary>
	private static __Usual Param(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	/// <summary>
	/// Appends a condition, joining it with .AND. after the first. For example, FSTATE="X" followed
	/// by FCONG=5 gives FSTATE="X" .AND. FCONG=5. The result is passed to SetFilter, so each piece
	/// must be a valid filter expression.
	/// </summary>
	public virtual __Usual AddFilter(params __Usual[] args)
	{
		__Usual cTemFilter = Param(args, 0);
		if (!RT.Empty(cFilter))
		{
			cFilter += " .AND. ";
		}
		cFilter = (string)((__Usual)cFilter + cTemFilter);

		return __Usual._NIL;
	}

	/// <summary>
	/// The first call opens a parenthesis with " (" and later calls are joined with ", ";
	/// PrinterExpose adds the closing ")". For example, two calls give "Potential Duplicates in
	/// System (Congressional District 5, House District 12)".
	/// </summary>
	public virtual __Usual AddTitle(params __Usual[] args)
	{
		__Usual cTemTitle = Param(args, 0);
		if (!Core.Instr("(", cTitle))
		{
			cTitle += " (";
		}
		else
		{
			cTitle += ", ";
		}
		cTitle = (string)((__Usual)cTitle + cTemTitle);
		return __Usual._NIL;
	}

	/// <summary>
	/// Returns true when the two clients have entries dated up to dDate2 in the receipt, G, V or W
	/// files. Each file is scanned for client 1 and then client 2. Without lSelectBoth, the first
	/// qualifying entry for either client ends the search. With it, the search continues until
	/// ActivityFlag1 and ActivityFlag2 are both 1.
	/// </summary>
	public virtual __Usual CheckActivity(params __Usual[] args)
	{
		__Usual nClient1 = Param(args, 0);
		__Usual nClient2 = Param(args, 1);

		// The flags are static and shared, so they are reset on every call.
		ActivityFlag1 = 0;
		ActivityFlag2 = 0;
		PaddedClientKey1 = RT.Str2((__Float)nClient1, 7);		// Fund-Raiser's client number
		PaddedClientKey2 = RT.Str2((__Float)nClient2, 7);		// Possible duplicate's client number

		// Check client 1 activity

		oRopnKsh.Seek(PaddedClientKey1 + RT.DToS(dDate1), true, false);		// That is , go after all that client's receipts , closest to the date of the FIRST member of interest in filter.

		// The seek key is the padded client number followed by dDate1 as YYYYMMDD, so the scan
		// starts at that client's entries from around dDate1 onward. It stops at the first entry
		// of another client or at end of file.
		while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FieldSymbols._oano), nClient1) && !(bool)oRopnKsh.EoF)
		{
			if ((__Date)oRopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2)	// If the receipt's date was later than dDate2 , crime would have to be committed for the pledge to count.
			{
				// With lSelectBoth the loop keeps walking the rest of client 1's entries, because
				// only the flag matters until client 2 is checked.
				ActivityFlag1 = 1;
				if (!lSelectBoth)
				{
					return true;
				}
			}
			oRopnKsh.Skip(1);
		}

		// The same scan for client 2. From here on, each match also returns as soon as both flags
		// are set.
		oRopnKsh.Seek(PaddedClientKey2 + RT.DToS(dDate1), true, false);

		while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FieldSymbols._oano), nClient2) && !(bool)oRopnKsh.EoF)
		{
			if ((__Date)oRopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2)	// If the receipt's date was later than dDate2 , crime would have to be committed for the pledge to count.
			{
				ActivityFlag2 = 1;
				// A flag sum of 2 means both clients showed activity. For example, with
				// lSelectBoth set, client 1 found in receipts and client 2 found only in worker
				// entries returns true during the last scan.
				if (!lSelectBoth || ActivityFlag1 + ActivityFlag2 == 2)
				{
					return true;
				}
			}
			oRopnKsh.Skip(1);
		}

		// The G, V and W files repeat the pair of scans. A flag set by an earlier file still
		// counts, so the two clients' activity may come from different files.
		oGopnKsh.Seek(PaddedClientKey1 + RT.DToS(dDate1), true, false);
		while (__Usual.__InexactEquals(oGopnKsh.FIELDGET(FieldSymbols._oano), nClient1) && !(bool)oGopnKsh.EoF)
		{
			if ((__Date)oGopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2)	// If the receipt's date was later than dDate2 , crime would have to be committed for the pledge to count.
			{
				ActivityFlag1 = 1;
				if (!lSelectBoth || ActivityFlag1 + ActivityFlag2 == 2)
				{
					return true;
				}
			}
			oGopnKsh.Skip(1);
		}

		oGopnKsh.Seek(PaddedClientKey2 + RT.DToS(dDate1), true, false);
		while (__Usual.__InexactEquals(oGopnKsh.FIELDGET(FieldSymbols._oano), nClient2) && !(bool)oGopnKsh.EoF)
		{
			if ((__Date)oGopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2)	// If the receipt's date was later than dDate2 , crime would have to be committed for the pledge to count.
			{
				ActivityFlag2 = 1;
				if (!lSelectBoth || ActivityFlag1 + ActivityFlag2 == 2)
				{
					return true;
				}
			}
			oGopnKsh.Skip(1);
		}

		oVopnKsh.Seek(PaddedClientKey1 + RT.DToS(dDate1), true, false);
		while (__Usual.__InexactEquals(oVopnKsh.FIELDGET(FieldSymbols._oano), nClient1) && !(bool)oVopnKsh.EoF)
		{
			if ((__Date)oVopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2)	// If the receipt's date was later than dDate2 , crime would have to be committed for the pledge to count.
			{
				ActivityFlag1 = 1;
				if (!lSelectBoth || ActivityFlag1 + ActivityFlag2 == 2)
				{
					return true;
				}
			}
			oVopnKsh.Skip(1);
		}

		oVopnKsh.Seek(PaddedClientKey2 + RT.DToS(dDate1), true, false);
		while (__Usual.__InexactEquals(oVopnKsh.FIELDGET(FieldSymbols._oano), nClient2) && !(bool)oVopnKsh.EoF)
		{
			if ((__Date)oVopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2)	// If the receipt's date was later than dDate2 , crime would have to be committed for the pledge to count.
			{
				ActivityFlag2 = 1;
				if (!lSelectBoth || ActivityFlag1 + ActivityFlag2 == 2)
				{
					return true;
				}
			}
			oVopnKsh.Skip(1);
		}

		oWopnKsh.Seek(PaddedClientKey1 + RT.DToS(dDate1), true, false);
		while (__Usual.__InexactEquals(oWopnKsh.FIELDGET(FieldSymbols._oano), nClient1) && !(bool)oWopnKsh.EoF)
		{
			if ((__Date)oWopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2)	// If the receipt's date was later than dDate2 , crime would have to be committed for the pledge to count.
			{
				ActivityFlag1 = 1;
				if (!lSelectBoth || ActivityFlag1 + ActivityFlag2 == 2)
				{
					return true;
				}
			}
			oWopnKsh.Skip(1);
		}

		oWopnKsh.Seek(PaddedClientKey2 + RT.DToS(dDate1), true, false);
		while (__Usual.__InexactEquals(oWopnKsh.FIELDGET(FieldSymbols._oano), nClient2) && !(bool)oWopnKsh.EoF)
		{
			if ((__Date)oWopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2)	// If the receipt's date was later than dDate2 , crime would have to be committed for the pledge to count.
			{
				ActivityFlag2 = 1;
				if (!lSelectBoth || ActivityFlag1 + ActivityFlag2 == 2)
				{
					return true;
				}
			}
			oWopnKsh.Skip(1);
		}

		// Reached when no activity was found at all, or, with lSelectBoth, when only one client
		// had any.
		return false;
	}

	/// <summary>
	/// Adds up both clients' receipt amounts from 1 January of dDate2's year through dDate2 and
	/// returns the combined total, which is also left in YtdAmount.
	/// </summary>
	public virtual __Usual CheckYTD(params __Usual[] args)
	{
		__Usual nClient1 = Param(args, 0);
		__Usual nClient2 = Param(args, 1);

		YtdClientKey1 = RT.Str2((__Float)nClient1, 7);
		YtdClientKey2 = RT.Str2((__Float)nClient2, 7);
		YtdAmount = (__Float)0;

		// The key is the client number, a 4-digit year and "0101", so the scan starts at the
		// client's first receipt of that year.
		oRopnKsh.Seek(YtdClientKey1 + RT.Str2((__Float)RT.Year(dDate2), 4) + "0101", true, false);			// Start at beginning of YEAR OF dDATE2 , at the nClient one receipt file.

		// The loop ends at the first entry dated after dDate2, the first entry of another client,
		// or end of file. This relies on entries being in date order within each client.
		while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FieldSymbols._oano), nClient1) && (__Date)oRopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2 && !(bool)oRopnKsh.EoF)
		{
			YtdAmount = (__Float)((__Usual)YtdAmount + oRopnKsh.FIELDGET(FieldSymbols._oamt));
			oRopnKsh.Skip(1);
		}

		// Client 2's receipts add to the same total, so nYTD is compared against the pair's sum
		// rather than against each client alone.
		oRopnKsh.Seek(YtdClientKey2 + RT.Str2((__Float)RT.Year(dDate2), 4) + "0101", true, false);

		while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FieldSymbols._oano), nClient2) && (__Date)oRopnKsh.FIELDGET(FieldSymbols._odate) <= dDate2 && !(bool)oRopnKsh.EoF)
		{
			YtdAmount = (__Float)((__Usual)YtdAmount + oRopnKsh.FIELDGET(FieldSymbols._oamt));
			oRopnKsh.Skip(1);
		}

		return YtdAmount;
	}

	/// <summary>
	/// Stores the nine file handles in argument order, positions 0 through 8, into the fields
	/// declared in that same order.
	/// </summary>
	public virtual __Usual InitFiles(params __Usual[] args)
	{
		oMaster = (XUseFile)__Usual.ToObject(Param(args, 0));
		oMasSup = (XUseFile)__Usual.ToObject(Param(args, 1));
		oMastr2 = (XUseFile)__Usual.ToObject(Param(args, 2));
		oComKsh = (XUseFile)__Usual.ToObject(Param(args, 3));
		oRopnKsh = (XUseFile)__Usual.ToObject(Param(args, 4));
		oGopnKsh = (XUseFile)__Usual.ToObject(Param(args, 5));
		oVopnKsh = (XUseFile)__Usual.ToObject(Param(args, 6));
		oWopnKsh = (XUseFile)__Usual.ToObject(Param(args, 7));
		oEopnKsh = (XUseFile)__Usual.ToObject(Param(args, 8));

		return __Usual._NIL;
	}

	/// <summary>
	/// Reads the report options by position, 0 to 18. Position 17 goes to oFxHelp and position 18
	/// to oPrintBar.
	/// </summary>
	public virtual __Usual Initvalues(params __Usual[] args)
	{
		nThreshold = (uint)Param(args, 0);
		cLast1 = (string)Param(args, 1);
		cLast2 = (string)Param(args, 2);
		lShowEmail = (bool)Param(args, 3);
		lShowAll = (bool)Param(args, 4);
		cState = (string)Param(args, 5);
		cCounty = (string)Param(args, 6);
		nCong = (ushort)Param(args, 7);
		nSenate = (ushort)Param(args, 8);
		nHouse = (ushort)Param(args, 9);
		dDate1 = (__Date)Param(args, 10);
		dDate2 = (__Date)Param(args, 11);
		nYTD = (__Float)Param(args, 12);
		lSelectBoth = (bool)Param(args, 13);
		lZip4 = (bool)Param(args, 14);
		oFxChecked = (XFixedText)__Usual.ToObject(Param(args, 15));
		oFxDups = (XFixedText)__Usual.ToObject(Param(args, 16));
		oPrintBar = (XProgressBar)__Usual.ToObject(Param(args, 18));
		oFxHelp = (XFixedText)__Usual.ToObject(Param(args, 17));
		cFilter = Core.Space(0);		// Clear any unused expressions

		return __Usual._NIL;
	}

	public virtual __Usual PageBottCheck(params __Usual[] args)
	{
		if (nLineNo > base.nMaxLin - 3)
		{
			PageHeader();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Runs the base header, then writes two caption lines. GLOnPROFILE 6 switches the captions to
	/// PID, Last 4 and DOB and drops the donor legend; any other profile shows File #, Voter ID and
	/// Update.
	/// </summary>
	public override __Usual PageHeader(params __Usual[] args)
	{
		base.PageHeader();

		if (ZipCodes.Functions.GLOnPROFILE != 6)
		{
			FcSay(nLineNo, nBegCol, "* = Donor", __Usual._NIL, 1, false, false, 32);
		}

		FcSay(nLineNo, nEndCol, "Last", __Usual._NIL, 2, true, false, 32);
		AddLine(1);

		FcSay(nLineNo, nBegCol, ZipCodes.Functions.GLOnPROFILE != 6 ? "File #" : "PID", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 13, "Prefix", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 25, "First, Middle", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 42, "Last Name", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 55, ZipCodes.Functions.GLOnPROFILE != 6 ? "Voter ID" : "Last 4", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 67, "Address", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 93, "City", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 109, "Zip", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, nEndCol, ZipCodes.Functions.GLOnPROFILE != 6 ? "Update" : "DOB", __Usual._NIL, 2, true, false, 32);
		AddLine(1);
		return __Usual._NIL;
	}

	/// <summary>
	/// Decides whether the record oMaster is on now and the record described by the arguments could
	/// be the same person. Each test that finds a clear difference returns false. A pair that
	/// passes every test returns true, including the activity tests when lActivity is true. An
	/// empty DOB or SSN on either side lets that test pass.
	/// </summary>
	public virtual __Usual Possible(params __Usual[] args)
	{
		__Usual cFirst = Param(args, 0);
		__Usual cMiddle = Param(args, 1);
		__Usual cLast = Param(args, 2);
		__Usual cAddress = Param(args, 3);
		__Usual cCity = Param(args, 4);
		__Usual cZip = Param(args, 5);
		__Usual cDOB = Param(args, 6);
		__Usual cSex = Param(args, 7);
		__Usual cSSN = Param(args, 8);
		__Usual nClient1 = Param(args, 9);
		__Usual lActivity = Param(args, 10);

		string cMasInit = "";
		string cCurInit = "";
		string cMasMI = "";
		string cCurMI = "";
		string cAlph = "";
		uint nFound;
		ushort nRound;
		__Array aSession = new __Array();

		// Under lZip4 the pair fails unless both ZIPs are 10 characters long and equal.
		if (lZip4 && (!(Core.SLen((string)oMaster.FIELDGET(FieldSymbols._fzip)) == 10 && Core.SLen((string)cZip) == 10) || !__Usual.__InexactEquals(oMaster.FIELDGET(FieldSymbols._fzip), cZip)))
		{
			return false;		// Both need ZIP+4 and they must be equal
		}

		// The two sex codes plus "*" are searched for in "FM*MF*", so F against M, or M against F,
		// rejects the pair.
		if (Core.Instr((string)(oMaster.FIELDGET(FieldSymbols._fsex) + cSex + "*"), "FM*MF*"))		// Gender not consistent
		{
			return false;
		}

		if (!RT.Empty(oMaster.FIELDGET(FieldSymbols._fdob)) && !RT.Empty(cDOB) && __Usual.__InexactNotEquals(oMaster.FIELDGET(FieldSymbols._fdob), cDOB))
		{
			return false;
		}

		// A differing SSN is ignored when GLOlDISREGARD is set.
		if (!RT.Empty(oMaster.FIELDGET(FieldSymbols._fssn)) && !RT.Empty(cSSN) && __Usual.__InexactNotEquals(oMaster.FIELDGET(FieldSymbols._fssn), cSSN) && !ZipCodes.Functions.GLOlDISREGARD)
		{
			return false;
		}

		// Only the first letter of the first and middle names is compared, upper-cased.
		cMasInit = Core.Upper(Core.SubStr3((string)oMaster.FIELDGET(FieldSymbols._ffirst), 1, 1));		// Get first letter
		cCurInit = Core.Upper(Core.SubStr3((string)cFirst, 1, 1));
		cMasMI = Core.Upper(Core.SubStr3((string)oMaster.FIELDGET(FieldSymbols._fmiddle), 1, 1));
		cCurMI = Core.Upper(Core.SubStr3((string)cMiddle, 1, 1));

		// Rejects when both the first and the middle initials differ. For example, J. A. against
		// J. B. passes here, while K. B. against J. A. fails.
		if (cMasInit != cCurInit && cMasMI != cCurMI && !RT.Empty(cMasInit + cCurInit + cMasMI + cCurMI))		// Hmmmm...that message from spousal units: "If it don't start or finish the same , fuhgeddabouditt!"
		{
			return false;
		}

		// For example, John against Kevin with no middle names fails, while John against Jim
		// passes on to the city test.
		if (RT.Empty(cMasMI + cCurMI) && cMasInit != cCurInit)		// If no middle intitals , first initial must equal currect
		{
			return false;
		}

		// A changed city is allowed only when the first three ZIP characters still match.
		if (Core.Upper((string)oMaster.FIELDGET(FieldSymbols._fcity)) != Core.Upper((string)cCity) && RT.SubStr(oMaster.FIELDGET(FieldSymbols._fzip), 1, 3) != RT.SubStr(cZip, 1, 3))		// City may have been changed , could be a marriage or something.
		{
			return false;													// In which case, this shouldn't go further.
		}

		cAlph = Core.Upper(Core.RTrim((string)(Core.RTrim((string)oMaster.FIELDGET(FieldSymbols._faddr1)) + " " + oMaster.FIELDGET(FieldSymbols._faddr2))));	// Strip following blanks , and add one space , since we can't be sure.

		cAddress = Core.Upper((string)cAddress);

		// Splits cAlph into words at spaces, adding each word that has a space after it; for 123
		// MAIN ST the array holds 123 and MAIN. SubStr keeps the space at the start of the
		// remainder, and LTrim removes it.
		while (true)
		{
			nFound = Core.At(" ", cAlph);
			if (nFound == 0)
			{
				break;
			}
			RT.AAdd(aSession, RT.SubStr(cAlph, 1, nFound - 1));
			cAlph = Core.LTrim(RT.SubStr(cAlph, nFound));
		}

		nRound = 0;
		// Counts the master's address words that appear anywhere in the other record's address,
		// including inside a longer word.
		for (uint nRounds = 1; nRounds <= RT.ALen(aSession); nRounds++)
		{
			if (Core.Instr((string)aSession[(int)nRounds - 1], (string)cAddress))
			{
				nRound += 1;
			}
		}

		// When the addresses share no word, the pair survives only within the same 3-digit ZIP
		// area. Even then it fails if, with no middle names and equal initials, the first names
		// differ after their first letter, as JOHN against JAMES does. An initial such as J. is
		// exempt.
		if (nRound == 0 && RT.ALen(aSession) > 0 && Core.SLen((string)cAddress) != 0)
		{
			if (RT.SubStr(oMaster.FIELDGET(FieldSymbols._fzip), 1, 3) != RT.SubStr(cZip, 1, 3))	// If they live in the same ZIP , fly.
			{
				return false;
			}
			if (RT.Empty(cMasMI + cCurMI) && RT.__StringEquals(cMasInit, cCurInit) && RT.Len(Core.Trim((string)oMaster.FIELDGET(FieldSymbols._ffirst))) > 1 && RT.Len(Core.Trim((string)cFirst)) > 1
				&& Core.SubStr3((string)oMaster.FIELDGET(FieldSymbols._ffirst), 2, 1) != "." && Core.SubStr3((string)cFirst, 2, 1) != "."
				&& Core.SubStr2((string)oMaster.FIELDGET(FieldSymbols._ffirst), 2) != Core.SubStr2((string)cFirst, 2))
			{
				return false;
			}
		}

		// Receives the first record's client number and, from oMaster, the second record's number.
		if (__Usual.__InexactEquals(lActivity, true))
		{
			if (!(bool)CheckActivity(nClient1, oMaster.FIELDGET(FieldSymbols._fano)))
			{
				return false;
			}
			// For example, with nYTD 500, a combined total of 480 rejects the pair.
			if (nYTD > (__Float)0 && (__Float)CheckYTD(nClient1, oMaster.FIELDGET(FieldSymbols._fano)) < nYTD)
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Builds the title and filter, then walks the master comparing each record with the next,
	/// printing both records of each match and updating the counters. It finishes by clearing the
	/// filter, printing the footer and returning lSomethingPrinted.
	/// </summary>
	public override __Usual PrinterExpose(params __Usual[] args)
	{
		uint nTotal, nRecords;
		string cFirst = "";
		string cPs = "";
		string cMiddle = "";
		string cLast = "";
		string cSuff = "";
		string cCity = "";
		bool lActivity;
		string cSex = "";
		string cAddress = "";
		string cZip = "";
		string cDOB = "";
		string cSSN = "";
		string cEmail = "";
		__Date dUpdate;
		uint nClient1;
		string cClient1 = "";

		nTotal = 0;
		nRecords = 0;
		// An empty end date turns off the activity and YTD tests in Possible.
		lActivity = !RT.Empty(dDate2);

		// Only neighbouring records are ever compared, so the DUP order decides which pairs get
		// tested. The scan also relies on this order running by last name.
		oMaster.SetOrder("DUP");

		cTitle = "Potential Duplicates in System";

		if (!RT.Empty(cState))
		{
			AddTitle(ZipCodes.Functions.XSayState(cState));
			// Double quotes are removed from values placed inside quoted filter strings, so they
			// cannot end the literal early.
			AddFilter("FSTATE=\"" + cState.Replace("\"", "") + "\"");
		}
		if (!RT.Empty(cCounty))
		{
			AddTitle(ZipCodes.Functions.SayCounty(cCounty, cState, 0) + " County");
			AddFilter("FCOUNTY = \"" + cCounty.Replace("\"", "") + "\"");
		}

		if (nCong > 0)
		{
			AddTitle("Congressional District " + Core.LTrim(RT.Str2(nCong, 3)));
			AddFilter("FCONG=" + Core.LTrim(RT.Str2(nCong, 3)));
		}

		if (nHouse > 0)
		{
			AddTitle("House District " + Core.LTrim(RT.Str2(nHouse, 3)));
			AddFilter("FHOUSE = " + Core.LTrim(RT.Str2(nHouse, 3)));
		}

		if (nSenate > 0)
		{
			AddTitle("Senate District " + Core.LTrim(RT.Str2(nSenate, 3)));
			AddFilter("FSENATE = " + Core.LTrim(RT.Str2(nSenate, 3)));
		}

		// The filter is set only when at least one area was chosen.
		if (!RT.Empty(cFilter))
		{
			oMaster.SetFilter(__Usual._NIL, cFilter);
		}

		if (Core.Instr("(", cTitle))
		{
			cTitle += ")";										// Put back the parenthesis to make it look proper in the title
		}

		// With no upper name, the last record's last name becomes the bound, under the filter
		// already set, so the scan runs to the end.
		if (RT.Empty(cLast2))
		{
			oMaster.GoBottom();
			cLast2 = Core.Upper((string)oMaster.FIELDGET(FieldSymbols._flast));
		}

		if (!RT.Empty(cLast1))
		{
			oMaster.Seek(cLast1, true, false);
		}
		else
		{
			oMaster.GoTop();
		}

		// The page is 168 columns wide with the email column, otherwise 128.
		ReCalc(lShowEmail ? 128 + 40 : 128);
		PageHeader();

		// Runs while the current upper-cased last name is at or below cLast2. Because the body
		// steps onto the next record, the record that ends one pair starts the next: records A, B
		// and C give pairs A-B and B-C.
		while (RT.__StringCompare(Core.Upper((string)oMaster.FIELDGET(FieldSymbols._flast)), cLast2) <= 0 && !(bool)oMaster.EoF)
		{
			RT.DoEvents();
			if (lAbortPrint)
			{
				break;
			}

			// Reserves 4 lines for a pair, or 7 when lShowAll adds detail.
			if (nLineNo > base.nMaxLin - (lShowAll ? 7 : 4))		// Check for any lines that we are going to print.
			{
				PageHeader();
			}

			// Fields of the first record of the pair are copied now, because the Skip below moves
			// oMaster onto the second record. From that point every oMaster.FIELDGET, including
			// those inside Possible, reads the second record, except while the first record's
			// extra detail is printed.
			cFirst = (string)oMaster.FIELDGET(FieldSymbols._ffirst);
			cPs = (string)oMaster.FIELDGET(FieldSymbols._fpref);		// Some users use fpref as a type/state descriptor.
			cMiddle = (string)oMaster.FIELDGET(FieldSymbols._fmiddle);
			cLast = (string)oMaster.FIELDGET(FieldSymbols._flast);
			cSuff = (string)oMaster.FIELDGET(FieldSymbols._fsuff);
			nClient1 = (uint)oMaster.FIELDGET(FieldSymbols._fano);
			cCity = (string)oMaster.FIELDGET(FieldSymbols._fcity);
			cSex = (string)oMaster.FIELDGET(FieldSymbols._fsex);
			cAddress = Core.RTrim((string)(Core.RTrim((string)oMaster.FIELDGET(FieldSymbols._faddr1)) + " " + oMaster.FIELDGET(FieldSymbols._faddr2)));		// Trim what blankspace there is , then add to it.
			cZip = (string)oMaster.FIELDGET(FieldSymbols._fzip);
			cDOB = (string)oMaster.FIELDGET(FieldSymbols._fdob);
			cSSN = (string)oMaster.FIELDGET(FieldSymbols._fssn);
			cEmail = Core.AllTrim((string)oMaster.FIELDGET(FieldSymbols._femail));
			dUpdate = (__Date)oMaster.FIELDGET(FieldSymbols._fupdate);

			// A record with no successor ends the scan, since there is nothing to pair it with.
			oMaster.Skip(1);
			if ((bool)oMaster.EoF)
			{
				break;
			}

			// Counts every adjacent pair examined, whether or not it matches.
			oFxChecked.Buffer = RT.Str2(++nTotal, 7);

			// Possible runs only for pairs that pass both the threshold test and the equal
			// last-name test.
			if ((nClient1 >= nThreshold || oMaster.FIELDGET(FieldSymbols._fano) >= nThreshold)
				&& RT.__StringEquals(Core.Upper((string)oMaster.FIELDGET(FieldSymbols._flast)), Core.Upper(cLast))
				&& (bool)Possible(cFirst, cMiddle, cLast, cAddress, cCity, cZip, cDOB, cSex, cSSN, nClient1, lActivity))
			{
				oFxDups.Buffer = RT.Str2(++nRecords, 7);
				Midline(1);
				if (oMaster.FIELDGET(FieldSymbols._frecpt) > 0)
				{
					FcSay(nLineNo, 4, "*");
				}
				// The first record's line, printed from the copied fields.
				FnSay(nLineNo, 11, nClient1, "9999999", 2, false, false, 32);
				FcSay(nLineNo, 13, cPs, __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 25, RT.PadR(Core.Trim(cFirst) + Core.Space(1) + cMiddle, 15, " "), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 42, Core.Trim(cLast) + " " + cSuff, __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 55, cSSN, __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 67, RT.PadR(cAddress, 25, " "), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 93, Core.SubStr3(cCity, 1, 15), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 108, cZip, __Usual._NIL, 1, false, false, 32);
				if (lShowEmail)
				{
					FcSay(nLineNo, 120, cEmail, __Usual._NIL, 1, false, false, 32);
				}
				if (ZipCodes.Functions.GLOnPROFILE == 6)
				{
					FcSay(nLineNo, nEndCol, RT.DToC(RT.SToD(cDOB)), __Usual._NIL, 2, false, false, 32);
				}
				else
				{
					FcSay(nLineNo, nEndCol, RT.DToC(dUpdate), __Usual._NIL, 2, false, false, 32);
				}
				AddLine(1);

				if (lShowAll)
				{
					// Steps back so PrnRest reads the first record's occupation and company from
					// oMaster, then returns to the second record before its line is printed.
					oMaster.Skip(-1);
					PrnRest(nClient1);
					oMaster.Skip(1);
				}

				// The second record's line, read directly from oMaster.
				cClient1 = RT.Str2((__Float)oMaster.FIELDGET(FieldSymbols._fano), 7);
				if (oMaster.FIELDGET(FieldSymbols._frecpt) > 0)
				{
					FcSay(nLineNo, 4, "*", __Usual._NIL, 1, false, false, 32);
				}
				FcSay(nLineNo, 11, cClient1, __Usual._NIL, 2, false, false, 32);
				FcSay(nLineNo, 13, oMaster.FIELDGET(FieldSymbols._fpref), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 25, RT.PadR(Core.Trim((string)oMaster.FIELDGET(FieldSymbols._ffirst)) + Core.Space(1) + oMaster.FIELDGET(FieldSymbols._fmiddle), 15, " "), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 42, Core.Trim((string)oMaster.FIELDGET(FieldSymbols._flast)) + " " + oMaster.FIELDGET(FieldSymbols._fsuff), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 55, oMaster.FIELDGET(FieldSymbols._fssn), __Usual._NIL, 1, false, false, 32);
				// For this record only the first address line is shown, cut to 25 characters,
				// while the first record shows both lines joined.
				FcSay(nLineNo, 67, Core.SubStr3((string)oMaster.FIELDGET(FieldSymbols._faddr1), 1, 25), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 93, Core.SubStr3((string)oMaster.FIELDGET(FieldSymbols._fcity), 1, 15), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 108, oMaster.FIELDGET(FieldSymbols._fzip), __Usual._NIL, 1, false, false, 32);
				if (lShowEmail)
				{
					FcSay(nLineNo, 120, oMaster.FIELDGET(FieldSymbols._femail), __Usual._NIL, 1, false, false, 32);
				}
				if (ZipCodes.Functions.GLOnPROFILE == 6)
				{
					FcSay(nLineNo, nEndCol, RT.DToC(RT.SToD((string)oMaster.FIELDGET(FieldSymbols._fdob))), __Usual._NIL, 2, false, false, 32);
				}
				else
				{
					FcSay(nLineNo, nEndCol, RT.DToC((__Date)oMaster.FIELDGET(FieldSymbols._fupdate)), __Usual._NIL, 2, false, false, 32);
				}
				AddLine(1);
				if (lShowAll)
				{
					PrnRest(oMaster.FIELDGET(FieldSymbols._fano));
				}
			}
		}
		// An aborted run is marked on the report, starting a new page first if fewer than two
		// lines remain.
		if (lAbortPrint)
		{
			AddLine(2);
			if (nLineNo > base.nMaxLin - 2)
			{
				PageHeader();
			}
			FcSay(nLineNo, 64, "** INTERRUPTED ** ", __Usual._NIL, 3, true, false, 34);
		}

		// The filter is cleared so the master is left unfiltered afterwards.
		oMaster.ClearFilter();

		PageFooter("End of Report");

		return lSomethingPrinted;
	}

	/// <summary>
	/// Prints the detail block for one client: occupation, second address, then receipts, worker,
	/// contact and list entries. oMaster must be on that client's record, because occupation and
	/// company are read from it, while nClient keys the other files.
	/// </summary>
	public virtual __Usual PrnRest(params __Usual[] args)
	{
		__Usual nClient = Param(args, 0);
		ushort nPrinted = 0;		// Number of detail lines printed
		string cFDonor = "";
		string cPlace = "";
		ushort nTotal;

		// The occupation line is printed if either occupation field is filled.
		if (!RT.Empty(oMaster.FIELDGET(FieldSymbols._focc) + oMaster.FIELDGET(FieldSymbols._foccu)))
		{
			PageBottCheck();
			FcSay(nLineNo, 9, "Occupation:  " + oMaster.FIELDGET(FieldSymbols._focc), __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, 28, oMaster.FIELDGET(FieldSymbols._foccu), __Usual._NIL, 1, false, false, 32);
			nPrinted = 1;
		}

		// Company and second address go on the same line as the occupation when both exist.
		if ((bool)oMastr2.Seek(nClient, false, false))
		{
			PageBottCheck();
			if (!RT.Empty(oMastr2.FIELDGET(FieldSymbols._faddr1)))
			{
				// Joins the company name and second address line, then pads the result to 37
				// characters.
				cPlace = RT.PadR(Core.LTrim((string)(Core.Trim((string)oMaster.FIELDGET(FieldSymbols._fcompany)) + Core.Space(1) + oMastr2.FIELDGET(FieldSymbols._faddr1))), 37, " ");
			}
			else
			{
				cPlace = (string)oMaster.FIELDGET(FieldSymbols._fcompany);
			}

			FcSay(nLineNo, 56, cPlace, __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, 94, RT.SubStr(oMastr2.FIELDGET(FieldSymbols._fcity), 1, 15), __Usual._NIL, 1, false, false, 32);
			FcSay(nLineNo, 110, oMastr2.FIELDGET(FieldSymbols._fzip), __Usual._NIL, 1, false, false, 32);
			nPrinted = 1;
		}

		// A single line feed covers both the occupation and the address parts.
		if (nPrinted == 1)
		{
			AddLine(1);
		}

		// Seeks on the padded number alone and uses the result to skip the section entirely. Each
		// section heading is written only beside that section's first entry.
		if ((bool)oRopnKsh.Seek(RT.Str2((__Float)nClient, 7), false, false))
		{
			nTotal = 0;
			while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FieldSymbols._oano), nClient) && !(bool)oRopnKsh.EoF)
			{
				PageBottCheck();
				if (++nTotal == 1)
				{
					FcSay(nLineNo, 9, "Receipts:", __Usual._NIL, 1, false, false, 32);
				}

				FcSay(nLineNo, 28, RT.DToC((__Date)oRopnKsh.FIELDGET(FieldSymbols._odate)), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 39, oRopnKsh.FIELDGET(FieldSymbols._ocode), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 46, oRopnKsh.FIELDGET(FieldSymbols._odesc), __Usual._NIL, 1, false, false, 32);
				// Only receipts show an amount, printed 10 wide with 2 decimals.
				FcSay(nLineNo, 90, RT.Str3((__Float)oRopnKsh.FIELDGET(FieldSymbols._oamt), 10, 2), __Usual._NIL, 1, false, false, 32);
				AddLine(1);

				oRopnKsh.Skip(1);
			}
		}

		if ((bool)oWopnKsh.Seek(RT.Str2((__Float)nClient, 7), false, false))
		{
			nTotal = 0;
			while (__Usual.__InexactEquals(oWopnKsh.FIELDGET(FieldSymbols._oano), nClient) && !(bool)oWopnKsh.EoF)
			{
				PageBottCheck();
				if (++nTotal == 1)
				{
					FcSay(nLineNo, 9, "Worker Entries:", __Usual._NIL, 1, false, false, 32);
				}
				FcSay(nLineNo, 28, RT.DToC((__Date)oWopnKsh.FIELDGET(FieldSymbols._odate)), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 39, oWopnKsh.FIELDGET(FieldSymbols._ocode), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 46, oWopnKsh.FIELDGET(FieldSymbols._odesc), __Usual._NIL, 1, false, false, 32);
				AddLine(1);
				oWopnKsh.Skip(1);
			}
		}

		if ((bool)oVopnKsh.Seek(RT.Str2((__Float)nClient, 7), false, false))
		{
			nTotal = 0;
			while (__Usual.__InexactEquals(oVopnKsh.FIELDGET(FieldSymbols._oano), nClient) && !(bool)oVopnKsh.EoF)
			{
				PageBottCheck();
				if (++nTotal == 1)
				{
					FcSay(nLineNo, 9, "Contact Entries:", __Usual._NIL, 1, false, false, 32);
				}
				FcSay(nLineNo, 28, RT.DToC((__Date)oVopnKsh.FIELDGET(FieldSymbols._odate)), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 39, oVopnKsh.FIELDGET(FieldSymbols._ocode), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 46, oVopnKsh.FIELDGET(FieldSymbols._odesc), __Usual._NIL, 1, false, false, 32);
				AddLine(1);
				oVopnKsh.Skip(1);
			}
		}

		if ((bool)oGopnKsh.Seek(RT.Str2((__Float)nClient, 7), false, false))
		{
			nTotal = 0;
			while (__Usual.__InexactEquals(oGopnKsh.FIELDGET(FieldSymbols._oano), nClient) && !(bool)oGopnKsh.EoF)
			{
				PageBottCheck();
				if (++nTotal == 1)
				{
					FcSay(nLineNo, 9, "Lists:", __Usual._NIL, 1, false, false, 32);
				}
				FcSay(nLineNo, 28, RT.DToC((__Date)oGopnKsh.FIELDGET(FieldSymbols._odate)));
				FcSay(nLineNo, 39, oGopnKsh.FIELDGET(FieldSymbols._ocode));
				cFDonor = (string)oGopnKsh.FIELDGET(FieldSymbols._ocode);
				// List codes are shown with the description XSayDesc finds for them in oComKsh
				// under type G.
				FcSay(nLineNo, 46, ZipCodes.Functions.XSayDesc("G", cFDonor, oComKsh), __Usual._NIL, 1, false, false, 32);
				AddLine(1);
				oGopnKsh.Skip(1);
			}
		}
		return __Usual._NIL;
	}
}
