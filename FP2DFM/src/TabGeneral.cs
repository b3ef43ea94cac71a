/*
 * Backs a general settings tab of check boxes and text fields for phone, description, identifier
 * and location labels. ButtonClick adds one rule to the base click handling: turning on county
 * warnings also turns on county display. PostInit runs after the controls exist and links the text
 * fields to the parent window's FxHelp member. It also gives the location label field its tooltip.
 * The read-only properties expose the controls wrapped as usuals for late-bound access by name.
 */
using XSharp;
using XSharp.Internal;

public partial class TabGeneral : XTabPage
{
	protected XCheckBox oDCCensusCBX;
	protected XCheckBox oDCDupIndexCBX;
	protected XCheckBox oDCF3ScrollCBX;
	protected XCheckBox oDCAllCmteCBX;
	protected XCheckBox oDCBatchCBX;
	protected XCheckBox oDCDisregardCBX;
	protected XCheckBox oDCNoLastNameCBX;
	protected XCheckBox oDCLocIndexCBX;
	protected XTextSLE oDCLocLabelSLE;
	protected XCheckBox oDCCountyWarnCBX;
	protected XCheckBox oDCCountyDisplayCBX;
	protected XTextSLE oDCPh1DescSLE;
	protected XTextSLE oDCPh2DescSLE;
	protected XTextSLE oDCPh3DescSLE;
	protected XTextSLE oDCPh4DescSLE;
	protected XTextSLE oDCPt1DescSLE;
	protected XTextSLE oDCPt2DescSLE;
	protected XTextSLE oDCPt3DescSLE;
	protected XTextSLE oDCPt4DescSLE;
	protected XFixedText oDCFxPh1Desc;
	protected XFixedText oDCFxPh2Desc;
	protected XFixedText oDCFxPh3Desc;
	protected XFixedText oDCFxPh4Desc;
	protected XFixedText oDCFxPt1Desc;
	protected XFixedText oDCFxPt2Desc;
	protected XFixedText oDCFxPt3Desc;
	protected XFixedText oDCFxPt4Desc;
	protected VO.FixedText oDCIndivFx;
	protected VO.FixedText oDCPacFx;
	protected VO.GroupBox oDCPhoneGB;
	protected VO.FixedText oDCDisregardFx;
	protected XTextSLE oDCSSNLabelSLE;
	protected XNumberSLE oDCSSNLenSLE;
	protected XCheckBox oDCLeadingZeroCBX;
	protected VO.FixedText oDCSSNLabelFx;
	protected VO.FixedText oDCSSNLenFx;
	protected VO.GroupBox oDCIDGB;
	protected VO.FixedText oDCLocLabelFx;

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] uParams)
	{
		// The event arrives as the first Clipper-style parameter; a call with no arguments leaves
		// it NIL.
		__Usual oControlEvent = (uParams != null && uParams.Length >= 1) ? uParams[0] : __Usual._NIL;
		VO.Control ce;
		// The clicked control is read late-bound from the event's Control member; a NIL event
		// gives null here.
		ce = XSharp.RT.Functions.IsNil(oControlEvent)
			? null
			: (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		// The base handler runs first, so the county rule below acts after any inherited click
		// handling.
		base.ButtonClick(oControlEvent);
		// Controls are matched by their name symbol. The rule is one-way: checking county warnings
		// forces county display on, but unchecking warnings leaves display as it is. While
		// warnings stay checked, display can still be turned off on its own, because clicks on the
		// display box are not handled here.
		if (ce.NameSym == new __Symbol("COUNTYWARNCBX"))
		{
			if ((bool)oDCCountyWarnCBX.Checked == true)
			{
				oDCCountyDisplayCBX.Checked = true;
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] uParams)
	{
		// Each listed text field is pointed at the parent window's FxHelp member, read late-bound
		// by name. Only these text fields are linked here. The check boxes and the SSN length
		// field get no link in this method.
		oDCSSNLabelSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPh1DescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPh2DescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPh3DescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPh4DescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPt1DescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPt2DescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPt3DescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		oDCPt4DescSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

		// The location label field gets its tooltip in code and then the same help link as the
		// fields above.
		oDCLocLabelSLE.ToolTipText = "Enter the name for the code that is generically called 'Location'";
		oDCLocLabelSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");
		return __Usual._NIL;
	}

	/// <summary>
	/// Each read wraps the same control object in a new usual, so callers work on the live check
	/// box or field.
	/// </summary>
	public virtual __Usual AllCmteCBX
	{
		get { return new __Usual((object)oDCAllCmteCBX); }
	}

	public virtual __Usual BatchCBX
	{
		get { return new __Usual((object)oDCBatchCBX); }
	}

	public virtual __Usual CensusCBX
	{
		get { return new __Usual((object)oDCCensusCBX); }
	}

	public virtual __Usual CountyDisplayCBX
	{
		get { return new __Usual((object)oDCCountyDisplayCBX); }
	}

	public virtual __Usual CountyWarnCBX
	{
		get { return new __Usual((object)oDCCountyWarnCBX); }
	}

	public virtual __Usual DisregardCBX
	{
		get { return new __Usual((object)oDCDisregardCBX); }
	}

	public virtual __Usual DupIndexCBX
	{
		get { return new __Usual((object)oDCDupIndexCBX); }
	}

	public virtual __Usual F3ScrollCBX
	{
		get { return new __Usual((object)oDCF3ScrollCBX); }
	}

	public virtual __Usual LeadingZeroCBX
	{
		get { return new __Usual((object)oDCLeadingZeroCBX); }
	}

	public virtual __Usual LocIndexCBX
	{
		get { return new __Usual((object)oDCLocIndexCBX); }
	}

	public virtual __Usual LocLabelSLE
	{
		get { return new __Usual((object)oDCLocLabelSLE); }
	}

	public virtual __Usual NoLastNameCBX
	{
		get { return new __Usual((object)oDCNoLastNameCBX); }
	}

	public virtual __Usual Ph1DescSLE
	{
		get { return new __Usual((object)oDCPh1DescSLE); }
	}

	public virtual __Usual Ph2DescSLE
	{
		get { return new __Usual((object)oDCPh2DescSLE); }
	}

	public virtual __Usual Ph3DescSLE
	{
		get { return new __Usual((object)oDCPh3DescSLE); }
	}

	public virtual __Usual Ph4DescSLE
	{
		get { return new __Usual((object)oDCPh4DescSLE); }
	}

	public virtual __Usual Pt1DescSLE
	{
		get { return new __Usual((object)oDCPt1DescSLE); }
	}

	public virtual __Usual Pt2DescSLE
	{
		get { return new __Usual((object)oDCPt2DescSLE); }
	}

	public virtual __Usual Pt3DescSLE
	{
		get { return new __Usual((object)oDCPt3DescSLE); }
	}

	public virtual __Usual Pt4DescSLE
	{
		get { return new __Usual((object)oDCPt4DescSLE); }
	}

	public virtual __Usual SSNLabelSLE
	{
		get { return new __Usual((object)oDCSSNLabelSLE); }
	}

	public virtual __Usual SSNLenSLE
	{
		get { return new __Usual((object)oDCSSNLenSLE); }
	}
}
