/*
 * Helpers for committee setup data, read from the branch record in GLOoIVBRANCH or from a master
 * file that is passed in. XFillShares moves GLOoIVBRANCH to BranchRecordNumber. If the shares
 * field there is empty, it writes a default string first, then splits the field into six
 * code/value pairs. XIsFederal does not reposition the file, so it reads whichever branch record
 * is current. The other functions build code/description lookup arrays, classify category codes,
 * find an election-day date, or cut fixed-length ID prefixes.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
	public static partial class Functions
	{




		public static __Array XFillShares()
		{
			var cShares = "";
			// Six 5-character slots, each a 2-character code followed by a 3-character number. For
			// example, "AD 50" gives code "AD" and Val(" 50") = 50.
			cShares = "AD 50DC 50EA 50DF 50PC 50GV 50" ;
			var aShares = new __Array(new __Usual[] {
				new __Array(new __Usual[] { "", 0 }),
				new __Array(new __Usual[] { "", 0 }),
				new __Array(new __Usual[] { "", 0 }),
				new __Array(new __Usual[] { "", 0 }),
				new __Array(new __Usual[] { "", 0 }),
				new __Array(new __Usual[] { "", 0 }) });

			GLOoIVBRANCH.GoTo(BranchRecordNumber) ;
			if (Empty(GLOoIVBRANCH.FIELDGET(PersonFields._f20shares)))
			{
				// The default is saved to the record, so later reads of this record see the same
				// six slots.
				GLOoIVBRANCH.FIELDPUT(PersonFields._f20shares, cShares) ;
				GLOoIVBRANCH.XReplDT() ;
			}
			// SubStr3 positions are 1-based. Slot n has its code at 5n-4 and its value at 5n-2, so
			// slot 2 reads positions 6 and 8.
			aShares[0, 0] = SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 1u, 2u) ;
			aShares[0, 1] = Val(SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 3u, 3u)) ;

			aShares[1, 0] = SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 6u, 2u) ;
			aShares[1, 1] = Val(SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 8u, 3u)) ;

			aShares[2, 0] = SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 11u, 2u) ;
			aShares[2, 1] = Val(SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 13u, 3u)) ;

			aShares[3, 0] = SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 16u, 2u) ;
			aShares[3, 1] = Val(SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 18u, 3u)) ;

			aShares[4, 0] = SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 21u, 2u) ;
			aShares[4, 1] = Val(SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 23u, 3u)) ;

			aShares[5, 0] = SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 26u, 2u) ;
			aShares[5, 1] = Val(SubStr3((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20shares), 28u, 3u)) ;

			return aShares ;
		}

		public static __Date XFirstElectDay(__Date dDate)
		{
			__Date dCurDate;
			string cDate = "";
			cDate = DToC(dDate);
			// Keeps the first three characters and everything from position 6, with "01" in
			// between. This gives the first of the month only when DToC yields a month-first
			// layout such as mm/dd/yyyy.
			dCurDate = CToD(SubStr3(cDate, 1u, 3u) + "01" + SubStr2(cDate, 6u));
			while (true)
			{
				// DoW counts Sunday as 1, so 3 is Tuesday. If the month starts on a Tuesday, that
				// day is skipped and the result is the 8th. Otherwise the result is the first
				// Tuesday found.
				if (DoW(dCurDate) == 3u)
				{
					if (Day(dCurDate) == 1u)
					{
						dCurDate += 7;
					}
					break;
				}
				dCurDate += 1;
			}

			return dCurDate;
		}

		public static string XGetFedID(XUseFile oMaster)
		{
			// Returns the first 11 characters of the ID info field.
			return SubStr3((string)oMaster.FIELDGET(PersonFields._fidinfo), 1u, 11u);
		}

		public static string XGetStateID(XUseFile oMaster)
		{
			return SubStr3((string)oMaster.FIELDGET(PersonFields._fstid), 1u, 12u);
		}

		public static bool XIsFederal()
		{
			bool lInside = false;

			// True when the branch's code appears anywhere inside FED_COMM_CODES.
			if (Instr((string)GLOoIVBRANCH.FIELDGET(PersonFields._f20fed), FED_COMM_CODES))
			{
				lInside = true;
			}

			return lInside;
		}

		public static string XIsFedLine(string cCat)
		{
			string cRet = "";

			cRet = Space(1u);

			// Padding to 5 makes short codes match the 5-wide slots in the lists below. Longer
			// strings are left unchanged.
			if (SLen(cCat) != 5u)
			{
				cCat = PadR((__Usual)cCat, 5, " ");
			}

			if (GLOlCANDIDATE)
			{
				if (Instr(cCat, "11A  11AI 11A1 11B  11C  11D  12   13   13A  13B  14   15   16   17   18   19A  19B  20A  20B  20C  21   "))
				{
					// Ordinal comparison: listed codes that sort before "17   " give "C" and the
					// rest give "D". For example, "11B  " gives "C" and "19A  " gives "D".
					// Unlisted codes leave a single space.
					if (__StringCompare(cCat, "17   ") < 0)
					{
						cRet	= "C";
					}
					else
					{
						cRet	= "D";
					}
				}
			}
			else
			{
				if (Instr(cCat, "11A  11AI 11A1 11B  11C  12   13   14   15   16   17   18   21A  21B  22   23   24   25   26   27   28A  28B  28C  29   L1   L1A  L2   L4   L5   "))
				{
					// Same split at "21   ". For example, "15   " gives "C", and "L1   " gives "D"
					// because letters sort after digits.
					if (__StringCompare(cCat, "21   ") < 0)
					{
						cRet	= "C";
					}
					else
					{
						cRet	= "D";
					}
				}
			}

			return cRet;
		}

		public static __Array XJointFedArray(bool lControl)
		{
			__Array aJointTyp;
			// With lControl, a blank pair leads the list and each row keeps two elements. Without
			// it, the six rows each gain a trailing 0.
			if (lControl)
			{
				aJointTyp = new __Array(new __Usual[] { new __Array(new __Usual[] { " ", " " }) });
			}
			else
			{
				aJointTyp = new __Array(new __Usual[0]);
			}
			AAdd(aJointTyp, new __Array(new __Usual[] { "AD", "Administrative" }));
			AAdd(aJointTyp, new __Array(new __Usual[] { "DC", "Direct Support" }));
			AAdd(aJointTyp, new __Array(new __Usual[] { "EA", "Exempt Activity" }));
			AAdd(aJointTyp, new __Array(new __Usual[] { "DF", "Fund-Raising" }));
			AAdd(aJointTyp, new __Array(new __Usual[] { "GV", "Generic" }));
			AAdd(aJointTyp, new __Array(new __Usual[] { "PC", "Public Communication" }));

			if (!lControl)
			{
				// ALen is 1-based while the indexer is 0-based, hence x - 1.
				for (uint x = 1u; x <= ALen(aJointTyp); x++)
				{
					AAdd((__Array)aJointTyp[(int)x - 1], 0);
				}
			}

			return aJointTyp;
		}

		public static __Array XJurisArray(string cState, string cCmteType)
		{
			__Array aJuris;
			aJuris = new __Array(new __Usual[0]);

			// "F" yields only the congressional district entry. The California list ends with an
			// empty pair, and other states get six entries.
			if (cCmteType == "F")
			{
				AAdd(aJuris, new __Array(new __Usual[] { "CD ", "Congressional District" }));
			}
			else
			{
				if (cState == "CA")
				{
					AAdd(aJuris, new __Array(new __Usual[] { "STW", "Statewide" }));
					AAdd(aJuris, new __Array(new __Usual[] { "SEN", "Senate District" }));
					AAdd(aJuris, new __Array(new __Usual[] { "ASM", "Assembly District" }));
					AAdd(aJuris, new __Array(new __Usual[] { "BOE", "Board of Equalization Dist" }));
					AAdd(aJuris, new __Array(new __Usual[] { "CIT", "City" }));
					AAdd(aJuris, new __Array(new __Usual[] { "CTY", "County" }));
					AAdd(aJuris, new __Array(new __Usual[] { "LOC", "City" }));
					AAdd(aJuris, new __Array(new __Usual[] { "", "" }));
				}
				else
				{
					AAdd(aJuris, new __Array(new __Usual[] { "STW", "Statewide" }));
					AAdd(aJuris, new __Array(new __Usual[] { "SEN", "Senate District" }));
					AAdd(aJuris, new __Array(new __Usual[] { "REP", "State Rep District" }));
					AAdd(aJuris, new __Array(new __Usual[] { "CIT", "City" }));
					AAdd(aJuris, new __Array(new __Usual[] { "CTY", "County" }));
					AAdd(aJuris, new __Array(new __Usual[] { "MUN", "Municipality" }));
				}
			}

			return aJuris;
		}
	}
}
