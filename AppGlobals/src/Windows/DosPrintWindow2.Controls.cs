// Constructor of DosPrintWindow2: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DosPrintWindow2
{
	/// <summary>
	/// Creates DosPrintWindow2's controls, each with a HyperLabel named after it: two buttons at x
	/// 302, and two labels and an edit box down x 12. PostInit runs only for an exact
	/// DosPrintWindow2.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DosPrintWindow2(params __Usual[] args) : base(args)
	{
		oCCPBCancelAbort = new XPushButton10(this, 100, new Point(302, 12), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		oCCPBOK = new XPushButton10(this, 101, new Point(302, 44), new Dimension(110, 26), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
		oDCFxHelp = new XFixedText(this, 102, new Point(12, 12), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCPrnFileFx = new XFixedText10(this, 103, new Point(12, 38), new Dimension(200, 20), "Prn File");
		oDCPrnFileFx.HyperLabel = new HyperLabel(new __Symbol("PrnFileFx"), "Prn File");
		// The edit box is the plain VO.MultiLineEdit, 260 by 60 pixels.
		oDCMultiLineEdit1 = new VO.MultiLineEdit(this, 104, new Point(12, 64), new Dimension(260, 60));
		oDCMultiLineEdit1.HyperLabel = new HyperLabel(new __Symbol("MultiLineEdit1"), "Multi Line Edit1");
		// A height of 170 fits the edit box, which ends at y 124.
		Size = new Dimension(440, 170);
		__PlainLayout();
		if (GetType() == typeof(DosPrintWindow2)) PostInit(args);
	}
}
