// Constructor of BatchDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class BatchDiag
{
	/// <summary>
	/// The arguments go unchanged to the base constructor and, only when the object is exactly a
	/// BatchDiag, to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public BatchDiag(params __Usual[] args) : base(args)
	{
		// IDs run from 100 to 111, and the five edit controls step 28 pixels down from y 12. The
		// description uses XClientNameSLE where BatchCodeWindow uses XTextSLE.
		oDCItemCSLE = new XBatchSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCCodeSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XClientNameSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCDateSLE = new XDateSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		// The three caption labels are the plain FixedText class. HelpFixedText below is an
		// XFixedText, and it is assigned without the oDC prefix the other controls carry.
		oDCBatchFx = new FixedText(this, 105, new Point(12, 152), new Dimension(200, 20), "Batch");
		oDCBatchFx.HyperLabel = new HyperLabel(new __Symbol("BatchFx"), "Batch");
		oDCDescFx = new FixedText(this, 106, new Point(12, 178), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		oDCDateFx = new FixedText(this, 107, new Point(12, 204), new Dimension(200, 20), "Date");
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		HelpFixedText = new XFixedText(this, 108, new Point(12, 230), new Dimension(200, 20), "Help Fixed Text");
		HelpFixedText.HyperLabel = new HyperLabel(new __Symbol("HelpFixedText"), "Help Fixed Text");
		// Only Cancel, Edit and Save New buttons exist here, at x 312 and 32 pixels apart. This
		// window has no Display, Delete or CancelAbort control.
		oCCPBCancel = new XPushButton(this, 109, new Point(312, 12), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBEdit = new XPushButton(this, 110, new Point(312, 44), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBSaveNew = new XPushButton(this, 111, new Point(312, 76), new Dimension(110, 26), "Save New");
		oCCPBSaveNew.HyperLabel = new HyperLabel(new __Symbol("PBSaveNew"), "Save New");
		Caption = "Batch Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(BatchDiag))
		{
			PostInit(args);
		}
	}
}
