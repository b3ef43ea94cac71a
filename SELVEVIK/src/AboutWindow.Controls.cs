// Constructor of AboutWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using static SELVEVIK.Exe.WindowControlIds;

public partial class AboutWindow
{
	/// <summary>
	/// Only args[0] reaches PostInit; the oResourceID and iCtlID positions go only to the base
	/// constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AboutWindow(params __Usual[] args) : base(args)
	{
		this.Caption = "About";
		// The ABOUTWINDOW_* IDs are used unqualified through the static import of
		// WindowControlIds. The HyperLabel names are WindowSymbols fields rather than a new
		// __Symbol per control.
		oDCFxContactInfo = new XFixedText10(this, ABOUTWINDOW_FXCONTACTINFO, new Point(12, 12), new Dimension(360, 60), "Contact Info");
		oDCFxContactInfo.HyperLabel = new HyperLabel(WindowSymbols._fxcontactinfo, "Contact Info");
		oDCVersionFx = new XFixedText10(this, ABOUTWINDOW_VERSIONFX, new Point(12, 80), new Dimension(120, 20), "Version");
		oDCVersionFx.HyperLabel = new HyperLabel(WindowSymbols._versionfx, "Version");
		oDCFxVersion = new XFixedText10Bold(this, ABOUTWINDOW_FXVERSION, new Point(140, 80), new Dimension(232, 20), "");
		oDCFxVersion.HyperLabel = new HyperLabel(WindowSymbols._fxversion, "Version");
		oDCPrgDateFx = new XFixedText10(this, ABOUTWINDOW_PRGDATEFX, new Point(12, 104), new Dimension(120, 20), "Program Date");
		oDCPrgDateFx.HyperLabel = new HyperLabel(WindowSymbols._prgdatefx, "Program Date");
		oDCFxPrgDate = new XFixedText10Bold(this, ABOUTWINDOW_FXPRGDATE, new Point(140, 104), new Dimension(232, 20), "");
		oDCFxPrgDate.HyperLabel = new HyperLabel(WindowSymbols._fxprgdate, "Program Date");
		oDCBuildFx = new XFixedText10(this, ABOUTWINDOW_BUILDFX, new Point(12, 128), new Dimension(120, 20), "Build");
		oDCBuildFx.HyperLabel = new HyperLabel(WindowSymbols._buildfx, "Build");
		oDCFxBuild = new XFixedText10Bold(this, ABOUTWINDOW_FXBUILD, new Point(140, 128), new Dimension(232, 20), "");
		oDCFxBuild.HyperLabel = new HyperLabel(WindowSymbols._fxbuild, "Build");
		oDCFxCopyright = new XFixedText10(this, ABOUTWINDOW_FXCOPYRIGHT, new Point(12, 156), new Dimension(360, 20), "Copyright");
		oDCFxCopyright.HyperLabel = new HyperLabel(WindowSymbols._fxcopyright, "Copyright");
		// The button row at y 188 steps 120 pixels, 110-wide buttons with 10-pixel gaps, at x 12,
		// 132 and 252.
		oCCPBOK = new XPushButton10(this, ABOUTWINDOW_PBOK, new Point(12, 188), new Dimension(110, 26), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(WindowSymbols._pbok, "OK");
		oCCPBSupport = new XPushButton10(this, ABOUTWINDOW_PBSUPPORT, new Point(132, 188), new Dimension(110, 26), "Support");
		oCCPBSupport.HyperLabel = new HyperLabel(WindowSymbols._pbsupport, "Support");
		// Shown by PostInit only in demo mode or for the sample operator.
		oCCPBDisplay = new XPushButton10(this, ABOUTWINDOW_PBDISPLAY, new Point(252, 188), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(WindowSymbols._pbdisplay, "Display");
		// The button is hidden right after it is created, so it starts invisible.
		oCCPBDisplay.Hide();
		// The size is fixed at 400 by 260; the widest control ends at x 372 and the button row at
		// y 214.
		this.Size = new Dimension(400, 260);
		// The guard covers a null args array as well as an empty one; in either case PostInit gets
		// NIL.
		this.PostInit(args != null && args.Length >= 1 ? args[0] : __Usual._NIL);
	}
}
