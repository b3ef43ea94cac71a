// Constructor of OKRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class OKRepWindow
{
    /// <summary>
    /// The attribute names the positional parameters oWindow, oResourceID and iCtlID carried in
    /// args. The constructor hands args unchanged to the base constructor before it builds any
    /// control.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public OKRepWindow(params __Usual[] args) : base(args)
    {
        // Ids start at 500 and rise by one per control. All controls here sit in a single column
        // at x 10, in rows 26 pixels apart starting at y 10.
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCFromFx = new XFixedText(this, 502, new Point(10, 62), new Dimension(220, 20), "From");
        oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
        oDCToFx = new XFixedText(this, 503, new Point(10, 88), new Dimension(220, 20), "To");
        oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
        // The group box takes an ordinary 220 by 20 row slot at y 114, just like the controls
        // around it.
        oDCDateGB = new VO.GroupBox(this, 504, new Point(10, 114), new Dimension(220, 20), "Date");
        oDCDateGB.HyperLabel = new HyperLabel(new __Symbol("DateGB"), "Date");
        oDCGuardianIDSLE = new XTextSLE(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCGuardianIDSLE.HyperLabel = new HyperLabel(new __Symbol("GuardianIDSLE"), "Guardian ID");
        // FxGuardianID and FxDesc start with no text and an empty HyperLabel caption.
        oDCFxGuardianID = new XFixedText(this, 506, new Point(10, 166), new Dimension(220, 20), "");
        oDCFxGuardianID.HyperLabel = new HyperLabel(new __Symbol("FxGuardianID"), "");
        oDCDescSLE = new XTextSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
        oDCFxDesc = new VO.FixedText(this, 508, new Point(10, 218), new Dimension(220, 20), "");
        oDCFxDesc.HyperLabel = new HyperLabel(new __Symbol("FxDesc"), "");
        oDCColumnLabelsCBX = new VO.CheckBox(this, 509, new Point(10, 244), new Dimension(220, 20), "Column Labels");
        oDCColumnLabelsCBX.HyperLabel = new HyperLabel(new __Symbol("ColumnLabelsCBX"), "Column Labels");
        oDCPrintBar = new XProgressBar(this, 510, new Point(10, 270), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XHelpText(this, 511, new Point(10, 296), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The two buttons sit at y 332, which is 36 pixels below the help text at 296. They are
        // 110 apart: Cancel Abort at x 10 and Display at 120.
        oCCPBCancelAbort = new XPushButton(this, 512, new Point(10, 332), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        oCCPBDisplay = new XPushButton(this, 513, new Point(120, 332), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        Caption = "Oklahoma Report";
        // A width of 270 covers the column's right edge at 10 + 220 = 230. A height of 454 covers
        // the buttons' bottom edge at 332 + 26 = 358.
        Size = new Dimension(270, 454);
        __PlainLayout();
        // PostInit runs after the layout call and gets the same args, so every control field is
        // assigned by then.
        PostInit(args);
    }
}
