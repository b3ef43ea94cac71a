// XUpdateWindow, File > Update program (MainShellWindow.LoadUpdateDiag): the modal dialog its caller
// shows and then destroys. No file of the program held it. It shows the version, build and date of
// the program now running (the VERSIONFX/FXVERSION, BUILDFX/FXBUILD, PRGDATEFX/FXPRGDATE names of
// the program's symbol list) and, with Check (PBCHECK), looks in the data folder's system record,
// where every start writes the build that runs on these files (XUpdateIvSystem), for a newer build
// than this one: FXFILENAME names the record looked in, FXCOMPARE says what it found and FXWARNING
// what to do about it.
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
	protected XPushButton      oCCPBCheck;
	protected XFixedText10     oDCFxFileName;
	protected XFixedText10Bold oDCFxCompare;
	protected XFixedText10     oDCFxWarning;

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
		oDCFxFileName = new XFixedText10(this, 108, new Point(12, 116), new Dimension(460, 20), "");
		oDCFxFileName.HyperLabel = new HyperLabel(new __Symbol("FxFileName"), "File");
		oDCFxCompare = new XFixedText10Bold(this, 109, new Point(12, 140), new Dimension(460, 20), "");
		oDCFxCompare.HyperLabel = new HyperLabel(new __Symbol("FxCompare"), "Compare");
		oDCFxWarning = new XFixedText10(this, 110, new Point(12, 164), new Dimension(460, 20), "");
		oDCFxWarning.HyperLabel = new HyperLabel(new __Symbol("FxWarning"), "Warning");
		oCCPBCheck = new XPushButton(this, 111, new Point(12, 196), new Dimension(110, 26), "Check");
		oCCPBCheck.HyperLabel = new HyperLabel(new __Symbol("PBCheck"), "Check");
		oCCPBCancel = new XPushButton(this, 107, new Point(130, 196), new Dimension(110, 26), "Close");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Close");
		Size = new Dimension(500, 270);
	}

	public override __Usual XPreShow(params __Usual[] args)
	{
		oDCFxVersion.TextValue = GLOlDEMO ? "DEMO" : GLOcVERSION;
		oDCFxBuild.TextValue = Core.AllTrim(RT.Str1(GLOnBUILDNUM));
		oDCFxPrgDate.TextValue = (string)XDateSpell(GLOdPROGDATE, false, false);
		return true;
	}

	/// <summary>Reads the build and version the system record holds and says how they stand to this program's.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBCheck(params __Usual[] args)
	{
		XIvSystem oSystem = new XIvSystem(GLOcDATAPATH, true);
		int nBuild = (int)oSystem.FIELDGET(FieldNames._fbuildnum);
		string cVersion = Core.AllTrim((string)oSystem.FIELDGET(FieldNames._fversion));
		oSystem.Close();
		oDCFxFileName.TextValue = "Looked in " + GLOcDATAPATH + "IVSYSTEM.KSH";
		if (nBuild > GLOnBUILDNUM)
		{
			oDCFxCompare.TextValue = "A newer build, " + Core.AllTrim(RT.Str1(nBuild)) + " (version " + cVersion + "), runs on this database.";
			oDCFxWarning.TextValue = "Install it on this computer; everyone must exit the program first.";
		}
		else
		{
			oDCFxCompare.TextValue = "No newer build than " + Core.AllTrim(RT.Str1(GLOnBUILDNUM)) + " runs on this database.";
			oDCFxWarning.TextValue = "This program is up to date.";
		}
		return true;
	}
}
