// Constructor of CatCodeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CatCodeWindow
{
	/// <summary>
	/// The attribute names the Clipper-style parameters carried in args, which goes unchanged to
	/// the base constructor and to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CatCodeWindow(params __Usual[] args) : base(args)
	{
		// Each code entry has an XDescControl on the row below it. The item category is at 12 with
		// its description at 40, and the GL account is at 124 with its description at 152.
		oDCItemCSLE = new XCategorySLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		// Code and Desc are plain text entries placed between those two pairs.
		oDCCodeSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCRevSLE = new XGLAcctSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCRevSLE.HyperLabel = new HyperLabel(new __Symbol("RevSLE"), "Rev");
		oDCRevDSLE = new XDescControl(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCRevDSLE.HyperLabel = new HyperLabel(new __Symbol("RevDSLE"), "Rev D");
		// Three bold labels follow the entries at 26-pixel steps: 180, 206, 232.
		oDCCodeFx = new XFixedText10Bold(this, 106, new Point(12, 180), new Dimension(200, 20), "Code");
		oDCCodeFx.HyperLabel = new HyperLabel(new __Symbol("CodeFx"), "Code");
		oDCDescFx = new XFixedText10Bold(this, 107, new Point(12, 206), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		oDCAccountFx = new XFixedText10Bold(this, 108, new Point(12, 232), new Dimension(200, 20), "Account");
		oDCAccountFx.HyperLabel = new HyperLabel(new __Symbol("AccountFx"), "Account");
		oDCFxHelp = new XHelpText(this, 109, new Point(12, 258), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The progress bar is 240 wide and 16 high, unlike the 200 by 20 texts. It sits at y 284,
		// 26 below the help text.
		oDCPrintBar = new XProgressBar(this, 110, new Point(12, 284), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// Five buttons at x 312, 100 right of the 200-wide left column, 32 apart from 12 to 140.
		oCCPBDisplay = new XPushButton(this, 111, new Point(312, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBPrint = new XPushButton(this, 112, new Point(312, 44), new Dimension(110, 26), "Print");
		oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
		oCCPBEdit = new XPushButton(this, 113, new Point(312, 76), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBSaveNew = new XPushButton(this, 114, new Point(312, 108), new Dimension(110, 26), "Save New");
		oCCPBSaveNew.HyperLabel = new HyperLabel(new __Symbol("PBSaveNew"), "Save New");
		oCCPBCancelAbort = new XPushButton(this, 115, new Point(312, 140), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		// Caption is set once every control exists, just before the layout call.
		Caption = "Cat Code Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CatCodeWindow))
		{
			PostInit(args);
		}
	}
}
