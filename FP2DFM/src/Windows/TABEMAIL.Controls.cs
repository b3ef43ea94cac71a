// Constructor of TABEMAIL: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TABEMAIL
{
	/// <summary>
	/// As in the other windows, the attribute names the three positional arguments, and the untyped
	/// args array goes unchanged to the base constructor first.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TABEMAIL(params __Usual[] args) : base(args)
	{
		// Control IDs here are not numeric literals. They come from named constants on
		// Startup.FormControlIds, one per control, so each ID's value is kept there and must stay
		// distinct from the others used in this window. Left-column edits step 28 (22 high plus
		// 6): 12, 40, 68, 96.
		oDCNameSLE = new XTextSLE(this, Startup.FormControlIds.TABEMAIL_NAMESLE, new Point(12, 12), new Dimension(200, 22));
		oDCNameSLE.HyperLabel = new HyperLabel(new __Symbol("NameSLE"), "Name");
		oDCFromSLE = new XTextSLE(this, Startup.FormControlIds.TABEMAIL_FROMSLE, new Point(12, 40), new Dimension(200, 22));
		oDCFromSLE.HyperLabel = new HyperLabel(new __Symbol("FromSLE"), "From");
		oDCReplySLE = new XTextSLE(this, Startup.FormControlIds.TABEMAIL_REPLYSLE, new Point(12, 68), new Dimension(200, 22));
		oDCReplySLE.HyperLabel = new HyperLabel(new __Symbol("ReplySLE"), "Reply");
		oDCSmtpSLE = new XTextSLE(this, Startup.FormControlIds.TABEMAIL_SMTPSLE, new Point(12, 96), new Dimension(200, 22));
		oDCSmtpSLE.HyperLabel = new HyperLabel(new __Symbol("SmtpSLE"), "Smtp");
		// The multi-line edit is 280 by 80, larger than the single-line rows, so the next row
		// moves down to 210 (124 plus 80 plus a 6-pixel gap).
		oDCSignMLE = new XMultiLineEdit(this, Startup.FormControlIds.TABEMAIL_SIGNMLE, new Point(12, 124), new Dimension(280, 80));
		oDCSignMLE.HyperLabel = new HyperLabel(new __Symbol("SignMLE"), "Sign");
		// The port box is an XNumberSLE, while the name, from, reply and SMTP boxes above it are
		// XTextSLE.
		oDCPortSLE = new XNumberSLE(this, Startup.FormControlIds.TABEMAIL_PORTSLE, new Point(12, 210), new Dimension(200, 22));
		oDCPortSLE.HyperLabel = new HyperLabel(new __Symbol("PortSLE"), "Port");
		// The check box uses the fully qualified VO.CheckBox class rather than an X-prefixed one.
		// It is 20 high, so the next row is at 264 (238 plus 20 plus 6).
		oDCSecureCBX = new VO.CheckBox(this, Startup.FormControlIds.TABEMAIL_SECURECBX, new Point(12, 238), new Dimension(200, 20), "Secure");
		oDCSecureCBX.HyperLabel = new HyperLabel(new __Symbol("SecureCBX"), "Secure");
		// The account and password boxes are made as XSingleLineEdit, not the XTextSLE used for
		// the name, from, reply and SMTP rows.
		oDCAccountSLE = new XSingleLineEdit(this, Startup.FormControlIds.TABEMAIL_ACCOUNTSLE, new Point(12, 264), new Dimension(200, 22));
		oDCAccountSLE.HyperLabel = new HyperLabel(new __Symbol("AccountSLE"), "Account");
		oDCPasswordSLE = new XSingleLineEdit(this, Startup.FormControlIds.TABEMAIL_PASSWORDSLE, new Point(12, 292), new Dimension(200, 22));
		oDCPasswordSLE.HyperLabel = new HyperLabel(new __Symbol("PasswordSLE"), "Password");
		// The labels stay in the same left column below the edits, 20 high and stepping 26 from
		// 320 down to 528. Here they do not start a second column as they do in the vendor
		// windows.
		oDCNameFx = new XFixedText(this, Startup.FormControlIds.TABEMAIL_NAMEFX, new Point(12, 320), new Dimension(200, 20), "Name");
		oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
		oDCFxLabel1 = new XFixedText(this, Startup.FormControlIds.TABEMAIL_FXLABEL1, new Point(12, 346), new Dimension(200, 20), "Label 1");
		oDCFxLabel1.HyperLabel = new HyperLabel(new __Symbol("FxLabel1"), "Label 1");
		oDCFxLabel2 = new XFixedText(this, Startup.FormControlIds.TABEMAIL_FXLABEL2, new Point(12, 372), new Dimension(200, 20), "Label 2");
		oDCFxLabel2.HyperLabel = new HyperLabel(new __Symbol("FxLabel2"), "Label 2");
		oDCFxLabel3 = new XFixedText(this, Startup.FormControlIds.TABEMAIL_FXLABEL3, new Point(12, 398), new Dimension(200, 20), "Label 3");
		oDCFxLabel3.HyperLabel = new HyperLabel(new __Symbol("FxLabel3"), "Label 3");
		oDCFxLabel4 = new XFixedText(this, Startup.FormControlIds.TABEMAIL_FXLABEL4, new Point(12, 424), new Dimension(200, 20), "Label 4");
		oDCFxLabel4.HyperLabel = new HyperLabel(new __Symbol("FxLabel4"), "Label 4");
		oDCFxHelp = new XFixedText(this, Startup.FormControlIds.TABEMAIL_FXHELP, new Point(12, 450), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The password, user and port labels use VO.FixedText, while the name, numbered and help
		// labels above them use XFixedText.
		oDCPasswordFx = new VO.FixedText(this, Startup.FormControlIds.TABEMAIL_PASSWORDFX, new Point(12, 476), new Dimension(200, 20), "Password");
		oDCPasswordFx.HyperLabel = new HyperLabel(new __Symbol("PasswordFx"), "Password");
		oDCUserFx = new VO.FixedText(this, Startup.FormControlIds.TABEMAIL_USERFX, new Point(12, 502), new Dimension(200, 20), "User");
		oDCUserFx.HyperLabel = new HyperLabel(new __Symbol("UserFx"), "User");
		oDCPortFx = new VO.FixedText(this, Startup.FormControlIds.TABEMAIL_PORTFX, new Point(12, 528), new Dimension(200, 20), "Port");
		oDCPortFx.HyperLabel = new HyperLabel(new __Symbol("PortFx"), "Port");
		// The group box is the only control in a second column, at x=302, and is 240 by 20.
		oDCUser_GB = new VO.GroupBox(this, Startup.FormControlIds.TABEMAIL_USER_GB, new Point(302, 12), new Dimension(240, 20), "User");
		oDCUser_GB.HyperLabel = new HyperLabel(new __Symbol("User_GB"), "User");
		// The test button stands alone further right, at x=602, with the same 110 by 26 size used
		// for buttons in the other windows.
		oCCPBTest = new XPushButton(this, Startup.FormControlIds.TABEMAIL_PBTEST, new Point(602, 12), new Dimension(110, 26), "Test");
		oCCPBTest.HyperLabel = new HyperLabel(new __Symbol("PBTest"), "Test");
		// Unlike the simple code window, this constructor sets no Caption. Layout runs once all 22
		// controls exist.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TABEMAIL))
		{
			PostInit(args);
		}
	}
}
