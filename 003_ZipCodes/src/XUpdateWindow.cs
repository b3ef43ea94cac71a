// XUpdateWindow, File > Update program (MainShellWindow.LoadUpdateDiag): the modal dialog its caller
// shows and then destroys. No file of the program held it, and no code says how an update is
// fetched or unpacked, so it is written in its plainest form: it shows the version, build and date
// of the program now running (the VERSIONFX/FXVERSION, BUILDFX/FXBUILD, PRGDATEFX/FXPRGDATE names of
// the program's symbol list) and closes.
using XSharp;
using XSharp.Internal;
using VO;
using static ZipCodes.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class XUpdateWindow : XDialogWindow
{
	protected XFixedText10     oDCCurrentFx;
	protected XFixedText10     oDCVersionFx;
	protected XFixedText10Bold oDCFxVersion;
	protected XFixedText10     oDCBuildFx;
	protected XFixedText10Bold oDCFxBuild;
	protected XFixedText10     oDCPrgDateFx;
	protected XFixedText10Bold oDCFxPrgDate;
	protected XPushButton      oCCPBCancel;

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XUpdateWindow(params __Usual[] args) : base(args)
	{
		Caption = "Update " + GLOcPROGNAME + " Program";
		oDCCurrentFx = new XFixedText10(this, 100, new Point(12, 12), new Dimension(300, 20), "Current program");
		oDCCurrentFx.HyperLabel = new HyperLabel(new __Symbol("CurrentFx"), "Current program");
		oDCVersionFx = new XFixedText10(this, 101, new Point(12, 40), new Dimension(120, 20), "Version");
		oDCVersionFx.HyperLabel = new HyperLabel(new __Symbol("VersionFx"), "Version");
		oDCFxVersion = new XFixedText10Bold(this, 102, new Point(140, 40), new Dimension(172, 20), "");
		oDCFxVersion.HyperLabel = new HyperLabel(new __Symbol("FxVersion"), "Version");
		oDCBuildFx = new XFixedText10(this, 103, new Point(12, 64), new Dimension(120, 20), "Build");
		oDCBuildFx.HyperLabel = new HyperLabel(new __Symbol("BuildFx"), "Build");
		oDCFxBuild = new XFixedText10Bold(this, 104, new Point(140, 64), new Dimension(172, 20), "");
		oDCFxBuild.HyperLabel = new HyperLabel(new __Symbol("FxBuild"), "Build");
		oDCPrgDateFx = new XFixedText10(this, 105, new Point(12, 88), new Dimension(120, 20), "Program Date");
		oDCPrgDateFx.HyperLabel = new HyperLabel(new __Symbol("PrgDateFx"), "Program Date");
		oDCFxPrgDate = new XFixedText10Bold(this, 106, new Point(140, 88), new Dimension(172, 20), "");
		oDCFxPrgDate.HyperLabel = new HyperLabel(new __Symbol("FxPrgDate"), "Program Date");
		oCCPBCancel = new XPushButton(this, 107, new Point(12, 124), new Dimension(110, 26), "Close");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Close");
		Size = new Dimension(340, 200);
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		oDCFxVersion.TextValue = GLOlDEMO ? "DEMO" : GLOcVERSION;
		oDCFxBuild.TextValue = Core.AllTrim(RT.Str1(GLOnBUILDNUM));
		oDCFxPrgDate.TextValue = (string)XDateSpell(GLOdPROGDATE, false, false);
		return true;
	}
}
