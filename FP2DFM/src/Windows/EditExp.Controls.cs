// Constructor of EditExp: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class EditExp
{
	/// <summary>
	/// The attribute names oWindow, oResourceID and iCtlID as the positional values in args. This
	/// constructor hands the array to the base constructor without reading it.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public EditExp(params __Usual[] args) : base(args)
	{
		// Ids rise by one from 100 to 151 in creation order. The x=12 column holds twenty 22-high
		// edits, spaced 28 apart from y=12 down to 544.
		oDCItemCSLE = new XExpenseSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCDescSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCDateSLE = new XDateSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCAmountSLE = new XNumberSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCCCISLE = new XCCISLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCCCISLE.HyperLabel = new HyperLabel(new __Symbol("CCISLE"), "Cci");
		oDCTypeSLE = new XArraySLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCTypeSLE.HyperLabel = new HyperLabel(new __Symbol("TypeSLE"), "Type");
		oDCCommentSLE = new XTextSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCCommentSLE.HyperLabel = new HyperLabel(new __Symbol("CommentSLE"), "Comment");
		oDCCheckSLE = new XNumberSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCCheckSLE.HyperLabel = new HyperLabel(new __Symbol("CheckSLE"), "Check");
		oDCEventSLE = new XDonorSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCEventSLE.HyperLabel = new HyperLabel(new __Symbol("EventSLE"), "Event");
		oDCEventDSLE = new XDescControl(this, 110, new Point(12, 292), new Dimension(200, 22));
		oDCEventDSLE.HyperLabel = new HyperLabel(new __Symbol("EventDSLE"), "Event D");
		oDCBatchSLE = new XBatchSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		oDCBatchSLE.HyperLabel = new HyperLabel(new __Symbol("BatchSLE"), "Batch");
		oDCBackRefSLE = new XBackRefSLE(this, 112, new Point(12, 348), new Dimension(200, 22));
		oDCBackRefSLE.HyperLabel = new HyperLabel(new __Symbol("BackRefSLE"), "Back Ref");
		// Some fields have no oDC prefix: CategoryEdit, ElectionEdit, ElectionDescControl,
		// HelpText, CategoryLabel, YtdTotalText and AllCommitteeCheckBox. For these, the
		// HyperLabel symbol equals the field name.
		CategoryEdit = new XCategorySLE(this, 113, new Point(12, 376), new Dimension(200, 22));
		CategoryEdit.HyperLabel = new HyperLabel(new __Symbol("CategoryEdit"), "Category");
		oDCCatDSLE = new XDescControl(this, 114, new Point(12, 404), new Dimension(200, 22));
		oDCCatDSLE.HyperLabel = new HyperLabel(new __Symbol("CatDSLE"), "Cat D");
		// ElectionEdit at y=432 is paired with ElectionDescControl directly below it at 460.
		// Category follows the same pattern with CatDSLE at 404.
		ElectionEdit = new XPGYRSLE(this, 115, new Point(12, 432), new Dimension(200, 22));
		ElectionEdit.HyperLabel = new HyperLabel(new __Symbol("ElectionEdit"), "Election");
		ElectionDescControl = new XDescControl(this, 116, new Point(12, 460), new Dimension(200, 22));
		ElectionDescControl.HyperLabel = new HyperLabel(new __Symbol("ElectionDescControl"), "Election Desc Control");
		// Debit and credit each pair a GL account edit with a description control. The debit pair
		// stays together, at 488 and 516.
		oDCDebitSLE = new XGLAcctSLE(this, 117, new Point(12, 488), new Dimension(200, 22));
		oDCDebitSLE.HyperLabel = new HyperLabel(new __Symbol("DebitSLE"), "Debit");
		oDCDebitDSLE = new XDescControl(this, 118, new Point(12, 516), new Dimension(200, 22));
		oDCDebitDSLE.HyperLabel = new HyperLabel(new __Symbol("DebitDSLE"), "Debit D");
		oDCCreditSLE = new XGLAcctSLE(this, 119, new Point(12, 544), new Dimension(200, 22));
		oDCCreditSLE.HyperLabel = new HyperLabel(new __Symbol("CreditSLE"), "Credit");
		// The column is full after y=544, so the credit description wraps to the top of the second
		// column at (302, 12), apart from its edit.
		oDCCreditDSLE = new XDescControl(this, 120, new Point(302, 12), new Dimension(200, 22));
		oDCCreditDSLE.HyperLabel = new HyperLabel(new __Symbol("CreditDSLE"), "Credit D");
		// HelpText is a field of this class, set like every other control. Its symbol is HelpText.
		HelpText = new XHelpText(this, 121, new Point(302, 40), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		oDCFxInfo = new XFixedText(this, 122, new Point(302, 66), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		// Group boxes here are 240 by 20. They take the same 26-pixel slots as the labels: 92,
		// 118, and later 352.
		oDCPoliticalGB = new XGroupBox(this, 123, new Point(302, 92), new Dimension(240, 20), "Political");
		oDCPoliticalGB.HyperLabel = new HyperLabel(new __Symbol("PoliticalGB"), "Political");
		oDCAccountGB = new XGroupBox(this, 124, new Point(302, 118), new Dimension(240, 20), "Account");
		oDCAccountGB.HyperLabel = new HyperLabel(new __Symbol("AccountGB"), "Account");
		CategoryLabel = new XFixedText(this, 125, new Point(302, 144), new Dimension(200, 20), "Category");
		CategoryLabel.HyperLabel = new HyperLabel(new __Symbol("CategoryLabel"), "Category");
		oDCFixedText4 = new XFixedText(this, 126, new Point(302, 170), new Dimension(200, 20), "Fixed Text 4");
		oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text 4");
		oDCFxDR = new XFixedText(this, 127, new Point(302, 196), new Dimension(200, 20), "DR");
		oDCFxDR.HyperLabel = new HyperLabel(new __Symbol("FxDR"), "DR");
		oDCFxCR = new XFixedText(this, 128, new Point(302, 222), new Dimension(200, 20), "CR");
		oDCFxCR.HyperLabel = new HyperLabel(new __Symbol("FxCR"), "CR");
		oDCCommentFx = new XFixedText(this, 129, new Point(302, 248), new Dimension(200, 20), "Comment");
		oDCCommentFx.HyperLabel = new HyperLabel(new __Symbol("CommentFx"), "Comment");
		oDCEventFx = new XFixedText(this, 130, new Point(302, 274), new Dimension(200, 20), "Event");
		oDCEventFx.HyperLabel = new HyperLabel(new __Symbol("EventFx"), "Event");
		oDCCheckFx = new XFixedText(this, 131, new Point(302, 300), new Dimension(200, 20), "Check");
		oDCCheckFx.HyperLabel = new HyperLabel(new __Symbol("CheckFx"), "Check");
		oDCApplyFx = new XFixedText(this, 132, new Point(302, 326), new Dimension(200, 20), "Apply");
		oDCApplyFx.HyperLabel = new HyperLabel(new __Symbol("ApplyFx"), "Apply");
		oDCTotalsGB = new XGroupBox(this, 133, new Point(302, 352), new Dimension(240, 20), "Totals");
		oDCTotalsGB.HyperLabel = new HyperLabel(new __Symbol("TotalsGB"), "Totals");
		// FxTotal (134) and YtdTotalText (135) fall just under the Totals group box.
		oDCFxTotal = new XFixedText(this, 134, new Point(302, 378), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		YtdTotalText = new XFixedText(this, 135, new Point(302, 404), new Dimension(200, 20), "Ytd Total Text");
		YtdTotalText.HyperLabel = new HyperLabel(new __Symbol("YtdTotalText"), "Ytd Total Text");
		// Two labels carry the caption Current. They are told apart only by their symbols,
		// FxCurrent and CurrentFx, and their ids, 136 and 137.
		oDCFxCurrent = new XFixedText(this, 136, new Point(302, 430), new Dimension(200, 20), "Current");
		oDCFxCurrent.HyperLabel = new HyperLabel(new __Symbol("FxCurrent"), "Current");
		oDCCurrentFx = new XFixedText(this, 137, new Point(302, 456), new Dimension(200, 20), "Current");
		oDCCurrentFx.HyperLabel = new HyperLabel(new __Symbol("CurrentFx"), "Current");
		oDCYTDFx = new XFixedText(this, 138, new Point(302, 482), new Dimension(200, 20), "Ytd");
		oDCYTDFx.HyperLabel = new HyperLabel(new __Symbol("YTDFx"), "Ytd");
		oDCSystemFx = new XFixedText(this, 139, new Point(302, 508), new Dimension(200, 20), "System");
		oDCSystemFx.HyperLabel = new HyperLabel(new __Symbol("SystemFx"), "System");
		// The check box keeps the 26-pixel label step: 508 + 26 = 534, the last slot in the second
		// column.
		AllCommitteeCheckBox = new XCheckBox(this, 140, new Point(302, 534), new Dimension(200, 20), "All Committee Check");
		AllCommitteeCheckBox.HyperLabel = new HyperLabel(new __Symbol("AllCommitteeCheckBox"), "All Committee Check");
		// The third column starts at x=592 with the 460 by 220 grid. The grid ends at y=232, and
		// the batch description comes 6 pixels lower at 238.
		oDCbGrid = new solreTor.bBrowser.bBrowser(this, 141, new Point(592, 12), new Dimension(460, 220));
		oDCbGrid.HyperLabel = new HyperLabel(new __Symbol("bGrid"), "b Grid");
		// The batch description and its label sit here in the third column. The batch code edit
		// stays in the first column at y=320.
		oDCBatchDSLE = new XDescControl(this, 142, new Point(592, 238), new Dimension(200, 22));
		oDCBatchDSLE.HyperLabel = new HyperLabel(new __Symbol("BatchDSLE"), "Batch D");
		oDCBatchFx = new XFixedText(this, 143, new Point(592, 266), new Dimension(200, 20), "Batch");
		oDCBatchFx.HyperLabel = new HyperLabel(new __Symbol("BatchFx"), "Batch");
		// Buttons start at x=1062, 10 pixels right of the grid's edge at 1052, and are spaced 32
		// apart. Linedone, Abandon and Save use the bold class and the rest use the plain one.
		oCCPBLINEDONE = new XPushButtonBold(this, 144, new Point(1062, 12), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		oCCPBAbandon = new XPushButtonBold(this, 145, new Point(1062, 44), new Dimension(110, 26), "Abandon");
		oCCPBAbandon.HyperLabel = new HyperLabel(new __Symbol("PBAbandon"), "Abandon");
		oCCPBLineDELETE = new XPushButton(this, 146, new Point(1062, 76), new Dimension(110, 26), "Line Delete");
		oCCPBLineDELETE.HyperLabel = new HyperLabel(new __Symbol("PBLineDELETE"), "Line Delete");
		oCCPBLineCLEAR = new XPushButton(this, 147, new Point(1062, 108), new Dimension(110, 26), "Line Clear");
		oCCPBLineCLEAR.HyperLabel = new HyperLabel(new __Symbol("PBLineCLEAR"), "Line Clear");
		oCCPBMemo = new XPushButton(this, 148, new Point(1062, 140), new Dimension(110, 26), "Memo");
		oCCPBMemo.HyperLabel = new HyperLabel(new __Symbol("PBMemo"), "Memo");
		oCCPBLineLOG = new XPushButton(this, 149, new Point(1062, 172), new Dimension(110, 26), "Line Log");
		oCCPBLineLOG.HyperLabel = new HyperLabel(new __Symbol("PBLineLOG"), "Line Log");
		oCCPBSAVE = new XPushButtonBold(this, 150, new Point(1062, 204), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBDesc = new XPushButton(this, 151, new Point(1062, 236), new Dimension(110, 26), "Desc");
		oCCPBDesc.HyperLabel = new HyperLabel(new __Symbol("PBDesc"), "Desc");
		Caption = "Edit Exp";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(EditExp))
		{
			// PostInit gets the same args array that the base constructor received.
			PostInit(args);
		}
	}
}
