// Constructor of EmailSettingsDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class EmailSettingsDiag
{
	/// <summary>
	/// Creates EmailSettingsDiag's controls. Four text boxes, a numeric port box and a check box
	/// run down x 12 from y 12, six labels continue that column to y 298, and the Save and Close
	/// buttons sit at x 302. Each HyperLabel symbol is the control's name without the prefix.
	/// __PlainLayout follows, and PostInit runs only when the object is exactly an
	/// EmailSettingsDiag.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public EmailSettingsDiag(params __Usual[] args) : base(args)
	{
		oDCNameSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(260, 22));
		oDCNameSLE.HyperLabel = new HyperLabel(new __Symbol("NameSLE"), "Name");
		oDCFromSLE = new XTextSLE(this, 101, new Point(12, 38), new Dimension(260, 22));
		oDCFromSLE.HyperLabel = new HyperLabel(new __Symbol("FromSLE"), "From");
		oDCReplySLE = new XTextSLE(this, 102, new Point(12, 64), new Dimension(260, 22));
		oDCReplySLE.HyperLabel = new HyperLabel(new __Symbol("ReplySLE"), "Reply");
		// The port box is an XNumberSLE, the only numeric entry in this window.
		oDCPortSLE = new XNumberSLE(this, 103, new Point(12, 90), new Dimension(260, 22));
		oDCPortSLE.HyperLabel = new HyperLabel(new __Symbol("PortSLE"), "Port");
		// The check box, the buttons and the labels use the plain CheckBox, PushButton and
		// FixedText classes rather than the X-prefixed ones.
		oDCSecureCBX = new CheckBox(this, 104, new Point(12, 116), new Dimension(200, 20), "Secure");
		oDCSecureCBX.HyperLabel = new HyperLabel(new __Symbol("SecureCBX"), "Secure");
		oDCAccountSLE = new XTextSLE(this, 105, new Point(12, 142), new Dimension(260, 22));
		oDCAccountSLE.HyperLabel = new HyperLabel(new __Symbol("AccountSLE"), "Account");
		oCCPBSave = new PushButton(this, 106, new Point(302, 12), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oDCPortFx = new FixedText(this, 107, new Point(12, 168), new Dimension(200, 20), "Port");
		oDCPortFx.HyperLabel = new HyperLabel(new __Symbol("PortFx"), "Port");
		oDCUserFx = new FixedText(this, 108, new Point(12, 194), new Dimension(200, 20), "User");
		oDCUserFx.HyperLabel = new HyperLabel(new __Symbol("UserFx"), "User");
		oDCFromFx = new FixedText(this, 109, new Point(12, 220), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oDCEmailFx = new FixedText(this, 110, new Point(12, 246), new Dimension(200, 20), "Email");
		oDCEmailFx.HyperLabel = new HyperLabel(new __Symbol("EmailFx"), "Email");
		oDCReplyFx = new FixedText(this, 111, new Point(12, 272), new Dimension(200, 20), "Reply");
		oDCReplyFx.HyperLabel = new HyperLabel(new __Symbol("ReplyFx"), "Reply");
		oDCServerFx = new FixedText(this, 112, new Point(12, 298), new Dimension(200, 20), "Server");
		oDCServerFx.HyperLabel = new HyperLabel(new __Symbol("ServerFx"), "Server");
		oCCPBClose = new PushButton(this, 113, new Point(302, 44), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		// A height of 364 leaves room below the lowest label, which ends at y 318 (298 + 20).
		Size = new Dimension(440, 364);
		__PlainLayout();
		if (GetType() == typeof(EmailSettingsDiag)) PostInit(args);
	}
}
