// Constructor of ExpdCodeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ExpdCodeWindow
{
	/// <summary>
	/// Creates twenty-two controls, numbered 100 to 121 in creation order. They are paired code and
	/// description boxes for the item, category and revenue entries, bold labels, a help line, a
	/// progress bar, a DisbCat label and box, and six buttons. Each control gets a HyperLabel whose
	/// symbol is its field name less any oDC or oCC prefix. After all of them exist, the caption is
	/// set, the plain layout runs and PostInit is called last.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ExpdCodeWindow(params __Usual[] args) : base(args)
	{
		// Edit rows start at y 12 and step 28 for 22-high boxes, reaching 208 with oDCRevDSLE.
		oDCItemCSLE = new XExpenseSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCCodeSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		// CategoryEdit, RevenueEdit, CategoryLabel and FxHelpText carry no oDC prefix, and their
		// HyperLabel symbols use those names as they stand.
		CategoryEdit = new XCategorySLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		CategoryEdit.HyperLabel = new HyperLabel(new __Symbol("CategoryEdit"), "Category");
		oDCCatDSLE = new XDescControl(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCCatDSLE.HyperLabel = new HyperLabel(new __Symbol("CatDSLE"), "Cat D");
		RevenueEdit = new XGLExpSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		RevenueEdit.HyperLabel = new HyperLabel(new __Symbol("RevenueEdit"), "Revenue");
		oDCRevDSLE = new XDescControl(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCRevDSLE.HyperLabel = new HyperLabel(new __Symbol("RevDSLE"), "Rev D");
		// Labels step 26 for 20-high text (236, 262, 288, 314), and the help line follows at 340.
		oDCCodeFx = new XFixedTextBold(this, 108, new Point(12, 236), new Dimension(200, 20), "Code");
		oDCCodeFx.HyperLabel = new HyperLabel(new __Symbol("CodeFx"), "Code");
		oDCDescFx = new XFixedTextBold(this, 109, new Point(12, 262), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		CategoryLabel = new XFixedTextBold(this, 110, new Point(12, 288), new Dimension(200, 20), "Category");
		CategoryLabel.HyperLabel = new HyperLabel(new __Symbol("CategoryLabel"), "Category");
		oDCAccountFx = new XFixedTextBold(this, 111, new Point(12, 314), new Dimension(200, 20), "Account");
		oDCAccountFx.HyperLabel = new HyperLabel(new __Symbol("AccountFx"), "Account");
		FxHelpText = new XHelpText(this, 112, new Point(12, 340), new Dimension(200, 20), "Help Text");
		FxHelpText.HyperLabel = new HyperLabel(new __Symbol("FxHelpText"), "Help Text");
		// The 16-high bar at 366 ends at 382, so the next label sits at 388, keeping the usual
		// 6-pixel gap.
		oDCPrintBar = new XProgressBar(this, 113, new Point(12, 366), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCDisbCatFx = new XFixedTextBold(this, 114, new Point(12, 388), new Dimension(200, 20), "Disb Cat");
		oDCDisbCatFx.HyperLabel = new HyperLabel(new __Symbol("DisbCatFx"), "Disb Cat");
		// The DisbCat box follows its label at 414 (388 + 26). It is created after the progress
		// bar, so it takes ID 115 and sits lowest in the left column.
		oDCDisbCatSLE = new XDisbCatSLE(this, 115, new Point(12, 414), new Dimension(200, 22));
		oDCDisbCatSLE.HyperLabel = new HyperLabel(new __Symbol("DisbCatSLE"), "Disb Cat");
		// Buttons run down x 312 in steps of 32, from 12 to 172, with IDs 116 to 121 in the order
		// they are created.
		oCCPBGroups = new XPushButton(this, 116, new Point(312, 12), new Dimension(110, 26), "Groups");
		oCCPBGroups.HyperLabel = new HyperLabel(new __Symbol("PBGroups"), "Groups");
		oCCPBDisplay = new XPushButton(this, 117, new Point(312, 44), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBDelete = new XPushButton(this, 118, new Point(312, 76), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBEdit = new XPushButton(this, 119, new Point(312, 108), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBSaveNew = new XPushButton(this, 120, new Point(312, 140), new Dimension(110, 26), "Save New");
		oCCPBSaveNew.HyperLabel = new HyperLabel(new __Symbol("PBSaveNew"), "Save New");
		oCCPBCancelAbort = new XPushButton(this, 121, new Point(312, 172), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		Caption = "Expd Code Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(ExpdCodeWindow))
		{
			// PostInit gets the same argument array that the base constructor received.
			PostInit(args);
		}
	}
}
