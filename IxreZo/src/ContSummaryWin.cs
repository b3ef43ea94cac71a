/*
 * Builds a per-contributor receipt summary from the receipt file, filtered by the criteria on this
 * dialog, and can browse it, export it as CSV or pass it to a print window. PrintDisplay drives a
 * run: it validates the fields, locks the controls with EnableDisableControls(0), opens the source
 * files through OpenFiles (which calls MakeDbf to build the result table), then calls MakeRpt.
 * MakeRpt scans receipts grouped by file number, appends one row per qualifying contributor, fills
 * it through FillAddr and tests totals through XVGLER. The event handlers keep dependent controls
 * enabled or shown to match the checkboxes, period codes and operators. The open files, result
 * table and phone description lists are instance fields shared across these calls, while the name,
 * key-type and phone-loop values are static fields.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using VO;
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;

/// <summary>
/// The ContSummaryWin WINDOW/DIALOG.
/// </summary>
public partial class ContSummaryWin : XDataWindow
{
	/// <summary>
	/// Bounds of date range A. MakeRpt counts a receipt as in range A when its date lies between
	/// these two values inclusive, and sums those receipts for the range-A aggregate test.
	/// </summary>
	protected XDateSLE oDCDate1ASLE;
	protected XDateSLE oDCDate2ASLE;
	/// <summary>
	/// Operator for the range-A aggregate test. XVGLER reads it with oDCAggr1ASLE as the first
	/// limit and oDCAggr2ASLE as the upper limit, against the range-A sum.
	/// </summary>
	protected XGLERSLE oDCAggrAGLER;
	protected XNumberSLE oDCAggr1ASLE;
	protected XNumberSLE oDCAggr2ASLE;
	/// <summary>
	/// Bounds of date range B. They are checked the same way as range A but feed a separate sum,
	/// nSumGr2, in MakeRpt.
	/// </summary>
	protected XDateSLE oDCDate1BSLE;
	protected XDateSLE oDCDate2BSLE;
	/// <summary>
	/// Operator for the range-B aggregate test, paired with oDCAggr1BSLE and oDCAggr2BSLE in the
	/// same way as the range-A trio.
	/// </summary>
	protected XGLERSLE oDCAggrBGLER;
	protected XNumberSLE oDCAggr1BSLE;
	protected XNumberSLE oDCAggr2BSLE;
	/// <summary>
	/// First of four period-code inputs. PrintDisplay pads each non-empty code to five characters
	/// and collects them, in entry order, into the period list passed to OpenFiles and MakeRpt.
	/// </summary>
	protected XPGYRSLE oDCPGYR1SLE;
	protected XDescControl oDCPGYR1DSLE;
	/// <summary>
	/// Operator for the first period test. MakeRpt passes oDCPg1ASLE as the first limit and
	/// oDCPg1BSLE as the upper limit, so the A field is the lower bound here even though B is
	/// declared first.
	/// </summary>
	protected XGLERSLE oDCPg1GLER;
	protected XNumberSLE oDCPg1BSLE;
	protected XNumberSLE oDCPg1ASLE;
	protected XPGYRSLE oDCPGYR2SLE;
	protected XDescControl oDCPGYR2DSLE;
	protected XGLERSLE oDCPg2GLER;
	protected XNumberSLE oDCPg2ASLE;
	protected XNumberSLE oDCPg2BSLE;
	protected XPGYRSLE oDCPGYR3SLE;
	protected XDescControl oDCPGYR3DSLE;
	protected XGLERSLE oDCPg3GLER;
	protected XNumberSLE oDCPg3ASLE;
	protected XNumberSLE oDCPg3BSLE;
	protected XPGYRSLE oDCPGYR4SLE;
	protected XDescControl oDCPGYR4DSLE;
	protected XGLERSLE oDCPg4GLER;
	protected XNumberSLE oDCPg4ASLE;
	protected XNumberSLE oDCPg4BSLE;
	/// <summary>
	/// The two election radio buttons sit in oDCElectionRBG, whose value "ANY" or "ALL" decides how
	/// many period tests a contributor must pass.
	/// </summary>
	protected RadioButton oCCElectAny;
	protected RadioButton oCCElectAll;
	/// <summary>
	/// County filter. A non-empty value rejects every receipt whose county field differs from it.
	/// </summary>
	protected XCountySLE oDCCountySLE;
	protected XDescControl oDCCountyDSLE;
	/// <summary>
	/// Operator and limits for the test on a contributor's highest single receipt amount.
	/// </summary>
	protected XGLERSLE oDCHighGLER;
	protected XNumberSLE oDCHigh1SLE;
	protected XNumberSLE oDCHigh2SLE;
	/// <summary>
	/// When checked, ButtonClick disables the detail options (highest, last, period, output and
	/// maximum) and clears the maximum checkbox.
	/// </summary>
	protected CheckBox oDCSummaryCBX;
	protected PushButton oCCPBSelect;
	protected CheckBox oDCPeriodCBX;
	/// <summary>
	/// Maximum option. XValidFields requires both oDCIndMaxSLE and oDCPACMaxSLE to be non-zero
	/// while this is checked.
	/// </summary>
	protected CheckBox oDCMaxCBX;
	protected XNumberSLE oDCIndMaxSLE;
	protected XNumberSLE oDCPACMaxSLE;
	protected CheckBox oDCLastCBX;
	protected CheckBox oDCHighestCBX;
	/// <summary>
	/// Output checkbox. When checked, MakeRpt creates the CSV file before the scan and PrintDisplay
	/// offers to open it afterwards.
	/// </summary>
	protected CheckBox oDCOutputCBX;
	protected XTextSLE oDCFileNameSLE;
	/// <summary>
	/// Hidden by XPreShow when the multi-branch setting is off.
	/// </summary>
	protected CheckBox oDCAllCmteCBX;
	protected CheckBox oDCIndividualCBX;
	protected CheckBox oDCPACOnlyCBX;
	protected GroupBox oDCRptDateGB;
	protected XFixedText oDCFromAFx;
	protected XFixedText oDCToAFx;
	protected FixedText oDCAggrToAFx;
	protected XFixedText oDCFromBFx;
	protected XFixedText oDCToBFx;
	protected FixedText oDCAggrToBFx;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBBrowse;
	protected XPushButton oCCPBCancelAbort;
	/// <summary>
	/// Progress bar. MakeRpt sizes it first to the receipt count, then to the row count for the CSV
	/// export.
	/// </summary>
	protected XProgressBar oDCPrintBar;
	/// <summary>
	/// Shared help and status line. PostInit hands it to the inputs as ParentFx, and MakeRpt writes
	/// its phase messages here.
	/// </summary>
	protected XFixedText oDCFxHelp;
	protected XFixedText oDCFxRecords;
	protected XFixedText oDCFxTotal;
	protected XFixedText oDCTotalFx;
	protected XFixedText oDCRecordsFx;
	protected FixedText oDCIndMaxFx;
	protected FixedText oDCPACMaxFx;
	protected FixedText oDCPg1ToFx;
	protected FixedText oDCPg2ToFx;
	protected FixedText oDCPg3ToFx;
	protected FixedText oDCPg4ToFx;
	protected FixedText oDCHighToFx;
	protected GroupBox oDCAggregateGB;
	protected RadioButtonGroup oDCElectionRBG;
	protected GroupBox oDCCountyGB;
	protected GroupBox oDCHighestGB;
	protected GroupBox oDCMaxGB;
	protected GroupBox oDCIndPACGB;

	/// <summary>
	/// Source files. OpenFiles opens each one when it is null or not in use, and XWindowAxit closes
	/// each one that is set.
	/// </summary>
	private XUseFile oIvMaster;
	private XUseFile oIvMastr2;
	/// <summary>
	/// Receipt file. OpenFiles filters it to dated receipts, and MakeRpt walks it in FILE order to
	/// group receipts by contributor.
	/// </summary>
	private XUseFile oIvRopnKsh;
	private XUseFile oIvEopnKsh;
	/// <summary>
	/// Result table. MakeDbf recreates it for each run, MakeRpt and FillAddr fill it, and it is
	/// handed to the browse or print window.
	/// </summary>
	private XUseFile oIvBrwxxx;
	/// <summary>
	/// Phone description lists. MakeRpt reads four 15-character slots for each list from the system
	/// settings record, and FillAddr passes both lists to XPhoneArray.
	/// </summary>
	private __Array aTPHone;
	private __Array aPPhone;
	/// <summary>
	/// Set true in PostInit and again after each completed run. PrintDisplay starts the print
	/// window only while it is true.
	/// </summary>
	private bool lPrint;
	/// <summary>
	/// Copied from the Highest, Period and Last checkboxes at the start of MakeRpt and used again
	/// when rows are written.
	/// </summary>
	private bool lHighest;
	private bool lPeriods;
	private bool lLast;
	/// <summary>
	/// Set by MakeRpt to "1", "2" or empty. It is compared with each contributor's key and then
	/// passed to the print window's InitValues.
	/// </summary>
	private string cKeyStr;

	/// <summary>
	/// Loop counter for FillAddr's phone loop. Because it is static, it lives for the class, not
	/// for one dialog.
	/// </summary>
	internal static uint PhoneIndex;
	internal static uint PhoneTypeCode;
	/// <summary>
	/// Column symbols built inside the phone loop for the Ph1Desc to Ph3Desc and Phone1 to Phone3
	/// columns.
	/// </summary>
	internal static __Symbol PhoneFieldSymbol;
	internal static __Symbol PhoneDescSymbol;
	/// <summary>
	/// Name, greeting and occupation strings set by FillAddr for the contributor whose row is being
	/// filled.
	/// </summary>
	internal static string Occupation = "";
	internal static string FullName = "";
	internal static string MailName = "";
	internal static string Greeting = "";
	/// <summary>
	/// Key type read from the master record in FillAddr. It decides whether the row is listed under
	/// the company or the person.
	/// </summary>
	internal static string KeyType = "";

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] x)
	{
		// When no event argument is given, oControlEvent is NIL and uControl keeps its default
		// value.
		__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Usual uControl = oControlEvent != __Usual._NIL ? RtFn.IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual);
		Control oControl = (Control)__Usual.ToObject(uControl);

		// The base handler runs before SkipEdit is checked, so its work is done even when the
		// dependent-control logic below is skipped.
		base.ButtonClick(oControlEvent);

		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}

		// Individual and PAC-only exclude each other. Checking one clears the other, and
		// unchecking either leaves the other as it is.
		if ((__Symbol)oControl.NameSym == FormFieldSymbols._individualcbx)
		{
			if (__Usual.__InexactEquals(oDCIndividualCBX.Checked, true))
			{
				oDCPACOnlyCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._paconlycbx)
		{
			if (__Usual.__InexactEquals(oDCPACOnlyCBX.Checked, true))
			{
				oDCIndividualCBX.Checked = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._summarycbx)
		{
			// Summary mode clears Max as well as disabling it, so XValidFields no longer demands
			// maximum amounts.
			if (__Usual.__InexactEquals(oDCSummaryCBX.Checked, true))
			{
				oDCHighestCBX.Disable();
				oDCLastCBX.Disable();
				oDCPeriodCBX.Disable();
				oDCOutputCBX.Disable();
				oCCPBSelect.Disable();
				oDCFileNameSLE.Disable();
				oDCMaxCBX.Checked = false;
				oDCMaxCBX.Disable();
				oDCPACMaxSLE.Disable();
				oDCIndMaxSLE.Disable();
			}
			else
			{
				// Unchecking Summary enables Highest and Last unconditionally. Output depends on
				// access right 30, and Period and Max depend on whether a period code is present.
				oDCHighestCBX.Enable();
				oDCLastCBX.Enable();
				// The export controls are shown only to users who have access right 30.
				if (ZipCodes.Functions.XUserAccess(30u, false))
				{
					oDCOutputCBX.Enable();
					oCCPBSelect.Enable();
					oDCFileNameSLE.Enable();
				}
				else
				{
					oDCOutputCBX.Disable();
					oCCPBSelect.Disable();
					oDCFileNameSLE.Disable();
				}
				// The maximum and period options make sense only when at least one election period
				// is entered.
				if (!RtFn.Empty(oDCPGYR1SLE.CurrentText + oDCPGYR2SLE.CurrentText +
					oDCPGYR3SLE.CurrentText + oDCPGYR4SLE.CurrentText))
				{
					oDCMaxCBX.Enable();
					oDCPeriodCBX.Enable();
					// The limit fields come back only if Max was already checked. Otherwise they
					// keep their current state.
					if (__Usual.__InexactEquals(oDCMaxCBX.Checked, true))
					{
						oDCPACMaxSLE.Enable();
						oDCIndMaxSLE.Enable();
					}
				}
				else
				{
					oDCMaxCBX.Checked = false;
					oDCMaxCBX.Disable();
					oDCPACMaxSLE.Disable();
					oDCIndMaxSLE.Disable();
				}
			}
		}
		else if ((__Symbol)oControl.NameSym == FormFieldSymbols._maxcbx)
		{
			// Max toggles both limit fields directly, without looking at whether a period code is
			// present.
			if (__Usual.__InexactEquals(oDCMaxCBX.Checked, true))
			{
				oDCPACMaxSLE.Enable();
				oDCIndMaxSLE.Enable();
			}
			else
			{
				oDCPACMaxSLE.Disable();
				oDCIndMaxSLE.Disable();
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x)
	{
		__Usual oControlEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Usual uControl = oControlEvent != __Usual._NIL ? RtFn.IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual);
		object oEdit = __Usual.ToObject(uControl);

		// The base handler runs before the lSkipEdit check, as in ButtonClick.
		base.EditChange(oControlEvent);

		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		// An edit to any period code or period description field re-evaluates the period-dependent
		// options, but the test below sums only the four code fields' text.
		if ((__Symbol)RtFn.IVarGet(oEdit, "NameSym") == FormFieldSymbols._pgyr1sle ||
			(__Symbol)RtFn.IVarGet(oEdit, "NameSym") == FormFieldSymbols._pgyr1dsle ||
			(__Symbol)RtFn.IVarGet(oEdit, "NameSym") == FormFieldSymbols._pgyr2sle ||
			(__Symbol)RtFn.IVarGet(oEdit, "NameSym") == FormFieldSymbols._pgyr2dsle ||
			(__Symbol)RtFn.IVarGet(oEdit, "NameSym") == FormFieldSymbols._pgyr3sle ||
			(__Symbol)RtFn.IVarGet(oEdit, "NameSym") == FormFieldSymbols._pgyr3dsle ||
			(__Symbol)RtFn.IVarGet(oEdit, "NameSym") == FormFieldSymbols._pgyr4sle ||
			(__Symbol)RtFn.IVarGet(oEdit, "NameSym") == FormFieldSymbols._pgyr4dsle)
		{
			// Joining the four texts means a single non-blank code is enough. Example: blanks,
			// "X", blanks, blanks gives a non-empty string, so Period and Max are enabled.
			if (!RtFn.Empty(oDCPGYR1SLE.CurrentText + oDCPGYR2SLE.CurrentText +
				oDCPGYR3SLE.CurrentText + oDCPGYR4SLE.CurrentText))
			{
				// Unlike ButtonClick, this enables both limit fields even while Max is unchecked.
				oDCPeriodCBX.Enable();
				oDCMaxCBX.Enable();
				oDCPACMaxSLE.Enable();
				oDCIndMaxSLE.Enable();
			}
			else
			{
				// With no periods entered, the period column checkbox is cleared but left enabled.
				// The maximum controls are disabled.
				oDCPeriodCBX.Checked = false;
				oDCPeriodCBX.Enable();
				oDCMaxCBX.Checked = false;
				oDCMaxCBX.Disable();
				oDCPACMaxSLE.Disable();
				oDCIndMaxSLE.Disable();
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] x)
	{
		__Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Usual uControl = oEditFocusChangeEvent != __Usual._NIL ? RtFn.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control") : default(__Usual);
		Control oControl = (Control)__Usual.ToObject(uControl);

		base.EditFocusChange(oEditFocusChangeEvent);

		// Only the focus-lost half of the event is handled, so these adjustments happen after the
		// user leaves a field.
		if (!(bool)RtFn.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if ((__Symbol)oControl.NameSym == FormFieldSymbols._aggragler)
			{
				// An empty operator clears both limits. "R" needs the upper limit and every other
				// operator hides it. The same rule applies to each GLER control below.
				if (RtFn.Empty(oDCAggrAGLER.Buffer))
				{
					oDCAggr1ASLE.Buffer = 0;
					oDCAggr2ASLE.Buffer = 0;
					oDCAggrToAFx.Show();
					oDCAggr2ASLE.Show();
				}
				else if (__Usual.__InexactEquals(oDCAggrAGLER.Buffer, "R"))
				{
					oDCAggrToAFx.Show();
					oDCAggr2ASLE.Show();
				}
				else
				{
					// A hidden upper limit is reset to 0, so no value the user cannot see stays in
					// the field.
					oDCAggr2ASLE.Buffer = 0;
					oDCAggrToAFx.Hide();
					oDCAggr2ASLE.Hide();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormFieldSymbols._aggrbgler)
			{
				if (RtFn.Empty(oDCAggrBGLER.Buffer))
				{
					oDCAggr1BSLE.Buffer = 0;
					oDCAggr2BSLE.Buffer = 0;
					oDCAggrToBFx.Show();
					oDCAggr2BSLE.Show();
				}
				else if (__Usual.__InexactEquals(oDCAggrBGLER.Buffer, "R"))
				{
					oDCAggrToBFx.Show();
					oDCAggr2BSLE.Show();
				}
				else
				{
					oDCAggr2BSLE.Buffer = 0;
					oDCAggrToBFx.Hide();
					oDCAggr2BSLE.Hide();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormFieldSymbols._highgler)
			{
				if (RtFn.Empty(oDCHighGLER.Buffer))
				{
					oDCHigh1SLE.Buffer = 0;
					oDCHigh2SLE.Buffer = 0;
					oDCHighToFx.Show();
					oDCHigh2SLE.Show();
				}
				else if (__Usual.__InexactEquals(oDCHighGLER.Buffer, "R"))
				{
					oDCHighToFx.Show();
					oDCHigh2SLE.Show();
				}
				else
				{
					oDCHigh2SLE.Buffer = 0;
					oDCHighToFx.Hide();
					oDCHigh2SLE.Hide();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pg1gler)
			{
				if (RtFn.Empty(oDCPg1GLER.Buffer))
				{
					oDCPg1ASLE.Buffer = 0;
					oDCPg1BSLE.Buffer = 0;
					oDCPg1ToFx.Show();
					oDCPg1BSLE.Show();
				}
				else if (__Usual.__InexactEquals(oDCPg1GLER.Buffer, "R"))
				{
					oDCPg1ToFx.Show();
					oDCPg1BSLE.Show();
				}
				else
				{
					oDCPg1BSLE.Buffer = 0;
					oDCPg1ToFx.Hide();
					oDCPg1BSLE.Hide();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pg2gler)
			{
				if (RtFn.Empty(oDCPg2GLER.Buffer))
				{
					oDCPg2ASLE.Buffer = 0;
					oDCPg2BSLE.Buffer = 0;
					oDCPg2ToFx.Show();
					oDCPg2BSLE.Show();
				}
				else if (__Usual.__InexactEquals(oDCPg2GLER.Buffer, "R"))
				{
					oDCPg2ToFx.Show();
					oDCPg2BSLE.Show();
				}
				else
				{
					oDCPg2BSLE.Buffer = 0;
					oDCPg2ToFx.Hide();
					oDCPg2BSLE.Hide();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pg3gler)
			{
				if (RtFn.Empty(oDCPg3GLER.Buffer))
				{
					oDCPg3ASLE.Buffer = 0;
					oDCPg3BSLE.Buffer = 0;
					oDCPg3ToFx.Show();
					oDCPg3BSLE.Show();
				}
				else if (__Usual.__InexactEquals(oDCPg3GLER.Buffer, "R"))
				{
					oDCPg3ToFx.Show();
					oDCPg3BSLE.Show();
				}
				else
				{
					oDCPg3BSLE.Buffer = 0;
					oDCPg3ToFx.Hide();
					oDCPg3BSLE.Hide();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormFieldSymbols._pg4gler)
			{
				if (RtFn.Empty(oDCPg4GLER.Buffer))
				{
					oDCPg4ASLE.Buffer = 0;
					oDCPg4BSLE.Buffer = 0;
					oDCPg4ToFx.Show();
					oDCPg4BSLE.Show();
				}
				else if (__Usual.__InexactEquals(oDCPg4GLER.Buffer, "R"))
				{
					oDCPg4ToFx.Show();
					oDCPg4BSLE.Show();
				}
				else
				{
					oDCPg4BSLE.Buffer = 0;
					oDCPg4ToFx.Hide();
					oDCPg4BSLE.Hide();
				}
			}
			else if ((__Symbol)oControl.NameSym == FormFieldSymbols._filenamesle)
			{
				// A name typed without an extension gets ".CSV" when the field loses focus.
				if (!RtFn.Empty(oDCFileNameSLE.CurrentText) &&
					!CoreFn.Instr(".", (string)oDCFileNameSLE.CurrentText))
				{
					// Example: "report " becomes "report.CSV". A name with a dot anywhere,
					// including a dot in a folder name, is left unchanged.
					oDCFileNameSLE.Buffer = CoreFn.RTrim((string)oDCFileNameSLE.CurrentText) + ".CSV";
				}
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x)
	{
		// PrintDisplay calls this with 0 before a run and with 1 afterwards, and XPreShow calls it
		// with 1.
		__Usual nParAct = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		// 0 locks the criteria while a run is in progress and shows the progress fields. Any other
		// value restores the controls according to the checkbox state.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			// Every criteria input, button and group box is disabled, so the values MakeRpt reads
			// stay fixed during the scan.
			oDCDate1ASLE.Disable();
			oDCDate2ASLE.Disable();
			oDCDate1BSLE.Disable();
			oDCDate2BSLE.Disable();
			oDCPGYR1SLE.Disable();
			oDCPGYR1DSLE.Disable();
			oDCPGYR2SLE.Disable();
			oDCPGYR2DSLE.Disable();
			oDCPGYR3SLE.Disable();
			oDCPGYR3DSLE.Disable();
			oDCPGYR4SLE.Disable();
			oDCPGYR4DSLE.Disable();

			oDCAggrAGLER.Disable();
			oDCAggr1ASLE.Disable();
			oDCAggr2ASLE.Disable();
			oDCAggrBGLER.Disable();
			oDCAggr1BSLE.Disable();
			oDCAggr2BSLE.Disable();
			oDCPg1GLER.Disable();
			oDCPg1BSLE.Disable();
			oDCPg1ASLE.Disable();
			oDCPg2GLER.Disable();
			oDCPg2ASLE.Disable();
			oDCPg2BSLE.Disable();
			oDCPg3GLER.Disable();
			oDCPg3ASLE.Disable();
			oDCPg3BSLE.Disable();
			oDCPg4GLER.Disable();
			oDCPg4ASLE.Disable();
			oDCPg4BSLE.Disable();
			oDCHighGLER.Disable();
			oDCHigh1SLE.Disable();
			oDCHigh2SLE.Disable();

			oDCSummaryCBX.Disable();
			oDCCountySLE.Disable();
			oDCFileNameSLE.Disable();
			oCCPBSelect.Disable();
			oCCPBBrowse.Disable();
			oCCPBDisplay.Disable();

			oDCOutputCBX.Disable();
			oDCAllCmteCBX.Disable();
			oDCPeriodCBX.Disable();
			oDCHighestCBX.Disable();
			oDCIndividualCBX.Disable();
			oDCPACOnlyCBX.Disable();
			oDCLastCBX.Disable();
			oDCMaxCBX.Disable();
			oDCPACMaxSLE.Disable();
			oDCIndMaxSLE.Disable();

			oDCAggregateGB.Disable();
			oDCElectionRBG.Disable();
			oDCCountyGB.Disable();
			oDCHighestGB.Disable();
			oDCMaxGB.Disable();
			oDCIndPACGB.Disable();

			// The records and total counters and the progress bar are visible only between the two
			// calls.
			oDCRecordsFx.Show();
			oDCTotalFx.Show();
			oDCFxRecords.Show();
			oDCFxTotal.Show();
			oDCPrintBar.Show();
		}
		else
		{
			// Restoring enables every criteria field unconditionally. The Summary-dependent
			// options are decided after this.
			oDCDate1ASLE.Enable();
			oDCDate2ASLE.Enable();
			oDCDate1BSLE.Enable();
			oDCDate2BSLE.Enable();
			oDCPGYR1SLE.Enable();
			oDCPGYR1DSLE.Enable();
			oDCPGYR2SLE.Enable();
			oDCPGYR2DSLE.Enable();
			oDCPGYR3SLE.Enable();
			oDCPGYR3DSLE.Enable();
			oDCPGYR4SLE.Enable();
			oDCPGYR4DSLE.Enable();

			oDCAggrAGLER.Enable();
			oDCAggr1ASLE.Enable();
			oDCAggr2ASLE.Enable();
			oDCAggrBGLER.Enable();
			oDCAggr1BSLE.Enable();
			oDCAggr2BSLE.Enable();
			oDCPg1GLER.Enable();
			oDCPg1BSLE.Enable();
			oDCPg1ASLE.Enable();
			oDCPg2GLER.Enable();
			oDCPg2ASLE.Enable();
			oDCPg2BSLE.Enable();
			oDCPg3GLER.Enable();
			oDCPg3ASLE.Enable();
			oDCPg3BSLE.Enable();
			oDCPg4GLER.Enable();
			oDCPg4ASLE.Enable();
			oDCPg4BSLE.Enable();
			oDCElectionRBG.Enable();
			oDCHighGLER.Enable();
			oDCHigh1SLE.Enable();
			oDCHigh2SLE.Enable();

			oDCCountySLE.Enable();
			oDCAllCmteCBX.Enable();
			oDCSummaryCBX.Enable();
			oDCIndividualCBX.Enable();
			oDCPACOnlyCBX.Enable();
			oCCPBDisplay.Enable();
			oCCPBBrowse.Enable();

			oDCAggregateGB.Enable();
			oDCElectionRBG.Enable();
			oDCCountyGB.Enable();
			oDCHighestGB.Enable();
			oDCMaxGB.Enable();
			oDCIndPACGB.Enable();

			oDCRecordsFx.Hide();
			oDCTotalFx.Hide();
			oDCFxRecords.Hide();
			oDCFxTotal.Hide();
			oDCPrintBar.Hide();

			// When Summary is checked, Highest, Last, Period, Output and Max are not enabled in
			// this branch, so they keep their earlier state, for example the disabled state left
			// by a call with 0.
			if (__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
			{
				oCCPBSelect.Enable();
				oDCFileNameSLE.Enable();
			}
			else
			{
				oCCPBSelect.Disable();
				oDCFileNameSLE.Disable();
			}

			// When Summary is unchecked, the detail options are re-enabled subject to the access
			// and period rules. This overrides the output-checkbox state set just above.
			if (__Usual.__InexactEquals(oDCSummaryCBX.Checked, false))
			{
				oDCFileNameSLE.Enable();
				oCCPBSelect.Enable();
				// The export controls follow access right 30, as in ButtonClick, which overrides
				// the two Enable calls just above.
				if (ZipCodes.Functions.XUserAccess(30u, false))
				{
					oDCOutputCBX.Enable();
					oDCFileNameSLE.Enable();
					oCCPBSelect.Enable();
				}
				else
				{
					oDCOutputCBX.Disable();
					oDCFileNameSLE.Disable();
					oCCPBSelect.Disable();
				}
				oDCHighestCBX.Enable();
				oDCLastCBX.Enable();
				// The same period rule as ButtonClick, except that an empty period list also
				// disables the Period checkbox here.
				if (!RtFn.Empty(oDCPGYR1SLE.CurrentText + oDCPGYR2SLE.CurrentText +
					oDCPGYR3SLE.CurrentText + oDCPGYR4SLE.CurrentText))
				{
					oDCPeriodCBX.Enable();
					oDCMaxCBX.Enable();
					if (__Usual.__InexactEquals(oDCMaxCBX.Checked, true))
					{
						oDCPACMaxSLE.Enable();
						oDCIndMaxSLE.Enable();
					}
					else
					{
						oDCPACMaxSLE.Disable();
						oDCIndMaxSLE.Disable();
					}
				}
				else
				{
					oDCPeriodCBX.Checked = false;
					oDCPeriodCBX.Disable();
					oDCMaxCBX.Checked = false;
					oDCMaxCBX.Disable();
					oDCPACMaxSLE.Disable();
					oDCIndMaxSLE.Disable();
				}
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nClient", "aPhoneArr" })]
	public virtual __Usual FillAddr(params __Usual[] x)
	{
		// nClient is the contributor's file number. aPhoneArr is the array XPhoneArray fills with
		// phone entries for that contributor.
		__Usual nClient = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Usual aPhoneArr = (x != null && x.Length >= 2) ? x[1] : __Usual._NIL;
		string cPrefix = "";
		string cFirstName = "";
		string cMName = "";
		string cLastName = "";
		string cSuffix = "";

		// The shared address globals are reset first, so values from the previous contributor do
		// not carry over.
		string cBlank = Occupation = CoreFn.Space(0u);
		// Each address global is blanked, so fields that XCAddr does not set for this record stay
		// empty instead of holding the previous contributor's values.
		ZipCodes.Functions.C_EMPL = cBlank;
		ZipCodes.Functions.C_ZIP = cBlank;
		ZipCodes.Functions.C_STATE = cBlank;
		ZipCodes.Functions.C_CITY = cBlank;
		ZipCodes.Functions.C_ADDR2 = cBlank;
		ZipCodes.Functions.C_ADDR1 = cBlank;
		ZipCodes.Functions.C_COMPANY = cBlank;
		ZipCodes.Functions.C_TITLE = cBlank;
		ZipCodes.Functions.C_POS = "1";
		ZipCodes.Functions.C_HWM = CoreFn.Space(1u);
		string cEmpty = CoreFn.Space(0u);
		cSuffix = cEmpty;
		cLastName = cEmpty;
		cMName = cEmpty;
		cFirstName = cEmpty;
		cPrefix = cEmpty;

		// The master record for nClient supplies the key type and name parts. FullName and
		// MailName come from the same parts with different XMakeName format arguments.
		oIvMaster.Seek(nClient, false, false);
		KeyType = (string)oIvMaster.FIELDGET(FormFieldSymbols._fkey);
		cPrefix = CoreFn.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._fpref));
		cFirstName = CoreFn.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._ffirst));
		cMName = CoreFn.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._fmiddle));
		cLastName = CoreFn.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._flast));
		cSuffix = CoreFn.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._fsuff));
		FullName = ZipCodes.Functions.XMakeName(cPrefix, cFirstName, cMName, cLastName, cSuffix, 0, 4);
		MailName = ZipCodes.Functions.XMakeName(cPrefix, cFirstName, cMName, cLastName, cSuffix, 0, 1);
		Greeting = ZipCodes.Functions.MakeGreeting(cPrefix, cFirstName, cMName, cLastName, cSuffix,
			(string)oIvMaster.FIELDGET(FormFieldSymbols._fsex), (string)oIvMaster.FIELDGET(FormFieldSymbols._fgreeting), false);
		// The C_ globals were blanked above, so after this call they hold only what XCAddr sets
		// from this master record.
		ZipCodes.Functions.XCAddr(oIvMaster, " ");
		Occupation = CoreFn.RTrim((string)oIvMaster.FIELDGET(FormFieldSymbols._foccu));
		// When a key-type "2" record has no address, the contact details come from the MASTR2
		// record, but only if that record has an address.
		if (RtFn.__StringEquals(KeyType, "2") && RtFn.Empty(ZipCodes.Functions.C_ADDR1 + ZipCodes.Functions.C_ADDR2 +
			ZipCodes.Functions.C_CITY + ZipCodes.Functions.C_STATE + ZipCodes.Functions.C_ZIP))
		{
			// In this case the name parts are also replaced from MASTR2, with the title used as
			// the suffix. The middle name keeps the master value and goes to MakeGreeting, while
			// XMakeName gets an empty middle name.
			if ((bool)oIvMastr2.Seek(nClient, false, false)
				&& !RtFn.Empty(oIvMastr2.FIELDGET(FormFieldSymbols._faddr1) + oIvMastr2.FIELDGET(FormFieldSymbols._faddr2) +
				oIvMastr2.FIELDGET(FormFieldSymbols._fcity) + oIvMastr2.FIELDGET(FormFieldSymbols._fstate) + oIvMastr2.FIELDGET(FormFieldSymbols._fzip)))
			{
				cPrefix = CoreFn.RTrim((string)oIvMastr2.FIELDGET(FormFieldSymbols._fpref));
				cFirstName = CoreFn.RTrim((string)oIvMastr2.FIELDGET(FormFieldSymbols._ffirst));
				cLastName = CoreFn.RTrim((string)oIvMastr2.FIELDGET(FormFieldSymbols._flast));
				cSuffix = CoreFn.RTrim((string)oIvMastr2.FIELDGET(FormFieldSymbols._ftitle));
				FullName = ZipCodes.Functions.XMakeName(cPrefix, cFirstName, "", cLastName, cSuffix, 0, 4);
				MailName = ZipCodes.Functions.XMakeName(cPrefix, cFirstName, "", cLastName, cSuffix, 0, 1);
				Greeting = ZipCodes.Functions.MakeGreeting(cPrefix, cFirstName, cMName, cLastName, cSuffix, "",
					(string)oIvMastr2.FIELDGET(FormFieldSymbols._fgreeting), false);
				// Only the address lines come from MASTR2. Company, employer and occupation still
				// come from the master record.
				ZipCodes.Functions.C_ADDR1 = (string)oIvMastr2.FIELDGET(FormFieldSymbols._faddr1);
				ZipCodes.Functions.C_ADDR2 = (string)oIvMastr2.FIELDGET(FormFieldSymbols._faddr2);
				ZipCodes.Functions.C_CITY = (string)oIvMastr2.FIELDGET(FormFieldSymbols._fcity);
				ZipCodes.Functions.C_STATE = (string)oIvMastr2.FIELDGET(FormFieldSymbols._fstate);
				ZipCodes.Functions.C_ZIP = (string)oIvMastr2.FIELDGET(FormFieldSymbols._fzip);
			}
		}
		// These FIELDPUT calls write into the row MakeRpt appended just before calling FillAddr.
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._key, ZipCodes.Functions.XSayKeyAbbrv(KeyType));
		// The file number is padded to width 7 to fit the 7-character FileNum column.
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._filenum, RtFn.Str2((__Float)nClient, 7u));

		// Key types other than 1 and 5 are listed under the company name. Types 1 and 5 are listed
		// under the full person name.
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._name, !CoreFn.Instr(KeyType, "15") ? CoreFn.RTrim(ZipCodes.Functions.C_COMPANY) : FullName);
		// Company is written for the same key types that use it as the name. For types 1 and 5 the
		// column keeps whatever the new row holds.
		if (!CoreFn.Instr(KeyType, "15"))
		{
			oIvBrwxxx.FIELDPUT(FormFieldSymbols._company, ZipCodes.Functions.C_COMPANY);
		}
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._mail_name, MailName);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._greeting, Greeting);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._address1, ZipCodes.Functions.C_ADDR1);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._address2, ZipCodes.Functions.C_ADDR2);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._city, ZipCodes.Functions.C_CITY);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._state, ZipCodes.Functions.C_STATE);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._zip, ZipCodes.Functions.C_ZIP);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._employer, ZipCodes.Functions.C_EMPL);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._occupation, Occupation);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._prefix, cPrefix);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._firstname, cFirstName);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._mname, cMName);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._lastname, cLastName);
		oIvBrwxxx.FIELDPUT(FormFieldSymbols._suffix, cSuffix);
		// MakeRpt passes an eight-slot array. XPhoneArray also receives both master files and both
		// description lists.
		__Array aPhones = (__Array)aPhoneArr;
		ZipCodes.Functions.XPhoneArray(aPhones, (uint)nClient, oIvMaster, oIvMastr2, aTPHone, aPPhone);

		// PhoneIndex and the type code are static fields, so the instances of this dialog share
		// them.
		for (PhoneIndex = 1u; PhoneIndex <= RtFn.ALen(aPhones); PhoneIndex++)
		{
			// In each slot the second element holds the number or email address, the first its
			// description and the fourth its type code. Slots with an empty number are skipped.
			if (!RtFn.Empty(aPhones[(int)PhoneIndex - 1, 1]))
			{
				// Any entry containing "@" is treated as the email address. The last one seen
				// wins.
				if (CoreFn.Instr("@", (string)aPhones[(int)PhoneIndex - 1, 1]))
				{
					oIvBrwxxx.FIELDPUT(FormFieldSymbols._email, aPhones[(int)PhoneIndex - 1, 1]);
				}
				else
				{
					// Example: a slot with type code 8 folds to 3 and fills Ph3Desc and Phone3, if
					// Phone3 is still empty.
					PhoneTypeCode = (uint)aPhones[(int)PhoneIndex - 1, 3];
					// Type codes 6 to 10 fold onto 1 to 5. Example: code 7 becomes 2. Codes 1 to 3
					// fill the Phone1 to Phone3 columns, 4 goes to Cell and 5 goes to Fax.
					if (PhoneTypeCode > 5u)
					{
						PhoneTypeCode = PhoneTypeCode - 5u;
					}
					if (PhoneTypeCode < 4u)
					{
						// Example: code 2 builds the symbols Ph2Desc and Phone2, which match the
						// column names MakeDbf gives, apart from padding.
						PhoneDescSymbol = RtFn.String2Symbol("Ph" + RtFn.Str2(PhoneTypeCode, 1u) + "Desc");
						PhoneFieldSymbol = RtFn.String2Symbol("Phone" + RtFn.Str2(PhoneTypeCode, 1u));
						// The first number found for a slot wins. Later numbers of the same type
						// do not overwrite it.
						if (RtFn.Empty(oIvBrwxxx.FIELDGET(PhoneFieldSymbol)))
						{
							oIvBrwxxx.FIELDPUT(PhoneDescSymbol, aPhones[(int)PhoneIndex - 1, 0]);
							oIvBrwxxx.FIELDPUT(PhoneFieldSymbol, aPhones[(int)PhoneIndex - 1, 1]);
						}
					}
					else if (PhoneTypeCode == 4u)
					{
						// Unlike Phone1 to Phone3, Cell and Fax are overwritten by each later
						// entry of that type, so the last one wins.
						oIvBrwxxx.FIELDPUT(FormFieldSymbols._cell, aPhones[(int)PhoneIndex - 1, 1]);
					}
					else if (PhoneTypeCode == 5u)
					{
						oIvBrwxxx.FIELDPUT(FormFieldSymbols._fax, aPhones[(int)PhoneIndex - 1, 1]);
					}
				}
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "aPGYR" })]
	public virtual __Usual MakeDbf(params __Usual[] x)
	{
		// aPGYR is the period list built by PrintDisplay. Only the first element of each entry,
		// the padded code, is read here.
		__Usual aPGYR = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		// These locals are read from the checkboxes here. The instance fields with the same names
		// are set separately in MakeRpt.
		bool lHighest, lLast, lPeriods;

		lHighest = (bool)oDCHighestCBX.Checked;
		lLast = (bool)oDCLastCBX.Checked;
		lPeriods = (bool)oDCPeriodCBX.Checked;

		// Any earlier browse file is closed before it is rebuilt, because its columns depend on
		// the current options.
		if (oIvBrwxxx != null)
		{
			oIvBrwxxx.Close();
		}

		aStructure = new __Array();

		// Each entry is name, type, length and decimals. The names are padded to ten characters,
		// and the file layout follows this order.
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Key       ", "C", 4, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "FileNum   ", "C", 7, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Name      ", "C", 60, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Company   ", "C", 60, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Mail_Name ", "C", 60, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Greeting  ", "C", 25, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Address1  ", "C", 34, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Address2  ", "C", 34, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "City      ", "C", 20, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "State     ", "C", 2, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Zip       ", "C", 10, 0 }));
		// Total, the period columns, High_Cont and Last_Cont are numeric with width 10 and 2
		// decimals. Dates are stored as 10-character text from DToC.
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Total     ", "N", 10, 2 }));
		// With lLast set, Last_Date is added later, after Last_Cont. Here it is added early so
		// that it exists exactly once in either layout.
		if (!lLast)
		{
			RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Last_Date ", "C", 10, 0 }));
		}
		if (lPeriods)
		{
			__Array aPeriodList = (__Array)aPGYR;
			for (uint nClient = 1u; nClient <= RtFn.ALen(aPeriodList); nClient++)
			{
				// Each period column is named after its trimmed code. Example: the padded code "A1
				// " gives a column named "A1", which is the name MakeRpt rebuilds when writing
				// amounts.
				RtFn.AAdd(aStructure, new __Array(new __Usual[] { CoreFn.RTrim((string)aPeriodList[(int)nClient - 1, 0]), "N", 10, 2 }));
			}
		}
		if (lHighest)
		{
			RtFn.AAdd(aStructure, new __Array(new __Usual[] { "High_Cont ", "N", 10, 2 }));
			RtFn.AAdd(aStructure, new __Array(new __Usual[] { "High_Date ", "C", 10, 0 }));
		}
		if (lLast)
		{
			RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Last_Cont ", "N", 10, 2 }));
			RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Last_Date ", "C", 10, 0 }));
		}
		// The phone columns always exist, whatever the options. FillAddr fills them from the phone
		// array.
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Ph1Desc   ", "C", 15, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Phone1    ", "C", 13, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Ph2Desc   ", "C", 15, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Phone2    ", "C", 13, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Ph3Desc   ", "C", 15, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Phone3    ", "C", 13, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Cell      ", "C", 15, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Fax       ", "C", 13, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Email     ", "C", 60, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Employer  ", "C", 40, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Occupation", "C", 38, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Prefix    ", "C", 20, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "FirstName ", "C", 20, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "MName     ", "C", 20, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "LastName  ", "C", 20, 0 }));
		RtFn.AAdd(aStructure, new __Array(new __Usual[] { "Suffix    ", "C", 50, 0 }));

		// The column order defines the CSV column order.
		oIvBrwxxx = new XBrowserFile(aStructure);

		// The new table is passed to XCdxBrwxxx before any rows are appended.
		ZipCodes.Functions.XCdxBrwxxx(oIvBrwxxx, 1);

		// The result is always true. OpenFiles does not check it.
		return true;
	}

	[ClipperCallingConvention(new string[] { "aPGYR" })]
	public virtual unsafe __Usual MakeRpt(params __Usual[] x)
	{
		__Usual aPGYR = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		// The same period list that MakeDbf used, so the slot order here matches the column order
		// there.
		__Array aPeriodList = (__Array)aPGYR;
		// nIndIndex is the contributor being summed. nGrp is the receipt's period slot, and
		// nElemCt counts the receipts that passed the filters.
		uint nIndIndex;
		uint nCyOffset;
		uint nGrp;
		uint nRecords;
		string cPy = "";
		string cPman = "";
		uint nPeriods;
		ushort nElemCt;
		uint nMaxOrg;
		__Float nPerSum, nSumTot;
		bool lGood;
		void* pHand = null;
		__Array aAmount, aDateHigh;
		__Float nSumHigh;
		__Date dHighDate;
		__Float nSum;
		__Date dLastDate;
		string cCounty;
		// nSumGr1 and nSumGr2 total the receipts in ranges A and B, and nSumBtw1 to nSumBtw4 total
		// the receipts in period slots 1 to 4, for the XVGLER tests.
		__Float nSumGr1, nSumGr2, nSumBtw1, nSumBtw2, nSumBtw3, nSumBtw4;
		byte nInRangeA, nInRangeB;
		int nGrpPassed, nGrpNeeded;

		lHighest = (bool)oDCHighestCBX.Checked;
		lLast = (bool)oDCLastCBX.Checked;
		lPeriods = (bool)oDCPeriodCBX.Checked;
		// cCounty is read once. An empty value turns the county filter off.
		cCounty = (string)oDCCountySLE.Buffer;

		// ButtonClick keeps Individual and PAC-only from both being checked, so at most one key is
		// chosen.
		if (__Usual.__InexactEquals(oDCIndividualCBX.Checked, true))
		{
			cKeyStr = "1";
		}
		else if (__Usual.__InexactEquals(oDCPACOnlyCBX.Checked, true))
		{
			cKeyStr = "2";
		}
		else
		{
			// An empty key string means no contributor-type filter.
			cKeyStr = CoreFn.Space(0u);
		}

		// The four range dates are read once. PrintDisplay and XValidFields may already have
		// filled in missing ends.
		__Date uDate1A = (__Date)oDCDate1ASLE.Buffer;
		__Date uDate2A = (__Date)oDCDate2ASLE.Buffer;
		__Date uDate1B = (__Date)oDCDate1BSLE.Buffer;
		__Date uDate2B = (__Date)oDCDate2BSLE.Buffer;

		aAmount = new __Array();
		// Example: periods "A1   " and "B2   " give a 10-character cPy, with the first code at
		// position 1 and the second at position 6.
		nPeriods = RtFn.ALen(aPeriodList);
		for (nCyOffset = 1u; nCyOffset <= nPeriods; nCyOffset++)
		{
			RtFn.AAdd(aAmount, 0);
			cPy += RtFn.PadR(aPeriodList[(int)nCyOffset - 1, 0], 5, " ");
		}
		aDateHigh = new __Array();
		// Eight empty phone slots are passed to FillAddr, where XPhoneArray fills them.
		for (nCyOffset = 1u; nCyOffset <= 8u; nCyOffset++)
		{
			RtFn.AAdd(aDateHigh, new __Array(new __Usual[] { CoreFn.Space(0u), CoreFn.Space(0u), CoreFn.Space(0u), 0 }));
		}

		// Under "ALL", the number of periods that must pass equals the number of period conditions
		// set.
		if (__Usual.__InexactEquals(oDCElectionRBG.Value, "ALL"))
		{
			// Example: operators set for Pg1 and Pg3 give nGrpNeeded 2. With none set it is 0, but
			// then the period test below is skipped entirely.
			nGrpNeeded = 0;
			if (!RtFn.Empty(oDCPg1GLER.Buffer))
			{
				nGrpNeeded++;
			}
			if (!RtFn.Empty(oDCPg2GLER.Buffer))
			{
				nGrpNeeded++;
			}
			if (!RtFn.Empty(oDCPg3GLER.Buffer))
			{
				nGrpNeeded++;
			}
			if (!RtFn.Empty(oDCPg4GLER.Buffer))
			{
				nGrpNeeded++;
			}
		}
		else
		{
			nGrpNeeded = 1;
		}
		// nRecords counts appended rows and nPerSum totals passing amounts across all
		// contributors. Neither is reset per contributor.
		nRecords = 0u;
		nPerSum = 0;
		aTPHone = new __Array();
		// The system phone descriptions are stored as fixed 15-character slots in one field. Four
		// slots are read: positions 1, 16, 31 and 46.
		RtFn.AAdd(aTPHone, CoreFn.RTrim(CoreFn.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._ftphones), 1u, 15u)));
		RtFn.AAdd(aTPHone, CoreFn.RTrim(CoreFn.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._ftphones), 16u, 15u)));
		RtFn.AAdd(aTPHone, CoreFn.RTrim(CoreFn.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._ftphones), 31u, 15u)));
		RtFn.AAdd(aTPHone, CoreFn.RTrim(CoreFn.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._ftphones), 46u, 15u)));
		aPPhone = new __Array();
		RtFn.AAdd(aPPhone, CoreFn.RTrim(CoreFn.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpphones), 1u, 15u)));
		RtFn.AAdd(aPPhone, CoreFn.RTrim(CoreFn.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpphones), 16u, 15u)));
		RtFn.AAdd(aPPhone, CoreFn.RTrim(CoreFn.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpphones), 31u, 15u)));
		RtFn.AAdd(aPPhone, CoreFn.RTrim(CoreFn.SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._fpphones), 46u, 15u)));
		// The address globals are cleared before the scan, ahead of FillAddr's own reset for each
		// row.
		ZipCodes.Functions.C_ADDR1 = CoreFn.Space(0u);
		ZipCodes.Functions.C_ADDR2 = CoreFn.Space(0u);
		ZipCodes.Functions.C_CITY = CoreFn.Space(0u);
		ZipCodes.Functions.C_STATE = CoreFn.Space(0u);
		ZipCodes.Functions.C_ZIP = CoreFn.Space(0u);
		if (__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
		{
			// The output file is created before the scan and closed only after the CSV export.
			pHand = (void*)CoreFn.FCreate(cExcelFileName, 0u);
			if ((IntPtr)pHand == CoreFn.F_ERROR)
			{
				ZipCodes.Functions.MsgBox("The file " + cExcelFileName + " cannot be created.", "Output File");
				// This return happens before the scan, so the result table is still empty.
				return false;
			}
		}
		// The progress bar counts every receipt, including those outside the current branch.
		oDCPrintBar.InitShow(oIvRopnKsh.RecCount);
		// Both files use FILE order. The master order applies to the Seek calls that FillAddr
		// makes for each row.
		oIvMaster.SetOrder("FILE");
		oIvRopnKsh.SetOrder("FILE");

		oIvRopnKsh.GoTop();
		while (!(bool)oIvRopnKsh.EoF)
		{
			// An abort from the inner loop leaves the current contributor unfinished. This check
			// stops the outer loop too.
			if (lAbortWindow)
			{
				break;
			}
			// The first receipt of a group fixes the contributor. The inner loop runs until the
			// file number changes or the file ends.
			nIndIndex = (uint)oIvRopnKsh.FIELDGET(FormFieldSymbols._oano);
			nElemCt = 0;
			// Every accumulator is reset for each contributor, so no sums carry over between rows.
			nSumHigh = 0;
			nSum = 0;
			nSumTot = 0;
			nSumGr1 = 0;
			nSumGr2 = 0;
			nSumBtw1 = 0;
			nSumBtw2 = 0;
			nSumBtw3 = 0;
			nSumBtw4 = 0;
			// An empty string converts to an empty date, which compares lower than any real date,
			// so the first receipt always sets both values.
			dHighDate = RtFn.CToD(CoreFn.Space(10u));
			dLastDate = RtFn.CToD(CoreFn.Space(10u));
			nGrp = 0u;
			nInRangeA = 0;
			nInRangeB = 0;
			if (lPeriods)
			{
				// Each period total is reset to 0 for this contributor. When lPeriods is off,
				// aAmount is not written to the row.
				RtFn.AFill(aAmount, 0, __Usual._NIL, __Usual._NIL);
			}
			// This inner loop walks every receipt of one contributor. It needs the FILE order set
			// above so that a contributor's receipts are contiguous; otherwise one contributor
			// would produce several rows.
			while (__Usual.__InexactEquals(nIndIndex, oIvRopnKsh.FIELDGET(FormFieldSymbols._oano)) && !(bool)oIvRopnKsh.EoF)
			{
				// DoEvents processes pending window messages, which is how lAbortWindow can change
				// while this loop runs.
				RtFn.DoEvents();
				if (lAbortWindow)
				{
					break;
				}
				// Only receipts from the current branch are considered. All other receipts are
				// skipped.
				if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					lGood = true;
					nInRangeA = 0;
					nInRangeB = 0;
					if (nPeriods != 0u)
					{
						cPman = (string)oIvRopnKsh.FIELDGET(FormFieldSymbols._opgyr);
						// At2 finds the receipt's period code inside cPy. The returned position is
						// then turned into a slot number.
						nMaxOrg = CoreFn.At2(cPman, cPy);
						// Periods are packed into cPy as 5-character slots, so a match at position
						// p maps to slot (p+4)/5. Example: a match at 1 gives slot 1, a match at 6
						// gives slot 2, and 0 (no match) stays 0. This relies on every period code
						// being padded to exactly 5 characters.
						nGrp = nMaxOrg > 0u ? (nMaxOrg + 4u) / 5u : 0u;
					}
					// The filters are tried in order and the first failure rejects the receipt:
					// key type, then an empty _occi field unless the type is "IK", then county,
					// then period membership.
					if (!RtFn.Empty(cKeyStr) && ZipCodes.Functions.XGetKey(nIndIndex, oIvMaster) != cKeyStr)
					{
						lGood = false;
					}
					else if (RtFn.Empty(oIvRopnKsh.FIELDGET(FormFieldSymbols._occi))
						&& __Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._otype), "IK"))
					{
						lGood = false;
					}
					else if (!RtFn.Empty(cCounty)
						&& __Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(FormFieldSymbols._ocounty), cCounty))
					{
						lGood = false;
					}
					else if (nGrp == 0u && nPeriods > 0u && !lPeriods)
					{
						lGood = false;
					}
					if (lGood)
					{
						// An empty start date skips range A, so nInRangeA stays 0 for this
						// receipt.
						if (!RtFn.Empty(uDate1A))
						{
							if ((__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) >= uDate1A
								&& (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) <= uDate2A)
							{
								nInRangeA = 1;
							}
						}
						if (!RtFn.Empty(uDate1B))
						{
							if ((__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) >= uDate1B
								&& (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) <= uDate2B)
							{
								nInRangeB = 1;
							}
						}
						// The range test applies only when range A has a date. If only range B is
						// filled, B is evaluated but does not exclude receipts.
						if (!RtFn.Empty(uDate1A) || !RtFn.Empty(uDate2A))
						{
							// The two flags are added, so passing either range is enough. Example:
							// with both ranges set, a receipt inside range B and outside range A
							// still passes.
							lGood = nInRangeA + nInRangeB > 0;
						}
					}
					// A receipt that fails the other filters but falls in a selected period still
					// counts toward the per-period columns when period columns are on. It is not
					// added to the total unless lGood is true.
					if (lGood || (nGrp > 0u && lPeriods))
					{
						// nGrp is zero for receipts outside the listed periods, so nothing is
						// added to aAmount for them.
						if (nGrp != 0u)
						{
							// aAmount is 1-based by period order, matching the period columns that
							// MakeDbf added.
							aAmount[(int)nGrp - 1] = aAmount[(int)nGrp - 1] + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
						}
						// Each nSumBtw total feeds the matching Pg test. Slot 1 is the first
						// entered code, not necessarily the code typed into the first field.
						if (nGrp == 1u)
						{
							nSumBtw1 = (__Float)((__Usual)nSumBtw1 + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						}
						else if (nGrp == 2u)
						{
							nSumBtw2 = (__Float)((__Usual)nSumBtw2 + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						}
						else if (nGrp == 3u)
						{
							nSumBtw3 = (__Float)((__Usual)nSumBtw3 + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						}
						else if (nGrp == 4u)
						{
							nSumBtw4 = (__Float)((__Usual)nSumBtw4 + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						}
						// The range sums take every receipt that reached this block, including
						// period-only receipts that failed other filters.
						if (nInRangeA == 1)
						{
							nSumGr1 = (__Float)((__Usual)nSumGr1 + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						}
						if (nInRangeB == 1)
						{
							nSumGr2 = (__Float)((__Usual)nSumGr2 + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						}
					}
					// The last and highest receipt values are taken from every receipt of the
					// contributor in this branch, including ones rejected by the filters.
					if ((__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate) > dLastDate)
					{
						dLastDate = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
						nSum = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
					}
					// Strictly greater means a tie keeps the earlier receipt in FILE order.
					// Amounts of zero or less never replace the initial 0, so dHighDate can stay
					// empty.
					if ((__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt) > nSumHigh)
					{
						dHighDate = (__Date)oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
						nSumHigh = (__Float)oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt);
					}
					if (lGood)
					{
						nElemCt++;
						nSumTot = (__Float)((__Usual)nSumTot + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						// nPerSum is shown live in oDCFxTotal as a running total over all
						// contributors scanned so far.
						nPerSum = (__Float)((__Usual)nPerSum + oIvRopnKsh.FIELDGET(FormFieldSymbols._oamt));
						oDCFxTotal.Buffer = RtFn.Str3(nPerSum, 10u, 2u);
					}
				}
				// Skip runs for receipts from other branches too, so the inner loop always moves
				// forward and the bar advances once per receipt.
				oIvRopnKsh.Skip(1);
				oDCPrintBar.Advance(1);
			}
			// A contributor enters the output only if at least one receipt passed the filters. The
			// aggregate, highest and period tests below can then only remove the contributor.
			lGood = nElemCt > 0;
			if (lGood && !RtFn.Empty(oDCAggrAGLER.Buffer))
			{
				// Example: operator "G" with a limit of 100 and a range-A sum of 75 fails, so the
				// contributor is dropped before the later tests run.
				lGood = (bool)XVGLER(oDCAggrAGLER.Buffer, oDCAggr1ASLE.Buffer,
					oDCAggr2ASLE.Buffer, nSumGr1);
			}
			if (lGood && !RtFn.Empty(oDCAggrBGLER.Buffer))
			{
				lGood = (bool)XVGLER(oDCAggrBGLER.Buffer, oDCAggr1BSLE.Buffer,
					oDCAggr2BSLE.Buffer, nSumGr2);
			}
			if (lGood && !RtFn.Empty(oDCHighGLER.Buffer))
			{
				lGood = (bool)XVGLER(oDCHighGLER.Buffer, oDCHigh1SLE.Buffer,
					oDCHigh2SLE.Buffer, nSumHigh);
			}
			// The period test is skipped when no period operator is set, so nGrpNeeded of 0 under
			// "ALL" never applies.
			if (lGood && !RtFn.Empty(oDCPg1GLER.Buffer + oDCPg2GLER.Buffer +
				oDCPg3GLER.Buffer + oDCPg4GLER.Buffer))
			{
				nGrpPassed = 0;
				if (!RtFn.Empty(oDCPg1GLER.Buffer) && (bool)XVGLER(oDCPg1GLER.Buffer, oDCPg1ASLE.Buffer,
					oDCPg1BSLE.Buffer, nSumBtw1))
				{
					nGrpPassed++;
				}
				if (!RtFn.Empty(oDCPg2GLER.Buffer) && (bool)XVGLER(oDCPg2GLER.Buffer, oDCPg2ASLE.Buffer,
					oDCPg2BSLE.Buffer, nSumBtw2))
				{
					nGrpPassed++;
				}
				if (!RtFn.Empty(oDCPg3GLER.Buffer) && (bool)XVGLER(oDCPg3GLER.Buffer, oDCPg3ASLE.Buffer,
					oDCPg3BSLE.Buffer, nSumBtw3))
				{
					nGrpPassed++;
				}
				if (!RtFn.Empty(oDCPg4GLER.Buffer) && (bool)XVGLER(oDCPg4GLER.Buffer, oDCPg4ASLE.Buffer,
					oDCPg4BSLE.Buffer, nSumBtw4))
				{
					nGrpPassed++;
				}
				// Under "ANY", one passing period test is enough (nGrpNeeded = 1). Under "ALL",
				// every period test with a condition must pass.
				if (nGrpPassed < nGrpNeeded)
				{
					lGood = false;
				}
			}
			if (lGood)
			{
				// The row is appended before FillAddr, because FillAddr writes its fields into the
				// current record.
				oIvBrwxxx.NoLockAppend();
				// aDateHigh is the eight-slot phone array built before the scan. It is reused for
				// every row and passed to XPhoneArray through FillAddr.
				FillAddr(nIndIndex, aDateHigh);
				if (lHighest)
				{
					// High_Cont and High_Date exist only when lHighest is set, matching the
					// columns MakeDbf added.
					oIvBrwxxx.FIELDPUT(FormFieldSymbols._high_cont, nSumHigh);
					oIvBrwxxx.FIELDPUT(FormFieldSymbols._high_date, RtFn.DToC(dHighDate));
				}
				if (lLast)
				{
					oIvBrwxxx.FIELDPUT(FormFieldSymbols._last_cont, nSum);
				}
				// Last_Date exists in both layouts, so it is always written. Last_Cont exists only
				// when lLast is set.
				oIvBrwxxx.FIELDPUT(FormFieldSymbols._last_date, RtFn.DToC(dLastDate));
				oIvBrwxxx.FIELDPUT(FormFieldSymbols._total, nSumTot);
				if (lPeriods)
				{
					for (nMaxOrg = 1u; nMaxOrg <= nPeriods; nMaxOrg++)
					{
						// These field names come from the trimmed period codes, so they must match
						// the names MakeDbf gave the columns.
						oIvBrwxxx.FIELDPUT(RtFn.String2Symbol(CoreFn.RTrim((string)aPeriodList[(int)nMaxOrg - 1, 0])), aAmount[(int)nMaxOrg - 1]);
					}
				}
				// nRecords is increased before display, so the counter shows the number of rows
				// appended so far.
				oDCFxRecords.Buffer = RtFn.Str2(++nRecords, 7u);
			}
		}
		// This message is replaced at once when output is on.
		oDCFxHelp.Buffer = "Sorting Output";
		if (__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
		{
			oDCFxHelp.Buffer = "Creating Output File";
			// The bar is reset to the row count, since the export walks the result rows, not the
			// receipts.
			oDCPrintBar.InitShow(nRecords);
			// The CSV is written only after all rows exist, and not after an abort. pHand was
			// opened before the scan and is closed here.
			if (!lAbortWindow)
			{
				ZipCodes.Functions.DBF2CSV(oIvBrwxxx, pHand, false, "XX", true, oDCPrintBar);
			}
			oDCFxHelp.Buffer = "Closing File";
			// FClose runs after an abort too, so the created file is closed and left in place
			// without CSV content.
			CoreFn.FClose((IntPtr)pHand);
			RtFn.CollectForced();
		}
		// An aborted scan returns false, so its partial rows are neither announced nor printed.
		return !lAbortWindow;
	}

	[ClipperCallingConvention(new string[] { "aPGYR" })]
	public virtual __Usual OpenFiles(params __Usual[] x)
	{
		__Usual aPGYR = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

		// Each file is opened only if not already in use. The first failure returns false and
		// leaves earlier files open.
		if (oIvMaster == null || !(bool)oIvMaster.Used)
		{
			oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
			if (!(bool)oIvMaster.Used)
			{
				return false;
			}
		}
		if (oIvMastr2 == null || !(bool)oIvMastr2.Used)
		{
			oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
			if (!(bool)oIvMastr2.Used)
			{
				return false;
			}
		}
		if (oIvRopnKsh == null || !(bool)oIvRopnKsh.Used)
		{
			// The filter is set only when the file is opened here, so a file that is already open
			// keeps its current filter.
			oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
			if (!(bool)oIvRopnKsh.Used)
			{
				return false;
			}
			// Receipts without a date are hidden from every scan and from the date lookups.
			oIvRopnKsh.SetFilter(__Usual._NIL, "!EMPTY(ODATE)");
		}
		if (oIvEopnKsh == null || !(bool)oIvEopnKsh.Used)
		{
			oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
			if (!(bool)oIvEopnKsh.Used)
			{
				return false;
			}
			oIvEopnKsh.SetFilter(__Usual._NIL, "!EMPTY(ODATE)");
		}

		// The browse file is rebuilt on every run, even when the source files are already open.
		MakeDbf(aPGYR);

		// The result is true whenever all four files are open. MakeDbf's result is not checked.
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] x)
	{
		SaveAsDialog oDlg;
		string cType = "CSV";
		string cInitial;
		// The file dialog starts in the temp path unless the current name already points into a
		// DATA folder.
		if (!CoreFn.Instr("\\DATA\\", CoreFn.Upper((string)oDCFileNameSLE.Buffer)))
		{
			cInitial = ZipCodes.Functions.GLOcTEMPPATH + "*." + cType;
		}
		else
		{
			cInitial = CoreFn.Trim((string)oDCFileNameSLE.Buffer);
		}
		oDlg = new SaveAsDialog(this, cInitial);
		oDlg.Caption = "Output File Name";
		oDlg.Show();
		// An empty dialog result leaves the current file name in place.
		if (!RtFn.Empty(oDlg.FileName))
		{
			oDCFileNameSLE.Buffer = oDlg.FileName;
		}
		oDlg.Destroy();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		// Printing is on by default. PrintDisplay sets lPrint back to true after each completed
		// run.
		lPrint = true;

		// Each period code field is linked to its description field, and every input gets
		// oDCFxHelp and a ParentMs text.
		oDCPGYR1SLE.DescControl = oDCPGYR1DSLE;
		oDCPGYR2SLE.DescControl = oDCPGYR2DSLE;
		oDCPGYR3SLE.DescControl = oDCPGYR3DSLE;
		oDCPGYR4SLE.DescControl = oDCPGYR4DSLE;
		oDCPGYR1SLE.ParentFx = oDCFxHelp;
		oDCPGYR1DSLE.ParentFx = oDCFxHelp;
		oDCPGYR2SLE.ParentFx = oDCFxHelp;
		oDCPGYR2DSLE.ParentFx = oDCFxHelp;
		oDCPGYR3SLE.ParentFx = oDCFxHelp;
		oDCPGYR3DSLE.ParentFx = oDCFxHelp;
		oDCPGYR4SLE.ParentFx = oDCFxHelp;
		oDCPGYR4DSLE.ParentFx = oDCFxHelp;
		oDCPGYR1SLE.ParentMs = "Enter an Election Period to include.  Hit <F3> to Search.";
		oDCPGYR1DSLE.ParentMs = "Enter the name of an Election Period to include.  Hit <F3> to Search.";
		oDCPGYR2SLE.ParentMs = "Enter an Election Period to include.  Hit <F3> to Search.";
		oDCPGYR2DSLE.ParentMs = "Enter the name of an Election Period to include.  Hit <F3> to Search.";
		oDCPGYR3SLE.ParentMs = "Enter an Election Period to include.  Hit <F3> to Search.";
		oDCPGYR3DSLE.ParentMs = "Enter the name of an Election Period to include.  Hit <F3> to Search.";
		oDCPGYR4SLE.ParentMs = "Enter an Election Period to include.  Hit <F3> to Search.";
		oDCPGYR4DSLE.ParentMs = "Enter the name of an Election Period to include.  Hit <F3> to Search.";

		oDCDate1ASLE.ParentFx = oDCFxHelp;
		oDCDate2ASLE.ParentFx = oDCFxHelp;
		oDCDate1ASLE.ParentMs = "Enter the BEGINNING DATE of your report, or leave blank to disregard.";
		oDCDate2ASLE.ParentMs = "Enter the ENDING DATE of your report, or leave blank to disregard.";
		oDCDate1BSLE.ParentFx = oDCFxHelp;
		oDCDate2BSLE.ParentFx = oDCFxHelp;
		oDCDate1BSLE.ParentMs = "Enter the BEGINNING DATE of the second period to evaluate.  Leave blank to disregard.";
		oDCDate2BSLE.ParentMs = "Enter the ENDING DATE of the second period to evaluate.  Leave blank to disregard.";
		oDCFileNameSLE.ParentFx = oDCFxHelp;
		// The default output file is summary.csv in the temp path. EditFocusChange adds ".CSV"
		// only to names typed without a dot.
		oDCFileNameSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH + "summary.csv";

		// The county field is linked to its description field in the same way as the period codes.
		oDCCountySLE.DescControl = oDCCountyDSLE;
		oDCCountySLE.ParentFx = oDCFxHelp;
		oDCCountyDSLE.ParentFx = oDCFxHelp;

		oDCAggrAGLER.ParentFx = oDCFxHelp;
		oDCAggr1ASLE.ParentFx = oDCFxHelp;
		oDCAggr2ASLE.ParentFx = oDCFxHelp;
		oDCAggrBGLER.ParentFx = oDCFxHelp;
		oDCAggr1BSLE.ParentFx = oDCFxHelp;
		oDCAggr2BSLE.ParentFx = oDCFxHelp;
		oDCPg1GLER.ParentFx = oDCFxHelp;
		oDCPg1BSLE.ParentFx = oDCFxHelp;
		oDCPg1ASLE.ParentFx = oDCFxHelp;
		oDCPg2GLER.ParentFx = oDCFxHelp;
		oDCPg2ASLE.ParentFx = oDCFxHelp;
		oDCPg2BSLE.ParentFx = oDCFxHelp;
		oDCPg3GLER.ParentFx = oDCFxHelp;
		oDCPg3ASLE.ParentFx = oDCFxHelp;
		oDCPg3BSLE.ParentFx = oDCFxHelp;
		oDCHighGLER.ParentFx = oDCFxHelp;
		oDCHigh1SLE.ParentFx = oDCFxHelp;
		oDCHigh2SLE.ParentFx = oDCFxHelp;

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "lBrowser" })]
	public override unsafe __Usual PrintDisplay(params __Usual[] x)
	{
		__Usual lBrowser = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		// Holds the unmanaged strings created for ShellExecute. The finally block frees them on
		// every exit.
		List<IntPtr> aPszList = new List<IntPtr>();
		__Array aBuffers;
		string cMessage;
		try
		{
			cMessage = "";
			// lStartPrn is true while a print job is running, so a repeated request returns
			// without doing anything.
			if (lStartPrn)
			{
				return false;
			}
			// XValidFields fills missing range-A ends and checks the maximum amounts before any
			// control is locked.
			if (!(bool)XValidFields())
			{
				return false;
			}
			// A missing argument defaults to printing rather than browsing.
			RtFn.Default(ref lBrowser, false);
			// Each entry is the code padded to five characters plus 0. Empty fields are skipped,
			// so entry positions follow the order codes were entered, not field numbers.
			aBuffers = new __Array();
			if (!RtFn.Empty(oDCPGYR1SLE.Buffer))
			{
				RtFn.AAdd(aBuffers, new __Array(new __Usual[] { RtFn.PadR(oDCPGYR1SLE.Buffer, 5, " "), 0 }));
			}
			if (!RtFn.Empty(oDCPGYR2SLE.Buffer))
			{
				RtFn.AAdd(aBuffers, new __Array(new __Usual[] { RtFn.PadR(oDCPGYR2SLE.Buffer, 5, " "), 0 }));
			}
			if (!RtFn.Empty(oDCPGYR3SLE.Buffer))
			{
				RtFn.AAdd(aBuffers, new __Array(new __Usual[] { RtFn.PadR(oDCPGYR3SLE.Buffer, 5, " "), 0 }));
			}
			if (!RtFn.Empty(oDCPGYR4SLE.Buffer))
			{
				RtFn.AAdd(aBuffers, new __Array(new __Usual[] { RtFn.PadR(oDCPGYR4SLE.Buffer, 5, " "), 0 }));
			}
			// The controls are locked before files are opened. The failure path unlocks them again
			// before returning.
			EnableDisableControls(0);
			if (!(bool)OpenFiles(aBuffers))
			{
				EnableDisableControls(1);
				return false;
			}
			// An open-ended range A is closed with today's date or with the earliest receipt date.
			// The DATE order is used only for that lookup and then reset to FILE, which MakeRpt
			// needs.
			if (!RtFn.Empty(oDCDate1ASLE.Buffer))
			{
				if (RtFn.Empty(oDCDate2ASLE.Buffer))
				{
					oDCDate2ASLE.Buffer = RtFn.Today();
				}
			}
			if (!RtFn.Empty(oDCDate2ASLE.Buffer))
			{
				if (RtFn.Empty(oDCDate1ASLE.Buffer))
				{
					// Because OpenFiles filtered out undated receipts, the top of DATE order is
					// the earliest dated receipt.
					oIvRopnKsh.SetOrder("DATE");
					oIvRopnKsh.GoTop();
					oDCDate1ASLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
					oIvRopnKsh.SetOrder("FILE");
					oIvRopnKsh.GoTop();
				}
			}
			if (!RtFn.Empty(oDCDate1BSLE.Buffer))
			{
				if (RtFn.Empty(oDCDate2BSLE.Buffer))
				{
					oDCDate2BSLE.Buffer = RtFn.Today();
				}
			}
			if (!RtFn.Empty(oDCDate2BSLE.Buffer))
			{
				if (RtFn.Empty(oDCDate1BSLE.Buffer))
				{
					oIvRopnKsh.SetOrder("DATE");
					oIvRopnKsh.GoTop();
					oDCDate1BSLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
					oIvRopnKsh.SetOrder("FILE");
					oIvRopnKsh.GoTop();
				}
			}
			// The trimmed file name is stored for MakeRpt's FCreate and for the browse window.
			cExcelFileName = CoreFn.AllTrim((string)oDCFileNameSLE.Buffer);
			// An aborted or failed MakeRpt skips browsing, the open prompt and printing, and goes
			// straight to unlocking the controls.
			if (__Usual.__InexactEquals(MakeRpt(aBuffers), true))
			{
				if (__Usual.__InexactEquals(lBrowser, true))
				{
					// Browse mode shows the grid and returns before printing. The controls are
					// re-enabled first, because EnableDisableControls(0) disabled them.
					oDataBrowseWindow = new XDataBrowseWindow(Owner, __Usual._NIL, cExcelFileName);
					RtFn.IVarPut(oDataBrowseWindow, "Caption", "Receipt Summary");
					RtFn.IVarPut(oDataBrowseWindow, "BrowseDB", oIvBrwxxx);
					if ((bool)RtFn.Send(oDataBrowseWindow, "BuildDbGrid", new __Array(), false))
					{
						RtFn.Send(oDataBrowseWindow, "Show");
					}
					EnableDisableControls(1);
					// Browse mode returns false even though the report was built, so callers
					// cannot tell it apart from a failed run by the result alone.
					return false;
				}
				if (__Usual.__InexactEquals(oDCOutputCBX.Checked, true))
				{
					cMessage = "The following file has been created: " + CoreFn.RTrim(cExcelFileName) +
						"  This file can be viewed in Excel or Open Office, or emailed.  Would you like to open it?";
					if (ZipCodes.Functions.YesNoBox(cMessage, "Open Excel File"))
					{
						// String2Psz records the unmanaged copy in aPszList so the finally block
						// can release it.
						__Psz pszFile = new __Psz(CompilerServices.String2Psz(CoreFn.RTrim(cExcelFileName), aPszList));
						VOWin32APILibrary.Functions.ShellExecute(null, OpenLiterals.OpenTextTwo, pszFile, default(__Psz), default(__Psz), 1);
					}
				}
				if (lPrint)
				{
					// lStartPrn is set during printing so that a second request returns at once.
					lStartPrn = true;
					nReportNo = 212;
					// The print window is created for this dialog and given the same criteria,
					// status controls and open files this run used.
					oPrintWindow = new ContSumPrint(this, Caption, sOutDevice, nReportNo);
					if ((bool)RtFn.Send(oPrintWindow, "IsValid"))
					{
						RtFn.Send(oPrintWindow, "InitValues", aBuffers, oDCDate1ASLE.Buffer,
							oDCDate2ASLE.Buffer, oDCDate1BSLE.Buffer, oDCDate2BSLE.Buffer,
							cKeyStr, oDCElectionRBG.Value, oDCPrintBar,
							oDCFxHelp, oDCFxRecords, oDCFxTotal);
						RtFn.Send(oPrintWindow, "InitFiles", oIvMaster, oIvMastr2, oIvRopnKsh,
							oIvBrwxxx);
						// The print window is destroyed after printing, and lStartPrn is cleared
						// whether or not it was valid.
						RtFn.Send(oPrintWindow, "StartPrinting", true, lPrint);
						RtFn.Send(oPrintWindow, "Destroy");
					}
					else
					{
						ZipCodes.Functions.XNotValidPrinterObject((string)Caption);
					}
					lStartPrn = false;
				}
			}
			// After a print or a declined prompt, the controls are unlocked and focus returns to
			// the first date field.
			EnableDisableControls(1);
			oDCDate1ASLE.SetFocus();
			lPrint = true;
			return true;
		}
		finally
		{
			// The unmanaged strings built for ShellExecute are released here on every exit path.
			CompilerServices.String2PszRelease(aPszList);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x)
	{
		// The branch table is positioned on the current branch record before the dialog is shown.
		ZipCodes.Functions.GLOoIVBRANCH.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
		// "ANY" is the default, so one passing period test is enough unless the user chooses
		// "ALL".
		oDCElectionRBG.Value = "ANY";
		if (!ZipCodes.Functions.GLOlMULTIBRN)
		{
			oDCAllCmteCBX.Hide();
		}
		// Calling with 1 shows the criteria in their restored state and hides the progress fields.
		EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] x)
	{
		// A one-sided range A is completed from the receipt file's date bounds. Min and Max keep
		// the filled date on the correct side.
		if (RtFn.Empty(oDCDate1ASLE.Buffer) && !RtFn.Empty(oDCDate2ASLE.Buffer))
		{
			// Example: with only an end date that is earlier than every receipt, Min makes the
			// start equal to the end, so the range covers one day.
			oDCDate1ASLE.Buffer = RtFn.Min(ZipCodes.Functions.XOpnDate(1, ZipCodes.Functions.GLOoIVROPNKSH), oDCDate2ASLE.Buffer);
		}
		if (RtFn.Empty(oDCDate2ASLE.Buffer) && !RtFn.Empty(oDCDate1ASLE.Buffer))
		{
			oDCDate2ASLE.Buffer = RtFn.Max(ZipCodes.Functions.XOpnDate(2, ZipCodes.Functions.GLOoIVROPNKSH), oDCDate1ASLE.Buffer);
		}
		// After the two fills above, both ends of range A are either empty or set. Range B is not
		// checked here.
		if (oDCDate2ASLE.Buffer < oDCDate1ASLE.Buffer)
		{
			ZipCodes.Functions.MsgBox("The ending date must be later than the beginning date", "Invalid Dates");
			oDCDate2ASLE.SetFocus();
			return false;
		}
		// With the maximum option on, both limits must be non-zero.
		if (__Usual.__InexactEquals(oDCMaxCBX.Checked, true))
		{
			// A zero maximum for either individuals or PACs stops the run and puts focus on that
			// field.
			if (__Usual.__InexactEquals(oDCIndMaxSLE.Buffer, 0))
			{
				ZipCodes.Functions.MsgBox("The report needs a maximum amount for individuals.", "Need Max Amount");
				oDCIndMaxSLE.SetFocus();
				return false;
			}
			if (__Usual.__InexactEquals(oDCPACMaxSLE.Buffer, 0))
			{
				ZipCodes.Functions.MsgBox("The report needs a maximum amount for PACs", "Need Max Amount");
				oDCPACMaxSLE.SetFocus();
				return false;
			}
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { "cGLER", "nTot1", "nTot2", "nSum" })]
	public virtual __Usual XVGLER(params __Usual[] x)
	{
		__Usual cGler = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Usual nTot1 = (x != null && x.Length >= 2) ? x[1] : __Usual._NIL;
		__Usual nTot2 = (x != null && x.Length >= 3) ? x[2] : __Usual._NIL;
		__Usual nSum = (x != null && x.Length >= 4) ? x[3] : __Usual._NIL;
		// nTot1 is the first limit, nTot2 the upper limit used only by "R", and nSum the total
		// being tested.
		bool lRtn = true;
		// Codes: L means at most nTot1, G means at least nTot1, E means equal to nTot1, and R
		// means between nTot1 and nTot2 inclusive. An empty or unknown code always passes.
		if (__Usual.__InexactEquals(cGler, "L") && nSum > nTot1)
		{
			lRtn = false;
		}
		else if (__Usual.__InexactEquals(cGler, "G") && nSum < nTot1)
		{
			lRtn = false;
		}
		else if (__Usual.__InexactEquals(cGler, "E") && __Usual.__InexactNotEquals(nSum, nTot1))
		{
			lRtn = false;
		}
		else if (__Usual.__InexactEquals(cGler, "R"))
		{
			// Example: "R" with limits 50 and 200 passes sums of 50 and 200 and fails 49.99 and
			// 200.01.
			if (nSum < nTot1 || nSum > nTot2)
			{
				lRtn = false;
			}
		}
		return lRtn;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// Each file is closed if it was ever opened. The fields keep their references after
		// closing.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		if (oIvMastr2 != null)
		{
			oIvMastr2.Close();
		}
		if (oIvRopnKsh != null)
		{
			oIvRopnKsh.Close();
		}
		if (oIvEopnKsh != null)
		{
			oIvEopnKsh.Close();
		}
		if (oIvBrwxxx != null)
		{
			oIvBrwxxx.Close();
		}
		return __Usual._NIL;
	}

	// Properties
	public virtual __Usual Aggr1ASLE { get { return oDCAggr1ASLE; } }
	/// <summary>
	/// Read-only accessors that return the controls themselves as usual values.
	/// </summary>
	public virtual __Usual Aggr1BSLE { get { return oDCAggr1BSLE; } }
	public virtual __Usual Aggr2ASLE { get { return oDCAggr2ASLE; } }
	public virtual __Usual Aggr2BSLE { get { return oDCAggr2BSLE; } }
	public virtual __Usual AggrAGLER { get { return oDCAggrAGLER; } }
	public virtual __Usual AggrBGLER { get { return oDCAggrBGLER; } }
	public virtual __Usual CountySLE { get { return oDCCountySLE; } }
	public virtual __Usual FileNameSLE { get { return oDCFileNameSLE; } }
	public virtual __Usual High1SLE { get { return oDCHigh1SLE; } }
	public virtual __Usual High2SLE { get { return oDCHigh2SLE; } }
	public virtual __Usual HighestCBX { get { return oDCHighestCBX; } }
	public virtual __Usual HighGLER { get { return oDCHighGLER; } }
	public virtual __Usual IndMaxSLE { get { return oDCIndMaxSLE; } }
	public virtual __Usual LastCBX { get { return oDCLastCBX; } }
	public virtual __Usual MaxCBX { get { return oDCMaxCBX; } }
	public virtual __Usual OutputCBX { get { return oDCOutputCBX; } }
	public virtual __Usual PACMaxSLE { get { return oDCPACMaxSLE; } }
	public virtual __Usual PeriodCBX { get { return oDCPeriodCBX; } }
	public virtual __Usual Pg1ASLE { get { return oDCPg1ASLE; } }
	public virtual __Usual Pg1BSLE { get { return oDCPg1BSLE; } }
	public virtual __Usual Pg1GLER { get { return oDCPg1GLER; } }
	public virtual __Usual Pg2ASLE { get { return oDCPg2ASLE; } }
	public virtual __Usual Pg2BSLE { get { return oDCPg2BSLE; } }
	public virtual __Usual Pg2GLER { get { return oDCPg2GLER; } }
	public virtual __Usual Pg3ASLE { get { return oDCPg3ASLE; } }
	public virtual __Usual Pg3BSLE { get { return oDCPg3BSLE; } }
	public virtual __Usual Pg3GLER { get { return oDCPg3GLER; } }
	public virtual __Usual Pg4ASLE { get { return oDCPg4ASLE; } }
	public virtual __Usual Pg4BSLE { get { return oDCPg4BSLE; } }
	public virtual __Usual Pg4GLER { get { return oDCPg4GLER; } }
	public virtual __Usual SummaryCBX { get { return oDCSummaryCBX; } }
}
