/*
 * Finds a person's record in an indexed table. When the key starts with "1" and an ID search is
 * requested, it first tries the ID order, retrying with leading zeros. Otherwise it seeks by name
 * on the caller's order and walks forward while MatchScanner.StillInLoop allows, rejecting records
 * whose name, suffix, ID, key, location or address disagree. Results are also left in shared
 * static fields through ref locals, so Found, FoundRecord, NameMatchRecord and NameMatchCount stay
 * readable after the call. The table's active order is restored before every return after the name
 * seek.
 */
namespace ZipCodes
{
    using global::System;
    using global::XSharp;
    using global::VO;
    using CoreFn = global::XSharp.Core.Functions;
    using RtFn = global::XSharp.RT.Functions;

    public static partial class Functions {

		/// <summary>
		/// Finds the record that matches the given person and address.
		/// </summary>
		/// <param name="oServer">The table to search.</param>
		/// <param name="cKey">The record key.</param>
		/// <param name="cFName">The first name.</param>
		/// <param name="cMName">The middle name.</param>
		/// <param name="cLName">The last name.</param>
		/// <param name="cSuffix">The name suffix.</param>
		/// <param name="cAddr">The street address.</param>
		/// <param name="cCity">The city.</param>
		/// <param name="cState">The state.</param>
		/// <param name="cZip">The zip code.</param>
		/// <param name="cID">The ID number.</param>
		/// <param name="cLocation">The location code.</param>
		/// <param name="lSSNSeek">Whether to search by ID number first.</param>
		/// <param name="cOrder">The order to search by name.</param>
        /// <returns>
        /// The matching record number, 0 when no record matches, or -1 when the name is missing.
        /// </returns>
	public static int ChangeAdd(XUseFile oServer, string cKey, string cFName, string cMName, string cLName, string cSuffix, string cAddr, string cCity, string cState, string cZip, string cID, string cLocation, bool lSSNSeek, string cOrder)
	{
		// These ref locals alias static fields, so every assignment below also updates that shared
		// state; it is reset here on each call.
		ref bool lSearch = ref Found;
		ref int nSaveRecNo = ref FoundRecord;
		ref int nSaveRecNo2 = ref NameMatchRecord;
		string cStateOrder = "";
		ref string cFFirst = ref FullName;
		ref string cFMiddle = ref ShortName;
		ref string cServAdd1 = ref Address1;
		ref string cServFirst = ref FirstName2;
		ref string cServMiddle = ref MiddleName2;
		ref string cString = ref FullAddress;
		ref int nCtr = ref NameMatchCount;
		ref bool lMatch = ref NameMatched;
		ref uint i = ref SsnDigitCount;

		lSearch = false;
		nSaveRecNo = nSaveRecNo2 = 0;
		nCtr = 0;

		// For keys found within "15S", a search with no first name, last name or ID is refused
		// with -1.
		if (CoreFn.Instr(cKey, "15S") && RtFn.Empty(cFName + cLName + cID))
		{
			return -1;
		}

		cZip = RtFn.PadR(cZip, 5, " ");

		// The single & evaluates both operands, then && needs a non-empty ID.
		if (RtFn.__StringEquals(cKey, "1") & lSSNSeek && !RtFn.Empty(cID))
		{
			cID = RtFn.PadR(cID, CandidateIdMode, " ");
			if (!(cOrder == "SSN"))
			{
				oServer.SetOrder("SSN");
			}
			if ((bool)oServer.Seek(cID, false, false))
			{
				nSaveRecNo = (int)oServer.RecNo;
			}
			else
			{
				cID = CoreFn.AllTrim(cID);
				i = CoreFn.SLen(cID);
				// Retries with one more leading zero each pass until the trimmed length reaches
				// 11. For example, a 5-character ID tries 6 zero-prefixed forms, stopping at the
				// first hit.
				while (i < 11)
				{
					cID = RtFn.PadR("0" + cID, CandidateIdMode, " ");
					if ((bool)oServer.Seek(cID, false, false))
					{
						nSaveRecNo = (int)oServer.RecNo;
						break;
					}
					i = i + 1;
				}
			}

			if (!(cOrder == "SSN"))
			{
				oServer.SetOrder(cOrder);
			}
			if (nSaveRecNo > 0)
			{
				// An ID hit returns at once, skipping all name and address checks.
				return nSaveRecNo;
			}
		}

		// Captures the active order name so it can be put back before leaving.
		cStateOrder = (string)oServer.OrderInfo((int)global::XSharp.RDD.Enums.DbOrder_Info.DBOI_NAME);
		if (cOrder != cStateOrder)
		{
			oServer.SetOrder(cOrder);
		}

		if (CoreFn.Instr(cKey, "15S"))
		{
			cFName = CoreFn.Upper(CoreFn.AllTrim(cFName));
			cMName = CoreFn.Upper(CoreFn.AllTrim(cMName));
			cLName = CoreFn.Upper(CoreFn.AllTrim(cLName));

			// For names "Smith", "john", "a" this gives "SMITH, JOHN A" for the first seek and
			// "SMITH, J" as the fallback.
			cFFirst = cLName + ", " + cFName + " " + cMName;
			cFMiddle = cLName + ", " + CoreFn.SubStr3(cFName, 1, 1);
		}
		else
		{
			cLName = CoreFn.Upper(cLName);
			cFFirst = CoreFn.RTrim(cLName);
			// Other keys seek by last name only; PadR then RTrim cuts it to at most 30 characters.
			cFMiddle = CoreFn.RTrim(RtFn.PadR(cLName, 30, " "));
		}

		if (RtFn.Empty(cLName))
		{
			return -1;
		}
		// Stored only in the shared field; nothing in this method reads it again.
		cString = cFMiddle + " " + CoreFn.Trim(cAddr) + " " + CoreFn.Trim(cCity) + " " + cState + " " + cZip;

		// A failed full-name seek falls back to last name plus initial; if both fail, the order is
		// restored and 0 returned.
		if (!(bool)oServer.Seek(cFFirst, false, false))
		{
			if (!(bool)oServer.Seek(cFMiddle, false, false))
			{
				if (cOrder != cStateOrder)
				{
					oServer.SetOrder(cStateOrder);
				}
				return 0;
			}
		}

		if (CoreFn.Instr(cKey, "15S"))
		{
			cFName   = RtFn.StrTran(cFName, ".", " ");
			cMName   = RtFn.StrTran(cMName, ".", " ");
			cSuffix  = RtFn.PadR(CoreFn.Upper(cSuffix), 15, " ");
		}

		cAddr = CoreFn.Trim(CoreFn.Upper(cAddr));
		cCity = RtFn.PadR(CoreFn.Upper(cCity), PROGRAM_SETUP, " ");
		// lSearch is cleared by any failed check, and the loop stops at the first record where it
		// survives.
		while (MatchScanner.StillInLoop(cKey, oServer, cFMiddle))
		{
			lSearch = true;
			lMatch = false;
			// lMatch starts true only when the record's key equals cKey, and the name checks may
			// clear it again.
			if (__Usual.__InexactEquals(oServer.FIELDGET(PersonFields._fkey), cKey))
			{
				lMatch = true;
			}

			nSaveRecNo = (int)oServer.RecNo;
			cServAdd1 = CoreFn.Upper((string)oServer.FIELDGET(PersonFields._faddr1));
			if (CoreFn.Instr(cKey, "15S"))
			{
				cServFirst = CoreFn.Upper(CoreFn.AllTrim(RtFn.StrTran(oServer.FIELDGET(PersonFields._ffirst), ".", " ")));
				cServMiddle = CoreFn.Upper(CoreFn.AllTrim(RtFn.StrTran(oServer.FIELDGET(PersonFields._fmiddle), ".", " ")));
			}

			if (RtFn.__StringEquals(cAddr, "RT. "))
			{
				// With the runtime's = comparison, an address like "RT. 4" becomes "RR 4", so both
				// spellings compare alike.
				cAddr = "RR " + CoreFn.SubStr2(cAddr, 5);
			}
			if (RtFn.__StringEquals(cServAdd1, "RT. "))
			{
				cServAdd1 = "RR " + CoreFn.SubStr2(cServAdd1, 5);
			}

			if (CoreFn.Instr(cKey, "15S"))
			{
				// Take a missing middle name from the other side
				if (RtFn.Empty(cMName) && !RtFn.Empty(cServMiddle) && CoreFn.Instr(" ", cServMiddle))
				{
					// Keeps the first word of the other side's middle name: "ANN MARIE" yields
					// "ANN". This change to cMName carries into later records.
					cMName = CoreFn.RTrim(CoreFn.SubStr3(cServMiddle, 1, CoreFn.At(" ", cServMiddle)));
				}
				else if (RtFn.Empty(cServMiddle) && !RtFn.Empty(cMName) && CoreFn.Instr(" ", cMName))
				{
					cServMiddle = CoreFn.RTrim(CoreFn.SubStr3(cMName, 1, CoreFn.At(" ", cMName)));
				}

				// Compare first name
				if (!RtFn.Empty(cServFirst) && !RtFn.Empty(cFName))
				{
					// Both branches reject any difference between the two first names.
					if (RtFn.Len(cServFirst) > RtFn.Len(cFName))
					{
						if (cServFirst != cFName)
						{
							lMatch = false;
							lSearch = false;
						}
					}
					else
					{
						if (cFName != cServFirst)
						{
							lMatch = false;
							lSearch = false;
						}
					}
				}

				// Compare Middle Name
				if (!RtFn.Empty(cServMiddle) && !RtFn.Empty(cMName) && lSearch)
				{
					// A one-letter middle name on either side passes when it matches the start of
					// the other, so "A" accepts "ALAN".
					if ((CoreFn.SLen(cServMiddle) != 1 || !RtFn.__StringEquals(cMName, cServMiddle)) && (CoreFn.SLen(cMName) != 1 || !RtFn.__StringEquals(cServMiddle, cMName)))
					{
						if (RtFn.Len(cServMiddle) > RtFn.Len(cMName))
						{
							if (cServMiddle != cMName)
							{
								lMatch = false;
								lSearch = false;
							}
						}
						else
						{
							if (cMName != cServMiddle)
							{
								lMatch = false;
								lSearch = false;
							}
						}
					}
				}

				// Compare suffix
				if (!RtFn.Empty(oServer.FIELDGET(PersonFields._fsuff)) && !RtFn.Empty(cSuffix) && CoreFn.Upper((string)oServer.FIELDGET(PersonFields._fsuff)) != cSuffix)
				{
					lMatch = false;
					lSearch = false;
				}

				// Compare SSN
				if (!RtFn.Empty(cID) && !RtFn.Empty(oServer.FIELDGET(PersonFields._fssn)))
				{
					if (__Usual.__InexactNotEquals(RtFn.PadR(cID, CandidateIdMode, " "), oServer.FIELDGET(PersonFields._fssn)))
					{
						lMatch = false;
						lSearch = false;
					}
				}

				// Best Matched
				if (lMatch)
				{
					// Counts records whose key and name details all agree; nSaveRecNo2 keeps the
					// last of them for the fallback after the loop.
					nCtr = nCtr + 1;
					nSaveRecNo2 = (int)oServer.RecNo;
				}
			}

			// Compare key, location code and address
			if (lSearch)
			{
				// The else-if chain applies only the first check whose condition holds. A
				// differing city is judged on the zip alone, and later address checks are skipped.
				if (__Usual.__InexactNotEquals(oServer.FIELDGET(PersonFields._fkey), cKey))
				{
					lSearch = false;
				}
				else if (!RtFn.Empty(cLocation) && RtFn.Empty(cAddr + cCity + cState + cZip))
				{
					if (__Usual.__InexactNotEquals(oServer.FIELDGET(PersonFields._fploc), cLocation) && __Usual.__InexactNotEquals(oServer.FIELDGET(PersonFields._fsloc), cLocation))
					{
						lSearch = false;
					}
				}
				else if (CoreFn.Upper((string)oServer.FIELDGET(PersonFields._fcity)) != cCity)
				{
					if (!RtFn.Empty(cZip) && CoreFn.SubStr3((string)oServer.FIELDGET(PersonFields._fzip), 1, 5) != cZip)
					{
						lSearch = false;
					}
				}
				else if (RtFn.Empty(cZip) && !RtFn.Empty(oServer.FIELDGET(PersonFields._fstate)) &&
					!RtFn.Empty(cState) && __Usual.__InexactNotEquals(oServer.FIELDGET(PersonFields._fstate), cState))
				{
					lSearch = false;
				}
				else if (CoreFn.SubStr3((string)oServer.FIELDGET(PersonFields._fzip), 1, 5) != cZip && !RtFn.Empty(cZip))
				{
					lSearch = false;
				}
				else if (RtFn.PadR(cServAdd1, 5, " ") != RtFn.PadR(cAddr, 5, " "))
				{
					lSearch = false;
				}
				else if (CoreFn.Instr("BOX ", cAddr) && CoreFn.RTrim(cServAdd1) != cAddr)
				{
					lSearch = false;
				}
				else if (RtFn.Empty(cAddr + cCity + cState + cZip) &&
					!RtFn.Empty((__Usual)cServAdd1 + oServer.FIELDGET(PersonFields._fcity) + oServer.FIELDGET(PersonFields._fstate) + oServer.FIELDGET(PersonFields._fzip)))
				{
					lSearch = false;
				}
			}

			if (lSearch)
			{
				break;
			}
			oServer.Skip(1);
		}

		// With no address, city or zip given, a single full name match is accepted even if the
		// address checks failed, and the table is positioned on it.
		if (nCtr == 1 && RtFn.Empty(cAddr + cCity + cZip) && __Usual.__InexactEquals(cKey, oServer.FIELDGET(PersonFields._fkey)))
		{
			lSearch = true;
			if (nSaveRecNo != nSaveRecNo2)
			{
				nSaveRecNo = nSaveRecNo2;
			}
			oServer.GoTo(nSaveRecNo);
		}

		if (cOrder != cStateOrder)
		{
			oServer.SetOrder(cStateOrder);
		}

		// A non-zero result is the record the table was left on.
		return lSearch ? nSaveRecNo : 0;
	}
    }
}
