// Constructor of CalF460Win: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class CalF460Win
{
    /// <summary>
    /// Builds the California Form 460 window. The control ids come from CalDialogControlIds, a
    /// column of summary captions and values runs down from y=10 at x=10, and a tab control holds
    /// seven pages. The four push buttons sit under the tab control.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public CalF460Win(params __Usual[] args) : base(args)
    {
        oDCPrintBar = new XProgressBar(this, AlvaFen.CalDialogControlIds.CALF460WIN_PRINTBAR, new Point(10, 10), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XHelpText(this, AlvaFen.CalDialogControlIds.CALF460WIN_FXHELP, new Point(10, 36), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // Each caption is followed by a blank value text 26 pixels lower. Receipts, Increase,
        // Payments and End Bal each get such a pair, from y=62 to y=244.
        oDCReceiptsFx = new XFixedText(this, AlvaFen.CalDialogControlIds.CALF460WIN_RECEIPTSFX, new Point(10, 62), new Dimension(220, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        oDCFxReceipts = new XFixedText(this, AlvaFen.CalDialogControlIds.CALF460WIN_FXRECEIPTS, new Point(10, 88), new Dimension(220, 20), "");
        oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "");
        oDCIncreaseFx = new XFixedText(this, AlvaFen.CalDialogControlIds.CALF460WIN_INCREASEFX, new Point(10, 114), new Dimension(220, 20), "Increase");
        oDCIncreaseFx.HyperLabel = new HyperLabel(new __Symbol("IncreaseFx"), "Increase");
        oDCFxIncrease = new XFixedText(this, AlvaFen.CalDialogControlIds.CALF460WIN_FXINCREASE, new Point(10, 140), new Dimension(220, 20), "");
        oDCFxIncrease.HyperLabel = new HyperLabel(new __Symbol("FxIncrease"), "");
        oDCPaymentsFx = new XFixedText(this, AlvaFen.CalDialogControlIds.CALF460WIN_PAYMENTSFX, new Point(10, 166), new Dimension(220, 20), "Payments");
        oDCPaymentsFx.HyperLabel = new HyperLabel(new __Symbol("PaymentsFx"), "Payments");
        oDCFxPayments = new XFixedText(this, AlvaFen.CalDialogControlIds.CALF460WIN_FXPAYMENTS, new Point(10, 192), new Dimension(220, 20), "");
        oDCFxPayments.HyperLabel = new HyperLabel(new __Symbol("FxPayments"), "");
        oDCEndBalFx = new XFixedText(this, AlvaFen.CalDialogControlIds.CALF460WIN_ENDBALFX, new Point(10, 218), new Dimension(220, 20), "End Bal");
        oDCEndBalFx.HyperLabel = new HyperLabel(new __Symbol("EndBalFx"), "End Bal");
        oDCFxEndBal = new XFixedText(this, AlvaFen.CalDialogControlIds.CALF460WIN_FXENDBAL, new Point(10, 244), new Dimension(220, 20), "");
        oDCFxEndBal.HyperLabel = new HyperLabel(new __Symbol("FxEndBal"), "");
        // The tab control starts at y=280 and is 420 pixels tall, so it ends at 700. The buttons
        // below it sit at y=710.
        oDCTabControl1 = new XTabControl(this, AlvaFen.CalDialogControlIds.CALF460WIN_TABCONTROL1, new Point(10, 280), new Dimension(680, 420));
        oDCTabControl1.HyperLabel = new HyperLabel(new __Symbol("TabControl1"), "Tab Control1");
        // Each page is built with this window as owner and 0 as its other argument. Pages must
        // exist before AppendTab adds them, and their order of appending is the order of the tabs,
        // TABCAL1 through TABCAL7.
        oTPTABCAL1 = new TabCal1(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABCAL1"), "Tab Cal1", oTPTABCAL1, 0);
        oTPTABCAL2 = new TabCal2(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABCAL2"), "Tab Cal2", oTPTABCAL2, 0);
        oTPTABCAL3 = new TabCal3(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABCAL3"), "Tab Cal3", oTPTABCAL3, 0);
        oTPTABCAL4 = new TabCal4(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABCAL4"), "Tab Cal4", oTPTABCAL4, 0);
        oTPTABCAL5 = new TabCal5(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABCAL5"), "Tab Cal5", oTPTABCAL5, 0);
        oTPTABCAL6 = new TabCal6(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABCAL6"), "Tab Cal6", oTPTABCAL6, 0);
        oTPTABCAL7 = new TabCal7(this, 0);
        oDCTabControl1.AppendTab(new __Symbol("TABCAL7"), "Tab Cal7", oTPTABCAL7, 0);
        oCCPBCancelAbort = new XPushButton(this, AlvaFen.CalDialogControlIds.CALF460WIN_PBCANCELABORT, new Point(10, 710), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        oCCPBPrint = new XPushButton(this, AlvaFen.CalDialogControlIds.CALF460WIN_PBPRINT, new Point(120, 710), new Dimension(100, 26), "Print");
        oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
        oCCPBDisplay = new XPushButton(this, AlvaFen.CalDialogControlIds.CALF460WIN_PBDISPLAY, new Point(230, 710), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBSave = new XPushButton(this, AlvaFen.CalDialogControlIds.CALF460WIN_PBSAVE, new Point(340, 710), new Dimension(100, 26), "Save");
        oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
        Caption = "California Form 460";
        // The buttons end at 710+26 = 736, and the window height is 832.
        Size = new Dimension(720, 832);
        // The layout runs after the tab pages are appended, and PostInit runs last on the finished
        // window.
        __PlainLayout();
        PostInit(args);
    }
}
