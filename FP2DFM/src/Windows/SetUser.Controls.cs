// Constructor of SetUser: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SetUser
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SetUser(params __Usual[] args) : base(args)
	{
		oDCTabControl = new XTabControl(this, Startup.FormControlIds.SETUSER_TABCONTROL, new Point(12, 12), new Dimension(620, 420));
		oDCTabControl.HyperLabel = new HyperLabel(new __Symbol("TabControl"), "Tab Control");
		HelpText = new XFixedText(this, Startup.FormControlIds.SETUSER_FXHELP, new Point(12, 440), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		oCCPBSAVE = new XPushButton(this, Startup.FormControlIds.SETUSER_PBSAVE, new Point(650, 12), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBCANCEL = new XPushButton(this, Startup.FormControlIds.SETUSER_PBCANCEL, new Point(650, 44), new Dimension(110, 26), "Cancel");
		oCCPBCANCEL.HyperLabel = new HyperLabel(new __Symbol("PBCANCEL"), "Cancel");
		oTPTABUSER = new TabUser(this, 0);
		oTPTABEMAIL = new TABEMAIL(this, 0);
		oDCTabControl.AppendTab(new __Symbol("TabUser"), "User", oTPTABUSER, 0);
		oDCTabControl.AppendTab(new __Symbol("TABEMAIL"), "Email", oTPTABEMAIL, 0);
		Caption = "Set User";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(SetUser))
		{
			PostInit(args);
		}
	}
}
