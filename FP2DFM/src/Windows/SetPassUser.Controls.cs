// Constructor of SetPassUser: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SetPassUser
{
	/// <summary>
	/// The base constructor gets args unchanged under the positional names oWindow, oResourceID and
	/// iCtlID.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SetPassUser(params __Usual[] args) : base(args)
	{
		// OidEdit is an XOperatorSLE whose HyperLabel symbol is OidSLE, not its field name.
		OidEdit = new XOperatorSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		OidEdit.HyperLabel = new HyperLabel(new __Symbol("OidSLE"), "Oid");
		oDCDescSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		// HelpFixedText keeps its field name as its HyperLabel symbol.
		HelpFixedText = new XFixedText(this, 102, new Point(12, 68), new Dimension(200, 20), "Help Fixed Text");
		HelpFixedText.HyperLabel = new HyperLabel(new __Symbol("HelpFixedText"), "Help Fixed Text");
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, 103, new Point(12, 94), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		// The profile group sits at y 320, 6 below the grid's bottom at 314. The four radio
		// buttons follow it 26 apart in the order Sys Admin, Financial, Basic, Edit, with IDs 105
		// to 108.
		oDCProfileRBG = new RadioButtonGroup(this, 104, new Point(12, 320), new Dimension(240, 20), "Profile Rbg");
		oDCProfileRBG.HyperLabel = new HyperLabel(new __Symbol("ProfileRBG"), "Profile Rbg");
		oCCSysAdminRB = new RadioButton(this, 105, new Point(12, 346), new Dimension(200, 20), "Sys Admin");
		oCCSysAdminRB.HyperLabel = new HyperLabel(new __Symbol("SysAdminRB"), "Sys Admin");
		oCCFinancialRB = new RadioButton(this, 106, new Point(12, 372), new Dimension(200, 20), "Financial");
		oCCFinancialRB.HyperLabel = new HyperLabel(new __Symbol("FinancialRB"), "Financial");
		oCCBasicRB = new RadioButton(this, 107, new Point(12, 398), new Dimension(200, 20), "Basic");
		oCCBasicRB.HyperLabel = new HyperLabel(new __Symbol("BasicRB"), "Basic");
		oCCEditRB = new RadioButton(this, 108, new Point(12, 424), new Dimension(200, 20), "Edit");
		oCCEditRB.HyperLabel = new HyperLabel(new __Symbol("EditRB"), "Edit");
		// NameSLE comes after the last radio button: 424 plus 20 plus 6 gives 450.
		oDCNameSLE = new XTextSLE(this, 109, new Point(12, 450), new Dimension(200, 22));
		oDCNameSLE.HyperLabel = new HyperLabel(new __Symbol("NameSLE"), "Name");
		// The buttons sit at x 482, 10 right of the 460-wide grid.
		oCCPBSave = new XPushButton(this, 110, new Point(482, 12), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBCancelAbort = new XPushButton(this, 111, new Point(482, 44), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		Caption = "Set Pass User";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(SetPassUser))
		{
			// A derived window fails this exact type test and skips PostInit here.
			PostInit(args);
		}
	}
}
