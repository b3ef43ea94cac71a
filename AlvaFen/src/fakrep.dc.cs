/*
 * Drives a report dialog whose date, election, amount and report-type inputs feed an AKRepPrint
 * object. XPreShow picks default radio choices and puts the dialog in edit mode, and PostInit
 * routes the help target of the entry fields to one shared help text. PrintDisplay opens files,
 * switches the controls to running mode through EnableDisableControls, and hands the files,
 * controls and entered amounts to the print object. It then runs and destroys that object and
 * restores edit mode, with lStartPrn blocking a second run while one is in progress.
 */
using System;
using XSharp;

#pragma warning disable CS0219
public partial class AKRepWindow : StateRepWindow
	{
	protected XDateSLE			oDCDate1SLE;
	protected XDateSLE			oDCDate2SLE;
	protected XDateSLE			oDCElDateSLE;

	/// <summary>
	/// Only the on-hand field's buffer goes to InitCounters; the last income and expenditure fields
	/// are passed as controls.
	/// </summary>
	protected XNumberSLE			oDCOnHandSLE;
	protected XNumberSLE			oDCLastIncomeSLE;
	protected XNumberSLE			oDCLastExpendSLE;

	protected VO.RadioButtonGroup			oDCElectionRBG;
	protected VO.FixedText			oDCElDateFx;
	protected VO.RadioButton			oCCMunicipalRB;
	protected VO.RadioButton			oCCPrimaryRB;
	protected VO.RadioButton			oCCGeneralRB;
	protected VO.RadioButton			oCCOtherRB;
	protected VO.RadioButtonGroup			oDCReportRBG;
	protected VO.RadioButton			oCCYearStartRB;
	protected VO.RadioButton			oCCDay30RB;
	protected VO.RadioButton			oCCDay7RB;
	protected VO.RadioButton			oCCDay105RB;
	protected VO.RadioButton			oCCYearEndRB;
	protected XPushButton			oCCPBDisplay;
	protected XPushButton			oCCPBCancelAbort;
	protected XProgressBar			oDCPrintBar;
	protected XFixedText			oDCFxHelp;
	protected VO.FixedText			oDCToFx;
	/// <summary>
	/// EnableDisableControls shows these totals labels only in running mode and hides them in edit
	/// mode.
	/// </summary>
	protected XFixedText			oDCTotalFx;
	protected XFixedText			oDCFxCTotal;
	protected XFixedText			oDCFxDTotal;
	protected XFixedText			oDCOnHandFx;
	protected XFixedText			oDCIncomeFx;
	protected XFixedText			oDCExpendituresFx;
	protected VO.GroupBox			oDCPeriodGB;
	protected XFixedText			oDCFxDCampTotal;
	protected XFixedText			oDCFxCCampTotal;
	protected XFixedText			oDCLastTotalFx;
	protected XFixedText			oDCCampTotalFx;

	protected XFixedText			oDCFxBalance;
	protected XFixedText			oDCBalanceFx;

/// <summary>
/// Each property returns the control itself wrapped as a usual, not the text entered in it.
/// </summary>
public virtual __Usual Date1SLE
{
get
	{
	return oDCDate1SLE;
	}
}

public virtual __Usual Date2SLE
{
get
	{
	return oDCDate2SLE;
	}
}

public virtual __Usual ElDateSLE
{
get
	{
	return oDCElDateSLE;
	}
}

public virtual __Usual ElectionRBG
{
get
	{
	return oDCElectionRBG;
	}
}

public virtual __Usual ReportRBG
{
get
	{
	return oDCReportRBG;
	}
}

[XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
public virtual __Usual EnableDisableControls(params __Usual[] nParact )
	{
	__Usual nVAct = (nParact != null && nParact.Length >= 1) ? nParact[0] : __Usual._NIL;
	// Zero locks the period, election and report inputs and shows the totals and progress bar; any
	// other value, such as the 1 passed by XPreShow and after printing, reverses each of these
	// steps.
	if (nVAct == 0)
		{
		oDCDate1SLE.Disable();
		oDCDate2SLE.Disable();
		oDCElDateSLE.Disable();
		oDCElDateFx.Disable();
		oDCElectionRBG.Disable();
		oDCReportRBG.Disable();
		oDCToFx.Disable();
		oDCPeriodGB.Disable();
		oDCTotalFx.Show();
		oDCFxCTotal.Show();
		oDCFxDTotal.Show();
		oDCFxDCampTotal.Show();
		oDCFxCCampTotal.Show();
		oDCCampTotalFx.Show();
		oDCFxBalance.Show();
		oCCPBDisplay.Disable();
		oDCPrintBar.Show();
		}
	else
		{
		oDCDate1SLE.Enable();
		oDCDate2SLE.Enable();
		oDCElDateSLE.Enable();
		oDCElDateFx.Enable();
		oDCElectionRBG.Enable();
		oDCReportRBG.Enable();
		oDCToFx.Enable();
		oDCPeriodGB.Enable();
		oDCTotalFx.Hide();
		oDCFxCTotal.Hide();
		oDCFxDTotal.Hide();
		oDCFxDCampTotal.Hide();
		oDCFxCCampTotal.Hide();
		oDCCampTotalFx.Hide();
		oDCFxBalance.Hide();
		oCCPBDisplay.Enable();
		oDCPrintBar.Hide();
		}
	return __Usual._NIL;
	}

[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
public override __Usual PostInit(params __Usual[] args)
	{
	int argCount = args != null ? args.Length : 0;
	__Usual oWindow = argCount >= 1 ? args[0] : __Usual._NIL;
	__Usual iCtlID = argCount >= 2 ? args[1] : __Usual._NIL;
	__Usual uExtra = argCount >= 3 ? args[2] : __Usual._NIL;
	// The base initialisation runs first, before the controls are linked to the help text.
	base.PostInit(oWindow, iCtlID, uExtra);
	
	// The election date field is not linked here, so only the two dates and three amounts report
	// to oDCFxHelp.
	oDCDate1SLE.ParentFx = oDCFxHelp;
	oDCDate2SLE.ParentFx = oDCFxHelp;
	oDCOnHandSLE.ParentFx = oDCFxHelp;
	oDCLastIncomeSLE.ParentFx = oDCFxHelp;
	oDCLastExpendSLE.ParentFx = oDCFxHelp;
	return __Usual._NIL;
	}

[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public override __Usual PrintDisplay(params __Usual[] args)
	{
	// A call that arrives while lStartPrn is set starts nothing and returns false.
	if (!lStartPrn)
		{
		// If the files cannot be opened the window is closed and no report is generated.
		if ((bool)!this.OpenFiles(2))
			{
			CloseWindow();
			return false;
			}
		lStartPrn = true;
		oDCFxHelp.Buffer = "Generating Report";
		this.EnableDisableControls(0);
		oCCPBDisplay.Disable();
		// The help text is cleared once the controls have been switched to running mode.
		oDCFxHelp.Buffer = XSharp.Core.Functions.Space(0);
		nReportNo = 321;
		oPrintWindow = new AKRepPrint(this, "Alaska Disclosure Report", sOutDevice, nReportNo);
		if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
			{
			// The print object is reached by method name, in a fixed order: InitValues,
			// InitCounters, StartPrinting, then Destroy.
			XSharp.RT.Functions.Send(oPrintWindow, "InitValues", oIvMaster, oIvMastr2, MasterSupFile, ElleliaFile, oIvRopnKsh, ExpenseFile,
				oIvLogHis, ComFile, oDCPrintBar, oDCFxHelp);
			XSharp.RT.Functions.Send(oPrintWindow, "InitCounters", oDCOnHandSLE.Buffer, oDCLastIncomeSLE, oDCLastExpendSLE,
				oDCFxCTotal, oDCFxDTotal, oDCFxDCampTotal, oDCFxCCampTotal, oDCFxBalance);
			XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
			XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
			}
		else
			{
			ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
			}
		// The flag and controls are reset whether or not the printer object was valid.
		lStartPrn = false;
		this.EnableDisableControls(1);
		return true;
		}
	return false;
	}

[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public override __Usual XPreShow(params __Usual[] args)
	{
	// "M" and "YS" are the default election and report selections shown on opening.
	oDCElectionRBG.Value = "M";
	oDCReportRBG.Value = "YS";
	this.EnableDisableControls(1);
	return true;
	}
	}
