/*
 * Lets the user set up and run a report through a window that keeps its settings between sessions.
 * XPreShow opens the note file and loads the saved settings, or defaults if none are found.
 * ButtonClick and EditFocusChange turn the month and election fields on or off to match the chosen
 * report type. PrintDisplay saves the settings, locks the form and passes the open files and the
 * form values to a TxRepPrint object. SaveEdits and XPreShow share one fixed-width record layout,
 * so a change to a field width must be made in both.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class TxRepWindow : StateRepWindow
{
	protected GroupBox oDCDateGB;
	/// <summary>
	/// Shared status and help text line. PostInit attaches it to the edit controls, and
	/// PrintDisplay passes it to the print object along with the progress bar.
	/// </summary>
	protected XHelpText oDCFxHelp;
	protected PushButton oCCPBDisplay;
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	protected XFixedText oDCFromFx;
	protected XFixedText oDCToFx;
	protected XFixedText oDCRptNumFx;
	protected XNumberSLE oDCRptNumSLE;
	protected XCheckBox oDCCOACBX;
	protected XComboBox oDCFilingGroupCMB;
	protected GroupBox oDCFilingGroupGB;
	protected XComboBox oDCFormTypeCMB;
	protected GroupBox oDCFormTypeGB;
	/// <summary>
	/// Its value picks the report type. ButtonClick compares it with "MON" and with the list
	/// "E50/E30/E8" to decide which of the month and election fields are active.
	/// </summary>
	protected RadioButtonGroup oDCRptTypeRBG;
	protected RadioButton oCCMonthlyRB;
	protected RadioButton oCCJan15RB;
	protected RadioButton oCCJuly15RB;
	protected RadioButton oCCTreasApptRB;
	protected RadioButton oCCTreasTermRB;
	protected RadioButton oCCExceed500RB;
	protected RadioButton oCCFinalRB;
	protected RadioButton oCCRunoffRB;
	protected XFixedText oDCPreElectFx;
	protected RadioButton oCCDay50RB;
	protected RadioButton oCCDay30RB;
	protected RadioButton oCCDay8RB;
	protected XMonthSLE oDCMonthSLE;
	protected XFixedText oDCElTypeFx;
	protected XFixedText oDCElDateFx;
	protected XDateSLE oDCElDateSLE;
	protected XElecTypeSLE oDCElTypeSLE;
	protected XTextSLE oDCElDescSLE;
	protected XOfficeSLE oDCOfficeSLE;
	protected XNumberSLE oDCDistrictSLE;
	protected XFixedText oDCElDescFx;
	protected FixedText oDCDistrictFx;
	protected GroupBox oDCOfficeGB;
	/// <summary>
	/// Hidden while the form is editable and shown while a report runs. EnableDisableControls
	/// switches it, and PrintDisplay hands it to the print object.
	/// </summary>
	protected XProgressBar oDCPrintBar;
	protected PushButton oCCPBCancelAbort;
	protected XFixedText oDCOutputFx;
	protected XFixedText oDCFxOutput;

	public virtual __Usual COACBX
	{
		get { return FIELDGET((__Usual)FormSymbols._coacbx); }
		set { FIELDPUT((__Usual)FormSymbols._coacbx, value); }
	}

	public virtual __Usual Date1SLE
	{
		// Unlike most properties here, this getter returns the control itself rather than a
		// FIELDGET value. The setter still goes through FIELDPUT.
		get { return oDCDate1SLE; }
		set { FIELDPUT((__Usual)FormSymbols._date1sle, value); }
	}

	public virtual __Usual Date2SLE
	{
		get { return oDCDate2SLE; }
		set { FIELDPUT((__Usual)FormSymbols._date2sle, value); }
	}

	public virtual __Usual DistrictSLE
	{
		get { return FIELDGET((__Usual)FormSymbols._districtsle); }
		set { FIELDPUT((__Usual)FormSymbols._districtsle, value); }
	}

	public virtual __Usual ElDateSLE
	{
		get { return FIELDGET((__Usual)FormSymbols._eldatesle); }
		set { FIELDPUT((__Usual)FormSymbols._eldatesle, value); }
	}

	public virtual __Usual ElDescSLE
	{
		get { return FIELDGET((__Usual)FormSymbols._eldescsle); }
		set { FIELDPUT((__Usual)FormSymbols._eldescsle, value); }
	}

	public virtual __Usual ElTypeSLE
	{
		get { return FIELDGET((__Usual)FormSymbols._eltypesle); }
		set { FIELDPUT((__Usual)FormSymbols._eltypesle, value); }
	}

	public virtual __Usual FilingGroupCMB
	{
		get { return FIELDGET((__Usual)FormSymbols._filinggroupcmb); }
		set { FIELDPUT((__Usual)FormSymbols._filinggroupcmb, value); }
	}

	public virtual __Usual FormTypeCMB
	{
		get { return FIELDGET((__Usual)FormSymbols._formtypecmb); }
		set { FIELDPUT((__Usual)FormSymbols._formtypecmb, value); }
	}

	public virtual __Usual FxOutput
	{
		get
		{
			// Read-only property that returns the control object; there is no setter.
			return oDCFxOutput;
		}
	}

	public virtual __Usual MonthSLE
	{
		get { return FIELDGET((__Usual)FormSymbols._monthsle); }
		set { FIELDPUT((__Usual)FormSymbols._monthsle, value); }
	}

	public virtual __Usual OfficeSLE
	{
		get { return FIELDGET((__Usual)FormSymbols._officesle); }
		set { FIELDPUT((__Usual)FormSymbols._officesle, value); }
	}

	public virtual __Usual OutputFx
	{
		get
		{
			return oDCOutputFx;
		}
	}

	public virtual __Usual RptNumSLE
	{
		get { return FIELDGET((__Usual)FormSymbols._rptnumsle); }
		set { FIELDPUT((__Usual)FormSymbols._rptnumsle, value); }
	}

	public virtual __Usual RptTypeRBG
	{
		get { return FIELDGET((__Usual)FormSymbols._rpttyperbg); }
		set { FIELDPUT((__Usual)FormSymbols._rpttyperbg, value); }
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] uSent)
	{
		// Only a report-type radio button reaches the field logic below. For any other button, or
		// when SkipEdit is set, the base handler is the only work done.
		__Usual oControlEvent = (uSent != null && uSent.Length >= 1) ? uSent[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oControlEvent);
		Control oControl = oEvent == null ? null : (Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control"));
		base.ButtonClick(oControlEvent);
		if (!(bool)SkipEdit)
		{
			if ((__Symbol)oControl.NameSym == FormSymbols._monthlyrb ||
				(__Symbol)oControl.NameSym == FormSymbols._jan15rb ||
				(__Symbol)oControl.NameSym == FormSymbols._july15rb ||
				(__Symbol)oControl.NameSym == FormSymbols._day50rb ||
				(__Symbol)oControl.NameSym == FormSymbols._day30rb ||
				(__Symbol)oControl.NameSym == FormSymbols._day8rb ||
				(__Symbol)oControl.NameSym == FormSymbols._treasapptrb ||
				(__Symbol)oControl.NameSym == FormSymbols._treastermrb ||
				(__Symbol)oControl.NameSym == FormSymbols._exceed500rb ||
				(__Symbol)oControl.NameSym == FormSymbols._runoffrb ||
				(__Symbol)oControl.NameSym == FormSymbols._finalrb)
			{
				// With a non-monthly type the month field is blanked before it is disabled, so
				// SaveEdits writes three spaces in its slot. With "MON" an empty month is filled
				// from Date2: a date in March gives CMonth "March", which is cut to "Mar" and
				// upper-cased to "MAR".
				if (!__Usual.__InexactEquals(oDCRptTypeRBG.Value, "MON"))
				{
					oDCMonthSLE.Buffer = Core.Space(0);
					oDCMonthSLE.Disable();
				}
				else
				{
					oDCMonthSLE.Enable();
					if (RT.Empty(oDCMonthSLE.CurrentText))
					{
						oDCMonthSLE.Value = Core.Upper(Core.SubStr3(RT.CMonth((__Date)oDCDate2SLE.Buffer), 1, 3));
					}
				}
				// Instr is true when the report-type value occurs inside the list string. A
				// matching type enables the election date, type and description with their labels.
				// Any other type clears those fields to an empty date and empty strings, then
				// disables them.
				if (!Core.Instr((string)oDCRptTypeRBG.Value, "E50/E30/E8"))
				{
					oDCElDateSLE.Buffer = RT.CToD(Core.Space(0));
					oDCElTypeSLE.Buffer = Core.Space(0);
					oDCElDescSLE.Buffer = Core.Space(0);
					oDCElDateSLE.Disable();
					oDCElDateFx.Disable();
					oDCElTypeFx.Disable();
					oDCElTypeSLE.Disable();
					oDCElDescSLE.Disable();
					oDCElDescFx.Disable();
				}
				else
				{
					oDCElDateSLE.Enable();
					oDCElDateFx.Enable();
					oDCElTypeFx.Enable();
					oDCElTypeSLE.Enable();
					oDCElDescSLE.Enable();
					oDCElDescFx.Enable();
				}
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] uSent)
	{
		__Usual oEditFocusChangeEvent = (uSent != null && uSent.Length >= 1) ? uSent[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
		Control oControl = oEvent == null ? null : (Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control"));
		base.EditFocusChange(oEditFocusChangeEvent);
		if (!lSkipEdit)
		{
			// Acts only when focus leaves a control; gaining focus is ignored.
			if (!(bool)RT.IVarGet(oEvent, "GotFocus"))
			{
				if ((__Symbol)oControl.NameSym == FormSymbols._date2sle)  // Date2SLE
				{
					if (!RT.Empty(oDCDate2SLE.Buffer))
					{
						// When Date2 is left non-empty under a monthly report, the month is
						// recomputed from it even if the user typed one. This keeps the month in
						// step with the end date.
						if (__Usual.__InexactEquals(oDCRptTypeRBG.Value, "MON"))
						{
							oDCMonthSLE.Value = Core.Upper(Core.SubStr3(RT.CMonth((__Date)oDCDate2SLE.Buffer), 1, 3));
						}
					}
				}
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] uSent)
	{
		__Usual nParAct = (uSent != null && uSent.Length >= 1) ? uSent[0] : __Usual._NIL;
		// A value of 0 disables every input, shows the progress bar and disables Display. Any
		// other value, 1 in PrintDisplay, reverses each of those steps. Enabling turns the month
		// and election fields back on whatever the report type is.
		if (__Usual.__InexactEquals(nParAct, (__Usual)0))
		{
			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCDateGB.Disable();
			oDCFilingGroupGB.Disable();
			oDCFromFx.Disable();
			oDCToFx.Disable();
			oDCRptNumSLE.Disable();
			oDCRptNumFx.Disable();
			oDCCOACBX.Disable();
			oDCFilingGroupCMB.Disable();
			oDCFormTypeCMB.Disable();
			oDCFormTypeGB.Disable();
			oDCRptTypeRBG.Disable();
			oDCMonthSLE.Disable();
			oDCPreElectFx.Disable();
			oDCElDateSLE.Disable();
			oDCElDateFx.Disable();
			oDCElTypeFx.Disable();
			oDCElTypeSLE.Disable();
			oDCElDescSLE.Disable();
			oDCElDescFx.Disable();
			oDCOfficeSLE.Disable();
			oDCDistrictSLE.Disable();
			oDCDistrictFx.Disable();
			oDCOfficeGB.Disable();
			oDCPrintBar.Show();
			oCCPBDisplay.Disable();
		}
		else // Enable Other Controls
		{
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCDateGB.Enable();
			oDCFilingGroupGB.Enable();
			oDCFromFx.Enable();
			oDCToFx.Enable();
			oDCRptNumSLE.Enable();
			oDCRptNumFx.Enable();
			oDCCOACBX.Enable();
			oDCFilingGroupCMB.Enable();
			oDCFormTypeCMB.Enable();
			oDCFormTypeGB.Enable();
			oDCRptTypeRBG.Enable();
			oDCMonthSLE.Enable();
			oDCPreElectFx.Enable();
			oDCElDateSLE.Enable();
			oDCElDateFx.Enable();
			oDCElTypeFx.Enable();
			oDCElTypeSLE.Enable();
			oDCElDescSLE.Enable();
			oDCElDescFx.Enable();
			oDCOfficeSLE.Enable();
			oDCDistrictSLE.Enable();
			oDCDistrictFx.Enable();
			oDCOfficeGB.Enable();
			oDCPrintBar.Hide();
			oCCPBDisplay.Enable();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FillElectTypes(params __Usual[] uSent)
	{
		__Array aEls;

		// Returns {label, code} pairs; the one-letter codes fit the single character that
		// SaveEdits stores for the election type.
		aEls = new __Array(new __Usual[] {
					new __Array(new __Usual[] {"Primary","P"}),
					new __Array(new __Usual[] {"General","G"}),
					new __Array(new __Usual[] {"Runoff","R"}),
					new __Array(new __Usual[] {"Special","S"}),
					new __Array(new __Usual[] {"Other","O"})
					});
		return aEls;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FillFilingGroups(params __Usual[] uSent)
	{
		__Array aGrps;

		// Returns {label, code} pairs. No code is longer than four characters, inside the seven
		// SaveEdits reserves for the filing group.
		aGrps = new __Array(new __Usual[] {
					new __Array(new __Usual[] {"Candidate / Officeholder (non-judicial)","COH"}),
					new __Array(new __Usual[] {"Judicial Candidate / Officeholder","JCOH"}),
					new __Array(new __Usual[] {"Specific-purpose Committee","SPAC"}),
					new __Array(new __Usual[] {"Judicial Specific-purpose Committee","JSPC"}),
					new __Array(new __Usual[] {"General-purpose Committee","GPAC"}),
					new __Array(new __Usual[] {"Monthly Filing General-purpose Committee","MPAC"}),
					new __Array(new __Usual[] {"County Executive Committee","CECS"}),
					new __Array(new __Usual[] {"Monthly Filing County Executive Committee","CECM"}),
					new __Array(new __Usual[] {"Political Party Report re: Funds from Corporations" +
					"&Labor Orgs.","PTYC"}),
					new __Array(new __Usual[] {"State / County Chair","SCC"}),
					new __Array(new __Usual[] {"State / County Chair Specific-purpose Committee","SCPC"}),
					new __Array(new __Usual[] {"Legislative Caucus","LEGC"})
					});
		return aGrps;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FillFormTypes(params __Usual[] uSent)
	{
		__Array aTypes;

		// Returns {label, code} pairs. The longest code, PTYCORP, takes exactly the seven
		// characters SaveEdits reserves for the form type.
		aTypes = new __Array(new __Usual[] {
					new __Array(new __Usual[] {"Candidate/Officeholder Campaign Finance Report","COH"}),
					new __Array(new __Usual[] {"Candidate/Officeholder Special Session Report","COH-SS"}),
					new __Array(new __Usual[] {"Candidate/Officeholder Special Pre-election (Telegram) Report","COH-T"}),
					new __Array(new __Usual[] {"Candidate/Officeholder Unexpended Funds Report","COH-UC"}),
					new __Array(new __Usual[] {"Judicial Candidate/Officeholder Campaign Finance Report","JCOH"}),
					new __Array(new __Usual[] {"Specific-Purpose Committee Campaign Finance Report","SPAC"}),
					new __Array(new __Usual[] {"Specific-Purpose Committee Special Session Report","SPAC-SS"}),
					new __Array(new __Usual[] {"PAC Special Pre-election (Telegram) Report OF Contributions","SPAC-T"}),
					new __Array(new __Usual[] {"Judicial Specific-Purpose Committee Campaign Finance Report","JSPAC"}),
					new __Array(new __Usual[] {"General-Purpose Committee Campaign Finance Report","GPAC"}),
					new __Array(new __Usual[] {"PAC Special Pre-election (Telegram) Report OF Direct Expenditures","PAC-T"}),
					new __Array(new __Usual[] {"Monthly Filing Gen-Purp Committeee Campaign Finance Report","MPAC"}),
					new __Array(new __Usual[] {"County Executive Committee Campaign Finance Report","CEC"}),
					new __Array(new __Usual[] {"Monthly Filing County Exec Committee Campaign Finance Report","MCEC"}),
					new __Array(new __Usual[] {"Political Party Report OF Corporate/Labor Contributions","PTYCORP"}),
					new __Array(new __Usual[] {"State/County Chair Cand/Officeholder Campaign Finance Report","SCCOH"}),
					new __Array(new __Usual[] {"State/County Chair Specific-Purp. Com. Campaign Finance Report","SCSPAC"}),
					new __Array(new __Usual[] {"Legislative Caucus Report OF Contributions & Expenditures","LEG"})
					});
		return aTypes;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] uSent)
	{
		// Points each editable control at the shared help text so each one writes into the same
		// line.
		oDCDate1SLE.ParentFx = oDCFxHelp;
		oDCDate2SLE.ParentFx = oDCFxHelp;
		oDCRptNumSLE.ParentFx = oDCFxHelp;
		oDCFilingGroupCMB.ParentFx = oDCFxHelp;
		oDCFormTypeCMB.ParentFx = oDCFxHelp;
		oDCMonthSLE.ParentFx = oDCFxHelp;
		oDCElDateSLE.ParentFx = oDCFxHelp;
		oDCElTypeSLE.ParentFx = oDCFxHelp;
		oDCElDescSLE.ParentFx = oDCFxHelp;
		oDCOfficeSLE.ParentFx = oDCFxHelp;
		oDCDistrictSLE.ParentFx = oDCFxHelp;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] uSent)
	{
		// lStartPrn stops a second run from starting while one is under way. It is set only after
		// the checks below pass and cleared once the print object is finished.
		if (lStartPrn)  // Check if already printing or displaying
		{
			return false;
		}
		// Printing straight to the printer needs a Yes in the confirmation box; a No returns false
		// without saving or opening anything.
		if (sOutDevice == FormSymbols._print &&
				!ZipCodes.Functions.YesNoBox("You're about to PRINT this report without first " +
				"displaying it.  (It is recommended that you DISPLAY first to avoid " +
				"starting a long printout.)" +
				"\r\n" +
				"\r\n" +
				"Are you sure this is what you want to do?",
				"Print without displaying"))
		{
			return false;
		}
		// Settings are saved before the files open, so they are kept even if OpenFiles fails and
		// the window closes.
		SaveEdits();
		if (!(bool)OpenFiles(1))
		{
			CloseWindow();
			return false;
		}
		lStartPrn = true;
		oDCFxHelp.Buffer = "Generating Report";
		EnableDisableControls(0); // Disable all controls
		oCCPBDisplay.Disable();
		oDCFxHelp.Buffer = Core.Space(0);
		nReportNo = 331;
		// The report number is fixed at 331 before the print object is built, and it goes to the
		// constructor with the output device.
		oPrintWindow = new TxRepPrint(this, "Texas Report", sOutDevice, nReportNo);
		if ((bool)RT.__InternalSend(oPrintWindow, "IsValid", new __Usual[0]))
		{
			// The open files, progress bar and help line go first, then the form values in a fixed
			// order, then StartPrinting. The print object is destroyed at once, so it lasts only
			// for this run.
			RT.__InternalSend(oPrintWindow, "InitValues", new __Usual[] {
				oIvMaster,
				oIvMastr2,
				MasterSupFile,
				ElleliaFile,
				oIvRopnKsh,
				ExpenseFile,
				oIvLogHis,
				ComFile,
				oDCPrintBar,
				oDCFxHelp });
			RT.__InternalSend(oPrintWindow, "InitVars", new __Usual[] {
				oDCRptNumSLE.Buffer,
				oDCCOACBX.Checked,
				oDCFilingGroupCMB.Value,
				oDCFormTypeCMB.Value,
				oDCRptTypeRBG.Value,
				oDCMonthSLE.Value,
				oDCElDateSLE.Buffer,
				oDCElTypeSLE.Value,
				oDCElDescSLE.Buffer,
				oDCOfficeSLE.Value,
				oDCDistrictSLE.Buffer });
			RT.__InternalSend(oPrintWindow, "StartPrinting", new __Usual[] { true });
			RT.__InternalSend(oPrintWindow, "Destroy", new __Usual[0]);
		}
		else
		{
			// If the print object is not valid, only a message is shown. The code still falls
			// through to clear lStartPrn and re-enable the form.
			ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
		}
		lStartPrn = false;
		EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] uSent)
	{
		string cId;
		string cData;

		// Builds a key from the branch number. Branch 7 gives Str2 "  7", LTrim "7", PadL "__7",
		// so cId is "TEX___7".
		cId = "TEX_" + RT.PadL(Core.LTrim(RT.Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)), 3, "_");
		// Create the string
		cData = RT.DToS((__Date)oDCDate1SLE.Buffer) + RT.DToS((__Date)oDCDate2SLE.Buffer);
		cData += RT.Str2((__Float)oDCRptNumSLE.Buffer, 3);
		// The COA flag is stored as "X" when checked and a space otherwise, so its slot stays one
		// character wide.
		cData += (bool)oDCCOACBX.Checked ? "X" : Core.Space(1);
		cData += RT.PadR(oDCFilingGroupCMB.Value, 7, " ");
		cData += RT.PadR(oDCFormTypeCMB.Value, 7, " ");
		cData += RT.PadR(oDCRptTypeRBG.Value, 5, " ");
		cData += RT.PadR(oDCMonthSLE.Value, 3, " ");
		cData += RT.DToS((__Date)oDCElDateSLE.Buffer);
		cData += RT.PadR(oDCElTypeSLE.Value, 1, " ");
		cData += RT.PadR(oDCElDescSLE.Buffer, 50, " ");
		cData += RT.PadR(oDCOfficeSLE.Value, 3, " ");
		cData += RT.Str2((__Float)oDCDistrictSLE.Buffer, 3);
		// Trim drops trailing blanks before the save. XPreShow pads the record back to 107
		// characters, so empty trailing fields still read as blanks.
		ZipCodes.Functions.XSaveNote("F", cId, Core.Trim(cData), oIvNoteKsh);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] uSent)
	{
		string cData;
		string cId;

		// Without an open note file the window has no saved settings. Returning false here happens
		// before any control is filled.
		oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
		if (!oIvNoteKsh.Used)
		{
			return false;
		}
		oIvNoteKsh.SetOrder("FILE");
		cId = "FTEX_" + RT.PadL(Core.LTrim(RT.Str2((__Float)ZipCodes.Functions.GLOnBRANCHNO, 3)), 3, "_");
		if ((bool)oIvNoteKsh.Seek(cId, false, false))
		{
			// The record is padded to 107 characters so that each SubStr3 below reads inside the
			// string even when trailing fields were trimmed on save.
			cData = RT.PadR(Core.RTrim((string)oIvNoteKsh.FIELDGET((__Usual)FormSymbols._npad)), 107, " ");
			oDCDate1SLE.Buffer = RT.SToD(Core.SubStr3(cData, 1, 8));
			oDCDate2SLE.Buffer = RT.SToD(Core.SubStr3(cData, 9, 8));
			oDCRptNumSLE.Buffer = RT.Val(Core.SubStr3(cData, 17, 3));
			oDCCOACBX.Checked = (Core.SubStr3(cData, 20, 1) == "X");
			oDCFilingGroupCMB.Value = Core.SubStr3(cData, 21, 7);
			oDCFormTypeCMB.Value = Core.SubStr3(cData, 28, 7);
			oDCRptTypeRBG.Value = Core.SubStr3(cData, 35, 5);
			oDCMonthSLE.Value = Core.SubStr3(cData, 40, 3);
			oDCElDateSLE.Buffer = RT.SToD(Core.SubStr3(cData, 43, 8));
			oDCElTypeSLE.Value = Core.SubStr3(cData, 51, 1);
			// The description is trimmed on load, since SaveEdits pads it to 50 characters.
			oDCElDescSLE.Buffer = Core.AllTrim(Core.SubStr3(cData, 52, 50));
			oDCOfficeSLE.Value = Core.SubStr3(cData, 102, 3);
			oDCDistrictSLE.Buffer = RT.Val(Core.SubStr3(cData, 105, 3));
		}
		else
		{
			// With no saved record, the range runs from January 1 of the current year to today,
			// and the report type is monthly. The month is the current one, shortened to three
			// upper-case letters.
			oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2((__Float)RT.Year(ZipCodes.Functions.XDateToday()), 4));
			oDCDate2SLE.Buffer = ZipCodes.Functions.XDateToday();
			oDCRptNumSLE.Buffer = 1;
			oDCCOACBX.Checked = false;
			oDCFilingGroupCMB.Value = "COH";
			oDCFormTypeCMB.Value = "COH";
			oDCRptTypeRBG.Value = "MON";
			oDCMonthSLE.Value = Core.Upper(Core.SubStr3(RT.CMonth(ZipCodes.Functions.XDateToday()), 1, 3));
			oDCElDateSLE.Buffer = RT.CToD(Core.Space(0));
			oDCElTypeSLE.Value = Core.Space(0);
			oDCElDescSLE.Buffer = Core.Space(0);
			oDCOfficeSLE.Value = Core.Space(0);
			oDCDistrictSLE.Buffer = 0;
		}
		return true;
	}
}
