// Constructor of ProtectNumWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ProtectNumWindow
{
	/// <summary>
	/// Builds a number prompt in code: a number field, an OK button, a label and a plain VO
	/// GroupBox. Window size and layout are set after the last control.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ProtectNumWindow(params __Usual[] args) : base(args)
	{
		oDCNumSLE = new XNumberSLE(this, 100, new Point(12, 12), new Dimension(260, 22));
		oDCNumSLE.HyperLabel = new HyperLabel(new __Symbol("NumSLE"), "Num");
		oCCPBOK = new XPushButton(this, 101, new Point(302, 12), new Dimension(110, 26), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
		oDCFxNum = new XFixedText(this, 102, new Point(12, 38), new Dimension(200, 20), "Num");
		oDCFxNum.HyperLabel = new HyperLabel(new __Symbol("FxNum"), "Num");
		// The group box is 20 high, so its bottom edge at 64 + 20 = 84 sets the lowest point of
		// the controls.
		oDCGroupBox = new GroupBox(this, 103, new Point(12, 64), new Dimension(260, 20), "Group Box");
		oDCGroupBox.HyperLabel = new HyperLabel(new __Symbol("GroupBox"), "Group Box");
		Size = new Dimension(440, 160);
		__PlainLayout();
		if (GetType() == typeof(ProtectNumWindow)) PostInit(args);
	}
}
