// Constructor of CMemoEditWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CMemoEditWin
{
	/// <summary>
	/// The arguments go unchanged to the base constructor and, only when the object is exactly a
	/// CMemoEditWin, to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CMemoEditWin(params __Usual[] args) : base(args)
	{
		// Every ID here comes from a named constant in Startup.WindowControlIds rather than a
		// literal, so the ID values and their distinctness are fixed there. A new control needs a
		// new constant there as well.
		oDCFxHelp = new XHelpText(this, Startup.WindowControlIds.CMEMOEDITWIN_FXHELP, new Point(12, 12), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// Below the help text at y 12, the edit controls step 28 pixels: ClientSLE at 38, DateSLE
		// at 66, AmountSLE at 94 and CommentSLE at 122.
		oDCClientSLE = new XClientNameSLE(this, Startup.WindowControlIds.CMEMOEDITWIN_CLIENTSLE, new Point(12, 38), new Dimension(200, 22));
		oDCClientSLE.HyperLabel = new HyperLabel(new __Symbol("ClientSLE"), "Client");
		oDCDateSLE = new XDateSLE(this, Startup.WindowControlIds.CMEMOEDITWIN_DATESLE, new Point(12, 66), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCAmountSLE = new XNumberSLE(this, Startup.WindowControlIds.CMEMOEDITWIN_AMOUNTSLE, new Point(12, 94), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCCommentSLE = new XTextSLE(this, Startup.WindowControlIds.CMEMOEDITWIN_COMMENTSLE, new Point(12, 122), new Dimension(200, 22));
		oDCCommentSLE.HyperLabel = new HyperLabel(new __Symbol("CommentSLE"), "Comment");
		oDCFxGrid = new XFixedText(this, Startup.WindowControlIds.CMEMOEDITWIN_FXGRID, new Point(12, 150), new Dimension(200, 20), "Grid");
		oDCFxGrid.HyperLabel = new HyperLabel(new __Symbol("FxGrid"), "Grid");
		// TotalFx and FxTotal are two distinct labels that both start with the caption Total.
		// Changing one leaves the other unchanged.
		oDCTotalFx = new XFixedText(this, Startup.WindowControlIds.CMEMOEDITWIN_TOTALFX, new Point(12, 176), new Dimension(200, 20), "Total");
		oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
		oDCFxTotal = new XFixedText(this, Startup.WindowControlIds.CMEMOEDITWIN_FXTOTAL, new Point(12, 202), new Dimension(200, 20), "Total");
		oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "Total");
		// The grid browser is 460 wide starting at x 12, so its right edge at 472 leaves a
		// 10-pixel gap to the button column at 482.
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, Startup.WindowControlIds.CMEMOEDITWIN_BGRIDBROWSER, new Point(12, 228), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		// The four line buttons use XPushButton and step 32 pixels down from y 12. Save and Close
		// below use XPushButtonBold and continue the same step, down to y 172.
		oCCPBLineDone = new XPushButton(this, Startup.WindowControlIds.CMEMOEDITWIN_PBLINEDONE, new Point(482, 12), new Dimension(110, 26), "Line Done");
		oCCPBLineDone.HyperLabel = new HyperLabel(new __Symbol("PBLineDone"), "Line Done");
		oCCPBLineDelete = new XPushButton(this, Startup.WindowControlIds.CMEMOEDITWIN_PBLINEDELETE, new Point(482, 44), new Dimension(110, 26), "Line Delete");
		oCCPBLineDelete.HyperLabel = new HyperLabel(new __Symbol("PBLineDelete"), "Line Delete");
		oCCPBLineClear = new XPushButton(this, Startup.WindowControlIds.CMEMOEDITWIN_PBLINECLEAR, new Point(482, 76), new Dimension(110, 26), "Line Clear");
		oCCPBLineClear.HyperLabel = new HyperLabel(new __Symbol("PBLineClear"), "Line Clear");
		oCCPBLineLog = new XPushButton(this, Startup.WindowControlIds.CMEMOEDITWIN_PBLINELOG, new Point(482, 108), new Dimension(110, 26), "Line Log");
		oCCPBLineLog.HyperLabel = new HyperLabel(new __Symbol("PBLineLog"), "Line Log");
		oCCPBSave = new XPushButtonBold(this, Startup.WindowControlIds.CMEMOEDITWIN_PBSAVE, new Point(482, 140), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBClose = new XPushButtonBold(this, Startup.WindowControlIds.CMEMOEDITWIN_PBCLOSE, new Point(482, 172), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		Caption = "C Memo Edit Win";
		// Layout runs only after every control is created, and before PostInit.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CMemoEditWin))
		{
			PostInit(args);
		}
	}
}
