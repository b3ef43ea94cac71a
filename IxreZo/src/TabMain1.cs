/*
 * Drives the main criteria tab of the search window. PostInit links code entries to their
 * description controls and to the parent's FxHelp. The event handlers keep dependent fields
 * consistent. XValidFields completes partial ranges and flags the parent with sMaster, and
 * SaveParams and FillParams turn the controls into tagged lines and back. On focus loss, ages are
 * converted into birth-date bounds in the DOB fields, and editing a DOB field clears the ages
 * again, so only one form stays filled. Other tabs are reached late-bound through oParentWD, and
 * every click or focus loss ends by sending IndPacVen to the parent.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class TabMain1 : XSearchTab {
	
	#region Controls
	
	/// <summary>
	/// Employer text, saved alone under EMPL; a non-empty entry also changes TabSearch and
	/// TabOutput when it loses focus.
	/// </summary>
	protected XTextSLE oDCEmployerSLE;
	
	protected XGroupBox oDCEmployerGB;
	
	/// <summary>
	/// Four occupation code entries, each given its matching description control in PostInit; all
	/// four are saved in one OCCU entry together with OccExcludeCBX.
	/// </summary>
	protected XOccuSLE oDCOccu1SLE;
	
	protected XDescControl oDCOccu1DSLE;
	
	protected XOccuSLE oDCOccu2SLE;
	
	protected XDescControl oDCOccu2DSLE;
	
	protected XOccuSLE oDCOccu3SLE;
	
	protected XDescControl oDCOccu3DSLE;
	
	protected XOccuSLE oDCOccu4SLE;
	
	protected XDescControl oDCOccu4DSLE;
	
	/// <summary>
	/// The exclude box applies to the whole OCCU entry, while OccMissingCodeCBX is saved alone as
	/// OCCX and by itself is enough for XValidFields to set sMaster.
	/// </summary>
	protected XCheckBox10 oDCOccExcludeCBX;
	
	protected XCheckBox10 oDCOccMissingCodeCBX;
	
	protected XGroupBox oDCOccGB;
	
	/// <summary>
	/// Two party entries, saved with PartyExcludeCBX as one PRTY entry.
	/// </summary>
	protected XPartySLE oDCParty1SLE;
	
	protected XDescControl oDCParty1DSLE;
	
	protected XPartySLE oDCParty2SLE;
	
	protected XDescControl oDCParty2DSLE;
	
	protected XCheckBox10 oDCPartyExcludeCBX;
	
	protected XGroupBox oDCPartyGB;
	
	/// <summary>
	/// Location entry with its own description control; PostInit sets its group box caption from
	/// GLOcLOCLABEL.
	/// </summary>
	protected XLocationSLE oDCLocationSLE;
	
	protected XDescControl oDCLocationDSLE;
	
	protected XGroupBox oDCLocationGB;
	
	/// <summary>
	/// Range specifier for the zip pair, saved with both zips through SaveGLER under ZIP and
	/// restored through XSayGLER.
	/// </summary>
	protected XGLERSLE oDCZipGLER;
	
	protected XTextSLE oDCZip1SLE;
	
	protected XTextSLE oDCZip2SLE;
	
	protected XFixedText10 oDCZiptoFx;
	
	protected XGroupBox oDCZipGB;
	
	/// <summary>
	/// Range specifier for the ages, tested for G, L, R and E when it loses focus; it also sets
	/// DOBGLER, and it is cleared whenever a DOB field is edited.
	/// </summary>
	protected XGLERSLE oDCAgeGLER;
	
	protected XSingleLineEdit oDCAge1SLE;
	
	protected XSingleLineEdit oDCAge2SLE;
	
	protected XFixedText10 oDCAgetoFx;
	
	protected XGroupBox oDCAgeGB;
	
	/// <summary>
	/// Caption between the two DOB dates, shown and hidden together with the second date's fields.
	/// </summary>
	protected XFixedText10 oDCDOBToFx;
	
	/// <summary>
	/// Activity options; if only activity dates are given, XValidFields checks ActiveCodesCBX. The
	/// boxes are saved as ACTV and the dates as ACTD.
	/// </summary>
	protected XCheckBox10 oDCActiveCodesCBX;
	
	protected XCheckBox10 oDCTimeStampCBX;
	
	protected XDateSLE oDCActiveDate1SLE;
	
	protected XDateSLE oDCActiveDate2SLE;
	
	protected XGroupBox oDCActivityGB;
	
	protected XFixedText10 oDCActivityFromFx;
	
	protected XFixedText10 oDCActivityToFx;
	
	protected XGroupBox oDCSexGB;
	
	/// <summary>
	/// Sex entry, saved with SexExcludeCBX under SEX.
	/// </summary>
	protected XSexSLE oDCSexSLE;
	
	protected XCheckBox10 oDCSexExcludeCBX;
	
	protected XGroupBox oDCCommitteeGB;
	
	/// <summary>
	/// When checked, ButtonClick unchecks and disables Sele1CBX to Sele3CBX on TabMain3; it can be
	/// enabled only when GLOlMULTIBRN is set.
	/// </summary>
	protected XCheckBox10 oDCAllCmteCBX;
	
	/// <summary>
	/// Donor and worker include and exclude pairs are kept apart by ButtonClick, where checking one
	/// clears the other.
	/// </summary>
	protected XCheckBox10 oDCDonorIncludeCBX;
	
	protected XCheckBox10 oDCDonorExcludeCBX;
	
	protected XGroupBox oDCSupportGB;
	
	protected XCheckBox10 oDCWorkerIncludeCBX;
	
	protected XCheckBox10 oDCWorkerExcludeCBX;
	
	/// <summary>
	/// The contact boxes are saved and restored under the VOTR and VOTX tags, and the list boxes
	/// under LIST and LSTX.
	/// </summary>
	protected XCheckBox10 oDCContactIncludeCBX;
	
	protected XCheckBox10 oDCContactExcludeCBX;
	
	protected XCheckBox10 oDCListIncludeCBX;
	
	protected XCheckBox10 oDCListExcludeCBX;
	
	protected XCheckBox10 oDCItemIncludeCBX;
	
	protected XCheckBox10 oDCStateExcludeCBX;
	
	protected XCheckBox10 oDCItemExcludeCBX;
	
	protected XGroupBox oDCStateGB;
	
	protected XGroupBox oDCCandidateGB;
	
	protected XCheckBox10 oDCCandidateCBX;
	
	/// <summary>
	/// Free-text state and city lists, each saved as one STAT or CITY entry with its exclude box.
	/// </summary>
	protected XMultiLineEdit oDCStatesMLE;
	
	protected XMultiLineEdit oDCCityMLE;
	
	protected XCheckBox10 oDCCityExcludeCBX;
	
	protected XGroupBox oDCCityGB;
	
	/// <summary>
	/// Range specifier for the birth dates; besides setting its buffer, EditFocusChange sets its
	/// ArrayIdx and reads its TheArray to pick one of its choices.
	/// </summary>
	protected XGLERSLE oDCDOBGLER;
	
	/// <summary>
	/// First birth date, split into day, month abbreviation and year entries; DOB1 saves them after
	/// the specifier's first letter, and DOB2 saves the second date.
	/// </summary>
	protected XTextSLE oDCDay1SLE;
	
	protected XMonthAbbrvSLE oDCMonth1SLE;
	
	protected XTextSLE oDCYear1SLE;
	
	protected XFixedText10 oDCMonth1Fx;
	
	protected XMonthAbbrvSLE oDCMonth2SLE;
	
	protected XTextSLE oDCDay2SLE;
	
	protected XTextSLE oDCYear2SLE;
	
	protected XFixedText10 oDCMonth2Fx;
	
	protected XGroupBox oDCDOBGB;
	#endregion
	
	#region Properties
	
	/// <summary>
	/// Each property returns the control object itself as a __Usual, so the parent and other tabs
	/// can reach the control by name late-bound. This class uses the same pattern through IVarGet
	/// on TabMain3, TabSearch and TabOutput.
	/// </summary>
	public virtual __Usual ActiveCodesCBX {
		get {
			return this.oDCActiveCodesCBX;
		}
	}
	
	public virtual __Usual ActiveDate1SLE {
		get {
			return this.oDCActiveDate1SLE;
		}
	}
	
	public virtual __Usual ActiveDate2SLE {
		get {
			return this.oDCActiveDate2SLE;
		}
	}
	
	public virtual __Usual Age1SLE {
		get {
			return this.oDCAge1SLE;
		}
	}
	
	public virtual __Usual Age2SLE {
		get {
			return this.oDCAge2SLE;
		}
	}
	
	public virtual __Usual AgeGLER {
		get {
			return this.oDCAgeGLER;
		}
	}
	
	public virtual __Usual AllCmteCBX {
		get {
			return this.oDCAllCmteCBX;
		}
	}
	
	public virtual __Usual CandidateCBX {
		get {
			return this.oDCCandidateCBX;
		}
	}
	
	public virtual __Usual CityExcludeCBX {
		get {
			return this.oDCCityExcludeCBX;
		}
	}
	
	public virtual __Usual CityMLE {
		get {
			return this.oDCCityMLE;
		}
	}
	
	public virtual __Usual ContactExcludeCBX {
		get {
			return this.oDCContactExcludeCBX;
		}
	}
	
	public virtual __Usual ContactIncludeCBX {
		get {
			return this.oDCContactIncludeCBX;
		}
	}
	
	public virtual __Usual Day1SLE {
		get {
			return this.oDCDay1SLE;
		}
	}
	
	public virtual __Usual Day2SLE {
		get {
			return this.oDCDay2SLE;
		}
	}
	
	public virtual __Usual DOBGLER {
		get {
			return this.oDCDOBGLER;
		}
	}
	
	public virtual __Usual DonorExcludeCBX {
		get {
			return this.oDCDonorExcludeCBX;
		}
	}
	
	public virtual __Usual DonorIncludeCBX {
		get {
			return this.oDCDonorIncludeCBX;
		}
	}
	
	public virtual __Usual EmployerSLE {
		get {
			return this.oDCEmployerSLE;
		}
	}
	
	public virtual __Usual ItemExcludeCBX {
		get {
			return this.oDCItemExcludeCBX;
		}
	}
	
	public virtual __Usual ItemIncludeCBX {
		get {
			return this.oDCItemIncludeCBX;
		}
	}
	
	public virtual __Usual ListExcludeCBX {
		get {
			return this.oDCListExcludeCBX;
		}
	}
	
	public virtual __Usual ListIncludeCBX {
		get {
			return this.oDCListIncludeCBX;
		}
	}
	
	public virtual __Usual LocationDSLE {
		get {
			return this.oDCLocationDSLE;
		}
	}
	
	public virtual __Usual LocationSLE {
		get {
			return this.oDCLocationSLE;
		}
	}
	
	public virtual __Usual Month1SLE {
		get {
			return this.oDCMonth1SLE;
		}
	}
	
	public virtual __Usual Month2SLE {
		get {
			return this.oDCMonth2SLE;
		}
	}
	
	public virtual __Usual OccExcludeCBX {
		get {
			return this.oDCOccExcludeCBX;
		}
	}
	
	public virtual __Usual OccMissingCodeCBX {
		get {
			return this.oDCOccMissingCodeCBX;
		}
	}
	
	public virtual __Usual Occu1DSLE {
		get {
			return this.oDCOccu1DSLE;
		}
	}
	
	public virtual __Usual Occu1SLE {
		get {
			return this.oDCOccu1SLE;
		}
	}
	
	public virtual __Usual Occu2DSLE {
		get {
			return this.oDCOccu2DSLE;
		}
	}
	
	public virtual __Usual Occu2SLE {
		get {
			return this.oDCOccu2SLE;
		}
	}
	
	public virtual __Usual Occu3DSLE {
		get {
			return this.oDCOccu3DSLE;
		}
	}
	
	public virtual __Usual Occu3SLE {
		get {
			return this.oDCOccu3SLE;
		}
	}
	
	public virtual __Usual Occu4DSLE {
		get {
			return this.oDCOccu4DSLE;
		}
	}
	
	public virtual __Usual Occu4SLE {
		get {
			return this.oDCOccu4SLE;
		}
	}
	
	public virtual __Usual Party1DSLE {
		get {
			return this.oDCParty1DSLE;
		}
	}
	
	public virtual __Usual Party1SLE {
		get {
			return this.oDCParty1SLE;
		}
	}
	
	public virtual __Usual Party2DSLE {
		get {
			return this.oDCParty2DSLE;
		}
	}
	
	public virtual __Usual Party2SLE {
		get {
			return this.oDCParty2SLE;
		}
	}
	
	public virtual __Usual PartyExcludeCBX {
		get {
			return this.oDCPartyExcludeCBX;
		}
	}
	
	public virtual __Usual SexExcludeCBX {
		get {
			return this.oDCSexExcludeCBX;
		}
	}
	
	public virtual __Usual SexSLE {
		get {
			return this.oDCSexSLE;
		}
	}
	
	public virtual __Usual StateExcludeCBX {
		get {
			return this.oDCStateExcludeCBX;
		}
	}
	
	public virtual __Usual StatesMLE {
		get {
			return this.oDCStatesMLE;
		}
	}
	
	public virtual __Usual TimeStampCBX {
		get {
			return this.oDCTimeStampCBX;
		}
	}
	
	public virtual __Usual WorkerExcludeCBX {
		get {
			return this.oDCWorkerExcludeCBX;
		}
	}
	
	public virtual __Usual WorkerIncludeCBX {
		get {
			return this.oDCWorkerIncludeCBX;
		}
	}
	
	public virtual __Usual Year1SLE {
		get {
			return this.oDCYear1SLE;
		}
	}
	
	public virtual __Usual Year2SLE {
		get {
			return this.oDCYear2SLE;
		}
	}
	
	public virtual __Usual Zip1SLE {
		get {
			return this.oDCZip1SLE;
		}
	}
	
	public virtual __Usual Zip2SLE {
		get {
			return this.oDCZip2SLE;
		}
	}
	
	public virtual __Usual ZipGLER {
		get {
			return this.oDCZipGLER;
		}
	}
	#endregion
	
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] uiArgs) {
		// The event is the first argument, or NIL when none is given; the clicked control is read
		// from its Control member.
		__Usual oControlEvent = (uiArgs == null || uiArgs.Length < 1) ? __Usual._NIL : uiArgs[0];
		object oEvent = __Usual.ToObject(oControlEvent);
		VO.Control oCtrl = (VO.Control)(oEvent == null ? null : __Usual.ToObject(IVarGet(oEvent, "Control")));
		// The base handler runs first; if SkipEdit is then set, none of the rules below run and
		// IndPacVen is not sent.
		base.ButtonClick(new __Usual[] { oControlEvent });
		if (this.SkipEdit) {
			return __Usual._NIL;
		}
		// Checking an include box clears its exclude box, and the reverse. Unchecking either
		// leaves the other alone, so a click can leave both unchecked but never both checked.
		if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._donorincludecbx) {
			if (__Usual.__InexactEquals(this.oDCDonorIncludeCBX.Checked, true)) {
				this.oDCDonorExcludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._donorexcludecbx) {
			if (__Usual.__InexactEquals(this.oDCDonorExcludeCBX.Checked, true)) {
				this.oDCDonorIncludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._workerincludecbx) {
			if (__Usual.__InexactEquals(this.oDCWorkerIncludeCBX.Checked, true)) {
				this.oDCWorkerExcludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._workerexcludecbx) {
			if (__Usual.__InexactEquals(this.oDCWorkerExcludeCBX.Checked, true)) {
				this.oDCWorkerIncludeCBX.Checked = false;
			}
		}
		else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._allcmtecbx) {
			// TabMain3 is fetched from the parent by name. Checking AllCmteCBX unchecks and
			// disables its three Sele boxes; unchecking re-enables them but does not restore their
			// earlier check states.
			object oTabMain3 = __Usual.ToObject(IVarGet(oParentWD, "TabMain3"));
			if (__Usual.__InexactEquals(this.oDCAllCmteCBX.Checked, true)) {
				IVarPut(__Usual.ToObject(IVarGet(oTabMain3, "Sele1CBX")), "Checked", false);
				IVarPut(__Usual.ToObject(IVarGet(oTabMain3, "Sele2CBX")), "Checked", false);
				IVarPut(__Usual.ToObject(IVarGet(oTabMain3, "Sele3CBX")), "Checked", false);
				Send(IVarGet(oTabMain3, "Sele1CBX"), "Disable");
				Send(IVarGet(oTabMain3, "Sele2CBX"), "Disable");
				Send(IVarGet(oTabMain3, "Sele3CBX"), "Disable");
			}
			else {
				Send(IVarGet(oTabMain3, "Sele1CBX"), "Enable");
				Send(IVarGet(oTabMain3, "Sele2CBX"), "Enable");
				Send(IVarGet(oTabMain3, "Sele3CBX"), "Enable");
			}
		}
		// Sent after every click that was not stopped by SkipEdit, whichever control was clicked.
		Send(oParentWD, "IndPacVen");
		return __Usual._NIL;
	}
	
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] uiArgs) {
		__Usual oEditFocusChangeEvent = (uiArgs == null || uiArgs.Length < 1) ? __Usual._NIL : uiArgs[0];
		object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
		VO.Control oCtrl = (VO.Control)(oEvent == null ? null : __Usual.ToObject(IVarGet(oEvent, "Control")));
		// Computed birth dates as eight-character year-month-day text; cDOB fills the first DOB
		// date and cNDOB the second.
		string cDOB = "";
		string cNDOB = "";
		__Date dDate;
		ushort sAge1, sAge2;
		base.EditFocusChange(new __Usual[] { oEditFocusChangeEvent });
		// All rules run only when a control loses focus; gaining focus does nothing beyond the
		// base handler.
		if (!(bool)IVarGet(oEvent, "GotFocus")) {
			// Leaving the zip specifier: empty clears both zips, R shows the second zip as the
			// upper bound, and any other value clears and hides it.
			if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._zipgler) {
				if (Empty(this.oDCZipGLER.Buffer)) {
					this.oDCZip1SLE.Buffer = Space(0);
					this.oDCZip2SLE.Buffer = Space(0);
					this.oDCZiptoFx.Show();
					this.oDCZip2SLE.Show();
				}
				else if (__Usual.__InexactEquals(this.oDCZipGLER.Buffer, "R")) {
					this.oDCZiptoFx.Show();
					this.oDCZip2SLE.Show();
				}
				else {
					this.oDCZip2SLE.Buffer = Space(0);
					this.oDCZiptoFx.Hide();
					this.oDCZip2SLE.Hide();
				}
			}
			else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._locationsle) {
				// A non-empty location sets TabSearch's AddressCMB to "W", and so does a non-empty
				// employer; clearing either field does not change the combo back.
				if (!Empty(this.oDCLocationSLE.CurrentText)) {
					object oTabSearch = __Usual.ToObject(IVarGet(oParentWD, "TabSearch"));
					IVarPut(__Usual.ToObject(IVarGet(oTabSearch, "AddressCMB")), "Value", "W");
				}
			}
			else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._employersle) {
				if (!Empty(this.oDCEmployerSLE.CurrentText)) {
					object oTabSearch = __Usual.ToObject(IVarGet(oParentWD, "TabSearch"));
					IVarPut(__Usual.ToObject(IVarGet(oTabSearch, "AddressCMB")), "Value", "W");
					// The employer also ticks TabOutput's OccuCBX, but only while that tab's
					// PrintDisplayCBX is checked.
					object oTabOutput = __Usual.ToObject(IVarGet(oParentWD, "TabOutput"));
					if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(oTabOutput, "PrintDisplayCBX")), "Checked"), true)) {
						IVarPut(__Usual.ToObject(IVarGet(oTabOutput, "OccuCBX")), "Checked", true);
					}
				}
			}
			else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._agegler) {
				// DOB buffer depends on the age specifier
				if (!Empty(this.oDCAgeGLER.Buffer)) {
					// G and L take a single age: the DOB specifier is set by index (3 for G, 2 for
					// L), and the second date, the second age and both "to" captions are cleared
					// or hidden.
					if (__Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "G") || __Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "L")) {
						// Older than or younger than; one specification
						this.oDCDOBGLER.ArrayIdx = __Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "G") ? 3 : 2;
						this.oDCYear2SLE.Buffer = Space(0);
						this.oDCMonth2SLE.Buffer = Space(0);
						this.oDCDay2SLE.Buffer = Space(0);
						this.oDCYear2SLE.Hide();
						this.oDCMonth2SLE.Hide();
						this.oDCDay2SLE.Hide();
						this.oDCDOBToFx.Hide();
						this.oDCAge2SLE.Buffer = Space(0);
						this.oDCAge2SLE.Hide();
						// And the "to" fixed text
						this.oDCAgetoFx.Hide();
					}
					else if (__Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "R") || __Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "E")) {
						// For R and E the letter is copied directly into the DOB specifier; the
						// second date is shown in both cases, but the second age only for R.
						this.oDCDOBGLER.Buffer = this.oDCAgeGLER.Buffer;
						// "Between" and "= to"
						this.oDCYear2SLE.Show();
						this.oDCMonth2SLE.Show();
						this.oDCDay2SLE.Show();
						this.oDCDOBToFx.Show();
						if (__Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "R")) {
							this.oDCAge2SLE.Show();
							this.oDCAgetoFx.Show();
						}
						else {
							this.oDCAge2SLE.Buffer = Space(0);
							this.oDCAge2SLE.Hide();
							// And the "to" fixed text
							this.oDCAgetoFx.Hide();
						}
					}
				}
				else {
					// Emptying the age specifier clears both ages and hides the second one, while
					// the DOB fields keep whatever they hold.
					this.oDCAge1SLE.Buffer = Space(0);
					this.oDCAge2SLE.Buffer = Space(0);
					this.oDCAge2SLE.Hide();
					// And the "to" fixed text
					this.oDCAgetoFx.Hide();
				}
			}
			else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._age1sle) {
				if (!Empty(this.oDCAge1SLE.Buffer)) {
					cDOB = Space(0);
					cNDOB = Space(0);
					// Ages come from the text through Val, cast to ushort. The year subtractions
					// below are unsigned and checked, so an age larger than the year throws
					// OverflowException.
					sAge1 = (ushort)Val((string)this.oDCAge1SLE.Buffer);
					sAge2 = (ushort)Val((string)this.oDCAge2SLE.Buffer);
					if (__Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "L")) {
						// For less than we calculate from tomorrow
						dDate = Today() + 1;
						// With age 30, the birth date is tomorrow's month and day in (tomorrow's
						// year − 31). That person turns 31 tomorrow, so it is the earliest birth
						// date of anyone still 30 today; Str2 pads the year to four digits and
						// SubStr3 of DToS adds the MMDD.
						cDOB = Str2((__Float)checked(Year(dDate) - 1u - sAge1), 4) + SubStr3(DToS(dDate), 5, 4);
					}
					else if (__Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "G")) {
						// For more than, we calculate from today
						cDOB = Str2((__Float)checked(Year(Today()) - sAge1), 4) + SubStr3(DToS(Today()), 5, 4);
					}
					else if (__Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "R")) {
						// "Between": the oldest age gives the first date, the youngest the second
						dDate = Today() + 1;
						// R takes the older bound from Age2 with the tomorrow rule and the younger
						// bound from Age1 with the today rule. Today's month and day in (this year
						// − Age1) belongs to someone turning Age1 today, the latest birth date of
						// anyone already Age1; G uses this same today rule with Age1.
						cDOB = Str2((__Float)checked(Year(dDate) - 1u - sAge2), 4) + SubStr3(DToS(dDate), 5, 4);
						cNDOB = Str2((__Float)checked(Year(Today()) - sAge1), 4) + SubStr3(DToS(Today()), 5, 4);
					}
					else if (__Usual.__InexactEquals(this.oDCAgeGLER.Buffer, "E")) {
						// "Equal to" means all years are the same
						dDate = Today() + 1;
						// E uses Age1 on both sides, which gives the span of everyone exactly Age1
						// today. For Age1 = 30 that runs from tomorrow's month-day 31 years back
						// to today's month-day 30 years back.
						cDOB = Str2((__Float)checked(Year(dDate) - 1u - sAge1), 4) + SubStr3(DToS(dDate), 5, 4);
						cNDOB = Str2((__Float)checked(Year(Today()) - sAge1), 4) + SubStr3(DToS(Today()), 5, 4);
						// The DOB specifier is then set from entry 4 of its own choice array
						// rather than to the letter E.
						this.oDCDOBGLER.Buffer = ((XSharp.IIndexer)this.oDCDOBGLER.TheArray)[4];
					}
					// cDOB is YYYYMMDD: characters 1-4 fill the year, 5-6 become a month name
					// through XNum2Month, and 7-8 fill the day. If the age specifier matched none
					// of the four letters, both strings stay empty and no date field changes.
					if (!Empty(cDOB)) {
						// Put it into the display buffers
						this.oDCYear1SLE.Buffer = SubStr3(cDOB, 1, 4);
						this.oDCMonth1SLE.Buffer = ZipCodes.Functions.XNum2Month(SubStr3(cDOB, 5, 2), true);
						this.oDCDay1SLE.Buffer = SubStr3(cDOB, 7, 2);
					}
					if (!Empty(cNDOB)) {
						// Put it into the display buffers
						this.oDCYear2SLE.Buffer = SubStr3(cNDOB, 1, 4);
						this.oDCMonth2SLE.Buffer = ZipCodes.Functions.XNum2Month(SubStr3(cNDOB, 5, 2), true);
						this.oDCDay2SLE.Buffer = SubStr3(cNDOB, 7, 2);
					}
				}
			}
			else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._age2sle) {
				if (!Empty(this.oDCAge2SLE.Buffer)) {
					// Leaving Age2 recomputes only the first DOB date, from Age2 with the tomorrow
					// rule, which is the older bound of an R range; the second date is left as it
					// is.
					sAge2 = (ushort)Val((string)this.oDCAge2SLE.Buffer);
					// Now translate this into a date
					dDate = Today() + 1;
					cDOB = Str2((__Float)checked(Year(dDate) - 1u - sAge2), 4) + SubStr3(DToS(dDate), 5, 4);
					// Put it into the display buffers
					this.oDCYear1SLE.Buffer = SubStr3(cDOB, 1, 4);
					this.oDCMonth1SLE.Buffer = ZipCodes.Functions.XNum2Month(SubStr3(cDOB, 5, 2), true);
					this.oDCDay1SLE.Buffer = SubStr3(cDOB, 7, 2);
				}
			}
			else if ((__Symbol)oCtrl.NameSym == FormFieldSymbols._dobgler || (__Symbol)oCtrl.NameSym == FormFieldSymbols._month1sle || (__Symbol)oCtrl.NameSym == FormFieldSymbols._day1sle || (__Symbol)oCtrl.NameSym == FormFieldSymbols._year1sle || (__Symbol)oCtrl.NameSym == FormFieldSymbols._month2sle || (__Symbol)oCtrl.NameSym == FormFieldSymbols._day2sle || (__Symbol)oCtrl.NameSym == FormFieldSymbols._year2sle) {
				// Concatenating all seven buffers tests whether any DOB part is filled. If so, the
				// ages and their specifier are cleared, so leaving a DOB field after ages were
				// converted keeps only the dates.
				if (!Empty(this.oDCDOBGLER.Buffer + this.oDCDay1SLE.Buffer + this.oDCMonth1SLE.Buffer + this.oDCYear1SLE.Buffer + this.oDCDay2SLE.Buffer + this.oDCMonth2SLE.Buffer + this.oDCYear2SLE.Buffer)) {
					// If we fill in any of them we should clear the ages.
					this.oDCAge1SLE.Buffer = Space(0);
					this.oDCAge2SLE.Buffer = Space(0);
					this.oDCAgeGLER.Buffer = Space(0);
					// A filled day is padded on the left with zeros, so "5" becomes "05".
					if (!Empty(this.oDCDay1SLE.Buffer)) {
						// Make day numeric with 2 digits if digit filled
						this.oDCDay1SLE.Buffer = PadL(AllTrim((string)this.oDCDay1SLE.CurrentText), 2, "0");
					}
					if (!Empty(this.oDCDay2SLE.Buffer)) {
						// Make day numeric with 2 digits if digit filled
						this.oDCDay2SLE.Buffer = PadL(AllTrim((string)this.oDCDay2SLE.CurrentText), 2, "0");
					}
					// G, L and E use only the first date, so the second is cleared and hidden; R
					// shows it.
					if (!Empty(this.oDCDOBGLER.Buffer)) {
						// If string starts with a G, L, R or E
						if (__Usual.__InexactEquals(this.oDCDOBGLER.Buffer, "G") || __Usual.__InexactEquals(this.oDCDOBGLER.Buffer, "L") || __Usual.__InexactEquals(this.oDCDOBGLER.Buffer, "E")) {
							this.oDCYear2SLE.Buffer = Space(0);
							this.oDCMonth2SLE.Buffer = Space(0);
							this.oDCDay2SLE.Buffer = Space(0);
							this.oDCYear2SLE.Hide();
							this.oDCMonth2SLE.Hide();
							this.oDCDay2SLE.Hide();
							this.oDCDOBToFx.Hide();
						}
						else if (__Usual.__InexactEquals(this.oDCDOBGLER.Buffer, "R")) {
							this.oDCYear2SLE.Show();
							this.oDCMonth2SLE.Show();
							this.oDCDay2SLE.Show();
							this.oDCDOBToFx.Show();
						}
					}
					else {
						// No range specifier, clear the date buffers sent to
						// the order string
						this.oDCYear1SLE.Buffer = Space(0);
						this.oDCMonth1SLE.Buffer = Space(0);
						this.oDCDay1SLE.Buffer = Space(0);
						this.oDCYear2SLE.Buffer = Space(0);
						this.oDCMonth2SLE.Buffer = Space(0);
						this.oDCDay2SLE.Buffer = Space(0);
						// Now, hide things in this case
						this.oDCYear2SLE.Hide();
						this.oDCMonth2SLE.Hide();
						this.oDCDay2SLE.Hide();
						this.oDCDOBToFx.Hide();
					}
				}
			}
			// Sent after every focus loss, whichever control lost focus.
			Send(oParentWD, "IndPacVen");
		}
		return __Usual._NIL;
	}
	
	/// <summary>
	/// 0 disables the listed controls and any other value enables them. AllCmteCBX is enabled only
	/// when GLOlMULTIBRN is set, as in PostInit, so re-enabling never unlocks it while that flag is
	/// off.
	/// </summary>
	public virtual __Usual EnableDisableControls(int nParact) {
		if (nParact == 0) {
			this.oDCOccu1SLE.Disable();
			this.oDCOccu2SLE.Disable();
			this.oDCOccu3SLE.Disable();
			this.oDCOccu4SLE.Disable();
			this.oDCOccu1DSLE.Disable();
			this.oDCOccu2DSLE.Disable();
			this.oDCOccu3DSLE.Disable();
			this.oDCOccu4DSLE.Disable();
			this.oDCEmployerSLE.Disable();
			this.oDCLocationSLE.Disable();
			this.oDCLocationDSLE.Disable();
			this.oDCParty1SLE.Disable();
			this.oDCParty2SLE.Disable();
			this.oDCParty1DSLE.Disable();
			this.oDCParty2DSLE.Disable();
			this.oDCAge1SLE.Disable();
			this.oDCAge2SLE.Disable();
			this.oDCAgeGLER.Disable();
			this.oDCDay1SLE.Disable();
			this.oDCDay2SLE.Disable();
			this.oDCDOBGLER.Disable();
			this.oDCMonth1SLE.Disable();
			this.oDCMonth2SLE.Disable();
			this.oDCOccExcludeCBX.Disable();
			this.oDCOccMissingCodeCBX.Disable();
			this.oDCPartyExcludeCBX.Disable();
			this.oDCSexExcludeCBX.Disable();
			this.oDCSexSLE.Disable();
			this.oDCCandidateCBX.Disable();
			this.oDCAllCmteCBX.Disable();
			this.oDCDonorIncludeCBX.Disable();
			this.oDCWorkerIncludeCBX.Disable();
			this.oDCDonorExcludeCBX.Disable();
			this.oDCWorkerExcludeCBX.Disable();
			this.oDCYear1SLE.Disable();
			this.oDCYear2SLE.Disable();
			this.oDCZip1SLE.Disable();
			this.oDCZip2SLE.Disable();
			this.oDCZipGLER.Disable();
			this.oDCCityMLE.Disable();
			this.oDCCityExcludeCBX.Disable();
			this.oDCStateExcludeCBX.Disable();
			this.oDCStatesMLE.Disable();
			this.oDCActiveDate1SLE.Disable();
			this.oDCActiveDate2SLE.Disable();
			this.oDCActiveCodesCBX.Disable();
			this.oDCTimeStampCBX.Disable();
		}
		else {
			this.oDCOccu1SLE.Enable();
			this.oDCOccu2SLE.Enable();
			this.oDCOccu3SLE.Enable();
			this.oDCOccu4SLE.Enable();
			this.oDCOccu1DSLE.Enable();
			this.oDCOccu2DSLE.Enable();
			this.oDCOccu3DSLE.Enable();
			this.oDCOccu4DSLE.Enable();
			this.oDCEmployerSLE.Enable();
			this.oDCLocationSLE.Enable();
			this.oDCLocationDSLE.Enable();
			this.oDCParty1SLE.Enable();
			this.oDCParty2SLE.Enable();
			this.oDCParty1DSLE.Enable();
			this.oDCParty2DSLE.Enable();
			this.oDCAge1SLE.Enable();
			this.oDCAge2SLE.Enable();
			this.oDCAgeGLER.Enable();
			this.oDCDay1SLE.Enable();
			this.oDCDay2SLE.Enable();
			this.oDCDOBGLER.Enable();
			this.oDCMonth1SLE.Enable();
			this.oDCMonth2SLE.Enable();
			this.oDCOccExcludeCBX.Enable();
			this.oDCOccMissingCodeCBX.Enable();
			this.oDCPartyExcludeCBX.Enable();
			this.oDCSexExcludeCBX.Enable();
			this.oDCSexSLE.Enable();
			this.oDCCandidateCBX.Enable();
			if (ZipCodes.Functions.GLOlMULTIBRN) {
				this.oDCAllCmteCBX.Enable();
			}
			this.oDCDonorIncludeCBX.Enable();
			this.oDCWorkerIncludeCBX.Enable();
			this.oDCDonorExcludeCBX.Enable();
			this.oDCWorkerExcludeCBX.Enable();
			this.oDCYear1SLE.Enable();
			this.oDCYear2SLE.Enable();
			this.oDCZip1SLE.Enable();
			this.oDCZip2SLE.Enable();
			this.oDCZipGLER.Enable();
			this.oDCCityMLE.Enable();
			this.oDCCityExcludeCBX.Enable();
			this.oDCStateExcludeCBX.Enable();
			this.oDCStatesMLE.Enable();
			this.oDCActiveDate1SLE.Enable();
			this.oDCActiveDate2SLE.Enable();
			this.oDCActiveCodesCBX.Enable();
			this.oDCTimeStampCBX.Enable();
		}
		return __Usual._NIL;
	}
	
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] uiArgs) {
		// Each code entry is linked to the description control beside it.
		this.oDCOccu1SLE.DescControl = this.oDCOccu1DSLE;
		this.oDCOccu2SLE.DescControl = this.oDCOccu2DSLE;
		this.oDCOccu3SLE.DescControl = this.oDCOccu3DSLE;
		this.oDCOccu4SLE.DescControl = this.oDCOccu4DSLE;
		this.oDCLocationSLE.DescControl = this.oDCLocationDSLE;
		this.oDCLocationGB.TextValue = ZipCodes.Functions.GLOcLOCLABEL;
		this.oDCParty1SLE.DescControl = this.oDCParty1DSLE;
		this.oDCParty2SLE.DescControl = this.oDCParty2DSLE;
		// Every listed control gets the parent's FxHelp as its ParentFx, read from the parent
		// again for each control.
		this.oDCAge1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCAge2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCAgeGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCDay1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCDay2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCDOBGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCDonorIncludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCMonth1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCMonth2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOccu1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOccu1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOccu2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOccu2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOccu3DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOccu3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOccu4DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOccu4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCEmployerSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCLocationSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCLocationDSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCParty1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCParty1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCParty2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCParty2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCPartyExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSexExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSexSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCWorkerIncludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCYear1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCYear2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCZip1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCZip2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCZipGLER.ParentFx = IVarGet(oParentWD, "FxHelp");
		// Both zip entries start empty.
		this.oDCZip1SLE.Buffer = Space(0);
		this.oDCZip2SLE.Buffer = Space(0);
		this.oDCCityMLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCStateExcludeCBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCStatesMLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCActiveDate1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCActiveDate2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		// Without GLOlMULTIBRN the committee group and AllCmteCBX are disabled. With it,
		// AllCmteCBX starts checked exactly when GLOlDEMO is set, and this does not run the
		// ButtonClick rule that disables the TabMain3 boxes.
		if (!ZipCodes.Functions.GLOlMULTIBRN) {
			this.oDCCommitteeGB.Disable();
			this.oDCAllCmteCBX.Disable();
		}
		else {
			this.oDCAllCmteCBX.Checked = ZipCodes.Functions.GLOlDEMO;
		}
		return __Usual._NIL;
	}
	
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] uiArgs) {
		// Go through each field an see if any are filled
		if (!Empty(this.oDCOccu1SLE.Buffer + this.oDCOccu2SLE.Buffer + this.oDCOccu3SLE.Buffer + this.oDCOccu4SLE.Buffer)) {
			// Groups are tested in order and only the first filled group runs; each sets sMaster
			// to 1. The DOB and activity completions below therefore happen only when no earlier
			// group is filled: an occupation code plus a DOB year leaves the DOB range
			// uncompleted.
			IVarPut(oParentWD, "sMaster", 1);
		} else if (!Empty(this.oDCParty1SLE.Buffer + this.oDCParty2SLE.Buffer + this.oDCEmployerSLE.Buffer + this.oDCLocationSLE.Buffer)) {
			IVarPut(oParentWD, "sMaster", 1);
		} else if (!Empty(this.oDCZipGLER.Buffer + this.oDCDOBGLER.Buffer + this.oDCSexSLE.Buffer + this.oDCStatesMLE.Buffer + this.oDCCityMLE.Buffer)) {
			// With the demographic fields, we have to have a good value for all of
			// the ranges, so we autocomplete as much as we can
			if (!Empty(this.oDCDOBGLER.Buffer)) {
				// Do each date individually because empty means unrestricted
				if (Empty(this.oDCDay1SLE.Buffer + this.oDCMonth1SLE.Buffer)) {
					// A first date with neither day nor month becomes 1 January, taking the second
					// date's year if it has none; the second date becomes 31 December with the
					// first date's year. With R and only Year1 = Y filled, the range becomes 01
					// Jan Y to 31 Dec Y.
					this.oDCDay1SLE.Buffer = "01";
					this.oDCMonth1SLE.Buffer = "Jan";
					if (Empty(this.oDCYear1SLE.Buffer)) {
						this.oDCYear1SLE.Buffer = this.oDCYear2SLE.Buffer;
					}
				}
				if (Empty(this.oDCDay2SLE.Buffer + this.oDCMonth2SLE.Buffer)) {
					this.oDCDay2SLE.Buffer = "31";
					this.oDCMonth2SLE.Buffer = "Dec";
					if (Empty(this.oDCYear2SLE.Buffer)) {
						this.oDCYear2SLE.Buffer = this.oDCYear1SLE.Buffer;
					}
				}
			}
			IVarPut(oParentWD, "sMaster", 1);
		} else if (__Usual.__InexactEquals(this.oDCOccMissingCodeCBX.Checked, true)) {
			IVarPut(oParentWD, "sMaster", 1);
		} else if (__Usual.__InexactEquals(this.oDCCandidateCBX.Checked, true)) {
			IVarPut(oParentWD, "sMaster", 1);
		} else if (__Usual.__InexactEquals(this.oDCWorkerIncludeCBX.Checked, true) || __Usual.__InexactEquals(this.oDCWorkerExcludeCBX.Checked, true)) {
			IVarPut(oParentWD, "sMaster", 1);
		} else if (__Usual.__InexactEquals(this.oDCDonorIncludeCBX.Checked, true) || __Usual.__InexactEquals(this.oDCDonorExcludeCBX.Checked, true)) {
			IVarPut(oParentWD, "sMaster", 1);
		} else if (__Usual.__InexactEquals(this.oDCContactIncludeCBX.Checked, true) || __Usual.__InexactEquals(this.oDCContactExcludeCBX.Checked, true)) {
			IVarPut(oParentWD, "sMaster", 1);
		} else if (__Usual.__InexactEquals(this.oDCListIncludeCBX.Checked, true) || __Usual.__InexactEquals(this.oDCListExcludeCBX.Checked, true)) {
			IVarPut(oParentWD, "sMaster", 1);
		} else if (__Usual.__InexactEquals(this.oDCActiveCodesCBX.Checked, true) || __Usual.__InexactEquals(this.oDCTimeStampCBX.Checked, true) || !Empty(this.oDCActiveDate1SLE.Buffer) || !Empty(this.oDCActiveDate2SLE.Buffer)) {
			// Check against a partial entry; assume whole active if partial filled
			if (!(bool)this.oDCTimeStampCBX.Checked && !(bool)this.oDCActiveCodesCBX.Checked) {
				// When only activity dates are given, ActiveCodesCBX is checked by default.
				this.oDCActiveCodesCBX.Checked = true;
			}
			if (Empty(this.oDCActiveDate1SLE.Buffer) && !Empty(this.oDCActiveDate2SLE.Buffer)) {
				// A lone end date is copied into the start.
				this.oDCActiveDate1SLE.Buffer = this.oDCActiveDate2SLE.Buffer;
			}
			if (Empty(this.oDCActiveDate2SLE.Buffer) && !Empty(this.oDCActiveDate1SLE.Buffer)) {
				// A lone start date gets as its end the later of XDateToday() and the start, so a
				// past start runs up to today and a future start makes a one-day range.
				this.oDCActiveDate2SLE.Buffer = Max(ZipCodes.Functions.XDateToday(), this.oDCActiveDate1SLE.Buffer);
			}
			IVarPut(oParentWD, "sMaster", 1);
		}
		// Always returns true, and leaves sMaster untouched when nothing is filled.
		return true;
	}
	
	// Fill user-defined constraints fields
	public virtual __Usual FillParams(string cFieldStr) {
		string cFieldName = "";
		string cFieldList = "";
		__Array aFields, aOccu, aParty, aDOB, aZip, aAge, aSex, aActivity, aCity, aState;
		uint nI;
		// The tag is read from characters 2-5 and the values from character 7 on, with trailing
		// spaces trimmed. Unknown tags are skipped, and each tag sets only its own controls.
		aFields = (__Array)XSearchLn2Arr(cFieldStr);
		for (nI = 1; nI <= ALen(aFields); nI++) {
			cFieldName = SubStr3((string)aFields[(int)nI - 1], 2, 4);
			cFieldList = RTrim(SubStr2((string)aFields[(int)nI - 1], 7));
			if (__StringEquals(cFieldName, "EMPL")) {
				this.oDCEmployerSLE.Buffer = cFieldList;
			}
			else if (__StringEquals(cFieldName, "OCCU")) {
				aOccu = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				this.oDCOccu1SLE.Buffer = aOccu[0];
				this.oDCOccu2SLE.Buffer = aOccu[1];
				this.oDCOccu3SLE.Buffer = aOccu[2];
				this.oDCOccu4SLE.Buffer = aOccu[3];
				// The fifth element is the exclude flag, which SaveParams passes to SaveVarExcl
				// beside the four codes; only "Y" checks it.
				this.oDCOccExcludeCBX.Checked = __Usual.__InexactEquals(aOccu[4], "Y");
			}
			else if (__StringEquals(cFieldName, "OCCX")) {
				// Single-flag tags compare the whole value text with "Y".
				this.oDCOccMissingCodeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "PRTY")) {
				aParty = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				this.oDCParty1SLE.Buffer = aParty[0];
				this.oDCParty2SLE.Buffer = aParty[1];
				this.oDCPartyExcludeCBX.Checked = __Usual.__InexactEquals(aParty[2], "Y");
			}
			else if (__StringEquals(cFieldName, "CANX")) {
				this.oDCCandidateCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "DOB1")) {
				aDOB = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				// The stored specifier letter goes through XSayGLER before it fills the DOB
				// specifier buffer; ZIP and AGE do the same.
				this.oDCDOBGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aDOB[0]);
				this.oDCYear1SLE.Buffer = aDOB[1];
				this.oDCMonth1SLE.Buffer = aDOB[2];
				this.oDCDay1SLE.Buffer = aDOB[3];
			}
			else if (__StringEquals(cFieldName, "DOB2")) {
				aDOB = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				// DOB2 holds only the second date's year, month and day, with no specifier.
				this.oDCYear2SLE.Buffer = aDOB[0];
				this.oDCMonth2SLE.Buffer = aDOB[1];
				this.oDCDay2SLE.Buffer = aDOB[2];
			}
			else if (__StringEquals(cFieldName, "LOCA")) {
				this.oDCLocationSLE.Buffer = cFieldList;
			}
			else if (__StringEquals(cFieldName, "ZIP")) {
				aZip = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				this.oDCZipGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aZip[0]);
				this.oDCZip1SLE.Buffer = aZip[1];
				this.oDCZip2SLE.Buffer = aZip[2];
			}
			else if (__StringEquals(cFieldName, "AGE")) {
				aAge = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				this.oDCAgeGLER.Buffer = ZipCodes.Functions.XSayGLER((string)aAge[0]);
				this.oDCAge1SLE.Buffer = aAge[1];
				this.oDCAge2SLE.Buffer = aAge[2];
			}
			else if (__StringEquals(cFieldName, "SEX ")) {
				aSex = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				this.oDCSexSLE.Buffer = aSex[0];
				this.oDCSexExcludeCBX.Checked = __Usual.__InexactEquals(aSex[1], "Y");
			}
			else if (__StringEquals(cFieldName, "ACTV")) {
				aActivity = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				this.oDCActiveCodesCBX.Checked = __Usual.__InexactEquals(aActivity[0], "Y");
				this.oDCTimeStampCBX.Checked = __Usual.__InexactEquals(aActivity[1], "Y");
			}
			else if (__StringEquals(cFieldName, "ACTD")) {
				aActivity = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				// Activity dates are restored with SToD from their year-month-day text.
				this.oDCActiveDate1SLE.Buffer = SToD((string)aActivity[0]);
				this.oDCActiveDate2SLE.Buffer = SToD((string)aActivity[1]);
			}
			else if (__StringEquals(cFieldName, "ALLX")) {
				this.oDCAllCmteCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "DONR")) {
				this.oDCDonorIncludeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "DONX")) {
				this.oDCDonorExcludeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "WORK")) {
				this.oDCWorkerIncludeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "WORX")) {
				this.oDCWorkerExcludeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "LIST")) {
				this.oDCListIncludeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "LSTX")) {
				this.oDCListExcludeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "VOTR")) {
				this.oDCContactIncludeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "VOTX")) {
				this.oDCContactExcludeCBX.Checked = __StringEquals(cFieldList, "Y");
			}
			else if (__StringEquals(cFieldName, "CITY")) {
				aCity = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				this.oDCCityMLE.Buffer = aCity[0];
				this.oDCCityExcludeCBX.Checked = __Usual.__InexactEquals(aCity[1], "Y");
			}
			else if (__StringEquals(cFieldName, "STAT")) {
				aState = ZipCodes.Functions.XComma2Array(cFieldList, false, 0u);
				this.oDCStatesMLE.Buffer = aState[0];
				this.oDCStateExcludeCBX.Checked = __Usual.__InexactEquals(aState[1], "Y");
			}
		}
		return __Usual._NIL;
	}
	
	// Save user-defined constraints fields
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual SaveParams(params __Usual[] uiArgs) {
		// Each helper gets the string built so far in its last slot and writes the updated string
		// back there, to be read before the next call. That slot is 2 for SaveVars, 3 for
		// SaveVarExcl (array, exclude flag, string) and 4 for SaveGLER (specifier, low, high,
		// string).
		string cText = Space(0);
		__Usual[] aArgs;
		aArgs = new __Usual[] { "EMPL", new __Array(new __Usual[] { this.oDCEmployerSLE.CurrentText }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "OCCU", new __Array(new __Usual[] { this.oDCOccu1SLE.CurrentText, this.oDCOccu2SLE.CurrentText, this.oDCOccu3SLE.CurrentText, this.oDCOccu4SLE.CurrentText }), this.oDCOccExcludeCBX.Checked, ((__Usual)((__Usual)cText)) };
		this.SaveVarExcl(aArgs);
		cText = (string)aArgs[3];
		aArgs = new __Usual[] { "OCCX", new __Array(new __Usual[] { this.oDCOccMissingCodeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "PRTY", new __Array(new __Usual[] { this.oDCParty1SLE.CurrentText, this.oDCParty2SLE.CurrentText }), this.oDCPartyExcludeCBX.Checked, ((__Usual)((__Usual)cText)) };
		this.SaveVarExcl(aArgs);
		cText = (string)aArgs[3];
		aArgs = new __Usual[] { "CANX", new __Array(new __Usual[] { this.oDCCandidateCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		// Only the first character of the DOB specifier's text is saved, and FillParams hands that
		// letter back to XSayGLER.
		aArgs = new __Usual[] { "DOB1", new __Array(new __Usual[] { SubStr3((string)this.oDCDOBGLER.CurrentText, 1, 1), this.oDCYear1SLE.CurrentText, this.oDCMonth1SLE.CurrentText, this.oDCDay1SLE.CurrentText }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "DOB2", new __Array(new __Usual[] { this.oDCYear2SLE.CurrentText, this.oDCMonth2SLE.CurrentText, this.oDCDay2SLE.CurrentText }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "LOCA", new __Array(new __Usual[] { this.oDCLocationSLE.CurrentText }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		// Zip and age pass the specifier's displayed text and both bounds to SaveGLER.
		aArgs = new __Usual[] { "ZIP", this.oDCZipGLER.CurrentText, this.oDCZip1SLE.CurrentText, this.oDCZip2SLE.CurrentText, ((__Usual)((__Usual)cText)) };
		this.SaveGLER(aArgs);
		cText = (string)aArgs[4];
		aArgs = new __Usual[] { "AGE", this.oDCAgeGLER.CurrentText, this.oDCAge1SLE.CurrentText, this.oDCAge2SLE.CurrentText, ((__Usual)((__Usual)cText)) };
		this.SaveGLER(aArgs);
		cText = (string)aArgs[4];
		aArgs = new __Usual[] { "SEX", new __Array(new __Usual[] { this.oDCSexSLE.CurrentText }), this.oDCSexExcludeCBX.Checked, ((__Usual)((__Usual)cText)) };
		this.SaveVarExcl(aArgs);
		cText = (string)aArgs[3];
		aArgs = new __Usual[] { "ALLX", new __Array(new __Usual[] { this.oDCAllCmteCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "DONR", new __Array(new __Usual[] { this.oDCDonorIncludeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "DONX", new __Array(new __Usual[] { this.oDCDonorExcludeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "WORK", new __Array(new __Usual[] { this.oDCWorkerIncludeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "WORX", new __Array(new __Usual[] { this.oDCWorkerExcludeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "LIST", new __Array(new __Usual[] { this.oDCListIncludeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "LSTX", new __Array(new __Usual[] { this.oDCListExcludeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "VOTR", new __Array(new __Usual[] { this.oDCContactIncludeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "VOTX", new __Array(new __Usual[] { this.oDCContactExcludeCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "ACTV", new __Array(new __Usual[] { this.oDCActiveCodesCBX.Checked, this.oDCTimeStampCBX.Checked }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		// Activity dates are saved from Buffer, which holds the date values, while the text fields
		// use CurrentText.
		aArgs = new __Usual[] { "ACTD", new __Array(new __Usual[] { this.oDCActiveDate1SLE.Buffer, this.oDCActiveDate2SLE.Buffer }), ((__Usual)((__Usual)cText)) };
		this.SaveVars(aArgs);
		cText = (string)aArgs[2];
		aArgs = new __Usual[] { "CITY", new __Array(new __Usual[] { this.oDCCityMLE.CurrentText }), this.oDCCityExcludeCBX.Checked, ((__Usual)((__Usual)cText)) };
		this.SaveVarExcl(aArgs);
		cText = (string)aArgs[3];
		aArgs = new __Usual[] { "STAT", new __Array(new __Usual[] { this.oDCStatesMLE.CurrentText }), this.oDCStateExcludeCBX.Checked, ((__Usual)((__Usual)cText)) };
		this.SaveVarExcl(aArgs);
		cText = (string)aArgs[3];
		// The tag order here sets the order of entries in the result; FillParams does not depend
		// on it, since it dispatches by tag.
		return cText;
	}
}
