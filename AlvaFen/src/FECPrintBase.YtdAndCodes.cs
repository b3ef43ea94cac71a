/*
 * Computes report values from the open data servers: year-to-date totals over indexed record
 * ranges, a transaction code for a contribution line, a client's name, entity and address details,
 * and a disbursement category. The two total methods save the caller's record number and active
 * order, switch order and seek, walk forward with Skip, then put both back, so on normal return
 * the caller's position in oXopn is unchanged. FecDataArr seeks oMaster, oMastr2 and
 * SupplementFile by client number and leaves the address in the shared C_ globals of Fp1Functions,
 * which later calls overwrite. FECContTransCode reads the id from whatever record oMaster is on,
 * such as the one FecDataArr leaves it on.
 */
using XSharp;
using XSharp.Internal;
using VO;
using CoreFunctions = XSharp.Core.Functions;
using RuntimeFunctions = XSharp.RT.Functions;
using Fp1Functions = ZipCodes.Functions;
using FecStrings = AlvaFen.Functions;

public partial class FECPrintBase : XPrintBase
{
	// Year-to-date total of the receipts that share the current record's code.
	[ClipperCallingConvention(new string[] { "cTip", "oXopn", "nElleliaRecord" })]
	public virtual __Usual EventYTD(params __Usual[] args)
	{
		// Arguments arrive as a positional array; any not passed become NIL instead of raising an
		// error.
		int nArgs = args != null ? args.Length : 0;
		__Usual cTip = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual nElleliaRecord = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Float nTotal;
		int nRecord;
		string cCode = "";
		string cOrder = "";

		nTotal = (__Float)0;
		// The record number and order saved here are restored at the end, so the walk below does
		// not disturb the caller's place in oXopn.
		nRecord = (int)RuntimeFunctions.IVarGet(__Usual.ToObject(oXopn), "Recno");
		cCode = (string)RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._ocode });
		cOrder = (string)RuntimeFunctions.__InternalSend(oXopn, "OrderInfo", new __Usual[] { 5 });

		RuntimeFunctions.__InternalSend(oXopn, "SetOrder", new __Usual[] { "CODE" });
		// The key is the code followed by DToS of dJanuary1, an eight-digit year, month and day
		// string, matching how the CODE order sorts entries of one code by date.
		RuntimeFunctions.__InternalSend(oXopn, "Seek", new __Usual[] { cCode + RuntimeFunctions.DToS(dJanuary1), true, false });

		// The walk runs in CODE order from the first key at or after code plus January 1, and
		// stops at the first record with another code, at the record numbered nElleliaRecord, at a
		// date on or after dDate2, or at end of file.
		while (__Usual.__InexactEquals(RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._ocode }), cCode)
			&& __Usual.__InexactNotEquals(RuntimeFunctions.IVarGet(__Usual.ToObject(oXopn), "Recno"), nElleliaRecord)
			&& (__Date)RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._odate }) < dDate2
			&& !(bool)RuntimeFunctions.IVarGet(__Usual.ToObject(oXopn), "Eof"))
		{
			// && binds tighter than ||, so with cTip "C" every record reached by the walk counts;
			// otherwise only records whose category is "21A " and whose branch equals
			// GLOnBRANCHNO.
			if (__Usual.__InexactEquals(cTip, "C")
				|| __Usual.__InexactEquals(RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._ocat }), "21A ")
				&& __Usual.__InexactEquals(RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._fbranch }), (__Usual)Fp1Functions.GLOnBRANCHNO))
			{
				nTotal = (__Float)((__Usual)nTotal + RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._oamt }));
			}
			// Skip runs on every pass, counted or not; without it the loop would stay on one
			// record.
			RuntimeFunctions.__InternalSend(oXopn, "Skip", new __Usual[] { 1 });
		}

		// The order is restored first, then Goto returns to the saved record number, which does
		// not depend on the order.
		RuntimeFunctions.__InternalSend(oXopn, "SetOrder", new __Usual[] { cOrder });
		RuntimeFunctions.__InternalSend(oXopn, "Goto", new __Usual[] { nRecord });
		return nTotal;
	}

	// Year-to-date (or cycle-to-date) total of the expenses for the current file number.
	[ClipperCallingConvention(new string[] { "cLoop", "oXopn" })]
	public virtual __Usual ExpYTD(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Float nTotal;
		int nRecord;
		uint nFile;
		string cOrder = "";
		bool lInPeriod;
		string cCatFrom = "";
		string cCatTo = "";

		nTotal = (__Float)0;
		nRecord = (int)RuntimeFunctions.IVarGet(__Usual.ToObject(oXopn), "Recno");
		// All records carrying this file number are scanned below, not only the caller's record.
		nFile = (uint)RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._oano });
		cOrder = (string)RuntimeFunctions.__InternalSend(oXopn, "OrderInfo", new __Usual[] { 5 });

		// The bounds are padded to five characters and compared as strings, so F3X takes every
		// category from "21A  " through "30B  ", e.g. "22   " or "29   ". Any form not named here,
		// "F3" included, uses "17   " to "21   ".
		if (RuntimeFunctions.__StringEquals(cForm, "F3X"))
		{
			cCatFrom = "21A  ";
			cCatTo = "30B  ";
		}
		else if (RuntimeFunctions.__StringEquals(cForm, "F3P"))
		{
			cCatFrom = "23   ";
			cCatTo = "29   ";
		}
		else if (RuntimeFunctions.__StringEquals(cForm, "F24"))
		{
			cCatFrom = "24   ";
			cCatTo = "24   ";
		}
		else
		{
			cCatFrom = "17   ";
			cCatTo = "21   ";
		}

		RuntimeFunctions.__InternalSend(oXopn, "SetOrder", new __Usual[] { "FILE" });
		// Str2 with width 7 right-aligns the number, e.g. 1234 becomes three spaces then 1234. The
		// seek is not soft, so a miss leaves the server at end of file and the loop makes no pass.
		RuntimeFunctions.__InternalSend(oXopn, "Seek", new __Usual[] { RuntimeFunctions.Str2((__Float)nFile, 7u), false, false });

		while (__Usual.__InexactEquals(RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._oano }), (__Usual)nFile)
			&& !(bool)RuntimeFunctions.IVarGet(__Usual.ToObject(oXopn), "Eof"))
		{
			if (__Usual.__InexactEquals(RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._fbranch }), (__Usual)Fp1Functions.GLOnBRANCHNO)
				&& RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._ocat }) >= (__Usual)cCatFrom
				&& RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._ocat }) <= (__Usual)cCatTo)
			{
				__Date dEntry = (__Date)RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._odate });

				// The period test runs in order: anything after dDate2 is out; F3X and F24 count
				// entries in dDate2's calendar year; F3 and F3P count entries on or after
				// dCycleStart; everything else is out. With F3P, an entry before dCycleStart is
				// out even in dDate2's year.
				if (dEntry > dDate2)
				{
					lInPeriod = false;
				}
				else if ((RuntimeFunctions.__StringEquals(cForm, "F3X") || RuntimeFunctions.__StringEquals(cForm, "F24")) && RuntimeFunctions.Year(dEntry) == RuntimeFunctions.Year(dDate2))
				{
					lInPeriod = true;
				}
				else if ((cForm == "F3" || RuntimeFunctions.__StringEquals(cForm, "F3P")) && dEntry >= dCycleStart)
				{
					lInPeriod = true;
				}
				else
				{
					lInPeriod = false;
				}

				if (lInPeriod)
				{
					// cLoop "D" adds every in-period amount; any other value subtracts only
					// amounts whose _occi is non-blank or whose _otype is "IK", so the total is
					// the negative of their sum.
					if (__Usual.__InexactEquals(cLoop, "D"))
					{
						nTotal = (__Float)((__Usual)nTotal + RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._oamt }));
					}
					else if (!RuntimeFunctions.Empty(RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._occi }))
						|| __Usual.__InexactEquals(RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._otype }), "IK"))
					{
						nTotal = (__Float)((__Usual)nTotal - RuntimeFunctions.__InternalSend(oXopn, "FIELDGET", new __Usual[] { FormSymbols._oamt }));
					}
				}
			}
			RuntimeFunctions.__InternalSend(oXopn, "Skip", new __Usual[] { 1 });
		}

		RuntimeFunctions.__InternalSend(oXopn, "SetOrder", new __Usual[] { cOrder });
		RuntimeFunctions.__InternalSend(oXopn, "Goto", new __Usual[] { nRecord });
		return nTotal;
	}

	// Transaction code for a contribution line.
	[ClipperCallingConvention(new string[] { "cCat", "cKey", "cEntity", "cType", "cChType" })]
	public virtual __Usual FECContTransCode(params __Usual[] args)
	{
		// Tests run top to bottom and the first match sets the code: category "11D  " gives "15C"
		// whatever the type, and an "IK" line with key "P" and an id gives "16C" before any
		// category test below is reached.
		int nArgs = args != null ? args.Length : 0;
		__Usual cCat = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cKey = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual cEntity = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cType = nArgs >= 4 ? args[3] : __Usual._NIL;
		__Usual cChType = nArgs >= 5 ? args[4] : __Usual._NIL;
		string cCode = "";

		if (__Usual.__InexactEquals(cCat, "11D  "))
		{
			cCode = "15C";
		}
		else if (__Usual.__InexactEquals(cType, "EA") || __Usual.__InexactEquals(cType, "M") && __Usual.__InexactEquals(cChType, "CT"))
		{
			cCode = "15E";
		}
		else if (__Usual.__InexactEquals(cType, "IK") && __Usual.__InexactEquals(cKey, "P")
			&& !RuntimeFunctions.Empty(CoreFunctions.SubStr3((string)((DataServer)oMaster).FIELDGET(FormSymbols._fidinfo), 1u, 11u)))
		{
			cCode = "16C";
		}
		else if (__Usual.__InexactEquals(cCat, "13A  "))
		{
			cCode = "16H";
		}
		else if (CoreFunctions.Instr((string)cCat, "13   13B  ") && __Usual.__InexactEquals(cEntity, "IND"))
		{
			cCode = "16G";
		}
		else if (CoreFunctions.Instr((string)cCat, "13   13B  ") && __Usual.__InexactEquals(cKey, "P")
			&& !RuntimeFunctions.Empty(CoreFunctions.SubStr3((string)((DataServer)oMaster).FIELDGET(FormSymbols._fidinfo), 1u, 11u)))
		{
			cCode = "16R";
		}
		else if (CoreFunctions.Instr((string)cCat, "13   13B  ") && __Usual.__InexactNotEquals(cEntity, "IND"))
		{
			cCode = "16U";
		}
		else if (CoreFunctions.Instr((string)cCat, "11A  11AI  11B   11C   "))
		{
			if (__Usual.__InexactEquals(cKey, "P")
				&& !RuntimeFunctions.Empty(CoreFunctions.SubStr3((string)((DataServer)oMaster).FIELDGET(FormSymbols._fidinfo), 1u, 11u)))
			{
				cCode = "18K";
			}
			else
			{
				cCode = "15";
			}
		}
		// When no test matches, the empty string is returned.
		return cCode;
	}

	// Name, entity type, occupation, id, candidate info and sub type of a client;
	// the address goes into the shared C_ globals.
	[ClipperCallingConvention(new string[] { "nClient" })]
	public virtual __Usual FecDataArr(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual nClient = nArgs >= 1 ? args[0] : __Usual._NIL;
		string cEntity = "";
		string cFecId = "";
		string cName = "";
		string cOccupation = "";
		string cSubType = "";
		string cCandInfo = "";
		string cKey = "";
		DataServer master = oMaster;
		DataServer master2 = oMastr2;
		DataServer supplement = SupplementFile;

		cName = CoreFunctions.Space(0u);
		cEntity = CoreFunctions.Space(0u);
		cOccupation = CoreFunctions.Space(0u);
		cFecId = CoreFunctions.Space(0u);
		// cCandInfo starts as 24 spaces so character 24, read below as the sub type, exists even
		// when the supplement has no record.
		cCandInfo = CoreFunctions.Space(24u);
		cSubType = CoreFunctions.Space(0u);
		// The address globals are cleared first so nothing from a previous client survives when a
		// branch below does not set them.
		Fp1Functions.C_EMPL = CoreFunctions.Space(0u);
		Fp1Functions.C_ADDR1 = CoreFunctions.Space(0u);
		Fp1Functions.C_ADDR2 = CoreFunctions.Space(0u);
		Fp1Functions.C_CITY = CoreFunctions.Space(0u);
		Fp1Functions.C_STATE = CoreFunctions.Space(0u);
		Fp1Functions.C_ZIP = CoreFunctions.Space(0u);

		// Candidate info comes from the supplement under the same client number; a miss keeps the
		// blank default.
		if ((bool)supplement.Seek(nClient, false, false))
		{
			cCandInfo = (string)supplement.FIELDGET(FormSymbols._fcandinfo);
		}

		if (!(bool)master.Seek(nClient, false, false))
		{
			// The not-found result keeps the six-element layout of the normal return, with the
			// message in the name slot, e.g. client 42 gives "** 42 NOT FOUND **"; the address
			// globals stay cleared.
			return new __Array(new __Usual[] {
				"** " + CoreFunctions.LTrim(RuntimeFunctions.Str2((__Float)nClient, 7u)) + " NOT FOUND **",
				cEntity, cOccupation, cFecId, cCandInfo, cSubType });
		}

		if (RuntimeFunctions.Empty(cKey) || !CoreFunctions.Instr(cKey, "IPM"))
		{
			cKey = Fp1Functions.XGetOldKey((uint)nClient, oMaster);
		}

		if ((bool)master.Seek(nClient, false, false))
		{
			cKey = (string)master.FIELDGET(FormSymbols._fkey);

			// Instr(cKey, "15") is true when the key occurs within "15", e.g. "1", "5" or "15";
			// these records are treated as individuals.
			if (CoreFunctions.Instr(cKey, "15"))
			{
				cEntity = "IND";
				cName = Fp1Functions.XFECName((string)master.FIELDGET(FormSymbols._fpref),
					CoreFunctions.RTrim((string)master.FIELDGET(FormSymbols._ffirst)),
					CoreFunctions.RTrim((string)master.FIELDGET(FormSymbols._fmiddle)),
					(string)master.FIELDGET(FormSymbols._flast),
					(string)master.FIELDGET(FormSymbols._fsuff), (byte)38);
				// Sub type "F" or "N" at character 24 turns the individual into "CAN", and when
				// the trimmed info is exactly 24 characters long the name is appended to it.
				cSubType = CoreFunctions.SubStr3(cCandInfo, 24u, 1u);
				if (RuntimeFunctions.__StringEquals(cSubType, "F") || RuntimeFunctions.__StringEquals(cSubType, "N"))
				{
					cEntity = "CAN";
					if (CoreFunctions.SLen(CoreFunctions.RTrim(cCandInfo)) == 24u)
					{
						cCandInfo = CoreFunctions.RTrim(cCandInfo) + cName;
					}
				}
				Fp1Functions.XCAddr(oMaster, "H");
				cOccupation = (string)master.FIELDGET(FormSymbols._foccu);
			}
			else if (RuntimeFunctions.__StringEquals(cKey, "2"))
			{
				// The company name is used unless blank, then the lookup field.
				cName = FecStrings.FECStr((string)(!RuntimeFunctions.Empty(master.FIELDGET(FormSymbols._fcompany))
					? master.FIELDGET(FormSymbols._fcompany)
					: master.FIELDGET(FormSymbols._flookup)));
				Fp1Functions.C_ADDR1 = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._faddr1));
				Fp1Functions.C_ADDR2 = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._faddr2));
				Fp1Functions.C_CITY = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._fcity));
				Fp1Functions.C_STATE = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._fstate));
				Fp1Functions.C_ZIP = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._fzip));

				// Use the treasurer's address when the main contact is not the treasurer
				if (!CoreFunctions.Instr("TREAS", CoreFunctions.Upper((string)master.FIELDGET(FormSymbols._ftitle))))
				{
					// The override needs a master2 record for the client whose title also contains
					// TREAS and whose address has at least one non-blank part; otherwise the main
					// contact's address stays.
					if ((bool)master2.Seek(nClient, false, false)
						&& CoreFunctions.Instr("TREAS", CoreFunctions.Upper((string)master2.FIELDGET(FormSymbols._ftitle))))
					{
						if (!RuntimeFunctions.Empty(master2.FIELDGET(FormSymbols._faddr1) + master2.FIELDGET(FormSymbols._faddr2)
							+ master2.FIELDGET(FormSymbols._fcity) + master2.FIELDGET(FormSymbols._fstate)
							+ master2.FIELDGET(FormSymbols._fzip)))
						{
							Fp1Functions.C_ADDR1 = FecStrings.FECStr((string)master2.FIELDGET(FormSymbols._faddr1));
							Fp1Functions.C_ADDR2 = FecStrings.FECStr((string)master2.FIELDGET(FormSymbols._faddr2));
							Fp1Functions.C_CITY = FecStrings.FECStr((string)master2.FIELDGET(FormSymbols._fcity));
							Fp1Functions.C_STATE = FecStrings.FECStr((string)master2.FIELDGET(FormSymbols._fstate));
							Fp1Functions.C_ZIP = FecStrings.FECStr((string)master2.FIELDGET(FormSymbols._fzip));
						}
					}
				}

				cFecId = FecStrings.FECStr(CoreFunctions.SubStr3((string)master.FIELDGET(FormSymbols._fidinfo), 1u, 11u));
				// The _ftype tests run in order, so "F" with an id is still "CCM", and an unlisted
				// type becomes "COM" when the first 11 characters of _fidinfo are non-blank, else
				// "ORG".
				cSubType = (string)master.FIELDGET(FormSymbols._ftype);

				if (RuntimeFunctions.__StringEquals(cSubType, "F"))
				{
					cEntity = "CCM";
				}
				else if (RuntimeFunctions.__StringEquals(cSubType, "O") || RuntimeFunctions.__StringEquals(cSubType, "Y")
					|| RuntimeFunctions.__StringEquals(cSubType, "S") || RuntimeFunctions.__StringEquals(cSubType, "G"))
				{
					cEntity = "PTY";
				}
				else if (RuntimeFunctions.__StringEquals(cSubType, "I"))
				{
					cEntity = "IND";
				}
				else if (RuntimeFunctions.__StringEquals(cSubType, "M") || RuntimeFunctions.__StringEquals(cSubType, "P")
					|| RuntimeFunctions.__StringEquals(cSubType, "M") || RuntimeFunctions.__StringEquals(cSubType, "K")
					|| RuntimeFunctions.__StringEquals(cSubType, "U"))
				{
					cEntity = "PAC";
				}
				else if (RuntimeFunctions.__StringEquals(cSubType, "B") || RuntimeFunctions.__StringEquals(cSubType, "Z")
					|| !RuntimeFunctions.Empty(CoreFunctions.SubStr3((string)master.FIELDGET(FormSymbols._fidinfo), 1u, 11u)))
				{
					cEntity = "COM";
				}
				else
				{
					cEntity = "ORG";
				}

				// An "L" sub type sets the occupation to "Partnership" while its entity falls to
				// COM or ORG by the id test above.
				if (RuntimeFunctions.__StringEquals(cSubType, "L"))
				{
					cOccupation = "Partnership";
				}
			}
			else
			{
				// Keys found neither in "15" nor equal to "2" are organisations; their sub type is
				// character 24 of the candidate info, and only "F" changes the entity, to "CCM".
				cEntity = "ORG";
				cSubType = CoreFunctions.SubStr3(cCandInfo, 24u, 1u);
				cFecId = FecStrings.FECStr(CoreFunctions.SubStr3((string)master.FIELDGET(FormSymbols._fidinfo), 1u, 11u));
				if (RuntimeFunctions.__StringEquals(cSubType, "F"))
				{
					cEntity = "CCM";
				}
				cName = FecStrings.FECStr((string)(!RuntimeFunctions.Empty(master.FIELDGET(FormSymbols._fcompany))
					? master.FIELDGET(FormSymbols._fcompany)
					: master.FIELDGET(FormSymbols._flookup)));
				Fp1Functions.C_ADDR1 = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._faddr1));
				Fp1Functions.C_ADDR2 = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._faddr2));
				Fp1Functions.C_CITY = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._fcity));
				Fp1Functions.C_STATE = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._fstate));
				Fp1Functions.C_ZIP = FecStrings.FECStr((string)master.FIELDGET(FormSymbols._fzip));
			}
		}
		else
		{
			cName = CoreFunctions.LTrim(RuntimeFunctions.Str2((__Float)nClient, 7u)) + "Not Found^^^";
		}

		// These clean-ups run for every found client: an empty first address line takes the second
		// line's value.
		if (RuntimeFunctions.Empty(Fp1Functions.C_ADDR1) && !RuntimeFunctions.Empty(Fp1Functions.C_ADDR2))
		{
			Fp1Functions.C_ADDR1 = Fp1Functions.C_ADDR2;
			Fp1Functions.C_ADDR2 = CoreFunctions.Space(0u);
		}
		// Dashes are removed from the ZIP, e.g. "12345-6789" becomes "123456789".
		Fp1Functions.C_ZIP = (string)Fp1Functions.XStrTran(Fp1Functions.C_ZIP, "-", CoreFunctions.Space(0u));
		// When the employer text equals the first address line ignoring case, that line is dropped
		// and the second moves up.
		if (RuntimeFunctions.__StringEquals(CoreFunctions.Upper(Fp1Functions.C_EMPL), CoreFunctions.Upper(Fp1Functions.C_ADDR1)))
		{
			Fp1Functions.C_ADDR1 = Fp1Functions.C_ADDR2;
			Fp1Functions.C_ADDR2 = CoreFunctions.Space(0u);
		}

		// Callers read the result by position: name, entity, occupation, id, candidate info, sub
		// type.
		return new __Array(new __Usual[] { cName, cEntity, cOccupation, cFecId, cCandInfo, cSubType });
	}

	// Disbursement category code from the stored program code or the description.
	[ClipperCallingConvention(new string[] { "cCode", "cDesc" })]
	public virtual __Usual FECDisbCat(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cCode = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cDesc = nArgs >= 2 ? args[1] : __Usual._NIL;
		try
		{
			string cCategory = "";
			cCategory = CoreFunctions.Space(0u);
			// The description is trimmed and upper-cased here, and the finally block writes it
			// back into args, so the caller's argument array ends up holding this form.
			cDesc = CoreFunctions.Upper(CoreFunctions.AllTrim((string)cDesc));
			string cText = (string)cDesc;

			// With GLOlPRESCAND set, every call returns "101" with no lookup.
			if (!Fp1Functions.GLOlPRESCAND)
			{
				// The stored category is sought under "E" followed by the code; a hit with
				// non-blank _fprog wins over the keyword rules.
				if ((bool)((DataServer)ComFile).Seek((__Usual)"E" + cCode, false, false))
				{
					cCategory = CoreFunctions.RTrim((string)((DataServer)ComFile).FIELDGET(FormSymbols._fprog));
				}

				if (RuntimeFunctions.Empty(cCategory))
				{
					// Keywords are tried in order and the first one found anywhere in the text
					// decides, e.g. "HOTEL AND MAILING" gives "002", and "DIRECT MAIL" gives "003"
					// before the plain "MAIL" rule for "006" is reached; "EMAIL" also contains
					// "MAIL".
					if (CoreFunctions.Instr("AIRFARE", cText) || CoreFunctions.Instr("AIR FARE", cText)
						|| CoreFunctions.Instr("TRAVEL", cText) || CoreFunctions.Instr("HOTEL", cText)
						|| CoreFunctions.Instr("GAS", cText) || CoreFunctions.Instr("GASOLINE", cText))
					{
						cCategory = "002";
					}
					else if (CoreFunctions.Instr("DIRECT MAIL", cText) || CoreFunctions.Instr("EVENT", cText)
						|| CoreFunctions.Instr("CATERING", cText) || CoreFunctions.Instr("FUNDRAIS", cText)
						|| CoreFunctions.Instr("FUND-RAIS", cText))
					{
						cCategory = "003";
					}
					else if (CoreFunctions.Instr("RADIO", cText) || CoreFunctions.Instr("TV ", cText)
						|| CoreFunctions.Instr("ADVERTIS", cText) || CoreFunctions.Instr("MEDIA", cText))
					{
						// The text was trimmed, so "TV " with its trailing space matches only when
						// more text follows TV; a description ending in "TV" falls through to
						// later rules.
						cCategory = "004";
					}
					else if (CoreFunctions.Instr("POLLING", cText))
					{
						cCategory = "005";
					}
					else if (CoreFunctions.Instr("BUTTONS", cText) || CoreFunctions.Instr("BROCHURES", cText)
						|| CoreFunctions.Instr("PRINTING", cText) || CoreFunctions.Instr("MAIL", cText))
					{
						cCategory = "006";
					}
					else if (CoreFunctions.Instr("GOTV", cText) || CoreFunctions.Instr("VOTE", cText)
						|| CoreFunctions.Instr("MEETING", cText) || CoreFunctions.Instr("RALLY", cText)
						|| CoreFunctions.Instr("DECORAT", cText))
					{
						cCategory = "007";
					}
					else if (CoreFunctions.Instr("TRANSFER", cText))
					{
						cCategory = "008";
					}
					else if (CoreFunctions.Instr("LOAN", cText))
					{
						cCategory = "009";
					}
					else if (CoreFunctions.Instr("REFUND", cText))
					{
						cCategory = "010";
					}
					else if (CoreFunctions.Instr("CONTRIBUTION", cText))
					{
						cCategory = "011";
					}
					else if (CoreFunctions.Instr("DONATION", cText))
					{
						cCategory = "012";
					}
					else
					{
						// Text matching none of the keywords gets "001".
						cCategory = "001";
					}
				}
			}
			else
			{
				cCategory = "101";
			}
			return cCategory;
		}
		finally
		{
			// The nArgs check keeps the write inside the array, which may be shorter than two or
			// null.
			if (nArgs >= 2)
			{
				args[1] = cDesc;
			}
		}
	}
}
