/*
 * Runs a tab page of committee and candidate entry fields. It links each code field to its
 * description control, points help text at the parent window's FxHelp control, and keeps the
 * candidate fields in step with the federal and state check boxes and the CommType field. The
 * private flags lFedCand and lStateCand record which kind of candidate the jurisdiction and office
 * lists were last built for, so the lists are rebuilt only when that kind changes. PostInit does
 * the wiring; the event handlers then reach the parent window and its TabPac1 page through
 * late-bound member access.
 */
using System;
using XSharp;
using XSharp.Internal;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

#pragma warning disable 219

public partial class TABPAC2 : XTabPage
{
	protected XTextSLE oDCSponsorSLE;
	protected XLocationSLE oDCLocSLE;
	protected XDescControl oDCLocDSLE;
	protected XGroupBox oDCLocationGB;
	protected XTextSLE oDCWebsiteSLE;
	protected XGroupBox oDCWebsiteGB;
	protected XSingleLineEdit oDCCongSLE;
	protected XSingleLineEdit oDCSenateSLE;
	protected XSingleLineEdit oDCHouseSLE;
	protected XCountySLE oDCCountySLE;
	protected XDescControl oDCCountyDSLE;
	protected XOccuSLE oDCOccuSLE;
	protected XDescControl oDCOccuDSLE;
	protected XPartySLE oDCPartySLE;
	protected XDescControl oDCPartyDSLE;
	protected XTextSLE oDCStateIDSLE;
	protected XTextSLE oDCFedIDSLE;
	protected XCommTypeSLE oDCCommTypeSLE;
	protected XTextSLE oDCCandFNameSLE;
	protected XTextSLE oDCCandMNameSLE;
	protected XTextSLE oDCCandLNameSLE;
	protected XTextSLE oDCCandSuffixSLE;
	protected XTextSLE oDCCandIDSLE;
	protected XStateSLE oDCCandStSLE;
	protected XTextSLE oDCDistrictSLE;
	protected XCheckBox oDCFedCBX;
	protected XCheckBox oDCStateCBX;
	protected XCheckBox oDCOpposeCBX;
	protected XArraySLE oDCOfficeSLE;
	protected XArraySLE oDCJurisSLE;
	protected XFixedTextBold oDCSponsorFx;
	protected XFixedTextBold oDCIndustryFx;
	protected XFixedTextBold oDCCountyFx;
	protected VO.FixedText oDCFxCounty;
	protected XFixedTextBold oDCPartyFx;
	protected XFixedTextBold oDCCongFx;
	protected XFixedTextBold oDCSenateFx;
	protected XFixedTextBold oDCHouseFx;
	protected XFixedText oDCStateIDFx;
	protected XFixedTextBold oDCFedIDFx;
	protected XGroupBox oDCDistrictsGB;
	protected XGroupBox oDCPoliticalGB;
	protected XGroupBox oDCCandidateGB;
	protected XFixedTextBold oDCOfficeFx;
	protected XFixedTextBold oDCJurisFx;
	protected XFixedTextBold oDCDistrictFx;
	protected XFixedTextBold oDCCandStFx;
	protected XFixedTextBold oDCCandIDFx;
	protected XFixedTextBold oDCCandNameFx;
	protected XDescControl oDCDesc1SLE;
	protected XDescControl oDCDesc2SLE;
	protected XDescControl oDCDesc3SLE;
	protected XDescControl oDCDesc4SLE;
	protected XDescControl oDCDesc5SLE;
	protected XListSLE oDCCode5SLE;
	protected XListSLE oDCCode4SLE;
	protected XListSLE oDCCode3SLE;
	protected XListSLE oDCCode2SLE;
	protected XListSLE oDCCode1SLE;
	protected XNumberSLE oDCUDef1NSLE;
	protected XNumberSLE oDCUDef2NSLE;
	protected XNumberSLE oDCUDef3NSLE;
	protected XNumberSLE oDCUDef4NSLE;
	protected XNumberSLE oDCUDef5NSLE;
	protected XDateSLE oDCUDef5DSLE;
	protected XDateSLE oDCUDef4DSLE;
	protected XDateSLE oDCUDef3DSLE;
	protected XDateSLE oDCUDef2DSLE;
	protected XDateSLE oDCUDef1DSLE;
	protected XTextSLE oDCUDef1CSLE;
	protected XTextSLE oDCUDef2CSLE;
	protected XTextSLE oDCUDef3CSLE;
	protected XTextSLE oDCUDef4CSLE;
	protected XTextSLE oDCUDef5CSLE;
	protected VO.GroupBox oDCUserDefGB;
	protected XFixedTextBold oDCFxUDEF5;
	protected XFixedTextBold oDCFxUDEF4;
	protected XFixedTextBold oDCFxUDEF3;
	protected XFixedTextBold oDCFxUDEF2;
	protected XFixedTextBold oDCFxUDEF1;
	protected XFixedTextBold oDCFxBranch;
	protected XBrnAssignSLE oDCBranchSLE;
	protected XSNixieSLE oDCNixieSLE;
	protected XFixedTextBold oDCNixieFx;
	protected XPushButton oCCPBDetails;
	/// <summary>
	/// lFedCand and lStateCand are always assigned as a pair by the handlers, so at most one is
	/// true afterwards. Both are cleared by EnableDisableCandInfo with any argument other than 1,
	/// and outside code can preset them through the FedCand and StateCand setters.
	/// </summary>
	private bool lFedCand;
	private bool lStateCand;
	/// <summary>
	/// Candidate state last seen when the state field lost focus. EditFocusChange compares against
	/// it so that the lists are rebuilt only when the state actually changed.
	/// </summary>
	private string cRCandSt;
	/// <summary>
	/// Buffer of the CommType field, recorded after each edit of that field. It can be preset
	/// through RCommType.
	/// </summary>
	private string cRCommType;
	/// <summary>
	/// Right edge of the user-defined group box minus 4, computed in PostInit and exposed through
	/// UdefRight. For example, an origin X of 10 and a width of 200 give 10 + 196 = 206.
	/// </summary>
	private ushort nUdefRight;

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		// A missing argument becomes NIL, and a NIL event leaves oControl null.
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oControlEvent);
		VO.Control oControl = oEvent != null ? (VO.Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control")) : null;

		// The base handler runs before the SkipEdit test, so base processing happens even while
		// this page ignores clicks.
		base.ButtonClick(oControlEvent);

		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}

		// Update the "Candidate" windows
		if ((__Symbol)oControl.NameSym == SymbolTable._fedcbx)
		{
			// Only a box becoming checked is handled here. Unchecking leaves the other box and
			// both flags untouched, and only the enable/disable step below reacts.
			if (__Usual.__InexactEquals(oDCFedCBX.Checked, true))
			{
				// Clearing the state box keeps at most one of the two boxes checked. The CommType
				// field is set to the display text for code "F".
				oDCStateCBX.Checked = false;
				oDCCommTypeSLE.Buffer = Functions.XSayCommType("F");

				// The lists are rebuilt only on a switch to federal. A second click on an already
				// federal candidate finds lFedCand true and keeps the current lists.
				if (!lFedCand)
				{
					Functions.XSetJuris((string)oDCCandStSLE.Buffer, "F", oDCJurisSLE);
					Functions.XSetOffice((string)oDCCandStSLE.Buffer, "F", oDCOfficeSLE);
				}

				lFedCand = true;
				lStateCand = false;
			}
		}
		else if ((__Symbol)oControl.NameSym == SymbolTable._statecbx)
		{
			// Mirror of the federal branch, using code "N" and the state flag.
			if (__Usual.__InexactEquals(oDCStateCBX.Checked, true))
			{
				oDCFedCBX.Checked = false;
				oDCCommTypeSLE.Buffer = Functions.XSayCommType("N");

				if (!lStateCand)
				{
					Functions.XSetJuris((string)oDCCandStSLE.Buffer, "N", oDCJurisSLE);
					Functions.XSetOffice((string)oDCCandStSLE.Buffer, "N", oDCOfficeSLE);
				}

				lFedCand = false;
				lStateCand = true;
			}
		}

		// This step runs for every button click on the page, not just the two boxes. Unlike
		// EnableDisableCandInfo, it neither toggles the sponsor controls nor clears any buffers.
		if (__Usual.__InexactEquals(oDCFedCBX.Checked, true) || __Usual.__InexactEquals(oDCStateCBX.Checked, true))
		{
			oDCCandFNameSLE.Enable();
			oDCCandMNameSLE.Enable();
			oDCCandLNameSLE.Enable();
			oDCCandSuffixSLE.Enable();
			oDCCandIDSLE.Enable();
			oDCOfficeSLE.Enable();
			oDCJurisSLE.Enable();
			oDCDistrictSLE.Enable();
			oDCCandStSLE.Enable();
			oDCOpposeCBX.Enable();
		}
		else
		{
			oDCCandFNameSLE.Disable();
			oDCCandMNameSLE.Disable();
			oDCCandLNameSLE.Disable();
			oDCCandSuffixSLE.Disable();
			oDCCandIDSLE.Disable();
			oDCOfficeSLE.Disable();
			oDCJurisSLE.Disable();
			oDCDistrictSLE.Disable();
			oDCCandStSLE.Disable();
			oDCOpposeCBX.Disable();
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		string cVar = "";
		object oEvent = __Usual.ToObject(oControlEvent);
		object oControl = oEvent != null ? __Usual.ToObject(RT.IVarGet(oEvent, "Control")) : null;

		base.EditChange(oControlEvent);

		// This handler tests the lSkipEdit field, while ButtonClick reads the SkipEdit property.
		if (lSkipEdit)
		{
			return __Usual._NIL;
		}

		// Commercial Type
		if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._commtypesle)
		{
			// XGetCommType turns the displayed buffer into a code. Only "F" and "N" make the
			// candidate fields active; any other result goes to EnableDisableCandInfo(0), which
			// clears every candidate field and both flags.
			cVar = Functions.XGetCommType((string)oDCCommTypeSLE.Buffer);

			if (cVar == "F" || cVar == "N")
			{
				if (cVar == "F")
				{
					// Same switch-only rebuild rule as ButtonClick: repeating the same code keeps
					// the lists already built.
					if (!lFedCand)
					{
						Functions.XSetJuris((string)oDCCandStSLE.Buffer, "F", oDCJurisSLE);
						Functions.XSetOffice((string)oDCCandStSLE.Buffer, "F", oDCOfficeSLE);
					}

					lFedCand = true;
					lStateCand = false;
				}
				else
				{
					if (!lStateCand)
					{
						Functions.XSetJuris((string)oDCCandStSLE.Buffer, "N", oDCJurisSLE);
						Functions.XSetOffice((string)oDCCandStSLE.Buffer, "N", oDCOfficeSLE);
					}

					lFedCand = false;
					lStateCand = true;
				}

				// With no candidate state entered, copy the state from the first tab page and
				// rebuild the jurisdiction and office lists for that state.
				if (RT.Empty(oDCCandStSLE.Buffer))
				{
					object oTabPac1 = __Usual.ToObject(RT.IVarGet(oParentWD, "TabPac1"));
					object oState1SLE = __Usual.ToObject(RT.IVarGet(oTabPac1, "State1SLE"));
					oDCCandStSLE.Buffer = RT.IVarGet(oState1SLE, "Buffer");
					// The lists are rebuilt again with the copied state, because any rebuild above
					// ran with the empty state.
					Functions.XSetJuris((string)oDCCandStSLE.Buffer, cVar, oDCJurisSLE);
					Functions.XSetOffice((string)oDCCandStSLE.Buffer, cVar, oDCOfficeSLE);
				}

				// Argument 1 hides the sponsor controls and enables the candidate fields without
				// clearing them.
				this.EnableDisableCandInfo(1);
			}
			else
			{
				this.EnableDisableCandInfo(0);
			}

			// Recorded on every edit of this field, whichever branch ran above.
			cRCommType = (string)oDCCommTypeSLE.Buffer;
		}
		else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == SymbolTable._countysle)
		{
			// When the typed county differs from the parent's CountyCode, the parent is flagged as
			// changed and given the code padded with spaces to 3 characters, so "7" is stored as
			// "7  ".
			if (__Usual.__InexactNotEquals(oDCCountySLE.CurrentText, RT.IVarGet(oParentWD, "CountyCode")))
			{
				RT.IVarPut(oParentWD, "CountyChanged", true);
				RT.IVarPut(oParentWD, "CountyCode", RT.PadR(oDCCountySLE.CurrentText, 3, " "));
			}

			// The trimmed county description is copied to the FxCounty label on the first tab page
			// on every county edit, whether or not the code changed.
			object oTabPac1 = __Usual.ToObject(RT.IVarGet(oParentWD, "TabPac1"));
			object oFxCounty = __Usual.ToObject(RT.IVarGet(oTabPac1, "FxCounty"));
			RT.IVarPut(oFxCounty, "CurrentText", Core.RTrim((string)oDCCountyDSLE.CurrentText));
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
		VO.Control oControl = oEvent != null ? (VO.Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control")) : null;

		base.EditFocusChange(oEditFocusChangeEvent);

		// Only focus loss is handled; gaining focus does nothing here.
		if (!(bool)RT.IVarGet(oEvent, "GotFocus"))
		{
			if ((__Symbol)oControl.NameSym == SymbolTable._candstsle)
			{
				// cRCandSt is updated whenever the state differs. The lists are rebuilt only for a
				// state ("N") candidate, so federal lists stay as they are after a state change.
				if (__Usual.__InexactNotEquals(cRCandSt, oDCCandStSLE.Buffer))
				{
					cRCandSt = (string)oDCCandStSLE.Buffer;

					if (lStateCand)
					{
						Functions.XSetJuris((string)oDCCandStSLE.Buffer, "N", oDCJurisSLE);
						Functions.XSetOffice((string)oDCCandStSLE.Buffer, "N", oDCOfficeSLE);
					}
				}
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableCandInfo(params __Usual[] args)
	{
		// An argument of 1 activates the candidate fields. Any other value, including NIL when no
		// argument is passed, takes the disable-and-clear branch.
		__Usual nParAct = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

		// Enable SLEs
		if (__Usual.__InexactEquals(nParAct, 1))
		{
			// The sponsor label and field are shown only while the candidate fields are inactive,
			// so the two sets never show as active together.
			oDCSponsorFx.Hide();
			oDCSponsorSLE.Hide();

			oDCCandFNameSLE.Enable();
			oDCCandMNameSLE.Enable();
			oDCCandLNameSLE.Enable();
			oDCCandSuffixSLE.Enable();

			oDCOfficeSLE.Enable();
			oDCJurisSLE.Enable();

			oDCCandIDSLE.Enable();
			oDCCandStSLE.Enable();
			oDCDistrictSLE.Enable();

			oDCOpposeCBX.Enable();
		}
		// Disable SLEs, clear data
		else
		{
			oDCSponsorFx.Show();
			oDCSponsorSLE.Show();

			oDCCandLNameSLE.Disable();
			oDCCandFNameSLE.Disable();
			oDCCandMNameSLE.Disable();
			oDCCandSuffixSLE.Disable();

			oDCOfficeSLE.Disable();
			oDCJurisSLE.Disable();

			oDCCandIDSLE.Disable();
			oDCCandStSLE.Disable();
			oDCDistrictSLE.Disable();

			oDCOpposeCBX.Disable();

			// Space(0) yields an empty string, so every candidate entry is wiped along with being
			// disabled.
			oDCCandLNameSLE.Buffer    = Core.Space(0);
			oDCCandFNameSLE.Buffer    = Core.Space(0);
			oDCCandMNameSLE.Buffer    = Core.Space(0);
			oDCCandSuffixSLE.Buffer   = Core.Space(0);

			oDCOfficeSLE.Buffer       = Core.Space(0);
			oDCJurisSLE.Buffer        = Core.Space(0);

			oDCCandIDSLE.Buffer       = Core.Space(0);
			oDCCandStSLE.Buffer       = Core.Space(0);
			oDCDistrictSLE.Buffer     = Core.Space(0);

			oDCOpposeCBX.Checked      = false;

			// Resetting both flags makes the next "F" or "N" choice rebuild the jurisdiction and
			// office lists.
			lStateCand                = false;
			lFedCand                  = false;
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// Each lookup field is paired with the description control it fills. The handlers read
		// oDCCountyDSLE through this link, so PostInit must run before edits arrive.
		oDCLocSLE.DescControl     = oDCLocDSLE;
		oDCCountySLE.DescControl  = oDCCountyDSLE;
		oDCOccuSLE.DescControl    = oDCOccuDSLE;
		oDCPartySLE.DescControl   = oDCPartyDSLE;

		//
		// Add the parent windows HELP fixed text control to widget string
		// This will update the text in the HELP window.
		//

		oDCSponsorSLE.ParentFx     = RT.IVarGet(oParentWD, "FxHelp");
		oDCWebsiteSLE.ParentFx     = RT.IVarGet(oParentWD, "FxHelp");
		oDCCongSLE.ParentFx        = RT.IVarGet(oParentWD, "FxHelp");
		oDCSenateSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCHouseSLE.ParentFx       = RT.IVarGet(oParentWD, "FxHelp");
		oDCCountySLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCCountyDSLE.ParentFx     = RT.IVarGet(oParentWD, "FxHelp");
		oDCPartySLE.ParentFx       = RT.IVarGet(oParentWD, "FxHelp");
		oDCPartyDSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCOccuSLE.ParentFx        = RT.IVarGet(oParentWD, "FxHelp");
		oDCOccuDSLE.ParentFx       = RT.IVarGet(oParentWD, "FxHelp");
		oDCStateIDSLE.ParentFx     = RT.IVarGet(oParentWD, "FxHelp");
		oDCFedIDSLE.ParentFx       = RT.IVarGet(oParentWD, "FxHelp");

		// Political / Candidate
		oDCCommTypeSLE.ParentFx    = RT.IVarGet(oParentWD, "FxHelp");
		oDCCandFNameSLE.ParentFx   = RT.IVarGet(oParentWD, "FxHelp");
		oDCCandMNameSLE.ParentFx   = RT.IVarGet(oParentWD, "FxHelp");
		oDCCandLNameSLE.ParentFx   = RT.IVarGet(oParentWD, "FxHelp");
		oDCCandSuffixSLE.ParentFx  = RT.IVarGet(oParentWD, "FxHelp");
		oDCCandStSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCCandIDSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCOfficeSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCJurisSLE.ParentFx       = RT.IVarGet(oParentWD, "FxHelp");
		oDCDistrictSLE.ParentFx    = RT.IVarGet(oParentWD, "FxHelp");

		// ParentMs receives the tooltip text as it stands at this point; later tooltip changes are
		// not copied over.
		oDCOfficeSLE.ParentMs      = oDCOfficeSLE.ToolTipText;
		oDCJurisSLE.ParentMs       = oDCJurisSLE.ToolTipText;

		// Codes
		oDCCode1SLE.DescControl    = oDCDesc1SLE;
		// The five code fields are paired one to one with the five description controls.
		oDCCode2SLE.DescControl    = oDCDesc2SLE;
		oDCCode3SLE.DescControl    = oDCDesc3SLE;
		oDCCode4SLE.DescControl    = oDCDesc4SLE;
		oDCCode5SLE.DescControl    = oDCDesc5SLE;

		// User Defined
		oDCNixieSLE.ParentFx       = RT.IVarGet(oParentWD, "FxHelp");
		// Each of these fields gets the same FxHelp object read from the parent window.
		oDCUDef1CSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCUDef2CSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCUDef3CSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCUDef4CSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");
		oDCUDef5CSLE.ParentFx      = RT.IVarGet(oParentWD, "FxHelp");

		// With the location option off, the code is blanked and its field and group box are
		// hidden. With it on, the caption and both tooltips are built from GLOcLOCLABEL.
		if (!Functions.GLOlLOCATION)
		{
			oDCLocSLE.Buffer         = Core.Space(0);
			oDCLocSLE.Hide();
			oDCLocationGB.Hide();
		}
		else
		{
			oDCLocationGB.Caption = Functions.GLOcLOCLABEL;

			oDCLocSLE.ToolTipText = "Enter the " + Functions.GLOcLOCLABEL + " code.  Hit <F3> to SEARCH or <Tab> to enter the description.";
			oDCLocDSLE.ToolTipText = "Enter the " + Functions.GLOcLOCLABEL + " description.  Hit <F3> to SEARCH or <Shift><Tab> to enter the code.";
		}

		// Set the right side "boundary" of the User Defined Fields
		nUdefRight = (ushort)(RT.IVarGet(__Usual.ToObject(oDCUserDefGB.Origin), "X") + (RT.IVarGet(__Usual.ToObject(oDCUserDefGB.Size), "Width") - 4));

		return __Usual._NIL;
	}

	/// <summary>
	/// These getters let other code reach the page's controls by name through late-bound access,
	/// the same way this page reaches TabPac1's State1SLE and FxCounty.
	/// </summary>
	public virtual __Usual BranchSLE { get { return oDCBranchSLE; } }
	public virtual __Usual CandFNameSLE { get { return oDCCandFNameSLE; } }
	public virtual __Usual CandIDSLE { get { return oDCCandIDSLE; } }
	public virtual __Usual CandLNameSLE { get { return oDCCandLNameSLE; } }
	public virtual __Usual CandMNameSLE { get { return oDCCandMNameSLE; } }
	public virtual __Usual CandStSLE { get { return oDCCandStSLE; } }
	public virtual __Usual CandSuffixSLE { get { return oDCCandSuffixSLE; } }
	public virtual __Usual Code1SLE { get { return oDCCode1SLE; } }
	public virtual __Usual Code2SLE { get { return oDCCode2SLE; } }
	public virtual __Usual Code3SLE { get { return oDCCode3SLE; } }
	public virtual __Usual Code4SLE { get { return oDCCode4SLE; } }
	public virtual __Usual Code5SLE { get { return oDCCode5SLE; } }
	public virtual __Usual CommTypeSLE { get { return oDCCommTypeSLE; } }
	/// <summary>
	/// Only CongSLE, HouseSLE and SenateSLE also have setters. Each setter replaces the field
	/// outright, and the cast throws if the value is not an XSingleLineEdit.
	/// </summary>
	public virtual __Usual CongSLE
	{
		get { return oDCCongSLE; }
		set { oDCCongSLE = (XSingleLineEdit)__Usual.ToObject(value); }
	}
	public virtual __Usual CountyDSLE { get { return oDCCountyDSLE; } }
	public virtual __Usual CountySLE { get { return oDCCountySLE; } }
	public virtual __Usual Desc1SLE { get { return oDCDesc1SLE; } }
	public virtual __Usual Desc2SLE { get { return oDCDesc2SLE; } }
	public virtual __Usual Desc3SLE { get { return oDCDesc3SLE; } }
	public virtual __Usual Desc4SLE { get { return oDCDesc4SLE; } }
	public virtual __Usual Desc5SLE { get { return oDCDesc5SLE; } }
	public virtual __Usual DistrictSLE { get { return oDCDistrictSLE; } }
	/// <summary>
	/// FedCand and StateCand are write-only and preset the flags the handlers compare against.
	/// Setting FedCand to true, for example, makes the next federal choice keep the current lists.
	/// </summary>
	public virtual __Usual FedCand { set { this.lFedCand = (bool)value; } }
	public virtual __Usual FedCBX { get { return oDCFedCBX; } }
	public virtual __Usual FedIDSLE { get { return oDCFedIDSLE; } }
	public virtual __Usual FxBranch { get { return oDCFxBranch; } }
	public virtual __Usual FxUDef1 { get { return oDCFxUDEF1; } }
	public virtual __Usual FxUDef2 { get { return oDCFxUDEF2; } }
	public virtual __Usual FxUDef3 { get { return oDCFxUDEF3; } }
	public virtual __Usual FxUDef4 { get { return oDCFxUDEF4; } }
	public virtual __Usual FxUDef5 { get { return oDCFxUDEF5; } }
	public virtual __Usual HouseSLE
	{
		get { return oDCHouseSLE; }
		set { oDCHouseSLE = (XSingleLineEdit)__Usual.ToObject(value); }
	}
	public virtual __Usual JurisSLE { get { return oDCJurisSLE; } }
	public virtual __Usual LocDSLE { get { return oDCLocDSLE; } }
	public virtual __Usual LocSLE { get { return oDCLocSLE; } }
	public virtual __Usual OccuDSLE { get { return oDCOccuDSLE; } }
	public virtual __Usual OccuSLE { get { return oDCOccuSLE; } }
	public virtual __Usual OfficeSLE { get { return oDCOfficeSLE; } }
	public virtual __Usual OpposeCBX { get { return oDCOpposeCBX; } }
	public virtual __Usual PartyDSLE { get { return oDCPartyDSLE; } }
	public virtual __Usual PartySLE { get { return oDCPartySLE; } }
	public virtual __Usual PBDetails { get { return oCCPBDetails; } }
	/// <summary>
	/// RCandSt and RCommType are write-only and preset the values held in cRCandSt and cRCommType.
	/// After RCandSt is set, a focus loss with the same state in the field triggers no rebuild.
	/// </summary>
	public virtual __Usual RCandSt { set { this.cRCandSt = (string)value; } }
	public virtual __Usual RCommType { set { this.cRCommType = (string)value; } }
	public virtual __Usual SenateSLE
	{
		get { return oDCSenateSLE; }
		set { oDCSenateSLE = (XSingleLineEdit)__Usual.ToObject(value); }
	}
	public virtual __Usual SponsorSLE { get { return oDCSponsorSLE; } }
	public virtual __Usual StateCand { set { this.lStateCand = (bool)value; } }
	public virtual __Usual StateCBX { get { return oDCStateCBX; } }
	public virtual __Usual StateIDSLE { get { return oDCStateIDSLE; } }
	public virtual __Usual UDef1CSLE { get { return oDCUDef1CSLE; } }
	public virtual __Usual UDef1DSLE { get { return oDCUDef1DSLE; } }
	public virtual __Usual UDef1NSLE { get { return oDCUDef1NSLE; } }
	public virtual __Usual UDef2CSLE { get { return oDCUDef2CSLE; } }
	public virtual __Usual UDef2DSLE { get { return oDCUDef2DSLE; } }
	public virtual __Usual UDef2NSLE { get { return oDCUDef2NSLE; } }
	public virtual __Usual UDef3CSLE { get { return oDCUDef3CSLE; } }
	public virtual __Usual UDef3DSLE { get { return oDCUDef3DSLE; } }
	public virtual __Usual UDef3NSLE { get { return oDCUDef3NSLE; } }
	public virtual __Usual UDef4CSLE { get { return oDCUDef4CSLE; } }
	public virtual __Usual UDef4DSLE { get { return oDCUDef4DSLE; } }
	public virtual __Usual UDef4NSLE { get { return oDCUDef4NSLE; } }
	public virtual __Usual UDef5CSLE { get { return oDCUDef5CSLE; } }
	public virtual __Usual UDef5DSLE { get { return oDCUDef5DSLE; } }
	public virtual __Usual UDef5NSLE { get { return oDCUDef5NSLE; } }
	/// <summary>
	/// Returns the value computed in PostInit, which is zero until PostInit has run.
	/// </summary>
	public virtual __Usual UdefRight { get { return nUdefRight; } }
	public virtual __Usual UserDefGB { get { return oDCUserDefGB; } }
	public virtual __Usual WebsiteSLE { get { return oDCWebsiteSLE; } }
}
