// Constructor of OHRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class OHRepWindow
{
    /// <summary>
    /// The attribute names the positional parameters oWindow, oResourceID and iCtlID that callers
    /// pack into args. The constructor passes args unchanged to the base window before building
    /// anything, so the window already exists when each control below is created with this as its
    /// owner.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public OHRepWindow(params __Usual[] args) : base(args)
    {
        // Each control takes the window as owner, a numeric id, a top-left Point and a Dimension.
        // Ids start at 500 and rise by one per control in creation order, so each is unique within
        // this window. Rows are 26 pixels apart, with y = 10 + 26 × row: the first row is at y 10,
        // the second at 36 and the eighteenth at 452.
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        // The HyperLabel pairs a symbol with a caption. Throughout this constructor the symbol is
        // the field name without its oDC or oCC prefix, so keep that pattern when adding or
        // renaming a control.
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCEDate1SLE = new XDateSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCEDate1SLE.HyperLabel = new HyperLabel(new __Symbol("EDate1SLE"), "EDate1");
        oDCEDate2SLE = new XDateSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCEDate2SLE.HyperLabel = new HyperLabel(new __Symbol("EDate2SLE"), "EDate2");
        // Check boxes are 20 pixels tall and edit fields 22, but the row step stays 26 either way,
        // so positions do not depend on a control's height.
        oDCAmendedCBX = new XCheckBox10(this, 504, new Point(10, 114), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCOmitCBX = new XCheckBox10Bold(this, 505, new Point(10, 140), new Dimension(220, 20), "Omit");
        oDCOmitCBX.HyperLabel = new HyperLabel(new __Symbol("OmitCBX"), "Omit");
        oDCEntitySLE = new XTextSLE(this, 506, new Point(10, 166), new Dimension(220, 22));
        oDCEntitySLE.HyperLabel = new HyperLabel(new __Symbol("EntitySLE"), "Entity");
        oDCPasswordSLE = new XTextSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCPasswordSLE.HyperLabel = new HyperLabel(new __Symbol("PasswordSLE"), "Password");
        oDCAmtFwdSLE = new XNumberSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCAmtFwdSLE.HyperLabel = new HyperLabel(new __Symbol("AmtFwdSLE"), "Amt Fwd");
        // The combo box is created empty and gets its items from FillUsing near the end of the
        // constructor.
        oDCRptTypeCMB = new ComboBox(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCRptTypeCMB.HyperLabel = new HyperLabel(new __Symbol("RptTypeCMB"), "Rpt Type");
        oDCRptYearSLE = new XTextSLE(this, 510, new Point(10, 270), new Dimension(220, 22));
        oDCRptYearSLE.HyperLabel = new HyperLabel(new __Symbol("RptYearSLE"), "Rpt Year");
        oDCElDateSLE = new XDateSLE(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCElDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElDateSLE"), "El Date");
        oDCPACNameEmplCBX = new XCheckBox10(this, 512, new Point(10, 322), new Dimension(220, 20), "PACName Empl");
        oDCPACNameEmplCBX.HyperLabel = new HyperLabel(new __Symbol("PACNameEmplCBX"), "PACName Empl");
        // At 18 pixels the progress bar is the shortest control here, yet it still takes a full
        // 26-pixel row slot.
        oDCPrintBar = new XProgressBar(this, 513, new Point(10, 348), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // The help text starts with an empty string both as its text and as its HyperLabel
        // caption, so it shows nothing when the window opens.
        oDCFxHelp = new XHelpText(this, 514, new Point(10, 374), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCEntityFx = new XFixedText10Bold(this, 515, new Point(10, 400), new Dimension(220, 20), "Entity");
        oDCEntityFx.HyperLabel = new HyperLabel(new __Symbol("EntityFx"), "Entity");
        oDCPasswordFx = new XFixedText10Bold(this, 516, new Point(10, 426), new Dimension(220, 20), "Password");
        oDCPasswordFx.HyperLabel = new HyperLabel(new __Symbol("PasswordFx"), "Password");
        oDCRptTypeFx = new XFixedText10Bold(this, 517, new Point(10, 452), new Dimension(220, 20), "Rpt Type");
        oDCRptTypeFx.HyperLabel = new HyperLabel(new __Symbol("RptTypeFx"), "Rpt Type");
        // Id 518 is the nineteenth control. The first column is full after id 517 at y 452, so
        // placement wraps to x 240 (10 plus the 220 width plus a 10-pixel gap) and y restarts at
        // 10.
        oDCFixedText3 = new XFixedText10Bold(this, 518, new Point(240, 10), new Dimension(220, 20), "Fixed Text3");
        oDCFixedText3.HyperLabel = new HyperLabel(new __Symbol("FixedText3"), "Fixed Text3");
        oDCFixedText6 = new XFixedText10Bold(this, 519, new Point(240, 36), new Dimension(220, 20), "Fixed Text6");
        oDCFixedText6.HyperLabel = new HyperLabel(new __Symbol("FixedText6"), "Fixed Text6");
        oDCDatesGB = new XGroupBox(this, 520, new Point(240, 62), new Dimension(220, 20), "Dates");
        oDCDatesGB.HyperLabel = new HyperLabel(new __Symbol("DatesGB"), "Dates");
        oDCFrom1Fx = new XFixedText10(this, 521, new Point(240, 88), new Dimension(220, 20), "From1");
        oDCFrom1Fx.HyperLabel = new HyperLabel(new __Symbol("From1Fx"), "From1");
        oDCTo1Fx = new XFixedText10(this, 522, new Point(240, 114), new Dimension(220, 20), "To1");
        oDCTo1Fx.HyperLabel = new HyperLabel(new __Symbol("To1Fx"), "To1");
        oDCFixedText7 = new XFixedText10Bold(this, 523, new Point(240, 140), new Dimension(220, 20), "Fixed Text7");
        oDCFixedText7.HyperLabel = new HyperLabel(new __Symbol("FixedText7"), "Fixed Text7");
        oDCReceiptsFx = new XFixedText10(this, 524, new Point(240, 166), new Dimension(220, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        oDCDisbFx = new XFixedText10(this, 525, new Point(240, 192), new Dimension(220, 20), "Disb");
        oDCDisbFx.HyperLabel = new HyperLabel(new __Symbol("DisbFx"), "Disb");
        // FxReceipts and FxDisb begin with no text and empty captions. ReceiptsFx and DisbFx, by
        // contrast, carry their captions from the start.
        oDCFxReceipts = new XFixedText10(this, 526, new Point(240, 218), new Dimension(220, 20), "");
        oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "");
        oDCFxDisb = new XFixedText10(this, 527, new Point(240, 244), new Dimension(220, 20), "");
        oDCFxDisb.HyperLabel = new HyperLabel(new __Symbol("FxDisb"), "");
        oDCContFx = new XFixedText10Bold(this, 528, new Point(240, 270), new Dimension(220, 20), "Cont");
        oDCContFx.HyperLabel = new HyperLabel(new __Symbol("ContFx"), "Cont");
        oDCTo2Fx = new XFixedText10(this, 529, new Point(240, 296), new Dimension(220, 20), "To2");
        oDCTo2Fx.HyperLabel = new HyperLabel(new __Symbol("To2Fx"), "To2");
        oDCFrom2Fx = new XFixedText10(this, 530, new Point(240, 322), new Dimension(220, 20), "From2");
        oDCFrom2Fx.HyperLabel = new HyperLabel(new __Symbol("From2Fx"), "From2");
        oDCExpFx = new XFixedText10Bold(this, 531, new Point(240, 348), new Dimension(220, 20), "Exp");
        oDCExpFx.HyperLabel = new HyperLabel(new __Symbol("ExpFx"), "Exp");
        // The push buttons share their own row at y 488, below the grid's last row, which ends at
        // 452 + 22 = 474. Each button is 100 wide and they sit 110 apart, so the fourth starts at
        // x 340 and ends at 440.
        oCCPBDisplay = new XPushButton(this, 532, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBPrint = new XPushButton(this, 533, new Point(120, 488), new Dimension(100, 26), "Print");
        oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
        oCCPBOutput = new XPushButton(this, 534, new Point(230, 488), new Dimension(100, 26), "Output");
        oCCPBOutput.HyperLabel = new HyperLabel(new __Symbol("PBOutput"), "Output");
        oCCPBCancelAbort = new XPushButton(this, 535, new Point(340, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // Caption and Size are set only after every control exists. A width of 500 covers the
        // second column's right edge at 240 + 220 = 460.
        Caption = "Ohio Report";
        Size = new Dimension(500, 610);
        // FillUsing loads the report-type combo from whatever FillElects returns. It has to stay
        // after oDCRptTypeCMB is assigned, or it would be called on an unassigned field.
        oDCRptTypeCMB.FillUsing(FillElects());
        // The layout call comes once all controls, the caption, the size and the combo contents
        // are in place.
        __PlainLayout();
        // PostInit receives the same args as the base constructor and runs last, so any code it
        // runs finds every control field assigned.
        PostInit(args);
    }
}
