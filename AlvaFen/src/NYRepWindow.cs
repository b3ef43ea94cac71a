using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Fp1 = ZipCodes.Functions;

public partial class NYRepWindow : StateRepWindow
{
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected VO.GroupBox oDCDateGB;
	protected XFixedText oDCFromFx;
	protected XFixedText oDCToFx;
	protected XNumberSLE oDCRptNumSLE;
	protected XFixedText oDCRptNumFx;
	protected VO.CheckBox oDCCOACBX;
	protected XTextSLE oDCElectYearSLE;
	protected XFixedText oDCElectYearFx;
	protected VO.PushButton oCCPBRecalc;
	protected XRadioButton oCCP32RB;
	protected XRadioButton oCCP11RB;
	protected XRadioButton oCCP10RB;
	protected XRadioButton oCCG32RB;
	protected XRadioButton oCCG11RB;
	protected XRadioButton oCCG27RB;
	protected XRadioButton oCCS32RB;
	protected XRadioButton oCCS11RB;
	protected XRadioButton oCCS10RB;
	protected XRadioButton oCCJan15RB;
	protected XRadioButton oCCJul15RB;
	protected XRadioButton oCCOffRB;
	protected VO.RadioButtonGroup oDCRptTypeRBG;
	protected XDateSLE oDCElDateSLE;
	protected VO.FixedText oDCElDateFx;
	protected XTextSLE oDCCmteIDSLE;
	protected VO.FixedText oDCCmteIDFx;
	protected XTextSLE oDCPINSLE;
	protected VO.FixedText oDCPINFx;
	protected XNumberSLE oDCBeginBalSLE;
	protected VO.FixedText oDCBeginBalFx;
	protected XNumberSLE oDCPrevContSLE;
	protected VO.FixedText oDCPrevContFx;
	protected XNumberSLE oDCPrevExpSLE;
	protected VO.FixedText oDCPrevExpFx;
	protected XNumberSLE oDCPrevLoanSLE;
	protected VO.FixedText oDCPrevLoanFx;
	protected XNumberSLE oDCPrevHouseKContSLE;
	protected VO.FixedText oDCPrevHouseKRecptFx;
	protected XNumberSLE oDCPrevHouseKExpSLE;
	protected VO.FixedText oDCPrevHouseKExpFx;
	protected XFixedText oDCOutputFx;
	protected XPushButton oCCPBCancelAbort;
	protected XProgressBar oDCPrintBar;
	protected XPushButton oCCPBDisplay;
	protected XHelpText oDCFxHelp;
	protected VO.PushButton oCCPBOutputShow;
	protected VO.FixedText oDCFxInfo;
	protected XCheckBox oDCAmendmentCBX;
	protected XPushButton oCCPBPrint;

	public virtual __Usual Date1SLE
	{
		get { return oDCDate1SLE; }
	}

	public virtual __Usual Date2SLE
	{
		get { return oDCDate2SLE; }
	}

	public virtual __Usual FxInfo
	{
		get { return oDCFxInfo; }
	}

	public virtual __Usual OutputFx
	{
		get { return oDCOutputFx; }
	}

	public virtual __Usual PBOutput
	{
		get { return oCCPBOutputShow; }
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control oControl = (VO.Control)__Usual.ToObject(RT.IsNil(oControlEvent) ? default(__Usual) : RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		base.ButtonClick(oControlEvent);
		// The base handler always runs; SkipEdit only suppresses this form's own reaction.
		if ((bool)SkipEdit)
			return __Usual._NIL;
		if ((__Symbol)oControl.NameSym == FormSymbols._p32rb ||
			(__Symbol)oControl.NameSym == FormSymbols._p11rb ||
			(__Symbol)oControl.NameSym == FormSymbols._p10rb ||
			(__Symbol)oControl.NameSym == FormSymbols._g32rb ||
			(__Symbol)oControl.NameSym == FormSymbols._g11rb ||
			(__Symbol)oControl.NameSym == FormSymbols._g27rb ||
			(__Symbol)oControl.NameSym == FormSymbols._s32rb ||
			(__Symbol)oControl.NameSym == FormSymbols._s11rb ||
			(__Symbol)oControl.NameSym == FormSymbols._s10rb ||
			(__Symbol)oControl.NameSym == FormSymbols._jan15rb ||
			(__Symbol)oControl.NameSym == FormSymbols._jul15rb ||
			(__Symbol)oControl.NameSym == FormSymbols._offrb)
		{
			if (oDCRptTypeRBG.Value >= "A" && oDCRptTypeRBG.Value <= "I")
			{
				oDCElDateFx.Enable();
				oDCElDateSLE.Enable();
			}
			else
			{
				oDCElDateFx.Disable();
				oDCElDateSLE.Buffer = RT.CToD(Core.Space(10));
				oDCElDateSLE.Disable();
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		VO.Control oControl = (VO.Control)__Usual.ToObject(RT.IsNil(oEditFocusChangeEvent) ? default(__Usual) : RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		base.EditFocusChange(oEditFocusChangeEvent);
		if (lSkipEdit)
			return __Usual._NIL;
		if (!(bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			// Leaving the To date overwrites the election year with that date's year, replacing
			// any manual entry.
			if ((__Symbol)oControl.NameSym == FormSymbols._date2sle)
			{
				oDCElectYearSLE.Buffer = RT.Str2((__Float)RT.Year((__Date)oDCDate2SLE.Buffer), 4);
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// A value of 0 locks all inputs and shows the progress bar while a report runs. Any other
		// value unlocks them and hides the bar.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCDateGB.Disable();
			oDCFromFx.Disable();
			oDCToFx.Disable();
			oDCRptNumSLE.Disable();
			oDCRptNumFx.Disable();
			oDCCOACBX.Disable();
			oDCElectYearFx.Disable();
			oDCElectYearSLE.Disable();
			oDCElDateSLE.Disable();
			oDCElDateFx.Disable();
			oCCPBRecalc.Disable();
			oDCBeginBalSLE.Disable();
			oDCBeginBalFx.Disable();
			oDCPrevContSLE.Disable();
			oDCPrevContFx.Disable();
			oDCPrevExpSLE.Disable();
			oDCPrevExpFx.Disable();
			oDCPrevLoanSLE.Disable();
			oDCPrevLoanFx.Disable();
			oDCPrevHouseKContSLE.Disable();
			oDCPrevHouseKRecptFx.Disable();
			oDCPrevHouseKExpSLE.Disable();
			oDCPrevHouseKExpFx.Disable();
			oDCRptTypeRBG.Disable();
			oDCCmteIDFx.Disable();
			oDCCmteIDSLE.Disable();
			oDCPINFx.Disable();
			oDCPINSLE.Disable();
			oDCAmendmentCBX.Disable();
			oDCPrintBar.Show();
			oCCPBDisplay.Disable();
		}
		else
		{
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCDateGB.Enable();
			oDCFromFx.Enable();
			oDCToFx.Enable();
			oDCElectYearFx.Enable();
			oDCElectYearSLE.Enable();
			if (oDCRptTypeRBG.Value < "J")
			{
				oDCElDateSLE.Enable();
				oDCElDateFx.Enable();
			}
			oCCPBRecalc.Enable();
			oDCBeginBalSLE.Enable();
			oDCBeginBalFx.Enable();
			oDCPrevContSLE.Enable();
			oDCPrevContFx.Enable();
			oDCPrevExpSLE.Enable();
			oDCPrevExpFx.Enable();
			oDCPrevLoanSLE.Enable();
			oDCPrevLoanFx.Enable();
			oDCPrevHouseKContSLE.Enable();
			oDCPrevHouseKRecptFx.Enable();
			oDCPrevHouseKExpSLE.Enable();
			oDCPrevHouseKExpFx.Enable();
			oDCRptNumSLE.Enable();
			oDCRptNumFx.Enable();
			oDCCOACBX.Enable();
			oDCRptTypeRBG.Enable();
			oDCCmteIDFx.Enable();
			oDCCmteIDSLE.Enable();
			oDCPINFx.Enable();
			oDCPINSLE.Enable();
			oDCAmendmentCBX.Enable();
			oDCPrintBar.Hide();
			oCCPBDisplay.Enable();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual PBOutputShow(params __Usual[] args)
	{
		const int SW_SHOWNORMAL = 1;
		List<IntPtr> pszList = new List<IntPtr>();
		string cFile = "";
		try
		{
			// The output path is kept in the button caption, and nothing happens when it is blank.
			cFile = Core.AllTrim((string)oCCPBOutputShow.Caption);
			if (!RT.Empty(cFile))
			{
				if (Core.File(cFile))
				{
					VOWin32APILibrary.Functions.ShellExecute(null, OpenKeywords.OpenKeywordSecond, new __Psz(CompilerServices.String2Psz(cFile, pszList)), default(__Psz), default(__Psz), SW_SHOWNORMAL);
				}
				else
				{
					Fp1.MsgBox(cFile + " cannot be found", "Missing File");
				}
			}
			return __Usual._NIL;
		}
		finally
		{
			// Releases the unmanaged strings made for ShellExecute, even if the call throws.
			CompilerServices.String2PszRelease(pszList);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBRecalc(params __Usual[] args)
	{
		// Rebuilds the six prior balances from entries dated before the From date, so that date is
		// required.
		__Date dDate;
		__Float nAmt;
		__Float nDebit;
		__Float nCredit;
		int nDoc;
		int nDocLn;

		dDate = (__Date)oDCDate1SLE.Buffer;

		if (RT.Empty(dDate))
		{
			Fp1.MsgBox("Please enter a beginning date", "Missing DATE");
			oDCDate1SLE.SetFocus();
			return __Usual._NIL;
		}

		oDCBeginBalSLE.Buffer = PBPrevious("BALANCE", dDate);
		oDCPrevContSLE.Buffer = PBPrevious("RECEIPT", dDate);
		oDCPrevExpSLE.Buffer = PBPrevious("EXPENSE", dDate);

		nAmt = nDebit = nCredit = (__Float)0;
		oIvRopnKsh.GoTop();
		// Walks from the top and stops at the first record dated on or after dDate, so it relies
		// on the current order being by date. Records dated on dDate itself are excluded.
		while ((__Date)oIvRopnKsh.FIELDGET(FormSymbols._odate) < dDate && !(bool)oIvRopnKsh.EoF)
		{
			// Only records for the current branch with a non-empty occi value count.
			if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormSymbols._fbranch), Fp1.GLOnBRANCHNO) && !RT.Empty(oIvRopnKsh.FIELDGET(FormSymbols._occi)))
			{
				// Loan receipts (type "LO") build the loan balance, and "Q " receipts reduce the
				// housekeeping expense total.
				if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormSymbols._otype), "LO"))
					nDebit += (__Float)oIvRopnKsh.FIELDGET(FormSymbols._oamt);
				else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormSymbols._ocat), "P "))
					nAmt += (__Float)oIvRopnKsh.FIELDGET(FormSymbols._oamt);
				else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormSymbols._ocat), "Q "))
					nCredit -= (__Float)oIvRopnKsh.FIELDGET(FormSymbols._oamt);
			}

			oIvRopnKsh.Skip(1);
		}


		// The first loop needs date order to stop at dDate. TRANS order is used only for the
		// document seeks below, and DATE order is restored afterwards.
		oIvRopnKsh.SetOrder("TRANS");
		ExpenseFile.GoTop();
		while ((__Date)ExpenseFile.FIELDGET(FormSymbols._odate) < dDate && !(bool)ExpenseFile.EoF)
		{
			if (__Usual.__InexactEquals(ExpenseFile.FIELDGET(FormSymbols._fbranch), Fp1.GLOnBRANCHNO) && !RT.Empty(ExpenseFile.FIELDGET(FormSymbols._occi)))
			{
				// An expense with a back reference reduces the loan balance only when the
				// referenced document and line are an "LO" receipt.
				if (ExpenseFile.FIELDGET(FormSymbols._obackref) > 0)
				{
					nDoc = (int)ExpenseFile.FIELDGET(FormSymbols._obackref);
					nDocLn = (int)ExpenseFile.FIELDGET(FormSymbols._oano);
					// The document number is right-aligned in 7 characters, so 1234 becomes "
					// 1234".
					if ((bool)oIvRopnKsh.Seek(RT.Str2((__Float)nDoc, 7), false, false))
					{
						if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormSymbols._oano), nDocLn) && __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormSymbols._otype), "LO"))
							nDebit -= (__Float)ExpenseFile.FIELDGET(FormSymbols._oamt);
					}
				}
				else if (__Usual.__InexactEquals(ExpenseFile.FIELDGET(FormSymbols._ocat), "Q "))
					nCredit += (__Float)ExpenseFile.FIELDGET(FormSymbols._oamt);
				else if (__Usual.__InexactEquals(ExpenseFile.FIELDGET(FormSymbols._ocat), "P "))
					nAmt -= (__Float)ExpenseFile.FIELDGET(FormSymbols._oamt);
			}

			ExpenseFile.Skip(1);
		}
		oIvRopnKsh.SetOrder("DATE");
		oDCPrevHouseKContSLE.Buffer = nAmt;
		oDCPrevHouseKExpSLE.Buffer = nCredit;
		oDCPrevLoanSLE.Buffer = nDebit;

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		oDCDate1SLE.ParentFx = oDCFxHelp;
		oDCDate2SLE.ParentFx = oDCFxHelp;
		oDCRptNumSLE.ParentFx = oDCFxHelp;
		oDCElectYearSLE.ParentFx = oDCFxHelp;
		oDCCmteIDSLE.ParentFx = oDCFxHelp;
		oDCBeginBalSLE.ParentFx = oDCFxHelp;
		oDCPrevContSLE.ParentFx = oDCFxHelp;
		oDCPrevExpSLE.ParentFx = oDCFxHelp;
		oDCPrevLoanSLE.ParentFx = oDCFxHelp;
		oDCPrevHouseKContSLE.ParentFx = oDCFxHelp;
		oDCPrevHouseKExpSLE.ParentFx = oDCFxHelp;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		// Blocks a second run while a report is being generated.
		if (lStartPrn)
			return false;

		if (!(bool)XValidFields())
			return false;

		if (sOutDevice == FormSymbols._print)
		{
			if (!Fp1.YesNoBox("You're about to PRINT this report without first displaying it.  (It is recommended that you DISPLAY first to avoid starting a long printout.)" + "\r\n" + "\r\n" + "Are you sure this is what you want to do?", "Print without displaying"))
				return false;
		}

		// Settings are saved before the files are opened, so they persist even if the report
		// cannot be produced.
		SaveEdits();
		if (!(bool)this.OpenFiles(1))
		{
			// The window closes when the data files cannot be opened.
			this.CloseWindow();
			return false;
		}
		lStartPrn = true;
		oDCFxHelp.Buffer = "Generating Report";
		this.EnableDisableControls(0);
		oCCPBDisplay.Disable();
		oDCFxHelp.Buffer = Core.Space(0);
		nReportNo = 335;
		this.oPrintWindow = new NYRepPrint(this, "New York Report", sOutDevice, nReportNo);
		if ((bool)RT.Send(oPrintWindow, "IsValid"))
		{
			RT.Send(oPrintWindow, "InitValues", oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile, oIvRopnKsh, ExpenseFile, oIvLogHis, ComFile, CpgFile, oDCPrintBar, oDCFxHelp);
			// These arguments are positional, so their order must match what the print object
			// expects.
			RT.Send(oPrintWindow, "InitVars", oDCRptNumSLE.Buffer,
							oDCRptTypeRBG.Value,
							oDCElectYearSLE.Buffer,
							oDCElDateSLE.Buffer,
							oDCCmteIDSLE.Buffer,
							oDCPINSLE.Buffer,
							oDCBeginBalSLE.Buffer,
							oDCPrevContSLE.Buffer,
							oDCPrevExpSLE.Buffer,
							oDCPrevLoanSLE.Buffer,
							oDCPrevHouseKContSLE.Buffer,
							oDCPrevHouseKExpSLE.Buffer,
							oDCAmendmentCBX.Checked);
			RT.Send(oPrintWindow, "StartPrinting", true);
			RT.Send(oPrintWindow, "Destroy");
		}
		else
		{
			Fp1.XNotValidPrinterObject((string)this.Caption);
		}
		// Reached on both the valid and the invalid printer paths, so the controls are always
		// unlocked again here.
		lStartPrn = false;
		this.EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] args)
	{
		string cNoteInd = "";
		string cNote = "";
		// Branch 7 gives "NY____7": the number is left-trimmed, then padded to 3 characters with
		// underscores.
		cNoteInd = "NY__" + RT.PadL(Core.LTrim(RT.Str2((__Float)Fp1.GLOnBRANCHNO, 3)), 3, "_");

		// Fixed-width layout read back by XPreShow: dates at 1 and 9 (8 each), report number at 17
		// (3), COA flag at 20, election year at 21 (4), type at 25, committee ID at 26 (9), six
		// balances of 12 from 35 to 106, PIN at 107 (8), amendment flag at 115, election date at
		// 116 (8). Changing a width shifts every later offset in both methods.
		cNote = RT.DToS((__Date)oDCDate1SLE.Buffer) + RT.DToS((__Date)oDCDate2SLE.Buffer);
		// Width 3 limits the stored report number to 999.
		cNote += RT.Str2((__Float)oDCRptNumSLE.Buffer, 3);
		cNote += (bool)oDCCOACBX.Checked ? "X" : Core.Space(1);
		cNote += RT.PadR(oDCElectYearSLE.Buffer, 4, " ");
		cNote += RT.PadR(oDCRptTypeRBG.Value, 1, " ");
		cNote += RT.PadR(oDCCmteIDSLE.Buffer, 9, " ");
		// Each balance takes 12 characters with 2 decimals, so 1234.5 becomes "     1234.50";
		// wider values do not fit the slot.
		cNote += RT.Str3((__Float)oDCBeginBalSLE.Buffer, 12, 2);
		cNote += RT.Str3((__Float)oDCPrevContSLE.Buffer, 12, 2);
		cNote += RT.Str3((__Float)oDCPrevExpSLE.Buffer, 12, 2);
		cNote += RT.Str3((__Float)oDCPrevLoanSLE.Buffer, 12, 2);
		cNote += RT.Str3((__Float)oDCPrevHouseKContSLE.Buffer, 12, 2);
		cNote += RT.Str3((__Float)oDCPrevHouseKExpSLE.Buffer, 12, 2);
		cNote += RT.PadR(oDCPINSLE.Buffer, 8, " ");
		cNote += (bool)oDCAmendmentCBX.Checked ? "X" : Core.Space(1);
		cNote += RT.DToS((__Date)oDCElDateSLE.Buffer);

		Fp1.XSaveNote("F", cNoteInd, Core.Trim(cNote), oIvNoteKsh);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		string cNoteInd = "";
		string cNote = "";
		string cYear = "";
		// These stay hidden until a report produces an output file.
		oDCOutputFx.Hide();
		oCCPBOutputShow.Hide();

		oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
		if (!(bool)oIvNoteKsh.Used)
			return false;
		oIvNoteKsh.SetOrder("FILE");
		// Must match the key SaveEdits writes, which is the "F" passed to XSaveNote there, then
		// "NY__" and the padded branch number.
		cNoteInd = "FNY__" + RT.PadL(Core.LTrim(RT.Str2((__Float)Fp1.GLOnBRANCHNO, 3)), 3, "_");
		if ((bool)oIvNoteKsh.Seek(cNoteInd, false, false))
		{
			// The note is stored trimmed, so it is padded back to the full 123-character layout
			// before slicing; blank trailing fields such as an empty election date come back as
			// spaces.
			cNote = RT.PadR(Core.RTrim((string)oIvNoteKsh.FIELDGET(FormSymbols._npad)), 123, " ");
			oDCDate1SLE.Buffer = 					RT.SToD(		Core.SubStr3(cNote, 1, 8));
			oDCDate2SLE.Buffer = 					RT.SToD(		Core.SubStr3(cNote, 9, 8));
			oDCRptNumSLE.Buffer = 					RT.Val(		Core.SubStr3(cNote, 17, 3));
			// Accepts "Y" as well as the "X" that SaveEdits writes; a blank means unchecked.
			oDCCOACBX.Checked = 					Core.Instr(Core.SubStr3(cNote, 20, 1), "YX");
			oDCElectYearSLE.Buffer = 				Core.SubStr3(cNote, 21, 4);
			oDCRptTypeRBG.Value = 					Core.SubStr3(cNote, 25, 1);
			oDCCmteIDSLE.Buffer = 					Core.SubStr3(cNote, 26, 9);
			oDCBeginBalSLE.Buffer = 				RT.Val(Core.SubStr3(cNote, 35, 12));
			oDCPrevContSLE.Buffer = 				RT.Val(Core.SubStr3(cNote, 47, 12));
			oDCPrevExpSLE.Buffer = 				RT.Val(Core.SubStr3(cNote, 59, 12));
			oDCPrevLoanSLE.Buffer = 				RT.Val(Core.SubStr3(cNote, 71, 12));
			oDCPrevHouseKContSLE.Buffer = 			RT.Val(Core.SubStr3(cNote, 83, 12));
			oDCPrevHouseKExpSLE.Buffer = 			RT.Val(Core.SubStr3(cNote, 95, 12));
			oDCPINSLE.Buffer = 					Core.AllTrim(Core.SubStr3(cNote, 107, 8));
			oDCAmendmentCBX.Checked = 				Core.Instr(Core.SubStr3(cNote, 115, 1), "YX");
			oDCElDateSLE.Buffer = 					RT.SToD(		Core.SubStr3(cNote, 116, 8));

		}
		else
		{
			// This is built as month/day/year text, so it depends on the active date format
			// reading it in that order.
			oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2((__Float)RT.Year(Fp1.XDateToday()), 4));
			oDCDate2SLE.Buffer = Fp1.XDateToday();
			oDCRptNumSLE.Buffer = 1;
			oDCCOACBX.Checked = false;
			cYear = RT.Str2((__Float)RT.Year((__Date)oDCDate1SLE.Buffer), 4);
			// The election year defaults to an even year. 2023 gives "2024", and 2024 stays
			// "2024".
			oDCElectYearSLE.Buffer = Core.Instr(Core.SubStr3(cYear, 4, 1), "24680") ? cYear : RT.Str2((__Float)(RT.Val(cYear) + 1), 4);
			oDCRptTypeRBG.Value = "A";
			oDCCmteIDSLE.Buffer = Fp1.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid);
			oDCBeginBalSLE.Buffer = 0;
			oDCPrevContSLE.Buffer = 0;
			oDCPrevExpSLE.Buffer = 0;
			oDCPrevLoanSLE.Buffer = 0;
			oDCPrevHouseKContSLE.Buffer = 0;
			oDCPrevHouseKExpSLE.Buffer = 0;
			oDCPINSLE.Buffer = Core.Space(0);
			oDCAmendmentCBX.Checked = true;
			oDCElDateSLE.Buffer = RT.CToD(Core.Space(10));
		}

		if (oDCRptTypeRBG.Value >= "A" && oDCRptTypeRBG.Value <= "I")
		{
			oDCElDateFx.Enable();
			oDCElDateSLE.Enable();
		}
		else
		{
			oDCElDateSLE.Buffer = RT.CToD(Core.Space(10));
			oDCElDateSLE.Disable();
			oDCElDateFx.Disable();
		}

		// Fills in eight zeros only when the PIN is blank and the upper-cased branch name occurs
		// within the literal tested here.
		if (RT.Empty(oDCPINSLE.Buffer) && Core.Instr("HARBORWING", Core.Upper(Fp1.XBranchName())))
		{
			oDCPINSLE.Buffer = "00000000";
		}

		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		// The election date is mandatory for types A through I, the same range that enables the
		// field.
		if (oDCRptTypeRBG.Value >= "A" && oDCRptTypeRBG.Value <= "I")
		{
			if (RT.Empty(oDCElDateSLE.Buffer))
			{
				Fp1.MsgBox("Please enter the election date.", "Election Date required");
				oDCElDateSLE.SetFocus();
				return false;
			}
		}

		if (RT.Empty(oDCCmteIDSLE.Buffer))
		{
			Fp1.MsgBox("Please fill in the New York state ID", "Missing Committee ID");
			return false;
		}

		// Warns when the trimmed ID does not start with "A" or "C", or when it starts with "C00".
		// Answering No keeps the ID and validation continues.
		if (!Core.Instr(Core.SubStr3(Core.LTrim((string)oDCCmteIDSLE.Buffer), 1, 1), "AC") ||
			Core.SubStr3(Core.LTrim((string)oDCCmteIDSLE.Buffer), 1, 3) == "C00")
		{
			if (Fp1.YesNoBox("This does not appear to be a valid New York state ID.  Do you wish to change it?", "Invalid New York State ID"))
			{
				oDCCmteIDSLE.SetFocus();
				return false;
			}
		}


		return true;
	}
}
