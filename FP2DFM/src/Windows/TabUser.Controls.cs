// Constructor of TabUser: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabUser
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabUser(params __Usual[] args) : base(args)
	{
		// Ids come from Startup.FormControlIds instead of literals, so changing an id means
		// changing that table. Positions run down the left column in 26-pixel steps from y 12.
		oDCMergeDefaultGB = new VO.GroupBox(this, Startup.FormControlIds.TABUSER_MERGEDEFAULTGB, new Point(12, 12), new Dimension(240, 20), "Merge Default");
		oDCMergeDefaultGB.HyperLabel = new HyperLabel(new __Symbol("MergeDefaultGB"), "Merge Default");
		// Every check box is an XCheckBox except GreetingCBX, which is created as a plain
		// VO.CheckBox.
		oDCElimDupsCBX = new XCheckBox(this, Startup.FormControlIds.TABUSER_ELIMDUPSCBX, new Point(12, 38), new Dimension(200, 20), "Elim Dups");
		oDCElimDupsCBX.HyperLabel = new HyperLabel(new __Symbol("ElimDupsCBX"), "Elim Dups");
		oDCRelatedCBX = new XCheckBox(this, Startup.FormControlIds.TABUSER_RELATEDCBX, new Point(12, 64), new Dimension(200, 20), "Related");
		oDCRelatedCBX.HyperLabel = new HyperLabel(new __Symbol("RelatedCBX"), "Related");
		oDCCombineCBX = new XCheckBox(this, Startup.FormControlIds.TABUSER_COMBINECBX, new Point(12, 90), new Dimension(200, 20), "Combine");
		oDCCombineCBX.HyperLabel = new HyperLabel(new __Symbol("CombineCBX"), "Combine");
		oDCBirthdateCBX = new XCheckBox(this, Startup.FormControlIds.TABUSER_BIRTHDATECBX, new Point(12, 116), new Dimension(200, 20), "Birthdate");
		oDCBirthdateCBX.HyperLabel = new HyperLabel(new __Symbol("BirthdateCBX"), "Birthdate");
		oDCDeceasedCBX = new XCheckBox(this, Startup.FormControlIds.TABUSER_DECEASEDCBX, new Point(12, 142), new Dimension(200, 20), "Deceased");
		oDCDeceasedCBX.HyperLabel = new HyperLabel(new __Symbol("DeceasedCBX"), "Deceased");
		oDCGreetingCBX = new VO.CheckBox(this, Startup.FormControlIds.TABUSER_GREETINGCBX, new Point(12, 168), new Dimension(200, 20), "Greeting");
		oDCGreetingCBX.HyperLabel = new HyperLabel(new __Symbol("GreetingCBX"), "Greeting");
		oDCFxHelp = new XFixedText(this, Startup.FormControlIds.TABUSER_FXHELP, new Point(12, 194), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// FileNameSLE is the only edit and is 22 high. Because of that, the Help File group box
		// below sits 28 pixels under it instead of 26 (220 to 248).
		oDCFileNameSLE = new XSingleLineEdit(this, Startup.FormControlIds.TABUSER_FILENAMESLE, new Point(12, 220), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCHelpFileGB = new VO.GroupBox(this, Startup.FormControlIds.TABUSER_HELPFILEGB, new Point(12, 248), new Dimension(240, 20), "Help File");
		oDCHelpFileGB.HyperLabel = new HyperLabel(new __Symbol("HelpFileGB"), "Help File");
		oDCClipperKeysCBX = new XCheckBox(this, Startup.FormControlIds.TABUSER_CLIPPERKEYSCBX, new Point(12, 274), new Dimension(200, 20), "Clipper Keys");
		oDCClipperKeysCBX.HyperLabel = new HyperLabel(new __Symbol("ClipperKeysCBX"), "Clipper Keys");
		// PBSelect is the only push button. It uses the oCC prefix instead of oDC, measures 110 by
		// 26, and stands alone at the top of a second column at x 312.
		oCCPBSelect = new VO.PushButton(this, Startup.FormControlIds.TABUSER_PBSELECT, new Point(312, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		// The layout is applied only after all twelve controls exist.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabUser))
		{
			PostInit(args);
		}
	}
}
