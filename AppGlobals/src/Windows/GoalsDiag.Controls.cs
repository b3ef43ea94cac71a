// Constructor of GoalsDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;

public partial class GoalsDiag
{
	/// <summary>
	/// Builds the goals dialog in code: a bBrowser grid, a caption label, year and amount entry
	/// fields, and Cancel, LINEDONE, Line Delete and Save buttons. Each control gets its HyperLabel
	/// right after it is created, and size and layout follow the last control.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public GoalsDiag(params __Usual[] args) : base(args)
	{
		// The bBrowser is 220 high, so the first row under it starts at 12 + 220 + 6 = 238.
		oDCbLocationCont = new bBrowser(this, 100, new Point(12, 12), new Dimension(460, 220));
		oDCbLocationCont.HyperLabel = new HyperLabel(new __Symbol("bLocationCont"), "b Location Cont");
		oCCPBCancel = new XPushButtonBold(this, 101, new Point(302, 12), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCFxCaption = new XFixedText(this, 102, new Point(12, 238), new Dimension(200, 20), "Caption");
		oDCFxCaption.HyperLabel = new HyperLabel(new __Symbol("FxCaption"), "Caption");
		oCCPBLINEDONE = new XPushButton(this, 103, new Point(302, 44), new Dimension(110, 26), "LINEDONE");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "LINEDONE");
		oCCPBLineDelete = new XPushButtonBold(this, 104, new Point(302, 76), new Dimension(110, 26), "Line Delete");
		oCCPBLineDelete.HyperLabel = new HyperLabel(new __Symbol("PBLineDelete"), "Line Delete");
		oDCYearSLE = new XSingleLineEdit(this, 105, new Point(12, 264), new Dimension(260, 22));
		oDCYearSLE.HyperLabel = new HyperLabel(new __Symbol("YearSLE"), "Year");
		// The amount is an XNumberSLE, while the year above it is a plain XSingleLineEdit.
		oDCAmountSLE = new XNumberSLE(this, 106, new Point(12, 290), new Dimension(260, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oCCPBSave = new XPushButtonBold(this, 107, new Point(302, 108), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		Size = new Dimension(440, 356);
		__PlainLayout();
		// PostInit runs here only when the object is exactly a GoalsDiag.
		if (GetType() == typeof(GoalsDiag)) PostInit(args);
	}
}
