/*
 * Declares the controls of a committee-statement tab page: address fields, a committee-type radio
 * group with two buttons, an ID and date, name parts, and an amended checkbox with original and
 * sequence fields. ButtonClick enables those two fields while the checkbox is ticked, and clears
 * and disables them when it is not, unless SkipEdit is set. The properties hand some of the
 * controls out as __Usual values.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;

// Tab1M - Statement - Type of Committee
public partial class Tab1M : XTabPage
{
	protected XTextSLE oDCStreetSLE;
	protected XTextSLE oDCCitySLE;
	protected XStateSLE oDCStateSLE;
	protected XTextSLE oDCZipSLE;
	protected RadioButtonGroup oDCCmteTypeRBG;
	protected RadioButton oCCPartyRB;
	protected RadioButton oCCOtherRB;
	protected XTextSLE oDCFECIDSLE;
	protected XDateSLE oDCDateSLE;
	protected XPrefixSLE oDCPrefixSLE;
	protected XTextSLE oDCFirstSLE;
	protected XTextSLE oDCMiddleSLE;
	protected XTextSLE oDCLastSLE;
	protected XTextSLE oDCSuffixSLE;
	protected XCheckBox oDCAmendedCBX;
	protected XFixedText oDCNameFx;
	protected XFixedText oDCFECIDFx;
	protected FixedText oDCFixedText5;
	protected FixedText oDCFixedText4;
	protected XFixedText oDCDateFx;
	protected XFixedText oDCInstructionFx;
	protected XFixedText oDCTreasurerFx;
	protected XTextSLE oDCOriginalSLE;
	protected XNumberSLE oDCAmendSeqSLE;
	protected XFixedText oDCSequenceFx;
	protected XFixedText oDCOriginalFx;

	/// <summary>
	/// Reads the clicked control from the event's Control ivar, and uses NIL when the event is
	/// missing or is not an object.
	/// </summary>
	public override __Usual ButtonClick(params __Usual[] args)
	{
		Control oControl;
		__Usual wk;

		__Usual oControlEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];

		if (IsObject(oControlEvent))
		{
			wk = IVarGet(__Usual.ToObject(oControlEvent), "Control");
		}
		else
		{
			wk = __Usual._NIL;
		}

		oControl = (Control)__Usual.ToObject(wk);
		// The base handler runs on every click, before the SkipEdit check, so SkipEdit suppresses
		// only the amendment logic below.
		base.ButtonClick(oControlEvent);

		if ((bool)SkipEdit)
		{
			return __Usual._NIL;
		}

		// Clicks on any other control match no branch and do nothing here.
		if ((__Symbol)oControl.NameSym == new __Symbol("AMENDEDCBX"))
		{
			if ((bool)oDCAmendedCBX.Checked)
			{
				oDCOriginalSLE.Enable();
				oDCAmendSeqSLE.Enable();
			}
			else
			{
				// Unchecking the box wipes any original reference and sequence number already
				// entered, and checking it again does not bring them back.
				oDCOriginalSLE.Buffer = XSharp.Core.Functions.Space(0);
				oDCAmendSeqSLE.Buffer = 0;
				oDCOriginalSLE.Disable();
				oDCAmendSeqSLE.Disable();
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Only some controls have accessors; the two radio buttons and most labels, such as
	/// oDCTreasurerFx, have none.
	/// </summary>
	public virtual __Usual AmendedCBX => oDCAmendedCBX;

	public virtual __Usual AmendSeqSLE => oDCAmendSeqSLE;

	public virtual __Usual CitySLE => oDCCitySLE;

	public virtual __Usual CmteTypeRBG => oDCCmteTypeRBG;

	public virtual __Usual DateSLE => oDCDateSLE;

	public virtual __Usual FECIDSLE => oDCFECIDSLE;

	public virtual __Usual FirstSLE => oDCFirstSLE;

	public virtual __Usual InstructionFx => oDCInstructionFx;

	public virtual __Usual LastSLE => oDCLastSLE;

	public virtual __Usual MiddleSLE => oDCMiddleSLE;

	public virtual __Usual NameFx => oDCNameFx;

	public virtual __Usual OriginalSLE => oDCOriginalSLE;

	public virtual __Usual PrefixSLE => oDCPrefixSLE;

	public virtual __Usual StateSLE => oDCStateSLE;

	public virtual __Usual StreetSLE => oDCStreetSLE;

	public virtual __Usual SuffixSLE => oDCSuffixSLE;

	public virtual __Usual ZipSLE => oDCZipSLE;
}
