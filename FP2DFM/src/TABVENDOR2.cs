/*
 * Drives a tab page holding five sets of user-defined entry fields and a candidate block: name,
 * ID, state, district, and office and jurisdiction lists. A federal checkbox and a state checkbox
 * pick which kind of candidate is being entered, and they act as mutually exclusive options.
 * ButtonClick and EditFocusChange share lFedCand, lStateCand and cRCandSt to decide when the
 * office and jurisdiction lists must be reloaded through ZipCodes.Functions. PostInit must run
 * before events, since it wires description and help controls and computes UdefRight; the owning
 * window reads and seeds state through the properties.
 */
using XSharp;
using VO;

public partial class TABVENDOR2 : XTabPage
{
	protected XBrnAssignSLE oDCBranchSLE;
	protected XTextSLE oDCUDef1CSLE;
	protected XDateSLE oDCUDef1DSLE;
	protected XNumberSLE oDCUDef1NSLE;
	/// <summary>
	/// Each code list is paired in PostInit with the description control of the same number, so the
	/// pairing is made at run time.
	/// </summary>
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
	protected VO.GroupBox oDCUserDefGB;
	protected XTextSLE oDCStateIDSLE;
	protected XTextSLE oDCFedIDSLE;
	/// <summary>
	/// When the federal and state checkboxes are both unchecked, the candidate fields and the
	/// oppose checkbox are disabled.
	/// </summary>
	protected XCheckBox oDCFedCBX;
	protected XCheckBox oDCStateCBX;
	protected XCheckBox oDCOpposeCBX;
	protected XTextSLE oDCCandFNameSLE;
	protected XTextSLE oDCCandMNameSLE;
	protected XTextSLE oDCCandLNameSLE;
	protected XTextSLE oDCCandSuffixSLE;
	protected XTextSLE oDCCandIDSLE;
	protected XStateSLE oDCCandStSLE;
	protected XTextSLE oDCDistrictSLE;
	/// <summary>
	/// Their lists are refilled with a type flag: "F" when the federal box is checked, "N" when the
	/// state box is checked.
	/// </summary>
	protected XArraySLE oDCOfficeSLE;
	protected XArraySLE oDCJurisSLE;
	protected VO.GroupBox oDCCandidateGB;
	protected XFixedTextBold oDCCandNameFx;
	protected XFixedTextBold oDCCandIDFx;
	protected XFixedTextBold oDCOfficeFx;
	protected XFixedTextBold oDCJurisFx;
	protected XFixedTextBold oDCCandStFx;
	protected XFixedTextBold oDCDistrictFx;
	protected XFixedTextBold oDCFxBranch;
	protected XFixedText oDCFxUDEF1;
	protected XFixedText oDCFxUDEF2;
	protected XFixedText oDCFxUDEF3;
	protected XFixedText oDCFxUDEF4;
	protected XFixedText oDCFxUDEF5;
	protected XFixedTextBold oDCFedIDFx;
	protected XFixedTextBold oDCStateIDFx;
	protected XPushButton oCCPBDetails;
	/// <summary>
	/// Records which list set, "F" or "N", was loaded last. A list is refilled only when the kind
	/// changes.
	/// </summary>
	private bool lFedCand;
	private bool lStateCand;
	/// <summary>
	/// The candidate state last handled, compared on focus loss to detect an edit. The owner can
	/// seed it through RCandSt.
	/// </summary>
	private string cRCandSt;
	/// <summary>
	/// Right edge of the user-defined group box, inset by 4. It stays 0 until PostInit runs.
	/// </summary>
	private ushort nUdefRight;

	/// <summary>
	/// Handles checkbox clicks. The checkbox just checked unchecks its partner and swaps the flags,
	/// and enabling of the candidate fields follows the two boxes.
	/// </summary>
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
		object eventObject = __Usual.ToObject(oControlEvent);
		__Usual control = eventObject == null ? default(__Usual) : XSharp.RT.Functions.IVarGet(eventObject, "Control");
		VO.Control cControl = (VO.Control)__Usual.ToObject(control);
		base.ButtonClick(oControlEvent);
		// When SkipEdit is set, the base handler still runs, but list loading and enabling are
		// left alone.
		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}
		// Only a click that leaves the federal box checked does anything here. Unchecking it
		// leaves both flags as they were.
		if ((__Symbol)cControl.NameSym == SymbolTable._fedcbx)
		{
			if (__Usual.__InexactEquals(oDCFedCBX.Checked, true))
			{
				oDCStateCBX.Checked = false;
				// Checking the box again while it is already the active kind does not reload the
				// lists, so a list selection the user has made is kept.
				if (!lFedCand)
				{
					// The state buffer passes into both loaders, so the lists reflect the
					// candidate state entered at that moment.
					ZipCodes.Functions.XSetJuris((string)oDCCandStSLE.Buffer, "F", oDCJurisSLE);
					ZipCodes.Functions.XSetOffice((string)oDCCandStSLE.Buffer, "F", oDCOfficeSLE);
				}
				lFedCand = true;
				lStateCand = false;
			}
		}
		else if ((__Symbol)cControl.NameSym == SymbolTable._statecbx)
		{
			if (__Usual.__InexactEquals(oDCStateCBX.Checked, true))
			{
				oDCFedCBX.Checked = false;
				// Mirrors the federal branch with "N". Going from federal to state reloads the
				// lists, because lStateCand was false.
				if (!lStateCand)
				{
					ZipCodes.Functions.XSetJuris((string)oDCCandStSLE.Buffer, "N", oDCJurisSLE);
					ZipCodes.Functions.XSetOffice((string)oDCCandStSLE.Buffer, "N", oDCOfficeSLE);
				}
				lFedCand = false;
				lStateCand = true;
			}
		}
		// Evaluated after the branches for every click, including clicks on other buttons, so the
		// enabled state always matches the two boxes.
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

	/// <summary>
	/// On focus loss from the candidate state field, refreshes the lists when the state text
	/// changed.
	/// </summary>
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
		object eventObject = __Usual.ToObject(oEditFocusChangeEvent);
		__Usual control = eventObject == null ? default(__Usual) : XSharp.RT.Functions.IVarGet(eventObject, "Control");
		VO.Control cControl = (VO.Control)__Usual.ToObject(control);
		base.EditFocusChange(oEditFocusChangeEvent);
		// Focus gains are ignored, so the check runs once, when the user leaves the field.
		if (!(bool)XSharp.RT.Functions.IVarGet(eventObject, "GotFocus"))
		{
			if ((__Symbol)cControl.NameSym == SymbolTable._candstsle)
			{
				// Uses the VO inexact comparison. Leaving the field without a change, for example
				// "TX" to "TX", skips the reload.
				if (__Usual.__InexactNotEquals(cRCandSt, oDCCandStSLE.Buffer))
				{
					// The new value is stored before the reload, so a later focus loss with the
					// same text does nothing.
					cRCandSt = (string)oDCCandStSLE.Buffer;
					// Only state candidates reload here. With the federal box checked, a state
					// change updates cRCandSt but leaves the "F" lists as loaded.
					if (lStateCand)
					{
						ZipCodes.Functions.XSetJuris((string)oDCCandStSLE.Buffer, "N", oDCJurisSLE);
						ZipCodes.Functions.XSetOffice((string)oDCCandStSLE.Buffer, "N", oDCOfficeSLE);
					}
				}
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Completes setup after the controls exist. The links made here are what the code lists and
	/// help texts rely on.
	/// </summary>
	public override __Usual PostInit(params __Usual[] args)
	{
		// Pairs each code list with the description control for the same slot, 1 to 5.
		oDCCode1SLE.DescControl = oDCDesc1SLE;
		oDCCode2SLE.DescControl = oDCDesc2SLE;
		oDCCode3SLE.DescControl = oDCDesc3SLE;
		oDCCode4SLE.DescControl = oDCDesc4SLE;
		oDCCode5SLE.DescControl = oDCDesc5SLE;
		// Each candidate and ID field gets the parent window's FxHelp control as its ParentFx. The
		// value is fetched late-bound each time, so the parent must expose FxHelp.
		oDCStateIDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCFedIDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCCandLNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCCandFNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCCandMNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCCandSuffixSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCCandStSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCCandIDSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCOfficeSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCJurisSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCDistrictSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		// The office and jurisdiction lists take their own tooltip text as ParentMs.
		oDCOfficeSLE.ParentMs = oDCOfficeSLE.ToolTipText;
		oDCJurisSLE.ParentMs = oDCJurisSLE.ToolTipText;
		// Example: a group box at X 10 with Width 300 gives 10 + (300 - 4) = 306. The sum is cast
		// to ushort.
		nUdefRight = (ushort)(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCUserDefGB.Origin), "X") + (XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCUserDefGB.Size), "Width") - 4));
		return __Usual._NIL;
	}

	/// <summary>
	/// These getters hand out the controls as __Usual, so callers reach them late-bound.
	/// </summary>
	public virtual __Usual BranchSLE
	{
		get { return oDCBranchSLE; }
	}

	public virtual __Usual CandFNameSLE
	{
		get { return oDCCandFNameSLE; }
	}

	public virtual __Usual CandIDSLE
	{
		get { return oDCCandIDSLE; }
	}

	public virtual __Usual CandLNameSLE
	{
		get { return oDCCandLNameSLE; }
	}

	public virtual __Usual CandMNameSLE
	{
		get { return oDCCandMNameSLE; }
	}

	public virtual __Usual CandStSLE
	{
		get { return oDCCandStSLE; }
	}

	public virtual __Usual CandSuffixSLE
	{
		get { return oDCCandSuffixSLE; }
	}

	public virtual __Usual Code1SLE
	{
		get { return oDCCode1SLE; }
	}

	public virtual __Usual Code2SLE
	{
		get { return oDCCode2SLE; }
	}

	public virtual __Usual Code3SLE
	{
		get { return oDCCode3SLE; }
	}

	public virtual __Usual Code4SLE
	{
		get { return oDCCode4SLE; }
	}

	public virtual __Usual Code5SLE
	{
		get { return oDCCode5SLE; }
	}

	public virtual __Usual Desc1SLE
	{
		get { return oDCDesc1SLE; }
	}

	public virtual __Usual Desc2SLE
	{
		get { return oDCDesc2SLE; }
	}

	public virtual __Usual Desc3SLE
	{
		get { return oDCDesc3SLE; }
	}

	public virtual __Usual Desc4SLE
	{
		get { return oDCDesc4SLE; }
	}

	public virtual __Usual Desc5SLE
	{
		get { return oDCDesc5SLE; }
	}

	public virtual __Usual DistrictSLE
	{
		get { return oDCDistrictSLE; }
	}

	/// <summary>
	/// Setter only. Lets the owner tell the page which lists are already loaded, so the first click
	/// on the matching box skips a reload.
	/// </summary>
	public virtual __Usual FedCand
	{
		set { lFedCand = (bool)value; }
	}

	public virtual __Usual FedCBX
	{
		get { return oDCFedCBX; }
	}

	public virtual __Usual FedIDSLE
	{
		get { return oDCFedIDSLE; }
	}

	public virtual __Usual FxBranch
	{
		get { return oDCFxBranch; }
	}

	public virtual __Usual FxUDef1
	{
		get { return oDCFxUDEF1; }
	}

	public virtual __Usual FxUDef2
	{
		get { return oDCFxUDEF2; }
	}

	public virtual __Usual FxUDef3
	{
		get { return oDCFxUDEF3; }
	}

	public virtual __Usual FxUDef4
	{
		get { return oDCFxUDEF4; }
	}

	public virtual __Usual FxUDef5
	{
		get { return oDCFxUDEF5; }
	}

	public virtual __Usual JurisSLE
	{
		get { return oDCJurisSLE; }
	}

	public virtual __Usual OfficeSLE
	{
		get { return oDCOfficeSLE; }
	}

	public virtual __Usual OpposeCBX
	{
		get { return oDCOpposeCBX; }
	}

	public virtual __Usual PBDetails
	{
		get { return oCCPBDetails; }
	}

	/// <summary>
	/// Seeds the last-known state. If it matches the loaded buffer, the first focus loss from the
	/// state field triggers no reload.
	/// </summary>
	public virtual __Usual RCandSt
	{
		set { cRCandSt = (string)value; }
	}

	/// <summary>
	/// Setter only, as with FedCand. Setting it true also makes state edits refresh the lists with
	/// "N".
	/// </summary>
	public virtual __Usual StateCand
	{
		set { lStateCand = (bool)value; }
	}

	public virtual __Usual StateCBX
	{
		get { return oDCStateCBX; }
	}

	public virtual __Usual StateIDSLE
	{
		get { return oDCStateIDSLE; }
	}

	public virtual __Usual UDef1CSLE
	{
		get { return oDCUDef1CSLE; }
	}

	public virtual __Usual UDef1DSLE
	{
		get { return oDCUDef1DSLE; }
	}

	public virtual __Usual UDef1NSLE
	{
		get { return oDCUDef1NSLE; }
	}

	public virtual __Usual UDef2CSLE
	{
		get { return oDCUDef2CSLE; }
	}

	public virtual __Usual UDef2DSLE
	{
		get { return oDCUDef2DSLE; }
	}

	public virtual __Usual UDef2NSLE
	{
		get { return oDCUDef2NSLE; }
	}

	public virtual __Usual UDef3CSLE
	{
		get { return oDCUDef3CSLE; }
	}

	public virtual __Usual UDef3DSLE
	{
		get { return oDCUDef3DSLE; }
	}

	public virtual __Usual UDef3NSLE
	{
		get { return oDCUDef3NSLE; }
	}

	public virtual __Usual UDef4CSLE
	{
		get { return oDCUDef4CSLE; }
	}

	public virtual __Usual UDef4DSLE
	{
		get { return oDCUDef4DSLE; }
	}

	public virtual __Usual UDef4NSLE
	{
		get { return oDCUDef4NSLE; }
	}

	public virtual __Usual UDef5CSLE
	{
		get { return oDCUDef5CSLE; }
	}

	public virtual __Usual UDef5DSLE
	{
		get { return oDCUDef5DSLE; }
	}

	public virtual __Usual UDef5NSLE
	{
		get { return oDCUDef5NSLE; }
	}

	/// <summary>
	/// Reflects the value computed in PostInit. It reads 0 if called earlier.
	/// </summary>
	public virtual __Usual UdefRight
	{
		get { return nUdefRight; }
	}

	public virtual __Usual UserDefGB
	{
		get { return oDCUserDefGB; }
	}
}
