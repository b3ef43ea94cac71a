// Constructor of MSRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class MSRepWindow
{
    /// <summary>
    /// Builds every control of MSRepWindow in one pass, then gives the window its caption and size,
    /// runs __PlainLayout and hands the constructor arguments to PostInit. Each control is made
    /// with this window as owner, a numeric id, a position and a size, and then gets a HyperLabel
    /// that pairs a symbol with a caption. Controls fill a first column at x=10 and then a second
    /// at x=240, in rows 26 pixels apart, with the push buttons on a row of their own below both
    /// columns. Nothing here reads user data.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public MSRepWindow(params __Usual[] args) : base(args)
    {
        // Ids are literal numbers here, from 500 upward by one in creation order, up to 529 for
        // the last button, so a new control needs an id not yet used in this list. Rows follow y =
        // 10 + 26*k, so the k-th control of a column sits at that height.
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        // The HyperLabel symbol is the field name without its oDC or oCC prefix, and its second
        // argument is the caption text. Every later control follows the same pattern.
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCOnHandSLE = new XNumberSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCOnHandSLE.HyperLabel = new HyperLabel(new __Symbol("OnHandSLE"), "On Hand");
        oDCFileNameSLE = new XTextSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
        // The progress bar is 18 tall, against 22 for the edit fields and 20 for the texts, but it
        // still takes a full 26-pixel row, so the control after it starts at y=140.
        oDCPrintBar = new XProgressBar(this, 504, new Point(10, 114), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, 505, new Point(10, 140), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCGroupBox1 = new GroupBox(this, 506, new Point(10, 166), new Dimension(220, 20), "Group Box1");
        oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box1");
        oDCFixedText4 = new FixedText(this, 507, new Point(10, 192), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCFixedText5 = new FixedText(this, 508, new Point(10, 218), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        oDCContFx = new XFixedText(this, 509, new Point(10, 244), new Dimension(220, 20), "Cont");
        oDCContFx.HyperLabel = new HyperLabel(new __Symbol("ContFx"), "Cont");
        oDCItemsFx = new XFixedText(this, 510, new Point(10, 270), new Dimension(220, 20), "Items");
        oDCItemsFx.HyperLabel = new HyperLabel(new __Symbol("ItemsFx"), "Items");
        oDCTotalFx = new XFixedText(this, 511, new Point(10, 296), new Dimension(220, 20), "Total");
        oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
        oDCUnitemizedFx = new XFixedText(this, 512, new Point(10, 322), new Dimension(220, 20), "Unitemized");
        oDCUnitemizedFx.HyperLabel = new HyperLabel(new __Symbol("UnitemizedFx"), "Unitemized");
        oDCFxUnCCount = new XFixedText(this, 513, new Point(10, 348), new Dimension(220, 20), "");
        oDCFxUnCCount.HyperLabel = new HyperLabel(new __Symbol("FxUnCCount"), "");
        oDCFxUnCTotal = new XFixedText(this, 514, new Point(10, 374), new Dimension(220, 20), "");
        oDCFxUnCTotal.HyperLabel = new HyperLabel(new __Symbol("FxUnCTotal"), "");
        oDCItemizedFx = new XFixedText(this, 515, new Point(10, 400), new Dimension(220, 20), "Itemized");
        oDCItemizedFx.HyperLabel = new HyperLabel(new __Symbol("ItemizedFx"), "Itemized");
        oDCFxItemCCount = new XFixedText(this, 516, new Point(10, 426), new Dimension(220, 20), "");
        oDCFxItemCCount.HyperLabel = new HyperLabel(new __Symbol("FxItemCCount"), "");
        // This is the last row of the first column: y = 10 + 26*17 = 452. The next control wraps
        // back to y=10.
        oDCFxItemCTotal = new XFixedText(this, 517, new Point(10, 452), new Dimension(220, 20), "");
        oDCFxItemCTotal.HyperLabel = new HyperLabel(new __Symbol("FxItemCTotal"), "");
        // The second column starts at x=240, which is 10 + 220 + 10: the first column's left edge,
        // plus its 220 width, plus a 10-pixel gap.
        oDCExpdFx = new XFixedText(this, 518, new Point(240, 10), new Dimension(220, 20), "Expd");
        oDCExpdFx.HyperLabel = new HyperLabel(new __Symbol("ExpdFx"), "Expd");
        oDCUnExpFx = new XFixedText(this, 519, new Point(240, 36), new Dimension(220, 20), "Un Exp");
        oDCUnExpFx.HyperLabel = new HyperLabel(new __Symbol("UnExpFx"), "Un Exp");
        oDCFxUnDCount = new XFixedText(this, 520, new Point(240, 62), new Dimension(220, 20), "");
        oDCFxUnDCount.HyperLabel = new HyperLabel(new __Symbol("FxUnDCount"), "");
        oDCFxUnDTotal = new XFixedText(this, 521, new Point(240, 88), new Dimension(220, 20), "");
        oDCFxUnDTotal.HyperLabel = new HyperLabel(new __Symbol("FxUnDTotal"), "");
        oDCItemExpFx = new XFixedText(this, 522, new Point(240, 114), new Dimension(220, 20), "Item Exp");
        oDCItemExpFx.HyperLabel = new HyperLabel(new __Symbol("ItemExpFx"), "Item Exp");
        oDCFxItemDCount = new XFixedText(this, 523, new Point(240, 140), new Dimension(220, 20), "");
        oDCFxItemDCount.HyperLabel = new HyperLabel(new __Symbol("FxItemDCount"), "");
        oDCFxItemDTotal = new XFixedText(this, 524, new Point(240, 166), new Dimension(220, 20), "");
        oDCFxItemDTotal.HyperLabel = new HyperLabel(new __Symbol("FxItemDTotal"), "");
        oDCFileNameGB = new GroupBox(this, 525, new Point(240, 192), new Dimension(220, 20), "File Name");
        oDCFileNameGB.HyperLabel = new HyperLabel(new __Symbol("FileNameGB"), "File Name");
        oDCOnHandFx = new FixedText(this, 526, new Point(240, 218), new Dimension(220, 20), "On Hand");
        oDCOnHandFx.HyperLabel = new HyperLabel(new __Symbol("OnHandFx"), "On Hand");
        // The buttons use the oCC prefix and sit on y=488, below the first column's last row,
        // which ends at 452+20=472. Their x steps by 110, a 100 width plus a 10 gap, giving 10,
        // 120 and 230.
        oCCPBSelect = new XPushButton(this, 527, new Point(10, 488), new Dimension(100, 26), "Select");
        oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
        oCCPBDisplay = new XPushButton(this, 528, new Point(120, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, 529, new Point(230, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // Caption and Size are set only after every control exists. A width of 500 clears the
        // second column's right edge at 240+220=460, and a height of 610 clears the button row's
        // bottom at 488+26=514.
        Caption = "Mississippi Disclosure Report";
        Size = new Dimension(500, 610);
        // PostInit runs last, so every control field is already assigned when it receives the
        // constructor arguments.
        __PlainLayout();
        PostInit(args);
    }
}
