// Constructor of MergeStatDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeStatDiag
{
	/// <summary>
	/// The attribute names the three Clipper-style parameters, oWindow, oResourceID and iCtlID,
	/// that callers pass by position in args. The whole array goes to the base constructor
	/// unchanged and is read again by index at the end.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeStatDiag(params __Usual[] args) : base(args)
	{
		// Labels stack in one column at x=12. Each is 200x20 and sits 26 pixels below the last,
		// and control IDs count up from 100 in creation order. Each HyperLabel symbol repeats the
		// field name without its oDC prefix, and its caption matches the label's own text.
		oDCMergeNameFx = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Merge Name");
		oDCMergeNameFx.HyperLabel = new HyperLabel(new __Symbol("MergeNameFx"), "Merge Name");
		oDCRecordsFx = new XFixedText(this, 101, new Point(12, 38), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		oDCMergeDupFx = new XFixedText(this, 102, new Point(12, 64), new Dimension(200, 20), "Merge Dup");
		oDCMergeDupFx.HyperLabel = new HyperLabel(new __Symbol("MergeDupFx"), "Merge Dup");
		oDCRelatedFx = new XFixedText(this, 103, new Point(12, 90), new Dimension(200, 20), "Related");
		oDCRelatedFx.HyperLabel = new HyperLabel(new __Symbol("RelatedFx"), "Related");
		oDCCombineHHFx = new XFixedText(this, 104, new Point(12, 116), new Dimension(200, 20), "Combine HH");
		oDCCombineHHFx.HyperLabel = new HyperLabel(new __Symbol("CombineHHFx"), "Combine HH");
		oDCMergeSortFx = new XFixedText(this, 105, new Point(12, 142), new Dimension(200, 20), "Merge Sort");
		oDCMergeSortFx.HyperLabel = new HyperLabel(new __Symbol("MergeSortFx"), "Merge Sort");
		oDCMergeUtilFx = new XFixedText(this, 106, new Point(12, 168), new Dimension(200, 20), "Merge Util");
		oDCMergeUtilFx.HyperLabel = new HyperLabel(new __Symbol("MergeUtilFx"), "Merge Util");
		// From here the labels repeat the texts of the first seven, with Fx moved to the front of
		// the name. So oDCFxMergeName and oDCMergeNameFx are separate fields that show the same
		// text, and code that updates one must name the right field.
		oDCFxMergeName = new XFixedText(this, 107, new Point(12, 194), new Dimension(200, 20), "Merge Name");
		oDCFxMergeName.HyperLabel = new HyperLabel(new __Symbol("FxMergeName"), "Merge Name");
		oDCFxRecords = new XFixedText(this, 108, new Point(12, 220), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		oDCFxMergeDup = new XFixedText(this, 109, new Point(12, 246), new Dimension(200, 20), "Merge Dup");
		oDCFxMergeDup.HyperLabel = new HyperLabel(new __Symbol("FxMergeDup"), "Merge Dup");
		oDCFxRelated = new XFixedText(this, 110, new Point(12, 272), new Dimension(200, 20), "Related");
		oDCFxRelated.HyperLabel = new HyperLabel(new __Symbol("FxRelated"), "Related");
		oDCFxCombineHH = new XFixedText(this, 111, new Point(12, 298), new Dimension(200, 20), "Combine HH");
		oDCFxCombineHH.HyperLabel = new HyperLabel(new __Symbol("FxCombineHH"), "Combine HH");
		oDCFxMergeSort = new XFixedText(this, 112, new Point(12, 324), new Dimension(200, 20), "Merge Sort");
		oDCFxMergeSort.HyperLabel = new HyperLabel(new __Symbol("FxMergeSort"), "Merge Sort");
		oDCFxMergeUtil = new XFixedText(this, 113, new Point(12, 350), new Dimension(200, 20), "Merge Util");
		oDCFxMergeUtil.HyperLabel = new HyperLabel(new __Symbol("FxMergeUtil"), "Merge Util");
		oDCFxCSVConv = new XFixedText(this, 114, new Point(12, 376), new Dimension(200, 20), "CSVConv");
		oDCFxCSVConv.HyperLabel = new HyperLabel(new __Symbol("FxCSVConv"), "CSVConv");
		oDCMergeConvFx = new XFixedText(this, 115, new Point(12, 402), new Dimension(200, 20), "Merge Conv");
		oDCMergeConvFx.HyperLabel = new HyperLabel(new __Symbol("MergeConvFx"), "Merge Conv");
		oDCFxDBFConv = new XFixedText(this, 116, new Point(12, 428), new Dimension(200, 20), "DBFConv");
		oDCFxDBFConv.HyperLabel = new HyperLabel(new __Symbol("FxDBFConv"), "DBFConv");
		oDCFxTXTConv = new XFixedText(this, 117, new Point(12, 454), new Dimension(200, 20), "TXTConv");
		oDCFxTXTConv.HyperLabel = new HyperLabel(new __Symbol("FxTXTConv"), "TXTConv");
		oDCCSVConvFx = new XFixedText(this, 118, new Point(12, 480), new Dimension(200, 20), "CSVConv");
		oDCCSVConvFx.HyperLabel = new HyperLabel(new __Symbol("CSVConvFx"), "CSVConv");
		oDCDBFConvFx = new XFixedText(this, 119, new Point(12, 506), new Dimension(200, 20), "DBFConv");
		oDCDBFConvFx.HyperLabel = new HyperLabel(new __Symbol("DBFConvFx"), "DBFConv");
		oDCTXTConvFx = new XFixedText(this, 120, new Point(12, 532), new Dimension(200, 20), "TXTConv");
		oDCTXTConvFx.HyperLabel = new HyperLabel(new __Symbol("TXTConvFx"), "TXTConv");
		// The first column fills at y=532 (12 + 26 x 20, the 21st label). So the 22nd label, ID
		// 121, starts a second column at x=292, back at y=12, and ID 122 follows at 38.
		oDCFxCreated = new XFixedText(this, 121, new Point(292, 12), new Dimension(200, 20), "Created");
		oDCFxCreated.HyperLabel = new HyperLabel(new __Symbol("FxCreated"), "Created");
		oDCCreatedFx = new XFixedText(this, 122, new Point(292, 38), new Dimension(200, 20), "Created");
		oDCCreatedFx.HyperLabel = new HyperLabel(new __Symbol("CreatedFx"), "Created");
		// The caption is set and the layout call made only after every control above exists.
		Caption = "Merge Status";
		__PlainLayout();
		// PostInit gets the owner window from args[0] and the control ID from args[2], skipping
		// args[1], the resource ID. Each falls back to NIL when the caller passed fewer arguments,
		// so no index is read past the end of args. It runs last, so every control field is
		// already assigned when it is called.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
