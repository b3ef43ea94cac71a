/*
 * Prints voter walk lists by walking a walk file (oServer) and looking each voter up in a master
 * voter file (oMaster). It has four layouts: a two-column even/odd list (WalkList1), a
 * one-row-per-voter list (WalkList3), a survey form and a long form. The caller sets options
 * through the write-only properties and calls InitValues to hand over the files and progress
 * controls, then calls PrinterExpose. PrinterExpose sizes columns, prepares survey data ("S") with
 * CheckSeps and an index, and hands each street group to WalkList1 or WalkList2. WalkList2 counts
 * a street, prints its odd numbers while noting the first even record in nEvenRec, then returns to
 * print the evens. The methods share the base class's line and page counters, cLastNum, lCont and
 * the walk file's record pointer, so each method leaves the pointer where the next step expects
 * it.
 */
using XSharp;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

/// <summary>
/// Page state used throughout (nLineNo, nLastLine, nMaxLin, nBegCol, nEndCol, nPageNo, nPageCnt,
/// nInterval, aElectCode, nElectLen, cTitle) is inherited from XPrintBase, together with the
/// SayWithFont and drawing calls.
/// </summary>
public class XPrintWalkList : XPrintBase
{	// Class for printing walk list.
	/// <summary>
	/// The named arguments are only recorded for late-bound callers; all of them go unchanged to
	/// the base constructor.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public XPrintWalkList(params __Usual[] args) : base(args)
	{
	}

	// Pointers to important files and values
	protected bool lVoteWHist;		// 2D to print all elections
	/// <summary>
	/// PrinterExpose forces this on for the long form, and its main loop then opens a page for
	/// every street group.
	/// </summary>
	protected bool lStreetBreak;	// Starts a new page for each street
	protected bool lEvenOddBreak;	// Even and Odd classes printed on separate pages
	protected bool lVoterID;		// Print Voter ID Number
	protected bool lPhoneNumbers;	// Print telephone numbers instead of codes
	protected bool lSurveyForm;		// Print walk list as a survey form
	protected bool lLongForm;		// Print walk list as Address / Name / Result
	protected bool lMapList;		// Print walk list to accompany maps
	protected string cMunTwp;		// Municipality or Township to print on page headers
	protected string cWard;			// Ward to print on page headers
	protected string cPrecinct;		// Precinct to print on page headers
	/// <summary>
	/// PrinterExpose replaces any value set here with "P", "W" or "M" whenever a precinct, ward or
	/// municipality is given.
	/// </summary>
	protected string cSIndex;		// Index to search for page breaks
	protected byte nNameStyle;		// Printing names; 1=Upper and Lower, 2=First Initial and Upper and Lower, 3=First Middle and Last Upper and Lower
	protected XUseFile oMaster;		// Master Voter File
	protected XUseFile oServer;		// Pointer to Index File
	/// <summary>
	/// Only "L" is tested in most places, so any value other than "L" takes the SSEP-based survey
	/// branches.
	/// </summary>
	protected string cFType;		// L=Street Address Data, S=Survey Data
	protected XFixedText oFxProgress;	// Progress fixed text
	protected XProgressBar oPrintBar;	// Progress bar indicator
	// Upper and Lower print variables
	protected string cStreet;		// Current street for comparing in navigation loops
	protected string cSHeading;		// Used for printing heading
	protected string cEvenHead;		// Even number heading
	protected string cOddHead;		// Odd Number Heading
	/// <summary>
	/// EvenOddHeader resets it to six blanks, so the first number under a new heading is always
	/// shown.
	/// </summary>
	protected string cLastNum;		// Last ID Number printed - used to not show repeated numbers
	protected bool lCont;			// Show (continued) after a continued page heading re-print
	/// <summary>
	/// Zero means no even record is waiting; WalkList2A stores the first even record met during the
	/// odd pass.
	/// </summary>
	protected uint nEvenRec;		// Last record for the even numbers on a side
	protected ushort nEvenLen;		// Printed length of even number addresses
	protected int nEvenCol;			// Column where even numbers start
	protected int nOddCol;			// Column where odd numbers start
	protected __Float nElectCol;	// Column where the first election starts
	protected int nEvenCnt;			// Counter for the number of even lines on a page
	protected int nOddCnt;			// Counter for the number of odd lines on a page
	/// <summary>
	/// One line per record, or 6 for the long form plus 2 more with voting history; nPageMax is 48
	/// divided by this, e.g. 48 / 8 = 6.
	/// </summary>
	protected int nRecLines;		// Number of lines to print for each record
	protected int nPageMax;			// Maximum number of records for a page
	/// <summary>
	/// Top edge of the box that SurveyFormBox draws next; SurveyFormBox then moves it to the
	/// current line.
	/// </summary>
	protected int nLine1;			// Captures the first line for survey form surrounding box

	public virtual __Usual ElectCodes
	{
		// Column 0 of each row is the code printed as a heading, and column 1 is the character
		// position read from the master votes field by ElPrnW.
		set { aElectCode = (__Array)value; }
	}

	public virtual __Usual ElectLen
	{
		// PrinterExpose recomputes nElectLen from aElectCode and nElectMax, so a value set here is
		// replaced once printing starts.
		set { nElectLen = (int)value; }
	}

	// The most elections printed (the window's maximum).
	protected int nElectMax;

	/// <summary>
	/// Caps nElectLen in PrinterExpose; with 12 codes and a maximum of 8, only the first 8
	/// elections print.
	/// </summary>
	public virtual __Usual ElectMax
	{
		set { nElectMax = (int)value; }
	}

	public virtual __Usual EvenOddBreak
	{
		set { lEvenOddBreak = (bool)value; }
	}

	public virtual __Usual LongForm
	{
		set { lLongForm = (bool)value; }
	}

	public virtual __Usual MunTwp
	{
		set { cMunTwp = (string)value; }
	}

	/// <summary>
	/// Passed to XMakeName for every name built from separate name fields.
	/// </summary>
	public virtual __Usual NameStyle
	{
		set { nNameStyle = (byte)value; }
	}

	public virtual __Usual PhoneNumbers
	{
		set { lPhoneNumbers = (bool)value; }
	}

	public virtual __Usual Precinct
	{
		set { cPrecinct = (string)value; }
	}

	/// <summary>
	/// Only used as set here when no precinct, ward or municipality is supplied.
	/// </summary>
	public virtual __Usual SIndex
	{
		set { cSIndex = (string)value; }
	}

	public virtual __Usual StreetBreak
	{
		set { lStreetBreak = (bool)value; }
	}

	public virtual __Usual SurveyForm
	{
		set { lSurveyForm = (bool)value; }
	}

	public virtual __Usual VoterID
	{
		set { lVoterID = (bool)value; }
	}

	public virtual __Usual VoteWHist
	{
		set { lVoteWHist = (bool)value; }
	}

	public virtual __Usual Ward
	{
		set { cWard = (string)value; }
	}

	/// <summary>
	/// Returns NIL when the array is null or too short, so every method here can be called with
	/// trailing arguments left off; PageHeader() with no argument then falls back to cTitle.
	/// </summary>
	private static __Usual Arg(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	/// <summary>
	/// For each walk record whose SSEP is empty, rebuilds SSEP from the master address: the file
	/// number in SANO is looked up, XCAddr fills the global address lines, and SepAddr splits them
	/// into parts. Records that already hold SSEP are left untouched, and the method always returns
	/// true.
	/// </summary>
	public virtual __Usual CheckSeps(params __Usual[] args)
	{
		// This method verifies the applitation separation street, apartment, and city or town changes
		int l;
		__Array la;

		// The open index is dropped and its file deleted before SSEP is rewritten; PrinterExpose
		// builds the walk index again afterwards from SSEP.
		oServer.DeleteOpenIndexFile();
		Functions.XDelAnyFile((string)oServer.CdxFileName);
		oFxProgress.Buffer = "Checking Temp. File";
		oPrintBar.InitShow(oServer.RecCount);
		oServer.GoTop();
		// Seeks below use the master's FILE order, which is keyed by file number.
		oMaster.SetOrder("FILE");
		while (!(bool)oServer.EoF)
		{
			if (Empty(oServer.FIELDGET(FieldNames._ssep)))
			{
				l = (int)oServer.FIELDGET(FieldNames._sano);
				// Clearing both globals first means a failed Seek leaves them empty, so the record
				// is skipped instead of receiving the previous voter's address.
				Functions.C_ADDR1 = Functions.C_ADDR2 = Space(0);
				if ((bool)oMaster.Seek(l, false, false))
				{
					Functions.XCAddr(oMaster, Space(1));
				}
				if (!Empty(Functions.C_ADDR1 + Functions.C_ADDR2))
				{
					la = Functions.SepAddr(Functions.C_ADDR1, Functions.C_ADDR2);
					// The part order fixes the offsets read elsewhere: positions 1-28 form the
					// street key, 29-34 the house number (34 being its last digit), 35-38 a
					// fallback unit and 39 onward the unit. Reordering the parts breaks WalkInfo,
					// WalkList1/2/2A and LongFormPrn.
					oServer.FIELDPUT(FieldNames._ssep, Upper((string)(la[3] + la[4] + la[2] + la[0] + la[1] + la[6])));
				}
			}
			oPrintBar.Advance(1);
			oServer.Skip(1);
		}
		return true;
	}

	/// <summary>
	/// Returns one character per printed election from the master record the caller last positioned
	/// with Seek. Each character is taken at the position in column 1 of aElectCode; if that
	/// position is 5 for the first code, element 0 is the 5th character of the votes field.
	/// </summary>
	public virtual __Usual ElPrnW(params __Usual[] args)
	{
		string elections;
		__Array w;

		elections = (string)oMaster.FIELDGET(FieldNames._fvotes);
		w = new __Array();
		for (int x = 1; x <= nElectLen; x++)
		{
			AAdd(w, SubStr3(elections, (uint)aElectCode[x - 1, 1], 1));
		}
		return w;
	}

	/// <summary>
	/// Prints the heading for the odd ("O") or even (any other value) half of a street, then the
	/// column headings for the active layout. Because it clears lCont, only the first heading after
	/// a page break carries "(continued)".
	/// </summary>
	public virtual __Usual EvenOddHeader(params __Usual[] args)
	{
		__Usual cEvenOdd = Arg(args, 0);
		__Float nCol1;

		if (lSurveyForm)
		{
			if (nLineNo > 4)
			{
				AddLine(1);
				SurveyFormBox(cEvenOdd);
				AddLine(1);
				if (nLineNo > nLastLine)
				{
					PageHeader();
				}
			}
		}
		else if (!lLongForm)
		{
			// In the plain lists, a rule under the previous block separates the two halves.
			DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 1);
			AddLine(1);
		}
		if (__Usual.__InexactEquals(cEvenOdd, "O"))
		{
			// The Instr test appends the marker only once, even if the same street continues over
			// several pages; WalkList2 rebuilds both headings for every new street.
			if (lCont && !Instr("(continued)", cOddHead))
			{
				cOddHead += " (continued)";
			}
			SayWithFont(nLineNo, 16, cOddHead, __Usual._NIL, 1, true, false, 34);
		}
		else
		{
			if (lCont && !Instr("(continued)", cEvenHead))
			{
				cEvenHead += " (continued)";
			}
			SayWithFont(nLineNo, 16, cEvenHead, __Usual._NIL, 1, true, false, 34);
		}
		// The survey box for the records below starts on the line after the heading.
		nLine1 = nLineNo + 1;
		cLastNum = Space(6);
		if (lLongForm)
		{
			AddLine(2);
			LongFormHeader(nLineNo);
			AddLine(1);
		}
		else
		{
			if (!lVoteWHist)
			{
				AddLine(1);
			}
			else
			{
				// Election codes run across the page from nElectCol in steps of nInterval, the
				// same spacing used for the results in WalkList3 and SurveyFormPrn.
				nCol1 = nElectCol;
				for (int x = 1; x <= nElectLen; x++)
				{
					SayWithFontPix(nLineNo, nCol1, aElectCode[x - 1, 0], __Usual._NIL, 1, false, false, 41);
					nCol1 += nInterval;
				}
				if (lSurveyForm)
				{
					AddLine(1);
					nLine1 = nLineNo;
					// nPageCnt is zero only on a page where no record has printed yet, so a fresh
					// page gets one extra blank line.
					if (nPageCnt == 0)
					{
						AddLine(1);
					}
				}
			}
		}
		lCont = false;
		return __Usual._NIL;
	}

	/// <summary>
	/// Must run before CheckSeps or PrinterExpose, which use the files and progress controls
	/// without checks. The parameter locals shadow the fields, hence the this. assignments.
	/// </summary>
	public virtual __Usual InitValues(params __Usual[] args)
	{
		__Usual oServer = Arg(args, 0);
		__Usual cFType = Arg(args, 1);
		__Usual oMaster = Arg(args, 2);
		__Usual oFxProgress = Arg(args, 3);
		__Usual oPrintBar = Arg(args, 4);

		this.oServer = (XUseFile)__Usual.ToObject(oServer);
		this.cFType = (string)cFType;
		this.oFxProgress = (XFixedText)__Usual.ToObject(oFxProgress);
		this.oPrintBar = (XProgressBar)__Usual.ToObject(oPrintBar);
		this.oMaster = (XUseFile)__Usual.ToObject(oMaster);
		// Setting the FILE order here is what lets the later Seek calls find voters by file
		// number.
		this.oMaster.SetOrder("FILE");
		return __Usual._NIL;
	}

	/// <summary>
	/// Called after a completed long-form report. Frames of six lines each are repeated until
	/// nLineNo reaches nLastLine.
	/// </summary>
	public virtual __Usual LongFormBlank(params __Usual[] args)
	{
		// This method prints a blank long form for adding new voters
		PageHeader("Referrals");
		LongFormHeader(nLineNo);
		AddLine(1);
		// Each pass draws one frame with its result labels and moves down by 6, matching the
		// height of a printed record.
		while (nLineNo < nLastLine)
		{
			LongFormLines(nLineNo);
			LongFormResults(nLineNo + 1);
			AddLine(6);
		}
		PageFooter();
		return __Usual._NIL;
	}

	/// <summary>
	/// The column splits at 16, 58 and 89 match LongFormLines, so the heading boxes line up with
	/// the record frames below them. Each heading box runs from the line above the text to the line
	/// below it.
	/// </summary>
	public virtual __Usual LongFormHeader(params __Usual[] args)
	{
		__Usual nTemLine = Arg(args, 0);

		// This method prints the headers for the Long Form
		SayWithFont(nTemLine, nBegCol + 3, "Number", __Usual._NIL, 1, true, false, 32);
		SayWithFont(nTemLine, 20, "Name", __Usual._NIL, 1, true, false, 32);
		SayWithFont(nTemLine, 62, "Result", __Usual._NIL, 1, true, false, 32);
		SayWithFont(nTemLine, 93, "Notes", __Usual._NIL, 1, true, false, 32);
		DrawBox(nTemLine - 1, nBegCol, nTemLine + 1, nEndCol, 1);
		DrawBox(nTemLine - 1, 16, nTemLine + 1, 58, 1);
		DrawBox(nTemLine - 1, 58, nTemLine + 1, 89, 1);
		return __Usual._NIL;
	}

	/// <summary>
	/// Draws one record frame six lines tall, split into number, name, result and notes columns.
	/// </summary>
	public virtual __Usual LongFormLines(params __Usual[] args)
	{
		__Usual nTemLine = Arg(args, 0);

		// This method prints the box for each line
		DrawBox(nTemLine, nBegCol, nTemLine + 6, nEndCol, 1);
		DrawBox(nTemLine, 16, nTemLine + 6, 58, 1);
		DrawBox(nTemLine, 58, nTemLine + 6, 89, 1);
		return __Usual._NIL;
	}

	/// <summary>
	/// Prints one long-form record and returns its values. la slot 0 holds the house number (or the
	/// master's number field once found), 1 the name, 2 age and sex, 4 party, 5 phone and 6 the
	/// unit or second address text.
	/// </summary>
	public virtual __Usual LongFormPrn(params __Usual[] args)
	{
		__Array la, elections;
		int s;
		int w, n;
		uint lSSnum;

		elections = new __Array();
		la = new __Array(new __Usual[] { "", "", "", "", "", "", "", "" });
		// The frame is drawn at the current line before moving down, so the text below sits inside
		// it; each record raises nPageCnt by one.
		LongFormLines(nLineNo);
		AddLine(1);
		nPageCnt++;
		if (__StringEquals(cFType, "L"))
		{
			la[0] = SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6);
			// A phone is taken only when its 6th character is not blank. Without history only the
			// part from the 6th character on is printed; with history the whole field is kept.
			if (SubStr3((string)oServer.FIELDGET(FieldNames._phone1), 6, 1) != Space(1))
			{
				la[5] = !lVoteWHist ? (__Usual)SubStr2((string)oServer.FIELDGET(FieldNames._phone1), 6) : oServer.FIELDGET(FieldNames._phone1);
			}
			else
			{
				// The blank fillers keep later columns aligned: 6 characters, or 13 when the full
				// field would print.
				la[5] = !lVoteWHist ? Space(6) : Space(13);
			}
			// The unit is normally positions 14-27 of the second address line; if that is blank,
			// the text from position 31 on is used instead.
			la[6] = AllTrim(SubStr3((string)oServer.FIELDGET(FieldNames._address2), 14, 14));
			if (Empty(la[6]) && !Empty(SubStr2((string)oServer.FIELDGET(FieldNames._address2), 31)))
			{
				la[6] = AllTrim(SubStr2((string)oServer.FIELDGET(FieldNames._address2), 31));
				if (lVoteWHist)
				{
					la[6] = PadR(la[6], 14, " ");
				}
			}
			else
			{
				la[1] = AllTrim(SubStr2((string)oServer.FIELDGET(FieldNames._address2), 31));
			}
			// The name width depends on what shares its line: 30 with no house number and no
			// history, 26 with history, and 22 otherwise.
			if (Empty(la[6]) || lVoteWHist)
			{
				if (Empty(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6)) && !lVoteWHist)
				{
					la[1] = Functions.XMakeName((string)oServer.FIELDGET(FieldNames._prefix), (string)oServer.FIELDGET(FieldNames._firstname),
						(string)oServer.FIELDGET(FieldNames._mname), Upper((string)oServer.FIELDGET(FieldNames._lastname)),
						(string)oServer.FIELDGET(FieldNames._suffix), 30, nNameStyle);
				}
				else
				{
					la[1] = Functions.XMakeName((string)oServer.FIELDGET(FieldNames._prefix), (string)oServer.FIELDGET(FieldNames._firstname),
						(string)oServer.FIELDGET(FieldNames._mname), Upper((string)oServer.FIELDGET(FieldNames._lastname)),
						(string)oServer.FIELDGET(FieldNames._suffix), lVoteWHist ? (byte)26 : (byte)22, nNameStyle);
				}
			}
			else
			{
				// A unit starting with one of these words is rebuilt as its first three letters
				// through CapFirst, a space, and the rest with leading blanks removed, so "APT4"
				// and "APT 4" both come out with one space.
				if (__Usual.__InexactEquals(la[6], "APT") ||
					__Usual.__InexactEquals(la[6], "BOX") ||
					__Usual.__InexactEquals(la[6], "LOT") ||
					__Usual.__InexactEquals(la[6], "STE"))
				{
					la[6] = Functions.CapFirst(SubStr3((string)la[6], 1, 3)) + Space(1) + LTrim(SubStr2((string)la[6], 4));
				}
				// When a unit is shown it shares the name's space: with a house number a
				// 5-character unit leaves 22 - 5 = 17 for the name. The checked cast throws
				// OverflowException if the unit is longer than 30 or 22.
				la[1] = Functions.XMakeName((string)oServer.FIELDGET(FieldNames._prefix), (string)oServer.FIELDGET(FieldNames._firstname),
					(string)oServer.FIELDGET(FieldNames._mname), Upper((string)oServer.FIELDGET(FieldNames._lastname)),
					(string)oServer.FIELDGET(FieldNames._suffix), checked((byte)((Empty(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6)) ? 30u : 22u) - SLen((string)la[6]))), nNameStyle);
			}
			// Seek master file
			if (__Usual.__InexactEquals(oServer.FIELDGET(FieldNames._key), "I"))
			{
				lSSnum = (uint)Val((string)oServer.FIELDGET(FieldNames._filenum));
				if ((bool)oMaster.Seek(lSSnum, false, false))
				{
					la[0] = oMaster.FIELDGET(FieldNames._fssn);
					// Age and sex are joined with one space into a single column value.
					la[2] = (__Usual)(Functions.XAgeCalc((string)oMaster.FIELDGET(FieldNames._fdob)) + Space(1)) + oMaster.FIELDGET(FieldNames._fsex);
					la[4] = oMaster.FIELDGET(FieldNames._fparty);
					if (lVoteWHist)
					{
						elections = (__Array)ElPrnW();
					}
				}
			}
		}
		else
		{
			// Survey data holds the master file number in SANO and the address parts at the fixed
			// SSEP offsets written by CheckSeps.
			lSSnum = (uint)oServer.FIELDGET(FieldNames._sano);
			if (lVoteWHist)
			{
				la[6] = SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 39, 14);
				la[0] = SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6);
			}
			else
			{
				la[6] = AllTrim(SubStr2((string)oServer.FIELDGET(FieldNames._ssep), 39));
			}
			if (Empty(la[6]) && !Empty(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 35, 4)))
			{
				la[6] = AllTrim(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 35, 4));
				if (lVoteWHist)
				{
					la[6] = PadR(la[6], 14, " ");
				}
			}
			if (Empty(la[6]) || lVoteWHist)
			{
				if (Empty(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6)) && !lVoteWHist)
				{
					la[1] = SubStr3((string)oServer.FIELDGET(FieldNames._sname), 1, 30);
				}
				else
				{
					la[1] = SubStr3((string)oServer.FIELDGET(FieldNames._sname), 1, lVoteWHist ? 26u : 22u);
				}
			}
			else
			{
				if (__StringEquals(Upper((string)la[6]), "APT") ||
					__StringEquals(Upper((string)la[6]), "BOX") ||
					__StringEquals(Upper((string)la[6]), "LOT") ||
					__StringEquals(Upper((string)la[6]), "STE"))
				{
					la[6] = Functions.CapFirst(SubStr3((string)la[6], 1, 3)) + Space(1) + LTrim(SubStr2((string)la[6], 4));
				}
				if (!lVoteWHist)
				{
					la[1] = PadR(oServer.FIELDGET(FieldNames._sname), Empty(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6)) ? 30 : 23, " ");
				}
			}
			if ((bool)oMaster.Seek(lSSnum, false, false))
			{
				la[0] = oMaster.FIELDGET(FieldNames._fssn);
				la[5] = oMaster.FIELDGET(FieldNames._ft1);
				la[2] = (__Usual)(Functions.XAgeCalc((string)oMaster.FIELDGET(FieldNames._fdob)) + Space(1)) + oMaster.FIELDGET(FieldNames._fsex);
				la[4] = oMaster.FIELDGET(FieldNames._fparty);
				if (lVoteWHist)
				{
					// The recorded-receipt and worker markers are always 4 and 3 characters wide,
					// blanks when absent, so the history columns stay aligned.
					la[6] = la[6] + (!Empty(oMaster.FIELDGET(FieldNames._frecpt)) ? "*$* " : Space(4));
					la[6] = la[6] + (!Empty(oMaster.FIELDGET(FieldNames._fworker)) ? "*W*" : Space(3));
					elections = (__Array)ElPrnW();
				}
			}
			else
			{
				// When the voter is missing from the master, the name column shows the file number
				// and a not-found notice, padded to the width the name would have had.
				if (Empty(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6)) && !lVoteWHist)
				{
					la[1] = PadR("FILE " + Str2((__Float)lSSnum, 7) + " ** NOT FOUND **", 30, " ");
				}
				else
				{
					la[1] = PadR("FILE " + Str2((__Float)lSSnum, 7) + " ** NOT FOUND **", lVoteWHist ? 26 : 22, " ");
				}
			}
		}
		// Remembered so the survey form and one-row list can blank a repeated number.
		cLastNum = (string)la[0];
		SayWithFont(nLineNo, 14, RTrim((string)la[0]), __Usual._NIL, 2, false, false, 34);
		SayWithFont(nLineNo + 1, nBegCol + 3, la[6], __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLineNo, 18, la[1], __Usual._NIL, 1, false, false, nFontNum);
		LongFormResults(nLineNo);
		// Moves to the bottom of the six-line frame. With history two more lines follow, which is
		// why PrinterExpose adds 2 to nRecLines.
		AddLine(5);
		if (lVoteWHist)
		{
			AddLine(1);
			// The step is nInterval cut to a whole column. Codes start at nBegCol + 2 and results
			// at nBegCol + 4, so each result sits two columns right of its code.
			s = (int)(double)nInterval;
			w = nBegCol + 2;	// The Codes Column
			for (n = 1; n <= nElectLen; n++)
			{
				SayWithFont(nLineNo, w, aElectCode[n - 1, 0], __Usual._NIL, 1, false, false, 41);
				w = w + s;
			}
			w = nBegCol + 4;	// The Results Column
			for (n = 1; n <= nElectLen; n++)
			{
				SayWithFont(nLineNo, w, elections[n - 1], __Usual._NIL, 1, false, false, nFontNum);
				w = w + s;
			}
			AddLine(1);
		}
		return la;
	}

	/// <summary>
	/// Prints the result abbreviations on rows 0, 2 and 4 of a frame, inside the result column
	/// between 58 and 89, so they fit the six-line frames drawn by LongFormLines.
	/// </summary>
	public virtual __Usual LongFormResults(params __Usual[] args)
	{
		__Usual nTemLine = Arg(args, 0);

		SayWithFont(nTemLine, 62, "NI", __Usual._NIL, 1, false, false, 21);
		SayWithFont(nTemLine + 2, 62, "NH", __Usual._NIL, 1, false, false, 21);
		SayWithFont(nTemLine, 74, "INT", __Usual._NIL, 3, false, false, 21);
		SayWithFont(nTemLine + 2, 74, "IA/DAG", __Usual._NIL, 3, false, false, 21);
		SayWithFont(nTemLine, 83, "REG", __Usual._NIL, 1, false, false, 21);
		SayWithFont(nTemLine + 2, 83, "VAC", __Usual._NIL, 1, false, false, 21);
		SayWithFont(nTemLine + 4, 62, "Phone __________________", __Usual._NIL, 1, false, false, 21);
		return __Usual._NIL;
	}

	/// <summary>
	/// The text argument is not read. The plain layouts get a date-and-time line, "Continued" and
	/// the page number; the long form gets a legend that spells out the result abbreviations and a
	/// boxed page number.
	/// </summary>
	public override __Usual PageFooter(params __Usual[] args)
	{
		if (!lLongForm)
		{
			// Keeps the footer from showing page 0 when nothing started a page.
			if (nPageNo == 0)
			{
				nPageNo = 1;
			}
			if (!lSurveyForm)
			{
				DrawLine(nMaxLin - 1, nBegCol, nMaxLin - 1, nEndCol, 1);
			}
			SayWithFont(nMaxLin, nBegCol, "Printed " + Functions.XDateSpell(Functions.XDateToday(), false, false) + "  at " + cStartTime, __Usual._NIL, 1, false, false, 1);
			// On pages wider than 128 columns, "Continued" is placed further from the page number.
			if (nMaxUnt > 128)
			{
				SayWithFont(nMaxLin, nEndCol - 18, "Continued", __Usual._NIL, 2, false, false, 1);
			}
			else
			{
				SayWithFont(nMaxLin, nEndCol - 11, "Continued", __Usual._NIL, 2, false, false, 1);
			}
			SayWithFont(nMaxLin, nEndCol, "Page " + LTrim(Str2((__Float)nPageNo, 4)), __Usual._NIL, 2, false, false, 1);
			return __Usual._NIL;
		}
		else		// Print for longform
		{
			SayWithFont(nMaxLin - 2, 8, "NH", __Usual._NIL, 1, true, false, 21);
			SayWithFont(nMaxLin - 2, 35, "VAC", __Usual._NIL, 1, true, false, 21);
			SayWithFont(nMaxLin - 2, 67, "IA/DAG", __Usual._NIL, 1, true, false, 21);
			SayWithFont(nMaxLin - 1, 8, "NI", __Usual._NIL, 1, true, false, 21);
			SayWithFont(nMaxLin - 1, 35, "INT", __Usual._NIL, 1, true, false, 21);
			SayWithFont(nMaxLin - 1, 67, "REG", __Usual._NIL, 1, true, false, 21);
			SayWithFont(nMaxLin - 2, 14, "Not Home", __Usual._NIL, 1, false, false, 32);
			SayWithFont(nMaxLin - 2, 41, "Vacant", __Usual._NIL, 1, false, false, 32);
			SayWithFont(nMaxLin - 2, 75, "Inaccessible/Dangerous", __Usual._NIL, 1, false, false, 32);
			SayWithFont(nMaxLin - 1, 14, "Not Interested", __Usual._NIL, 1, false, false, 32);
			SayWithFont(nMaxLin - 1, 41, "Interested - Needs Info", __Usual._NIL, 1, false, false, 32);
			SayWithFont(nMaxLin - 1, 72, "Registration Form in Hand", __Usual._NIL, 1, false, false, 32);
			// The inner box at nEndCol - 10 frames the page number printed half a line above the
			// bottom line.
			DrawBox(nMaxLin - 3, nBegCol, nMaxLin, nEndCol, 0.5);
			DrawBox(nMaxLin - 3, nEndCol - 10, nMaxLin, nEndCol, 0.5);
			SayWithFontPix((__Float)nMaxLin - (__Float)1.5, nEndCol - 8, "Page " + LTrim(Str2((__Float)nPageNo, 4)), __Usual._NIL, 1, false, false, 32);
			return __Usual._NIL;
		}
	}

	/// <summary>
	/// Every call after the first closes the current page (the survey box, then the footer) before
	/// NewPage, so the very first call emits no footer. It then numbers the page, clears nPageCnt
	/// and prints the title, branch name and rule, leaving nLineNo at 4, the value EvenOddHeader
	/// tests against.
	/// </summary>
	public override __Usual PageHeader(params __Usual[] args)
	{
		__Usual cParTxt = Arg(args, 0);

		// This method prints the page header
		Default(ref cParTxt, cTitle);
		if (nPageNo > 0)
		{
			if (lSurveyForm)
			{
				AddLine(1);
				SurveyFormBox("H");
			}
			PageFooter("Continued");
			NewPage();
		}
		nPageNo++;
		nPageCnt = 0;
		SayWithFont(2, nBegCol, cParTxt, __Usual._NIL, 1, true, false, 3);
		SayWithFont(2, nEndCol, RTrim(Functions.XBranchName()), __Usual._NIL, 2, false, false, 2);
		DrawLine(3, nBegCol, 3, nEndCol, 1);
		nLineNo = 4;
		return __Usual._NIL;
	}

	/// <summary>
	/// Drives the whole report: it sizes columns for the chosen layout, prepares survey data, then
	/// walks the walk file, starting pages on break changes and handing each street group to a
	/// layout. It returns the base class's lSomethingPrinted.
	/// </summary>
	public override __Usual PrinterExpose(params __Usual[] args)
	{
		int l;
		string cTemType;
		string cKey;
		Codeblock keyBlock;
		XOrderSpec orderSpec;

		// Calculate number of lines and columns
		nRecLines = lLongForm ? 6 : 1;
		nLastLine = nMaxLin - 3;
		// The count of printed elections is the smaller of the codes supplied and nElectMax,
		// replacing any ElectLen value.
		nElectLen = (int)Min(ALen(aElectCode), (uint)nElectMax);
		// Set up kind of form to print
		if (lSurveyForm)
		{
			// Survey elections start at column 98, or further left if needed to give each one 5
			// columns. If nEndCol were 128 with 8 elections, 128 - 40 = 88 < 98, so they start at
			// 98 with an interval of (129 - 98) / 8 = 3.875. ReCalc runs first because it sets the
			// width nEndCol is read from.
			nElectCol = (__Float)98;
			ReCalc(128);
			if (nElectLen > 0)
			{
				nElectCol = (__Float)Max(nEndCol - (5 * nElectLen), nElectCol);
				nInterval = ((__Float)(nEndCol + 1) - nElectCol) / (__Float)nElectLen;
			}
			nLastLine = nMaxLin - 5;
		}
		else
		{
			if (lLongForm)
			{
				lStreetBreak = true;
				ReCalc(128);
				nLastLine = nMaxLin - 8;
				if (nElectLen > 0)
				{
					nElectCol = (__Float)77;
					// Integer spacing of at most 8 over the width beyond column 112; if nEndCol
					// were 160 with 6 elections, (160 - 112) / 6 = 8.
					nInterval = (__Float)Min(8, (nEndCol - 112) / nElectLen);
				}
				if (lVoteWHist)
				{
					nRecLines += 2;
				}
			}
			else
			{
				if (!lVoteWHist)
				{
					if (!lVoterID)
					{
						// The two-column list uses the narrower width, with evens starting at
						// column 50; a voter ID widens the page and moves evens to column 68.
						ReCalc(96);
						nEvenLen = 47;
						nEvenCol = 50;
						nOddCol = nBegCol;
					}
					else
					{
						nEvenLen = 60;
						ReCalc(128);
						nEvenCol = 68;
						nOddCol = nBegCol;
					}
				}
				else
				{
					// Phone numbers or IDs take room, so the wide 175-column page is chosen from
					// 13 elections instead of 17, and elections start at column 83 instead of 70.
					l = (!lPhoneNumbers && !lVoterID) ? 17 : 13;
					ReCalc(nElectLen >= l ? 175 : 128);
					nBegCol = 10;
					if (nElectLen > 0)
					{
						nElectCol = (__Float)((!lPhoneNumbers && !lVoterID) ? 70 : 83);
						// If nEndCol were 128 with 10 elections starting at 70, the spacing is
						// (129 - 70) / 10 = 5.9; spacing never exceeds 8.
						nInterval = (__Float)Min(8, ((__Float)(nEndCol + 1) - nElectCol) / (__Float)nElectLen);
					}
					else
					{
						Functions.MsgBox("No elections to report!");
					}
				}
			}
		}
		// Set up Street Breaks
		nPageMax = 48 / nRecLines;
		// Precinct takes precedence over ward, and ward over municipality.
		if (!Empty(cPrecinct))
		{
			cSIndex = "P";
		}
		else if (!Empty(cWard))
		{
			cSIndex = "W";
		}
		else if (!Empty(cMunTwp))
		{
			cSIndex = "M";
		}
		// Set up walk file
		// File Type is in globals - see if it is for survey inquiry
		if (__StringEquals(cFType, "S"))
		{
			// Check each record to see if it has been corrected and add corrections
			CheckSeps();
			// Create walk index only if not running XSHARP - does not deal with Delete filter
			if (!Functions.IsXSharp)
			{
				// The non-X# route builds and selects the walk index through the shared helpers.
				Functions.BuildSeaCdxIndex(oServer, cSIndex, "W");
				oServer.SetOrder(Functions.XSeaOrdname(cSIndex));
			}
			else
			{
				// Under X# the file is reopened and a PRECINCT order is created directly. Its key
				// is the upper-cased SSEP and first 15 name characters, then the file number as 7
				// characters, the type and the date as yyyymmdd, so records sort by street and
				// house number, then name.
				oServer.Close();
				oServer = new XUseFile("IVSEA000", "IVSEA000", false, false, 7, false);
				keyBlock = new ExpressionBlock(new NoArgDelegate<__Usual>(BuildKey), " { || Upper( _FIELD->SSEP + SubStr(_FIELD->SNAME,1,15) ) + Str(_FIELD->SANO,7) + _FIELD->STYPE + DToS(_FIELD->SDATE) }");
				// This string and the BuildKey block describe the same key and must be changed
				// together; the same holds for the ForCond string and IsNotDeleted.
				cKey = "Upper(SSEP+SubStr(SNAME,1,15))+STR(SANO,7)+STYPE+DToS(SDATE)";
				orderSpec = new XOrderSpec("PRECINCT", oServer.CdxFileName, cKey, keyBlock);
				orderSpec.ForCond = "! DELETED()";
				orderSpec.ForBlock = new ExpressionBlock(new NoArgDelegate<__Usual>(IsNotDeleted), " { || ! DELETED() }");
				orderSpec.FileDesc = (string)oServer.CdxFileName;
				orderSpec.OrderDesc = "PRECINCT";
				oServer.OrderListAdd(orderSpec);
				oServer.CreateOrder();
				oServer.Commit();
				oServer.SetIndex(oServer.CdxFileName);
				oServer.SetOrder("PRECINCT");
			}
		}

		oPrintBar.InitShow(oServer.RecCount);
		oFxProgress.Buffer = "Printing Walk List";
		oServer.GoTop();
		// The fixed starting value only decides the first comparison below; the first record
		// normally differs and so starts the first page.
		cTemType = "XX@!@~(*XXM";
		while (!(bool)oServer.EoF)
		{
			DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			// A change in the break value (precinct, ward or municipality) starts a page. For
			// survey data the title also comes from the break name, with "Walk List" used when it
			// is empty.
			if (cTemType != Functions.PageBreakVar(cSIndex, cFType, oServer))
			{
				cTemType = Functions.PageBreakVar(cSIndex, cFType, oServer);
				if (cFType != "L")
				{
					cTitle = Functions.BreakName(cSIndex, cFType, oServer);
				}
				if (Empty(cTitle))
				{
					cTitle = "Walk List";
				}
				PageHeader();
			}
			else
			{
				// Equivalent to lStreetBreak || nLineNo >= nMaxLin - 4. Each pass takes one street
				// group, or what is left of it after WalkList1 stopped at the page bottom, so that
				// remainder gets a fresh heading.
				if ((!lStreetBreak && nLineNo >= (nMaxLin - 4)) || lStreetBreak)
				{
					PageHeader();
				}
			}
			if (__StringEquals(cFType, "L"))
			{
				// cStreet is the grouping key compared by WalkList1 and WalkList2, built from the
				// same substrings they use; cSHeading is the readable form with single spaces
				// between the parts.
				cStreet = Upper(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 9, 22) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 7, 4) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 1, 2));
				cSHeading = AllTrim(Upper(Trim(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 9, 22)) + Space(1) + Trim(SubStr3((string)oServer.FIELDGET(FieldNames._address2), 7, 4)) + Space(1) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 1, 2)));
			}
			else
			{
				// The 22 + 4 + 2 characters equal the first 28 of SSEP, which is what the survey
				// loops compare against.
				cStreet = Upper(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 1, 22) + SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 23, 4) + SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 27, 2));
				cSHeading = AllTrim(Upper(Trim(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 1, 22)) + Space(1) + Trim(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 23, 4)) + Space(1) + SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 27, 2)));
			}
			lCont = false;	// In case this is a continued page, the even/odd head will show (continued)
			// Handle Survey Printing
			if (lSurveyForm)
			{
				WalkList2();
			}
			// Handle Longform Printing
			else if (lLongForm)
			{
				WalkList2();
			}
			// New code to handle even and odd in separate columns
			else if (!lVoteWHist && !lVoterID)
			{
				SayWithFont(nLineNo, 16, cSHeading, __Usual._NIL, 1, true, false, 2);
				AddLine(1);
				Midline(0.5);
				WalkList1();
				// The closing rule is drawn only while there is room above the footer.
				if (nLineNo < (nMaxLin - 4))
				{
					Midline(1);
				}
			}
			// Old
			else
			{
				WalkList2();
			}
		}
		// After an abort the footer reads interrupted, and the long form skips its blank referral
		// page.
		PageFooter(!__Usual.__InexactEquals(AbortPrint, true) ? "End of Report" : "* INTERRUPTED *");
		if (!lAbortPrint && lLongForm)
		{
			LongFormBlank();
		}
		return lSomethingPrinted;
	}

	/// <summary>
	/// Compiled form of the PRECINCT key string, evaluated against the current record.
	/// </summary>
	private static __Usual BuildKey()
	{
		return (__Usual)(Upper((string)(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 15))) + Str(__FieldGet("SANO"), 7)) + __FieldGet("STYPE") + DToS((__Date)__FieldGet("SDATE"));
	}

	/// <summary>
	/// Compiled form of the order's "! DELETED()" condition, which keeps deleted records out of the
	/// index.
	/// </summary>
	private static __Usual IsNotDeleted()
	{
		return !Deleted();
	}

	/// <summary>
	/// Prints one voter in the column group starting at nColumn: the house number ending at +5,
	/// unit and name at +7, party at +30 and age and sex at +32, then the optional phone and ID. It
	/// counts the record in nPageCnt.
	/// </summary>
	public virtual __Usual SayItem(params __Usual[] args)
	{
		__Usual nLine = Arg(args, 0);
		__Usual nColumn = Arg(args, 1);
		__Usual cHousenum = Arg(args, 2);
		__Array aInfo = (__Array)Arg(args, 3);

		SayWithFont(nLine, nColumn + 5, RTrim((string)cHousenum), __Usual._NIL, 2, false, false, nFontNum);
		SayWithFont(nLine, nColumn + 7, LTrim((string)(aInfo[6] + Space(2) + aInfo[1])), __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLine, nColumn + 30, aInfo[4], __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLine, nColumn + 32, aInfo[2], __Usual._NIL, 1, false, false, nFontNum);
		if (lPhoneNumbers)
		{
			SayWithFont(nLine, nColumn + 37, aInfo[5], __Usual._NIL, 1, false, false, nFontNum);
		}
		if (lVoterID)
		{
			SayWithFont(nLine, nColumn + 50, aInfo[0], __Usual._NIL, 1, false, false, nFontNum);
		}
		nPageCnt++;
		return __Usual._NIL;
	}

	/// <summary>
	/// The argument is not read. Drawing from nLine1 to the current line and then moving nLine1
	/// down makes consecutive boxes share their edges.
	/// </summary>
	public virtual __Usual SurveyFormBox(params __Usual[] args)
	{
		DrawBox(nLine1, nBegCol, nLineNo, nEndCol, 0.5);
		nLine1 = nLineNo;
		return __Usual._NIL;
	}

	/// <summary>
	/// Prints one survey-form row from the master record, falling back to a not-found name. A new
	/// household box starts whenever la[0] differs from the previous row, and headings are
	/// reprinted with "(continued)" after a page break.
	/// </summary>
	public virtual __Usual SurveyFormPrn(params __Usual[] args)
	{
		// This prints the details for a survey form
		uint n;
		__Array la = new __Array(new __Usual[] { "", "", "", "", "", "", "", "" });
		__Array elections;
		__Float w;

		elections = new __Array();
		nPageCnt++;
		if (__StringEquals(cFType, "L"))
		{
			n = (uint)Val((string)oServer.FIELDGET(FieldNames._filenum));
			la[0] = SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6);
		}
		else
		{
			n = (uint)oServer.FIELDGET(FieldNames._sano);
			la[0] = SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6);
		}
		// Only a successful Seek fills the row and the election results; otherwise those columns
		// stay blank.
		if ((bool)oMaster.Seek(n, false, false))
		{
			la[1] = Functions.XMakeName((string)oMaster.FIELDGET(FieldNames._fpref), (string)oMaster.FIELDGET(FieldNames._ffirst), (string)oMaster.FIELDGET(FieldNames._fmiddle),
				(string)oMaster.FIELDGET(FieldNames._flast), (string)oMaster.FIELDGET(FieldNames._fsuff), 22, nNameStyle);
			la[6] = RTrim((string)oMaster.FIELDGET(FieldNames._faddr1));
			la[0] = oMaster.FIELDGET(FieldNames._fssn);
			la[5] = oMaster.FIELDGET(FieldNames._ft1);
			la[2] = Functions.XAgeCalc((string)oMaster.FIELDGET(FieldNames._fdob));
			la[3] = oMaster.FIELDGET(FieldNames._fsex);
			la[4] = oMaster.FIELDGET(FieldNames._fparty);
			elections = (__Array)ElPrnW();
		}
		else
		{
			la[1] = PadR("FILE " + Str2((__Float)n, 7) + " ** NOT FOUND **", 26, " ");
		}
		// A change of la[0] closes the box around the previous group, except after EvenOddHeader
		// cleared cLastNum to blanks.
		if (__Usual.__InexactNotEquals(la[0], cLastNum))
		{
			if (!Empty(cLastNum))
			{
				AddLine(1);
				SurveyFormBox("W");
			}
			cLastNum = (string)la[0];
		}
		// Divert for a new page
		AddLine(1);
		// Allows three lines past nLastLine before breaking; PrinterExpose sets nLastLine to
		// nMaxLin - 5 for this layout, so rows reach nMaxLin - 2.
		if (nLineNo > nLastLine + 3)
		{
			PageHeader();
			lCont = true;
			// Instr tests whether the 6th character of la[0] is one of these even digits, which
			// picks the matching heading for the continued page.
			if (Instr(SubStr3((string)la[0], 6, 1), "24680"))	// Only one odd or even header will be printed
			{
				EvenOddHeader("E");
			}
			else
			{
				EvenOddHeader("O");
			}
		}
		// Draw Records lines
		SayWithFont(nLineNo, nBegCol + 2, la[1], __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLineNo, 31, la[4], __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLineNo, 34, la[2], __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLineNo, 38, la[3], __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLineNo, 42, la[6], __Usual._NIL, 1, false, false, nFontNum);
		if (lPhoneNumbers)
		{
			SayWithFont(nLineNo, 72, la[5], __Usual._NIL, 1, false, false, nFontNum);
		}
		if (lVoterID)
		{
			SayWithFont(nLineNo, 87, la[0], __Usual._NIL, 1, false, false, nFontNum);
		}
		// Results line up under the codes because both start at nElectCol and step by nInterval.
		w = nElectCol;
		for (int x = 1; x <= nElectLen; x++)
		{
			SayWithFont(nLineNo, w, elections[x - 1], __Usual._NIL, 1, false, false, nFontNum);
			w += nInterval;
		}
		nPageCnt++;
		return la;
	}

	/// <summary>
	/// Fills an eight-slot array in the same slot layout as LongFormPrn, for WalkList1 and
	/// WalkList3; slots with no data stay empty strings.
	/// </summary>
	public virtual __Usual WalkInfo(params __Usual[] args)
	{
		// This function fills an array with master voter data for the walk list
		// It does not delineate between list formats
		// It should handle an empty master - though it should not be called if the master is empty
		// It returns information that can be handled by the appropriate list format
		__Array la;
		uint n;
		byte m = 30;

		la = new __Array(new __Usual[] { "", "", "", "", "", "", "", "" });
		nPageCnt++;
		if (__StringEquals(cFType, "L"))
		{
			if (SubStr3((string)oServer.FIELDGET(FieldNames._phone1), 6, 1) != Space(1))
			{
				// Same phone rule as LongFormPrn: from the 6th character on, or the whole field
				// with history, with blank fillers of 6 or 13.
				la[5] = !lVoteWHist ? (__Usual)SubStr2((string)oServer.FIELDGET(FieldNames._phone1), 6) : oServer.FIELDGET(FieldNames._phone1);
			}
			else
			{
				la[5] = !lVoteWHist ? Space(6) : Space(13);
			}
			la[0] = SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6);
			if (lVoteWHist)
			{
				la[6] = SubStr3((string)oServer.FIELDGET(FieldNames._address2), 14, 14);
			}
			else
			{
				la[6] = AllTrim(SubStr3((string)oServer.FIELDGET(FieldNames._address2), 14, 14));
			}
			if (Empty(la[6]) && !Empty(SubStr2((string)oServer.FIELDGET(FieldNames._address2), 31)))
			{
				la[6] = AllTrim(SubStr2((string)oServer.FIELDGET(FieldNames._address2), 31));
				if (lVoteWHist)
				{
					la[6] = PadR(la[6], 14, " ");
				}
			}
			else
			{
				la[1] = AllTrim(SubStr2((string)oServer.FIELDGET(FieldNames._address2), 31));
			}
			if (Empty(la[6]) || lVoteWHist)
			{
				if (Empty(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6)) && !lVoteWHist)
				{
					la[1] = Functions.XMakeName((string)oServer.FIELDGET(FieldNames._prefix), (string)oServer.FIELDGET(FieldNames._firstname),
						(string)oServer.FIELDGET(FieldNames._mname), Upper((string)oServer.FIELDGET(FieldNames._lastname)),
						(string)oServer.FIELDGET(FieldNames._suffix), 30, nNameStyle);
				}
				else
				{
					// With history, or when a house number is present, the prefix is left out of
					// the name.
					la[1] = Functions.XMakeName("", (string)oServer.FIELDGET(FieldNames._firstname),
						(string)oServer.FIELDGET(FieldNames._mname), Upper((string)oServer.FIELDGET(FieldNames._lastname)),
						(string)oServer.FIELDGET(FieldNames._suffix), lVoteWHist ? (byte)26 : (byte)30, nNameStyle);
				}
			}
			else
			{
				if (__Usual.__InexactEquals(la[6], "APT") ||
					__Usual.__InexactEquals(la[6], "BOX") ||
					__Usual.__InexactEquals(la[6], "LOT") ||
					__Usual.__InexactEquals(la[6], "STE"))
				{
					la[6] = Functions.CapFirst(SubStr3((string)la[6], 1, 3)) + Space(1) + LTrim(SubStr2((string)la[6], 4));
				}
				// Same shared-width rule as LongFormPrn: 30 or 22 minus the unit's length, with
				// the checked cast throwing if the unit is longer.
				la[1] = Functions.XMakeName((string)oServer.FIELDGET(FieldNames._prefix), (string)oServer.FIELDGET(FieldNames._firstname),
					(string)oServer.FIELDGET(FieldNames._mname), Upper((string)oServer.FIELDGET(FieldNames._lastname)),
					(string)oServer.FIELDGET(FieldNames._suffix), checked((byte)((Empty(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6)) ? 30u : 22u) - SLen((string)la[6]))), nNameStyle);
			}
			if (__Usual.__InexactEquals(oServer.FIELDGET(FieldNames._key), "I"))
			{
				n = (uint)Val((string)oServer.FIELDGET(FieldNames._filenum));
				if ((bool)oMaster.Seek(n, false, false))
				{
					la[0] = oMaster.FIELDGET(FieldNames._fssn);
					la[2] = (__Usual)(Functions.XAgeCalc((string)oMaster.FIELDGET(FieldNames._fdob)) + Space(1)) + oMaster.FIELDGET(FieldNames._fsex);
					la[4] = oMaster.FIELDGET(FieldNames._fparty);
					if (lVoteWHist)
					{
						la[6] = la[6] + (!Empty(oMaster.FIELDGET(FieldNames._frecpt)) ? "*$* " : Space(4));
						la[6] = la[6] + (!Empty(oMaster.FIELDGET(FieldNames._fworker)) ? "*W*" : Space(3));
					}
				}
			}
		}
		else
		{
			n = (uint)oServer.FIELDGET(FieldNames._sano);
			oMaster.Seek(n, false, false);
			la[0] = SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6);
			if (lVoteWHist)
			{
				la[6] = SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 39, 14);
			}
			else
			{
				la[6] = AllTrim(SubStr2((string)oServer.FIELDGET(FieldNames._ssep), 39));
			}
			if (Empty(la[6]) && !Empty(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 35, 4)))
			{
				la[6] = AllTrim(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 35, 4));
				if (lVoteWHist)
				{
					la[6] = PadR(la[6], 14, " ");
				}
			}
			// For survey data only the width m is chosen here; it is applied below, either to the
			// master name or to the walk file's own name field.
			if (Empty(la[6]) || lVoteWHist)
			{
				if (Empty(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6)) && !lVoteWHist)
				{
					m = 30;
				}
				else
				{
					m = lVoteWHist ? (byte)26 : (byte)22;
				}
			}
			else
			{
				if (__StringEquals(Upper((string)la[6]), "APT") ||
					__StringEquals(Upper((string)la[6]), "BOX") ||
					__StringEquals(Upper((string)la[6]), "LOT") ||
					__StringEquals(Upper((string)la[6]), "STE"))
				{
					la[6] = Functions.CapFirst(SubStr3((string)la[6], 1, 3)) + Space(1) + LTrim(SubStr2((string)la[6], 4));
				}
				if (!lVoteWHist)
				{
					m = Empty(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6)) ? (byte)30 : (byte)23;
				}
			}
			// A non-empty unit goes through LowFld before the history markers are appended to it.
			if (!Empty(la[6]))
			{
				la[6] = Functions.LowFld((string)la[6]);
			}
			if ((bool)oMaster.Seek(n, false, false))
			{
				la[1] = Functions.XMakeName((string)oMaster.FIELDGET(FieldNames._fpref), (string)oMaster.FIELDGET(FieldNames._ffirst), (string)oMaster.FIELDGET(FieldNames._fmiddle),
					(string)oMaster.FIELDGET(FieldNames._flast), (string)oMaster.FIELDGET(FieldNames._fsuff), m, nNameStyle);
				la[0] = oMaster.FIELDGET(FieldNames._fssn);
				la[5] = oMaster.FIELDGET(FieldNames._ft1);
				la[2] = (__Usual)(Functions.XAgeCalc((string)oMaster.FIELDGET(FieldNames._fdob)) + Space(1)) + oMaster.FIELDGET(FieldNames._fsex);
				la[4] = oMaster.FIELDGET(FieldNames._fparty);
				if (lVoteWHist)
				{
					la[6] = la[6] + (!Empty(oMaster.FIELDGET(FieldNames._frecpt)) ? "*$* " : Space(4));
					la[6] = la[6] + (!Empty(oMaster.FIELDGET(FieldNames._fworker)) ? "*W*" : Space(3));
				}
			}
			else
			{
				// When the voter is not in the master, the walk record's own name is cut to the
				// chosen width.
				la[1] = SubStr3((string)oServer.FIELDGET(FieldNames._sname), 1, m);
			}
		}
		return la;
	}

	/// <summary>
	/// Prints one street in two columns: odd house numbers at nOddCol and the rest at nEvenCol,
	/// each column keeping its own line counter from the current line. It stops at a street change,
	/// the end of the file, the odd column reaching nLastLine or the even column reaching nMaxLin -
	/// 3, leaving the pointer on the first unprinted record.
	/// </summary>
	public virtual __Usual WalkList1(params __Usual[] args)
	{
		__Array la;
		string evencol;
		string oddcount;
		string evencount;
		int evlines;
		int odlines;

		evlines = nLineNo - 1;
		odlines = nLineNo - 1;
		oddcount = Space(6);
		evencount = Space(6);
		if (__StringEquals(cFType, "L"))
		{
			while (__StringEquals(cStreet, Upper(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 9, 22) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 7, 4) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 1, 2))) &&
				odlines < nLastLine && evlines < (nMaxLin - 3) && !(bool)oServer.EoF)
			{
				la = (__Array)WalkInfo();
				// The 6th character of the house number decides the column; anything not an odd
				// digit, including a blank, goes to the even side.
				if (Instr(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 6, 1), "13579"))
				{
					odlines = odlines + 1;
					// A house number equal to the previous one in the same column is replaced by
					// blanks, so several voters at one address show the number once.
					evencol = __StringEquals(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6), oddcount) ? Space(6) : SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6);
					SayItem(odlines, nOddCol, evencol, la);
					oddcount = SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6);
				}
				else
				{
					evlines = evlines + 1;
					// Blank house numbers are also printed as blanks rather than as an empty
					// number.
					if (Empty(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6)) || __StringEquals(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6), evencount))
					{
						evencol = Space(6);
					}
					else
					{
						evencol = SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6);
					}
					SayItem(evlines, nEvenCol, evencol, la);
					evencount = SubStr3((string)oServer.FIELDGET(FieldNames._address1), 1, 6);
				}
				oServer.Skip(1);
			}
		}
		else
		{
			while (__StringEquals(cStreet, SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 1, 28)) &&
				odlines < nLastLine && evlines < (nMaxLin - 3) && !(bool)oServer.EoF)
			{
				la = (__Array)WalkInfo();
				// Position 34 is the last character of the house number at SSEP positions 29-34.
				if (Instr(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 34, 1), "13579"))
				{
					odlines = odlines + 1;
					evencol = __StringEquals(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6), oddcount) ? Space(6) : SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6);
					SayItem(odlines, nOddCol, evencol, la);
					oddcount = SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6);
				}
				else
				{
					evlines = evlines + 1;
					if (Empty(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6)) || __StringEquals(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6), evencount))
					{
						evencol = Space(6);
					}
					else
					{
						evencol = SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6);
					}
					SayItem(evlines, nEvenCol, evencol, la);
					evencount = SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 29, 6);
				}
				oServer.Skip(1);
			}
		}
		nLineNo = (int)(Max(odlines, evlines) + 1);
		return __Usual._NIL;
	}

	/// <summary>
	/// Makes up to three passes over one street, starting from the current record n. It counts odd
	/// and even records, prints the odd ones, then returns to nEvenRec to print the even ones. It
	/// ends with the pointer on the first record after the street, which PrinterExpose's loop
	/// continues from.
	/// </summary>
	public virtual __Usual WalkList2(params __Usual[] args)
	{
		// The call is from PrinterExpose -- this is a switch which routes for the type of data
		__Usual l;
		uint n;

		// l holds the line where a pass starts; WalkList2A prints a heading only while nLineNo
		// still equals it, or after a page break.
		l = nLineNo;
		cEvenHead = cSHeading + " (even numbers)";
		cOddHead = cSHeading + " (odd numbers)";
		n = (uint)oServer.RecNo;
		nEvenCnt = 0;
		nOddCnt = 0;
		if (__StringEquals(cFType, "L"))
		{
			while (__StringEquals(cStreet, Upper(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 9, 22) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 7, 4) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 1, 2))) &&
				!(bool)oServer.EoF)
			{
				if (Instr(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 6, 1), "13579"))
				{
					nOddCnt++;
				}
				else
				{
					nEvenCnt++;
				}
				oServer.Skip(1);
			}
			// Rewinds to the street's first record after the counting pass.
			oServer.GoTo(n);
			while (__StringEquals(cStreet, Upper(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 9, 22) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 7, 4) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 1, 2))) &&
				!(bool)oServer.EoF)
			{
				// A record that would fall below nLastLine starts a new page, and lCont makes the
				// next heading say "(continued)".
				if (nLineNo > nLastLine)
				{
					PageHeader();
					lCont = true;
				}
				WalkList2A(l, "O");
				oServer.Skip(1);
			}
			if (nEvenRec != 0)
			{
				l = nLineNo;
				oServer.GoTo(nEvenRec);
				// With even/odd breaks on, evens that would overflow the page start on a new one.
				// With nPageMax 48, 30 rows already printed and 20 evens, 30 + 20 = 50 > 48, so a
				// page break comes first.
				if (lEvenOddBreak && (nPageCnt + nEvenCnt) > nPageMax)
				{
					PageHeader();
					l = nLineNo;
				}
				while (__StringEquals(cStreet, Upper(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 9, 22) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 7, 4) + SubStr3((string)oServer.FIELDGET(FieldNames._address2), 1, 2))) && !(bool)oServer.EoF)
				{
					if (nLineNo > nLastLine)
					{
						PageHeader();
						lCont = true;
					}
					WalkList2A(l, "E");
					oServer.Skip(1);
				}
				// Cleared so the next street's odd pass can record its own first even record.
				nEvenRec = 0;
			}
		}
		else
		{
			// For survey data this pass only walks to the end of the street; nOddCnt and nEvenCnt
			// stay at zero.
			while (__StringEquals(cStreet, SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 1, 28)) && !(bool)oServer.EoF)
			{
				oServer.Skip(1);
			}
			oServer.GoTo(n);
			while (__StringEquals(cStreet, SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 1, 28)) && !(bool)oServer.EoF)
			{
				if (nLineNo > nLastLine)
				{
					PageHeader();
					lCont = true;
				}
				WalkList2A(l, "O");
				oServer.Skip(1);
			}
			if (nEvenRec != 0)
			{
				l = nLineNo;
				oServer.GoTo(nEvenRec);
				if (lEvenOddBreak && (nPageCnt + nEvenCnt) > nPageMax)
				{
					PageHeader();
					l = nLineNo;
				}
				while (__StringEquals(cStreet, SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 1, 28)) && !(bool)oServer.EoF)
				{
					if (nLineNo > nLastLine)
					{
						PageHeader();
						lCont = true;
					}
					WalkList2A(l, "E");
					oServer.Skip(1);
				}
				nEvenRec = 0;
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Handles one record for the pass named by the second argument ("O" or "E") and prints it
	/// through WalkList2B only when its parity matches. The first argument is the pass's starting
	/// line, used to decide when to print a heading.
	/// </summary>
	public virtual __Usual WalkList2A(params __Usual[] args)
	{
		__Usual nTemLine = Arg(args, 0);
		__Usual EVENODD = Arg(args, 1);

		// Determine odd or even break
		if (__StringEquals(cFType, "L"))
		{
			// Instr tests the last house-number digit against the odd digits; in the even test a
			// blank also counts as even.
			if (Instr(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 6, 1), "13579") && __Usual.__InexactEquals(EVENODD, "O"))
			{
				if (__Usual.__InexactEquals(nLineNo, nTemLine) || lCont)
				{
					EvenOddHeader("O");
				}
				WalkList2B();
			}
			else if (Instr(SubStr3((string)oServer.FIELDGET(FieldNames._address1), 6, 1), " 02468"))
			{
				if (__Usual.__InexactEquals(EVENODD, "E"))
				{
					if (__Usual.__InexactEquals(nLineNo, nTemLine) || lCont)
					{
						EvenOddHeader("E");
					}
					WalkList2B();
				}
				else	// record the first even record to print upon completing  odd lines
				{
					// Only the first even record met in the odd pass is kept, since the even pass
					// reads forward from it.
					if (nEvenRec == 0)
					{
						nEvenRec = (uint)oServer.RecNo;
					}
				}
			}
			else
			{
				// A last character that is neither an odd digit, an even digit nor a blank clears
				// the pending even record.
				nEvenRec = 0;
			}
		}
		else
		{
			if (Instr(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 34, 1), "13579") && __Usual.__InexactEquals(EVENODD, "O"))
			{
				if (__Usual.__InexactEquals(nLineNo, nTemLine) || lCont)
				{
					EvenOddHeader("O");
				}
				WalkList2B();
			}
			else if (Instr(SubStr3((string)oServer.FIELDGET(FieldNames._ssep), 34, 1), " 02468"))
			{
				if (__Usual.__InexactEquals(EVENODD, "E"))
				{
					if (__Usual.__InexactEquals(nLineNo, nTemLine) || lCont)
					{
						EvenOddHeader("E");
					}
					WalkList2B();
				}
				else	// record the first even record to print upon completing  odd lines
				{
					if (nEvenRec == 0)
					{
						nEvenRec = (uint)oServer.RecNo;
					}
				}
			}
			else
			{
				nEvenRec = 0;
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Sends the current record to the survey, long-form or one-row printer according to the layout
	/// flags, in that order of precedence.
	/// </summary>
	public virtual __Usual WalkList2B(params __Usual[] args)
	{
		if (lSurveyForm)
		{
			SurveyFormPrn();
		}
		else if (lLongForm)
		{
			LongFormPrn();
		}
		else
		{
			WalkList3();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Prints one row from WalkInfo's array with a thin rule above it, blanking a number equal to
	/// the previous row's.
	/// </summary>
	public virtual __Usual WalkList3(params __Usual[] args)
	{
		// Kept for backwards compatibility -- previous method for one column printing
		// This method uses WalkInfo to fill the la array then prints the values
		__Array la;
		__Array el;
		__Float w;

		la = (__Array)WalkInfo();
		if (__Usual.__InexactEquals(la[0], cLastNum))
		{
			la[0] = Space(6);
		}
		else
		{
			cLastNum = (string)la[0];
		}
		DrawLineUnder(nLineNo, nBegCol, nLineNo, nMaxUnt, 0.5);
		AddLine(1);
		SayWithFont(nLineNo, 16, RTrim((string)la[0]), __Usual._NIL, 2, true, false, nFontNum);
		SayWithFont(nLineNo, 18, LTrim((string)la[6]), __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLineNo, 30, la[1], __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLineNo, 59, la[4], __Usual._NIL, 1, false, false, nFontNum);
		SayWithFont(nLineNo, 62, la[2], __Usual._NIL, 1, false, false, nFontNum);
		// A voter ID takes column 69 ahead of the phone number, so both are never printed
		// together.
		if (lVoterID)
		{
			SayWithFont(nLineNo, 69, la[0], __Usual._NIL, 1, false, false, nFontNum);
		}
		else if (lPhoneNumbers)
		{
			SayWithFont(nLineNo, 69, la[5], __Usual._NIL, 1, false, false, nFontNum);
		}
		if (lVoteWHist)
		{
			// ElPrnW reads whichever master record the Seek in WalkInfo left current.
			el = (__Array)ElPrnW();
			w = nElectCol;
			for (int n = 1; n <= nElectLen; n++)
			{
				SayWithFontPix(nLineNo, w, el[n - 1], __Usual._NIL, 1, false, false, nFontNum);
				w += nInterval;
			}
		}
		nPageCnt++;
		return true;
	}
}
