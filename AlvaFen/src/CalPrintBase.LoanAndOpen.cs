/*
 * Builds the loan rows of a CAL export and opens the CAL tables those rows go into. CalLoan clears
 * aLoanArray, calls LoanCheck, then walks each entry left in aLoanArray. For each entry it writes
 * a line of element type codes to the file behind GLOpHANDLE, derives a loan type from the form
 * type, reads lender details from oMaster (and a treasurer from oMastr2), and appends one LOAN
 * record to oCalLoan. CalOpen builds a DBF path from an ID, creates the table from CalStru when
 * the file is absent, opens it, and empties it unless the ID is CALCVR.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public unsafe partial class CalPrintBase : StateRepPrint
{
	/// <summary>
	/// Appends one LOAN record to oCalLoan per entry in aLoanArray and returns NIL.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CalLoan(params __Usual[] x)
	{
		// i and j count from 1, so every index into the zero-based __Array indexer subtracts 1.
		uint i = 0, j = 0;
		string cEntity = "", cDrctType = "", cLendLast = "", cLendFirst = "", cLendPref = "", cLendSuf = "";
		string cLendAddr1 = "", cLendAddr2 = "", cLendCity = "", cLendState = "", cLendZip = "", cLendDate1 = "", cLendDate2 = "";
		__Float fAmt2 = 0, fAmt3 = 0, fAmt4 = 0;
		string cLendID = "", cEmployer = "", cOccu = "", cSelf = "", cCmteID = "";
		string cTreasLast = "", cTreasFirst = "", cTreasSuf = "", cTreasPref = "", cTreasAddr1 = "", cTreasAddr2 = "", cTreasCity = "";
		string cTreasState = "", cTreasZip = "", cLenderLast = "", cLenderFirst = "", cLenderSuf = "", cLenderPref = "";
		string cLenderAddr1 = "", cLenderAddr2 = "", cLenderCity = "", cLenderState = "", cLenderZip = "", cMemoCode = "";
		string cMemoRef = "", cBackRef = "", cSchNMatch = "", cSchMatch = "";
		__Array aBuffer = new __Array();
		oFxHelp.Buffer = "Checking Loans and Debts";
		oLogHis.SetOrder("LOG");
		// aLoanArray is emptied before LoanCheck, so the loop sees only what it holds once
		// LoanCheck returns; if it is empty, nothing is written or appended.
		aLoanArray = new __Array();
		LoanCheck();
		oRopnKsh.SetOrder("TRANS");
		oEopnKsh.SetOrder("TRANS");
		aBuffer = new __Array();
		for (i = 1; i <= ALen(aLoanArray); i++)
		{
			aBuffer = aLoanArray[(int)i - 1];
			// Writes one type letter per element, then CRLF, so an entry holding a string, a date
			// and a number produces the line "C,D,N,".
			for (j = 1; j <= ALen(aBuffer); j++)
			{
				FWrite((IntPtr)ZipCodes.Functions.GLOpHANDLE, ValType(aBuffer[(int)j - 1]) + ",");
			}
			FWrite((IntPtr)ZipCodes.Functions.GLOpHANDLE, "\r\n");
			// Every per-row value is cleared for each entry because the branches below set only
			// some of them; without this, a committee's treasurer fields would carry into the next
			// individual's record.
			cDrctType = Space(0);
			cEntity = Space(0);
			cLendLast = Space(0);
			cLendFirst = Space(0);
			cLendPref = Space(0);
			cLendSuf = Space(0);
			cLendAddr1 = Space(0);
			cLendAddr2 = Space(0);
			cLendCity = Space(0);
			cLendState = Space(0);
			cLendZip = Space(0);
			cLendDate2 = Space(0);
			fAmt2 = 0;
			fAmt3 = 0;
			fAmt4 = 0;
			cLendID = Space(0);
			cEmployer = Space(0);
			cOccu = Space(0);
			cSelf = Space(0);
			cCmteID = Space(0);
			cTreasLast = Space(0);
			cTreasFirst = Space(0);
			cTreasPref = Space(0);
			cTreasSuf = Space(0);
			cTreasAddr1 = Space(0);
			cTreasAddr2 = Space(0);
			cTreasCity = Space(0);
			cTreasState = Space(0);
			cTreasZip = Space(0);
			cLenderLast = Space(0);
			cLenderFirst = Space(0);
			cLenderPref = Space(0);
			cLenderSuf = Space(0);
			cLenderAddr1 = Space(0);
			cLenderAddr2 = Space(0);
			cLenderCity = Space(0);
			cLenderState = Space(0);
			cLenderZip = Space(0);
			cMemoCode = Space(0);
			cMemoRef = Space(0);
			cBackRef = Space(0);
			cSchNMatch = Space(0);
			cSchMatch = Space(0);
			// The date at index 5 becomes text through DToC, so its layout follows the runtime's
			// current date format.
			cLendDate1 = DToC(aBuffer[5]);
			// Form type sits at index 15: "B1" gives "L", "B2" or "H2" with "Y" at index 25 gives
			// "F", otherwise "R"; any other form type leaves the loan type empty.
			if (__Usual.__InexactEquals(aBuffer[15], "B1"))
			{
				cDrctType = "L";
			}
			else if (__Usual.__InexactEquals(aBuffer[15], "B2") || __Usual.__InexactEquals(aBuffer[15], "H2"))
			{
				if (__Usual.__InexactEquals(aBuffer[25], "Y"))
				{
					cDrctType = "F";
				}
				else
				{
					cDrctType = "R";
				}
			}
			// If the loan's file number is not found, the code falls back to Seek(0), and the lender
			// fields below are read from wherever that positions oMaster.
			if (!(bool)oMaster.Seek(aBuffer[2], false, false))
			{
				oMaster.Seek(0);
			}
			// Instr tests whether the lender's key occurs within "15", so these entries are written
			// as an individual lender.
			if (Instr(oMaster.FIELDGET(FormSymbols._fkey), "15"))
			{
				cEntity = "IND";
				cLendLast = oMaster.FIELDGET(FormSymbols._flast);
				// First and middle names are joined with one space, e.g. "MARY  " and "  ANN" give
				// "MARY ANN"; an empty middle name leaves a trailing space.
				cLendFirst = Trim(oMaster.FIELDGET(FormSymbols._ffirst)) + " " + LTrim(oMaster.FIELDGET(FormSymbols._fmiddle));
				cLendPref = oMaster.FIELDGET(FormSymbols._fpref);
				cLendSuf = oMaster.FIELDGET(FormSymbols._fsuff);
				// XCAddr fills the shared C_ADDR1 to C_ZIP values read just below, so it must run
				// before those reads.
				ZipCodes.Functions.XCAddr(oMaster, "H");
				cLendAddr1 = ZipCodes.Functions.C_ADDR1;
				cLendAddr2 = ZipCodes.Functions.C_ADDR2;
				cLendCity = ZipCodes.Functions.C_CITY;
				cLendState = ZipCodes.Functions.C_STATE;
				cLendZip = ZipCodes.Functions.C_ZIP;
				cOccu = oMaster.FIELDGET(FormSymbols._foccu);
				if (Empty(cOccu))
				{
					cOccu = "none";
				}
				cEmployer = oMaster.FIELDGET(FormSymbols._fcompany);
				// The self-employed check runs on the upper-cased employer before an empty
				// employer is replaced with "none", so "Self-Employed" matches and "none" never
				// sets the flag.
				if (__StringEquals(Upper(cEmployer), "SELF ") || __StringEquals(Upper(cEmployer), "SELF-EMPLOYED"))
				{
					cSelf = "X";
				}
				if (Empty(cEmployer))
				{
					cEmployer = "none";
				}
			}
			else if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._fkey), "2"))
			{
				cLendLast = oMaster.FIELDGET(FormSymbols._flookup);
				cLendAddr1 = oMaster.FIELDGET(FormSymbols._faddr1);
				cLendAddr2 = oMaster.FIELDGET(FormSymbols._faddr2);
				cLendCity = oMaster.FIELDGET(FormSymbols._fcity);
				cLendState = oMaster.FIELDGET(FormSymbols._fstate);
				cLendZip = oMaster.FIELDGET(FormSymbols._fzip);
				cCmteID = ZipCodes.Functions.XGetStateID(oMaster);
				// Instr is true when the type text occurs in the letter list, e.g. type "P" makes
				// the lender "COM"; a non-empty state ID also makes it "COM".
				if (Instr(oMaster.FIELDGET(FormSymbols._ftype), "BFGKMNOPRSUY") || !Empty(ZipCodes.Functions.XGetStateID(oMaster)))
				{
					cEntity = "COM";
					// Treasurer details are filled only for committees without a state ID.
					if (Empty(ZipCodes.Functions.XGetStateID(oMaster)))
					{
						// Takes the treasurer from oMastr2 when the same file number is found
						// there and its title contains "TREAS", e.g. "Treasurer"; otherwise the
						// lender's own oMaster name and address are used, and in both cases the
						// treasurer suffix stays empty.
						if ((bool)oMastr2.Seek(aBuffer[2], false, false) && Instr("TREAS", Upper(oMastr2.FIELDGET(FormSymbols._ftitle))))
						{
							cTreasLast = oMastr2.FIELDGET(FormSymbols._flast);
							cTreasFirst = oMastr2.FIELDGET(FormSymbols._ffirst);
							cTreasPref = oMastr2.FIELDGET(FormSymbols._fpref);
							cTreasAddr1 = oMastr2.FIELDGET(FormSymbols._faddr1);
							cTreasAddr2 = oMastr2.FIELDGET(FormSymbols._faddr2);
							cTreasCity = oMastr2.FIELDGET(FormSymbols._fcity);
							cTreasState = oMastr2.FIELDGET(FormSymbols._fstate);
							cTreasZip = oMastr2.FIELDGET(FormSymbols._fzip);
						}
						else
						{
							cTreasLast = oMaster.FIELDGET(FormSymbols._flast);
							cTreasFirst = oMaster.FIELDGET(FormSymbols._ffirst);
							cTreasPref = oMaster.FIELDGET(FormSymbols._fpref);
							cTreasAddr1 = oMaster.FIELDGET(FormSymbols._faddr1);
							cTreasAddr2 = oMaster.FIELDGET(FormSymbols._faddr2);
							cTreasCity = oMaster.FIELDGET(FormSymbols._fcity);
							cTreasState = oMaster.FIELDGET(FormSymbols._fstate);
							cTreasZip = oMaster.FIELDGET(FormSymbols._fzip);
						}
					}
				}
				else
				{
					cEntity = "OTH";
				}
			}
			else
			{
				cEntity = "OTH";
				cLendLast = oMaster.FIELDGET(FormSymbols._flookup);
				cLendAddr1 = oMaster.FIELDGET(FormSymbols._faddr1);
				cLendCity = oMaster.FIELDGET(FormSymbols._fcity);
				cLendState = oMaster.FIELDGET(FormSymbols._fstate);
				cLendZip = oMaster.FIELDGET(FormSymbols._fzip);
			}
			// The new blank record receives every FIELDPUT below, so each entry yields exactly one
			// record.
			oCalLoan.NoLockAppend();
			oCalLoan.FIELDPUT(FormSymbols._rec_type, "LOAN");
			oCalLoan.FIELDPUT(FormSymbols._form_type, aBuffer[15]);
			// Index 13 supplies the transaction ID with leading spaces trimmed; index 4 below
			// supplies the first amount.
			oCalLoan.FIELDPUT(FormSymbols._tran_id, LTrim(aBuffer[13]));
			oCalLoan.FIELDPUT(FormSymbols._loan_type, cDrctType);
			oCalLoan.FIELDPUT(FormSymbols._entity_cd, cEntity);
			oCalLoan.FIELDPUT(FormSymbols._lndr_naml, cLendLast);
			oCalLoan.FIELDPUT(FormSymbols._lndr_namf, cLendFirst);
			oCalLoan.FIELDPUT(FormSymbols._lndr_namt, cLendPref);
			oCalLoan.FIELDPUT(FormSymbols._lndr_nams, cLendSuf);
			oCalLoan.FIELDPUT(FormSymbols._loan_adr1, cLendAddr1);
			oCalLoan.FIELDPUT(FormSymbols._loan_adr2, cLendAddr2);
			oCalLoan.FIELDPUT(FormSymbols._loan_city, cLendCity);
			oCalLoan.FIELDPUT(FormSymbols._loan_st, cLendState);
			oCalLoan.FIELDPUT(FormSymbols._loan_zip4, cLendZip);
			oCalLoan.FIELDPUT(FormSymbols._loan_date1, cLendDate1);
			oCalLoan.FIELDPUT(FormSymbols._loan_date2, cLendDate2);
			oCalLoan.FIELDPUT(FormSymbols._loan_amt1, aBuffer[4]);
			oCalLoan.FIELDPUT(FormSymbols._loan_amt2, fAmt2);
			oCalLoan.FIELDPUT(FormSymbols._loan_amt3, fAmt3);
			oCalLoan.FIELDPUT(FormSymbols._loan_amt4, fAmt4);
			oCalLoan.FIELDPUT(FormSymbols._loan_rate, cLendID);
			oCalLoan.FIELDPUT(FormSymbols._loan_emp, cEmployer);
			oCalLoan.FIELDPUT(FormSymbols._loan_occ, cOccu);
			oCalLoan.FIELDPUT(FormSymbols._loan_self, cSelf);
			oCalLoan.FIELDPUT(FormSymbols._cmte_id, cCmteID);
			oCalLoan.FIELDPUT(FormSymbols._tres_naml, cTreasLast);
			oCalLoan.FIELDPUT(FormSymbols._tres_namf, cTreasFirst);
			oCalLoan.FIELDPUT(FormSymbols._tres_namt, cTreasPref);
			oCalLoan.FIELDPUT(FormSymbols._tres_nams, cTreasSuf);
			oCalLoan.FIELDPUT(FormSymbols._tres_adr1, cTreasAddr1);
			oCalLoan.FIELDPUT(FormSymbols._tres_adr2, cTreasAddr2);
			oCalLoan.FIELDPUT(FormSymbols._tres_city, cTreasCity);
			oCalLoan.FIELDPUT(FormSymbols._tres_st, cTreasState);
			oCalLoan.FIELDPUT(FormSymbols._tres_zip4, cTreasZip);
			oCalLoan.FIELDPUT(FormSymbols._intr_naml, cLenderLast);
			oCalLoan.FIELDPUT(FormSymbols._intr_namf, cLenderFirst);
			oCalLoan.FIELDPUT(FormSymbols._intr_namt, cLenderPref);
			oCalLoan.FIELDPUT(FormSymbols._intr_nams, cLenderSuf);
			oCalLoan.FIELDPUT(FormSymbols._intr_adr1, cLenderAddr1);
			oCalLoan.FIELDPUT(FormSymbols._intr_adr2, cLenderAddr2);
			oCalLoan.FIELDPUT(FormSymbols._intr_city, cLenderCity);
			oCalLoan.FIELDPUT(FormSymbols._intr_st, cLenderState);
			oCalLoan.FIELDPUT(FormSymbols._intr_zip4, cLenderZip);
			oCalLoan.FIELDPUT(FormSymbols._memo_code, cMemoCode);
			oCalLoan.FIELDPUT(FormSymbols._memo_refno, cMemoRef);
			oCalLoan.FIELDPUT(FormSymbols._bakref_tid, cBackRef);
			oCalLoan.FIELDPUT(FormSymbols._xref_schnm, cSchNMatch);
			oCalLoan.FIELDPUT(FormSymbols._xref_match, cSchMatch);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cDBF" })]
	public virtual __Usual CalOpen(params __Usual[] x)
	{
		// The first argument is the table ID; with no arguments it is NIL.
		__Usual cID = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
		// An ID of "CALLOAN" yields the data path followed by "CAL\CALLOAN.DBF".
		string cDBF = ZipCodes.Functions.GLOcDATAPATH + "CAL\\" + cID + ".DBF";
		__Array aStruct = new __Array();
		// The structure from CalStru is applied only when the file is missing, so an existing file
		// keeps its current fields.
		if (!File(cDBF))
		{
			aStruct = CalStru(cID);
			DbCreate(cDBF, aStruct, "DBFCDX");
		}
		XUseFile oFile = new XUseFile(cDBF, "", false, false, 7);
		// Every table except CALCVR is emptied on open, so its records come only from the current
		// run; a table with no records is not zapped.
		if (__Usual.__InexactNotEquals(cID, "CALCVR") && oFile.LastRec > 0)
		{
			oFile.Zap();
		}
		// The open file object is returned wrapped in a __Usual.
		return new __Usual(oFile);
	}
}
