// Constructor of OperIdWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class OperIdWindow
{
	/// <summary>
	/// Builds an operator sign-in window in code: Id and Pw text fields, OK and CANCEL buttons, and
	/// Pass, Opid and Info labels. Each control gets this window as parent, an ID from 100 to 106
	/// and a HyperLabel, and size and layout follow the last control.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public OperIdWindow(params __Usual[] args) : base(args)
	{
		oDCIdSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(260, 22));
		oDCIdSLE.HyperLabel = new HyperLabel(new __Symbol("IdSLE"), "Id");
		oDCPwSLE = new XTextSLE(this, 101, new Point(12, 38), new Dimension(260, 22));
		oDCPwSLE.HyperLabel = new HyperLabel(new __Symbol("PwSLE"), "Pw");
		// OK and CANCEL share the right column at x 302, 32 pixels apart.
		oCCPBOK = new XPushButtonBold(this, 102, new Point(302, 12), new Dimension(110, 26), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
		oCCPBCANCEL = new XPushButtonBold(this, 103, new Point(302, 44), new Dimension(110, 26), "CANCEL");
		oCCPBCANCEL.HyperLabel = new HyperLabel(new __Symbol("PBCANCEL"), "CANCEL");
		oDCFxPass = new XFixedText10Bold(this, 104, new Point(12, 64), new Dimension(200, 20), "Pass");
		oDCFxPass.HyperLabel = new HyperLabel(new __Symbol("FxPass"), "Pass");
		oDCFxOpid = new XFixedText10Bold(this, 105, new Point(12, 90), new Dimension(200, 20), "Opid");
		oDCFxOpid.HyperLabel = new HyperLabel(new __Symbol("FxOpid"), "Opid");
		oDCFxInfo = new XFixedText10(this, 106, new Point(12, 116), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		// 182 high covers FxInfo, which ends at 116 + 20 = 136.
		Size = new Dimension(440, 182);
		__PlainLayout();
		// A derived class skips PostInit in this constructor.
		if (GetType() == typeof(OperIdWindow)) PostInit(args);
	}
}
