// Constructor of CodeSelectDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CodeSelectDiag
{
	/// <summary>
	/// Builds the code-selection dialog after the base constructor takes the full argument list.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CodeSelectDiag(params __Usual[] args) : base(args)
	{
		oDCSameCodeCBX = new XCheckBox(this, ReportFunctions2.CodeSelectDialog.CODESELECTDIAG_SAMECODECBX, new Point(12, 12), new Dimension(200, 20), "Same Code");
		oDCSameCodeCBX.HyperLabel = new HyperLabel(new __Symbol("SameCodeCBX"), "Same Code");
		// This file has no using directive for solreTor.bBrowser, so the type is written in full.
		// The two 460x220 grids stack: the second starts at 38+220+6=264, and the help text at
		// 264+220+6=490.
		oDCbCodeGrid = new solreTor.bBrowser.bBrowser(this, ReportFunctions2.CodeSelectDialog.CODESELECTDIAG_BCODEGRID, new Point(12, 38), new Dimension(460, 220));
		oDCbCodeGrid.HyperLabel = new HyperLabel(new __Symbol("bCodeGrid"), "b Code Grid");
		oDCbSelected = new solreTor.bBrowser.bBrowser(this, ReportFunctions2.CodeSelectDialog.CODESELECTDIAG_BSELECTED, new Point(12, 264), new Dimension(460, 220));
		oDCbSelected.HyperLabel = new HyperLabel(new __Symbol("bSelected"), "b Selected");
		// helpText uses the literal ID 106, not a CodeSelectDialog constant.
		helpText = new XHelpText(this, 106, new Point(12, 490), new Dimension(200, 20), "help Text");
		helpText.HyperLabel = new HyperLabel(new __Symbol("helpText"), "help Text");
		oCCPBSave = new XPushButton(this, ReportFunctions2.CodeSelectDialog.CODESELECTDIAG_PBSAVE, new Point(302, 12), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		// Cancel is a VO.PushButton, while Save is an XPushButton.
		oCCPBCancel = new VO.PushButton(this, ReportFunctions2.CodeSelectDialog.CODESELECTDIAG_PBCANCEL, new Point(302, 44), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		Caption = "Code Select";
		__PlainLayout();
		// args[1] is never forwarded; short argument lists yield NIL.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
