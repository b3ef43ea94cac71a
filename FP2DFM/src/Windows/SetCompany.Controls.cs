// Constructor of SetCompany: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SetCompany
{
	/// <summary>
	/// The base constructor gets args unchanged under the positional names oWindow, oResourceID and
	/// iCtlID.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SetCompany(params __Usual[] args) : base(args)
	{
		// The tab control is created first with ID 101, and the help text after it takes ID 100,
		// so IDs here do not follow creation order.
		oDCTabControl = new XTabControl(this, 101, new Point(12, 12), new Dimension(620, 420));
		oDCTabControl.HyperLabel = new HyperLabel(new __Symbol("TabControl"), "Tab Control");
		FxHelpText = new XHelpText(this, 100, new Point(12, 440), new Dimension(200, 20), "Help");
		// The help text's HyperLabel symbol is FxHelp, while its field is FxHelpText.
		FxHelpText.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oCCPBSave = new XPushButton(this, 102, new Point(650, 12), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBCancel = new XPushButton(this, 103, new Point(650, 44), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// All seven pages are built with this window and 0 before any AppendTab call, because
		// AppendTab is given the page object itself.
		oTPTABMAIN = new TabMain(this, 0);
		oTPTABMISC = new TabMisc(this, 0);
		oTPTABENTITY = new TabEntity(this, 0);
		oTPTABACCT = new TabAcct(this, 0);
		oTPTABSTATE = new TabState(this, 0);
		oTPTABCONTACT = new TabContact(this, 0);
		oTPTABMEMBER = new TabMember(this, 0);
		// The pages are appended in this sequence, Main first and Member last.
		oDCTabControl.AppendTab(new __Symbol("TabMain"), "Main", oTPTABMAIN, 0);
		oDCTabControl.AppendTab(new __Symbol("TabMisc"), "Misc", oTPTABMISC, 0);
		oDCTabControl.AppendTab(new __Symbol("TabEntity"), "Entity", oTPTABENTITY, 0);
		oDCTabControl.AppendTab(new __Symbol("TabAcct"), "Acct", oTPTABACCT, 0);
		oDCTabControl.AppendTab(new __Symbol("TabState"), "State", oTPTABSTATE, 0);
		oDCTabControl.AppendTab(new __Symbol("TabContact"), "Contact", oTPTABCONTACT, 0);
		oDCTabControl.AppendTab(new __Symbol("TabMember"), "Member", oTPTABMEMBER, 0);
		Caption = "Set Company";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(SetCompany))
		{
			PostInit(args);
		}
	}
}
