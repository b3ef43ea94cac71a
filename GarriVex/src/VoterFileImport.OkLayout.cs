/*
 * Describes one fixed voter-file layout and turns its vote-history records into per-voter marks.
 * OKInit sets 49 column positions and a 48-entry table of election dates. OKStructure returns 49
 * character field definitions in the same order as those positions. OKVoteHistory reads the oVOTES
 * records for one voter, finds each record's election date in the aElections table that OKInit
 * fills, and writes a mark at that election's slot. Its results are left in the shared fields
 * cVotes and cPoll, and it also overwrites VoteCode, FileCountTotal and ErrorCount.
 */
using XSharp;
using VO;
using WindowCommands;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static WindowCommands.Functions;

public partial class VoterFileImport {

	/// <summary>
	/// Fills the column-position fields and the election table that OKVoteHistory searches, then
	/// returns NIL.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual OKInit([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x) 
	{
		// Positions run 1 through 49 with no gaps, in the same order as the entries OKStructure
		// returns, so position N lines up with the Nth field definition.
		A_PRECINCT		  = 1;
		A_LASTNAME		  = 2;
		A_FIRSTNAME		  = 3;
		A_MIDDLENAME	  = 4;
		A_SUFFIX			  = 5;
		A_VOTERID			  = 6;
		A_PARTY			  = 7;
		A_STATUS			  = 8;
		A_STNUM			  = 9;
		A_STDIR			  = 10;
		A_STNAME			  = 11;
		A_STTYPE			  = 12;
		A_BLDG			  = 13;
		A_RCITY			  = 14;
		A_ZIP5			  = 15;
		A_DOB			  = 16;
		A_REGDATE		  = 17;
		A_MAILSTR1		  = 18;
		A_MAILSTR2		  = 19;
		A_MAILCITY		  = 20;
		A_MAILSTATE		  = 21;
		A_MAILZIP		  = 22;
		A_MUNI			  = 23;
		A_MUNISUB		  = 24;
		A_SCH			  = 25;
		A_SCHSUB			  = 26;
		A_TECHCTR		  = 27;
		A_TECHCTRSUB	  = 28;
		A_COUNTYCOMM	  = 29;
		A_VH1			  = 30;
		A_HM1			  = 31;
		A_VH2			  = 32;
		A_HM2			  = 33;
		A_VH3			  = 34;
		A_HM3			  = 35;
		A_VH4			  = 36;
		A_HM4			  = 37;
		A_VH5			  = 38;
		A_HM5			  = 39;
		A_VH6			  = 40;
		A_HM6			  = 41;
		A_VH7			  = 42;
		A_HM7			  = 43;
		A_VH8			  = 44;
		A_HM8			  = 45;
		A_VH9			  = 46;
		A_HM9			  = 47;
		A_VH10			  = 48;
		A_HM10			  = 49;

		// Each entry holds a date string in MM/DD/YYYY text as element 1 and its position as a
		// string in element 2. The first nine entries also carry a NIL third element. Entries run
		// from newest to oldest, so AScan returns 1 for 11/08/2016 and 48 for 11/02/2010. That
		// index is the character slot OKVoteHistory writes.
		aElections 		= new __Array(new __Usual[0]);
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"11/08/2016","1",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"08/23/2016","2",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"06/28/2016","3",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"04/05/2016","4",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"03/01/2016","5",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"02/09/2016","6",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"01/12/2016","7",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"11/10/2015","8",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"10/13/2015","9",__Usual._NIL}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"09/08/2015","10"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"08/11/2015","11"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"06/09/2015","12"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"05/12/2015","13"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"04/07/2015","14"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"03/03/2015","15"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"02/10/2015","16"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"01/13/2015","17"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"11/04/2014","18"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"08/26/2014","19"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"06/24/2014","20"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"04/01/2014","21"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"03/04/2014","22"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"02/11/2014","23"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"01/14/2014","24"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"11/12/2013","25"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"10/08/2013","26"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"09/10/2013","27"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"08/13/2013","28"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"06/11/2013","29"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"05/14/2013","30"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"04/02/2013","31"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"03/05/2013","32"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"02/12/2013","33"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"11/06/2012","34"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"08/28/2012","35"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"06/26/2012","36"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"04/03/2012","37"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"03/06/2012","38"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"02/14/2012","39"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"11/08/2011","40"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"10/11/2011","41"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"09/13/2011","42"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"08/09/2011","43"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"04/05/2011","44"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"03/01/2011","45"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"02/08/2011","46"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"12/14/2010","47"}));
		AAdd(aElections, (__Usual)new __Array(new __Usual[] {"11/02/2010","48"}));

		return __Usual._NIL;
	}

	/// <summary>
	/// Builds a fresh array of {name, type, length, decimals} entries with every field typed "C"
	/// and zero decimals, and returns it wrapped as a usual.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual OKStructure([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
	{
		__Array a_Structure;

		a_Structure 			= new __Array(new __Usual[0]);
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"PRECINCT",   "C",  6,  0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"LASTNAME",   "C", 24,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"FIRSTNAME",  "C", 20,  0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"MIDDLENAME", "C", 15,  0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"SUFFIX",     "C",  3,  0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VOTERID",    "C",  9,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"PARTY",      "C",  3,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"STATUS",     "C",  1,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"STNUM",      "C",  6, 	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"STDIR",      "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"STNAME",     "C", 21,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"STTYPE",     "C",  5,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"BLDG",       "C", 15,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"CITY",       "C", 20,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"ZIP",        "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"DOB",        "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"REGDATE",    "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"MAILSTR1",   "C", 30,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"MAILSTR2",   "C", 30,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"MAILCITY",   "C", 20,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"MAILSTATE",  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"MAILZIP",    "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"MUNI", 	  "C", 29,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"MUNISUB",    "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"SCH", 		  "C", 38,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"SCHSUB", 	  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"TECHCTR",	  "C", 41,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"TECHCTRSUB", "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"COUNTYCOMM", "C",  2,	 0}));
		// VH and HM fields alternate in pairs, each VH 10 characters and each HM 2, occupying
		// positions 30 through 49.
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH1", 		  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM1", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH2", 		  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM2", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH3", 		  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM3", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH4", 		  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM4", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH5", 		  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM5", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH6", 		  "C", 10,  0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM6", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH7", 		  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM7", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH8", 		  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM8", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH9", 		  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM9", 		  "C",  2,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"VH10", 	  "C", 10,	 0}));
		AAdd(a_Structure, (__Usual)new __Array(new __Usual[] {"HM10", 	  "C",  2,	 0}));

		return (__Usual)a_Structure;
	}

	/// <summary>
	/// Takes the voter id as its first argument and returns true only if at least one of that
	/// voter's records matched an election in aElections.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "cVoterID" })]
	public virtual __Usual OKVoteHistory([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] x)
	{
		__Usual p1 = __Usual._NIL;
		// These are ref aliases, so every assignment to cResult, nPos or lhasData below writes
		// straight into the fields VoteCode, FileCountTotal and ErrorCount, which keep the last
		// values after return.
		ref string cResult = ref VoteCode;
		ref uint nPos = ref FileCountTotal;
		ref int lhasData = ref ErrorCount;

		// With no argument p1 stays NIL, and the loop condition then compares the voter id field
		// against NIL.
		if (x != null && x.Length >= 1)
		{
			p1 = x[0];
		}
		ElectionRecord election = new ElectionRecord();
		election.cDate = "";

		// Reset per call: 48 blanks, one slot per aElections entry; elections with no matching
		// record stay blank.
		lhasData = 0;
		cVotes = Space(48);

		// No seek is done, so oVOTES must already sit on this voter's first record with the
		// voter's records adjacent. The loop stops at the first record whose voter id differs,
		// using the runtime's inexact comparison, or at end of file.
		while (__Usual.__InexactEquals(oVOTES.FIELDGET(FieldSymbols._voterid), p1) && !oVOTES.EoF)
		{
			// The match depends on DToC producing the same MM/DD/YYYY text as the table, so the
			// active date format setting decides whether any date is found.
			election.cDate = DToC((__Date)oVOTES.FIELDGET(FieldSymbols._eldate));
			// The code block compares each entry's element 1 with election.cDate and AScan returns
			// the 1-based index of the first hit, or 0 if none.
			nPos = AScan(aElections, new CodeBlock(new ValueMapper<__Usual, __Usual>(election.ya), " { |x| x[1] = cDate}"));

			// Records whose date is not in the table leave cVotes unchanged and are skipped.
			if (nPos != 0)
			{
				// "X" when the method field matches "IP", otherwise "A", so a blank or any other
				// method also yields "A".
				cResult = !__Usual.__InexactEquals(oVOTES.FIELDGET(FieldSymbols._vhmethod), "IP") ? "A" : "X";
				lhasData = 1;

				// Replaces exactly one character, keeping the string at 48. A later record for the
				// same election overwrites the earlier mark.
				if (nPos == 1)
				{
					cVotes = cResult + SubStr2(cVotes, 2);
				}
				else if (nPos == 48)
				{
					cVotes = SubStr3(cVotes, 1, 47) + cResult;
				}
				else
				{
					// Example with nPos 3: characters 1 to 2, then the mark, then characters 4
					// onward.
					cVotes = SubStr3(cVotes, 1, nPos - 1) + cResult + SubStr2(cVotes, nPos + 1);
				}
			}

			// Advancing here is what moves the loop forward. On exit oVOTES sits on the next
			// voter's first record or at end of file, ready for the next call.
			oVOTES.Skip(1);
		}

		// cPoll must be taken before cVotes is cut to 24 characters; in the other order cPoll
		// would come from the shortened string and be empty. Slots 25 to 48, elections 11/12/2013
		// back to 11/02/2010, go to cPoll, and slots 1 to 24 stay in cVotes.
		cPoll = SubStr2(cVotes, 25);
		cVotes = SubStr3(cVotes, 1, 24);

		return lhasData == 1;
	}
}
