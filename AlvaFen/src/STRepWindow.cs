/*
 * Lets the user edit the settings for a state disclosure report, load and save them as one
 * fixed-width note record, and start the print run. XPreShow attaches the description and help
 * controls, calls FillControls to read the saved record (or build defaults from today's quarter
 * and the branch's state), then disables the election and period thresholds when their driving
 * fields are empty. Button and focus events keep the alphabetical box consistent with the style
 * choice and switch the threshold pairs on or off. PrintDisplay validates, calls SaveEdits, opens
 * files and drives an STRepPrint object through a fixed call sequence. SaveEdits must write the
 * same offsets that FillControls reads.
 */
#pragma warning disable 1591

using XSharp;
using ZipCodes;
using static ZipCodes.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class STRepWindow : StateRepWindow
{
	/// <summary>
	/// The begin and end dates; when both are empty, the period threshold pair is zeroed and
	/// disabled.
	/// </summary>
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XCategorySLE oDCCatSLE;
	protected XDescControl oDCCatDSLE;
	protected XPGYRSLE oDCPGYRSLE;
	protected XDescControl oDCPGYRDSLE;
	protected XDateSLE oDCCycleStartSLE;
	protected XNumberSLE oDCAmtFwdSLE;
	protected XStateSLE oDCStateSLE;
	protected XTextSLE oDCCmteIDSLE;
	/// <summary>
	/// Threshold amounts come in C/E pairs (item, period, election, year, cycle), each stored as a
	/// 10-character number with 2 decimals.
	/// </summary>
	protected XNumberSLE oDCItemCSLE;
	protected XNumberSLE oDCItemESLE;
	protected VO.GroupBox oDCGroupBox1;
	protected XNumberSLE oDCPeriodESLE;
	protected XNumberSLE oDCPeriodCSLE;
	protected XNumberSLE oDCElectionCSLE;
	protected XNumberSLE oDCElectionESLE;
	protected XNumberSLE oDCCycleCSLE;
	protected XNumberSLE oDCCycleESLE;
	protected XNumberSLE oDCYearCSLE;
	protected XNumberSLE oDCYearESLE;
	/// <summary>
	/// Alphabetical ordering, which is only kept while the style group holds "4" or "5".
	/// </summary>
	protected XCheckBox oDCAlphaCBX;
	protected XNumberSLE oDCStartPageSLE;
	protected VO.RadioButtonGroup oDCNStyleRBG;
	protected VO.RadioButton oCCNStyle1RB;
	protected VO.RadioButton oCCNStyle2RB;
	protected VO.RadioButton oCCNStyle3RB;
	protected VO.RadioButton oCCNStyle4RB;
	protected VO.RadioButton oCCNStyle5RB;
	protected VO.RadioButton oCCNStyle6RB;
	protected XCheckBox oDCOccupationCBX;
	protected XCheckBox oDCEmployerCBX;
	protected XCheckBox oDCEmplAddrCBX;
	protected XCheckBox oDCPGYRCBX;
	protected XCheckBox oDCContDescCBX;
	protected XCheckBox oDCInKindDescCBX;
	protected XCheckBox oDCInKindTotCBX;
	protected XCheckBox oDCUnitemizedTotCBX;
	protected XCheckBox oDCReportAggrCBX;
	protected XCheckBox oDCElectionAggrCBX;
	protected XCheckBox oDCYearAggrCBX;
	protected XCheckBox oDCCycleAggrCBX;
	protected VO.FixedText oDCFixedText4;
	protected VO.FixedText oDCFixedText5;
	protected XFixedText oDCCategoryFx;
	protected XFixedText oDCPGYRFx;
	protected VO.FixedText oDCCycleBeginFx;
	protected XFixedText oDCFwdFx;
	protected XFixedText oDCStartPageFx;
	protected VO.FixedText oDCStateFx;
	protected VO.FixedText oDCCmteIDFx;
	protected VO.GroupBox oDCThresholdGB;
	protected XFixedText oDCPGYRFx1;
	protected XFixedText oDCPGYRFx2;
	protected XFixedText oDCItemFx;
	protected XFixedText oDCPeriodFx;
	protected XFixedText oDCElectionFx;
	protected XFixedText oDCYearFx;
	protected XFixedText oDCCycleFx;
	protected VO.GroupBox oDCPrintGB;
	protected XFixedText oDCAggregateFx;
	protected XFixedText oDCReceiptsFx;
	protected XFixedText oDCDisbFx;
	protected XFixedText oDCFxReceipts;
	protected XFixedText oDCFxDisb;
	protected XPushButton oCCPBDisplay;
	/// <summary>
	/// Shared help line: every edit control gets it as ParentFx in XPreShow, and the print object
	/// also receives it.
	/// </summary>
	protected XFixedText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected XPushButton oCCPBCancelAbort;

	/// <summary>
	/// Keeps the alphabetical box and the style group consistent. Core.Instr(value, "45") is true
	/// when the style value occurs in "45", so only styles 4 and 5 can go with alphabetical
	/// ordering.
	/// </summary>
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		VO.Control oControl = RT.IsNil(oControlEvent) ? null : (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

		// The base handler runs first; when it sets SkipEdit, no cross-control rule is applied.
		base.ButtonClick(oControlEvent);
		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}

		// Checking the box forces the style to 4 when the current style is not 4 or 5. For
		// example, style "2" becomes "4", while style "5" is left unchanged.
		if ((__Symbol)oControl.NameSym == FormSymbols._alphacbx)
		{
			if ((bool)oDCAlphaCBX.Checked)
			{
				if (!Core.Instr((string)oDCNStyleRBG.Value, "45"))
				{
					oDCNStyleRBG.Value = "4";
				}
			}
		}
		else if ((__Symbol)oControl.NameSym == FormSymbols._nstyle1rb
			|| (__Symbol)oControl.NameSym == FormSymbols._nstyle2rb
			|| (__Symbol)oControl.NameSym == FormSymbols._nstyle3rb
			|| (__Symbol)oControl.NameSym == FormSymbols._nstyle4rb
			|| (__Symbol)oControl.NameSym == FormSymbols._nstyle5rb
			|| (__Symbol)oControl.NameSym == FormSymbols._nstyle6rb)
		{
			// Choosing a style the other way round, such as "3", clears the box instead of
			// changing the style.
			if ((bool)oDCAlphaCBX.Checked)
			{
				if (!Core.Instr((string)oDCNStyleRBG.Value, "45"))
				{
					oDCAlphaCBX.Checked = false;
				}
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Only forwards the event to the base class; it adds no behaviour of its own.
	/// </summary>
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

		base.EditChange(oControlEvent);
		return __Usual._NIL;
	}

	/// <summary>
	/// Applies the enable rules only when a control loses focus, so the dependent thresholds change
	/// after the user leaves the field, not on each keystroke.
	/// </summary>
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		VO.Control oControl = RT.IsNil(oEditFocusChangeEvent) ? null : (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));

		base.EditFocusChange(oEditFocusChangeEvent);
		if (!(bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if ((__Symbol)oControl.NameSym == FormSymbols._pgyrsle || (__Symbol)oControl.NameSym == FormSymbols._pgyrdsle)
			{
				// An empty value in either the PGYR code or its description field zeroes the
				// election thresholds, clears their aggregate box, and disables all three
				// controls. Entering a value enables them again but does not restore the old
				// amounts.
				if (RT.Empty(oDCPGYRSLE.Buffer))
				{
					oDCElectionAggrCBX.Checked = false;
					oDCElectionCSLE.Buffer     = 0;
					oDCElectionESLE.Buffer     = 0;
					oDCElectionAggrCBX.Disable();
					oDCElectionCSLE.Disable();
					oDCElectionESLE.Disable();
				}
				else
				{
					oDCElectionAggrCBX.Enable();
					oDCElectionCSLE.Enable();
					oDCElectionESLE.Enable();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._cyclestartsle)
			{
				// The cycle start date controls the cycle thresholds in the same way.
				if (RT.Empty(oDCCycleStartSLE.Buffer))
				{
					oDCCycleAggrCBX.Checked = false;
					oDCCycleCSLE.Buffer     = 0;
					oDCCycleESLE.Buffer     = 0;
					oDCCycleAggrCBX.Disable();
					oDCCycleCSLE.Disable();
					oDCCycleESLE.Disable();
				}
				else
				{
					oDCCycleAggrCBX.Enable();
					oDCCycleCSLE.Enable();
					oDCCycleESLE.Enable();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormSymbols._date1sle || (__Symbol)oControl.NameSym == FormSymbols._date2sle)
			{
				// The period thresholds are disabled only when both dates are empty; one filled
				// date is enough to keep them enabled.
				if (RT.Empty(oDCDate1SLE.Buffer) && RT.Empty(oDCDate2SLE.Buffer))
				{
					oDCPeriodCSLE.Buffer = 0;
					oDCPeriodESLE.Buffer = 0;
					oDCPeriodCSLE.Disable();
					oDCPeriodESLE.Disable();
				}
				else
				{
					oDCPeriodCSLE.Enable();
					oDCPeriodESLE.Enable();
				}
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Opens the NOTE file and seeks this branch's saved record. If the file cannot be opened it
	/// returns false with no control filled. On a miss it fills defaults instead. SaveEdits later
	/// writes through the same oIvNoteKsh handle, so this method must run first.
	/// </summary>
	public virtual __Usual FillControls(params __Usual[] args)
	{
		string cPrefix = "";
		string cBuffStr = "";
		oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
		if (!(bool)oIvNoteKsh.Used)
		{
			return false;
		}

		oIvNoteKsh.SetOrder("FILE");

		// The key is "FSTAT" plus the branch number, left-padded with underscores to 3 characters.
		// For example, branch 7 gives Str2 "  7", LTrim "7", PadL "__7", so the key is "FSTAT__7".
		cPrefix = "FSTAT" + RT.PadL(Core.LTrim(RT.Str2((__Float)GLOnBRANCHNO, 3)), 3, "_");
		if ((bool)oIvNoteKsh.Seek(cPrefix, false, false))
		{
			// Padding to 176 characters restores the trailing blanks that SaveEdits trimmed off,
			// so every fixed offset below stays in range. The last field starts at 169 and is 8
			// long, ending at 176.
			cBuffStr = RT.PadR(Core.RTrim((string)oIvNoteKsh.FIELDGET(FormSymbols._npad)), 176, " ");
			oDCDate1SLE.Buffer     = RT.SToD(Core.SubStr3(cBuffStr, 1, 8));
			oDCDate2SLE.Buffer     = RT.SToD(Core.SubStr3(cBuffStr, 9, 8));
			oDCCatSLE.Buffer       = Core.RTrim(Core.SubStr3(cBuffStr, 17, 5));
			oDCPGYRSLE.Buffer      = Core.RTrim(Core.SubStr3(cBuffStr, 22, 5));
			// Numeric fields are 10 wide at the same offsets SaveEdits writes with Str3. For
			// example, "   1234.50" reads back as 1234.50.
			oDCAmtFwdSLE.Buffer    = RT.Val(  Core.SubStr3(cBuffStr, 27, 10));
			oDCStateSLE.Buffer     = Core.RTrim(Core.SubStr3(cBuffStr, 37, 2));
			oDCCmteIDSLE.Buffer    = Core.RTrim(Core.SubStr3(cBuffStr, 39, 12));
			oDCItemCSLE.Buffer     = RT.Val(  Core.SubStr3(cBuffStr, 51, 10));
			oDCItemESLE.Buffer     = RT.Val(  Core.SubStr3(cBuffStr, 61, 10));
			oDCPeriodESLE.Buffer   = RT.Val(  Core.SubStr3(cBuffStr, 71, 10));
			oDCPeriodCSLE.Buffer   = RT.Val(  Core.SubStr3(cBuffStr, 81, 10));
			oDCElectionCSLE.Buffer = RT.Val(  Core.SubStr3(cBuffStr, 91, 10));
			oDCElectionESLE.Buffer = RT.Val(  Core.SubStr3(cBuffStr, 101, 10));
			oDCYearCSLE.Buffer     = RT.Val(  Core.SubStr3(cBuffStr, 111, 10));
			oDCYearESLE.Buffer     = RT.Val(  Core.SubStr3(cBuffStr, 121, 10));
			// Each flag is one character, "X" meaning checked; a blank or any other character
			// reads as unchecked.
			oDCAlphaCBX.Checked    = (Core.SubStr3(cBuffStr, 131, 1) == "X");
			oDCStartPageSLE.Buffer = RT.Val(  Core.SubStr3(cBuffStr, 132, 4));
			oDCNStyleRBG.Value     = Core.SubStr3(cBuffStr, 136, 1);

			oDCOccupationCBX.Checked    = (Core.SubStr3(cBuffStr, 137, 1) == "X");
			oDCEmployerCBX.Checked      = (Core.SubStr3(cBuffStr, 138, 1) == "X");
			oDCEmplAddrCBX.Checked      = (Core.SubStr3(cBuffStr, 139, 1) == "X");
			oDCPGYRCBX.Checked          = (Core.SubStr3(cBuffStr, 140, 1) == "X");
			oDCContDescCBX.Checked      = (Core.SubStr3(cBuffStr, 141, 1) == "X");
			oDCInKindDescCBX.Checked    = (Core.SubStr3(cBuffStr, 142, 1) == "X");
			oDCInKindTotCBX.Checked     = (Core.SubStr3(cBuffStr, 143, 1) == "X");
			oDCUnitemizedTotCBX.Checked = (Core.SubStr3(cBuffStr, 144, 1) == "X");
			oDCReportAggrCBX.Checked    = (Core.SubStr3(cBuffStr, 145, 1) == "X");
			oDCElectionAggrCBX.Checked  = (Core.SubStr3(cBuffStr, 146, 1) == "X");
			oDCYearAggrCBX.Checked      = (Core.SubStr3(cBuffStr, 147, 1) == "X");
			oDCCycleAggrCBX.Checked     = (Core.SubStr3(cBuffStr, 148, 1) == "X");
			oDCCycleCSLE.Buffer         = RT.Val(Core.SubStr3(cBuffStr, 149, 10));
			oDCCycleESLE.Buffer         = RT.Val(Core.SubStr3(cBuffStr, 159, 10));
			oDCCycleStartSLE.Buffer     = RT.SToD(Core.SubStr3(cBuffStr, 169, 8));
		}
		else
		{
			// Defaults: the committee ID and state come from the branch record, trimmed and
			// upper-cased. The state must be set before StateVarInit runs further down.
			oDCCmteIDSLE.Buffer = Core.Upper(Core.Trim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid)));
			oDCStateSLE.Buffer  = Core.Upper(Core.Trim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20state)));
			// The month digits of today's DToS are looked up in a slash-separated list to pick a
			// default quarter. For example, today in May gives "05", found in "05/06/07", so the
			// dates are April 1 to June 30 of this year.
			if (Core.Instr(Core.SubStr3(RT.DToS(RT.Today()), 5, 2), "02/03/04"))
			{
				oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
				oDCDate2SLE.Buffer = RT.CToD("03/31/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
			}
			else
			{
				if (Core.Instr(Core.SubStr3(RT.DToS(RT.Today()), 5, 2), "05/06/07"))
				{
					oDCDate1SLE.Buffer = RT.CToD("04/01/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
					oDCDate2SLE.Buffer = RT.CToD("06/30/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
				}
				else
				{
					// Month "10" falls in "08/09/10", so October still defaults to July through
					// September.
					if (Core.Instr(Core.SubStr3(RT.DToS(RT.Today()), 5, 2), "08/09/10"))
					{
						oDCDate1SLE.Buffer = RT.CToD("07/01/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
						oDCDate2SLE.Buffer = RT.CToD("09/30/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
					}
					else
					{
						// In January the default is the previous year's October to December.
						// November and December fall to the last branch and get the current year's
						// fourth quarter.
						if (Core.SubStr3(RT.DToS(RT.Today()), 5, 2) == "01")
						{
							oDCDate1SLE.Buffer = RT.CToD("10/01/" + RT.Str2((__Float)(RT.Year(RT.Today()) - 1), 4));
							oDCDate2SLE.Buffer = RT.CToD("12/31/" + RT.Str2((__Float)(RT.Year(RT.Today()) - 1), 4));
						}
						else
						{
							oDCDate1SLE.Buffer = RT.CToD("10/01/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
							oDCDate2SLE.Buffer = RT.CToD("12/31/" + RT.Str2((__Float)RT.Year(RT.Today()), 4));
						}
					}
				}
			}
			// CToD of blanks yields an empty date, so the cycle thresholds begin disabled once
			// focus leaves the cycle start field.
			oDCCycleStartSLE.Buffer = RT.CToD(Core.Space(10));
			oDCCatSLE.Buffer        = Core.Space(0);
			oDCPGYRSLE.Buffer       = Core.Space(0);
			oDCAmtFwdSLE.Buffer     = 0;
			oDCItemCSLE.Buffer      = 0;
			oDCItemESLE.Buffer      = 0;
			oDCPeriodESLE.Buffer    = 0;
			oDCPeriodCSLE.Buffer    = 0;
			oDCElectionCSLE.Buffer  = 0;
			oDCElectionESLE.Buffer  = 0;
			oDCYearCSLE.Buffer      = 0;
			oDCYearESLE.Buffer      = 0;
			oDCCycleCSLE.Buffer     = 0;
			oDCCycleESLE.Buffer     = 0;
			oDCAlphaCBX.Checked     = true;
			oDCStartPageSLE.Buffer  = 1;
			oDCNStyleRBG.Value      = "4";

			oDCOccupationCBX.Checked    = false;
			oDCEmployerCBX.Checked      = false;
			oDCEmplAddrCBX.Checked      = false;
			oDCPGYRCBX.Checked          = false;
			oDCContDescCBX.Checked      = false;
			oDCInKindDescCBX.Checked    = false;
			oDCInKindTotCBX.Checked     = false;
			oDCUnitemizedTotCBX.Checked = false;
			oDCReportAggrCBX.Checked    = false;
			oDCElectionAggrCBX.Checked  = false;
			oDCYearAggrCBX.Checked      = false;
			oDCCycleAggrCBX.Checked     = false;
			// Runs after every box has been cleared, so the state presets it sets are not
			// overwritten. It only ever sets boxes to true.
			StateVarInit();
		}
		// The caption uses the branch's state global, not the state typed into the form.
		this.Caption = Core.LTrim(Core.RTrim(XStateCode(GLOcBRNSTATE)) + " Disclosure Report");

		return __Usual._NIL;
	}

	/// <summary>
	/// Validates and saves, then runs the report synchronously. lStartPrn makes a second click
	/// during a run return false at once.
	/// </summary>
	public override __Usual PrintDisplay(params __Usual[] args)
	{
		if (lStartPrn)
		{
			return false;
		}
		else if (!(bool)XValidFields())
		{
			return false;
		}
		else
		{
			// The edits are saved before any file is opened, so they persist even if OpenFiles
			// fails and the window closes.
			this.SaveEdits();

			if (!(bool)this.OpenFiles(2))
			{
				this.CloseWindow();
				return false;
			}

			lStartPrn = true;

			oDCFxHelp.Buffer = "Generating Report";
			oCCPBDisplay.Disable();

			// The "Generating Report" text is cleared straight away; after this the help line is
			// left to the print object.
			oDCFxHelp.Buffer = Core.Space(0);

			nReportNo = 320;
			oPrintWindow = new STRepPrint(this, XStateCode((string)oDCStateSLE.Buffer) + " Report of Receipts and Disbursements", sOutDevice, nReportNo);
			if ((bool)RT.Send(oPrintWindow, "IsValid"))
			{
				// Order matters: InitValues hands over the open files and progress controls,
				// InitCounters the receipt and disbursement labels, then StartPrinting runs and
				// Destroy releases the object.
				RT.Send(oPrintWindow, "InitValues", oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile, oIvRopnKsh, ExpenseFile, oIvLogHis, ComFile, oDCPrintBar, oDCFxHelp);
				RT.Send(oPrintWindow, "InitCounters", oDCFxReceipts, oDCFxDisb);
				RT.Send(oPrintWindow, "StartPrinting", true);

				RT.Send(oPrintWindow, "Destroy");
			}
			else
			{
				XNotValidPrinterObject((string)this.Caption);
			}
			// The flag is reset and the window closed on both the valid and the invalid printer
			// path.
			lStartPrn = false;
			this.CloseWindow();
		}
		return true;
	}

	/// <summary>
	/// Builds the 176-character settings record that FillControls parses, in the same field order.
	/// CannotCloseWindow and CanCloseWindow keep the window from closing while the record is built
	/// and saved.
	/// </summary>
	public override __Usual SaveEdits(params __Usual[] args)
	{
		string cBuffStr = "";
		this.CannotCloseWindow();
		cBuffStr = RT.DToS((__Date)oDCDate1SLE.Buffer);
		cBuffStr += RT.DToS((__Date)oDCDate2SLE.Buffer);
		cBuffStr += RT.PadR(oDCCatSLE.Buffer, 5, " ");
		cBuffStr += RT.PadR(oDCPGYRSLE.Buffer, 5, " ");
		// Str3 with width 10 and 2 decimals right-justifies each amount. For example, 1234.5
		// becomes "   1234.50", matching the 10-wide slots that FillControls reads with Val.
		cBuffStr += RT.Str3((__Float)oDCAmtFwdSLE.Buffer, 10, 2);
		cBuffStr += RT.PadR(oDCStateSLE.Buffer, 2, " ");
		cBuffStr += RT.PadR(oDCCmteIDSLE.Buffer, 12, " ");
		cBuffStr += RT.Str3((__Float)oDCItemCSLE.Buffer, 10, 2);
		cBuffStr += RT.Str3((__Float)oDCItemESLE.Buffer, 10, 2);
		cBuffStr += RT.Str3((__Float)oDCPeriodESLE.Buffer, 10, 2);
		cBuffStr += RT.Str3((__Float)oDCPeriodCSLE.Buffer, 10, 2);
		cBuffStr += RT.Str3((__Float)oDCElectionCSLE.Buffer, 10, 2);
		cBuffStr += RT.Str3((__Float)oDCElectionESLE.Buffer, 10, 2);
		cBuffStr += RT.Str3((__Float)oDCYearCSLE.Buffer, 10, 2);
		cBuffStr += RT.Str3((__Float)oDCYearESLE.Buffer, 10, 2);
		cBuffStr += (bool)oDCAlphaCBX.Checked ? "X" : Core.Space(1);
		// The start page takes 4 characters (offsets 132 to 135), for example "   1". The single
		// style character follows at offset 136.
		cBuffStr += RT.Str2((__Float)oDCStartPageSLE.Buffer, 4);
		// The radio group value is a usual, so the string is concatenated as a usual and cast
		// back.
		cBuffStr = (string)((__Usual)cBuffStr + oDCNStyleRBG.Value);

		cBuffStr += (bool)oDCOccupationCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCEmployerCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCEmplAddrCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCPGYRCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCContDescCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCInKindDescCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCInKindTotCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCUnitemizedTotCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCReportAggrCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCElectionAggrCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCYearAggrCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += (bool)oDCCycleAggrCBX.Checked ? "X" : Core.Space(1);
		cBuffStr += RT.Str3((__Float)oDCCycleCSLE.Buffer, 10, 2);
		cBuffStr += RT.Str3((__Float)oDCCycleESLE.Buffer, 10, 2);
		// The cycle start date comes last at offset 169, so an empty date adds only trailing
		// blanks.
		cBuffStr += RT.DToS((__Date)oDCCycleStartSLE.Buffer);

		// Trim drops those trailing blanks before the save; FillControls pads them back.
		ZipCodes.Functions.XSaveNote("F", "STATE ", Core.Trim(cBuffStr), oIvNoteKsh);

		this.CanCloseWindow();
		return true;
	}

	/// <summary>
	/// Presets the print options each state needs. It compares the state buffer with a two-letter
	/// code and only checks boxes, never clears them. An unlisted state leaves every box as the
	/// caller set it.
	/// </summary>
	public virtual __Usual StateVarInit(params __Usual[] args)
	{
		if (__Usual.__InexactEquals(oDCStateSLE.Buffer, "CA"))
		{
			oDCOccupationCBX.Checked = true;
			oDCEmployerCBX.Checked   = true;
		}
		else if (__Usual.__InexactEquals(oDCStateSLE.Buffer, "IL"))
		{
			oDCReportAggrCBX.Checked = true;
		}
		else if (__Usual.__InexactEquals(oDCStateSLE.Buffer, "MD"))
		{
			oDCReportAggrCBX.Checked = true;
		}
		else if (__Usual.__InexactEquals(oDCStateSLE.Buffer, "TX"))
		{
			oDCOccupationCBX.Checked = true;
			oDCEmployerCBX.Checked   = true;
		}
		else if (__Usual.__InexactEquals(oDCStateSLE.Buffer, "VA"))
		{
			oDCOccupationCBX.Checked = true;
			oDCEmployerCBX.Checked   = true;
			oDCReportAggrCBX.Checked = true;
			oDCElectionAggrCBX.Checked = true;
		}
		else if (__Usual.__InexactEquals(oDCStateSLE.Buffer, "WV"))
		{
			oDCOccupationCBX.Checked = true;
			oDCEmployerCBX.Checked   = true;
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Attaches the description controls and the shared help line before FillControls runs. After
	/// loading, it applies the election and period rules that EditFocusChange otherwise applies
	/// only on focus loss.
	/// </summary>
	public override __Usual XPreShow(params __Usual[] args)
	{
		oDCCatSLE.DescControl = oDCCatDSLE;
		oDCPGYRSLE.DescControl = oDCPGYRDSLE;

		oDCDate1SLE.ParentFx = oDCFxHelp;
		oDCDate2SLE.ParentFx = oDCFxHelp;
		oDCCatSLE.ParentFx = oDCFxHelp;
		oDCCatDSLE.ParentFx = oDCFxHelp;
		oDCPGYRSLE.ParentFx = oDCFxHelp;
		oDCPGYRDSLE.ParentFx = oDCFxHelp;
		oDCCycleStartSLE.ParentFx = oDCFxHelp;
		oDCAmtFwdSLE.ParentFx = oDCFxHelp;
		oDCStateSLE.ParentFx = oDCFxHelp;
		oDCCmteIDSLE.ParentFx = oDCFxHelp;
		oDCItemCSLE.ParentFx = oDCFxHelp;
		oDCItemESLE.ParentFx = oDCFxHelp;
		oDCPeriodESLE.ParentFx = oDCFxHelp;
		oDCPeriodCSLE.ParentFx = oDCFxHelp;
		oDCElectionCSLE.ParentFx = oDCFxHelp;
		oDCElectionESLE.ParentFx = oDCFxHelp;
		oDCYearCSLE.ParentFx = oDCFxHelp;
		oDCYearESLE.ParentFx = oDCFxHelp;
		oDCCycleCSLE.ParentFx = oDCFxHelp;
		oDCCycleESLE.ParentFx = oDCFxHelp;
		oDCStartPageSLE.ParentFx = oDCFxHelp;

		this.FillControls();

		// A record saved with no PGYR code starts with the election thresholds zeroed and
		// disabled.
		if (RT.Empty(oDCPGYRSLE.Buffer))
		{
			oDCElectionAggrCBX.Checked = false;
			oDCElectionCSLE.Buffer     = 0;
			oDCElectionESLE.Buffer     = 0;
			oDCElectionAggrCBX.Disable();
			oDCElectionCSLE.Disable();
			oDCElectionESLE.Disable();
		}
		if (RT.Empty(oDCDate1SLE.Buffer) && RT.Empty(oDCDate2SLE.Buffer))
		{
			oDCPeriodCSLE.Buffer = 0;
			oDCPeriodESLE.Buffer = 0;
			oDCPeriodCSLE.Disable();
			oDCPeriodESLE.Disable();
		}

		return true;
	}

	/// <summary>
	/// Checks the state, then the begin date, then the end date. The first empty one gets a message
	/// and focus, and false is returned, which stops PrintDisplay before anything is saved.
	/// </summary>
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		if (RT.Empty(oDCStateSLE.Buffer))
		{
			MsgBox("You must enter a state.", "Missing State");
			oDCStateSLE.SetFocus();
			return false;
		}
		else if (RT.Empty(oDCDate1SLE.Buffer))
		{
			MsgBox("Enter the beginning date of your report.", "Missing Date");
			oDCDate1SLE.SetFocus();
			return false;
		}
		else if (RT.Empty(oDCDate2SLE.Buffer))
		{
			MsgBox("Enter the ending date of your report.", "Missing Date");
			oDCDate2SLE.SetFocus();
			return false;
		}

		return true;
	}

	/// <summary>
	/// These properties return the controls as usuals so that late-bound callers can reach them by
	/// name; none adds logic.
	/// </summary>
	public virtual __Usual AlphaCBX { get { return oDCAlphaCBX; } }

	public virtual __Usual AmtFwdSLE { get { return oDCAmtFwdSLE; } }

	public virtual __Usual CatSLE { get { return oDCCatSLE; } }

	public virtual __Usual CmteIDSLE { get { return oDCCmteIDSLE; } }

	public virtual __Usual ContDescCBX { get { return oDCContDescCBX; } }

	public virtual __Usual CycleAggrCBX { get { return oDCCycleAggrCBX; } }

	public virtual __Usual CycleCSLE { get { return oDCCycleCSLE; } }

	public virtual __Usual CycleESLE { get { return oDCCycleESLE; } }

	public virtual __Usual CycleStartSLE { get { return oDCCycleStartSLE; } }

	public virtual __Usual Date1SLE { get { return oDCDate1SLE; } }

	public virtual __Usual Date2SLE { get { return oDCDate2SLE; } }

	public virtual __Usual ElectionAggrCBX { get { return oDCElectionAggrCBX; } }

	public virtual __Usual ElectionCSLE { get { return oDCElectionCSLE; } }

	public virtual __Usual ElectionESLE { get { return oDCElectionESLE; } }

	public virtual __Usual EmplAddrCBX { get { return oDCEmplAddrCBX; } }

	public virtual __Usual EmployerCBX { get { return oDCEmployerCBX; } }

	public virtual __Usual InKindDescCBX { get { return oDCInKindDescCBX; } }

	public virtual __Usual InKindTotCBX { get { return oDCInKindTotCBX; } }

	public virtual __Usual ItemCSLE { get { return oDCItemCSLE; } }

	public virtual __Usual ItemESLE { get { return oDCItemESLE; } }

	public virtual __Usual NStyleRBG { get { return oDCNStyleRBG; } }

	public virtual __Usual OccupationCBX { get { return oDCOccupationCBX; } }

	public virtual __Usual PeriodCSLE { get { return oDCPeriodCSLE; } }

	public virtual __Usual PeriodESLE { get { return oDCPeriodESLE; } }

	public virtual __Usual PGYRCBX { get { return oDCPGYRCBX; } }

	public virtual __Usual PGYRSLE { get { return oDCPGYRSLE; } }

	public virtual __Usual ReportAggrCBX { get { return oDCReportAggrCBX; } }

	public virtual __Usual StartPageSLE { get { return oDCStartPageSLE; } }

	/// <summary>
	/// The state buffer read through this property drives StateVarInit and the print window title.
	/// </summary>
	public virtual __Usual StateSLE { get { return oDCStateSLE; } }

	public virtual __Usual UnitemizedTotCBX { get { return oDCUnitemizedTotCBX; } }

	public virtual __Usual YearAggrCBX { get { return oDCYearAggrCBX; } }

	public virtual __Usual YearCSLE { get { return oDCYearCSLE; } }

	public virtual __Usual YearESLE { get { return oDCYearESLE; } }
}
