// Controls of ClientAccountMain: built by its constructor (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ClientAccountMain
{
	/// <summary>
	/// This method is private, so only code in this class calls it. Unlike the constructors beside
	/// it, it sets no Caption and does not call PostInit; it only creates controls and then calls
	/// the layout.
	/// </summary>
	private void CreateControls()
	{
		// The left column is at x 12, with 22-high entries 28 apart and 20-high texts 26 apart:
		// 12, 40, 68, 94, 120, 146, then the browser at 172.
		oDCAccSLE = new XMainSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
		oDCLookupSLE = new XLookupCtrl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		oDCCodedCBX = new XCheckBox(this, 102, new Point(12, 68), new Dimension(200, 20), "Coded");
		oDCCodedCBX.HyperLabel = new HyperLabel(new __Symbol("CodedCBX"), "Coded");
		oDCFxCWarn = new XFixedText(this, 103, new Point(12, 94), new Dimension(200, 20), "C Warn");
		oDCFxCWarn.HyperLabel = new HyperLabel(new __Symbol("FxCWarn"), "C Warn");
		oDCFxHelp = new XHelpText(this, 104, new Point(12, 120), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCNameFx = new XFixedTextBold(this, 105, new Point(12, 146), new Dimension(200, 20), "Name");
		oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
		// The browser covers (12,172) to (472,392).
		oDCbLast10 = new solreTor.bBrowser.bBrowser(this, 106, new Point(12, 172), new Dimension(460, 220));
		oDCbLast10.HyperLabel = new HyperLabel(new __Symbol("bLast10"), "b Last 10");
		// The file text at 398 is placed 6 pixels below the browser's bottom edge, 172 + 220. It
		// is created before oDCSizerFx although it lies lower on the window.
		oDCFileFx = new XFixedTextBold(this, 107, new Point(12, 398), new Dimension(200, 20), "File");
		oDCFileFx.HyperLabel = new HyperLabel(new __Symbol("FileFx"), "File");
		// oDCSizerFx has the exact point and size of oDCbLast10, so the two overlap fully. It is
		// created after the browser.
		oDCSizerFx = new VO.FixedText(this, 108, new Point(12, 172), new Dimension(460, 220), "Sizer");
		oDCSizerFx.HyperLabel = new HyperLabel(new __Symbol("SizerFx"), "Sizer");
		// Twenty buttons stand in one column at x 482, 32 apart. The button at position n
		// (counting from 0) sits at 12 + 32n, so Link, the twentieth, is at 12 + 19 × 32 = 620.
		oCCPBScroll = new XPushButton(this, 109, new Point(482, 12), new Dimension(110, 26), "Scroll");
		oCCPBScroll.HyperLabel = new HyperLabel(new __Symbol("PBScroll"), "Scroll");
		oCCPBLast10 = new XPushButton(this, 110, new Point(482, 44), new Dimension(110, 26), "Last 10");
		oCCPBLast10.HyperLabel = new HyperLabel(new __Symbol("PBLast10"), "Last 10");
		oCCPBAdvanced = new XPushButton(this, 111, new Point(482, 76), new Dimension(110, 26), "Advanced");
		oCCPBAdvanced.HyperLabel = new HyperLabel(new __Symbol("PBAdvanced"), "Advanced");
		// From Client New on, every button uses XPushButtonBold; Scroll, Last 10 and Advanced use
		// XPushButton.
		oCCPBClientNew = new XPushButtonBold(this, 112, new Point(482, 108), new Dimension(110, 26), "Client New");
		oCCPBClientNew.HyperLabel = new HyperLabel(new __Symbol("PBClientNew"), "Client New");
		oCCPBEdit = new XPushButtonBold(this, 113, new Point(482, 140), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBDonor = new XPushButtonBold(this, 114, new Point(482, 172), new Dimension(110, 26), "Donor");
		oCCPBDonor.HyperLabel = new HyperLabel(new __Symbol("PBDonor"), "Donor");
		oCCPBList = new XPushButtonBold(this, 115, new Point(482, 204), new Dimension(110, 26), "List");
		oCCPBList.HyperLabel = new HyperLabel(new __Symbol("PBList"), "List");
		oCCPBContact = new XPushButtonBold(this, 116, new Point(482, 236), new Dimension(110, 26), "Contact");
		oCCPBContact.HyperLabel = new HyperLabel(new __Symbol("PBContact"), "Contact");
		oCCPBWorker = new XPushButtonBold(this, 117, new Point(482, 268), new Dimension(110, 26), "Worker");
		oCCPBWorker.HyperLabel = new HyperLabel(new __Symbol("PBWorker"), "Worker");
		oCCPBExpense = new XPushButtonBold(this, 118, new Point(482, 300), new Dimension(110, 26), "Expense");
		oCCPBExpense.HyperLabel = new HyperLabel(new __Symbol("PBExpense"), "Expense");
		oCCPBItem = new XPushButtonBold(this, 119, new Point(482, 332), new Dimension(110, 26), "Item");
		oCCPBItem.HyperLabel = new HyperLabel(new __Symbol("PBItem"), "Item");
		// This is the longest caption, but the button keeps the same 110 by 26 size as the rest.
		oCCPBShowChildWindows = new XPushButtonBold(this, 120, new Point(482, 364), new Dimension(110, 26), "Show Child Windows");
		oCCPBShowChildWindows.HyperLabel = new HyperLabel(new __Symbol("PBShowChildWindows"), "Show Child Windows");
		oCCPBNotepad = new XPushButtonBold(this, 121, new Point(482, 396), new Dimension(110, 26), "Notepad");
		oCCPBNotepad.HyperLabel = new HyperLabel(new __Symbol("PBNotepad"), "Notepad");
		oCCPBEmail = new XPushButtonBold(this, 122, new Point(482, 428), new Dimension(110, 26), "Email");
		oCCPBEmail.HyperLabel = new HyperLabel(new __Symbol("PBEmail"), "Email");
		oCCPBMerge = new XPushButtonBold(this, 123, new Point(482, 460), new Dimension(110, 26), "Merge");
		oCCPBMerge.HyperLabel = new HyperLabel(new __Symbol("PBMerge"), "Merge");
		oCCPBDisplay = new XPushButtonBold(this, 124, new Point(482, 492), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBDateDisplay = new XPushButtonBold(this, 125, new Point(482, 524), new Dimension(110, 26), "Date Display");
		oCCPBDateDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDateDisplay"), "Date Display");
		oCCPBDelete = new XPushButtonBold(this, 126, new Point(482, 556), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBClose = new XPushButtonBold(this, 127, new Point(482, 588), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oCCPBLink = new XPushButtonBold(this, 128, new Point(482, 620), new Dimension(110, 26), "Link");
		oCCPBLink.HyperLabel = new HyperLabel(new __Symbol("PBLink"), "Link");
		// The layout call comes last, after every control exists.
		__PlainLayout();
	}
}
