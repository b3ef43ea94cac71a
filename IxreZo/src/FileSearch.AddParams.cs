using ZipCodes;
using System;
using System.Linq;
using VO;
using static ZipCodes.Functions;
using static XSharp.Core.Functions;
using XSharp;
using XSharp.Internal;
using XSharp.RT;
using static XSharp.RT.Functions;

public partial class FileSearch : XDataWindow
{
	public virtual __Usual SeekExclude(string cExclVar, XUseFile oXopnKsh)
	{
		if (!Empty(cExclVar))
		{
			// A blank cExclVar skips the lookup and the method returns true, so the record is
			// kept. The client number is looked up as a 7-character string, so the index key on
			// oXopnKsh has to be built the same way.
			if (!(bool)oXopnKsh.Seek(Str2((__Float)nClient, 7), false, false))
			{
				// No matching row: "Y" drops the record, while any other non-blank setting falls
				// through to the final return true.
				if (cExclVar == "Y")
				{
					return false;
				}
			}
			else
			{
				// This resets the field before scanning, so a client with rows but none for the
				// current branch returns false rather than a value left over from an earlier call.
				IsFiltered = false;
				// The scan depends on the seek leaving the pointer on the client's first row, with
				// that client's rows next to each other in index order. It stops at the first row
				// for another client or at end of file.
				while (__Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._oano), nClient) && !(bool)oXopnKsh.EoF)
				{
					if (__Usual.__InexactEquals(oXopnKsh.FIELDGET(FormFieldSymbols._fbranch), GLOnBRANCHNO))
					{
						// A row for the current branch gives false when cExclVar is "N" and true
						// for any other value. Only the first matching row is used.
						IsFiltered = cExclVar == "N" ? false : true;
						break;
					}
					else
					{
						oXopnKsh.Skip(1);
					}
				}
				return IsFiltered;
			}
		}
		return true;
	}

	/// <summary>
	/// This returns true when nSum meets the condition given by cGLER. "L" means at most nTot1, "G"
	/// at least nTot1, "E" equal to nTot1, and "R" between nTot1 and nTot2 inclusive. Any other
	/// code, including blank, always passes. nTot2 is only read for "R"; for example, R with 10 and
	/// 20 passes 10 and 20 but rejects 21.
	/// </summary>
	public virtual __Usual VGLER(string cGLER, __Float nTot1, __Float nTot2, __Float nSum)
	{
		bool lRange;

		lRange = true;
		if (cGLER == "L" && nSum > nTot1)
		{
			lRange = false;
		}
		else if (cGLER == "G" && nSum < nTot1)
		{
			lRange = false;
		}
		else if (cGLER == "E" && nSum != nTot1)
		{
			lRange = false;
		}
		else if (cGLER == "R" && (nSum < nTot1 || nSum > nTot2))
		{
			lRange = false;
		}

		return lRange;
	}

	/// <summary>
	/// This builds a location key from the current oIvMaster record at a depth of 1 to 4: county,
	/// then municipality or township, ward and precinct. The fields are joined with no separators,
	/// so keys compare correctly only while each field keeps its fixed width. A value of 0 or less
	/// still returns the county.
	/// </summary>
	public virtual __Usual xLoop(int nVSearch)
	{
		string cLoop = "";

		cLoop = (string)oIvMaster.FIELDGET(FormFieldSymbols._fcounty);
		if (nVSearch > 1)
		{
			cLoop = cLoop + (string)oIvMaster.FIELDGET(FormFieldSymbols._fmuntwp);
		}

		if (nVSearch > 2)
		{
			cLoop = cLoop + (string)oIvMaster.FIELDGET(FormFieldSymbols._fward);
		}

		if (nVSearch > 3)
		{
			cLoop = cLoop + (string)oIvMaster.FIELDGET(FormFieldSymbols._fpct);
		}
		return cLoop;
	}

	[ClipperCallingConvention(new string[] { "cSection", "cHeader", "cParam", "cSkipExcl" })]
	public virtual __Usual AddParam(params __Usual[] args)
	{
		//
		// Column 1-2 defines a group of parameters, the same as Apply 01-09
		// Column 3-42 Header
		// Column 43-80 Variable Description, up to 40 characters
		//
		// Optional 4th parameter indicates if this line is part of a group of lines that have a 'skip' or 'exclude' conditioning
		// Mostly added to be able to send equivalent block instead of simple .T. for RPT14, Fed Cert Pollworkers
		// If passed, prefix parameter line with this condition as specified
		// When records are skipped/excluded using X* fields and GL-23 indicates NO, this is the type of line we should add to the file for RPT14.
		//
		int nArgs = args != null ? args.Length : 0;
		__Usual cSection = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cHeader = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual cParam = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cSkipExcl = nArgs >= 4 ? args[3] : __Usual._NIL;

		// cParam may be left out, and the header is then written alone.
		Default(ref cParam, Space(0));
		Default(ref cSkipExcl, Space(0));	// initialize to blanks
		// A skip or exclude condition goes ahead of the value, separated by two spaces, for
		// example "Skip  <value>".
		if (!Empty(cSkipExcl))
		{
			cParam = cSkipExcl + Space(2) + cParam;
		}

		oIvParxxx.NoLockAppend();
		oIvParxxx.FIELDPUT(FormFieldSymbols._nkey, cCombSeq);					// Group Label
		oIvParxxx.FIELDPUT(FormFieldSymbols._nano, cSection);					// Column 1-2
		// The header is padded to 40 characters so the value starts at a fixed column. A longer
		// header is cut to 40.
		oIvParxxx.FIELDPUT(FormFieldSymbols._npad, PadR(cHeader, 40, " ") + cParam);	// Column 3-80

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cSection", "cType", "aArray", "cSkipExcl" })]
	public virtual __Usual AddParamA(params __Usual[] args)
	{
		//
		//	    Write a set of lines, one for each element of a "simple" array
		//	    One Key for entire group
		//	    All use same  column 1-2  value  cType
		//	    Column 3-42 array element;  Add "s" if all use same column 1-2 value (if appropriate)
		//	    Column 43-80 Variable Description, if Length (cType)=1 use XSayType()
		//			SayVale(A=County; S=Cong/State/Legis;  else=Vote/Poll;C=Cong,St,Sen;Blank=sec. meth of delivery))
		//
		int nArgs = args != null ? args.Length : 0;
		__Usual cSection = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cType = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual aArray = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cSkipExcl = nArgs >= 4 ? args[3] : __Usual._NIL;
		string cAdd = "";
		string cAnd = "";
		string cChoice = "";
		int nX, nC, nR;
		bool lSame;
		__Array aItems;
		__Symbol symField;
		__Array aChoices;
		//
		// Optional 4th parameter indicates if this group of lines have a 'skip' or 'exclude' conditioning
		// Mostly added to be able to send equivalent block instead of simple .T. for RPT14, Fed Cert Pollworkers
		//

		Default(ref cSkipExcl, Space(0));	// initialize to blanks
		if (!Empty(aArray))
		{
			aItems = (__Array)aArray;
			nR = (int)ALen((__Array)aArray);
			// A one-character cType, or section "ALLC", means every element is a code of a single
			// type and is described per item. Longer cType text is used as the label itself.
			if (SLen((string)cType) == 1 || __Usual.__InexactEquals(cSection, "ALLC"))
			{
				if (cType == cSection || __Usual.__InexactEquals(cSection, "ALLC"))
				{
					cAdd = "Code";
				}
				else if (__Usual.__InexactEquals(cType, "C") && Upper((string)cSection) == "EVENT")
				{
					cAdd = (string)cSection;
				}
				else if (__Usual.__InexactEquals(cType, "C") && (Upper((string)cSection) == "FIRST RECEIPT" || Upper((string)cSection) == "LAST RECEIPT"))
				{
					cAdd = (string)cSection;
					// For receipt sections the section text becomes the label, and the stored
					// section is replaced with "C".
					cSection = "C";
				}
				else
				{
					cAdd = XSayType((string)cType);
				}
				lSame = true;
			}
			else
			{
				cAdd = (string)cType;
				lSame = false;
			}
			if (nR > 1 && Instr(Upper(SubStr3(cAdd, SLen(cAdd), 1)), "ABCDEFGJKLMNOPQRSTUVWXZ"))
			{
				cAdd = cAdd + "s";
			}
			for (nX = 1; nX <= nR; nX++)
			{
				if (lSame)
				{
					if (cType == "A")
					{
						cAnd = RTrim((string)aItems[nX - 1]) + Space(2) + SayCounty(aItems[nX - 1], cPState, 0);
					}
					else if (cType == "S")
					{
						cAnd = RTrim((string)aItems[nX - 1]) + Space(2) + XSayDesc("S", (string)aItems[nX - 1], GLOoIVGLACCT);
					}
					else if (Empty(cType))
					{
						// A blank cType means each element is a pair of type and code, described
						// as "type - description(code)".
						cAnd = XSayType((string)aItems[nX - 1, 0]) + " - " + XSayDesc((string)aItems[nX - 1, 0], (string)aItems[nX - 1, 1], GLOoIVCODES0) + "(" + RTrim((string)aItems[nX - 1, 1]) + ")";
					}
					else
					{
						cAnd = RTrim((string)aItems[nX - 1]) + Space(2) + XSayDesc((string)cType, (string)aItems[nX - 1], GLOoIVCODES0);
					}
				}
				else
				{
					if (Upper((string)cType) == "VOTE ")
					{
						// The district number in element 1 names a setup field, for example 3
						// gives DFE3. That field's text from position 6 onward is the label shown
						// before the choices.
						symField = String2Symbol("DFE" + LTrim(Str2((__Float)aItems[nX - 1, 0], 2)));	// Field Value
						// Element 2 holds comma-separated choices, and each one is spelled out
						// with XSayElectPoll in the same order. The first choice is read without a
						// check, so the list must not be empty.
						aChoices = XComma2Array((string)aItems[nX - 1, 1], false, 1);
						cChoice = XSayElectPoll((string)aChoices[0], "E");
						for (nC = 2; nC <= (int)ALen(aChoices); nC++)
						{
							cChoice = cChoice + ", " + XSayElectPoll((string)aChoices[nC - 1], "E");
						}
						cAnd = RTrim(SubStr2((string)GLOoIVSETSYS.FIELDGET(symField), 6)) + ":  " + cChoice;
					}
					else if (Upper((string)cType) == "POLL ")
					{
						symField = String2Symbol("DPQ" + LTrim(Str2((__Float)aItems[nX - 1, 0], 2)));	// Field Value
						aChoices = XComma2Array((string)aItems[nX - 1, 1], false, 1);
						cChoice = XSayElectPoll((string)aChoices[0], "Q");
						for (nC = 2; nC <= (int)ALen(aChoices); nC++)
						{
							cChoice = cChoice + ", " + XSayElectPoll((string)aChoices[nC - 1], "Q");
						}
						cAnd = RTrim(SubStr2((string)GLOoIVSETSYS.FIELDGET(symField), 6)) + ":  " + cChoice;
					}
					else if (Upper((string)cType) == "CONGRESSIONAL" || Upper((string)cType) == "STATE SENATE" || Upper((string)cType) == "STATE HOUSE")
					{
						// District numbers are numeric and are shown with leading blanks trimmed
						// from a width of 3.
						cAnd = LTrim(Str2((__Float)aItems[nX - 1], 3));
					}
					else
					{
						cAnd = (string)aItems[nX - 1];
					}
				}
				if (!Empty(cSkipExcl))
				{
					cAnd = (string)(cSkipExcl + Space(2) + cAnd);
				}
				oIvParxxx.NoLockAppend();
				oIvParxxx.FIELDPUT(FormFieldSymbols._nkey, cCombSeq);				// Group Label
				oIvParxxx.FIELDPUT(FormFieldSymbols._nano, cSection);			// Column 1-2
				oIvParxxx.FIELDPUT(FormFieldSymbols._npad, PadR(cAdd, 40, " ") + cAnd);	// Column 3-80
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cSection", "cHeader", "aArray", "cSkipExcl" })]
	public virtual __Usual AddParamC(params __Usual[] args)
	{
		//
		// Similar to AddParamD(), but for array that is Congressional District Range
		// 			use aArray[1], aArray[2]
		//
		int nArgs = args != null ? args.Length : 0;
		__Usual cSection = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cHeader = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual aArray = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cSkipExcl = nArgs >= 4 ? args[3] : __Usual._NIL;
		string cValue = "";
		__Array aItems;
		//
		// Optional 4th parameter indicates if this line is part of a group of lines that have a 'skip' or 'exclude' conditioning
		// Mostly added to be able to send equivalent block instead of simple .T. for RPT14, Fed Cert Pollworkers
		// If passed, prefix parameter line with this condition as specified
		// When records are skipped/excluded using X* fields and GL-23 indicates NO, this is the type of line we should add to the file for RPT14.
		//

		Default(ref cSkipExcl, Space(0));	// initialize to blanks
		if (!Empty(aArray))
		{
			aItems = (__Array)aArray;
			oIvParxxx.NoLockAppend();
			oIvParxxx.FIELDPUT(FormFieldSymbols._nkey, cCombSeq);			// Group Label
			oIvParxxx.FIELDPUT(FormFieldSymbols._nano, cSection);			// Column 1-2
			// One element shows a single value, while two or more show "first to second". Any
			// elements after the second are ignored.
			if (ALen((__Array)aArray) == 1)
			{
				cValue = (string)aItems[0];
			}
			else
			{
				// The elements are joined with "+" and then cast to string, so both must be
				// strings.
				cValue = (string)(aItems[0] + " to " + aItems[1]);
			}
			if (!Empty(cSkipExcl))
			{
				cValue = (string)(cSkipExcl + Space(2) + cValue);
			}
			oIvParxxx.FIELDPUT(FormFieldSymbols._npad, PadR(cHeader, 40, " ") + cValue);	// Column 3-60 (skip 61-70, unqualified clause)
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cSection", "cHeader", "aArray", "cSkipExcl" })]
	public virtual __Usual AddParamD(params __Usual[] args)
	{
		//
		// Similar to AddParamC(), but for array with two dates
		// 			use aArray[1], aArray[2]
		//
		int nArgs = args != null ? args.Length : 0;
		__Usual cSection = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cHeader = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual aArray = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cSkipExcl = nArgs >= 4 ? args[3] : __Usual._NIL;
		string cValue = "";
		__Array aItems;
		//
		// Optional 4th parameter indicates if this line is part of a group of lines that have a 'skip' or 'exclude' conditioning
		// Mostly added to be able to send equivalent block instead of simple .T. for RPT14, Fed Cert Pollworkers
		// If passed, prefix parameter line with this condition as specified
		// When records are skipped/excluded using X* fields and GL-23 indicates NO, this is the type of line we should add to the file for RPT14.
		//

		Default(ref cSkipExcl, Space(0));	// initialize to blanks
		if (!Empty(aArray))
		{
			aItems = (__Array)aArray;
			oIvParxxx.NoLockAppend();
			oIvParxxx.FIELDPUT(FormFieldSymbols._nkey, cCombSeq);			// Group Label
			oIvParxxx.FIELDPUT(FormFieldSymbols._nano, cSection);			// Column 1-2
			if (ALen((__Array)aArray) == 1)
			{
				// One date is spelled with the second argument set to true, and a range with it
				// set to false.
				cValue = XDateSpell((__Date)aItems[0], true, false);
			}
			else
			{
				cValue = XDateSpell((__Date)aItems[0], false, false) + " to " + XDateSpell((__Date)aItems[1], false, false);
			}
			if (!Empty(cSkipExcl))
			{
				cValue = (string)(cSkipExcl + Space(2) + cValue);
			}
			oIvParxxx.FIELDPUT(FormFieldSymbols._npad, PadR(cHeader, 40, " ") + cValue);	// Column 3-80
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cSection", "cHeader", "cVar1", "cVar2", "cGLER" })]
	public virtual __Usual AddParamG(params __Usual[] args)
	{
		//
		//		For cases like Early Votes range, enter cVar1 < cVar2 (use column text to say At Least, No More Than)
		// sometimes, instead, cVar1 = cVar2 (use column text to say Exactly)
		//
		int nArgs = args != null ? args.Length : 0;
		__Usual cSection = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cHeader = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual cVar1 = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cVar2 = nArgs >= 4 ? args[3] : __Usual._NIL;
		__Usual cGLER = nArgs >= 5 ? args[4] : __Usual._NIL;

		string cRange = "";

		oIvParxxx.NoLockAppend();
		oIvParxxx.FIELDPUT(FormFieldSymbols._nkey, cCombSeq);			// Group Label
		oIvParxxx.FIELDPUT(FormFieldSymbols._nano, cSection);			// Column 1-2

		// A code other than G, L or E, including a blank one, is shown as a From-to range using
		// cVar2.
		if (__Usual.__InexactEquals(cGLER, "G"))
		{
			cRange = "From " + LTrim((string)cVar1);
		}
		else if (__Usual.__InexactEquals(cGLER, "L"))
		{
			cRange = "Up to " + LTrim((string)cVar1);
		}
		else if (__Usual.__InexactEquals(cGLER, "E"))
		{
			cRange = LTrim((string)cVar1);
		}
		else
		{
			cRange = "From " + LTrim((string)cVar1) + " to " + LTrim((string)cVar2);
		}

		oIvParxxx.FIELDPUT(FormFieldSymbols._npad, PadR(cHeader, 40, " ") + cRange);	// Column 3-80

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cSection", "cType", "aArray", "cParam1" })]
	public virtual __Usual AddParamM(params __Usual[] args)
	{
		//
		//
		//	Write a set of lines, one for each element of a "matrix" array
		//	One Key for entire group
		//	All use same  column 1-2  value  cType
		//	Column 3-42 array first array element;  Add "s" if all use same column 1-2 value (if appropriate)
		//	Add note to Column 3-42, if needed, to add context to array range, i.e. Precinct (bad example)
		//	Column 43-80 Variable Description, if Length (cType)=1 use XSayType()
		//			SayCounty(A=County; S=Cong/State/Legis;  else XSayDesc, Vote xxx)
		//
		//         While it may seem that the way to simply have RPT create lines that look like the useful ones
		//         is to use quotes, they seem to have organized the BROWSE to get input they like for column 43-80...they'll
		//         then do an edit to make this type of line right
		//
		int nArgs = args != null ? args.Length : 0;
		__Usual cSection = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cType = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual aArray = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual cParam1 = nArgs >= 4 ? args[3] : __Usual._NIL;

		string cSkip = "";
		string cAdd = "";
		int nX, nR;
		bool lSame;
		__Array aItems;

		if (!Empty(aArray))
		{
			aItems = (__Array)aArray;
			nR = (int)ALen((__Array)aArray);
			// Each element is a row: item 1 is the value, item 2 is the skip flag and item 3 is
			// the exclude flag.
			if (SLen((string)cType) == 1)
			{
				if (cType == cSection)
				{
					cAdd = "Code";
				}
				else
				{
					cAdd = XSayType((string)cType);
				}
				lSame = true;
			}
			else
			{
				cAdd = (string)cType;
				lSame = false;
			}
			if (nR > 1 && Instr(Upper(SubStr3(cAdd, SLen(cAdd), 1)), "ABCDEFGJKLMNOPQRSTUVWXZ"))
			{
				cAdd = cAdd + "s";
			}
			if (!Empty(cParam1))		// Add param such as Challenger, or Precinct, BID, in parenthesis
			{
				cAdd = cAdd + " (" + RTrim((string)cParam1) + ")";
			}
			for (nX = 1; nX <= nR; nX++)
			{
				if (lSame)
				{
					if (cType == "A")
					{
						cSkip = RTrim((string)aItems[nX - 1, 0]) + Space(2) + SayCounty(aItems[nX - 1, 0], cPState, 0);
					}
					else if (cType == "S")
					{
						cSkip = RTrim((string)aItems[nX - 1, 0]) + Space(2) + XSayDesc("S", (string)aItems[nX - 1, 0], GLOoIVGLACCT);
					}
					else
					{
						cSkip = RTrim((string)aItems[nX - 1, 0]) + Space(2) + XSayDesc((string)cType, (string)aItems[nX - 1, 0], GLOoIVCODES0);
					}
				}
				else
				{
					if (Upper((string)cType) == "CONGRESSIONAL" || Upper((string)cType) == "STATE SENATE" || Upper((string)cType) == "STATE HOUSE")
					{
						cSkip = LTrim(Str2((__Float)aItems[nX - 1, 0], 3));
					}
					else
					{
						cSkip = (string)aItems[nX - 1, 0];
					}
				}
				// When both flags are set, Skip takes priority and only "Skip" is shown.
				if (__Usual.__InexactEquals(aItems[nX - 1, 1], true))
				{
					cSkip = "Skip" + Space(2) + cSkip;
				}
				else if (__Usual.__InexactEquals(aItems[nX - 1, 2], true))
				{
					cSkip = "Exclude" + Space(2) + cSkip;
				}
				oIvParxxx.NoLockAppend();
				oIvParxxx.FIELDPUT(FormFieldSymbols._nkey, cCombSeq);			// Group Label
				oIvParxxx.FIELDPUT(FormFieldSymbols._nano, cSection);			// Column 1-2
				oIvParxxx.FIELDPUT(FormFieldSymbols._npad, PadR(cAdd, 40, " ") + cSkip);	// Column 3-80
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cSection", "cHeader", "nAmt1", "nAmt2", "cGLER", "nDecimal" })]
	public virtual __Usual AddParamN(params __Usual[] args)
	{
		//
		// Similar to AddParamG, but paramaters can have decimal quantities
		//		For early votes range, enter nAmt1 < nAmt2 (use column text to say At Least, No More Than)
		// Instead, nAmt1 = nAmt2 (use column text to say Exactly)
		//
		int nArgs = args != null ? args.Length : 0;
		__Usual cSection = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual cHeader = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual nAmt1 = nArgs >= 3 ? args[2] : __Usual._NIL;
		__Usual nAmt2 = nArgs >= 4 ? args[3] : __Usual._NIL;
		__Usual cGLER = nArgs >= 5 ? args[4] : __Usual._NIL;
		__Usual nDecimal = nArgs >= 6 ? args[5] : __Usual._NIL;

		string cRange = "";

		Default(ref nDecimal, 0);
		Default(ref nAmt2, 0);
		// With no condition code nothing is written, unlike AddParamG.
		if (!Empty(cGLER))
		{
			oIvParxxx.NoLockAppend();
			oIvParxxx.FIELDPUT(FormFieldSymbols._nkey, cCombSeq);			// Group Label
			oIvParxxx.FIELDPUT(FormFieldSymbols._nano, cSection);			// Column 1-2
			if (__Usual.__InexactEquals(cGLER, "G") || __Usual.__InexactEquals(cGLER, "L") || __Usual.__InexactEquals(cGLER, "E"))
			{
				// G, L and E are shown by their code letter followed by the amount. The amount is
				// formatted to a width of 13 with nDecimal places and then left-trimmed, for
				// example 5.5 with 2 decimals gives "G 5.50".
				cRange = RTrim((string)cGLER) + " " + LTrim(Str3((__Float)nAmt1, 13, (uint)nDecimal));
			}
			else
			{
				cRange = "From " + LTrim(Str3((__Float)nAmt1, 13, (uint)nDecimal)) + " to " + LTrim(Str3((__Float)nAmt2, 13, (uint)nDecimal));
			}
			oIvParxxx.FIELDPUT(FormFieldSymbols._npad, PadR(cHeader, 40, " ") + cRange);	// Column 3-80
		}
		return __Usual._NIL;
	}
}
