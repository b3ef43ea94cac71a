// Constructor of ContCodeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ContCodeWindow
{
	/// <summary>
	/// The attribute records oWindow, oResourceID and iCtlID as the names of the positional values
	/// in the Clipper-style args array. This constructor reads none of them itself and passes the
	/// whole array to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ContCodeWindow(params __Usual[] args) : base(args)
	{
		// Controls are made in a fixed order, with ids rising by one from 100 to 132. Each control
		// sits at an explicit point. In the x=12 column a 22-high edit puts the next top 28 lower,
		// so 12 becomes 40, leaving a 6-pixel gap.
		oDCItemCSLE = new XDonorSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		// Every control gets its HyperLabel right after it is created. The symbol is the field
		// name without its oDC or oCC prefix, and the second argument is a spaced caption.
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCCodeSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCCatSLE = new XCategorySLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCCatSLE.HyperLabel = new HyperLabel(new __Symbol("CatSLE"), "Cat");
		oDCCatDSLE = new XDescControl(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCCatDSLE.HyperLabel = new HyperLabel(new __Symbol("CatDSLE"), "Cat D");
		oDCRevSLE = new XGLAcctSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCRevSLE.HyperLabel = new HyperLabel(new __Symbol("RevSLE"), "Rev");
		oDCRevDSLE = new XDescControl(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCRevDSLE.HyperLabel = new HyperLabel(new __Symbol("RevDSLE"), "Rev D");
		oDCEvDateSLE = new XDateSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCEvDateSLE.HyperLabel = new HyperLabel(new __Symbol("EvDateSLE"), "Ev Date");
		// The check box is 20 high, so the next top is 264 + 20 + 6 = 290.
		oDCJointCBX = new XCheckBox10(this, 109, new Point(12, 264), new Dimension(200, 20), "Joint");
		oDCJointCBX.HyperLabel = new HyperLabel(new __Symbol("JointCBX"), "Joint");
		oDCPacNameSLE = new XClientNameSLE(this, 110, new Point(12, 290), new Dimension(200, 22));
		oDCPacNameSLE.HyperLabel = new HyperLabel(new __Symbol("PacNameSLE"), "Pac Name");
		oDCActivitySLE = new XArraySLE(this, 111, new Point(12, 318), new Dimension(200, 22));
		oDCActivitySLE.HyperLabel = new HyperLabel(new __Symbol("ActivitySLE"), "Activity");
		oDCFedShareSLE = new XNumberSLE(this, 112, new Point(12, 346), new Dimension(200, 22));
		oDCFedShareSLE.HyperLabel = new HyperLabel(new __Symbol("FedShareSLE"), "Fed Share");
		oDCRatioCodeSLE = new XArraySLE(this, 113, new Point(12, 374), new Dimension(200, 22));
		oDCRatioCodeSLE.HyperLabel = new HyperLabel(new __Symbol("RatioCodeSLE"), "Ratio Code");
		// Several labels repeat captions already used by edits, such as Code and Desc. Only their
		// symbols tell them apart: CodeFx is not CodeSLE.
		oDCCodeFx = new XFixedText(this, 114, new Point(12, 402), new Dimension(200, 20), "Code");
		oDCCodeFx.HyperLabel = new HyperLabel(new __Symbol("CodeFx"), "Code");
		oDCDescFx = new XFixedText(this, 115, new Point(12, 428), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		// These three labels are built from VO.FixedText directly, not from an X-prefixed class
		// like the labels around them.
		oDCCatFx = new VO.FixedText(this, 116, new Point(12, 454), new Dimension(200, 20), "Cat");
		oDCCatFx.HyperLabel = new HyperLabel(new __Symbol("CatFx"), "Cat");
		oDCEvDateFx = new VO.FixedText(this, 117, new Point(12, 480), new Dimension(200, 20), "Ev Date");
		oDCEvDateFx.HyperLabel = new HyperLabel(new __Symbol("EvDateFx"), "Ev Date");
		oDCAccountFx = new VO.FixedText(this, 118, new Point(12, 506), new Dimension(200, 20), "Account");
		oDCAccountFx.HyperLabel = new HyperLabel(new __Symbol("AccountFx"), "Account");
		oDCActivityFx = new XFixedText10(this, 119, new Point(12, 532), new Dimension(200, 20), "Activity");
		oDCActivityFx.HyperLabel = new HyperLabel(new __Symbol("ActivityFx"), "Activity");
		// The first column ends with the label at y=532. The second column restarts at y=12 and
		// x=302, which is 12 plus the 200-pixel width plus a 90-pixel gap.
		oDCFedShareFx = new XFixedText10(this, 120, new Point(302, 12), new Dimension(200, 20), "Fed Share");
		oDCFedShareFx.HyperLabel = new HyperLabel(new __Symbol("FedShareFx"), "Fed Share");
		oDCRationCdFx = new XFixedText10(this, 121, new Point(302, 38), new Dimension(200, 20), "Ration Cd");
		oDCRationCdFx.HyperLabel = new HyperLabel(new __Symbol("RationCdFx"), "Ration Cd");
		oDCGroupBox1 = new XGroupBox(this, 122, new Point(302, 64), new Dimension(240, 20), "Group Box 1");
		oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box 1");
		oDCFxHelp = new XHelpText(this, 123, new Point(302, 90), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The progress bar is only 16 high, so the next label's top is 116 + 16 + 6 = 138.
		oDCPrintBar = new XProgressBar(this, 124, new Point(302, 116), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCNameFx = new XFixedText(this, 125, new Point(302, 138), new Dimension(200, 20), "Name");
		oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
		oDCFedPctFx = new VO.FixedText(this, 126, new Point(302, 164), new Dimension(200, 20), "Fed Pct");
		oDCFedPctFx.HyperLabel = new HyperLabel(new __Symbol("FedPctFx"), "Fed Pct");
		// Buttons form a third column at x=602, 60 pixels right of the 240-wide group box and bar
		// that end at 542. Each button is 110 by 26, spaced 32 apart: 12, 44, 76 and so on.
		oCCPBDisplay = new XPushButton(this, 127, new Point(602, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBEdit = new XPushButton(this, 128, new Point(602, 44), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBSaveNew = new XPushButton(this, 129, new Point(602, 76), new Dimension(110, 26), "Save New");
		oCCPBSaveNew.HyperLabel = new HyperLabel(new __Symbol("PBSaveNew"), "Save New");
		oCCPBDelete = new XPushButton(this, 130, new Point(602, 108), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBCancelAbort = new XPushButton(this, 131, new Point(602, 140), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		// This last button is a VO.PushButton, while the five above it are XPushButton.
		oCCPBGroups = new VO.PushButton(this, 132, new Point(602, 172), new Dimension(110, 26), "Groups");
		oCCPBGroups.HyperLabel = new HyperLabel(new __Symbol("PBGroups"), "Groups");
		Caption = "Cont Code Window";
		// Layout is applied only after every control field and the caption have been set.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(ContCodeWindow))
		{
			// PostInit receives the same args array that was passed to the base constructor.
			PostInit(args);
		}
	}
}
