using System;
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

#pragma warning disable RS0016
public partial class FECForm3Print : FECPrintBase
{
	/// <summary>
	/// Reads a field from the current record of GLOoIVBRANCH, so every branch setting below comes
	/// from whichever record that server is positioned on.
	/// </summary>
	private static __Usual BranchField(__Usual field)
	{
		return ((DataServer)GLOoIVBRANCH).FIELDGET(field);
	}

	public virtual __Usual InitF3ZArray(params __Usual[] x)
	{
		__Array aArray;
		uint i, j, iLen;
		string cBranch = "";

		// Reset on every call; if the affiliation test below fails, the array is left empty.
		aF3ZArray = new __Array(new __Usual[0]);

		__Float nValue;

		XUseFile oDataFECCmte = new XUseFile("NOTE", "NOTE", true, false, 7);

		cBranch = AllTrim((string)BranchField(FormSymbols._f20brn));
		if (!Empty(BranchField(FormSymbols._f20abbrv)))
		{
			cBranch = cBranch + " (" + AllTrim((string)BranchField(FormSymbols._f20abbrv)) + ")";
		}

		bool lAffilOK = false;
		((DbServer)oDataFECCmte).SetOrder("FILE");
		// The trailing space is part of the seek key on the FILE order; if no record matches,
		// lAffilOK stays false.
		if ((bool)((DataServer)oDataFECCmte).Seek("FF1 ", false, false))
		{
			// Characters 16 to 49 of the padded field must equal "Affiliated Committee" padded
			// with spaces to 34 characters; any other text leaves the committee treated as
			// unaffiliated.
			if (__StringEquals(SubStr3((string)((DataServer)oDataFECCmte).FIELDGET(FormSymbols._npad), 16u, 34u), PadR("Affiliated Committee", 34, " ")))
			{
				lAffilOK = true;
			}
		}
		((DataServer)oDataFECCmte).Close();

		// The two related-committee fields are concatenated first, so the test fails only when
		// both are empty.
		if (lAffilOK && !Empty(BranchField(FormSymbols._frelcmte) + BranchField(FormSymbols._frelcid)))
		{
			// PBRecalc is sent before the third row reads the FECTab4 totals and buffers.
			__InternalSend(IVarGet(oParentWD, "FECTab4"), "PBRecalc", new __Usual[0]);

			// Header row with seven columns; the summing loop at the end appends 29 totals so it
			// reaches 36 columns like the F3Z1 rows.
			aArray = new __Array(new __Usual[] {
				"F3Z2",			// (1) Record type code
				cCommID,		// (2) FEC Committee ID key
				AllTrim((string)BranchField(FormSymbols._f20brn)), // (3) Subset ID key
				DToS(dDate1),	// (4)
				DToS(dDate2),	// (5)
				"",				// (6) unused
				"" });			// (7) unused

			AAdd(aF3ZArray, aArray);

			aArray = new __Array(new __Usual[] {
				"F3Z1",			// (1) Record type code
				cCommID,		// (2) FEC Committee ID key
				AllTrim((string)BranchField(FormSymbols._f20brn)), // (3) Subset ID key
				DToS(dDate1),	// (4)
				DToS(dDate2),	// (5)
				cCommID,		// (6) FilerID
				AllTrim((string)BranchField(FormSymbols._f20brn)) }); // (7)

			nValue = M11AI + M11A + M11B + M11C + M11D - (M20A + M20B + M20C);
			AAdd(aArray, nValue);				// 05 (8) PAGE5_PRIORPERIOD_REIMBURSEMENTCOST_AMT
			AAdd(aArray, M17 - M14);			// 06 (9) PAGE6_CARRYFORWARDDEFICIT_AMT
			AAdd(aArray, nDebtsTo);				// 07 (10) PAGE7_CONTRIBUTIONLOANOWEDTO_AMT
			AAdd(aArray, nDebtsBy);				// 07 (11) PAGE7_CONTRIBUTIONLOANOWEDBY_AMT
			AAdd(aArray, M11AI + M11A);			// 11a (12) PAGE11A_INDIVIDUALS_AMT
			AAdd(aArray, M11B);					// 11b (13) PAGE11B_POLITICALPARTY_AMT
			AAdd(aArray, M11C);					// 11c (14) PAGE11C_OTHERPOLITICALCOMMITTEEPAC_AMT
			AAdd(aArray, M11D);					// 11d (15) PAGE11D_CANDIDATE_AMT
			AAdd(aArray, M11AI + M11A + M11B + M11C + M11D);	//11e (16) PAGE11E_NONPARTYSCHEDINCOME_AMT
			AAdd(aArray, M12);					// 12 (17) PAGE12_CONTRIBUTIONSLOANS_TOTAL_AMT
			AAdd(aArray, M13A);					// 13a (18) PAGE13A_EARMARKED_AMT
			AAdd(aArray, M13B);					// 13b (19) PAGE13B_GENERAL_AMT
			AAdd(aArray, M13A + M13B);			// 13c (20) PAGE13C_CALCTOTALEAR_AMT
			AAdd(aArray, M14);					// 14 (21) PAGE14_NETOPERATINGEXPENSES_AMT
			AAdd(aArray, M15);					// 15 (22) PAGE15_NONFEDERALSHARE_AMT
			AAdd(aArray, TCONTS);				// 16 (23) PAGE16_TOTALRECEIPTS_AMT
			AAdd(aArray, M17);					// 17 (24) PAGE17_ACTUALDEFICIT_AMT
			AAdd(aArray, M18);					// 18 (25) PAGE18_DEBTSOWED_AMT
			AAdd(aArray, M19A);					// 19a (26) PAGE19A_INDIVIDUALS_AMT
			AAdd(aArray, M19B);					// 19b (27) PAGE19B_OTHERPOLCOMM_AMT
			AAdd(aArray, M19A + M19B);			// 19c (28) PAGE19C_CALCTOTALPAYABLE_AMT
			AAdd(aArray, M20A);					// 20a (29) PAGE20A_IFASSIGNED_AMT
			AAdd(aArray, M20B);					// 20b (30) PAGE20B_IFFORGIVEN_AMT
			AAdd(aArray, M20C);					// 20c (31) PAGE20C_IFSETTLED_AMT
			AAdd(aArray, M20A + M20B + M20C);	// 20d (32) PAGE20D_CALCTOTALOWED_AMT
			AAdd(aArray, M21);					// 21 (33) PAGE21_OTHERLIABS_AMT
			AAdd(aArray, TDISB);				// 22 (34) PAGE22_TOTALOPEXPEND_AMT
			AAdd(aArray, nBegBal);				// 23 (35) PAGE23_NETCASH_BEGINPERIOD_AMT
			// For example, nBegBal 1000 plus TCONTS 500 less TDISB 300 gives 1200.
			AAdd(aArray, nBegBal + TCONTS - TDISB);	// 24 (36) PAGE24_NETCASH_ENDPERIOD_AMT
			AAdd(aF3ZArray, aArray);

			// The third row describes the related committee: columns 6 and 7 come from _frelcid
			// and _frelcmte, and the amounts come from FECTab4 rather than this object's fields.
			aArray = new __Array(new __Usual[] {
				"F3Z1",			// (1) Record type code
				cCommID,		// (2) FEC Committee ID key
				AllTrim((string)BranchField(FormSymbols._f20brn)),	 // (3) Subset ID key
				DToS(dDate1),	// (4)
				DToS(dDate2),	// (5)
				AllTrim((string)BranchField(FormSymbols._frelcid)), // (6)
				AllTrim((string)BranchField(FormSymbols._frelcmte)) }); // (7)

			object fecTab4 = __Usual.ToObject(IVarGet(oParentWD, "FECTab4"));
			__Usual Tab4Value(string name) => IVarGet(fecTab4, name);
			// Some lines read a total held directly on the tab, others read the Buffer of the
			// named edit control on it.
			__Usual Tab4Buffer(string control) => IVarGet(__Usual.ToObject(IVarGet(fecTab4, control)), "Buffer");

			AAdd(aArray, Tab4Value("Tot6c"));		// 06c (8) PAGE6C_L6TOTAL_AMT
			AAdd(aArray, Tab4Value("Tot7c"));		// 07c (9) PAGE7C_L7TOTAL_AMT
			AAdd(aArray, Tab4Buffer("Line9SLE"));	// 09 (10) PAGE9_DEBTSTO_AMT
			AAdd(aArray, Tab4Buffer("Line10SLE"));	// 10 (11) PAGE10_DEBTSBY_AMT
			AAdd(aArray, Tab4Buffer("Line11aSLE"));	// 11a (12) PAGE11A_INDIVIDUALS_AMT
			AAdd(aArray, Tab4Buffer("Line11bSLE"));	// 11b (13) PAGE11B_POLITICALPARTY_AMT
			AAdd(aArray, Tab4Buffer("Line11cSLE"));	// 11c (14) PAGE11C_OTHERPOLITICALCOMMITTEEPAC_AMT
			AAdd(aArray, Tab4Buffer("Line11dSLE"));	// 11d (15) PAGE11D_CANDIDATE_AMT
			AAdd(aArray, Tab4Value("Tot11e"));		// 11e (16) PAGE11E_NONPARTYSCHEDINCOME_AMT
			AAdd(aArray, Tab4Buffer("Line12SLE"));	// 12 (17) PAGE12_CONTRIBUTIONSLOANS_TOTAL_AMT
			AAdd(aArray, Tab4Buffer("Line13aSLE"));	// 13a (18) PAGE13A_EARMARKED_AMT
			AAdd(aArray, Tab4Buffer("Line13bSLE"));	// 13b (19) PAGE13B_GENERAL_AMT
			AAdd(aArray, Tab4Value("Tot13c"));		// 13c (20) PAGE13C_CALCTOTALEAR_AMT
			AAdd(aArray, Tab4Buffer("Line14SLE"));	// 14 (21) PAGE14_NETOPERATINGEXPENSES_AMT
			AAdd(aArray, Tab4Buffer("Line15SLE"));	// 15 (22) PAGE15_NONFEDERALSHARE_AMT
			AAdd(aArray, Tab4Value("Tot16"));		// 16 (23) PAGE16_TOTALRECEIPTS_AMT
			AAdd(aArray, Tab4Buffer("Line17SLE"));	// 17 (24) PAGE17_ACTUALDEFICIT_AMT
			AAdd(aArray, Tab4Buffer("Line18SLE"));	// 18 (25) PAGE18_DEBTSOWED_AMT
			AAdd(aArray, Tab4Buffer("Line19aSLE"));	// 19a (26) PAGE19A_INDIVIDUALS_AMT
			AAdd(aArray, Tab4Buffer("Line19bSLE"));	// 19b (27) PAGE19B_OTHERPOLCOMM_AMT
			AAdd(aArray, Tab4Value("Tot19c"));		// 19c (28) PAGE19C_CALCTOTALPAYABLE_AMT
			AAdd(aArray, Tab4Buffer("Line20aSLE"));	// 20a (29) PAGE20A_IFASSIGNED_AMT
			AAdd(aArray, Tab4Buffer("Line20bSLE"));	// 20b (30) PAGE20B_IFFORGIVEN_AMT
			AAdd(aArray, Tab4Buffer("Line20cSLE"));	// 20c (31) PAGE20C_IFSETTLED_AMT
			AAdd(aArray, Tab4Value("Tot20d"));		// 20d (32) PAGE20D_CALCTOTALOWED_AMT
			AAdd(aArray, Tab4Buffer("Line21SLE"));	// 21 (33) PAGE21_OTHERLIABS_AMT
			AAdd(aArray, Tab4Value("Tot22"));		// 22 (34) PAGE22_TOTALOPEXPEND_AMT
			AAdd(aArray, Tab4Buffer("Line23SLE"));	// 23 (35) PAGE23_NETCASH_BEGINPERIOD_AMT
			AAdd(aArray, Tab4Buffer("Line23SLE") + Tab4Value("Tot16") - Tab4Value("Tot22"));	// 24 (36) PAGE24_NETCASH_ENDPERIOD_AMT
			AAdd(aF3ZArray, aArray);

			// With the three rows built above, iLen is 3, so each total adds rows 2 and 3.
			iLen = ALen(aF3ZArray);
			for (j = 8; j <= 36; j++)
			{
				nValue = (__Float)0;
				for (i = 2; i <= iLen; i++)
				{
					// The array index is zero-based, so for j = 8 this adds the eighth element of
					// the second and third rows; e.g. 800 + 250 gives 1050 in the header row.
					nValue = (__Float)((__Usual)nValue + aF3ZArray[(int)i - 1, (int)j - 1]);
				}
				AAdd((__Array)aF3ZArray[0], nValue);
			}
		}

		return __Usual._NIL;
	}

	public virtual __Usual InitValues(params __Usual[] x)
	{
		// Arguments are positional; any not passed become NIL and are then cast into the fields
		// below.
		int argCount = x != null ? x.Length : 0;
		__Usual dDate1 = argCount >= 1 ? x[0] : __Usual._NIL;
		__Usual dDate2 = argCount >= 2 ? x[1] : __Usual._NIL;
		__Usual cCycle = argCount >= 3 ? x[2] : __Usual._NIL;
		__Usual dCycle = argCount >= 4 ? x[3] : __Usual._NIL;
		__Usual cElCode = argCount >= 5 ? x[4] : __Usual._NIL;
		__Usual nBegBal = argCount >= 6 ? x[5] : __Usual._NIL;
		__Usual nYrBegBal = argCount >= 7 ? x[6] : __Usual._NIL;
		__Usual oFxRcpt = argCount >= 8 ? x[7] : __Usual._NIL;
		__Usual oFxDisb = argCount >= 9 ? x[8] : __Usual._NIL;
		__Usual oFxHelp = argCount >= 10 ? x[9] : __Usual._NIL;
		__Usual oPrintBar = argCount >= 11 ? x[10] : __Usual._NIL;
		try
		{
			uint nBegin;
			string cTemp = "";
			// The locals shadow the fields of the same name, so the fields are set through this.
			this.dDate1 = (__Date)dDate1;
			this.dDate2 = (__Date)dDate2;
			this.cCycle = (string)cCycle;
			this.cElCode = (string)cElCode;
			// Zero if we are in a non election year!!!
			this.nBegBal = (__Float)nBegBal;
			this.nYrBegBal = (__Float)nYrBegBal;
			this.oFxRcpt = (XFixedText)__Usual.ToObject(oFxRcpt);
			this.oFxDisb = (XFixedText)__Usual.ToObject(oFxDisb);
			this.oFxHelp = (XFixedText)__Usual.ToObject(oFxHelp);
			this.oPrintBar = (XProgressBar)__Usual.ToObject(oPrintBar);
			// The audit flag is the Checked state of the Audit control on the FECTab1 tab of the
			// parent window.
			this.lAudit = (bool)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FECTab1")), "Audit")), "Checked");

			// An empty cycle date defaults to the period start; the finally block passes this
			// value back.
			if (Empty(dCycle))
			{
				dCycle = dDate1;
			}

			// January 1 of the year of dDate2; e.g. a period ending in 2023 gives "01/01/2023".
			dJanuary1 = CToD("01/01/" + Str2((__Float)Year((__Date)dDate2), 4u));
			// F3X starts its cycle on January 1; every other form starts it on the given cycle
			// date.
			if (__StringEquals(this.cForm, "F3X"))
			{
				this.dCycleStart = dJanuary1;
			}
			else
			{
				this.dCycleStart = (__Date)dCycle;
			}

			dCycleEnd = XCycleEnd(dCycleStart);			// calendar month end of cycle

			// The receipt threshold is the 8 characters starting at position 43 of _f20setup; a
			// zero or non-numeric value falls back to 200.01.
			nContItemize = (__Float)Val(SubStr3((string)BranchField(FormSymbols._f20setup), 43u, 8u));

			if (nContItemize == (__Float)0)
			{
				nContItemize = (__Float)200.01;
			}
			else if (Str3(nContItemize, 6u, 2u) != "200.01")
			{
				if (YesNoBox("The itemization threshold for receipts is $200.01.  Yours is set at $" + LTrim(Str3(nContItemize, 8u, 2u)) +
							".  DO YOU WISH TO CHANGE THIS?", "Reset Threshold?"))
				{
					((XDBServer)GLOoIVBRANCH).RecLock();
					// Only characters 43 to 50 are replaced, with 200.01 right-aligned in 8
					// characters; nContItemize keeps the value read above for this run.
					cTemp = SubStr3((string)BranchField(FormSymbols._f20setup), 1u, 42u) + Str3((__Float)200.01, 8u, 2u) +
							SubStr2((string)BranchField(FormSymbols._f20setup), 51u);
					((DataServer)GLOoIVBRANCH).FIELDPUT(FormSymbols._f20setup, cTemp);
					GLOoIVBRANCH.XReplDT();
					((XDBServer)GLOoIVBRANCH).RecUnLockCommit();
				}
			}

			// The expense threshold is the next 8 characters, 51 to 58, handled the same way as
			// the receipt threshold.
			nExpItemize = (__Float)Val(SubStr3((string)BranchField(FormSymbols._f20setup), 51u, 8u));

			if (nExpItemize == (__Float)0)
			{
				nExpItemize = (__Float)200.01;
			}
			else if (Str3(nExpItemize, 6u, 2u) != "200.01")
			{
				// The wording says "period" for candidate committees and "year" otherwise.
				if (YesNoBox("The FEC requires the itemization of expenditures to payees whose aggregate total EXCEEDS $200 for the " + (GLOlCANDIDATE ? "period" : "year") +
							".  Your itemization threshold is currently set at $" + LTrim(Str3(nExpItemize, 8u, 2u)) +
							".  DO YOU WISH TO CHANGE THIS TO $200.01?", "Reset Threshold?"))
				{
					((XDBServer)GLOoIVBRANCH).RecLock();
					cTemp = SubStr3((string)BranchField(FormSymbols._f20setup), 1u, 50u) + Str3((__Float)200.01, 8u, 2u) +
							SubStr2((string)BranchField(FormSymbols._f20setup), 59u);
					((DataServer)GLOoIVBRANCH).FIELDPUT(FormSymbols._f20setup, cTemp);
					GLOoIVBRANCH.XReplDT();
					((XDBServer)GLOoIVBRANCH).RecUnLockCommit();
				}
			}

			// The committee's federal shares (F20SHARES) and, for each, the H4 activity total.
			aFedShare = XFillShares();
			for (uint nShare = 1; nShare <= ALen(aFedShare); nShare++)
			{
				// Each share gets an activity entry of its first column, an empty string and a
				// zero total; aActivity is appended to, not cleared, here.
				AAdd(aActivity, new __Array(new __Usual[] { aFedShare[(int)nShare - 1, 0], Space(0u), (__Float)0 }));
			}

			nBegin = 44;
			cRefundExp = Space(0u);

			// Ten 10-character slots, characters 44 to 143 of _f20mscdef, are joined with blank
			// slots skipped; e.g. filled slots 1 and 3 give a 20-character string.
			for (uint nSlot = 1; nSlot <= 10; nSlot++)
			{
				cTemp = SubStr3((string)BranchField(FormSymbols._f20mscdef), nBegin, 10u);
				if (!Empty(cTemp))
				{
					cRefundExp += cTemp;
				}
				nBegin += 10;
			}

			dElDate = (__Date)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FECTab1")), "ElDateSLE")), "Buffer");
			lElSplit = (bool)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FECTab1")), "PostElectionCBX")), "Checked");

			// The fourth character of the YYYYMMDD date is the last digit of the year, so this
			// needs an odd year together with a Q2, MY or YE code on an F3.
			if (this.cForm == "F3" && Instr(this.cElCode, "Q2/MY/YE") &&
					Instr(SubStr3(DToS(this.dDate2), 4u, 1u), "13579"))
			{
				this.lMillionaire = true;
				// e.g. a period ending 2023-06-30 with code Q2 gives "P2024" and "G2024".
				this.cPrimary = "P" + Str2((__Float)(Year(this.dDate2) + 1u), 4u);
				this.cGeneral = "G" + Str2((__Float)(Year(this.dDate2) + 1u), 4u);
			}
			else
			{
				this.lMillionaire = false;
				this.cPrimary = Space(0u);
				this.cGeneral = Space(0u);
			}

			return __Usual._NIL;
		}
		finally
		{
			// Writes the possibly defaulted cycle date back into the fourth argument slot, so a
			// caller keeping the argument array sees the date that was used.
			if (argCount >= 4)
			{
				x[3] = dCycle;
			}
		}
	}

	public virtual __Usual LoanCheck(params __Usual[] x)
	{
		// Each helper runs once with "C" and oRopnKsh and once with "E" and refundsFile, both
		// before the sorts below.
		LoanCheck2("C", oRopnKsh);
		LoanCheck2("E", refundsFile);
		LoanCheck3("C", oRopnKsh);
		LoanCheck3("E", refundsFile);
		// schedule C array
		if (!Empty(aSchCArray))
		{
			// Sorts ascending by each entry's first element; the string is the source text of the
			// same code block, and an empty array is skipped.
			ASort(aSchCArray, __Usual._NIL, __Usual._NIL,
				new CodeBlock2(new BinaryFunc<__Usual, __Usual, __Usual>((first, second) => ((__Array)first)[0] < ((__Array)second)[0]), " { |x,y| x[1] < y[1] }"));
		}
		// schedule D array
		if (!Empty(aSchDArray))
		{
			ASort(aSchDArray, __Usual._NIL, __Usual._NIL,
				new CodeBlock2(new BinaryFunc<__Usual, __Usual, __Usual>((first, second) => ((__Array)first)[0] < ((__Array)second)[0]), " { |x,y| x[1] < y[1] }"));
		}
		return __Usual._NIL;
	}
}
