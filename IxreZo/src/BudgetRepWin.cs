/*
 * A report window that gathers a date range, an optional period or year and a zero-item flag,
 * checks them, opens three data files and hands everything to a BudgetRepPrint object that runs
 * the budget report. PostInit sets default dates and creates the account parameters. Their
 * BudgetPeriod value decides whether the period field, the year field or neither is shown, and
 * which span limit applies. PrintDisplay calls XValidFields and then Openfiles, locks the inputs
 * while the print object runs, and unlocks them afterward. The period and year inputs exclude each
 * other, and XWindowAxit closes the files.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static FP2DFM.Functions;
using solreTor.bBrowser;
using solreTor.bServer;

public partial class BudgetRepWin : XDataWindow {
	protected XDateSLE oDCDate1SLE;

	protected XDateSLE oDCDate2SLE;

	// year
	protected XPGYRSLE periodEdit;

	protected XDescControl periodDescEdit;

	protected XTextSLE oDCYearSLE;

	protected CheckBox oDCZeroItemCBX;

	protected FixedText oDCPeriodFx;

	protected FixedText oDCFromFx;

	protected XFixedText toLabel;

	protected FixedText oDCYearFx;

	protected GroupBox oDCRptDateGB;

	protected XFixedText oDCRecordsFx;

	protected XFixedText oDCTotalFx;

	protected XFixedText oDCFxRecords;

	protected XFixedText oDCFxTotal;

	protected XFixedText helpLabel;

	protected XProgressBar oDCPrintBar;

	protected XPushButton oCCPBDisplay;

	protected XPushButton oCCPBCancelAbort;

	protected XPushButton oCCPBBrowse;

	protected FixedText orLabel;

	/// <summary>
	/// Opened by Openfiles, passed to the print object by PrintDisplay, and closed again by
	/// Openfiles on the next run or by XWindowAxit.
	/// </summary>
	private XUseFile oIvEopnKsh, oIvGlaKsh, oIvComKsh;

	/// <summary>
	/// Set by XValidFields only when the year field holds a year within 20 years of today, then
	/// passed to the print object.
	/// </summary>
	private bool lByYear;

	/// <summary>
	/// Created in PostInit, so PostInit must run before XPreShow, EnableDisableControls,
	/// XValidFields or PrintDisplay read BudgetPeriod.
	/// </summary>
	private XAccountParams oParams;

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] x) {
		__Usual oEditFocusChangeEvent = (x != null && x.Length > 0) ? x[0] : __Usual._NIL;
		VO.Control oControl = (VO.Control) __Usual.ToObject(__Usual.ToObject(oEditFocusChangeEvent) != null ? IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control") : default(__Usual));
		base.EditFocusChange(oEditFocusChangeEvent);
		// Acts only when focus leaves a field, so the other field is updated after the user has
		// finished typing.
		if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus")) {
			// Text in the period field clears and disables the year field, and clearing the period
			// re-enables it; the year branch below mirrors this.
			if ((__Symbol)oControl.NameSym == FormFieldSymbols._pgyrsle || (__Symbol)oControl.NameSym == FormFieldSymbols._pgyrdsle) {
				if (!Empty(periodEdit.TextValue)) {
					oDCYearSLE.Buffer = Space(0);
					oDCYearSLE.Disable();
				} else {
					oDCYearSLE.Enable();
				}
			} else if ((__Symbol)oControl.NameSym == FormFieldSymbols._yearsle) {
				if (!Empty(oDCYearSLE.Buffer)) {
					periodEdit.Buffer = Space(0);
					periodEdit.Disable();
					periodDescEdit.Disable();
				} else {
					periodEdit.Enable();
					periodDescEdit.Enable();
				}
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x) {
		__Usual nParact = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		// A value of 1 restores the input state; PrintDisplay passes 0 to lock the inputs and show
		// the record and total counters during a run.
		if (nParact == 1) {
			helpLabel.Buffer = Space(0);
			// Only the input that PostInit left visible for this BudgetPeriod is re-enabled; with
			// any other setting both stay disabled.
			if (__Usual.__InexactEquals(oParams.BudgetPeriod, "P")) {
				periodEdit.Enable();
				periodDescEdit.Enable();
			}
			if (__Usual.__InexactEquals(oParams.BudgetPeriod, "A")) {
				oDCYearSLE.Enable();
			}
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCZeroItemCBX.Enable();
			oDCRecordsFx.Hide();
			oDCFxRecords.Hide();
			oDCTotalFx.Hide();
			oDCFxTotal.Hide();
			oDCPrintBar.Hide();
		} else {
			periodEdit.Disable();
			periodDescEdit.Disable();
			oDCYearSLE.Disable();
			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCZeroItemCBX.Disable();
			oDCRecordsFx.Show();
			oDCFxRecords.Show();
			oDCTotalFx.Show();
			oDCFxTotal.Show();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Openfiles(params __Usual[] x) {
		// Handles from an earlier run are closed first so a repeated report does not leave files
		// open.
		oIvComKsh?.Close();
		oIvGlaKsh?.Close();
		oIvEopnKsh?.Close();
		oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
		// The first file that fails to open returns false at once, and files opened before it stay
		// open until the next call or XWindowAxit.
		if (!oIvComKsh.Used) {
			return false;
		}
		oIvGlaKsh = new XUseFile("GLA", "GLA", true, false, 7);
		if (!oIvGlaKsh.Used) {
			return false;
		}
		oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
		if (!oIvEopnKsh.Used) {
			return false;
		}

		return true;

	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x) {
		__Usual oWindow = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Usual iCtlID = (x != null && x.Length >= 2) ? x[1] : __Usual._NIL;
		__Usual uExtra = (x != null && x.Length >= 3) ? x[2] : __Usual._NIL;
		string cMyText = "";
		periodEdit.DescControl = periodDescEdit;
		lByYear = false;
		// The default span runs from January 1 of this year to the last day of last month. For
		// example, in March the text "03/01/" plus the year becomes a date, and subtracting one
		// day gives the last day of February.
		oDCDate1SLE.Buffer = CToD("01/01/" + Str2(Year(Today()), 4));
		// In January, last month falls in the previous year, so the end date is today instead.
		if (Month(Today()) == 1) {
			oDCDate2SLE.Buffer = Today();
		} else {
			cMyText = DToS(Today());
			oDCDate2SLE.Buffer = CToD(SubStr3(cMyText, 5, 2) + "/01/" + SubStr3(cMyText, 1, 4)) - 1;
		}
		periodEdit.Buffer = Space(0);
		oDCYearSLE.Buffer = Space(0);
		oParams = new XAccountParams();
		// "A" shows only the year input, "P" shows only the period input, and any other value
		// hides both.
		if (__Usual.__InexactEquals(oParams.BudgetPeriod, "A")) {
			oDCPeriodFx.Hide();
			orLabel.Hide();
			periodEdit.Hide();
			periodDescEdit.Hide();
		} else {
			if (__Usual.__InexactEquals(oParams.BudgetPeriod, "P")) {
				orLabel.Hide();
				oDCYearFx.Hide();
				oDCYearSLE.Hide();
			} else {
				oDCPeriodFx.Hide();
				orLabel.Hide();
				oDCYearFx.Hide();
				periodEdit.Hide();
				periodDescEdit.Hide();
				oDCYearSLE.Hide();
			}
		}

		return __Usual._NIL;

	}

	[ClipperCallingConvention(new string[] { "lBrowser" })]
	public override __Usual PrintDisplay(params __Usual[] x) {
		__Usual lBrowser = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		// "M" prints with orientation 2; every other setting uses 1.
		if (__Usual.__InexactEquals(oParams.BudgetPeriod, "M")) {
			nPrintOrientation = 2;
		} else {
			nPrintOrientation = 1;
		}
		// lStartPrn blocks a second run while one is in progress; it is set just before the print
		// object is built and cleared after it is destroyed.
		if (lStartPrn) {
			return false;
		}
		if (!(bool)XValidFields()) {
			return false;
		}
		if (!(bool)Openfiles()) {
			MsgBox("The system could not open the necessary files.  This could be because someone else is in your system and has locked the files for exclusive use.  Please exit the program and close any other copies of the program that might be open.  If this doesn't work and you're on a network, check all workstations and then reboot the server.", "File Problem");
			return false;
		}
		lStartPrn = true;
		// Inputs stay locked until they are restored below, whether or not the print object turned
		// out to be valid.
		EnableDisableControls(0);
		nReportNo = 205;
		oPrintWindow = new BudgetRepPrint(this, "Budget Report", sOutDevice, nReportNo, nPrintOrientation, lBrowser);
		if ((bool)Send(oPrintWindow, "IsValid")) {
			// The print object gets the values first, then the open files, then starts printing
			// and is destroyed.
			Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer, oDCDate2SLE.Buffer, periodEdit.Buffer, oDCYearSLE.Buffer, lByYear,
					oDCZeroItemCBX.Checked,
					__Usual.FromObject(oParams),
					oDCPrintBar,
					helpLabel,
					oDCFxRecords,
					oDCFxTotal);
			Send(oPrintWindow, "InitFiles", oIvGlaKsh,
					oIvComKsh,
					oIvEopnKsh);
			Send(oPrintWindow, "StartPrinting", true);
			Send(oPrintWindow, "Destroy");
		} else {
			XNotValidPrinterObject((string)Caption);
		}
		lStartPrn = false;
		EnableDisableControls(1);

		return true;

	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x) {
		// Instr checks whether BudgetPeriod occurs within "N ", so a value of N or a blank stops
		// the window from being prepared.
		if (Instr((string)oParams.BudgetPeriod, "N ")) {
			MsgBox("Your system isn't set up for budgeting.  The enable this report by establishing budget periods, go to Setup->Committee->Accounting.", "Setup Conflict");
			return false;
		}
		this.EnableDisableControls(1);

		return true;

	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] x) {
		// With neither a period nor a year given, the current year is filled in so the year path
		// below applies.
		if (Empty(periodEdit.TextValue) && Empty(oDCYearSLE.Buffer)) {
			oDCYearSLE.Buffer = Str2(Year(Today()), 4);
		}
		lByYear = false;
		// The year is accepted only within 20 years either side of the current year; text outside
		// that range leaves lByYear false and the dates untouched.
		if (Val((string)oDCYearSLE.Buffer) >= Year(Today()) - 20u && Val((string)oDCYearSLE.Buffer) <= Year(Today()) + 20u) {
			lByYear = true;
			// Only dates outside the chosen year are reset to its first or last day, so a span
			// inside that year is kept as entered.
			if (Year((__Date)oDCDate1SLE.Buffer) != Val((string)oDCYearSLE.Buffer)) {
				oDCDate1SLE.Buffer = CToD("01/01/" + (string)oDCYearSLE.Buffer);
			}
			if (Year((__Date)oDCDate2SLE.Buffer) != Val((string)oDCYearSLE.Buffer)) {
				oDCDate2SLE.Buffer = CToD("12/31/" + (string)oDCYearSLE.Buffer);
			}
		}
		if (oDCDate2SLE.Buffer < oDCDate1SLE.Buffer) {
			MsgBox("Please fill in the correct span of dates.", "ERROR: Invalid Date Range");
			oDCDate1SLE.SetFocus();
			return false;
		}

		if (Empty(oDCDate1SLE.Buffer) || Empty(oDCDate2SLE.Buffer)) {
			MsgBox("You need both a starting date and an ending date.", "ERROR: Missing Date");
			oDCDate1SLE.SetFocus();
			return false;
		}

		// Monthly budgets allow at most 12 months as counted by XMonths, and quarterly budgets at
		// most 4 quarters as counted by XQuarters.
		if (__Usual.__InexactEquals(oParams.BudgetPeriod, "M")) {
			if (XMonths((__Date)oDCDate1SLE.Buffer, (__Date)oDCDate2SLE.Buffer) > 12) {
				MsgBox("This report works only for a max of 12 months.", "ERROR: Date Span Too Long");
				oDCDate1SLE.SetFocus();
				return false;
			}
		}

		if (__Usual.__InexactEquals(oParams.BudgetPeriod, "Q")) {
			if (XQuarters((__Date)oDCDate1SLE.Buffer, (__Date)oDCDate2SLE.Buffer) > 4) {
				MsgBox("This report works only for a max of 4 quarters.", "ERROR: Date Span Too Long");
				oDCDate1SLE.SetFocus();
				return false;
			}
		}

		return true;

	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x) {
		// Each handle is closed only if Openfiles got far enough to create it.
		if (oIvEopnKsh != null) {
			oIvEopnKsh.Close();
		}
		if (oIvGlaKsh != null) {
			oIvGlaKsh.Close();
		}
		if (oIvComKsh != null) {
			oIvComKsh.Close();
		}

		return __Usual._NIL;

	}
}
