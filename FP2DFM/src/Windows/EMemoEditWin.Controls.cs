// Constructor of EMemoEditWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class EMemoEditWin
{
	/// <summary>
	/// The attribute names oWindow, oResourceID and iCtlID as the positional values in args. The
	/// array goes to the base constructor unread.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public EMemoEditWin(params __Usual[] args) : base(args)
	{
		// The help text is created first, so it takes id 100 and the top slot. Later ids rise by
		// one up to 121 for Save.
		oDCFxHelp = new XHelpText(this, 100, new Point(12, 12), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The 22-high edits step 28 from y=38: 38, 66, 94, and so on to 234.
		oDCClientSLE = new XClientNameSLE(this, 101, new Point(12, 38), new Dimension(200, 22));
		oDCClientSLE.HyperLabel = new HyperLabel(new __Symbol("ClientSLE"), "Client");
		oDCItemCSLE = new XExpenseSLE(this, 102, new Point(12, 66), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 103, new Point(12, 94), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCDateSLE = new XDateSLE(this, 104, new Point(12, 122), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCAmountSLE = new XNumberSLE(this, 105, new Point(12, 150), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCACodeSLE = new XGLAcctSLE(this, 106, new Point(12, 178), new Dimension(200, 22));
		oDCACodeSLE.HyperLabel = new HyperLabel(new __Symbol("ACodeSLE"), "A Code");
		oDCADescSLE = new XDescControl(this, 107, new Point(12, 206), new Dimension(200, 22));
		oDCADescSLE.HyperLabel = new HyperLabel(new __Symbol("ADescSLE"), "A Desc");
		oDCCommentSLE = new XTextSLE(this, 108, new Point(12, 234), new Dimension(200, 22));
		oDCCommentSLE.HyperLabel = new HyperLabel(new __Symbol("CommentSLE"), "Comment");
		// Two labels carry the caption Total. Only their symbols, TotalFx and FxTotal, and their
		// ids, 109 and 110, tell them apart.
		oDCTotalFx = new XFixedText(this, 109, new Point(12, 262), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		oDCFxTotal = new XFixedText(this, 110, new Point(12, 288), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		// This edit is created after the two Total labels, so it takes id 111 and y=314, below
		// them rather than with the other edits.
		oDCDescSLE = new XTextSLE(this, 111, new Point(12, 314), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCAccountFx = new XFixedTextBold(this, 112, new Point(12, 342), new Dimension(200, 20), "Account");
		oDCAccountFx.HyperLabel = new HyperLabel(new __Symbol("AccountFx"), "Account");
		oDCCommentFx = new XFixedTextBold(this, 113, new Point(12, 368), new Dimension(200, 20), "Comment");
		oDCCommentFx.HyperLabel = new HyperLabel(new __Symbol("CommentFx"), "Comment");
		// The 460 by 220 grid starts at x=302 and ends at 762. The buttons begin 10 pixels later,
		// at x=772.
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, 114, new Point(302, 12), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		// Buttons are 110 by 26 and spaced 32 apart from y=12. Only Save, the last one, uses the
		// bold button class.
		oCCPBLINEDONE = new XPushButton(this, 115, new Point(772, 12), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		oCCPBDesc = new XPushButton(this, 116, new Point(772, 44), new Dimension(110, 26), "Desc");
		oCCPBDesc.HyperLabel = new HyperLabel(new __Symbol("PBDesc"), "Desc");
		oCCPBClose = new XPushButton(this, 117, new Point(772, 76), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oCCPBLineDELETE = new XPushButton(this, 118, new Point(772, 108), new Dimension(110, 26), "Line Delete");
		oCCPBLineDELETE.HyperLabel = new HyperLabel(new __Symbol("PBLineDELETE"), "Line Delete");
		oCCPBLineCLEAR = new XPushButton(this, 119, new Point(772, 140), new Dimension(110, 26), "Line Clear");
		oCCPBLineCLEAR.HyperLabel = new HyperLabel(new __Symbol("PBLineCLEAR"), "Line Clear");
		oCCPBLineLOG = new XPushButton(this, 120, new Point(772, 172), new Dimension(110, 26), "Line Log");
		oCCPBLineLOG.HyperLabel = new HyperLabel(new __Symbol("PBLineLOG"), "Line Log");
		oCCPBSAVE = new XPushButtonBold(this, 121, new Point(772, 204), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		Caption = "E Memo Edit Win";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(EMemoEditWin))
		{
			// PostInit gets the same args array that the base constructor received.
			PostInit(args);
		}
	}
}
