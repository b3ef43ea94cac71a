/*
 * Handles a data window page where an itemization checkbox controls four fixed-text controls:
 * ButtonClick enables them when the box is checked and disables them otherwise. The remaining
 * members expose the five controls as read-only usual properties.
 */
#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1712

using XSharp;
using RtFunctions = XSharp.RT.Functions;

public partial class TabMisc : VO.DataWindow
{
	protected XCheckBox oDCItemizationCBX;
	protected XFixedText10 oDCItemizationFx;
	protected XFixedText10 oDCClosingFx;
	protected XFixedText10 oDCFxItemization;
	protected XFixedText10 oDCFxClosing;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual uControlObject = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;
		VO.Control oControl;
		// oControl is null when the event carries no argument; the test below checks for that
		// before reading NameSym.
		oControl = (VO.Control)(!uControlObject.IsNil ? __Usual.ToObject(RtFunctions.IVarGet(__Usual.ToObject(uControlObject), "Control")) : null);
		base.ButtonClick(uControlObject);

		if (oControl != null && (__Symbol)oControl.NameSym == SymbolTable._itemizationcbx)
		{
			// Reads Checked after the base click handling and compares it inexactly with true.
			// Only clicks on the itemization checkbox change the four controls, so their starting
			// state is not set here.
			if (__Usual.__InexactEquals(oDCItemizationCBX.Checked, true))
			{
				oDCItemizationFx.Enable();
				oDCClosingFx.Enable();
				oDCFxItemization.Enable();
				oDCFxClosing.Enable();
			}
			else
			{
				oDCItemizationFx.Disable();
				oDCClosingFx.Disable();
				oDCFxItemization.Disable();
				oDCFxClosing.Disable();
			}
		}

		return __Usual._NIL;
	}

	public virtual __Usual ClosingFx
	{
		get { return new __Usual(this.oDCClosingFx); }
	}

	public virtual __Usual FxClosing
	{
		get { return new __Usual(this.oDCFxClosing); }
	}

	public virtual __Usual FxItemization
	{
		get { return new __Usual(this.oDCFxItemization); }
	}

	public virtual __Usual ItemizationCBX
	{
		get { return new __Usual(this.oDCItemizationCBX); }
	}

	public virtual __Usual ItemizationFx
	{
		get { return new __Usual(this.oDCItemizationFx); }
	}
}
