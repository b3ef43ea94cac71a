/*
 * Drives a tab page where the user sets a report period, a report type, amendment details,
 * election data and opening cash figures. Clicking a type radio button fills the start and end
 * date boxes with a fixed span based on today's year, and clears or enables the election-date and
 * state fields. The amended and post-election checkboxes enable or clear the inputs that depend on
 * them. Leaving the start-date box rewrites the year-begin cash label and zeroes the on-hand
 * amount when the date differs from dRDate1. BeginningBal totals the cash accounts for both
 * balance buttons, and XValidFields runs the final checks, stopping at the first failure.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;



/// <summary>
/// The FECTab1 WorkSpace.
/// </summary>
public partial class FECTab1 : XTabPage
{
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XFixedText oDCFromFx;
	protected XGroupBox oDCRptDateGB;
	protected XFixedText ToLabel;
	protected XTextSLE oDCCycleSLE;
	protected XDateSLE oDCCycleStartSLE;
	protected XCheckBox10 oDCAmendedCBX;
	protected XGroupBox oDCElectionGB;
	protected XTextSLE oDCOriginalSLE;
	protected XNumberSLE oDCSequenceSLE;
	protected XFixedText10 oDCOriginalFx;
	protected XGroupBox oDCAmendedGB;
	protected XFixedText10 oDCSequenceFx;
	protected XRadioButtonGroup oDCTypeRBG;
	protected XRadioButton oCCApril15RB;
	protected XRadioButton oCCJuly15RB;
	protected XRadioButton oCCOctober15RB;
	protected XRadioButton oCCYearEndRB;
	protected XRadioButton oCCMidYearRB;
	protected XRadioButton oCCTerminateRB;
	protected XRadioButton FebruaryRadio;
	protected XRadioButton oCCMarchRB;
	protected XRadioButton oCCAprilRB;
	protected XRadioButton MayRadio;
	protected XRadioButton oCCJuneRB;
	protected XRadioButton JulyRadio;
	protected XRadioButton AugustRadio;
	protected XRadioButton oCCSeptRB;
	protected XRadioButton OctoberRadio;
	protected XRadioButton NovemberRadio;
	protected XRadioButton oCCDecRB;
	protected XRadioButton oCCYrEndRB;
	protected XRadioButton oCCPrePrimaryRB;
	protected XRadioButton oCCPreGeneralRB;
	protected XRadioButton oCCPreRunoffRB;
	protected XRadioButton oCCPreSpecialRB;
	protected XRadioButton oCCPreConvRB;
	protected XRadioButton oCCPostGeneralRB;
	protected XRadioButton oCCPostRunoffRB;
	protected XRadioButton oCCPostSpecialRB;
	protected XRadioButton oCCPostConvRB;
	protected XDateSLE oDCElDateSLE;
	protected XStateSLE oDCStateSLE;
	protected XFixedText10Bold oDCMonthlyfx;
	protected XFixedText10Bold oDCPreElectFx;
	protected XFixedText10Bold oDCPostElectFx;
	protected XFixedText10 oDCElDateFx;
	protected XFixedText10 oDCStateFx;
	protected XNumberSLE oDCOnHandSLE;
	protected XCheckBox10 oCCPBOnHand;
	protected XNumberSLE YearBeginCashEdit;
	protected XCheckBox10 oCCPBYrBeginCash;
	protected VO.GroupBox oDCCashGB;
	protected XFixedText10 YearBeginCashLabel;
	protected XFixedText10 oDCOnHandFx;
	protected XFixedText10 oDCCycleFx;
	protected XCheckBox10 oDCAddrChangeCBX;
	protected XFixedText10Bold oDCQuarterlyFx;
	protected XCheckBox10 oDCPostElectionCBX;
	protected XCheckBox10 AuditCheck;

	/// <summary>
	/// Start date last acted on by EditFocusChange; when the start box is left holding a different
	/// date, the on-hand balance is reset to 0 and this value is updated to match.
	/// </summary>
	protected __Date dRDate1;

	public virtual __Usual AddrChangeCBX
	{
		get { return new __Usual((object)oDCAddrChangeCBX); }
	}

	public virtual __Usual AmendedCBX
	{
		get { return new __Usual((object)oDCAmendedCBX); }
	}

	/// <summary>
	/// Yields "A" when the amended box is ticked and "N" otherwise, as a plain string wrapped in a
	/// usual.
	/// </summary>
	public virtual __Usual Amendment
	{
		get
		{
			string cFEC = "";
			if (oDCAmendedCBX.Checked)
			{
				cFEC = "A";
			}
			else
			{
				cFEC = "N";
			}
			return cFEC;
		}
	}

	/// <summary>
	/// Passes the sequence number to NtoC with width 3 and no decimals, then strips leading spaces.
	/// </summary>
	public virtual __Usual AmendSeq
	{
		get { return LTrim(ZipCodes.Functions.NtoC(oDCSequenceSLE.Buffer, 3, 0)); }
	}

	public virtual __Usual Audit
	{
		get { return new __Usual((object)AuditCheck); }
	}

	public virtual __Usual CycleSLE
	{
		get { return new __Usual((object)oDCCycleSLE); }
	}

	public virtual __Usual CycleStartSLE
	{
		get { return new __Usual((object)oDCCycleStartSLE); }
	}

	public virtual __Usual Date1SLE
	{
		get { return new __Usual((object)oDCDate1SLE); }
	}

	public virtual __Usual Date2SLE
	{
		get { return new __Usual((object)oDCDate2SLE); }
	}

	public virtual __Usual ElDateSLE
	{
		get { return new __Usual((object)oDCElDateSLE); }
	}

	/// <summary>
	/// Returns the state text itself, where StateSLE returns the control.
	/// </summary>
	public virtual __Usual ElState
	{
		get { return oDCStateSLE.Buffer; }
	}

	public virtual __Usual OnHandPB
	{
		get { return new __Usual((object)oCCPBOnHand); }
	}

	public virtual __Usual OnHandSLE
	{
		get { return new __Usual((object)oDCOnHandSLE); }
	}

	public virtual __Usual OriginalFEC
	{
		// Returns the entered original filing ID text, where OriginalSLE returns the control.
		get { return oDCOriginalSLE.Buffer; }
	}

	public virtual __Usual OriginalSLE
	{
		get { return new __Usual((object)oDCOriginalSLE); }
	}

	public virtual __Usual PostElectionCBX
	{
		get { return new __Usual((object)oDCPostElectionCBX); }
	}

	/// <summary>
	/// Setting this moves the baseline that EditFocusChange compares the start date against, so a
	/// matching date on focus loss keeps the on-hand balance.
	/// </summary>
	public virtual __Usual RDate1
	{
		get { return dRDate1; }
		set { dRDate1 = value; }
	}

	public virtual __Usual SequenceSLE
	{
		get { return new __Usual((object)oDCSequenceSLE); }
	}

	public virtual __Usual StateSLE
	{
		get { return new __Usual((object)oDCStateSLE); }
	}

	public virtual __Usual TypeRBG
	{
		get { return new __Usual((object)oDCTypeRBG); }
	}

	public virtual __Usual YrBeginCashPB
	{
		get { return new __Usual((object)oCCPBYrBeginCash); }
	}

	public virtual __Usual YrBeginCashSLE
	{
		get { return new __Usual((object)YearBeginCashEdit); }
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "dStartDate" })]
	public virtual __Usual BeginningBal(params __Usual[] args)
	{
		// A missing or NIL argument makes the balance date default to today.
		__Usual dStartDate = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		string cEntityList = "";
		__Float nBalance;
		if (IsNil(dStartDate))
		{
			dStartDate = Today();
		}
		// Shows a status line in the parent's FxHelp control and switches the parent's controls to
		// mode 3 while accounts are scanned; mode 1 is sent after the total is computed.
		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "FxHelp")), "Buffer", "Checking cash account balances");
		Send(new __Usual((object)oParentWD), "EnableDisableControls", 3);
		cEntityList = Space(0);
		// Walks the whole account table from the top and appends the code of each record whose
		// cash flag matches "Y", each followed by "~"; two cash accounts A and B give "A~B~". The
		// table is left at end of file afterwards.
		ZipCodes.Functions.GLOoIVGLACCT.GoTop();
		while (!(bool)ZipCodes.Functions.GLOoIVGLACCT.EoF)
		{
			if (__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVGLACCT.FIELDGET(FormSymbols._fcash), "Y"))
			{
				cEntityList += (string)ZipCodes.Functions.GLOoIVGLACCT.FIELDGET(FormSymbols._fcode) + "~";
			}
			ZipCodes.Functions.GLOoIVGLACCT.Skip(1);
		}
		// The tilde-separated list and the date go to XBalanceCalc; when no account is flagged,
		// the list is an empty string.
		nBalance = ZipCodes.Functions.XBalanceCalc(cEntityList, dStartDate);
		Send(new __Usual((object)oParentWD), "EnableDisableControls", 1);
		return nBalance;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		Control oControl;
		// The base handler runs first, and then SkipEdit suppresses all of this page's reactions
		// to the click.
		base.ButtonClick(oControlEvent);
		if (SkipEdit)
		{
			return __Usual._NIL;
		}
		else
		{
			oControl = IsNil(oControlEvent) ? null : (Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control"));
			__Symbol nameSym = oControl.NameSym;

			// The clicked control's name symbol selects the branch. Unticking Amended blanks the
			// original ID and sets the sequence to 0 before disabling them, so earlier values
			// don't reach Amendment, AmendSeq or validation.
			if (nameSym == FormSymbols._amendedcbx)
			{
				if (oDCAmendedCBX.Checked)
				{
					oDCOriginalSLE.Enable();
					oDCSequenceSLE.Enable();
				}
				else
				{
					oDCOriginalSLE.Buffer = Space(0);
					oDCSequenceSLE.Buffer = 0;
					oDCOriginalSLE.Disable();
					oDCSequenceSLE.Disable();
				}
			}
			else if (nameSym == FormSymbols._postelectioncbx)
			{
				if (!(bool)oDCPostElectionCBX.Checked)
				{
					// Instr checks whether the group's current text occurs in the slash-separated
					// election codes; only when it doesn't are the election date and state cleared
					// and disabled, so an election type keeps them usable.
					if (!Instr((string)oDCTypeRBG.CurrentText, "12P/12G/12R/12S/12C/30G/30R/30S/60D"))
					{
						oDCElDateSLE.Buffer = CToD(Space(10));
						oDCStateSLE.Buffer = Space(2);
						oDCElDateSLE.Disable();
						oDCStateSLE.Disable();
					}
				}
				else
				{
					oDCElDateSLE.Enable();
					oDCStateSLE.Enable();
					// When post-election is ticked and no state has been entered, the state is
					// prefilled from GLOcBRNSTATE.
					if (Empty(oDCStateSLE.CurrentText))
					{
						oDCStateSLE.Buffer = ZipCodes.Functions.GLOcBRNSTATE;
					}
				}
			}
			else
			{
				// Quarterly, mid-year, termination and monthly buttons untick post-election and
				// clear and disable the election fields. Terminate has no date branch below, so
				// for it only this clearing happens.
				if (nameSym == FormSymbols._april15rb || nameSym == FormSymbols._july15rb || nameSym == FormSymbols._october15rb || nameSym == FormSymbols._yearendrb ||
					nameSym == FormSymbols._midyearrb || nameSym == FormSymbols._terminaterb || nameSym == FormSymbols._febrb || nameSym == FormSymbols._marchrb ||
					nameSym == FormSymbols._aprilrb || nameSym == FormSymbols._mayrb || nameSym == FormSymbols._junerb || nameSym == FormSymbols._julyrb ||
					nameSym == FormSymbols._augrb || nameSym == FormSymbols._septrb || nameSym == FormSymbols._octrb || nameSym == FormSymbols._novrb ||
					nameSym == FormSymbols._decrb || nameSym == FormSymbols._yrendrb)
				{
					oDCPostElectionCBX.Checked = false;
					oDCElDateSLE.Buffer = CToD(Space(10));
					oDCStateSLE.Buffer = Space(2);
					oDCElDateSLE.Disable();
					oDCStateSLE.Disable();
					if (nameSym == FormSymbols._april15rb)
					{
						// Dates are built as month/day/year strings and parsed with CToD, so they
						// land correctly only under a month-first date format. April quarterly
						// covers January 1 to March 31 of the current year.
						oDCDate1SLE.Buffer = CToD("01/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("03/31/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._july15rb)
					{
						oDCDate1SLE.Buffer = CToD("04/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("06/30/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._october15rb)
					{
						oDCDate1SLE.Buffer = CToD("07/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("09/30/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._yearendrb)
					{
						// The year-end span uses last year; in year N it gives 10/01 to 12/31 of
						// N-1.
						oDCDate1SLE.Buffer = CToD("10/01/" + Str2(Year(Today()) - 1, 4));
						oDCDate2SLE.Buffer = CToD("12/31/" + Str2(Year(Today()) - 1, 4));
					}
					else if (nameSym == FormSymbols._midyearrb)
					{
						oDCDate1SLE.Buffer = CToD("01/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("06/30/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._febrb)
					{
						// Each monthly button covers the month before the one it names, so
						// February yields January 1 to January 31 of the current year.
						oDCDate1SLE.Buffer = CToD("01/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("01/31/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._marchrb)
					{
						oDCDate1SLE.Buffer = CToD("02/01/" + Str2(Year(Today()), 4));
						// When XIsLeapYear says the current year is a leap year, the March report
						// ends on February 29, otherwise on February 28.
						if (ZipCodes.Functions.XIsLeapYear(Year(Today())))
						{
							oDCDate2SLE.Buffer = CToD("02/29/" + Str2(Year(Today()), 4));
						}
						else
						{
							oDCDate2SLE.Buffer = CToD("02/28/" + Str2(Year(Today()), 4));
						}
					}
					else if (nameSym == FormSymbols._aprilrb)
					{
						oDCDate1SLE.Buffer = CToD("03/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("03/31/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._mayrb)
					{
						oDCDate1SLE.Buffer = CToD("04/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("04/30/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._junerb)
					{
						oDCDate1SLE.Buffer = CToD("05/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("05/31/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._julyrb)
					{
						oDCDate1SLE.Buffer = CToD("06/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("06/30/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._augrb)
					{
						oDCDate1SLE.Buffer = CToD("07/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("07/31/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._septrb)
					{
						oDCDate1SLE.Buffer = CToD("08/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("08/31/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._octrb)
					{
						oDCDate1SLE.Buffer = CToD("09/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("09/30/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._novrb)
					{
						oDCDate1SLE.Buffer = CToD("10/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("10/31/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._decrb)
					{
						oDCDate1SLE.Buffer = CToD("11/01/" + Str2(Year(Today()), 4));
						oDCDate2SLE.Buffer = CToD("11/30/" + Str2(Year(Today()), 4));
					}
					else if (nameSym == FormSymbols._yrendrb)
					{
						// The monthly year-end covers December of the previous year, matching the
						// quarterly year-end's use of year minus one.
						oDCDate1SLE.Buffer = CToD("12/01/" + Str2(Year(Today()) - 1, 4));
						oDCDate2SLE.Buffer = CToD("12/31/" + Str2(Year(Today()) - 1, 4));
					}
				}
				else if (nameSym == FormSymbols._preprimaryrb || nameSym == FormSymbols._pregeneralrb || nameSym == FormSymbols._prerunoffrb ||
					nameSym == FormSymbols._preconvrb || nameSym == FormSymbols._prespecialrb || nameSym == FormSymbols._postgeneralrb ||
					nameSym == FormSymbols._postspecialrb || nameSym == FormSymbols._postprimaryrb || nameSym == FormSymbols._postrunoffrb ||
					nameSym == FormSymbols._postconvrb)
				{
					// Election-type buttons enable the election date and state and prefill an
					// empty state from GLOcBRNSTATE.
					oDCElDateSLE.Enable();
					oDCStateSLE.Enable();
					if (Empty(oDCStateSLE.CurrentText))
					{
						oDCStateSLE.Buffer = ZipCodes.Functions.GLOcBRNSTATE;
					}
					// Only when GLOlCANDIDATE is set is post-election changed: post-general and
					// post-runoff tick it, and every other election button unticks it.
					if (ZipCodes.Functions.GLOlCANDIDATE)
					{
						if (nameSym == FormSymbols._postgeneralrb || nameSym == FormSymbols._postrunoffrb)
						{
							oDCPostElectionCBX.Checked = true;
						}
						else
						{
							oDCPostElectionCBX.Checked = false;
						}
					}
				}
			}
			return __Usual._NIL;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		Control oControl;

		// The control is read from the event before the base handler runs, and its name symbol is
		// used only when focus is lost.
		oControl = IsNil(oEditFocusChangeEvent) ? null : (Control)__Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		base.EditFocusChange(oEditFocusChangeEvent);
		if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			__Symbol nameSym = oControl.NameSym;
			if (nameSym == FormSymbols._date1sle)
			{
				if (!Empty(oDCDate1SLE.Buffer))
				{
					// On leaving the start box, the cash label takes the start date's year; a
					// start in year N gives "Jan. 1, N Cash Balance".
					YearBeginCashLabel.Buffer = "Jan. 1, " + Str2(Year(oDCDate1SLE.Buffer), 4) + " Cash Balance";
					// The on-hand balance is zeroed only when the start date changed since dRDate1
					// and lSkipEdit is off. Storing the new date means leaving the box again with
					// the same date keeps a typed balance.
					if (oDCDate1SLE.Buffer != (__Usual)dRDate1 && !lSkipEdit)
					{
						oDCOnHandSLE.Buffer = 0;
						dRDate1 = oDCDate1SLE.Buffer;
					}
				}
			}
			else if (nameSym == FormSymbols._date2sle &&
				Empty(oDCDate1SLE.Buffer) && !Empty(oDCDate2SLE.Buffer))
			{
				// The end date sets the label year only while the start date is still empty.
				YearBeginCashLabel.Buffer = "Jan. 1, " + Str2(Year(oDCDate2SLE.Buffer), 4) + " Cash Balance";
			}
		}
		// Runs on every focus change, gaining or losing. Only April, July and October quarterly,
		// mid-year and terminate disable the election fields. Any other selection, including
		// year-end and monthly, re-enables them, unlike ButtonClick, which disables them for all
		// periodic buttons.
		if (oCCApril15RB.Value == true || oCCJuly15RB.Value == true ||
			oCCOctober15RB.Value == true || oCCMidYearRB.Value == true ||
			oCCTerminateRB.Value == true)
		{
			oDCElDateSLE.Buffer = CToD(Space(10));
			oDCStateSLE.Buffer = Space(2);
			oDCElDateSLE.Disable();
			oDCStateSLE.Disable();
		}
		else
		{
			oDCElDateSLE.Enable();
			oDCStateSLE.Enable();
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBOnHand(params __Usual[] args)
	{
		// Fills the on-hand amount with the cash balance as of the entered start date.
		oDCOnHandSLE.Buffer = BeginningBal(oDCDate1SLE.Buffer);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBYrBeginCash(params __Usual[] args)
	{
		string cSDate;
		// Uses January 1 of the start date's year, as a month/day/year string, so the year-begin
		// figure matches the label set in EditFocusChange.
		cSDate = "01/01/" + Str2(Year(oDCDate1SLE.Buffer), 4);
		YearBeginCashEdit.Buffer = BeginningBal(CToD(cSDate));
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// Each entry control gets the parent's FxHelp control and, for five of them, a help
		// message.
		oDCDate1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCDate2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCycleSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCOnHandSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		YearBeginCashEdit.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCSequenceSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCOriginalSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCycleStartSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCElDateSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCStateSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCDate1SLE.ParentMs = "Enter the starting date of your reporting period.  Use the up and down arrows or hit <F3> for a calendar.";
		oDCDate2SLE.ParentMs = "Enter the ending date of your reporting period.  Use the up and down arrows or hit <F3> for a calendar.";
		oDCCycleSLE.ParentMs = "If you leave this blank, the cover page will calculate year-to-date rather than cycle-to-date.";
		oDCOnHandSLE.ParentMs = "Enter the beginning balance.  This should equal the ending balance of the report that was filed for the previous period.";
		YearBeginCashEdit.ParentMs = "This is the cash-on-hand figure at the beginning of the calendar year.";
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		// Validate special conditions for individual fields on this data entry screen.
		// XValidFields performs a final validation for this DE screen.
		string cMsg1 = "";
		string cBeginMessage = "You must enter a beginning date";
		string cEndMessage = "You must enter an ending date";
		string cBeginBalance = "The beginning balance is zero.  Is this correct?";
		string cCycleDates = "The starting date of your election cycle cannot be later than the ending date of your report.";
		string cAmendment = "If you're filing an amendment, then you must enter the original filing ID.";
		string cSeqNb = "If you're filing an amendment, then you must enter the appropriate sequence number.";
		string cElecDate = "You must enter the election date.";
		string cReportDates = "The date span for ";
		string cResults = "";
		string cDte1 = "";
		string cDte2 = "";
		// Checks run in a fixed order and stop at the first failure, returning false with focus on
		// the field concerned; true comes back only when every check passes.
		if (Empty(oDCDate1SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox(cBeginMessage, "Missing Info");
			oDCDate1SLE.SetFocus();
			return false;
		}
		if (Empty(oDCDate2SLE.Buffer))
		{
			ZipCodes.Functions.MsgBox(cEndMessage, "Missing Info");
			oDCDate2SLE.SetFocus();
			return false;
		}
		// A zero beginning balance is allowed only after the user confirms it in a yes/no box.
		if (oDCOnHandSLE.Buffer == 0 && !ZipCodes.Functions.YesNoBox(cBeginBalance, "Beginning Balance = Zero"))
		{
			oDCOnHandSLE.SetFocus();
			return false;
		}
		// A cycle start after the report's end date is rejected only when the branch record's
		// field matches "F" or "N" under an inexact comparison.
		if ((__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20fed), "F") ||
			__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._f20fed), "N")) &&
			oDCCycleStartSLE.Buffer > oDCDate2SLE.Buffer)
		{
			ZipCodes.Functions.MsgBox(cCycleDates, "Invalid Cycle Start");
			oDCCycleStartSLE.SetFocus();
			return false;
		}
		if (oDCAmendedCBX.Checked)
		{
			// The original ID is uppercased and left-trimmed in place before the empty test, so an
			// entry of only spaces counts as missing.
			oDCOriginalSLE.Buffer = Upper(LTrim((string)oDCOriginalSLE.Buffer));
			if (Empty(oDCOriginalSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox(cAmendment, "Missing Info");
				oDCOriginalSLE.SetFocus();
				return false;
			}
			// The parent's XValidFECFiling judges the ID; a false result returns false with focus
			// on the ID, and no message is shown here.
			if (!(bool)Send(new __Usual((object)oParentWD), "XValidFECFiling", oDCOriginalSLE.Buffer))
			{
				oDCOriginalSLE.SetFocus();
				return false;
			}
			if (Empty(oDCSequenceSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox(cSeqNb, "Missing Info");
				oDCSequenceSLE.SetFocus();
				return false;
			}
		}
		// The election checks apply when the type value occurs in this list or post-election is
		// ticked; this list lacks the 60D code that ButtonClick's list includes.
		if (Instr((string)oDCTypeRBG.Value, "12P/12G/12R/12C/12S/30G/30R/30S") || (bool)oDCPostElectionCBX.Checked)
		{
			if (Empty(oDCElDateSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox(cElecDate, "Missing Info");
				oDCElDateSLE.SetFocus();
				return false;
			}
			if (Empty(oDCStateSLE.Buffer))
			{
				// A blank state is only warned about; answering yes lets validation continue.
				cMsg1 = "You can leave the state blank but the FEC validator will show a warning.  Do you wish to continue?";
				if (!ZipCodes.Functions.YesNoBox(cMsg1, "Missing Info"))
				{
					oDCStateSLE.SetFocus();
					return false;
				}
			}
			// An election after the report's end is rejected only when the type value matches "30"
			// under the runtime's inexact string comparison.
			if (oDCElDateSLE.Buffer > oDCDate2SLE.Buffer && __Usual.__InexactEquals(oDCTypeRBG.Value, "30"))
			{
				ZipCodes.Functions.MsgBox("The election date must be BEFORE or DURING the period of your report.", "Invalid Election Date");
				oDCElDateSLE.SetFocus();
				return false;
			}
		}
		// When either code field's first character is "H" and the report starts more than 730 days
		// after the cycle start, the user must confirm the dates, which are shown spelled out.
		if ((SubStr3((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._fofccode), 1, 1) == "H" ||
			SubStr3((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FormSymbols._fcandid), 1, 1) == "H") &&
			oDCDate1SLE.Buffer - oDCCycleStartSLE.Buffer > 730)
		{
			cMsg1 = "The cycle-start date is " + ZipCodes.Functions.XDateSpell(oDCCycleStartSLE.Buffer, false, false) + " while the report starts on " + ZipCodes.Functions.XDateSpell(oDCDate1SLE.Buffer, false, false) + ". Is this correct?";
			if (!ZipCodes.Functions.YesNoBox(cMsg1, "Possibly incorrect dates"))
			{
				oDCCycleStartSLE.SetFocus();
				return false;
			}
		}
		// The first five characters of DToC give month/day under a month-first format, and they
		// are compared with the usual span for the type code; "Q1" with 01/01 and 03/31 passes
		// silently.
		cMsg1 = (string)oDCTypeRBG.Value;
		cDte1 = SubStr3(DToC(oDCDate1SLE.Buffer), 1, 5);
		cDte2 = SubStr3(DToC(oDCDate2SLE.Buffer), 1, 5);
		cResults = Space(0);
		if (cMsg1 == "Q1" && (cDte1 != "01/01" || cDte2 != "03/31"))
		{
			cResults = "an April Quarterly normally is January 1 to March 31";
		}
		else if (cMsg1 == "Q2" && (cDte1 != "04/01" || cDte2 != "06/30"))
		{
			cResults = "a July Quarterly normally is April 1 to June 30";
		}
		else if (cMsg1 == "Q3" && (cDte1 != "07/01" || cDte2 != "09/30"))
		{
			cResults = "an October Quarterly normally is July 1 to September 30";
		}
		else if (cMsg1 == "YE" && ((cDte1 != "10/01" && cDte1 != "07/01") || cDte2 != "12/31"))
		{
			cResults = "a year-end report normally is either July 1 or October 1 to December 31";
		}
		else if (cMsg1 == "MY" && (cDte1 != "01/01" || cDte2 != "06/30"))
		{
			cResults = "a mid-year report normally is January 1 to June 30";
		}
		else if (cMsg1 == "M2" && (cDte1 != "01/01" || cDte2 != "01/31"))
		{
			cResults = "a February monthly report normally is January 1 to January 31";
		}
		else if (cMsg1 == "M3")
		{
			// For M3 the leap year is taken from the end date's year, so a February span ending on
			// the 29th is expected only in leap years.
			if (ZipCodes.Functions.XIsLeapYear(Year(oDCDate2SLE.Buffer)))
			{
				if (cDte1 != "02/01" || cDte2 != "02/29")
				{
					cResults = "a March monthly report normally is February 1 to February 29";
				}
			}
			else if (cDte1 != "02/01" || cDte2 != "02/28")
			{
				cResults = "a March monthly report normally is February 1 to February 28";
			}
		}
		else if (cMsg1 == "M4" && (cDte1 != "03/01" || cDte2 != "03/31"))
		{
			cResults = "an April monthly report normally is March 1 to March 31";
		}
		else if (cMsg1 == "M5" && (cDte1 != "04/01" || cDte2 != "04/30"))
		{
			cResults = "a May monthly report normally is April 1 to April 30";
		}
		else if (cMsg1 == "M6" && (cDte1 != "05/01" || cDte2 != "05/31"))
		{
			cResults = "a June monthly report normally is May 1 to May 31";
		}
		else if (cMsg1 == "M7" && (cDte1 != "06/01" || cDte2 != "06/30"))
		{
			cResults = "a July monthly report normally is June 1 to June 30";
		}
		else if (cMsg1 == "M8" && (cDte1 != "07/01" || cDte2 != "07/31"))
		{
			cResults = "an August monthly report normally is July 1 to July 31";
		}
		else if (cMsg1 == "M9" && (cDte1 != "08/01" || cDte2 != "08/31"))
		{
			cResults = "a September monthly report normally is August 1 to August 31";
		}
		else if (cMsg1 == "M10" && (cDte1 != "09/01" || cDte2 != "09/30"))
		{
			cResults = "an October monthly report normally is September 1 to September 30";
		}
		else if (cMsg1 == "M11" && (cDte1 != "10/01" || cDte2 != "10/31"))
		{
			cResults = "a November monthly report normally is October 1 to October 31";
		}
		else if (cMsg1 == "M12" && (cDte1 != "11/01" || cDte2 != "11/30"))
		{
			cResults = "a December monthly report normally is November 1 to November 30";
		}
		else if (cMsg1 == "MYE" && (cDte1 != "12/01" || cDte2 != "12/31"))
		{
			cResults = "a January monthly report normally is December 1 to December 31";
		}
		// An unusual span is not an error: one prompt joins cReportDates and the expected span,
		// and answering no returns false with focus on the start date.
		if (!Empty(cResults) && !ZipCodes.Functions.YesNoBox(cReportDates + cResults + ".  ARE YOU SURE you want to keep " + cDte1 + " to " + cDte2 + "?"))
		{
			oDCDate1SLE.SetFocus();
			return false;
		}
		return true;
	}
}
