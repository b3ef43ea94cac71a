// Constructor of ElectPeriodWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ElectPeriodWin
{
	/// <summary>
	/// Creates fifteen controls in a fixed order, numbered 100 to 114 in creation order. Each gets
	/// a position, a size and a HyperLabel whose symbol is its field name less any oDC or oCC
	/// prefix. Edit boxes, labels, the help text and the progress bar fill a left column at x 12,
	/// and the buttons fill a right column at x 312. The caption and the plain layout come only
	/// after every control exists, and PostInit comes last, so anything it touches is already
	/// built.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ElectPeriodWin(params __Usual[] args) : base(args)
	{
		// Edit rows are 22 high and step 28 down the column (12, 40, 68, 96, 124), which leaves a
		// 6-pixel gap between rows.
		oDCItemCSLE = new XPGYRSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCCodeSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCElDateSLE = new XDateSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCElDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElDateSLE"), "El Date");
		// Labels are 20 high and step 26 (152, 178, 204, 230), again with a 6-pixel gap. They
		// start one 28-pixel step below the last edit row at 124.
		oDCCodeFx = new XFixedTextBold(this, 105, new Point(12, 152), new Dimension(200, 20), "Code");
		oDCCodeFx.HyperLabel = new HyperLabel(new __Symbol("CodeFx"), "Code");
		oDCDescFx = new XFixedTextBold(this, 106, new Point(12, 178), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		oDCElDateFx = new XFixedTextBold(this, 107, new Point(12, 204), new Dimension(200, 20), "El Date");
		oDCElDateFx.HyperLabel = new HyperLabel(new __Symbol("ElDateFx"), "El Date");
		// HelpText is the one field here with no oDC or oCC prefix, and its HyperLabel symbol uses
		// that name as it stands.
		HelpText = new XHelpText(this, 108, new Point(12, 230), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		// The progress bar is 240 wide and 16 high, unlike the 200-wide controls above it.
		oDCPrintBar = new XProgressBar(this, 109, new Point(12, 256), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// Buttons are 110 by 26 and step 32 (12, 44, 76, 108, 140). At x 312 they sit 100 pixels
		// right of the 212 edge of the left column (12 + 200).
		oCCPBDisplay = new XPushButton(this, 110, new Point(312, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBEdit = new XPushButton(this, 111, new Point(312, 44), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBSaveNew = new XPushButton(this, 112, new Point(312, 76), new Dimension(110, 26), "Save New");
		oCCPBSaveNew.HyperLabel = new HyperLabel(new __Symbol("PBSaveNew"), "Save New");
		oCCPBCancelAbort = new XPushButton(this, 113, new Point(312, 108), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		oCCPBDelete = new XPushButton(this, 114, new Point(312, 140), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		Caption = "Elect Period Win";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(ElectPeriodWin))
		{
			// PostInit gets the same argument array that the base constructor received.
			PostInit(args);
		}
	}
}
