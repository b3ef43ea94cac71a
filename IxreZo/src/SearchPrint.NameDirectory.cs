using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class SearchPrint : XPrintBase
{
	[ClipperCallingConvention(new string[] { "nPhoneLines" })]
	public virtual __Usual NameDir(params __Usual[] args)
	{
		// NameDir prints one directory entry starting at the current line and returns the row just
		// below its last printed row; NamePrint stores that value in nLineNo. nPhoneLines is the
		// number of rows PhonePrint already used for this entry.
		int argCount = args != null ? args.Length : 0;
		__Usual nPhoneLines = argCount >= 1 ? args[0] : __Usual._NIL;

		int nCntOB = 1, nBaseLine, lnMaxLines;
		int nPhonesEmails = (int)(ALen(aPhones1) + ALen(aEmail1));
		string continuation = "";

		// The costly length estimate from NameDirLen is only computed when fewer than 15 rows
		// remain. The entry needs as many rows as the larger of its estimated text lines and its
		// phone-plus-email count, and it must end at least 4 rows above nMaxLin.
		if (nLineNo > (nMaxLin - 15))  // Checks to see if this name will fit on the remaining page.
		{
			lnMaxLines = (int)NameDirLen();
			if (nLineNo + Max(lnMaxLines, nPhonesEmails) > nMaxLin - 4)
			{
				PageHeader();
				nPageCnt = 1;
			}
		}
		// nCntOB counts rows below nBaseLine. It starts at 1 because row nBaseLine holds the
		// counter and the name.
		nBaseLine = nLineNo;
		continuation = Space(0);
		++nCounter;
		int nCOL_N = 16;	// Col for firm
		int nCOL_I = nMaxUnt - 30;	// Col for Individuals
		FcSay(nBaseLine, 7, Str2(nCounter, 6) + ".", __Usual._NIL, 2, false, false, 2);
		// Instr tests whether cKey occurs within "24", so keys "2" and "4" print the company field
		// and other keys print Nameline.
		if (Instr(cKey, "24"))
		{
			FcSay(nBaseLine, 9, F_COMPANY, __Usual._NIL, 1, true, false, 2);
		}
		else
		{
			FcSay(nBaseLine, 9, Nameline, __Usual._NIL, 1, true, false, 2);
		}

		if (__StringEquals(cKey, "1"))
		{
			if (!Empty(ZipCodes.Functions.C_ADDR1))
			{
				FcSay(nBaseLine + nCntOB, nCOL_N, ZipCodes.Functions.C_ADDR1, __Usual._NIL, 1, false, false, 2);
				++nCntOB;
			}
			if (!Empty(ZipCodes.Functions.C_ADDR2))
			{
				FcSay(nBaseLine + nCntOB, nCOL_N, ZipCodes.Functions.C_ADDR2, __Usual._NIL, 1, false, false, 2);
				++nCntOB;
			}
			if (!Empty(ZipCodes.Functions.C_CITY + ZipCodes.Functions.C_STATE + ZipCodes.Functions.C_ZIP))
			{
				FcSay(nBaseLine + nCntOB, nCOL_N, Trim(ZipCodes.Functions.C_CITY) + " " + ZipCodes.Functions.C_STATE + " " + ZipCodes.Functions.C_ZIP, __Usual._NIL, 1, false, false, 2);
				++nCntOB;
			}

			if (!Empty(F_GREETING))
			{
				continuation = "(" + AllTrim(F_GREETING) + ")";
			}
		}
		else if (__StringEquals(cKey, "2"))
		{
			//'FName',' MName',' LName',            Suffix,   Title,              Width,  Height as BYTE
			if (!Empty(F_ADI + F_SOY))
			{
				// The name may be no wider than the gap between the firm column and the
				// individuals column, so it cannot run into what is printed at nCOL_I.
				FcSay(nBaseLine + nCntOB, nCOL_N, ZipCodes.Functions.XMakeName(F_PREF, F_ADI, "", F_SOY, F_TITLE, (byte)(nCOL_I - nCOL_N), 2), __Usual._NIL, 1, false, false, 2);
				++nCntOB;
			}
			// The F_ address is used when any of its parts is set or there is more than one
			// phone/email row. Otherwise the T_ fields are printed, and NameDirLen also switches
			// nConTreas to 2 in that case.
			if (!Empty(F_ADDR1 + F_ADDR2 + F_CTY + F_STATE + F_ZIP) || nPhonesEmails > 1)
			{
				if (!Empty(F_ADDR1))
				{
					FcSay(nBaseLine + nCntOB, nCOL_N, F_ADDR1, __Usual._NIL, 1, false, false, 2);
					++nCntOB;
				}
				if (!Empty(F_ADDR2))
				{
					FcSay(nBaseLine + nCntOB, nCOL_N, F_ADDR2, __Usual._NIL, 1, false, false, 2);
					++nCntOB;
				}
				// The city/state/zip line is always written here and nCntOB is advanced past it,
				// as in the T_ branch below.
				FcSay(nBaseLine + nCntOB, nCOL_N, Trim(F_CTY) + Space(1) + F_STATE + Space(1) + F_ZIP, __Usual._NIL, 1, false, false, 2);
				++nCntOB;
				if (!Empty(F_GREETING))
				{
					continuation = "(" + AllTrim(F_GREETING) + ")";
				}
			}
			else
			{
				if (!Empty(T_ADI + T_SOY))
				{
					FcSay(nBaseLine + nCntOB, nCOL_N, ZipCodes.Functions.XMakeName(T_PREF, T_ADI, "", T_SOY, T_TITLE, (byte)(nCOL_I - nCOL_N), 2), __Usual._NIL, 1, false, false, 2);
					++nCntOB;
				}
				if (!Empty(T_ADDR1 + T_ADDR2 + T_CITY + T_STATE + T_ZIP) || nPhonesEmails > 3)
				{
					if (!Empty(T_ADDR1))
					{
						FcSay(nBaseLine + nCntOB, nCOL_N, T_ADDR1, __Usual._NIL, 1, false, false, 2);
						++nCntOB;
					}
					if (!Empty(T_ADDR2))
					{
						FcSay(nBaseLine + nCntOB, nCOL_N, T_ADDR2, __Usual._NIL, 1, false, false, 2);
						++nCntOB;
					}
					FcSay(nBaseLine + nCntOB, nCOL_N, Trim(T_CITY) + Space(1) + T_STATE + Space(1) + T_ZIP, __Usual._NIL, 1, false, false, 2);
					if (!Empty(T_GREETING))
					{
						continuation = "(" + AllTrim(T_GREETING) + ")";
					}
					++nCntOB;
				}
			}
		}
		else if (__StringEquals(cKey, "4"))
		{
			if (!Empty(F_ACC))
			{
				// The account is printed on the current row without advancing nCntOB, so the first
				// address line shares that row.
				FcSay(nBaseLine + nCntOB, nCOL_I - 1, "Account:", __Usual._NIL, 2, false, false, 1);
				FcSay(nBaseLine + nCntOB, nCOL_I, F_ACC, __Usual._NIL, 1, false, false, 2);
			}

			if (!Empty(F_ADDR1))
			{
				FcSay(nBaseLine + nCntOB, nCOL_N, F_ADDR1, __Usual._NIL, 1, false, false, 2);
				++nCntOB;
			}
			if (!Empty(F_CTY + F_ZIP + F_STATE))
			{
				FcSay(nBaseLine + nCntOB, nCOL_N, Trim(F_CTY) + Space(1) + F_STATE + Space(1) + F_ZIP, __Usual._NIL, 1, false, false, 2);
				++nCntOB;
			}
		}
		// The key abbreviation and client number go on the last address row written, but never
		// above row 2. For example, three address lines leave nCntOB at 4, so this prints on
		// nBaseLine+3. With no address lines nCntOB-1 is 0, so Max moves it to nBaseLine+2.
		FcSay(nBaseLine + Max(2, nCntOB - 1), 9, ZipCodes.Functions.XSayKeyAbbrv(cKey) + "-" + LTrim(Str2(nClient, 7)), __Usual._NIL, 1, false, false, 2);
		// Raising nCntOB to the phone/email count pushes the greeting and occupation rows below
		// the phone block printed beside the address.
		nCntOB = (int)Max(nCntOB, nPhonesEmails);

		bool locGreetingUse = false;
		// The Checked state of the greeting checkbox is read by name through the window's
		// TabOutput object at run time. The row is printed when a greeting is enabled and present,
		// or whenever an employer exists; in the employer-only case the continuation text may be
		// empty.
		if ((__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabOutput")), "GreetingCBX")), "Checked"), true) && !Empty(continuation)) || !Empty(F_EMPL))
		{
			FcSay(nBaseLine + nCntOB, 9, continuation, __Usual._NIL, 1, false, false, 2);
			if (!Empty(F_EMPL))
			{
				FcSay(nBaseLine + nCntOB, nCOL_I - 1, "Co/Empl:", __Usual._NIL, 2, false, false, 1);
				FcSay(nBaseLine + nCntOB, nCOL_I, F_EMPL, __Usual._NIL, 1, false, false, 2);
			}
			else
			{
				if (!Empty(cOccu))
				{
					FcSay(nBaseLine + nCntOB, nCOL_I - 1, __StringEquals(cKey, "1") ? "Occupation:" : "Industry:", __Usual._NIL, 2, false, false, 1);
					FcSay(nBaseLine + nCntOB, nCOL_I, cOccu, __Usual._NIL, 1, false, false, 2);
					// This marks the occupation as already printed, so the block below does not
					// print it a second time.
					locGreetingUse = true;
				}
			}
			++nCntOB;
		}
		if (!locGreetingUse && !Empty(cOccu))
		{
			FcSay(nBaseLine + nCntOB, nCOL_I - 1, __StringEquals(cKey, "1") ? "Occupation:" : "Industry:", __Usual._NIL, 2, false, false, 1);
			FcSay(nBaseLine + nCntOB, nCOL_I, cOccu, __Usual._NIL, 1, false, false, 2);
			++nCntOB;
		}
		// The entry ends at the lowest of three rows: the phone rows, the text rows, and the
		// phone-plus-email count.
		int lnCOB = (int)(nBaseLine + Max(nPhoneLines, Max(nCntOB, nPhonesEmails)));
		// Emails are bottom-aligned to lnCOB. With lnCOB 20 and two emails, nFrom is 18 and the
		// emails land on rows 19 and 20.
		int nFrom = (int)(lnCOB - ALen(aEmail1));
		for (int ec = 1; ec <= ALen(aEmail1); ec++)
		{
			FcSay(nFrom + ec, nMaxUnt, aEmail1[ec - 1, 0], __Usual._NIL, 2, false, false, 2);
		}
		return lnCOB;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NameDirLen(params __Usual[] args)
	{
		// NameDirLen estimates the rows NameDir will need; both counters start at 1 for the name
		// row. It also sets the shared nConTreas that PhonePrint uses to filter phones.
		uint nAdrLines = 1, nEmpLen = 1;	// min is 1 line
		bool lGreeting = false;
		nConTreas = 1;

		if (__StringEquals(cKey, "1"))
		{
			if (nFormat != 7)
			{
				if (!Empty(ZipCodes.Functions.C_ADDR1))
				{
					nAdrLines = nAdrLines + 1;
				}
				if (!Empty(ZipCodes.Functions.C_ADDR2))
				{
					nAdrLines = nAdrLines + 1;
				}
				if (!Empty(ZipCodes.Functions.C_CITY + ZipCodes.Functions.C_STATE + ZipCodes.Functions.C_ZIP))
				{
					nAdrLines = nAdrLines + 1;
				}
				lGreeting = !Empty(F_GREETING);
			}
			else
			{
				// In format 7 the home address and employer address are counted separately and the
				// larger count wins. An employer name counts on the address side when F_AHW is "W"
				// or F_EHW is not "W"; otherwise it counts on the employer side.
				if ((__StringEquals(F_AHW, "W") || F_EHW != "W") && !Empty(F_EMPL))
				{
					if (!Empty(F_EMPL))
					{
						nAdrLines = nAdrLines + 1;
					}
				}
				else
				{
					if (!Empty(F_EMPL))
					{
						nEmpLen = nEmpLen + 1;
					}
				}
				if (!Empty(F_ADDR1))
				{
					nAdrLines = nAdrLines + 1;
				}
				if (!Empty(F_ADDR2))
				{
					nAdrLines = nAdrLines + 1;
				}
				if (!Empty(F_CTY + F_STATE + F_ZIP))
				{
					nAdrLines = nAdrLines + 1;
				}
				if (!Empty(F_EMPADD))
				{
					nEmpLen = nEmpLen + 1;
				}
				if (!Empty(F_EMPADD2))
				{
					nEmpLen = nEmpLen + 1;
				}
				if (!Empty(F_EMPCTY + F_EMPST + F_EMPZIP))
				{
					nEmpLen = nEmpLen + 1;
				}

				nAdrLines = (uint)Max(nAdrLines, nEmpLen);
			}
		}
		else if (__StringEquals(cKey, "2"))
		{
			if (!Empty(F_ADI + F_SOY))
			{
				++nAdrLines;
			}
			if (!Empty(F_ADDR1 + F_ADDR2 + F_CTY + F_STATE + F_ZIP))
			{
				if (!Empty(F_ADDR1))
				{
					++nAdrLines;
				}
				if (!Empty(F_ADDR2))
				{
					++nAdrLines;
				}
				lGreeting = !Empty(F_GREETING);
			}
			else
			{
				// Choosing the T_ fields sets nConTreas to 2, so PhonePrint in formats 6 and up
				// prints only the phones tagged 2 in their fourth element.
				nConTreas = 2;
				if (!Empty(T_ADI + T_SOY))
				{
					++nAdrLines;
				}
				if (!Empty(T_ADDR1 + T_ADDR2 + T_CITY + T_STATE + T_ZIP))
				{
					if (!Empty(T_ADDR1))
					{
						++nAdrLines;
					}
					if (!Empty(T_ADDR2))
					{
						++nAdrLines;
					}
					++nAdrLines;
				}
				lGreeting = !Empty(T_GREETING);
			}
		}
		else if (__StringEquals(cKey, "4"))
		{
			if (!Empty(F_ADDR1))
			{
				++nAdrLines;
			}
			if (!Empty(F_CTY + F_ZIP + F_STATE))
			{
				++nAdrLines;
			}
		}

		// This mirrors NameDir's greeting/employer row and adds one row for it. Occupation adds
		// another row below.
		if ((__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabOutput")), "GreetingCBX")), "Checked"), true) && lGreeting) || !Empty(F_EMPL))
		{
			nAdrLines = nAdrLines + 1;
		}
		if (!Empty(cOccu))
		{
			nAdrLines = nAdrLines + 1;
		}
		return nAdrLines;
	}

	[ClipperCallingConvention(new string[] { "nTemLin", "nBaseLine", "nCnt1", "nCnt2", "nCnt3" })]
	public virtual __Usual NamePage(params __Usual[] args)
	{
		int argCount = args != null ? args.Length : 0;
		__Usual nTemLin = argCount >= 1 ? args[0] : __Usual._NIL;
		__Usual nBaseLine = argCount >= 2 ? args[1] : __Usual._NIL;
		__Usual nCnt1 = argCount >= 3 ? args[2] : __Usual._NIL;
		__Usual nCnt2 = argCount >= 4 ? args[3] : __Usual._NIL;
		__Usual nCnt3 = argCount >= 5 ? args[4] : __Usual._NIL;
		// The finally block copies the locals back into args so callers that pass by reference see
		// the updated values, including after the early return.
		try
		{
			// When the next line would fall within 4 rows of nMaxLin, a new page starts. The entry
			// name is repeated with a continued marker and the caller's line counters are reset to
			// the new page.
			if (nTemLin > (nMaxLin - 4))
			{
				PageHeader();
				FcSay(nLineNo, nBegCol, Nameline + " ( continued )", __Usual._NIL, 1, false, false, 2);
				AddLine(1);
				nPageCnt = 1;
				nBaseLine = nLineNo;
				nCnt1 = 0;
				nCnt2 = 0;
				nCnt3 = 0;
				nTemLin = nLineNo;
				// PhonePrint clears these flags when it ran out of page and trimmed its arrays to
				// the unprinted entries. Those leftovers are printed here, starting at nBaseLine,
				// and nBaseLine moves down by the rows used.
				if (!lPhonePrinted || !lEmailPrinted)
				{
					nBaseLine = nBaseLine + PhonePrint(nBaseLine - 1);
					nTemLin = nBaseLine;
					lPhonePrinted = true;
					lEmailPrinted = true;
				}
			}
			return nTemLin;
		}
		finally
		{
			if (argCount >= 1)
			{
				args[0] = nTemLin;
			}
			if (argCount >= 2)
			{
				args[1] = nBaseLine;
			}
			if (argCount >= 3)
			{
				args[2] = nCnt1;
			}
			if (argCount >= 4)
			{
				args[3] = nCnt2;
			}
			if (argCount >= 5)
			{
				args[4] = nCnt3;
			}
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NamePrint(params __Usual[] args)
	{
		FillFields();
		FillPhones();
		// account for the single or multi-line name format
		int lineToPrint;
		// The entry needs its estimated lines plus 3 spare rows before nMaxLin. If that does not
		// fit, a new page starts.
		lineToPrint = (int)AdrLenCheck();
		if (nLineNo > nMaxLin - (lineToPrint + 3))
		{
			PageHeader();
		}
		nPageCnt++;
		if (nPageCnt > 1)
		{
			Midline(1);
		}

		// Both flags start true; PhonePrint sets one to false only when it has to stop early for
		// the end of the page.
		lPhonePrinted = lEmailPrinted = true;

		ushort nEM = 0;
		// Only formats below 6 print phones here, and nEM holds how many rows they took. NameDir
		// and Name12 receive it so the entry extends at least past the phone rows.
		if (nFormat < 6)
		{
			nEM = (ushort)PhonePrint();
		}
		if (nFormat == 5)		// voters directory print
		{
			nLineNo = (int)NameDir(nEM);		// nLineNo
		}
		else
		{
			nLineNo = (int)Name12(nEM);		// nLineNo
		}

		if (lSayAffil)
		{
			SayAffil();
		}
		if (__StringEquals(cKey, "1"))
		{
			if (lVoteHist)
			{
				SayElectPoll(FormFieldSymbols._fvotes, aElectCode, nElectLen, nInterval);
			}
			if (lSayPoll)
			{
				SayElectPoll(FormFieldSymbols._fpoll, aPollQCode, nPollQLen, nPInterval);
			}
		}
		AddLine(1);
		return __Usual._NIL;
	}

	// the printing of the phone numbers
	[ClipperCallingConvention(new string[] { "nBaseLine" })]
	public virtual __Usual PhonePrint(params __Usual[] args)
	{
		int argCount = args != null ? args.Length : 0;
		__Usual nBaseLine = argCount >= 1 ? args[0] : __Usual._NIL;
		try
		{
			// By default the first phone lands on nLineNo, because nBaseLine is pre-incremented
			// before each row. PhoneBaseRow keeps the start row so the rows used can be returned.
			Default(ref nBaseLine, nLineNo - 1);
			PhoneBaseRow = (uint)nBaseLine;
			// Formats 4 and 2 print only the heading and report zero rows used.
			if (nFormat == 4 || nFormat == 2)		// VIP print or blind
			{
				SayNixie(nLineNo, nMaxUnt, 2);
				return 0;
			}
			SayNixie(nLineNo + 1, nMaxUnt - 32, 2);	// Phone's Type, Number, & Ext headings
			if (ALen(aPhones1) != 0)
			{
				for (PhoneLoopIndex = 1; PhoneLoopIndex <= ALen(aPhones1); PhoneLoopIndex++)
				{
					// The fourth element of a phone entry is compared with nConTreas from
					// NameDirLen. In formats below 6 every phone is printed regardless of that
					// tag.
					if (__Usual.__InexactEquals(aPhones1[(int)PhoneLoopIndex - 1, 3], nConTreas) || nFormat < 6)
					{
						// On reaching 4 rows above nMaxLin, aPhones1 is rebuilt from the current
						// index onward. It then holds only the phones not yet printed, ready for
						// NamePage to finish on the next page.
						if (nBaseLine > nMaxLin - 4)
						{
							OverflowBuffer = AClone(aPhones1);
							aPhones1 = new __Array(new __Usual[0]);
							for (; PhoneLoopIndex <= ALen(OverflowBuffer); PhoneLoopIndex++)
							{
								AAdd(aPhones1, OverflowBuffer[(int)PhoneLoopIndex - 1]);
							}
							lPhonePrinted = false;
							break;
						}
						FcSay(++nBaseLine, nMaxUnt - 30, aPhones1[(int)PhoneLoopIndex - 1, 0], __Usual._NIL, 1, false, false, 2);
						FcSay(nBaseLine, nMaxUnt - 16, aPhones1[(int)PhoneLoopIndex - 1, 1], __Usual._NIL, 1, false, false, 2);
						FcSay(nBaseLine, nMaxUnt - 5, aPhones1[(int)PhoneLoopIndex - 1, 2], __Usual._NIL, 1, false, false, 2);
					}
				}
			}

			for (PhoneLoopIndex = 1; PhoneLoopIndex <= ALen(aEmail1); PhoneLoopIndex++)
			{
				// Emails overflow the same way as phones, trimming aEmail1 to the entries not yet
				// printed and clearing lEmailPrinted.
				if (nBaseLine > nMaxLin - 4)
				{
					OverflowBuffer = AClone(aEmail1);
					aEmail1 = new __Array(new __Usual[0]);
					for (; PhoneLoopIndex <= ALen(OverflowBuffer); PhoneLoopIndex++)
					{
						AAdd(aEmail1, OverflowBuffer[(int)PhoneLoopIndex - 1]);
					}
					lEmailPrinted = false;
					break;
				}
				FcSay(++nBaseLine, nMaxUnt, Trim((string)aEmail1[(int)PhoneLoopIndex - 1, 0]), __Usual._NIL, 2, false, false, 2);
			}
			// This returns the rows advanced. Starting at row 9 with three phones and one email,
			// nBaseLine ends at 13 and 4 is returned.
			return nBaseLine - PhoneBaseRow;
		}
		finally
		{
			if (argCount >= 1)
			{
				args[0] = nBaseLine;
			}
		}
	}
}
