/*
 * Runs a state-change dialog and a set of routines that tag records in two tables with category
 * codes. EditChange and EnableDisableControls enable or disable the committee-type radio buttons,
 * the new-state fields and the change button, depending on whether the committee-name field has
 * text. EnableDisableControls also switches between editable controls and a visible progress bar.
 * The *DemoUtil methods walk oIvRopnKsh and expendituresFile from top to end of file, writing
 * OrderCategory from each record's account, type, description or CCI code, and comparing against
 * the shared cLoanAcct. Each loop leaves its table positioned at end of file.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class StateChangeDiag : XDialogWindow
{
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// The base handler runs first; the name checks below then pick the branch from the NameSym
		// of the control that raised the event.
		base.EditChange(oControlEvent);
		if ((__Symbol)IVarGet(__Usual.ToObject(oControlEvent), "NameSym") == FieldNames.NewStateSLE)
		{
			// ArrayIdx is 1-based, so it is reduced by one to index the array. Column 0 of the
			// selected RefArray row becomes the new state. For example, ArrayIdx 3 reads row 2.
			if (!Empty(AllTrim((string)oDCNewStateSLE.CurrentText)) && oDCNewStateSLE.ArrayIdx > 0)
			{
				oDCFxNewState.CurrentText = ((__Array)oDCNewStateSLE.RefArray)[oDCNewStateSLE.ArrayIdx - 1, 0];
				oCCPBChangeState.Enable();
			}
			else
			{
				oDCFxNewState.CurrentText = Space(0);
				oCCPBChangeState.Disable();
			}
			// cState is updated on both paths, so an invalid or blank selection leaves it holding
			// the empty string.
			cState = (string)oDCFxNewState.CurrentText;
		}
		else if ((__Symbol)IVarGet(__Usual.ToObject(oControlEvent), "NameSym") == FieldNames.CmteNameSLE)
		{
			// All eighteen type buttons, their group, the change button and both new-state fields
			// follow the same rule as the 1 branch of EnableDisableControls. Change both places
			// together.
			if (Empty(oDCCmteNameSLE.CurrentText))
			{
				oDCCmteTypeRBG.Disable();
				oCCRBType1.Disable();
				oCCRBType2.Disable();
				oCCRBType3.Disable();
				oCCRBType4.Disable();
				oCCRBType5.Disable();
				oCCRBType6.Disable();
				oCCRBType7.Disable();
				oCCRBType8.Disable();
				oCCRBType9.Disable();
				oCCRBType10.Disable();
				oCCRBType11.Disable();
				oCCRBType12.Disable();
				oCCRBType13.Disable();
				oCCRBType14.Disable();
				oCCRBType15.Disable();
				oCCRBType16.Disable();
				oCCRBType17.Disable();
				oCCRBType18.Disable();
				oCCPBChangeState.Disable();
				oDCFxNewState.Disable();
				oDCNewStateSLE.Disable();
			}
			else
			{
				oDCCmteTypeRBG.Enable();
				oCCRBType1.Enable();
				oCCRBType2.Enable();
				oCCRBType3.Enable();
				oCCRBType4.Enable();
				oCCRBType5.Enable();
				oCCRBType6.Enable();
				oCCRBType7.Enable();
				oCCRBType8.Enable();
				oCCRBType9.Enable();
				oCCRBType10.Enable();
				oCCRBType11.Enable();
				oCCRBType12.Enable();
				oCCRBType13.Enable();
				oCCRBType14.Enable();
				oCCRBType15.Enable();
				oCCRBType16.Enable();
				oCCRBType17.Enable();
				oCCRBType18.Enable();
				oCCPBChangeState.Enable();
				oDCFxNewState.Enable();
				oDCNewStateSLE.Enable();
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// Only a value inexactly equal to 1 enables editing. Any other value, NIL included, takes
		// the else branch, which locks every input and shows the progress bar.
		if (__Usual.__InexactEquals(nParAct, 1))
		{
			oDCCmteNameSLE.Enable();
			if (Empty(oDCCmteNameSLE.CurrentText))
			{
				oDCCmteTypeRBG.Disable();
				oCCRBType1.Disable();
				oCCRBType2.Disable();
				oCCRBType3.Disable();
				oCCRBType4.Disable();
				oCCRBType5.Disable();
				oCCRBType6.Disable();
				oCCRBType7.Disable();
				oCCRBType8.Disable();
				oCCRBType9.Disable();
				oCCRBType10.Disable();
				oCCRBType11.Disable();
				oCCRBType12.Disable();
				oCCRBType13.Disable();
				oCCRBType14.Disable();
				oCCRBType15.Disable();
				oCCRBType16.Disable();
				oCCRBType17.Disable();
				oCCRBType18.Disable();
				oCCPBChangeState.Disable();
				oDCFxNewState.Disable();
				oDCNewStateSLE.Disable();
			}
			else
			{
				oDCCmteTypeRBG.Enable();
				oCCRBType1.Enable();
				oCCRBType2.Enable();
				oCCRBType3.Enable();
				oCCRBType4.Enable();
				oCCRBType5.Enable();
				oCCRBType6.Enable();
				oCCRBType7.Enable();
				oCCRBType8.Enable();
				oCCRBType9.Enable();
				oCCRBType10.Enable();
				oCCRBType11.Enable();
				oCCRBType12.Enable();
				oCCRBType13.Enable();
				oCCRBType14.Enable();
				oCCRBType15.Enable();
				oCCRBType16.Enable();
				oCCRBType17.Enable();
				oCCRBType18.Enable();
				oCCPBChangeState.Enable();
				oDCFxNewState.Enable();
				oDCNewStateSLE.Enable();
			}
			oDCProgressBar.Hide();
		}
		else
		{
			// Unlike the 1 branch, this disables the committee-name field itself, so the user
			// cannot unlock the other controls by typing.
			oDCCmteNameSLE.Disable();
			oDCCmteTypeRBG.Disable();
			oCCRBType1.Disable();
			oCCRBType2.Disable();
			oCCRBType3.Disable();
			oCCRBType4.Disable();
			oCCRBType5.Disable();
			oCCRBType6.Disable();
			oCCRBType7.Disable();
			oCCRBType8.Disable();
			oCCRBType9.Disable();
			oCCRBType10.Disable();
			oCCRBType11.Disable();
			oCCRBType12.Disable();
			oCCRBType13.Disable();
			oCCRBType14.Disable();
			oCCRBType15.Disable();
			oCCRBType16.Disable();
			oCCRBType17.Disable();
			oCCRBType18.Disable();
			oCCPBChangeState.Disable();
			oDCFxNewState.Disable();
			oDCProgressBar.Show();
			oDCNewStateSLE.Disable();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FEDDemoUtil(params __Usual[] args)
	{
		uint nAccNo;
		string cDocOcc;
		uint nRec;
		uint nKyear;
		__Float nKAmt;

		// Instr tests whether the committee type string occurs inside "FUMG". Only types not found
		// there get categorized; otherwise both tables are left untouched.
		if (!Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
		{
			// Receipts must already be ordered by OrderClientNo; processing starts at the first
			// record of oIvRopnKsh.
			oIvRopnKsh.GoTop();
			while (!(bool)oIvRopnKsh.EoF)
			{
				nAccNo = (uint)oIvRopnKsh.FIELDGET(FieldNames.OrderClientNo);
				// cDocOcc is fetched once per client and is later tested to decide whether that
				// client's receipts get the yearly second pass.
				cDocOcc = ZipCodes.Functions.XGetKey(nAccNo, oIvMaster);
				nRec = (uint)oIvRopnKsh.RecNo;
				// The inner loop covers the run of consecutive records that share one client
				// number. When it ends, the cursor sits on the next client's first record, which
				// is where the outer loop resumes.
				while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderClientNo), nAccNo) && !(bool)oIvRopnKsh.EoF)
				{
					// Tests run in priority order, and the first match wins. A CCI code found in
					// "MP" clears the category. Next comes a credit account equal to cLoanAcct.
					// Last come descriptions containing "REFUND " or "INTEREST ", matched after
					// upper-casing.
					if (Instr((string)oIvRopnKsh.FIELDGET(FieldNames.OrderCciCode), "MP"))
						oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, Space(0));
					else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderCreditAccount), cLoanAcct))
						oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "13B");
					else if (Instr("REFUND ", Upper((string)oIvRopnKsh.FIELDGET(FieldNames.OrderDescription))))
						oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "14");
					else if (Instr("INTEREST ", Upper((string)oIvRopnKsh.FIELDGET(FieldNames.OrderDescription))))
						oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "15");
					else
						oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "11A");
					oIvRopnKsh.Skip(1);
				}
				if (Instr(cDocOcc, "15"))
				{
					// Rewinds to the client's first record so the group is scanned a second time.
					// After this pass the cursor again rests on the next client.
					oIvRopnKsh.GoTo(nRec);
					nKyear = Year((__Date)oIvRopnKsh.FIELDGET(FieldNames.OrderDate));
					nKAmt = 0;
					while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderClientNo), nAccNo) && !(bool)oIvRopnKsh.EoF)
					{
						// The running total restarts whenever the year changes between consecutive
						// records, so it accumulates per calendar year within the client group.
						if (nKyear != Year((__Date)oIvRopnKsh.FIELDGET(FieldNames.OrderDate)))
						{
							nKyear = Year((__Date)oIvRopnKsh.FIELDGET(FieldNames.OrderDate));
							nKAmt = 0;
						}
						// Only "11A" records add to the total. Once it exceeds 200, that record
						// and every later "11A" record in the same year become "11AI". For
						// example, amounts of 150 then 80 give 150 and then 230, so only the
						// second record is changed. A total of exactly 200 does not trigger the
						// change.
						if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderCategory), "11A"))
						{
							nKAmt = (__Float)((__Usual)nKAmt + oIvRopnKsh.FIELDGET(FieldNames.OrderAmount));
							if (nKAmt > 200)
								oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, "11AI");
						}
						oIvRopnKsh.Skip(1);
					}
				}
			}
			expendituresFile.GoTop();
			while (!(bool)expendituresFile.EoF)
			{
				// An expenditure gets "17" when it has any CCI code or its child flag is "X";
				// otherwise its category is cleared.
				if (!Empty(expendituresFile.FIELDGET(FieldNames.OrderCciCode)) || __Usual.__InexactEquals(expendituresFile.FIELDGET(FieldNames.OrderChild), "X"))
					expendituresFile.FIELDPUT(FieldNames.OrderCategory, "17");
				else
					expendituresFile.FIELDPUT(FieldNames.OrderCategory, Space(0));
				expendituresFile.Skip(1);
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FLDemoUtil(params __Usual[] args)
	{
		string cCat;
		oIvRopnKsh.GoTop();
		while (!(bool)oIvRopnKsh.EoF)
		{
			// The loan-account test takes precedence over the type "IK" test. All remaining
			// receipts fall through to "6A".
			if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderCreditAccount), cLoanAcct))
				cCat = "6B";
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderType), "IK"))
				cCat = "6D";
			else
				cCat = "6A";
			oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cCat);
			oIvRopnKsh.Skip(1);
		}
		expendituresFile.GoTop();
		while (!(bool)expendituresFile.EoF)
		{
			// Every expenditure is overwritten: type "TO" gives "7B", and anything else gives
			// "7A".
			if (__Usual.__InexactEquals(expendituresFile.FIELDGET(FieldNames.OrderType), "TO"))
				expendituresFile.FIELDPUT(FieldNames.OrderCategory, "7B");
			else
				expendituresFile.FIELDPUT(FieldNames.OrderCategory, "7A");
			expendituresFile.Skip(1);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cCode" })]
	public virtual __Usual FundRaiser(params __Usual[] args)
	{
		__Usual cCode = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		bool lDateComp = false;
		// The key is "C" followed by the code; the result is true only when that code exists in COM
		// and has a date (FDATE).
		if ((bool)committeeFile.Seek((__Usual)"C" + cCode, false, false))
			lDateComp = !Empty(committeeFile.FIELDGET(FieldNames.fdate));
		return lDateComp;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ILDemoUtil(params __Usual[] args)
	{
		string cCat;
		oIvRopnKsh.GoTop();
		while (!(bool)oIvRopnKsh.EoF)
		{
			// A description containing "TRANSFER" is checked before the loan account, so a
			// transfer into cLoanAcct is still tagged "A2".
			if (Instr("TRANSFER", Upper((string)oIvRopnKsh.FIELDGET(FieldNames.OrderDescription))))
				cCat = "A2";
			else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderCreditAccount), cLoanAcct))
				cCat = "A3";
			else
				cCat = "A1";
			oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cCat);
			oIvRopnKsh.Skip(1);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual INDemoUtil(params __Usual[] args)
	{
		// Every receipt gets "A1" and every expenditure gets "B" unconditionally, replacing any
		// category already stored.
		string cCat = "A1";
		oIvRopnKsh.GoTop();
		while (!(bool)oIvRopnKsh.EoF)
		{
			oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cCat);
			oIvRopnKsh.Skip(1);
		}
		expendituresFile.GoTop();
		while (!(bool)expendituresFile.EoF)
		{
			expendituresFile.FIELDPUT(FieldNames.OrderCategory, "B");
			expendituresFile.Skip(1);
		}
		return __Usual._NIL;
	}
}
