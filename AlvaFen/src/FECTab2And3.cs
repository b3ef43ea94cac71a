/*
 * Sets which controls are enabled and checked on two tab pages of one window. The user picks one
 * of three bold check boxes (NationalCBX, HouseSenCBX, SeparateCBX), then fills in either a
 * minimum-federal value or a five-field estimated federal/non-federal split. FECTab2.ButtonClick
 * reacts to each check-box click: it unchecks the boxes the choice excludes and enables only the
 * fields that choice allows. It reaches FECTab3 only late-bound, through the parent window's
 * FECTab3 and PartyCBX members. EnableDisableControls on each page sets whole groups at once from
 * a numeric mode, and FECTab2.XValidFields blanks the values the chosen box does not use.
 */
using System;
using XSharp;
using XSharp.Internal;
using RTFunctions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;
#pragma warning disable 108

public partial class FECTab2 : XTabPage
{

    // {{%UC%}} User code starts here (DO NOT remove this line)
	#region Methods
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		// Clipper-style parameters arrive as an array, and a missing or null array gives NIL for
		// oControlEvent instead of an index error.
		int argCount = args != null ? args.Length : 0;
		__Usual oControlEvent = argCount >= 1 ? args[0] : __Usual._NIL;
		__Usual controlValue = default(__Usual);
		if (!RTFunctions.IsNil(oControlEvent))
		{
			// Control is read late-bound from the event object; with a NIL event, controlValue
			// keeps its default.
			controlValue = RTFunctions.IVarGet(__Usual.ToObject(oControlEvent), "Control");
		}
		VO.Control oCtrl = (VO.Control)__Usual.ToObject(controlValue);

		// The base handler sees every click, ahead of the SkipEdit test, so SkipEdit suppresses
		// only the dependent-control logic below.
		base.ButtonClick(oControlEvent); // Deliver to Superclass

		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}

		// The clicked control is matched by its name symbol; a click on any control not listed
		// here falls through and changes nothing.
		__Symbol nameSym = (__Symbol)oCtrl.NameSym;
		if (nameSym == FormSymbols._nationalcbx)
		{
			// Only checking the box has an effect; unchecking NationalCBX leaves every other
			// control alone. Checking it makes it the single choice among the three boxes and
			// FECTab3's PartyCBX, and closes all the federal percentage inputs.
			if (__Usual.__InexactEquals(oDCNationalCBX.Checked, true))
			{
				oDCHouseSenCBX.Checked = false;
				oDCSeparateCBX.Checked = false;
				// PartyCBX sits on the sibling page, so it is reached by name through the parent
				// window as oParentWD.FECTab3.PartyCBX.Checked.
				RTFunctions.IVarPut(__Usual.ToObject(RTFunctions.IVarGet(__Usual.ToObject(RTFunctions.IVarGet((object)oParentWD, "FECTab3")), "PartyCBX")), "Checked", false);
				oDCNationalRBG.Enable(); //nationalRBG
				// FECTab3.EnableDisableControls enables PercentageRBG only for mode 1, so sending
				// 2 disables it.
				RTFunctions.__InternalSend(RTFunctions.IVarGet((object)oParentWD, "FECTab3"), "EnableDisableControls", 2);
				oDCMinFedCBX.Disable();
				oDCMinFedSLE.Disable();
				oDCFundsExpCBX.Disable();
				oDCEstFedSLE.Disable();
				oDCEstNonFedSLE.Disable();
				oDCFedPctSLE.Disable();
				oDCFedSupportSLE.Disable();
				oDCNonFedSupportSLE.Disable();
			}
		}
		else if (nameSym == FormSymbols._housesencbx)
		{
			// House/Senate allows both the minimum-federal route and the split route; which inputs
			// open depends on which of those two boxes is already checked.
			if (__Usual.__InexactEquals(oDCHouseSenCBX.Checked, true))
			{
				oDCNationalCBX.Checked = false;
				oDCSeparateCBX.Checked = false;
				RTFunctions.IVarPut(__Usual.ToObject(RTFunctions.IVarGet(__Usual.ToObject(RTFunctions.IVarGet((object)oParentWD, "FECTab3")), "PartyCBX")), "Checked", false);
				oDCNationalRBG.Disable();
				RTFunctions.__InternalSend(RTFunctions.IVarGet((object)oParentWD, "FECTab3"), "EnableDisableControls", 2);
				oDCMinFedCBX.Enable();
				oDCFundsExpCBX.Enable();

				// MinFedCBX takes precedence over FundsExpCBX here: with it checked, only
				// MinFedSLE is editable and the five split fields are closed.
				if (__Usual.__InexactEquals(oDCMinFedCBX.Checked, true))
				{
					oDCMinFedSLE.Enable();
					oDCEstFedSLE.Disable();
					oDCEstNonFedSLE.Disable();
					oDCFedPctSLE.Disable();
					oDCFedSupportSLE.Disable();
					oDCNonFedSupportSLE.Disable();
				}
				else
				{
					oDCMinFedSLE.Disable();
					if (__Usual.__InexactEquals(oDCFundsExpCBX.Checked, true))
					{
						oDCEstFedSLE.Enable();
						oDCEstNonFedSLE.Enable();
						oDCFedPctSLE.Enable();
						oDCFedSupportSLE.Enable();
						oDCNonFedSupportSLE.Enable();
					}
				}
			}
		}
		else if (nameSym == FormSymbols._separatecbx)
		{
			// Separate leaves the minimum-federal route closed while FundsExpCBX stays usable, and
			// the split fields follow FundsExpCBX.
			if (__Usual.__InexactEquals(oDCSeparateCBX.Checked, true))
			{
				oDCNationalCBX.Checked = false;
				oDCHouseSenCBX.Checked = false;
				RTFunctions.IVarPut(__Usual.ToObject(RTFunctions.IVarGet(__Usual.ToObject(RTFunctions.IVarGet((object)oParentWD, "FECTab3")), "PartyCBX")), "Checked", false);
				oDCNationalRBG.Disable(); //nationalRBG
				oDCMinFedCBX.Disable();
				oDCMinFedSLE.Disable();
				RTFunctions.__InternalSend(RTFunctions.IVarGet((object)oParentWD, "FECTab3"), "EnableDisableControls", 2);
				oDCFundsExpCBX.Enable();
				if (__Usual.__InexactEquals(oDCFundsExpCBX.Checked, true))
				{
					oDCEstNonFedSLE.Enable();
					oDCFedPctSLE.Enable();
					oDCFedSupportSLE.Enable();
					oDCNonFedSupportSLE.Enable();
				}
				else
				{
					oDCEstNonFedSLE.Disable();
					oDCFedPctSLE.Disable();
					oDCFedSupportSLE.Disable();
					oDCNonFedSupportSLE.Disable();
				}
			}
		}
		else if (nameSym == FormSymbols._minfedcbx)
		{
			// MinFedCBX and FundsExpCBX exclude each other: checking this one clears FundsExpCBX
			// and closes the split fields.
			if (__Usual.__InexactEquals(oDCMinFedCBX.Checked, true))
			{
				oDCMinFedSLE.Enable();
				oDCFundsExpCBX.Checked = false;
				oDCEstFedSLE.Disable();
				oDCEstNonFedSLE.Disable();
				oDCFedPctSLE.Disable();
				oDCFedSupportSLE.Disable();
				oDCNonFedSupportSLE.Disable();
			}
			else
			{
				oDCMinFedSLE.Disable();
			}
		}
		else if (nameSym == FormSymbols._fundsexpcbx)
		{
			// This mirrors the MinFedCBX case: checking clears MinFedCBX and opens the five split
			// fields, and unchecking closes them without touching MinFedCBX.
			if (__Usual.__InexactEquals(oDCFundsExpCBX.Checked, true))		//If expenditures are split by percentage, then do this
			{
				oDCMinFedCBX.Checked = false;
				oDCMinFedSLE.Disable();
				oDCEstFedSLE.Enable();
				oDCEstNonFedSLE.Enable();
				oDCFedPctSLE.Enable();
				oDCFedSupportSLE.Enable();
				oDCNonFedSupportSLE.Enable();
			}
			else
			{
				oDCEstFedSLE.Disable();
				oDCEstNonFedSLE.Disable();
				oDCFedPctSLE.Disable();
				oDCFedSupportSLE.Disable();
				oDCNonFedSupportSLE.Disable();
			}
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		int argCount = args != null ? args.Length : 0;
		__Usual nParAct = argCount >= 1 ? args[0] : __Usual._NIL;
		// Mode 1 enables the three boxes and derives the rest from what is checked. Mode 2
		// disables everything, and mode 0 enables only the three boxes. Any other value, NIL
		// included, changes nothing.
		if (__Usual.__InexactEquals(nParAct, 1))
		{
			oDCNationalCBX.Enable();
			oDCHouseSenCBX.Enable();
			oDCSeparateCBX.Enable();
			// With NationalCBX checked, mode 1 touches only NationalRBG, and the percentage
			// controls keep their current state.
			if (__Usual.__InexactEquals(oDCNationalCBX.Checked, true))
			{
				oDCNationalRBG.Enable();
			}
			else
			{
				oDCNationalRBG.Disable();
				// Example: national unchecked, House/Senate checked, MinFedCBX checked gives
				// MinFedCBX and MinFedSLE enabled, and FundsExpCBX plus the five split fields
				// disabled.
				if (__Usual.__InexactEquals(oDCHouseSenCBX.Checked, true))
				{
					oDCMinFedCBX.Enable();
					oDCMinFedSLE.Enable();
				}
				else
				{
					oDCMinFedCBX.Disable();
					oDCMinFedSLE.Disable();
				}
				// This reads MinFedCBX.Checked even right after that box was disabled above, so a
				// check left from House/Senate still closes the split fields.
				if (__Usual.__InexactEquals(oDCMinFedCBX.Checked, true))
				{
					oDCFundsExpCBX.Disable();
					oDCEstFedSLE.Disable();
					oDCEstNonFedSLE.Disable();
					oDCFedPctSLE.Disable();
					oDCFedSupportSLE.Disable();
					oDCNonFedSupportSLE.Disable();
				}
				else
				{
					oDCFundsExpCBX.Enable();
					oDCEstFedSLE.Enable();
					oDCEstNonFedSLE.Enable();
					oDCFedPctSLE.Enable();
					oDCFedSupportSLE.Enable();
					oDCNonFedSupportSLE.Enable();
				}
			}
		}
		else if (__Usual.__InexactEquals(nParAct, 2) || __Usual.__InexactEquals(nParAct, 0))
		{
			if (__Usual.__InexactEquals(nParAct, 2))
			{
				oDCNationalCBX.Disable();
				oDCHouseSenCBX.Disable();
				oDCSeparateCBX.Disable();
			}
			else
			{
				oDCNationalCBX.Enable();
				oDCHouseSenCBX.Enable();
				oDCSeparateCBX.Enable();
			}
			// Modes 2 and 0 differ only in the three boxes; all the dependent controls are
			// disabled in both.
			oDCNationalRBG.Disable();
			oDCMinFedCBX.Disable();
			oDCMinFedSLE.Disable();
			oDCFundsExpCBX.Disable();
			oDCEstFedSLE.Disable();
			oDCEstNonFedSLE.Disable();
			oDCFedPctSLE.Disable();
			oDCFedSupportSLE.Disable();
			oDCNonFedSupportSLE.Disable();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		int argCount = args != null ? args.Length : 0;
		__Usual nParAct = argCount >= 1 ? args[0] : __Usual._NIL;

		try
		{
			// A missing nParAct becomes 0, and the finally block copies it back into args[0] so a
			// caller passing by reference sees the defaulted value.
			RTFunctions.Default(ref nParAct, 0);
			// National keeps only NationalRBG, and House/Senate clears only NationalRBG. Separate
			// clears NationalRBG and the minimum-federal value, and with no box checked everything
			// is cleared.
			if (__Usual.__InexactEquals(oDCNationalCBX.Checked, true))
			{
				oDCMinFedCBX.Checked = false;
				oDCMinFedSLE.Buffer = 0;
				oDCFundsExpCBX.Checked = false;
				oDCEstFedSLE.Buffer = 0;
				oDCEstNonFedSLE.Buffer = 0;
				oDCFedPctSLE.Buffer = 0;
				oDCFedSupportSLE.Buffer = 0;
				oDCNonFedSupportSLE.Buffer = 0;
			}
			else if (__Usual.__InexactEquals(oDCHouseSenCBX.Checked, true))
			{
				oDCNationalRBG.Value = CoreFunctions.Space(1);
			}
			else if (__Usual.__InexactEquals(oDCSeparateCBX.Checked, true)) //nationalRBG
			{
				oDCNationalRBG.Value = CoreFunctions.Space(1);
				oDCMinFedCBX.Checked = false;
				oDCMinFedSLE.Buffer = 0;
			}
			else
			{
				oDCNationalRBG.Value = CoreFunctions.Space(1);
				oDCMinFedCBX.Checked = false;
				oDCMinFedSLE.Buffer = 0;
				oDCFundsExpCBX.Checked = false;
				oDCEstFedSLE.Buffer = 0;
				oDCEstNonFedSLE.Buffer = 0;
				oDCFedPctSLE.Buffer = 0;
				oDCFedSupportSLE.Buffer = 0;
				oDCNonFedSupportSLE.Buffer = 0;
			}
			// The method always returns true; it normalises values and never rejects input.
			return true;
		}
		finally
		{
			if (argCount >= 1)
			{
				args[0] = nParAct;
			}
		}
	}//XValidFields
	#endregion
    // {{%UC%}} User code starts here (DO NOT remove this line)

    public virtual __Usual EstFedSLE { get { return oDCEstFedSLE; } }
    public virtual __Usual EstNonFedSLE { get { return oDCEstNonFedSLE; } }
    public virtual __Usual FedPctSLE { get { return oDCFedPctSLE; } }
    public virtual __Usual FedSupportSLE { get { return oDCFedSupportSLE; } }
    public virtual __Usual FundsExpCBX { get { return oDCFundsExpCBX; } }
    public virtual __Usual HouseSenCBX { get { return oDCHouseSenCBX; } }
    public virtual __Usual MinFedCBX { get { return oDCMinFedCBX; } }
    public virtual __Usual MinFedSLE { get { return oDCMinFedSLE; } }
    public virtual __Usual NationalCBX { get { return oDCNationalCBX; } }
    public virtual __Usual NationalRBG { get { return oDCNationalRBG; } }
    public virtual __Usual NonFedSupportSLE { get { return oDCNonFedSupportSLE; } }
    public virtual __Usual SeparateCBX { get { return oDCSeparateCBX; } }

    protected XCheckBoxBold oDCNationalCBX;
    protected VO.RadioButtonGroup oDCNationalRBG;
    protected XRadioButton oCCPresidentialRB;
    protected XRadioButton oCCOtherRB;
    protected XCheckBoxBold oDCHouseSenCBX;
    protected XCheckBoxBold oDCSeparateCBX;
    protected XCheckBox10 oDCMinFedCBX;
    protected XNumberSLE oDCMinFedSLE;
    protected XFixedText10Bold oDCMinFedPctFx;
    protected XFixedText10 oDCOrFx;
    protected XCheckBox10 oDCFundsExpCBX;
    protected XFixedText10 oDCEstFedFx;
    protected XFixedText10Bold oDCEstFedPctFx;
    protected XNumberSLE oDCEstFedSLE;
    protected XFixedText10Bold oDCEstNonFedPctFx;
    protected XNumberSLE oDCEstNonFedSLE;
    protected XFixedText10 oDCEstNonFedFx;
    protected XFixedText10Bold oDCFedPctFx;
    protected XNumberSLE oDCFedPctSLE;
    protected XFixedText10 oDCAdjustmentsFx;
    protected XFixedText10 oDCFedFx;
    protected XFixedText10 oDCNonFedFx;
    protected XNumberSLE oDCFedSupportSLE;
    protected XNumberSLE oDCNonFedSupportSLE;

// {{%UC%}} User code starts here (DO NOT remove this line)

}

public partial class FECTab3 : XTabPage
{

    // {{%UC%}} User code starts here (DO NOT remove this line)
	#region Methods
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		int argCount = args != null ? args.Length : 0;
		__Usual nParAct = argCount >= 1 ? args[0] : __Usual._NIL;
		// FECTab2.ButtonClick sends 2 whenever one of its three boxes becomes checked, so that
		// always disables this group.
		if (__Usual.__InexactEquals(nParAct, 1))
		{
			oDCPercentageRBG.Enable();//percentageRBG
		}
		else
		{
			oDCPercentageRBG.Disable();//percentageRBG
		}
		return __Usual._NIL;
	}
	#endregion
    // {{%UC%}} User code starts here (DO NOT remove this line)
    public virtual __Usual PartyCBX { get { return oDCPartyCBX; } }
    /// <summary>
    /// PartyCBX and PercentageRBG are exposed as __Usual so FECTab2 can reach them by name through
    /// late binding.
    /// </summary>
    public virtual __Usual PercentageRBG { get { return oDCPercentageRBG; } }

    protected XCheckBoxBold oDCPartyCBX;
    protected XRadioButtonGroup oDCPercentageRBG;
    protected XRadioButton oCCRadioButton1;
    protected XRadioButton oCCRadioButton2;
    protected XRadioButton oCCRadioButton3;
    protected XRadioButton oCCRadioButton4;
    protected __Float nFedSub;
    protected __Float nNonSub;
    protected __Float nTotal;
    protected __Float nAlloc;

// {{%UC%}} User code starts here (DO NOT remove this line)

}
