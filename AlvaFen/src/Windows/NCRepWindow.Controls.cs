// Constructor of NCRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class NCRepWindow
{
    /// <summary>
    /// Builds every control of NCRepWindow in the same order, positions and sizes as MSRepWindow,
    /// but takes each control id from a named constant in AlvaFen.NcRepWindowIds. After the
    /// controls exist, it sets the caption and size, calls __PlainLayout, and finally passes the
    /// constructor arguments to PostInit. The layout has a first column at x=10 and a second at
    /// x=240, with rows every 26 pixels, and a button row underneath. Each control gets a
    /// HyperLabel whose symbol matches its field name without the prefix.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public NCRepWindow(params __Usual[] args) : base(args)
    {
        // The id comes from a NcRepWindowIds constant rather than a literal. Changing the numbers
        // is therefore done in that class, and a new control needs a new constant there. Rows
        // follow y = 10 + 26*k within a column.
        oDCDate1SLE = new XDateSLE(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_DATE1SLE, new Point(10, 10), new Dimension(220, 22));
        // The HyperLabel pairs a symbol equal to the field name minus oDC or oCC with the caption
        // text. The same pattern repeats for every control below.
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_DATE2SLE, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCOnHandSLE = new XNumberSLE(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_ONHANDSLE, new Point(10, 62), new Dimension(220, 22));
        oDCOnHandSLE.HyperLabel = new HyperLabel(new __Symbol("OnHandSLE"), "On Hand");
        oDCFileNameSLE = new XTextSLE(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FILENAMESLE, new Point(10, 88), new Dimension(220, 22));
        oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
        // The progress bar is 18 tall rather than 22, yet it keeps a full 26-pixel row, so the
        // next control still starts at y=140.
        oDCPrintBar = new XProgressBar(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_PRINTBAR, new Point(10, 114), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXHELP, new Point(10, 140), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The group box and the two numbered fixed texts use the plain GroupBox and FixedText
        // types. The other labels use XFixedText.
        oDCGroupBox1 = new GroupBox(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_GROUPBOX1, new Point(10, 166), new Dimension(220, 20), "Group Box1");
        oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box1");
        oDCFixedText4 = new FixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FIXEDTEXT4, new Point(10, 192), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCFixedText5 = new FixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FIXEDTEXT5, new Point(10, 218), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        oDCContFx = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_CONTFX, new Point(10, 244), new Dimension(220, 20), "Cont");
        oDCContFx.HyperLabel = new HyperLabel(new __Symbol("ContFx"), "Cont");
        oDCItemsFx = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_ITEMSFX, new Point(10, 270), new Dimension(220, 20), "Items");
        oDCItemsFx.HyperLabel = new HyperLabel(new __Symbol("ItemsFx"), "Items");
        oDCTotalFx = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_TOTALFX, new Point(10, 296), new Dimension(220, 20), "Total");
        oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
        oDCUnitemizedFx = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_UNITEMIZEDFX, new Point(10, 322), new Dimension(220, 20), "Unitemized");
        oDCUnitemizedFx.HyperLabel = new HyperLabel(new __Symbol("UnitemizedFx"), "Unitemized");
        oDCFxUnCCount = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXUNCCOUNT, new Point(10, 348), new Dimension(220, 20), "");
        oDCFxUnCCount.HyperLabel = new HyperLabel(new __Symbol("FxUnCCount"), "");
        oDCFxUnCTotal = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXUNCTOTAL, new Point(10, 374), new Dimension(220, 20), "");
        oDCFxUnCTotal.HyperLabel = new HyperLabel(new __Symbol("FxUnCTotal"), "");
        oDCItemizedFx = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_ITEMIZEDFX, new Point(10, 400), new Dimension(220, 20), "Itemized");
        oDCItemizedFx.HyperLabel = new HyperLabel(new __Symbol("ItemizedFx"), "Itemized");
        oDCFxItemCCount = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXITEMCCOUNT, new Point(10, 426), new Dimension(220, 20), "");
        oDCFxItemCCount.HyperLabel = new HyperLabel(new __Symbol("FxItemCCount"), "");
        // This is the last row of the first column: y = 10 + 26*17 = 452. The next control wraps
        // to the top of the second column.
        oDCFxItemCTotal = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXITEMCTOTAL, new Point(10, 452), new Dimension(220, 20), "");
        oDCFxItemCTotal.HyperLabel = new HyperLabel(new __Symbol("FxItemCTotal"), "");
        // The second column starts at x=240, which is the first column's x of 10, plus its 220
        // width, plus a 10 gap. Rows restart at y=10.
        oDCExpdFx = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_EXPDFX, new Point(240, 10), new Dimension(220, 20), "Expd");
        oDCExpdFx.HyperLabel = new HyperLabel(new __Symbol("ExpdFx"), "Expd");
        oDCUnExpFx = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_UNEXPFX, new Point(240, 36), new Dimension(220, 20), "Un Exp");
        oDCUnExpFx.HyperLabel = new HyperLabel(new __Symbol("UnExpFx"), "Un Exp");
        oDCFxUnDCount = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXUNDCOUNT, new Point(240, 62), new Dimension(220, 20), "");
        oDCFxUnDCount.HyperLabel = new HyperLabel(new __Symbol("FxUnDCount"), "");
        oDCFxUnDTotal = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXUNDTOTAL, new Point(240, 88), new Dimension(220, 20), "");
        oDCFxUnDTotal.HyperLabel = new HyperLabel(new __Symbol("FxUnDTotal"), "");
        oDCItemExpFx = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_ITEMEXPFX, new Point(240, 114), new Dimension(220, 20), "Item Exp");
        oDCItemExpFx.HyperLabel = new HyperLabel(new __Symbol("ItemExpFx"), "Item Exp");
        oDCFxItemDCount = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXITEMDCOUNT, new Point(240, 140), new Dimension(220, 20), "");
        oDCFxItemDCount.HyperLabel = new HyperLabel(new __Symbol("FxItemDCount"), "");
        oDCFxItemDTotal = new XFixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FXITEMDTOTAL, new Point(240, 166), new Dimension(220, 20), "");
        oDCFxItemDTotal.HyperLabel = new HyperLabel(new __Symbol("FxItemDTotal"), "");
        oDCFileNameGB = new GroupBox(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_FILENAMEGB, new Point(240, 192), new Dimension(220, 20), "File Name");
        oDCFileNameGB.HyperLabel = new HyperLabel(new __Symbol("FileNameGB"), "File Name");
        oDCOnHandFx = new FixedText(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_ONHANDFX, new Point(240, 218), new Dimension(220, 20), "On Hand");
        oDCOnHandFx.HyperLabel = new HyperLabel(new __Symbol("OnHandFx"), "On Hand");
        // The three push buttons use the oCC prefix and share y=488, just below the first column's
        // lowest control, which ends at 472. Their x runs 10, 120 and 230: a 100 width plus a 10
        // gap each step.
        oCCPBSelect = new XPushButton(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_PBSELECT, new Point(10, 488), new Dimension(100, 26), "Select");
        oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
        oCCPBDisplay = new XPushButton(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_PBDISPLAY, new Point(120, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, AlvaFen.NcRepWindowIds.NCREPWINDOW_PBCANCELABORT, new Point(230, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // Caption and Size are set once all controls exist. A width of 500 leaves room for the
        // second column's right edge at 460, and a height of 610 leaves room for the buttons'
        // bottom edge at 514.
        Caption = "Mississippi Disclosure Report";
        Size = new Dimension(500, 610);
        // __PlainLayout and then PostInit run in this order. Because PostInit comes last, it sees
        // every control field assigned and receives the original constructor arguments.
        __PlainLayout();
        PostInit(args);
    }
}
