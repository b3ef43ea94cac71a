// Constructor of CAMNotepad: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CAMNotepad
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CAMNotepad(params __Usual[] args) : base(args)
	{
		oDCNoteMLE = new XMultiLineEdit(this, 100, new Point(12, 12), new Dimension(280, 80));
		oDCNoteMLE.HyperLabel = new HyperLabel(new __Symbol("NoteMLE"), "Note");
		oDCFxHelp = new XHelpText(this, 101, new Point(12, 98), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oCCPBPrintAbort = new XPushButton(this, 102, new Point(312, 12), new Dimension(110, 26), "Print Abort");
		oCCPBPrintAbort.HyperLabel = new HyperLabel(new __Symbol("PBPrintAbort"), "Print Abort");
		oCCPBSave = new XPushButtonBold(this, 103, new Point(312, 44), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBCancel = new XPushButtonBold(this, 104, new Point(312, 76), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		Caption = "Cam Notepad";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CAMNotepad))
		{
			PostInit(args);
		}
	}
}
