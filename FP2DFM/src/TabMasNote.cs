/*
 * Tab page holding a multi-line note field, exposed through the NoteMLE property.
 */
using XSharp;
using XSharp.RDD;
using VO;
using XSharp.RDD.Enums;
using VOInternetClasses;

#pragma warning disable 1591


public partial class TabMasNote : XTabPage
{
	protected XMultiLineEdit oDCNoteMLE;

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override XSharp.__Usual PostInit(params XSharp.__Usual[] args)
	{
		// After initialisation, the note field's ParentFx is set to the parent window's FxHelp
		// value, read by name at run time.
		oDCNoteMLE.ParentFx = XSharp.RT.Functions.IVarGet((object)oParentWD, "FxHelp");

		return XSharp.__Usual._NIL;
	}

	private XSharp.__Usual GetNoteMLE()
	{
		return XSharp.__Usual.FromObject(oDCNoteMLE);
	}

	// Properties

	public virtual XSharp.__Usual NoteMLE
	{
		get { return this.GetNoteMLE(); }
	}
}
