// Constructor of PassWordWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

namespace ZipCodes
{
public partial class PassWordWindow
{
	/// <summary>
	/// Builds a password prompt in code: an entry field, OK and CANCEL buttons, and an info help
	/// text. Each control gets a HyperLabel right after it is created.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public PassWordWindow(params __Usual[] args) : base(args)
	{
		// The entry field takes ID 102 although it is created first, and it sits at y 40, below
		// the info text with ID 101 at y 12.
		PasswordEntry = new XTextSLE(this, 102, new Point(12, 40), new Dimension(200, 22));
		PasswordEntry.HyperLabel = new HyperLabel(new __Symbol("PasswordEntry"), "Password");
		OkButton = new XPushButton(this, 103, new Point(302, 44), new Dimension(110, 26), "OK");
		OkButton.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
		oCCPBCANCEL = new XPushButton(this, 100, new Point(302, 12), new Dimension(110, 26), "CANCEL");
		oCCPBCANCEL.HyperLabel = new HyperLabel(new __Symbol("PBCANCEL"), "CANCEL");
		oDCFxInfo = new XHelpText(this, 101, new Point(12, 12), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		Size = new Dimension(440, 160);
		__PlainLayout();
		if (GetType() == typeof(PassWordWindow)) PostInit(args);
	}
}
}
