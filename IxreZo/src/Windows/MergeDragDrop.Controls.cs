// Constructor of MergeDragDrop: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeDragDrop
{
	/// <summary>
	/// As in the other windows, args goes to the base constructor before any control is created
	/// with this as owner.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeDragDrop(params __Usual[] args) : base(args)
	{
		// Most IDs here are named constants from ReportFunctions2.MergeDragDrop2 rather than
		// literals. Changing a constant there moves the control's ID without touching this file.
		oDCMergeFormatSLE = new XMergeStructSLE(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_MERGEFORMATSLE, new Point(12, 12), new Dimension(200, 22));
		oDCMergeFormatSLE.HyperLabel = new HyperLabel(new __Symbol("MergeFormatSLE"), "Merge Format");
		oDCDescSLE = new XSingleLineEdit(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_DESCSLE, new Point(12, 40), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		// AddNewCheckBox, and HelpText further down, use the literal IDs 115 and 116 and have no
		// oDC prefix. Their HyperLabel symbols use the field names as they stand.
		AddNewCheckBox = new VO.CheckBox(this, 115, new Point(12, 68), new Dimension(200, 20), "Add New Check Box");
		AddNewCheckBox.HyperLabel = new HyperLabel(new __Symbol("AddNewCheckBox"), "Add New Check Box");
		// Two browse controls of 460 by 220 fill most of the first column. The second starts at
		// 320, which is 94 plus 220 plus a 6 gap.
		oDCbLeft = new solreTor.bBrowser.bBrowser(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_BLEFT, new Point(12, 94), new Dimension(460, 220));
		oDCbLeft.HyperLabel = new HyperLabel(new __Symbol("bLeft"), "b Left");
		oDCbRight = new solreTor.bBrowser.bBrowser(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_BRIGHT, new Point(12, 320), new Dimension(460, 220));
		oDCbRight.HyperLabel = new HyperLabel(new __Symbol("bRight"), "b Right");
		// The labels form a second column at x 292, with rows 26 apart from 12 to 142.
		oDCFxInfo = new XFixedText(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_FXINFO, new Point(292, 12), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		HelpText = new XFixedText(this, 116, new Point(292, 38), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		oDCFxAvailable = new XFixedText(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_FXAVAILABLE, new Point(292, 64), new Dimension(200, 20), "Available");
		oDCFxAvailable.HyperLabel = new HyperLabel(new __Symbol("FxAvailable"), "Available");
		oDCFxSelected = new XFixedText(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_FXSELECTED, new Point(292, 90), new Dimension(200, 20), "Selected");
		oDCFxSelected.HyperLabel = new HyperLabel(new __Symbol("FxSelected"), "Selected");
		// These two labels and the Display and Delete buttons are built from the VO classes
		// directly, while the controls around them use X-prefixed classes.
		oDCMergeStructureFx = new VO.FixedText(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_MERGESTRUCTUREFX, new Point(292, 116), new Dimension(200, 20), "Merge Structure");
		oDCMergeStructureFx.HyperLabel = new HyperLabel(new __Symbol("MergeStructureFx"), "Merge Structure");
		oDCArrowFx = new VO.FixedText(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_ARROWFX, new Point(292, 142), new Dimension(200, 20), "Arrow");
		oDCArrowFx.HyperLabel = new HyperLabel(new __Symbol("ArrowFx"), "Arrow");
		// The buttons sit at x 582, 110 by 26, stacked 32 apart from 12 to 108.
		oCCPBSave = new XPushButton(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_PBSAVE, new Point(582, 12), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBDisplay = new VO.PushButton(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_PBDISPLAY, new Point(582, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBDelete = new VO.PushButton(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_PBDELETE, new Point(582, 76), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBCancelAbort = new XPushButton(this, ReportFunctions2.MergeDragDrop2.MERGEDRAGDROP_PBCANCELABORT, new Point(582, 108), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		// No radio group or list is filled in this window. After the caption and layout,
		// construction goes straight to PostInit.
		Caption = "Merge Drag and Drop";
		__PlainLayout();
		// PostInit receives args[0] and args[2] when present and NIL otherwise, so it runs after
		// every control above exists.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
