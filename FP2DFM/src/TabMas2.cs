/*
 * Handles events for one tab page of a data-entry window and keeps the tab's controls and its
 * parent window in step. Clicks, edit changes and focus losses arrive at the overridden handlers;
 * each one calls the base handler first and then checks which control raised the event by its
 * NameSym. Those handlers enable or disable dependent fields, write values back to oParentWD or to
 * the TabMas1 tab through late-bound IVarGet/IVarPut, and work out an age from the birthday parts.
 * PostInit links code fields to their description controls and gives most inputs the parent's
 * FxHelp text. The properties expose the controls as __Usual values for late-bound callers.
 */
using System;
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class TabMas2 : XTabPage {

	/// <summary>
	/// Updates the parent's full name when either the greeting or the spouse checkbox is clicked,
	/// unless edit handling is suspended.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] x) {
		// A Clipper-convention call may pass no argument, so the event defaults to NIL rather than
		// indexing an empty array.
		__Usual oEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		Control oControlEvent;
		// The clicked control is read from the event's "Control" member by late binding; a NIL
		// event gives null here.
		oControlEvent = (Control)(__Usual.ToObject(oEvent) != null ? __Usual.ToObject(IVarGet(__Usual.ToObject(oEvent), "Control")) : null);
		// The base handler runs first, so the checkbox already holds its new state when the parent
		// rebuilds the name.
		base.ButtonClick(oEvent);
		if (!(bool)SkipEdit) {
			if ((__Symbol)oControlEvent.NameSym == SymbolTable._greetingcbx || (__Symbol)oControlEvent.NameSym == SymbolTable._spousecbx) {
				// MakeFullName is sent by name, so the parent window is only required to answer
				// that message at run time.
				Send(oParentWD, "MakeFullName");
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Sends each edited control to its own rule: county code sync, season day fields, the chained
	/// social-media slots, and the text button beside the carrier field.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x) {
		__Usual oEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		object oControlEvent;
		// The control is typed as object here, so NameSym is read through IVarGet below instead of
		// a typed member access.
		oControlEvent = __Usual.ToObject(oEvent) != null ? __Usual.ToObject(IVarGet(__Usual.ToObject(oEvent), "Control")) : null;
		base.EditChange(oEvent);
		if (!lSkipEdit) {
			if ((__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._countysle || (__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._countydsle) {
				// The county code is padded to 3 characters before it is compared and stored, so
				// "12" is held as "12 " and matches a stored "12 ". The change flag is set only
				// when the code really differs, and it is set before the new code is written.
				if (__Usual.__InexactNotEquals(PadR(this.oDCCountySLE.CurrentText, 3, " "), IVarGet(oParentWD, "CountyCode"))) {
					IVarPut(oParentWD, "CountyChanged", true);
					IVarPut(oParentWD, "CountyCode", PadR(this.oDCCountySLE.CurrentText, 3, " "));
				}
				// This copy runs on every county or description edit, even when the code is
				// unchanged, so TabMas1 shows the trimmed description.
				IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabMas1")), "FxCounty")), "CurrentText", RTrim((string)this.oDCCountyDSLE.CurrentText));
			} else if ((__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._month1sle) {
				// An empty start month clears the start day and locks it, so a day can't be kept
				// without its month.
				if (Empty(this.oDCMonth1SLE.CurrentText)) {
					this.oDCDay1SLE.CurrentText = Space(0);
					this.oDCDay1SLE.Disable();
				} else {
					this.oDCDay1SLE.Enable();
				}
			} else if ((__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._month2sle) {
				if (Empty(this.oDCMonth2SLE.CurrentText)) {
					this.oDCDay2SLE.CurrentText = Space(0);
					this.oDCDay2SLE.Disable();
				} else {
					this.oDCDay2SLE.Enable();
				}
			} else if ((__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._socialtype1sle) {
				// The four social slots form a chain. Filling type N enables value N, sets its
				// prompt and unlocks type N+1.
				if (!Empty(this.oDCSocialType1SLE.CurrentText)) {
					this.oDCSocial1SLE.Enable();
					this.EditChangeSocial(1);
					this.oDCSocialType2SLE.Enable();
				} else {
					// When type N is cleared, type N+1 is locked only if it is empty, so a slot
					// that is already filled stays editable.
					if (Empty(this.oDCSocialType2SLE.CurrentText)) {
						this.oDCSocialType2SLE.Disable();
					}
					// Clearing the value before disabling it stops a value from staying behind
					// after its type has been removed.
					this.oDCSocial1SLE.CurrentText = "";
					this.oDCSocial1SLE.Disable();
				}
			} else if ((__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._socialtype2sle) {
				if (!Empty(this.oDCSocialType2SLE.CurrentText)) {
					this.oDCSocial2SLE.Enable();
					this.EditChangeSocial(2);
					this.oDCSocialType3SLE.Enable();
				} else {
					if (Empty(this.oDCSocialType3SLE.CurrentText)) {
						this.oDCSocialType3SLE.Disable();
					}
					this.oDCSocial2SLE.CurrentText = "";
					this.oDCSocial2SLE.Disable();
				}
			} else if ((__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._socialtype3sle) {
				if (!Empty(this.oDCSocialType3SLE.CurrentText)) {
					this.oDCSocial3SLE.Enable();
					this.EditChangeSocial(3);
					this.oDCSocialType3SLE.Enable();
				} else {
					if (Empty(this.oDCSocialType4SLE.CurrentText)) {
						this.oDCSocialType4SLE.Disable();
					}
					this.oDCSocial3SLE.CurrentText = "";
					this.oDCSocial3SLE.Disable();
				}
			} else if ((__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._socialtype4sle) {
				// Slot 4 ends the chain, so there is no next type to unlock or lock.
				if (!Empty(this.oDCSocialType4SLE.CurrentText)) {
					this.oDCSocial4SLE.Enable();
					this.EditChangeSocial(4);
				} else {
					this.oDCSocial4SLE.CurrentText = "";
					this.oDCSocial4SLE.Disable();
				}
			} else if ((__Symbol)IVarGet(oControlEvent, "NameSym") == SymbolTable._carriersle) {	// show/hide details on cell carrier
				// An empty carrier always hides the text button.
				if (Empty(this.oDCCarrierSLE.CurrentText)) {	// hide button
					this.oCCPBText.Hide();
				} else {
					// With a carrier entered, the button is shown only when TabMas1's cell field
					// also has text; otherwise its visibility is left unchanged.
					if (!Empty(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "TabMas1")), "CellSLE")), "CurrentText"))) {
						this.oCCPBText.Show();
					}
				}
			}
		}
		return __Usual._NIL;
	}

	//	Handles Edit Field changes in the Social Control Group
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParact" })]
	public virtual __Usual EditChangeSocial(params __Usual[] x) {
		__Usual nParact = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		string cSocialType = "";
		string cSocial = "";
		if (nParact == 1) {
			cSocialType = (string)this.oDCSocialType1SLE.CurrentText;
		} else if (nParact == 2) {
			cSocialType = (string)this.oDCSocialType2SLE.CurrentText;
		} else if (nParact == 3) {
			cSocialType = (string)this.oDCSocialType3SLE.CurrentText;
		} else if (nParact == 4) {
			cSocialType = (string)this.oDCSocialType4SLE.CurrentText;
		}
		// Matching uses C# string equality, so it is exact and case-sensitive: "facebook" or
		// "Facebook " gets no prompt.
		if (cSocialType == "Facebook") {
			cSocial = "Enter the Facebook ID";
		} else if (cSocialType == "Instagram") {
			cSocial = "Enter the Instagram ID";
		} else if (cSocialType == "LinkedIn") {
			cSocial = "Enter the LinkedIn profile";
		} else if (cSocialType == "Snapchat") {
			cSocial = "Enter the Snapchat ID";
		} else if (cSocialType == "Truth Social") {
			cSocial = "Enter the Truth Social ID";
		} else if (cSocialType == "WhatsApp") {
			cSocial = "Enter the WhatsApp ID";
		} else if (cSocialType == "X/Twitter") {
			cSocial = "Enter the X (Twitter) Handle";
		} else if (cSocialType == "YouTube") {
			cSocial = "Enter the YouTube ID";
		} else {
			cSocial = Space(0);
		}
		// Example: nParact 2 with "LinkedIn" enables Social2 and SocialType3, and then sets
		// Social2's ParentMs to "Enter the LinkedIn profile".
		if (!Empty(cSocial)) {
			if (nParact == 1) {
				this.oDCSocial1SLE.Enable();
				this.oDCSocialType2SLE.Enable();
			} else if (nParact == 2) {
				this.oDCSocial2SLE.Enable();
				this.oDCSocialType3SLE.Enable();
			} else if (nParact == 3) {
				this.oDCSocial3SLE.Enable();
				this.oDCSocialType4SLE.Enable();
			} else if (nParact == 4) {
				this.oDCSocial4SLE.Enable();
			}
		}
		// ParentMs is assigned even when the prompt is empty, so a prompt left from an earlier
		// type is cleared.
		if (nParact == 1) {
			this.oDCSocial1SLE.ParentMs = cSocial;
		} else if (nParact == 2) {
			this.oDCSocial2SLE.ParentMs = cSocial;
		} else if (nParact == 3) {
			this.oDCSocial3SLE.ParentMs = cSocial;
		} else if (nParact == 4) {
			this.oDCSocial4SLE.ParentMs = cSocial;
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Recomputes the age whenever the birthday month, day or year field loses focus, and
	/// normalises the day field.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] x) {
		__Usual oEditFocusChangeEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		Control oControlEvent;
		string cDayEFC = "";
		string cMonthEFC = "";
		string cBirthdayEFC = "";
		oControlEvent = (Control)(__Usual.ToObject(oEditFocusChangeEvent) != null ? __Usual.ToObject(IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control")) : null);
		base.EditFocusChange(oEditFocusChangeEvent);
		// Runs only on focus loss, so the age is not recomputed on each keystroke.
		if (!(bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus")) {
			if ((__Symbol)oControlEvent.NameSym == SymbolTable._monthsle || (__Symbol)oControlEvent.NameSym == SymbolTable._daysle || (__Symbol)oControlEvent.NameSym == SymbolTable._yearsle) {
				// The day is trimmed and zero-padded to 2 characters, so "5" becomes "05". An
				// empty day becomes two spaces, which keeps the birthday string 8 characters long.
				cDayEFC = !Empty(this.oDCDaySLE.Buffer) ? PadL(AllTrim((string)this.oDCDaySLE.Buffer), 2, "0") : Space(2);
				// The month comes from the list index, not from the typed text. For example,
				// ArrayIdx 4 gives 3, Str2 gives " 3", trimming gives "3" and padding gives "03".
				// An empty month becomes two spaces.
				cMonthEFC = !Empty(this.oDCMonthSLE.Buffer) ? PadL(AllTrim(Str2((__Float)(this.oDCMonthSLE.ArrayIdx - 1), 2)), 2, "0") : Space(2);
				// The result is year, month and day in order: "1980" + "03" + "05" gives
				// "19800305". A short year is right-padded with spaces to 4 characters.
				cBirthdayEFC = PadR(this.oDCYearSLE.Buffer, 4, " ") + cMonthEFC + cDayEFC;

				// The composed string is passed to XAgeCalc even when parts of it are blank;
				// whatever the function returns is put into the age field.
				this.oDCFxAge.Buffer = ZipCodes.Functions.XAgeCalc(cBirthdayEFC);
				// The normalised day is written back only when it differs, so "5" is shown as "05"
				// and an unchanged field is not rewritten.
				if (__Usual.__InexactNotEquals(cDayEFC, this.oDCDaySLE.CurrentText)) {
					this.oDCDaySLE.Buffer = cDayEFC;
				}
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Wiring that runs after the controls exist. The incoming arguments are not read.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x) {
		// Each code field is linked to the description control beside it, for the county, the
		// party and the five user codes.
		this.oDCCountySLE.DescControl = oDCCountyDSLE;
		this.oDCPartySLE.DescControl = oDCPartyDSLE;
		this.oDCCode1SLE.DescControl = oDCDesc1SLE;
		this.oDCCode2SLE.DescControl = oDCDesc2SLE;
		this.oDCCode3SLE.DescControl = oDCDesc3SLE;
		this.oDCCode4SLE.DescControl = oDCDesc4SLE;
		this.oDCCode5SLE.DescControl = oDCDesc5SLE;
		// Set help window fixed text
		this.oDCPartySLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCPartyDSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCCountySLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCCountyDSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCCongSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSenateSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCHouseSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCMonthSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCDaySLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCYearSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSexSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSSNSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		// The SSN field's length limit and its tooltip both come from the same global length.
		this.oDCSSNSLE.TextLimit = ZipCodes.Functions.GLOnSSNLEN;
		// Str2 gives a 2-wide number and LTrim removes the padding. With a length of 9 and a label
		// "SSN", the tooltip reads "Enter the (max) 9- character SSN."
		this.oDCSSNSLE.ToolTipText = "Enter the (max) " + LTrim(Str2((__Float)ZipCodes.Functions.GLOnSSNLEN, 2)) + "- character " + ZipCodes.Functions.GLOcSSNLABEL + ".";
		// The tooltip text is reused as the field's ParentMs, so the two messages match.
		this.oDCSSNSLE.ParentMs = this.oDCSSNSLE.ToolTipText;
		this.oDCMonth1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCDay1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCMonth2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCDay2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSocialType1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSocial1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSocialType2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSocial2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSocialType3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSocial3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSocialType4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCSocial4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCOpWarnSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCWebsiteSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCBranchSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCCarrierSLE.ParentFx = IVarGet(oParentWD, "FxHelp");

		// udefright so that len(text) = udefright - x location (on master tab)
		nUdefRight = (ushort)(IVarGet(__Usual.ToObject(oDCUserDefGB.Origin), "X") + 322);
		// The help text is assigned to the code and user-defined fields after nUdefRight has been
		// computed; the order of these assignments has no effect on one another.
		this.oDCCode1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCCode2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCCode3SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCCode4SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCCode5SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef1CSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef2CSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef3CSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef4CSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef5CSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef1DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef2DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef3DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef4DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef5DSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef1NSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef2NSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef3NSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef4NSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		this.oDCUDef5NSLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		return __Usual._NIL;
	}

	/// <summary>
	/// These fields hold the tab's controls; the handlers and PostInit above reach them directly.
	/// </summary>
	protected XCountySLE oDCCountySLE;
	protected XDescControl oDCCountyDSLE;
	protected XSingleLineEdit oDCCongSLE;
	protected XSingleLineEdit oDCSenateSLE;
	protected XSingleLineEdit oDCHouseSLE;
	protected XGroupBox oDCDistrictsGB;
	protected XMonthAbbrvSLE oDCMonthSLE;
	protected XTextSLE oDCDaySLE;
	protected XTextSLE oDCYearSLE;
	protected XPartySLE oDCPartySLE;
	protected XDescControl oDCPartyDSLE;
	protected XSexSLE oDCSexSLE;
	protected XFixedTextBold oDCSexFx;
	protected XFixedTextBold oDCCountyFx;
	protected FixedText oDCFxCounty;
	protected XFixedTextBold oDCAgeFx;
	protected XFixedTextBold oDCPartyFx;
	protected XFixedTextBold oDCBirthdayFx;
	protected XFixedTextBold oDCSenateFx;
	protected XFixedTextBold oDCCongFx;
	protected XFixedTextBold oDCHouseFx;
	protected XFixedText oDCFxAge;
	protected XGroupBox oDCPersonalGB;
	protected XFixedText oDCNameFx;
	protected XCheckBox oDCGreetingCBX;
	protected XCheckBox oDCSpouseCBX;
	protected XGroupBox oDCNameGB;
	protected XPushButton oCCPBDetails;
	protected XFixedTextBold oDCSeasonFx;
	protected XFixedTextBold oDCFromFx;
	protected XTextSLE oDCDay1SLE;
	protected XMonthAbbrvSLE oDCMonth1SLE;
	protected XFixedTextBold oDCToFx;
	protected XTextSLE oDCDay2SLE;
	protected XMonthAbbrvSLE oDCMonth2SLE;
	protected XTextSLE oDCOpWarnSLE;
	protected XGroupBox oDCOpWarnGB;
	protected XSocialTypeSLE oDCSocialType1SLE;
	protected XTextSLE oDCSocial1SLE;
	protected XSocialTypeSLE oDCSocialType2SLE;
	protected XTextSLE oDCSocial2SLE;
	protected XSocialTypeSLE oDCSocialType3SLE;
	protected XTextSLE oDCSocial3SLE;
	protected XSocialTypeSLE oDCSocialType4SLE;
	protected XTextSLE oDCSocial4SLE;
	protected XGroupBox oDCSocialGB;
	protected XTextSLE oDCWebsiteSLE;
	protected XBrnAssignSLE oDCBranchSLE;
	protected XWirelessSLE oDCCarrierSLE;
	protected XFixedText oDCFxMobile;
	protected PushButton oCCPBText;
	protected XTextSLE oDCUDef1CSLE;
	protected XDateSLE oDCUDef1DSLE;
	protected XNumberSLE oDCUDef1NSLE;
	protected XListSLE oDCCode1SLE;
	protected XDescControl oDCDesc1SLE;
	protected XTextSLE oDCUDef2CSLE;
	protected XDateSLE oDCUDef2DSLE;
	protected XNumberSLE oDCUDef2NSLE;
	protected XListSLE oDCCode2SLE;
	protected XDescControl oDCDesc2SLE;
	protected XTextSLE oDCUDef3CSLE;
	protected XDateSLE oDCUDef3DSLE;
	protected XNumberSLE oDCUDef3NSLE;
	protected XListSLE oDCCode3SLE;
	protected XDescControl oDCDesc3SLE;
	protected XTextSLE oDCUDef4CSLE;
	protected XDateSLE oDCUDef4DSLE;
	protected XNumberSLE oDCUDef4NSLE;
	protected XListSLE oDCCode4SLE;
	protected XDescControl oDCDesc4SLE;
	protected XTextSLE oDCUDef5CSLE;
	protected XDateSLE oDCUDef5DSLE;
	protected XNumberSLE oDCUDef5NSLE;
	protected XListSLE oDCCode5SLE;
	protected XDescControl oDCDesc5SLE;
	protected XFixedTextBold oDCFxUDEF1;
	protected XFixedTextBold oDCFxUDEF2;
	protected XFixedTextBold oDCFxUDEF3;
	protected XFixedTextBold oDCFxUDEF4;
	protected XFixedTextBold oDCFxUDEF5;
	protected GroupBox oDCUserDefGB;
	protected XTextSLE oDCSSNSLE;
	protected XFixedTextBold oDCSSNFx;
	protected XFixedTextBold oDCWebsiteFx;
	protected XFixedTextBold oDCBranchFx;
	protected XFixedText10 oDCCarrierFx;
	/// <summary>
	/// Set in PostInit to the user-defined group box's X origin plus 322. It stays 0 until PostInit
	/// has run.
	/// </summary>
	private ushort nUdefRight;
	private string cRCounty;

	/// <summary>
	/// The properties return the controls as __Usual, so other windows can reach them by name
	/// through late binding, as this class does with TabMas1.
	/// </summary>
	public virtual __Usual BranchSLE {
		get { return this.oDCBranchSLE; }
	}

	public virtual __Usual CarrierSLE {
		get { return this.oDCCarrierSLE; }
	}

	public virtual __Usual Code1SLE {
		get { return this.oDCCode1SLE; }
	}

	public virtual __Usual Code2SLE {
		get { return this.oDCCode2SLE; }
	}

	public virtual __Usual Code3SLE {
		get { return this.oDCCode3SLE; }
	}

	public virtual __Usual Code4SLE {
		get { return this.oDCCode4SLE; }
	}

	public virtual __Usual Code5SLE {
		get { return this.oDCCode5SLE; }
	}

	public virtual __Usual CongSLE {
		get { return this.oDCCongSLE; }
		// The setter only replaces the field's reference; the C# cast throws InvalidCastException
		// if the value is not an XSingleLineEdit.
		set { this.oDCCongSLE = (XSingleLineEdit)__Usual.ToObject(value); }
	}

	public virtual __Usual CountyDSLE {
		get { return this.oDCCountyDSLE; }
	}

	public virtual __Usual CountySLE {
		get { return this.oDCCountySLE; }
	}

	public virtual __Usual Day1SLE {
		get { return this.oDCDay1SLE; }
	}

	public virtual __Usual Day2SLE {
		get { return this.oDCDay2SLE; }
	}

	public virtual __Usual DaySLE {
		get { return this.oDCDaySLE; }
	}

	public virtual __Usual Desc1SLE {
		get { return this.oDCDesc1SLE; }
	}

	public virtual __Usual Desc2SLE {
		get { return this.oDCDesc2SLE; }
	}

	public virtual __Usual Desc3SLE {
		get { return this.oDCDesc3SLE; }
	}

	public virtual __Usual Desc4SLE {
		get { return this.oDCDesc4SLE; }
	}

	public virtual __Usual Desc5SLE {
		get { return this.oDCDesc5SLE; }
	}

	public virtual __Usual FromFx {
		get { return this.oDCFromFx; }
	}

	public virtual __Usual FxAge {
		get { return this.oDCFxAge; }
	}

	public virtual __Usual FxCounty {
		get { return this.oDCFxCounty; }
	}

	public virtual __Usual FxUDef1 {
		get { return this.oDCFxUDEF1; }
	}

	public virtual __Usual FxUDef2 {
		get { return this.oDCFxUDEF2; }
	}

	public virtual __Usual FxUDef3 {
		get { return this.oDCFxUDEF3; }
		// As with the district setters, the value must be an XFixedTextBold or the cast throws.
		set { this.oDCFxUDEF3 = (XFixedTextBold)__Usual.ToObject(value); }
	}

	public virtual __Usual FxUDef4 {
		get { return this.oDCFxUDEF4; }
		set { this.oDCFxUDEF4 = (XFixedTextBold)__Usual.ToObject(value); }
	}

	public virtual __Usual FxUDef5 {
		get { return this.oDCFxUDEF5; }
		set { this.oDCFxUDEF5 = (XFixedTextBold)__Usual.ToObject(value); }
	}

	public virtual __Usual GreetingCBX {
		get { return this.oDCGreetingCBX; }
	}

	public virtual __Usual HouseSLE {
		get { return this.oDCHouseSLE; }
		set { this.oDCHouseSLE = (XSingleLineEdit)__Usual.ToObject(value); }
	}

	public virtual __Usual Month1SLE {
		get { return this.oDCMonth1SLE; }
	}

	public virtual __Usual Month2SLE {
		get { return this.oDCMonth2SLE; }
	}

	public virtual __Usual MonthSLE {
		get { return this.oDCMonthSLE; }
	}

	public virtual __Usual NameFx {
		get { return this.oDCNameFx; }
	}

	public virtual __Usual OpWarnSLE {
		get { return this.oDCOpWarnSLE; }
	}

	public virtual __Usual PartyDSLE {
		get { return this.oDCPartyDSLE; }
	}

	public virtual __Usual PartySLE {
		get { return this.oDCPartySLE; }
	}

	public virtual __Usual PBDetails {
		get { return this.oCCPBDetails; }
	}

	public virtual __Usual PBText {
		get { return this.oCCPBText; }
	}

	public virtual __Usual SeasonFx {
		get { return this.oDCSeasonFx; }
	}

	public virtual __Usual SenateSLE {
		get { return this.oDCSenateSLE; }
		set { this.oDCSenateSLE = (XSingleLineEdit)__Usual.ToObject(value); }
	}

	public virtual __Usual SexSLE {
		get { return this.oDCSexSLE; }
	}

	public virtual __Usual Social1SLE {
		get { return this.oDCSocial1SLE; }
	}

	public virtual __Usual Social2SLE {
		get { return this.oDCSocial2SLE; }
	}

	public virtual __Usual Social3SLE {
		get { return this.oDCSocial3SLE; }
	}

	public virtual __Usual Social4SLE {
		get { return this.oDCSocial4SLE; }
	}

	public virtual __Usual SocialType1SLE {
		get { return this.oDCSocialType1SLE; }
	}

	public virtual __Usual SocialType2SLE {
		get { return this.oDCSocialType2SLE; }
	}

	public virtual __Usual SocialType3SLE {
		get { return this.oDCSocialType3SLE; }
	}

	public virtual __Usual SocialType4SLE {
		get { return this.oDCSocialType4SLE; }
	}

	public virtual __Usual SpouseCBX {
		get { return this.oDCSpouseCBX; }
	}

	public virtual __Usual SSNFx {
		get { return this.oDCSSNFx; }
	}

	public virtual __Usual SSNSLE {
		get { return this.oDCSSNSLE; }
	}

	public virtual __Usual ToFx {
		get { return this.oDCToFx; }
	}

	public virtual __Usual UDef1CSLE {
		get { return this.oDCUDef1CSLE; }
	}

	public virtual __Usual UDef1DSLE {
		get { return this.oDCUDef1DSLE; }
	}

	public virtual __Usual UDef1NSLE {
		get { return this.oDCUDef1NSLE; }
	}

	public virtual __Usual UDef2CSLE {
		get { return this.oDCUDef2CSLE; }
	}

	public virtual __Usual UDef2DSLE {
		get { return this.oDCUDef2DSLE; }
	}

	public virtual __Usual UDef2NSLE {
		get { return this.oDCUDef2NSLE; }
	}

	public virtual __Usual UDef3CSLE {
		get { return this.oDCUDef3CSLE; }
	}

	public virtual __Usual UDef3DSLE {
		get { return this.oDCUDef3DSLE; }
	}

	public virtual __Usual UDef3NSLE {
		get { return this.oDCUDef3NSLE; }
	}

	public virtual __Usual UDef4CSLE {
		get { return this.oDCUDef4CSLE; }
	}

	public virtual __Usual UDef4DSLE {
		get { return this.oDCUDef4DSLE; }
	}

	public virtual __Usual UDef4NSLE {
		get { return this.oDCUDef4NSLE; }
	}

	public virtual __Usual UDef5CSLE {
		get { return this.oDCUDef5CSLE; }
	}

	public virtual __Usual UDef5DSLE {
		get { return this.oDCUDef5DSLE; }
	}

	public virtual __Usual UDef5NSLE {
		get { return this.oDCUDef5NSLE; }
	}

	/// <summary>
	/// Boxes the ushort computed in PostInit, so callers get 0 if they read it before PostInit has
	/// run.
	/// </summary>
	public virtual __Usual UdefRight {
		get { return this.nUdefRight; }
	}

	public virtual __Usual UserDefGB {
		get { return this.oDCUserDefGB; }
	}

	public virtual __Usual WebsiteSLE {
		get { return this.oDCWebsiteSLE; }
	}

	/// <summary>
	/// Read-only access to the birthday year field that EditFocusChange uses to build the age
	/// string.
	/// </summary>
	public virtual __Usual YearSLE {
		get { return this.oDCYearSLE; }
	}

}
