/*
 * Manages a tab page with four parallel membership slots. Each slot has a code entry, a
 * description, a charge display, a years count, an expiry radio group (same date, year end, life)
 * and month and day fields. When a code entry changes, EditChange compares its text with that
 * slot's remembered code. Clearing the code resets years, month and day; a new code selects
 * year-end expiry and looks the code up in the parent window's IvComKsh server to show its charge.
 * PostInit must run before use: it pairs each code entry with its description control and points
 * the editable controls at the parent's FxHelp.
 */
#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1712

using XSharp;
using RtFunctions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;

public partial class TabMember : XTabPage
{
	/// <summary>
	/// The fields for slot 1 run down to oDCCharge1Fx. Slots 2 and 3 repeat the same set in the
	/// same order, and slot 4 repeats it in reverse order, ending with oDCCode4SLE.
	/// </summary>
	protected XDonorSLE oDCCode1SLE;
	protected XDescControl oDCDesc1SLE;
	protected XFixedText oDCFxCharge1;
	protected XFixedText10 oDCExtend1Fx;
	protected XNumberSLE oDCYears1SLE;
	protected XFixedText10 oDCYear1Fx;
	protected VO.GroupBox oDCMemberCode1GB;
	protected XRadioButtonGroup oDCExpire1RBG;
	protected XRadioButton oCCSameDate1RB;
	protected XRadioButton oCCYearEnd1RB;
	protected XRadioButton oCCLife1RB;
	protected XFixedText10 oDCAddYear1Fx;
	protected XMonthAbbrvSLE oDCMonth1SLE;
	protected XTextSLE oDCDay1SLE;
	protected XFixedText10 oDCCharge1Fx;
	protected XDonorSLE oDCCode2SLE;
	protected XDescControl oDCDesc2SLE;
	protected XFixedText oDCFxCharge2;
	protected XFixedText10 oDCExtend2Fx;
	protected XNumberSLE oDCYears2SLE;
	protected XFixedText10 oDCYear2Fx;
	protected VO.GroupBox oDCMemberCode2GB;
	protected XRadioButtonGroup oDCExpire2RBG;
	protected XRadioButton oCCSameDate2RB;
	protected XRadioButton oCCYearEnd2RB;
	protected XRadioButton oCCLife2RB;
	protected XFixedText10 oDCAddYear2Fx;
	protected XMonthAbbrvSLE oDCMonth2SLE;
	protected XTextSLE oDCDay2SLE;
	protected XFixedText10 oDCCharge2Fx;
	protected XDonorSLE oDCCode3SLE;
	protected XDescControl oDCDesc3SLE;
	protected XFixedText oDCFxCharge3;
	protected XFixedText10 oDCExtend3Fx;
	protected XNumberSLE oDCYears3SLE;
	protected XFixedText10 oDCYear3Fx;
	protected VO.GroupBox oDCMemberCode3GB;
	protected XRadioButtonGroup oDCExpire3RBG;
	protected XRadioButton oCCSameDate3RB;
	protected XRadioButton oCCYearEnd3RB;
	protected XRadioButton oCCLife3RB;
	protected XFixedText10 oDCAddYear3Fx;
	protected XMonthAbbrvSLE oDCMonth3SLE;
	protected XTextSLE oDCDay3SLE;
	protected XFixedText10 oDCCharge3Fx;
	protected XFixedText10 oDCCharge4Fx;
	protected XTextSLE oDCDay4SLE;
	protected XMonthAbbrvSLE oDCMonth4SLE;
	protected XFixedText10 oDCAddYear4Fx;
	protected XRadioButton oCCLife4RB;
	protected XRadioButton oCCYearEnd4RB;
	protected XRadioButton oCCSameDate4RB;
	protected VO.GroupBox oDCMemberCode4GB;
	protected XRadioButtonGroup oDCExpire4RBG;
	protected XFixedText10 oDCYear4Fx;
	protected XNumberSLE oDCYears4SLE;
	protected XFixedText10 oDCExtend4Fx;
	protected XFixedText oDCFxCharge4;
	protected XDescControl oDCDesc4SLE;
	protected XDonorSLE oDCCode4SLE;
	/// <summary>
	/// Holds the code text each slot last acted on, whether recorded by EditChange or set through
	/// the RCodeN setters. EditChange does its work only when the current text differs from this
	/// value.
	/// </summary>
	private string cRCode1;
	private string cRCode2;
	private string cRCode3;
	private string cRCode4;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] args)
	{
		// Under the Clipper calling convention the event argument may be absent; it then becomes
		// NIL and oControl stays null.
		__Usual uControlObject = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
		object oControl;
		// Fetches the control that raised the event through its late-bound Control property.
		oControl = !uControlObject.IsNil ? __Usual.ToObject(RtFunctions.IVarGet(__Usual.ToObject(uControlObject), "Control")) : null;
		// The base handler runs before the lSkipEdit test, so it still runs while slot handling is
		// suspended.
		base.EditChange(uControlObject);

		// While lSkipEdit is set, nothing below runs, including the update of the remembered
		// codes.
		if (lSkipEdit == true)
		{
			return __Usual._NIL;
		}

		// Dispatches on the control's NameSym. Only the four code entries are handled; any other
		// control falls through to the final return.
		if ((__Symbol)RtFunctions.IVarGet(oControl, "NameSym") == SymbolTable._code1sle)
		{
			// Uses the runtime's inexact string comparison, so a later event carrying the same
			// text does nothing.
			if (__Usual.__InexactNotEquals(oDCCode1SLE.CurrentText, cRCode1))
			{
				// An emptied code clears years to 0 and month and day to empty strings. It leaves
				// the charge display and the expiry radios as they were.
				if (RtFunctions.Empty(oDCCode1SLE.CurrentText))
				{
					oDCYears1SLE.Buffer    = 0;
					oDCMonth1SLE.Buffer    = CoreFunctions.Space(0);
					oDCDay1SLE.Buffer      = CoreFunctions.Space(0);
				}
				else
				{
					// Any new non-empty code resets the expiry choice to "Y" with year end
					// checked, replacing whatever the user had chosen before.
					oDCExpire1RBG.Value    = "Y";
					oCCYearEnd1RB.Value    = true;
					oCCSameDate1RB.Value   = false;
					oCCLife1RB.Value       = false;
					// The seek key is "C" followed by the code padded with spaces to 10
					// characters; for example, code "AB" gives "CAB" plus eight spaces, 11
					// characters in all.
					RtFunctions.Send(RtFunctions.IVarGet(oParentWD, "IvComKsh"), "Seek", "C" + RtFunctions.PadR(oDCCode1SLE.CurrentText, 10, " "), false, false);
					// Reads fchrg from the record the server is positioned on after the seek and
					// formats it with NtoC using 10 and 2.
					oDCFxCharge1.Buffer    = ZipCodes.Functions.NtoC((__Float)RtFunctions.Send(RtFunctions.IVarGet(oParentWD, "IvComKsh"), "FieldGet", SymbolTable._fchrg), 10, 2);
				}
				// Recorded in both branches, so the next event compares against this text.
				cRCode1 = (string)oDCCode1SLE.CurrentText;
			}
		}
		else if ((__Symbol)RtFunctions.IVarGet(oControl, "NameSym") == SymbolTable._code2sle)
		{
			// Slot 2 repeats slot 1's steps with its own controls and cRCode2.
			if (__Usual.__InexactNotEquals(oDCCode2SLE.CurrentText, cRCode2))
			{
				if (RtFunctions.Empty(oDCCode2SLE.CurrentText))
				{
					oDCYears2SLE.Buffer    = 0;
					oDCMonth2SLE.Buffer    = CoreFunctions.Space(0);
					oDCDay2SLE.Buffer      = CoreFunctions.Space(0);
				}
				else
				{
					oDCExpire2RBG.Value    = "Y";
					oCCYearEnd2RB.Value    = true;
					oCCSameDate2RB.Value   = false;
					oCCLife2RB.Value       = false;
					RtFunctions.Send(RtFunctions.IVarGet(oParentWD, "IvComKsh"), "Seek", "C" + RtFunctions.PadR(oDCCode2SLE.CurrentText, 10, " "), false, false);
					oDCFxCharge2.Buffer    = ZipCodes.Functions.NtoC((__Float)RtFunctions.Send(RtFunctions.IVarGet(oParentWD, "IvComKsh"), "FieldGet", SymbolTable._fchrg), 10, 2);
				}
				cRCode2 = (string)oDCCode2SLE.CurrentText;
			}
		}
		else if ((__Symbol)RtFunctions.IVarGet(oControl, "NameSym") == SymbolTable._code3sle)
		{
			// Slot 3 repeats the same steps with its own controls and cRCode3.
			if (__Usual.__InexactNotEquals(oDCCode3SLE.CurrentText, cRCode3))
			{
				if (RtFunctions.Empty(oDCCode3SLE.CurrentText))
				{
					oDCYears3SLE.Buffer    = 0;
					oDCMonth3SLE.Buffer    = CoreFunctions.Space(0);
					oDCDay3SLE.Buffer      = CoreFunctions.Space(0);
				}
				else
				{
					oDCExpire3RBG.Value    = "Y";
					oCCYearEnd3RB.Value    = true;
					oCCSameDate3RB.Value   = false;
					oCCLife3RB.Value       = false;
					RtFunctions.Send(RtFunctions.IVarGet(oParentWD, "IvComKsh"), "Seek", "C" + RtFunctions.PadR(oDCCode3SLE.CurrentText, 10, " "), false, false);
					oDCFxCharge3.Buffer    = ZipCodes.Functions.NtoC((__Float)RtFunctions.Send(RtFunctions.IVarGet(oParentWD, "IvComKsh"), "FieldGet", SymbolTable._fchrg), 10, 2);
				}
				cRCode3 = (string)oDCCode3SLE.CurrentText;
			}
		}
		else if ((__Symbol)RtFunctions.IVarGet(oControl, "NameSym") == SymbolTable._code4sle)
		{
			// Slot 4 repeats the same steps with its own controls and cRCode4.
			if (__Usual.__InexactNotEquals(oDCCode4SLE.CurrentText, cRCode4))
			{
				if (RtFunctions.Empty(oDCCode4SLE.CurrentText))
				{
					oDCYears4SLE.Buffer    = 0;
					oDCMonth4SLE.Buffer    = CoreFunctions.Space(0);
					oDCDay4SLE.Buffer      = CoreFunctions.Space(0);
				}
				else
				{
					oDCExpire4RBG.Value    = "Y";
					oCCYearEnd4RB.Value    = true;
					oCCSameDate4RB.Value   = false;
					oCCLife4RB.Value       = false;
					RtFunctions.Send(RtFunctions.IVarGet(oParentWD, "IvComKsh"), "Seek", "C" + RtFunctions.PadR(oDCCode4SLE.CurrentText, 10, " "), false, false);
					oDCFxCharge4.Buffer    = ZipCodes.Functions.NtoC((__Float)RtFunctions.Send(RtFunctions.IVarGet(oParentWD, "IvComKsh"), "FieldGet", SymbolTable._fchrg), 10, 2);
				}
				cRCode4 = (string)oDCCode4SLE.CurrentText;
			}
		}

		// Returns NIL on every path.
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// Links each code entry to the description control of the same slot, wrapped as a usual.
		oDCCode1SLE.DescControl = new __Usual(oDCDesc1SLE);
		oDCCode2SLE.DescControl = new __Usual(oDCDesc2SLE);
		oDCCode3SLE.DescControl = new __Usual(oDCDesc3SLE);
		oDCCode4SLE.DescControl = new __Usual(oDCDesc4SLE);

		// Code, description, years, month and day controls in all four slots receive the parent
		// window's FxHelp. The charge and label controls do not.
		oDCCode1SLE.ParentFx    = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCDesc1SLE.ParentFx    = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCYears1SLE.ParentFx   = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCMonth1SLE.ParentFx   = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCDay1SLE.ParentFx     = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCCode2SLE.ParentFx    = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCDesc2SLE.ParentFx    = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCYears2SLE.ParentFx   = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCMonth2SLE.ParentFx   = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCDay2SLE.ParentFx     = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCCode3SLE.ParentFx    = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCDesc3SLE.ParentFx    = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCYears3SLE.ParentFx   = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCMonth3SLE.ParentFx   = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCDay3SLE.ParentFx     = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCCode4SLE.ParentFx    = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCDesc4SLE.ParentFx    = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCYears4SLE.ParentFx   = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCMonth4SLE.ParentFx   = RtFunctions.IVarGet(oParentWD, "FxHelp");
		oDCDay4SLE.ParentFx     = RtFunctions.IVarGet(oParentWD, "FxHelp");

		return __Usual._NIL;
	}

	/// <summary>
	/// The properties below expose the controls wrapped in __Usual for late-bound access. Each has
	/// a getter only.
	/// </summary>
	public virtual __Usual Code1SLE
	{
		get { return new __Usual(this.oDCCode1SLE); }
	}

	public virtual __Usual Code2SLE
	{
		get { return new __Usual(this.oDCCode2SLE); }
	}

	public virtual __Usual Code3SLE
	{
		get { return new __Usual(this.oDCCode3SLE); }
	}

	public virtual __Usual Code4SLE
	{
		get { return new __Usual(this.oDCCode4SLE); }
	}

	public virtual __Usual Day1SLE
	{
		get { return new __Usual(this.oDCDay1SLE); }
	}

	public virtual __Usual Day2SLE
	{
		get { return new __Usual(this.oDCDay2SLE); }
	}

	public virtual __Usual Day3SLE
	{
		get { return new __Usual(this.oDCDay3SLE); }
	}

	public virtual __Usual Day4SLE
	{
		get { return new __Usual(this.oDCDay4SLE); }
	}

	public virtual __Usual Desc1SLE
	{
		get { return new __Usual(this.oDCDesc1SLE); }
	}

	public virtual __Usual Desc2SLE
	{
		get { return new __Usual(this.oDCDesc2SLE); }
	}

	public virtual __Usual Desc3SLE
	{
		get { return new __Usual(this.oDCDesc3SLE); }
	}

	public virtual __Usual Desc4SLE
	{
		get { return new __Usual(this.oDCDesc4SLE); }
	}

	public virtual __Usual Expire1RBG
	{
		get { return new __Usual(this.oDCExpire1RBG); }
	}

	public virtual __Usual Expire2RBG
	{
		get { return new __Usual(this.oDCExpire2RBG); }
	}

	public virtual __Usual Expire3RBG
	{
		get { return new __Usual(this.oDCExpire3RBG); }
	}

	public virtual __Usual Expire4RBG
	{
		get { return new __Usual(this.oDCExpire4RBG); }
	}

	public virtual __Usual FxCharge1
	{
		get { return new __Usual(this.oDCFxCharge1); }
	}

	public virtual __Usual FxCharge2
	{
		get { return new __Usual(this.oDCFxCharge2); }
	}

	public virtual __Usual FxCharge3
	{
		get { return new __Usual(this.oDCFxCharge3); }
	}

	public virtual __Usual FxCharge4
	{
		get { return new __Usual(this.oDCFxCharge4); }
	}

	public virtual __Usual Month1SLE
	{
		get { return new __Usual(this.oDCMonth1SLE); }
	}

	public virtual __Usual Month2SLE
	{
		get { return new __Usual(this.oDCMonth2SLE); }
	}

	public virtual __Usual Month3SLE
	{
		get { return new __Usual(this.oDCMonth3SLE); }
	}

	public virtual __Usual Month4SLE
	{
		get { return new __Usual(this.oDCMonth4SLE); }
	}

	/// <summary>
	/// The RCodeN properties are write-only and cast the value to string. Setting one changes what
	/// EditChange treats as the slot's current code.
	/// </summary>
	public virtual __Usual RCode1
	{
		set { this.cRCode1 = (string)value; }
	}

	public virtual __Usual RCode2
	{
		set { this.cRCode2 = (string)value; }
	}

	public virtual __Usual RCode3
	{
		set { this.cRCode3 = (string)value; }
	}

	public virtual __Usual RCode4
	{
		set { this.cRCode4 = (string)value; }
	}

	public virtual __Usual Years1SLE
	{
		get { return new __Usual(this.oDCYears1SLE); }
	}

	public virtual __Usual Years2SLE
	{
		get { return new __Usual(this.oDCYears2SLE); }
	}

	public virtual __Usual Years3SLE
	{
		get { return new __Usual(this.oDCYears3SLE); }
	}

	public virtual __Usual Years4SLE
	{
		get { return new __Usual(this.oDCYears4SLE); }
	}
}
