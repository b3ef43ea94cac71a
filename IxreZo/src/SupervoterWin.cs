/*
 * Runs a data window where the user picks which of up to 24 election columns to examine, up to
 * five county codes, up to two party codes and one or more "k of n" thresholds, then prints report
 * 220 through a SupervoterPrint window. PostInit labels the election columns from 24 fields of the
 * shared settings record and hides the unnamed ones. EditChange counts the filled election fields
 * into nElections, and that count decides which of the eight threshold boxes are visible.
 * PrintDisplay checks the form with XValidFields, locks it with EnableDisableControls(0), gathers
 * the selections into arrays and hands them with the MASTER file to the print window, then unlocks
 * the form with EnableDisableControls(1). ButtonClick and PBCSVSelect manage the optional CSV
 * output path, and XWindowAxit closes the MASTER file that the last run left open.
 */
using System;
using System.IO;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class SupervoterWin : XDataWindow {
	/// <summary>
	/// Twenty-four election entry fields. EditChange reads only the first character of each, so any
	/// non-blank first character counts that election as chosen. PrintDisplay passes each trimmed
	/// buffer in its own fixed slot of aResults.
	/// </summary>
	protected XTextSLE oDCVoteHist1SLE;

	protected XTextSLE oDCVoteHist2SLE;

	protected XTextSLE oDCVoteHist3SLE;

	protected XTextSLE oDCVoteHist4SLE;

	protected XTextSLE oDCVoteHist5SLE;

	protected XTextSLE oDCVoteHist6SLE;

	protected XTextSLE oDCVoteHist7SLE;

	protected XTextSLE oDCVoteHist8SLE;

	protected XTextSLE oDCVoteHist9SLE;

	protected XTextSLE oDCVoteHist10SLE;

	protected XTextSLE oDCVoteHist11SLE;

	protected XTextSLE oDCVoteHist12SLE;

	protected XTextSLE oDCVoteHist13SLE;

	protected XTextSLE oDCVoteHist14SLE;

	protected XTextSLE oDCVoteHist15SLE;

	protected XTextSLE oDCVoteHist16SLE;

	protected XTextSLE oDCVoteHist17SLE;

	protected XTextSLE oDCVoteHist18SLE;

	protected XTextSLE oDCVoteHist19SLE;

	protected XTextSLE oDCVoteHist20SLE;

	protected XTextSLE oDCVoteHist21SLE;

	protected XTextSLE oDCVoteHist22SLE;

	protected XTextSLE oDCVoteHist23SLE;

	protected XTextSLE oDCVoteHist24SLE;

	/// <summary>
	/// Captions for the election fields. PostInit fills them from the 24 settings fields and hides
	/// a column whose caption comes out empty.
	/// </summary>
	protected XFixedText oDCFxVoteHist1;

	protected XFixedText oDCFxVoteHist2;

	protected XFixedText oDCFxVoteHist3;

	protected XFixedText oDCFxVoteHist4;

	protected XFixedText oDCFxVoteHist5;

	protected XFixedText oDCFxVoteHist6;

	protected XFixedText oDCFxVoteHist7;

	protected XFixedText oDCFxVoteHist8;

	protected XFixedText oDCFxVoteHist9;

	protected XFixedText oDCFxVoteHist10;

	protected XFixedText oDCFxVoteHist11;

	protected XFixedText oDCFxVoteHist12;

	protected XFixedText oDCFxVoteHist13;

	protected XFixedText oDCFxVoteHist14;

	protected XFixedText oDCFxVoteHist15;

	protected XFixedText oDCFxVoteHist16;

	protected XFixedText oDCFxVoteHist17;

	protected XFixedText oDCFxVoteHist18;

	protected XFixedText oDCFxVoteHist19;

	protected XFixedText oDCFxVoteHist20;

	protected XFixedText oDCFxVoteHist21;

	protected XFixedText oDCFxVoteHist22;

	protected XFixedText oDCFxVoteHist23;

	protected XFixedText oDCFxVoteHist24;

	/// <summary>
	/// Five county code fields, each paired with a description control by PostInit. PrintDisplay
	/// collects only the non-empty ones.
	/// </summary>
	protected XCountySLE oDCCounty1SLE;

	protected XDescControl oDCCounty1DSLE;

	protected XCountySLE oDCCounty2SLE;

	protected XDescControl oDCCounty2DSLE;

	protected XCountySLE oDCCounty3SLE;

	protected XDescControl oDCCounty3DSLE;

	protected XCountySLE oDCCounty4SLE;

	protected XDescControl oDCCounty4DSLE;

	protected XCountySLE oDCCounty5SLE;

	protected XDescControl oDCCounty5DSLE;

	protected XCheckBox oDCCntyExcludeCBX;

	protected GroupBox oDCCountyGB;

	/// <summary>
	/// Eight threshold boxes. EditChange shows box k only when at least k elections are filled in
	/// and captions it "k of n". PrintDisplay sends the numbers of the checked boxes in aOffices.
	/// </summary>
	protected XCheckBox oDCCheckBox1;

	protected XCheckBox oDCCheckBox2;

	protected XCheckBox oDCCheckBox3;

	protected XCheckBox oDCCheckBox4;

	protected XCheckBox oDCCheckBox5;

	protected XCheckBox oDCCheckBox6;

	protected XCheckBox oDCCheckBox7;

	protected XCheckBox oDCCheckBox8;

	/// <summary>
	/// Two party code fields, paired with description controls by PostInit. Only the non-empty ones
	/// reach aParty.
	/// </summary>
	protected XPartySLE oDCParty1SLE;

	protected XDescControl oDCParty1DSLE;

	protected XPartySLE oDCParty2SLE;

	protected XDescControl oDCParty2DSLE;

	protected XCheckBox oDCPartyExcludeCBX;

	protected GroupBox oDCPartyGB;

	/// <summary>
	/// When this box is ticked at print time, its state goes to InitValues and the FxPctFound label
	/// is shown for the whole run.
	/// </summary>
	protected XCheckBox oDCPrecinctCBX;

	protected XFixedText oDCFxPctFound;

	/// <summary>
	/// The Excel box and the path field beside it decide whether output also goes to a CSV file.
	/// The path is used only when the box is ticked, and it can be typed or chosen through
	/// PBCSVSelect.
	/// </summary>
	protected XCheckBox oDCExcelCBX;

	protected XTextSLE oDCExcelSLE;

	protected PushButton oCCPBSelectCSV;

	protected PushButton oCCPBDisplay;

	protected PushButton oCCPBCancelAbort;

	/// <summary>
	/// Progress bar handed to the print window. It is visible only while a run is in progress.
	/// </summary>
	protected XProgressBar oDCPrintBar;

	/// <summary>
	/// Shared help text. It is set as ParentFx for every code and election field and is also passed
	/// to the print window.
	/// </summary>
	protected XFixedText oDCFxHelp;

    /// <summary>
    /// Found labels, one per threshold box. They are shown during a run only for checked boxes and
    /// are hidden again when the form is unlocked.
    /// </summary>
    protected XFixedText oDCFxFound1;

    protected XFixedText oDCFxFound2;

    protected XFixedText oDCFxFound3;

    protected XFixedText oDCFxFound4;

    protected XFixedText oDCFxFound5;

    protected XFixedText oDCFxFound6;

    protected XFixedText oDCFxFound7;

    protected XFixedText oDCFxFound8;

	/// <summary>
	/// Count of election fields with a non-blank first character. Only EditChange sets it, so it
	/// stays zero until an election field is edited, and XValidFields refuses to print while it is
	/// zero.
	/// </summary>
	private uint nElections;

	/// <summary>
	/// MASTER file opened by PrintDisplay and kept open after the run. Each new run closes the
	/// previous handle first, and XWindowAxit closes the last one.
	/// </summary>
	private XUseFile oIvMaster;


	/// <summary>
	/// Read-only accessors that return the found labels as __Usual values: one per threshold box,
	/// plus FxPctfound for the precinct label.
	/// </summary>
	public virtual __Usual FxFound1 {
		get {
				return (__Usual) oDCFxFound1;
		}
	}

	public virtual __Usual FxFound2 {
		get {
				return (__Usual) oDCFxFound2;
		}
	}

	public virtual __Usual FxFound3 {
		get {
				return (__Usual) oDCFxFound3;
		}
	}

	public virtual __Usual FxFound4 {
		get {
				return (__Usual) oDCFxFound4;
		}
	}

	public virtual __Usual FxFound5 {
		get {
				return (__Usual) oDCFxFound5;
		}
	}

	public virtual __Usual FxFound6 {
		get {
				return (__Usual) oDCFxFound6;
		}
	}

	public virtual __Usual FxFound7 {
		get {
				return (__Usual) oDCFxFound7;
		}
	}

	public virtual __Usual FxFound8 {
		get {
				return (__Usual) oDCFxFound8;
		}
	}

	public virtual __Usual FxPctfound {
		get {
				return (__Usual) oDCFxPctFound;
		}
	}


	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] x) {
		// The event arrives as the first optional argument. When it is missing, the control lookup
		// gets a default value instead of calling IVarGet.
		__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		var oControl = (Control) __Usual.ToObject(!IsNil(oControlEvent) ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));
		// Base handling runs before the SkipEdit check, so the base class sees every click even
		// when this window ignores it.
		base.ButtonClick(new __Usual[] { oControlEvent });

		if (SkipEdit) {
			return __Usual._NIL;
		}

		// Ticking the Excel box enables the path field and the browse button. When the field is
		// empty, the path is seeded with supervoter.csv in the temp folder; an existing path is
		// kept. Unticking disables both controls but leaves the text in place.
		if (oControl.NameSym == FormFieldSymbols._excelcbx) {
			if (oDCExcelCBX.Checked == true) {
				if (Empty(oDCExcelSLE.CurrentText)) {
					oDCExcelSLE.Buffer = ZipCodes.Functions.GLOcTEMPPATH+"supervoter.csv";
				}
				oDCExcelSLE.Enable();
				oCCPBSelectCSV.Enable();
			} else {
				oDCExcelSLE.Disable();
				oCCPBSelectCSV.Disable();
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x) {
		__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		object oControl = __Usual.ToObject(!IsNil(oControlEvent) ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));
		string cTemp = "";
		string cHist = "";

		base.EditChange(new __Usual[] { oControlEvent });

		// Returns early while lSkipEdit is set. By then the base class has already seen the
		// change.
		if (lSkipEdit) {
			return __Usual._NIL;
		}

		// Only edits in one of the 24 election fields recount the elections. Changes in other
		// fields leave nElections and the threshold boxes as they were.
		if (IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist1sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist2sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist3sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist4sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist5sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist6sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist7sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist8sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist9sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist10sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist11sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist12sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist13sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist14sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist15sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist16sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist17sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist18sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist19sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist20sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist21sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist22sle ||
			IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist23sle || IVarGet(oControl, "NameSym") == FormFieldSymbols._votehist24sle) {

			// PadR to length one keeps just the first character of each field, or a space for an
			// empty one. The result is a 24-character string in field order.
			cTemp = PadR(oDCVoteHist1SLE.CurrentText, 1, " ")+PadR(oDCVoteHist2SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist3SLE.CurrentText, 1, " ")+PadR(oDCVoteHist4SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist5SLE.CurrentText, 1, " ")+PadR(oDCVoteHist6SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist7SLE.CurrentText, 1, " ")+PadR(oDCVoteHist8SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist9SLE.CurrentText, 1, " ")+PadR(oDCVoteHist10SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist11SLE.CurrentText, 1, " ")+PadR(oDCVoteHist12SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist13SLE.CurrentText, 1, " ")+PadR(oDCVoteHist14SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist15SLE.CurrentText, 1, " ")+PadR(oDCVoteHist16SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist17SLE.CurrentText, 1, " ")+PadR(oDCVoteHist18SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist19SLE.CurrentText, 1, " ")+PadR(oDCVoteHist20SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist21SLE.CurrentText, 1, " ")+PadR(oDCVoteHist22SLE.CurrentText, 1, " ")+
					PadR(oDCVoteHist23SLE.CurrentText, 1, " ")+PadR(oDCVoteHist24SLE.CurrentText, 1, " ");

			// Removing every space leaves one character per filled field, so the length is the
			// election count. Example: field 1 holds X, field 2 is empty and field 3 holds Y,
			// giving "X Y" plus trailing spaces, then "XY", so nElections is 2.
			cHist = StrTran(AllTrim(cTemp), Space(1), "");
			nElections = SLen(cHist);
			// The count text becomes the "of n" part of every visible caption below.
			cTemp = Str2(nElections, 1);

			// Box k is shown when nElections is at least k. Otherwise it is unchecked as well as
			// hidden, so a threshold above the count is not left checked. With nElections 2, boxes
			// 1 and 2 read "1 of 2" and "2 of 2", and boxes 3 to 8 are cleared. A count above
			// eight still shows only these eight boxes.
			if (nElections != 0) {
				oDCCheckBox1.Caption = "1 of "+cTemp;
				oDCCheckBox1.Show();
			} else {
				oDCCheckBox1.Checked = false;
				oDCCheckBox1.Hide();
			}

			if (nElections > 1) {
				oDCCheckBox2.Caption = "2 of "+cTemp;
				oDCCheckBox2.Show();
			} else {
				oDCCheckBox2.Checked = false;
				oDCCheckBox2.Hide();
			}

			if (nElections > 2) {
				oDCCheckBox3.Caption = "3 of "+cTemp;
				oDCCheckBox3.Show();
			} else {
				oDCCheckBox3.Checked = false;
				oDCCheckBox3.Hide();
			}

			if (nElections > 3) {
				oDCCheckBox4.Caption = "4 of "+cTemp;
				oDCCheckBox4.Show();
			} else {
				oDCCheckBox4.Checked = false;
				oDCCheckBox4.Hide();
			}

			if (nElections > 4) {
				oDCCheckBox5.Caption = "5 of "+cTemp;
				oDCCheckBox5.Show();
			} else {
				oDCCheckBox5.Checked = false;
				oDCCheckBox5.Hide();
			}

			if (nElections > 5) {
				oDCCheckBox6.Caption = "6 of "+cTemp;
				oDCCheckBox6.Show();
			} else {
				oDCCheckBox6.Checked = false;
				oDCCheckBox6.Hide();
			}

			if (nElections > 6) {
				oDCCheckBox7.Caption = "7 of "+cTemp;
				oDCCheckBox7.Show();
			} else {
				oDCCheckBox7.Checked = false;
				oDCCheckBox7.Hide();
			}

			if (nElections > 7) {
				oDCCheckBox8.Caption = "8 of "+cTemp;
				oDCCheckBox8.Show();
			} else {
				oDCCheckBox8.Checked = false;
				oDCCheckBox8.Hide();
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x) {
		// An nParAct of 1 returns the form to its editable state. Any other value, including a
		// missing argument, locks the form for a print run.
		__Usual nParAct = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

		if (nParAct == 1) {
			oDCVoteHist1SLE.Enable();
			oDCVoteHist2SLE.Enable();
			oDCVoteHist3SLE.Enable();
			oDCVoteHist4SLE.Enable();
			oDCVoteHist5SLE.Enable();
			oDCVoteHist6SLE.Enable();
			oDCVoteHist7SLE.Enable();
			oDCVoteHist8SLE.Enable();
			oDCVoteHist9SLE.Enable();
			oDCVoteHist10SLE.Enable();
			oDCVoteHist11SLE.Enable();
			oDCVoteHist12SLE.Enable();
			oDCVoteHist13SLE.Enable();
			oDCVoteHist14SLE.Enable();
			oDCVoteHist15SLE.Enable();
			oDCVoteHist16SLE.Enable();
			oDCVoteHist17SLE.Enable();
			oDCVoteHist18SLE.Enable();
			oDCVoteHist19SLE.Enable();
			oDCVoteHist20SLE.Enable();
			oDCVoteHist21SLE.Enable();
			oDCVoteHist22SLE.Enable();
			oDCVoteHist23SLE.Enable();
			oDCVoteHist24SLE.Enable();

			oDCFxVoteHist1.Enable();
			oDCFxVoteHist2.Enable();
			oDCFxVoteHist3.Enable();
			oDCFxVoteHist4.Enable();
			oDCFxVoteHist5.Enable();
			oDCFxVoteHist6.Enable();
			oDCFxVoteHist7.Enable();
			oDCFxVoteHist8.Enable();
			oDCFxVoteHist9.Enable();
			oDCFxVoteHist10.Enable();
			oDCFxVoteHist11.Enable();
			oDCFxVoteHist12.Enable();
			oDCFxVoteHist13.Enable();
			oDCFxVoteHist14.Enable();
			oDCFxVoteHist15.Enable();
			oDCFxVoteHist16.Enable();
			oDCFxVoteHist17.Enable();
			oDCFxVoteHist18.Enable();
			oDCFxVoteHist19.Enable();
			oDCFxVoteHist20.Enable();
			oDCFxVoteHist21.Enable();
			oDCFxVoteHist22.Enable();
			oDCFxVoteHist23.Enable();
			oDCFxVoteHist24.Enable();

			oDCCntyExcludeCBX.Enable();
			oDCCounty5DSLE.Enable();
			oDCCounty5SLE.Enable();
			oDCCounty4DSLE.Enable();
			oDCCounty4SLE.Enable();
			oDCCounty3DSLE.Enable();
			oDCCounty3SLE.Enable();
			oDCCounty2DSLE.Enable();
			oDCCounty2SLE.Enable();
			oDCCounty1DSLE.Enable();
			oDCCounty1SLE.Enable();
			oDCCountyGB.Enable();

			oDCParty1SLE.Enable();
			oDCParty1DSLE.Enable();
			oDCParty2SLE.Enable();
			oDCParty2DSLE.Enable();
			oDCPartyExcludeCBX.Enable();
			oDCPartyGB.Enable();

			oDCPrecinctCBX.Enable();

			oDCExcelCBX.Enable();
			// The CSV path field and the browse button follow the Excel box rather than being
			// enabled outright, which matches what ButtonClick does.
			if (oDCExcelCBX.Checked == true) {
				oDCExcelSLE.Enable();
				oCCPBSelectCSV.Enable();
			} else {
				oDCExcelSLE.Disable();
				oCCPBSelectCSV.Disable();
			}

			oDCCheckBox1.Enable();
			oDCCheckBox2.Enable();
			oDCCheckBox3.Enable();
			oDCCheckBox4.Enable();
			oDCCheckBox5.Enable();
			oDCCheckBox6.Enable();
			oDCCheckBox7.Enable();
			oDCCheckBox8.Enable();

			oCCPBDisplay.Enable();

			// The progress labels and the print bar belong to a run, so they are hidden when
			// editing resumes.
			oDCFxFound1.Hide();
			oDCFxFound2.Hide();
			oDCFxFound3.Hide();
			oDCFxFound4.Hide();
			oDCFxFound5.Hide();
			oDCFxFound6.Hide();
			oDCFxFound7.Hide();
			oDCFxFound8.Hide();
			oDCFxPctFound.Hide();

			oDCPrintBar.Hide();
		} else {
			// Disabling every input keeps the selections fixed while PrintDisplay hands them to
			// the print window.
			oDCVoteHist1SLE.Disable();
			oDCVoteHist2SLE.Disable();
			oDCVoteHist3SLE.Disable();
			oDCVoteHist4SLE.Disable();
			oDCVoteHist5SLE.Disable();
			oDCVoteHist6SLE.Disable();
			oDCVoteHist7SLE.Disable();
			oDCVoteHist8SLE.Disable();
			oDCVoteHist9SLE.Disable();
			oDCVoteHist10SLE.Disable();
			oDCVoteHist11SLE.Disable();
			oDCVoteHist12SLE.Disable();
			oDCVoteHist13SLE.Disable();
			oDCVoteHist14SLE.Disable();
			oDCVoteHist15SLE.Disable();
			oDCVoteHist16SLE.Disable();
			oDCVoteHist17SLE.Disable();
			oDCVoteHist18SLE.Disable();
			oDCVoteHist19SLE.Disable();
			oDCVoteHist20SLE.Disable();
			oDCVoteHist21SLE.Disable();
			oDCVoteHist22SLE.Disable();
			oDCVoteHist23SLE.Disable();
			oDCVoteHist24SLE.Disable();

			oDCFxVoteHist1.Disable();
			oDCFxVoteHist2.Disable();
			oDCFxVoteHist3.Disable();
			oDCFxVoteHist4.Disable();
			oDCFxVoteHist5.Disable();
			oDCFxVoteHist6.Disable();
			oDCFxVoteHist7.Disable();
			oDCFxVoteHist8.Disable();
			oDCFxVoteHist9.Disable();
			oDCFxVoteHist10.Disable();
			oDCFxVoteHist11.Disable();
			oDCFxVoteHist12.Disable();
			oDCFxVoteHist13.Disable();
			oDCFxVoteHist14.Disable();
			oDCFxVoteHist15.Disable();
			oDCFxVoteHist16.Disable();
			oDCFxVoteHist17.Disable();
			oDCFxVoteHist18.Disable();
			oDCFxVoteHist19.Disable();
			oDCFxVoteHist20.Disable();
			oDCFxVoteHist21.Disable();
			oDCFxVoteHist22.Disable();
			oDCFxVoteHist23.Disable();
			oDCFxVoteHist24.Disable();

			oDCCntyExcludeCBX.Disable();
			oDCCounty5DSLE.Disable();
			oDCCounty5SLE.Disable();
			oDCCounty4DSLE.Disable();
			oDCCounty4SLE.Disable();
			oDCCounty3DSLE.Disable();
			oDCCounty3SLE.Disable();
			oDCCounty2DSLE.Disable();
			oDCCounty2SLE.Disable();
			oDCCounty1DSLE.Disable();
			oDCCounty1SLE.Disable();
			oDCCountyGB.Disable();

			oDCParty1SLE.Disable();
			oDCParty1DSLE.Disable();
			oDCParty2SLE.Disable();
			oDCParty2DSLE.Disable();
			oDCPartyExcludeCBX.Disable();
			oDCPartyGB.Disable();

			oDCPrecinctCBX.Disable();

			oDCExcelCBX.Disable();
			oDCExcelSLE.Disable();
			oCCPBSelectCSV.Disable();

			oDCCheckBox1.Disable();
			oDCCheckBox2.Disable();
			oDCCheckBox3.Disable();
			oDCCheckBox4.Disable();
			oDCCheckBox5.Disable();
			oDCCheckBox6.Disable();
			oDCCheckBox7.Disable();
			oDCCheckBox8.Disable();

			oCCPBDisplay.Disable();

			// During a run, only the found labels of checked threshold boxes are shown, plus the
			// precinct label when that box is ticked.
			if (oDCCheckBox1.Checked) {
				oDCFxFound1.Show();
			}
			if (oDCCheckBox2.Checked) {
				oDCFxFound2.Show();
			}
			if (oDCCheckBox3.Checked) {
				oDCFxFound3.Show();
			}
			if (oDCCheckBox4.Checked) {
				oDCFxFound4.Show();
			}
			if (oDCCheckBox5.Checked) {
				oDCFxFound5.Show();
			}
			if (oDCCheckBox6.Checked) {
				oDCFxFound6.Show();
			}
			if (oDCCheckBox7.Checked) {
				oDCFxFound7.Show();
			}
			if (oDCCheckBox8.Checked) {
				oDCFxFound8.Show();
			}
			if (oDCPrecinctCBX.Checked) {
				oDCFxPctFound.Show();
			}

			// The print bar stays visible for the whole run, until EnableDisableControls(1) hides
			// it again.
			oDCPrintBar.Show();
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Lets the user choose the CSV output file in a save dialog. The dialog starts from the
	/// current path or, when the field is empty, from a *.CSV pattern in the temp folder.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBCSVSelect(params __Usual[] x) {
		SaveAsDialog oDlg;
		string cFileSpec = "CSV";
		__Usual[] aFileSpec = default;

		// The dialog takes this window and the starting path as its two arguments. A typed path is
		// trimmed of trailing blanks before it is used.
		aFileSpec = new __Usual[2] { this, Empty(oDCExcelSLE.Buffer) ? ZipCodes.Functions.GLOcTEMPPATH+"*."+cFileSpec : Trim((string) oDCExcelSLE.Buffer) };

		oDlg = new SaveAsDialog(aFileSpec);
		oDlg.Caption = "Output File Name";
		oDlg.Show();

		// An empty FileName, as when the dialog is dismissed, leaves the existing path unchanged.
		if (!Empty(oDlg.FileName)) {
			oDCExcelSLE.Buffer = oDlg.FileName;
		}

		// The dialog is destroyed only after its FileName has been read.
		oDlg.Destroy();
		return __Usual._NIL;
	}

	/// <summary>
	/// Runs once the window is built. It links each county and party code field to its description
	/// control and links all code and election fields to the shared help text. It then clears the
	/// threshold boxes and shows only the election columns that the settings record names.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PostInit(params __Usual[] x) {
		oDCCounty1SLE.DescControl = oDCCounty1DSLE;
		oDCCounty2SLE.DescControl = oDCCounty2DSLE;
		oDCCounty3SLE.DescControl = oDCCounty3DSLE;
		oDCCounty4SLE.DescControl = oDCCounty4DSLE;
		oDCCounty5SLE.DescControl = oDCCounty5DSLE;
		oDCCounty1DSLE.ParentFx = oDCFxHelp;
		oDCCounty1SLE.ParentFx = oDCFxHelp;
		oDCCounty2DSLE.ParentFx = oDCFxHelp;
		oDCCounty2SLE.ParentFx = oDCFxHelp;
		oDCCounty3DSLE.ParentFx = oDCFxHelp;
		oDCCounty3SLE.ParentFx = oDCFxHelp;
		oDCCounty4DSLE.ParentFx = oDCFxHelp;
		oDCCounty4SLE.ParentFx = oDCFxHelp;
		oDCCounty5DSLE.ParentFx = oDCFxHelp;
		oDCCounty5SLE.ParentFx = oDCFxHelp;

		oDCParty1SLE.DescControl = oDCParty1DSLE;
		oDCParty2SLE.DescControl = oDCParty2DSLE;
		oDCParty1DSLE.ParentFx = oDCFxHelp;
		oDCParty1SLE.ParentFx = oDCFxHelp;
		oDCParty2DSLE.ParentFx = oDCFxHelp;
		oDCParty2SLE.ParentFx = oDCFxHelp;

		// All threshold boxes start unchecked. EditChange shows them as elections are filled in.
		oDCCheckBox1.Checked = false;
		oDCCheckBox2.Checked = false;
		oDCCheckBox3.Checked = false;
		oDCCheckBox4.Checked = false;
		oDCCheckBox5.Checked = false;
		oDCCheckBox6.Checked = false;
		oDCCheckBox7.Checked = false;
		oDCCheckBox8.Checked = false;

		oDCVoteHist1SLE.ParentFx = oDCFxHelp;
		oDCVoteHist2SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist3SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist4SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist5SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist6SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist7SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist8SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist9SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist10SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist11SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist12SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist13SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist14SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist15SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist16SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist17SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist18SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist19SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist20SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist21SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist22SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist23SLE.ParentFx = oDCFxHelp;
  		oDCVoteHist24SLE.ParentFx = oDCFxHelp;

		// The 24 settings fields are joined and tested as one string. Empty is true for a string
		// of only blanks, so when every field is blank, the else branch hides all election
		// columns.
		if (!Empty(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe1)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe2)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe3)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe4)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe5)+
				 ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe6)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe7)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe8)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe9)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe10)+
				 ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe11)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe12)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe13)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe14)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe15)+
				 ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe16)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe17)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe18)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe19)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe20)+
				 ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe21)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe22)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe23)+ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe24))) {

			// Each caption is its settings field from the sixth character onward, with trailing
			// blanks removed. A field that holds nothing past its fifth character gives an empty
			// caption.
			oDCFxVoteHist1.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe1), 6));
			oDCFxVoteHist2.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe2), 6));
			oDCFxVoteHist3.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe3), 6));
			oDCFxVoteHist4.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe4), 6));
			oDCFxVoteHist5.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe5), 6));
			oDCFxVoteHist6.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe6), 6));
			oDCFxVoteHist7.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe7), 6));
			oDCFxVoteHist8.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe8), 6));
			oDCFxVoteHist9.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe9), 6));
			oDCFxVoteHist10.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe10), 6));
			oDCFxVoteHist11.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe11), 6));
			oDCFxVoteHist12.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe12), 6));
			oDCFxVoteHist13.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe13), 6));
			oDCFxVoteHist14.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe14), 6));
			oDCFxVoteHist15.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe15), 6));
			oDCFxVoteHist16.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe16), 6));
			oDCFxVoteHist17.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe17), 6));
			oDCFxVoteHist18.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe18), 6));
			oDCFxVoteHist19.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe19), 6));
			oDCFxVoteHist20.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe20), 6));
			oDCFxVoteHist21.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe21), 6));
			oDCFxVoteHist22.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe22), 6));
			oDCFxVoteHist23.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe23), 6));
			oDCFxVoteHist24.CurrentText = RTrim(SubStr2((string) ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FormFieldSymbols._dfe24), 6));

			// A column with an empty caption hides both the caption and its entry field, so that
			// election cannot be filled in from the form.
			if (Empty(oDCFxVoteHist1.CurrentText)) {
				oDCVoteHist1SLE.Hide();
				oDCFxVoteHist1.Hide();
			}
			if (Empty(oDCFxVoteHist2.CurrentText)) {
				oDCVoteHist2SLE.Hide();
				oDCFxVoteHist2.Hide();
			}
			if (Empty(oDCFxVoteHist3.CurrentText)) {
				oDCVoteHist3SLE.Hide();
				oDCFxVoteHist3.Hide();
			}
			if (Empty(oDCFxVoteHist4.CurrentText)) {
				oDCVoteHist4SLE.Hide();
				oDCFxVoteHist4.Hide();
			}
			if (Empty(oDCFxVoteHist5.CurrentText)) {
				oDCVoteHist5SLE.Hide();
				oDCFxVoteHist5.Hide();
			}
			if (Empty(oDCFxVoteHist6.CurrentText)) {
				oDCVoteHist6SLE.Hide();
				oDCFxVoteHist6.Hide();
			}
			if (Empty(oDCFxVoteHist7.CurrentText)) {
				oDCVoteHist7SLE.Hide();
				oDCFxVoteHist7.Hide();
			}
			if (Empty(oDCFxVoteHist8.CurrentText)) {
				oDCVoteHist8SLE.Hide();
				oDCFxVoteHist8.Hide();
			}
			if (Empty(oDCFxVoteHist9.CurrentText)) {
				oDCVoteHist9SLE.Hide();
				oDCFxVoteHist9.Hide();
			}
			if (Empty(oDCFxVoteHist10.CurrentText)) {
				oDCVoteHist10SLE.Hide();
				oDCFxVoteHist10.Hide();
			}
			if (Empty(oDCFxVoteHist11.CurrentText)) {
				oDCVoteHist11SLE.Hide();
				oDCFxVoteHist11.Hide();
			}
			if (Empty(oDCFxVoteHist12.CurrentText)) {
				oDCVoteHist12SLE.Hide();
				oDCFxVoteHist12.Hide();
			}
			if (Empty(oDCFxVoteHist13.CurrentText)) {
				oDCVoteHist13SLE.Hide();
				oDCFxVoteHist13.Hide();
			}
			if (Empty(oDCFxVoteHist14.CurrentText)) {
				oDCVoteHist14SLE.Hide();
				oDCFxVoteHist14.Hide();
			}
			if (Empty(oDCFxVoteHist15.CurrentText)) {
				oDCVoteHist15SLE.Hide();
				oDCFxVoteHist15.Hide();
			}
			if (Empty(oDCFxVoteHist16.CurrentText)) {
				oDCVoteHist16SLE.Hide();
				oDCFxVoteHist16.Hide();
			}
			if (Empty(oDCFxVoteHist17.CurrentText)) {
				oDCVoteHist17SLE.Hide();
				oDCFxVoteHist17.Hide();
			}
			if (Empty(oDCFxVoteHist18.CurrentText)) {
				oDCVoteHist18SLE.Hide();
				oDCFxVoteHist18.Hide();
			}
			if (Empty(oDCFxVoteHist19.CurrentText)) {
				oDCVoteHist19SLE.Hide();
				oDCFxVoteHist19.Hide();
			}
			if (Empty(oDCFxVoteHist20.CurrentText)) {
				oDCVoteHist20SLE.Hide();
				oDCFxVoteHist20.Hide();
			}
			if (Empty(oDCFxVoteHist21.CurrentText)) {
				oDCVoteHist21SLE.Hide();
				oDCFxVoteHist21.Hide();
			}
			if (Empty(oDCFxVoteHist22.CurrentText)) {
				oDCVoteHist22SLE.Hide();
				oDCFxVoteHist22.Hide();
			}
			if (Empty(oDCFxVoteHist23.CurrentText)) {
				oDCVoteHist23SLE.Hide();
				oDCFxVoteHist23.Hide();
			}
			if (Empty(oDCFxVoteHist24.CurrentText)) {
				oDCVoteHist24SLE.Hide();
				oDCFxVoteHist24.Hide();
			}
		} else {
			oDCFxVoteHist1.Hide();
			oDCFxVoteHist2.Hide();
			oDCFxVoteHist3.Hide();
			oDCFxVoteHist4.Hide();
			oDCFxVoteHist5.Hide();
			oDCFxVoteHist6.Hide();
			oDCFxVoteHist7.Hide();
			oDCFxVoteHist8.Hide();
			oDCFxVoteHist9.Hide();
			oDCFxVoteHist10.Hide();
			oDCFxVoteHist11.Hide();
			oDCFxVoteHist12.Hide();
			oDCFxVoteHist13.Hide();
			oDCFxVoteHist14.Hide();
			oDCFxVoteHist15.Hide();
			oDCFxVoteHist16.Hide();
			oDCFxVoteHist17.Hide();
			oDCFxVoteHist18.Hide();
			oDCFxVoteHist19.Hide();
			oDCFxVoteHist20.Hide();
			oDCFxVoteHist21.Hide();
			oDCFxVoteHist22.Hide();
			oDCFxVoteHist23.Hide();
			oDCFxVoteHist24.Hide();
			oDCVoteHist1SLE.Hide();
			oDCVoteHist2SLE.Hide();
			oDCVoteHist3SLE.Hide();
			oDCVoteHist4SLE.Hide();
			oDCVoteHist5SLE.Hide();
			oDCVoteHist6SLE.Hide();
			oDCVoteHist7SLE.Hide();
			oDCVoteHist8SLE.Hide();
			oDCVoteHist9SLE.Hide();
			oDCVoteHist10SLE.Hide();
			oDCVoteHist11SLE.Hide();
			oDCVoteHist12SLE.Hide();
			oDCVoteHist13SLE.Hide();
			oDCVoteHist14SLE.Hide();
			oDCVoteHist15SLE.Hide();
			oDCVoteHist16SLE.Hide();
			oDCVoteHist17SLE.Hide();
			oDCVoteHist18SLE.Hide();
			oDCVoteHist19SLE.Hide();
			oDCVoteHist20SLE.Hide();
			oDCVoteHist21SLE.Hide();
			oDCVoteHist22SLE.Hide();
			oDCVoteHist23SLE.Hide();
			oDCVoteHist24SLE.Hide();
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Runs one report. It refuses to start while a run is in progress or when validation fails.
	/// Otherwise it locks the form, opens MASTER, gathers the selections, passes them to a
	/// SupervoterPrint window, and finally unlocks the form.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] x) {
		__Array aCounty;
		__Array aResults;
		__Array aParty;
		__Array aOffices;

		// lStartPrn stops a second run from starting while one is in progress. It is set only
		// after validation passes and is cleared at the end.
		if (lStartPrn) {
			return false;
		}

		if (!XValidFields()) {
			return false;
		}

		lStartPrn = true;

		// The form is locked before any data is gathered, so the selections read below match what
		// the user sees.
		EnableDisableControls(0);

		// Any MASTER handle left by a previous run is closed before a new one replaces it.
		oIvMaster?.Close();
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		// The COUNTY order is set on the file before the file goes to the print window.
		oIvMaster.SetOrder("COUNTY");

		aCounty = new __Array();
		// Only non-empty county fields are collected, each padded to three characters, so blank
		// slots add no entries. With counties in fields 1 and 3 only, aCounty has two entries.
		if (!Empty(oDCCounty1SLE.Buffer)) {
			AAdd(aCounty, PadR(oDCCounty1SLE.Buffer, 3, " "));
		}
		if (!Empty(oDCCounty2SLE.Buffer)) {
			AAdd(aCounty, PadR(oDCCounty2SLE.Buffer, 3, " "));
		}
		if (!Empty(oDCCounty3SLE.Buffer)) {
			AAdd(aCounty, PadR(oDCCounty3SLE.Buffer, 3, " "));
		}
		if (!Empty(oDCCounty4SLE.Buffer)) {
			AAdd(aCounty, PadR(oDCCounty4SLE.Buffer, 3, " "));
		}
		if (!Empty(oDCCounty5SLE.Buffer)) {
			AAdd(aCounty, PadR(oDCCounty5SLE.Buffer, 3, " "));
		}

		// All 24 election entries are added even when empty, so entry k of aResults always belongs
		// to election field k.
		aResults = new __Array();
		AAdd(aResults,AllTrim((string) oDCVoteHist1SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist2SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist3SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist4SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist5SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist6SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist7SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist8SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist9SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist10SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist11SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist12SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist13SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist14SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist15SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist16SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist17SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist18SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist19SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist20SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist21SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist22SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist23SLE.Buffer));
		AAdd(aResults,AllTrim((string) oDCVoteHist24SLE.Buffer));

		// aOffices holds the numbers of the checked threshold boxes in ascending order. With boxes
		// 2 and 3 checked, it is {2, 3}.
		aOffices = new __Array();
		if (oDCCheckBox1.Checked == true) {
			AAdd(aOffices, 1);
		}
		if (oDCCheckBox2.Checked == true) {
			AAdd(aOffices, 2);
		}
		if (oDCCheckBox3.Checked == true) {
			AAdd(aOffices, 3);
		}
		if (oDCCheckBox4.Checked == true) {
			AAdd(aOffices, 4);
		}
		if (oDCCheckBox5.Checked == true) {
			AAdd(aOffices, 5);
		}
		if (oDCCheckBox6.Checked == true) {
			AAdd(aOffices, 6);
		}
		if (oDCCheckBox7.Checked == true) {
			AAdd(aOffices, 7);
		}
		if (oDCCheckBox8.Checked == true) {
			AAdd(aOffices, 8);
		}

		// Party codes are padded to two characters, and empty party fields are skipped.
		aParty = new __Array();
		if (!Empty(oDCParty1SLE.Buffer)) {
			AAdd(aParty, PadR(oDCParty1SLE.Buffer, 2, " "));
		}
		if (!Empty(oDCParty2SLE.Buffer)) {
			AAdd(aParty, PadR(oDCParty2SLE.Buffer, 2, " "));
		}

		// nReportNo and oPrintWindow are set on this window before the print window is built with
		// the title, sOutDevice and the report number.
		nReportNo = 220;
		oPrintWindow = new SupervoterPrint(this,"Super Voters",sOutDevice,nReportNo);

		// InitValues receives its arguments by position: the file, the county, party, result and
		// office arrays, the precinct and Excel flags, the CSV path, the progress bar and the help
		// text. Printing and Destroy follow only when the print window reports itself valid.
		if (Send(oPrintWindow, "IsValid")) {
			Send(oPrintWindow, "InitValues", oIvMaster,aCounty,aParty,aResults,aOffices,oDCPrecinctCBX.Checked,oDCExcelCBX.Checked,
					oDCExcelSLE.Buffer,oDCPrintBar,oDCFxHelp);

			Send(oPrintWindow, "StartPrinting", true);
			Send(oPrintWindow, "Destroy");
		} else {
			// Without a valid print window, the caption is passed to XNotValidPrinterObject and no
			// report runs.
			ZipCodes.Functions.XNotValidPrinterObject((string) this.Caption);
		}

		// The flag is cleared and the form unlocked on both branches. The method returns true even
		// when no report ran.
		lStartPrn = false;

		EnableDisableControls(1);

		return true;
	}

	/// <summary>
	/// Checks the two preconditions for printing in order and shows a message for the first one
	/// that fails.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] x) {
		// nElections comes from EditChange, so it is zero until an election field has been edited
		// to hold a non-blank first character.
		if (nElections == 0) {
			ZipCodes.Functions.MsgBox("Choose an Election", "Missing Information");
			return false;
		} else if (oDCCheckBox1.Checked == false && oDCCheckBox2.Checked == false &&
				   oDCCheckBox3.Checked == false && oDCCheckBox4.Checked == false &&
				   oDCCheckBox5.Checked == false && oDCCheckBox6.Checked == false &&
				   oDCCheckBox7.Checked == false && oDCCheckBox8.Checked == false) {
			// At least one threshold box must be checked. EditChange clears the boxes above the
			// current count, so a checked box lies within that count.
			ZipCodes.Functions.MsgBox("Choose an option to define a Supervoter, i.e. 1 of 2, 2 of 2, etc", "Missing information");
			return false;
		}

		return true;
	}

	/// <summary>
	/// Closes the MASTER file that PrintDisplay leaves open. When no run has taken place, oIvMaster
	/// is null and nothing is done.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x) {
		if (oIvMaster != null) {
			oIvMaster.Close();
		}
		return __Usual._NIL;
	}
}
