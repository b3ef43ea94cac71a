// Constructor of FECRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECRepWindow
{
    /// <summary>
    /// The attribute names the untyped args slots Clipper-style; args is forwarded as is to the
    /// base constructor and to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECRepWindow(params __Usual[] args) : base(args)
    {
        // Ids are literals 500 through 513 in creation order; the five tab pages are built with 0
        // and take none of them.
        oDCPrintBar = new XProgressBar(this, 500, new Point(10, 10), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // The help text is held in FxHelpText but carries the symbol FxHelp, so here the field
        // name and the symbol differ.
        FxHelpText = new XHelpText(this, 501, new Point(10, 36), new Dimension(220, 20), "");
        FxHelpText.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        ReceiptsFxLabel = new XFixedText(this, 502, new Point(10, 62), new Dimension(220, 20), "Receipts Fx");
        ReceiptsFxLabel.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFxLabel"), "Receipts Fx");
        // FxReceiptsLabel and FxDisbursementsLabel start with empty captions, each placed just
        // under its captioned Fx label.
        FxReceiptsLabel = new XFixedText(this, 503, new Point(10, 88), new Dimension(220, 20), "");
        FxReceiptsLabel.HyperLabel = new HyperLabel(new __Symbol("FxReceiptsLabel"), "");
        DisbursementsFxLabel = new XFixedText(this, 504, new Point(10, 114), new Dimension(220, 20), "Disbursements Fx");
        DisbursementsFxLabel.HyperLabel = new HyperLabel(new __Symbol("DisbursementsFxLabel"), "Disbursements Fx");
        FxDisbursementsLabel = new XFixedText(this, 505, new Point(10, 140), new Dimension(220, 20), "");
        FxDisbursementsLabel.HyperLabel = new HyperLabel(new __Symbol("FxDisbursementsLabel"), "");
        // The tab control starts at y 176 and is 420 high, so it ends at 596. The first button row
        // at y 606 sits 10 pixels below it.
        oDCTabControl = new XTabControl(this, 506, new Point(10, 176), new Dimension(680, 420));
        oDCTabControl.HyperLabel = new HyperLabel(new __Symbol("TabControl"), "Tab Control");
        // Five pages, FECTab1 to FECTab5, are each created with this window as owner and appended
        // in numeric order under matching upper-case symbols.
        oTPFECTAB1 = new FECTab1(this, 0);
        oDCTabControl.AppendTab(new __Symbol("FECTAB1"), "FECTab1", oTPFECTAB1, 0);
        oTPFECTAB2 = new FECTab2(this, 0);
        oDCTabControl.AppendTab(new __Symbol("FECTAB2"), "FECTab2", oTPFECTAB2, 0);
        oTPFECTAB3 = new FECTab3(this, 0);
        oDCTabControl.AppendTab(new __Symbol("FECTAB3"), "FECTab3", oTPFECTAB3, 0);
        oTPFECTAB4 = new FECTab4(this, 0);
        oDCTabControl.AppendTab(new __Symbol("FECTAB4"), "FECTab4", oTPFECTAB4, 0);
        oTPFECTAB5 = new FECTab5(this, 0);
        oDCTabControl.AppendTab(new __Symbol("FECTAB5"), "FECTab5", oTPFECTAB5, 0);
        oCCPBDisplay = new XPushButton(this, 507, new Point(10, 606), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBSave = new XPushButton(this, 508, new Point(120, 606), new Dimension(100, 26), "Save");
        oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
        oCCPBCancelAbort = new XPushButton(this, 509, new Point(230, 606), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        oCCPBValidate = new XPushButton(this, 510, new Point(340, 606), new Dimension(100, 26), "Validate");
        oCCPBValidate.HyperLabel = new HyperLabel(new __Symbol("PBValidate"), "Validate");
        // Print Val Msg is the only button here built as XPushButton10.
        oCCPBPrintValMsg = new XPushButton10(this, 511, new Point(450, 606), new Dimension(100, 26), "Print Val Msg");
        oCCPBPrintValMsg.HyperLabel = new HyperLabel(new __Symbol("PBPrintValMsg"), "Print Val Msg");
        oCCPBFECPrint = new XPushButton(this, 512, new Point(560, 606), new Dimension(100, 26), "FECPrint");
        oCCPBFECPrint.HyperLabel = new HyperLabel(new __Symbol("PBFECPrint"), "FECPrint");
        // Upload is the seventh button, so it wraps to x 10 at y 638 (606 + 32). Its bottom edge
        // at 664 is inside the 760-high window.
        oCCPBUpload = new XPushButton(this, 513, new Point(10, 638), new Dimension(100, 26), "Upload");
        oCCPBUpload.HyperLabel = new HyperLabel(new __Symbol("PBUpload"), "Upload");
        Caption = "FEC Report";
        Size = new Dimension(720, 760);
        __PlainLayout();
        // PostInit runs after all tab pages are appended and the layout is applied.
        PostInit(args);
    }
}
