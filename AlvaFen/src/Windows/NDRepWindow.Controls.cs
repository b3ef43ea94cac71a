// Constructor of NDRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class NDRepWindow
{
    /// <summary>
    /// Builds the controls of NDRepWindow: two date fields, five account-code fields each with a
    /// description control, a progress bar, labels for counts and totals, and two push buttons. It
    /// then sets the caption and size, calls __PlainLayout, and passes the constructor arguments to
    /// PostInit. Ids are literal and run from 500 to 538 in creation order. Positions fill a first
    /// column at x=10, a second at x=240 and a third at x=470, 26 pixels per row, and the buttons
    /// sit on their own row at the bottom.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public NDRepWindow(params __Usual[] args) : base(args)
    {
        // Each control's id is the next literal number after the previous one, so inserting a
        // control means choosing an id unused in this list. Rows follow y = 10 + 26*k.
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // Each XGLAcctSLE is followed straight away by its XDescControl, one row and one id later.
        // For example, ACode1SLE gets 502 at y=62 and ACode1DSLE gets 503 at y=88, and the same
        // holds through ACode5 at 510 and 511.
        oDCACode1SLE = new XGLAcctSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCACode1SLE.HyperLabel = new HyperLabel(new __Symbol("ACode1SLE"), "ACode1");
        oDCACode1DSLE = new XDescControl(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCACode1DSLE.HyperLabel = new HyperLabel(new __Symbol("ACode1DSLE"), "ACode1 D");
        oDCACode2SLE = new XGLAcctSLE(this, 504, new Point(10, 114), new Dimension(220, 22));
        oDCACode2SLE.HyperLabel = new HyperLabel(new __Symbol("ACode2SLE"), "ACode2");
        oDCACode2DSLE = new XDescControl(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCACode2DSLE.HyperLabel = new HyperLabel(new __Symbol("ACode2DSLE"), "ACode2 D");
        oDCACode3SLE = new XGLAcctSLE(this, 506, new Point(10, 166), new Dimension(220, 22));
        oDCACode3SLE.HyperLabel = new HyperLabel(new __Symbol("ACode3SLE"), "ACode3");
        oDCACode3DSLE = new XDescControl(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCACode3DSLE.HyperLabel = new HyperLabel(new __Symbol("ACode3DSLE"), "ACode3 D");
        oDCACode4SLE = new XGLAcctSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCACode4SLE.HyperLabel = new HyperLabel(new __Symbol("ACode4SLE"), "ACode4");
        oDCACode4DSLE = new XDescControl(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCACode4DSLE.HyperLabel = new HyperLabel(new __Symbol("ACode4DSLE"), "ACode4 D");
        oDCACode5SLE = new XGLAcctSLE(this, 510, new Point(10, 270), new Dimension(220, 22));
        oDCACode5SLE.HyperLabel = new HyperLabel(new __Symbol("ACode5SLE"), "ACode5");
        oDCACode5DSLE = new XDescControl(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCACode5DSLE.HyperLabel = new HyperLabel(new __Symbol("ACode5DSLE"), "ACode5 D");
        // The progress bar is 18 tall but still takes a 26-pixel row, so FxHelp below it starts at
        // y=348.
        oDCPrintBar = new XProgressBar(this, 512, new Point(10, 322), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, 513, new Point(10, 348), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The group boxes and fixed texts here are written as VO.GroupBox and VO.FixedText, the
        // base types, next to the X-prefixed controls elsewhere.
        oDCDateGB = new VO.GroupBox(this, 514, new Point(10, 374), new Dimension(220, 20), "Date");
        oDCDateGB.HyperLabel = new HyperLabel(new __Symbol("DateGB"), "Date");
        oDCFixedText4 = new VO.FixedText(this, 515, new Point(10, 400), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCFixedText5 = new VO.FixedText(this, 516, new Point(10, 426), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        // OmitGB fills the last row of the first column: y = 10 + 26*17 = 452. ContFx then wraps
        // to the second column.
        oDCOmitGB = new VO.GroupBox(this, 517, new Point(10, 452), new Dimension(220, 20), "Omit");
        oDCOmitGB.HyperLabel = new HyperLabel(new __Symbol("OmitGB"), "Omit");
        // The second column starts at x=240, which is 10 + 220 + 10, and rows restart at y=10.
        oDCContFx = new XFixedText(this, 518, new Point(240, 10), new Dimension(220, 20), "Cont");
        oDCContFx.HyperLabel = new HyperLabel(new __Symbol("ContFx"), "Cont");
        oDCNumberFx = new XFixedText(this, 519, new Point(240, 36), new Dimension(220, 20), "Number");
        oDCNumberFx.HyperLabel = new HyperLabel(new __Symbol("NumberFx"), "Number");
        oDCTotalFx = new XFixedText(this, 520, new Point(240, 62), new Dimension(220, 20), "Total");
        oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
        oDCUnitemizedFx = new XFixedText(this, 521, new Point(240, 88), new Dimension(220, 20), "Unitemized");
        oDCUnitemizedFx.HyperLabel = new HyperLabel(new __Symbol("UnitemizedFx"), "Unitemized");
        oDCFxUnCCount = new XFixedText(this, 522, new Point(240, 114), new Dimension(220, 20), "");
        oDCFxUnCCount.HyperLabel = new HyperLabel(new __Symbol("FxUnCCount"), "");
        oDCFxUnCTotal = new XFixedText(this, 523, new Point(240, 140), new Dimension(220, 20), "");
        oDCFxUnCTotal.HyperLabel = new HyperLabel(new __Symbol("FxUnCTotal"), "");
        oDCItemize1Fx = new XFixedText(this, 524, new Point(240, 166), new Dimension(220, 20), "Itemize1");
        oDCItemize1Fx.HyperLabel = new HyperLabel(new __Symbol("Itemize1Fx"), "Itemize1");
        oDCFxItem1Count = new XFixedText(this, 525, new Point(240, 192), new Dimension(220, 20), "");
        oDCFxItem1Count.HyperLabel = new HyperLabel(new __Symbol("FxItem1Count"), "");
        oDCFxItem1Total = new XFixedText(this, 526, new Point(240, 218), new Dimension(220, 20), "");
        oDCFxItem1Total.HyperLabel = new HyperLabel(new __Symbol("FxItem1Total"), "");
        oDCExpdFx = new XFixedText(this, 527, new Point(240, 244), new Dimension(220, 20), "Expd");
        oDCExpdFx.HyperLabel = new HyperLabel(new __Symbol("ExpdFx"), "Expd");
        oDCUnExpFx = new XFixedText(this, 528, new Point(240, 270), new Dimension(220, 20), "Un Exp");
        oDCUnExpFx.HyperLabel = new HyperLabel(new __Symbol("UnExpFx"), "Un Exp");
        oDCFxUnDCount = new XFixedText(this, 529, new Point(240, 296), new Dimension(220, 20), "");
        oDCFxUnDCount.HyperLabel = new HyperLabel(new __Symbol("FxUnDCount"), "");
        oDCFxUnDTotal = new XFixedText(this, 530, new Point(240, 322), new Dimension(220, 20), "");
        oDCFxUnDTotal.HyperLabel = new HyperLabel(new __Symbol("FxUnDTotal"), "");
        oDCItemExpFx = new XFixedText(this, 531, new Point(240, 348), new Dimension(220, 20), "Item Exp");
        oDCItemExpFx.HyperLabel = new HyperLabel(new __Symbol("ItemExpFx"), "Item Exp");
        oDCFxItemDCount = new XFixedText(this, 532, new Point(240, 374), new Dimension(220, 20), "");
        oDCFxItemDCount.HyperLabel = new HyperLabel(new __Symbol("FxItemDCount"), "");
        oDCFxItemDTotal = new XFixedText(this, 533, new Point(240, 400), new Dimension(220, 20), "");
        oDCFxItemDTotal.HyperLabel = new HyperLabel(new __Symbol("FxItemDTotal"), "");
        // FxItem2Total is created before FxItem2Count. Total therefore gets id 534 at y=426, and
        // Count gets 535 at y=452, the reverse of the Count-then-Total order used for the other
        // pairs.
        oDCFxItem2Total = new XFixedText(this, 534, new Point(240, 426), new Dimension(220, 20), "");
        oDCFxItem2Total.HyperLabel = new HyperLabel(new __Symbol("FxItem2Total"), "");
        oDCFxItem2Count = new XFixedText(this, 535, new Point(240, 452), new Dimension(220, 20), "");
        oDCFxItem2Count.HyperLabel = new HyperLabel(new __Symbol("FxItem2Count"), "");
        // Itemize2Fx overflows the second column and opens a third at x=240+220+10=470, back at
        // y=10.
        oDCItemize2Fx = new XFixedText(this, 536, new Point(470, 10), new Dimension(220, 20), "Itemize2");
        oDCItemize2Fx.HyperLabel = new HyperLabel(new __Symbol("Itemize2Fx"), "Itemize2");
        // Only two buttons are built here. Display takes x=10 and CancelAbort takes x=120, 110
        // apart, on y=488 below the lowest column row, which ends at 472.
        oCCPBDisplay = new XPushButton(this, 537, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, 538, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // The wider size of 730 makes room for the third column, whose right edge is 470+220=690.
        // A height of 610 clears the button bottom at 514.
        Caption = "North Dakota Report";
        Size = new Dimension(730, 610);
        // PostInit runs after __PlainLayout, once every control field has been assigned.
        __PlainLayout();
        PostInit(args);
    }
}
