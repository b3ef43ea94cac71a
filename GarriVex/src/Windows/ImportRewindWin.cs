// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ImportRewindWin
{
	/// <summary>
	/// Only the first and third argument slots are read, and each falls back to NIL when the array
	/// is null or too short.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ImportRewindWin(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// The browser fills the left area, 520 by 236 from (10,10), and every text control sits to
		// its right, so the first text column starts at 10 + 520 + 20 = 550.
		oDCbImportHist = new solreTor.bBrowser.bBrowser(this, 100, new Point(10, 10), new Dimension(520, 236));
		// The three bold buttons stand at x=1100, the last text column's right edge, 820 + 250,
		// plus a 30-pixel gap, and they step down 30 pixels.
		oCCPBClear = new XPushButtonBold(this, 101, new Point(1100, 10), new Dimension(110, 24), "Clear");
		oCCPBClear.HyperLabel = new HyperLabel(new __Symbol("PBClear"), "Clear");
		oCCPBStart = new XPushButtonBold(this, 102, new Point(1100, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButtonBold(this, 103, new Point(1100, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// Labels use the bold fixed-text type and value fields use the plain one; value fields
		// start empty and land below their labels only because of creation order.
		oDCStartFx = new XFixedTextBold(this, 104, new Point(550, 10), new Dimension(250, 20), "Start:");
		oDCFxStart = new XFixedText(this, 105, new Point(550, 34), new Dimension(250, 20), "");
		oDCFinishFx = new XFixedTextBold(this, 106, new Point(550, 58), new Dimension(250, 20), "Finish:");
		oDCFxFinish = new XFixedText(this, 107, new Point(550, 82), new Dimension(250, 20), "");
		oDCUserFx = new XFixedTextBold(this, 108, new Point(550, 106), new Dimension(250, 20), "User:");
		oDCFxUser = new XFixedText(this, 109, new Point(550, 130), new Dimension(250, 20), "");
		oDCFileFx = new XFixedTextBold(this, 110, new Point(550, 154), new Dimension(250, 20), "File:");
		oDCFxFile = new XFixedText(this, 111, new Point(550, 178), new Dimension(250, 20), "");
		oDCTypeFx = new XFixedTextBold(this, 112, new Point(550, 202), new Dimension(250, 20), "Type:");
		// The Type, Code and Desc labels are created in a run before their three value fields, so
		// all three labels sit above all three values, and moving any line here changes both its
		// row and its id.
		oDCCodeFx = new XFixedTextBold(this, 113, new Point(550, 226), new Dimension(250, 20), "Code:");
		oDCDescFx = new XFixedTextBold(this, 114, new Point(550, 250), new Dimension(250, 20), "Desc:");
		oDCFxType = new XFixedText(this, 115, new Point(550, 274), new Dimension(250, 20), "");
		oDCFxCode = new XFixedText(this, 116, new Point(550, 298), new Dimension(250, 20), "");
		oDCFxDesc = new XFixedText(this, 117, new Point(550, 322), new Dimension(250, 20), "");
		oDCCheckedFx = new XFixedTextBold(this, 118, new Point(550, 346), new Dimension(250, 20), "Checked:");
		oDCAddedFx = new XFixedTextBold(this, 119, new Point(550, 370), new Dimension(250, 20), "Added:");
		oDCUpdatedFx = new XFixedTextBold(this, 120, new Point(550, 394), new Dimension(250, 20), "Updated:");
		// The first text column holds 20 rows, and its last row is at y = 10 + 19 × 24 = 466.
		oDCFxChecked = new XFixedText(this, 121, new Point(550, 418), new Dimension(250, 20), "");
		oDCFxAdded = new XFixedText(this, 122, new Point(550, 442), new Dimension(250, 20), "");
		oDCFxUpdated = new XFixedText(this, 123, new Point(550, 466), new Dimension(250, 20), "");
		// A second column starts at x = 550 + 270 = 820 and begins again at y=10.
		oDCFxHelp = new XHelpText(this, 124, new Point(820, 10), new Dimension(250, 20), "");
		// Labels and count fields alternate here, and their creation order alone sets the order in
		// which they read from top to bottom.
		oDCRewindFx = new XFixedText(this, 125, new Point(820, 34), new Dimension(250, 20), "Rewind:");
		oDCFxSupportCount = new XFixedText(this, 126, new Point(820, 58), new Dimension(250, 20), "");
		oDCSupportFx = new XFixedText(this, 127, new Point(820, 82), new Dimension(250, 20), "Support:");
		oDCFxMasterCount = new XFixedText(this, 128, new Point(820, 106), new Dimension(250, 20), "");
		oDCMasterFx = new XFixedText(this, 129, new Point(820, 130), new Dimension(250, 20), "Master:");
		Caption = "Import Rewind Win";
		// Width 1230 is the button column's edge, 1100 + 110, plus 20; height 536 is the first
		// column's bottom, 466 + 20, plus 50.
		Size = new Dimension(1230, 536);
		__PlainLayout();
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}
