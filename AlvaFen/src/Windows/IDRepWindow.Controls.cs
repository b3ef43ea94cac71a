// Constructor of IDRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class IDRepWindow
{
    /// <summary>
    /// The attribute names the three Clipper-style arguments oWindow, oResourceID and iCtlID, so
    /// callers can pass them by position in that order. The constructor reads none of them itself.
    /// The whole args array goes first to the base constructor and, at the very end, to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public IDRepWindow(params __Usual[] args) : base(args)
    {
        // The base constructor has already run here, so this can be passed as the owner of every
        // control. The first column uses x = 10, and its rows start at y = 10 and step by 26, so
        // row n (counting from 0) sits at 10 + 26n. For example, PrintBar in row 4 lands at 10 +
        // 26·4 = 114. Edit fields are 220 by 22 and text controls 220 by 20, which leaves a 4 or 6
        // pixel gap before the next row.
        oDCDate1SLE = new XDateSLE(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_DATE1SLE, new Point(10, 10), new Dimension(220, 22));
        // Each HyperLabel pairs a symbol with a caption, and the symbol is the field name without
        // its oDC or oCC prefix. Every control below repeats this pattern, so a control added
        // later should follow it to keep symbol and field names matching.
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_DATE2SLE, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // CThresholdSLE and EThresholdSLE are number edits, unlike the two date edits above them.
        // They take rows 2 and 3, at y 62 and 88.
        oDCCThresholdSLE = new XNumberSLE(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_CTHRESHOLDSLE, new Point(10, 62), new Dimension(220, 22));
        oDCCThresholdSLE.HyperLabel = new HyperLabel(new __Symbol("CThresholdSLE"), "CThreshold");
        oDCEThresholdSLE = new XNumberSLE(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_ETHRESHOLDSLE, new Point(10, 88), new Dimension(220, 22));
        oDCEThresholdSLE.HyperLabel = new HyperLabel(new __Symbol("EThresholdSLE"), "EThreshold");
        // The progress bar is 18 high instead of 20, the only control in this window with that
        // height. The next row still starts 26 below it, at y 140.
        oDCPrintBar = new XProgressBar(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_PRINTBAR, new Point(10, 114), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // FxHelp is created with empty text and an empty caption, as are all the Fx… value fields
        // further down, such as FxUnCCount and FxCKTotal. The …Fx fields, by contrast, show their
        // captions as their text.
        oDCFxHelp = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXHELP, new Point(10, 140), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // GroupBox1, FixedText4 and FixedText5 are built from the VO classes directly rather than
        // from the X-prefixed ones. Each field must be declared with a type that accepts the
        // object created here.
        oDCGroupBox1 = new VO.GroupBox(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_GROUPBOX1, new Point(10, 166), new Dimension(220, 20), "Group Box1");
        oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box1");
        oDCFixedText4 = new VO.FixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FIXEDTEXT4, new Point(10, 192), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCFixedText5 = new VO.FixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FIXEDTEXT5, new Point(10, 218), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        oDCContFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_CONTFX, new Point(10, 244), new Dimension(220, 20), "Cont");
        oDCContFx.HyperLabel = new HyperLabel(new __Symbol("ContFx"), "Cont");
        oDCNumberFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_NUMBERFX, new Point(10, 270), new Dimension(220, 20), "Number");
        oDCNumberFx.HyperLabel = new HyperLabel(new __Symbol("NumberFx"), "Number");
        oDCTotalFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_TOTALFX, new Point(10, 296), new Dimension(220, 20), "Total");
        oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
        oDCUnitemizedFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_UNITEMIZEDFX, new Point(10, 322), new Dimension(220, 20), "Unitemized");
        oDCUnitemizedFx.HyperLabel = new HyperLabel(new __Symbol("UnitemizedFx"), "Unitemized");
        // The count and total fields come in pairs (FxUnCCount/FxUnCTotal,
        // FxItemCCount/FxItemCTotal), each placed in the rows just below its …Fx heading.
        oDCFxUnCCount = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXUNCCOUNT, new Point(10, 348), new Dimension(220, 20), "");
        oDCFxUnCCount.HyperLabel = new HyperLabel(new __Symbol("FxUnCCount"), "");
        oDCFxUnCTotal = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXUNCTOTAL, new Point(10, 374), new Dimension(220, 20), "");
        oDCFxUnCTotal.HyperLabel = new HyperLabel(new __Symbol("FxUnCTotal"), "");
        oDCItemizedFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_ITEMIZEDFX, new Point(10, 400), new Dimension(220, 20), "Itemized");
        oDCItemizedFx.HyperLabel = new HyperLabel(new __Symbol("ItemizedFx"), "Itemized");
        oDCFxItemCCount = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXITEMCCOUNT, new Point(10, 426), new Dimension(220, 20), "");
        oDCFxItemCCount.HyperLabel = new HyperLabel(new __Symbol("FxItemCCount"), "");
        oDCFxItemCTotal = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXITEMCTOTAL, new Point(10, 452), new Dimension(220, 20), "");
        oDCFxItemCTotal.HyperLabel = new HyperLabel(new __Symbol("FxItemCTotal"), "");
        // The first column ends with FxItemCTotal at y 452, whose bottom edge at 472 stays 16
        // above the button row at 488. The second column restarts at y 10 with x = 240, which is
        // 10 + 220 width + 10 gap.
        oDCIKReceiptsFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_IKRECEIPTSFX, new Point(240, 10), new Dimension(220, 20), "IKReceipts");
        oDCIKReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("IKReceiptsFx"), "IKReceipts");
        oDCFxCKCount = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXCKCOUNT, new Point(240, 36), new Dimension(220, 20), "");
        oDCFxCKCount.HyperLabel = new HyperLabel(new __Symbol("FxCKCount"), "");
        oDCFxCKTotal = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXCKTOTAL, new Point(240, 62), new Dimension(220, 20), "");
        oDCFxCKTotal.HyperLabel = new HyperLabel(new __Symbol("FxCKTotal"), "");
        oDCExpdFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_EXPDFX, new Point(240, 88), new Dimension(220, 20), "Expd");
        oDCExpdFx.HyperLabel = new HyperLabel(new __Symbol("ExpdFx"), "Expd");
        oDCUnExpFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_UNEXPFX, new Point(240, 114), new Dimension(220, 20), "Un Exp");
        oDCUnExpFx.HyperLabel = new HyperLabel(new __Symbol("UnExpFx"), "Un Exp");
        oDCFxUnDCount = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXUNDCOUNT, new Point(240, 140), new Dimension(220, 20), "");
        oDCFxUnDCount.HyperLabel = new HyperLabel(new __Symbol("FxUnDCount"), "");
        oDCFxUnDTotal = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXUNDTOTAL, new Point(240, 166), new Dimension(220, 20), "");
        oDCFxUnDTotal.HyperLabel = new HyperLabel(new __Symbol("FxUnDTotal"), "");
        oDCItemExpFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_ITEMEXPFX, new Point(240, 192), new Dimension(220, 20), "Item Exp");
        oDCItemExpFx.HyperLabel = new HyperLabel(new __Symbol("ItemExpFx"), "Item Exp");
        oDCFxItemDCount = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXITEMDCOUNT, new Point(240, 218), new Dimension(220, 20), "");
        oDCFxItemDCount.HyperLabel = new HyperLabel(new __Symbol("FxItemDCount"), "");
        oDCFxItemDTotal = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXITEMDTOTAL, new Point(240, 244), new Dimension(220, 20), "");
        oDCFxItemDTotal.HyperLabel = new HyperLabel(new __Symbol("FxItemDTotal"), "");
        oDCIKExpFx = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_IKEXPFX, new Point(240, 270), new Dimension(220, 20), "IKExp");
        oDCIKExpFx.HyperLabel = new HyperLabel(new __Symbol("IKExpFx"), "IKExp");
        oDCFxDKCount = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXDKCOUNT, new Point(240, 296), new Dimension(220, 20), "");
        oDCFxDKCount.HyperLabel = new HyperLabel(new __Symbol("FxDKCount"), "");
        oDCFxDKTotal = new XFixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_FXDKTOTAL, new Point(240, 322), new Dimension(220, 20), "");
        oDCFxDKTotal.HyperLabel = new HyperLabel(new __Symbol("FxDKTotal"), "");
        // CThresholdFx and EThresholdFx are plain VO.FixedText, and they sit in the second column
        // at y 348 and 374, away from the CThresholdSLE and EThresholdSLE edits in the first
        // column.
        oDCCThresholdFx = new VO.FixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_CTHRESHOLDFX, new Point(240, 348), new Dimension(220, 20), "CThreshold");
        oDCCThresholdFx.HyperLabel = new HyperLabel(new __Symbol("CThresholdFx"), "CThreshold");
        oDCEThresholdFx = new VO.FixedText(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_ETHRESHOLDFX, new Point(240, 374), new Dimension(220, 20), "EThreshold");
        oDCEThresholdFx.HyperLabel = new HyperLabel(new __Symbol("EThresholdFx"), "EThreshold");
        oDCThresholdGB = new VO.GroupBox(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_THRESHOLDGB, new Point(240, 400), new Dimension(220, 20), "Threshold");
        oDCThresholdGB.HyperLabel = new HyperLabel(new __Symbol("ThresholdGB"), "Threshold");
        // The push buttons share one row at y 488 below both columns. Each is 100 by 26, and x
        // steps by 110 (100 width + 10 gap): Display at 10, Cancel Abort at 120.
        oCCPBDisplay = new XPushButton(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_PBDISPLAY, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, AlvaFen.IdRepWindowIds.IDREPWINDOW_PBCANCELABORT, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // The width of 500 covers the second column's right edge at 240 + 220 = 460. The height of
        // 610 covers the buttons' bottom edge at 488 + 26 = 514.
        Caption = "Idaho Report";
        Size = new Dimension(500, 610);
        // __PlainLayout is called only after every control exists and Size is set. PostInit runs
        // last, so code it reaches can rely on every field above being assigned.
        __PlainLayout();
        PostInit(args);
    }
}
