// Constructor of SetGeneral: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SetGeneral
{
	/// <summary>
	/// The same args array goes to the base constructor and, unchanged, to PostInit below.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SetGeneral(params __Usual[] args) : base(args)
	{
		// The tab control must exist before the five AppendTab calls below add pages to it; each
		// control here has its own id, 100 to 103.
		oDCTabControl = new XTabControl(this, 101, new Point(12, 12), new Dimension(620, 420));
		oDCTabControl.HyperLabel = new HyperLabel(new __Symbol("TabControl"), "Tab Control");
		oDCFxHelp = new XFixedText(this, 100, new Point(12, 440), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oCCPBSAVE = new XPushButton(this, 102, new Point(650, 12), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBCANCEL = new XPushButton(this, 103, new Point(650, 44), new Dimension(110, 26), "Cancel");
		oCCPBCANCEL.HyperLabel = new HyperLabel(new __Symbol("PBCANCEL"), "Cancel");
		// Each page is built with this window as its owner before it is appended, since AppendTab
		// takes the page object itself.
		oTPTABGENERAL = new TabGeneral(this, 0);
		oTPTABSRCHMRG = new TabSrchMrg(this, 0);
		oTPTABPOLITICAL = new TabPolitical(this, 0);
		oTPTABMASTER = new TabMaster(this, 0);
		oTPTABBACKUP = new TabBackup(this, 0);
		// Tabs are added in call order, so moving one of these lines moves its tab among General,
		// Srch Mrg, Political, Master and Backup.
		oDCTabControl.AppendTab(new __Symbol("TabGeneral"), "General", oTPTABGENERAL, 0);
		oDCTabControl.AppendTab(new __Symbol("TabSrchMrg"), "Srch Mrg", oTPTABSRCHMRG, 0);
		oDCTabControl.AppendTab(new __Symbol("TabPolitical"), "Political", oTPTABPOLITICAL, 0);
		oDCTabControl.AppendTab(new __Symbol("TabMaster"), "Master", oTPTABMASTER, 0);
		oDCTabControl.AppendTab(new __Symbol("TabBackup"), "Backup", oTPTABBACKUP, 0);
		Caption = "Set General";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(SetGeneral))
		{
			PostInit(args);
		}
	}
}
