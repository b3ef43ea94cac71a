// Constructor of FLRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FLRepWindow
{
    /// <summary>
    /// The window takes the same Clipper-order arguments as the tabs and passes the whole array to
    /// its base constructor. Unlike the tabs, it does not copy args[0] into ParentWD.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FLRepWindow(params __Usual[] args) : base(args)
    {
        // Ids come from the FlRepWindowIds constants instead of literals. Positions still follow
        // the grid y = 10 + 26 × row, x = 10 + 230 × column, with 18 rows per column, so the first
        // edit is at (10, 10).
        oDCDate1SLE = new XDateSLE(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_DATE1SLE, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_DATE2SLE, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // The three check boxes are plain XCheckBox, not the XCheckBox10 of the tabs, at the same
        // 220 × 20 size.
        oDCAmendedCBX = new XCheckBox(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_AMENDEDCBX, new Point(10, 62), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCSpecialCBX = new XCheckBox(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_SPECIALCBX, new Point(10, 88), new Dimension(220, 20), "Special");
        oDCSpecialCBX.HyperLabel = new HyperLabel(new __Symbol("SpecialCBX"), "Special");
        oDCIndependentCBX = new XCheckBox(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_INDEPENDENTCBX, new Point(10, 114), new Dimension(220, 20), "Independent");
        oDCIndependentCBX.HyperLabel = new HyperLabel(new __Symbol("IndependentCBX"), "Independent");
        // The report type group uses RadioButtonGroup and the dates and file group boxes use
        // GroupBox. Both are resolved through the VO namespace import instead of the X-prefixed
        // classes.
        oDCRptTypeRBG = new RadioButtonGroup(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_RPTTYPERBG, new Point(10, 140), new Dimension(220, 20), "Rpt Type");
        oDCRptTypeRBG.HyperLabel = new HyperLabel(new __Symbol("RptTypeRBG"), "Rpt Type");
        oDCDatesGB = new GroupBox(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_DATESGB, new Point(10, 166), new Dimension(220, 20), "Dates");
        oDCDatesGB.HyperLabel = new HyperLabel(new __Symbol("DatesGB"), "Dates");
        // From1, To1 and the entity label use VO FixedText. The receipts, disbursement and help
        // texts use XFixedText.
        oDCFrom1Fx = new FixedText(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_FROM1FX, new Point(10, 192), new Dimension(220, 20), "From1");
        oDCFrom1Fx.HyperLabel = new HyperLabel(new __Symbol("From1Fx"), "From1");
        oDCTo1Fx = new FixedText(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_TO1FX, new Point(10, 218), new Dimension(220, 20), "To1");
        oDCTo1Fx.HyperLabel = new HyperLabel(new __Symbol("To1Fx"), "To1");
        // The eleven radio buttons are created after their group. Each is tied to its code only by
        // FillUsing at the end.
        oCCQtr1RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_QTR1RB, new Point(10, 244), new Dimension(220, 20), "Qtr1");
        oCCQtr1RB.HyperLabel = new HyperLabel(new __Symbol("Qtr1RB"), "Qtr1");
        oCCQtr2RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_QTR2RB, new Point(10, 270), new Dimension(220, 20), "Qtr2");
        oCCQtr2RB.HyperLabel = new HyperLabel(new __Symbol("Qtr2RB"), "Qtr2");
        oCCQtr3RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_QTR3RB, new Point(10, 296), new Dimension(220, 20), "Qtr3");
        oCCQtr3RB.HyperLabel = new HyperLabel(new __Symbol("Qtr3RB"), "Qtr3");
        oCCQtr4RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_QTR4RB, new Point(10, 322), new Dimension(220, 20), "Qtr4");
        oCCQtr4RB.HyperLabel = new HyperLabel(new __Symbol("Qtr4RB"), "Qtr4");
        oCCPrimA1RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PRIMA1RB, new Point(10, 348), new Dimension(220, 20), "Prim A1");
        oCCPrimA1RB.HyperLabel = new HyperLabel(new __Symbol("PrimA1RB"), "Prim A1");
        oCCPrimA2RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PRIMA2RB, new Point(10, 374), new Dimension(220, 20), "Prim A2");
        oCCPrimA2RB.HyperLabel = new HyperLabel(new __Symbol("PrimA2RB"), "Prim A2");
        oCCPrimA3RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PRIMA3RB, new Point(10, 400), new Dimension(220, 20), "Prim A3");
        oCCPrimA3RB.HyperLabel = new HyperLabel(new __Symbol("PrimA3RB"), "Prim A3");
        oCCPrimB1RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PRIMB1RB, new Point(10, 426), new Dimension(220, 20), "Prim B1");
        oCCPrimB1RB.HyperLabel = new HyperLabel(new __Symbol("PrimB1RB"), "Prim B1");
        // oCCPrimB2RB is index 17, the last row of the first column, at y = 10 + 26 × 17 = 452.
        oCCPrimB2RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PRIMB2RB, new Point(10, 452), new Dimension(220, 20), "Prim B2");
        oCCPrimB2RB.HyperLabel = new HyperLabel(new __Symbol("PrimB2RB"), "Prim B2");
        // Index 18 wraps to the second column: x = 10 + 230 = 240, y = 10.
        oCCGeneral1RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_GENERAL1RB, new Point(240, 10), new Dimension(220, 20), "General1");
        oCCGeneral1RB.HyperLabel = new HyperLabel(new __Symbol("General1RB"), "General1");
        oCCGeneral2RB = new XRadioButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_GENERAL2RB, new Point(240, 36), new Dimension(220, 20), "General2");
        oCCGeneral2RB.HyperLabel = new HyperLabel(new __Symbol("General2RB"), "General2");
        // The progress bar is 18 high, smaller than the 20 and 22 of the other grid controls, but
        // it keeps its 26-pixel row at y = 62.
        oDCPrintBar = new XProgressBar(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PRINTBAR, new Point(240, 62), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_FXHELP, new Point(240, 88), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCReceiptsFx = new XFixedText(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_RECEIPTSFX, new Point(240, 114), new Dimension(220, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        oDCDisbFx = new XFixedText(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_DISBFX, new Point(240, 140), new Dimension(220, 20), "Disb");
        oDCDisbFx.HyperLabel = new HyperLabel(new __Symbol("DisbFx"), "Disb");
        oDCFxReceipts = new XFixedText(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_FXRECEIPTS, new Point(240, 166), new Dimension(220, 20), "");
        oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "");
        oDCFxDisb = new XFixedText(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_FXDISB, new Point(240, 192), new Dimension(220, 20), "");
        oDCFxDisb.HyperLabel = new HyperLabel(new __Symbol("FxDisb"), "");
        // The entity edit and its label sit on rows 8 and 9 of the second column (y = 218 and
        // 244), with the label below the edit.
        oDCEntitySLE = new XTextSLE(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_ENTITYSLE, new Point(240, 218), new Dimension(220, 22));
        oDCEntitySLE.HyperLabel = new HyperLabel(new __Symbol("EntitySLE"), "Entity");
        oDCEntityFx = new FixedText(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_ENTITYFX, new Point(240, 244), new Dimension(220, 20), "Entity");
        oDCEntityFx.HyperLabel = new HyperLabel(new __Symbol("EntityFx"), "Entity");
        // The file name group box and edit, then the amend file edit and group box, take
        // consecutive rows 10 to 13 of the second column (y = 270 to 348). The last grid control
        // is index 31.
        oDCFileNameGB = new GroupBox(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_FILENAMEGB, new Point(240, 270), new Dimension(220, 20), "File Name");
        oDCFileNameGB.HyperLabel = new HyperLabel(new __Symbol("FileNameGB"), "File Name");
        oDCFileNameSLE = new XTextSLE(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_FILENAMESLE, new Point(240, 296), new Dimension(220, 22));
        oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
        oDCAmendFileSLE = new XTextSLE(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_AMENDFILESLE, new Point(240, 322), new Dimension(220, 22));
        oDCAmendFileSLE.HyperLabel = new HyperLabel(new __Symbol("AmendFileSLE"), "Amend File");
        oDCAmendFileGB = new GroupBox(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_AMENDFILEGB, new Point(240, 348), new Dimension(220, 20), "Amend File");
        oDCAmendFileGB.HyperLabel = new HyperLabel(new __Symbol("AmendFileGB"), "Amend File");
        // The push buttons leave the grid. They share y = 488, below the last grid row at 452 +
        // 20, and step right by 110 (100 width plus a 10 gap) from x = 10.
        oCCPBDisplay = new XPushButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PBDISPLAY, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PBCANCELABORT, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        oCCPBSelect = new XPushButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PBSELECT, new Point(230, 488), new Dimension(100, 26), "Select");
        oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
        // The fourth button ends at x = 340 + 100 = 440, inside the 500-wide window set below.
        oCCPBAmendSelect = new XPushButton(this, AlvaFen.FlRepWindowIds.FLREPWINDOW_PBAMENDSELECT, new Point(340, 488), new Dimension(100, 26), "Amend Select");
        oCCPBAmendSelect.HyperLabel = new HyperLabel(new __Symbol("PBAmendSelect"), "Amend Select");
        // Caption and Size are set after every control is created and before the group is filled.
        // The 500 × 610 size leaves room under the button row, which ends at y = 488 + 26 = 514.
        Caption = "Florida Treasurer's Report";
        Size = new Dimension(500, 610);
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCRptTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCQtr1RB, "Q1" }),
            new __Array(new __Usual[] { oCCQtr2RB, "Q2" }),
            new __Array(new __Usual[] { oCCQtr3RB, "Q3" }),
            new __Array(new __Usual[] { oCCQtr4RB, "Q4" }),
            new __Array(new __Usual[] { oCCPrimA1RB, "F1" }),
            new __Array(new __Usual[] { oCCPrimA2RB, "F2" }),
            new __Array(new __Usual[] { oCCPrimA3RB, "F3" }),
            new __Array(new __Usual[] { oCCPrimB1RB, "S2" }),
            new __Array(new __Usual[] { oCCPrimB2RB, "S3" }),
            new __Array(new __Usual[] { oCCGeneral1RB, "G2" }),
            new __Array(new __Usual[] { oCCGeneral2RB, "G3" }) }));
        // FillUsing must follow the creation of the radio buttons because it reads the field
        // values when it is called. Layout and PostInit run after it, so the group already holds
        // its eleven buttons.
        __PlainLayout();
        // PostInit runs last with the same argument array the base constructor received.
        PostInit(args);
    }
}
