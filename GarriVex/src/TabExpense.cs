/*
 * Collects the settings used when fees are imported: a disbursement code and its description, a
 * vendor account with a lookup, a date, and two checkboxes choosing how fees are aggregated.
 * PostInit links each entry control to its description or lookup control and to the parent
 * window's help display, and fills in the explanatory text. ButtonClick treats the two checkboxes
 * as opposites, and the date field is enabled only while the second one is checked.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Globals = ZipCodes.Functions;

#pragma warning disable 1591
#pragma warning disable 219
#pragma warning disable 414

public partial class TabExpense : XSearchTab
{
	protected XCheckBoxBold oDCAggr1CBX;
	protected XCheckBoxBold oDCAggr2CBX;
	protected XExpenseSLE oDCDisbCodeSLE;
	protected XDescControl oDCDisbDSLE;
	protected XMainSLE oDCAccSLE;
	protected XLookupCtrl oDCLookupSLE;
	protected XDateSLE oDCDateSLE;
	protected GroupBox oDCExpenseGB;
	protected GroupBox oDCVendorGB;
	protected XFixedTextBold oDCAggregationFx;
	protected XFixedText oDCFxAggregate;

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual oTemControl = RT.IsNil(oControlEvent) ? default(__Usual) : RT.IVarGet(__Usual.ToObject(oControlEvent), "Control");
		Control oControl = (Control)__Usual.ToObject(oTemControl);
		base.ButtonClick(oControlEvent);
		// The base handler has already run; the checkbox pairing is skipped while SkipEdit is set.
		if (this.SkipEdit)
		{
			return __Usual._NIL;
		}
		if ((__Symbol)oControl.NameSym == new __Symbol("AGGR1CBX"))
		{
			// Checking the first box unchecks the second and disables the date; unchecking it
			// reverses both.
			if (oDCAggr1CBX.Checked == true)
			{
				oDCDateSLE.Disable();
				oDCAggr2CBX.Checked = false;
			}
			else
			{
				oDCDateSLE.Enable();
				oDCAggr2CBX.Checked = true;
			}
		}
		else if ((__Symbol)oControl.NameSym == new __Symbol("AGGR2CBX"))
		{
			if (oDCAggr2CBX.Checked == true)
			{
				oDCDateSLE.Enable();
				// Today's date is filled in only when the field is empty, so a date already
				// entered is kept.
				if (RT.Empty(oDCDateSLE.Buffer))
				{
					oDCDateSLE.Buffer = Globals.XDateToday();
				}
				oDCAggr1CBX.Checked = false;
			}
			else
			{
				oDCDateSLE.Disable();
				// Unchecking the second box rechecks the first, so each click leaves exactly one
				// box checked.
				oDCAggr1CBX.Checked = true;
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual oWindow = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual uExtra = nArgs >= 3 ? args[2] : __Usual._NIL;
		base.PostInit(oWindow, iCtlID, uExtra);
		string cTemPath = "";
		// The account control's tip is a single space.
		oDCAccSLE.Tip = Core.Space(1u);
		oDCAccSLE.DescCtrl = oDCLookupSLE;
		// The account control starts with client number 0.
		oDCAccSLE.ClientNo = 0;
		oDCDisbCodeSLE.DescControl = oDCDisbDSLE;
		oDCAccSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCLookupSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCDisbCodeSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCDisbDSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		oDCDateSLE.ParentFx = RT.IVarGet(oParentWD, "FxHelp");
		// The text explains how the two checkboxes map to the aggregation choices: the same date
		// as the AMOUNT, or a single date.
		cTemPath = "When the FEE_AMT field is matched on the Import File tab, the system needs to know " + "the disbursement code, vendor and aggregation method." + "\r\n" + "\r\n" + "Check the first box below if the fees are to be aggregated on the same date as the AMOUNT." + "\r\n" + "\r\n" + "Check the second box if the fees are to be aggregated on a single date.";
		oDCFxAggregate.TextValue = cTemPath;
		return __Usual._NIL;
	}

	public virtual __Usual AccSLE => oDCAccSLE.Value;

	public virtual __Usual Aggr1CBX => oDCAggr1CBX.Value;

	public virtual __Usual Aggr2CBX => oDCAggr2CBX.Value;

	public virtual __Usual DateSLE => oDCDateSLE.Value;

	public virtual __Usual DisbCodeSLE => oDCDisbCodeSLE.Value;

	public virtual __Usual DisbDSLE => oDCDisbDSLE.Value;
}
