// Constructor of TNRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TNRepWindow
{
    /// <summary>
    /// The attribute names the positional parameters oWindow, oResourceID and iCtlID in args. The
    /// constructor forwards args unchanged to the base window before creating controls owned by
    /// this.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TNRepWindow(params __Usual[] args) : base(args)
    {
        // Ids start at 500 and rise by one per control. The first column runs at x 10 from y 10 to
        // 452 in 26-pixel steps, ids 500 to 517, and placement then wraps to x 240.
        oDCRptDateSLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCRptDateSLE.HyperLabel = new HyperLabel(new __Symbol("RptDateSLE"), "Rpt Date");
        // Each date field is followed in the next row by a bold label of the same caption,
        // RptDateFx at y 36 under RptDateSLE at y 10. TreasDateSLE and TreasDateFx repeat this
        // pairing.
        oDCRptDateFx = new XFixedTextBold(this, 501, new Point(10, 36), new Dimension(220, 20), "Rpt Date");
        oDCRptDateFx.HyperLabel = new HyperLabel(new __Symbol("RptDateFx"), "Rpt Date");
        oDCDate1SLE = new XDateSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCFromFx = new XFixedText10(this, 504, new Point(10, 114), new Dimension(220, 20), "From");
        oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
        oDCToFx = new XFixedText10(this, 505, new Point(10, 140), new Dimension(220, 20), "To");
        oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
        oDCDateGB = new XGroupBox(this, 506, new Point(10, 166), new Dimension(220, 20), "Date");
        oDCDateGB.HyperLabel = new HyperLabel(new __Symbol("DateGB"), "Date");
        // The Support group comes before its three buttons, ids 508 to 510. They join it only when
        // FillUsing near the end maps State to S, Local to L and Both to B.
        oDCSupportRBG = new XRadioButtonGroup(this, 507, new Point(10, 192), new Dimension(220, 20), "Support");
        oDCSupportRBG.HyperLabel = new HyperLabel(new __Symbol("SupportRBG"), "Support");
        oCCStateRB = new XRadioButton(this, 508, new Point(10, 218), new Dimension(220, 20), "State");
        oCCStateRB.HyperLabel = new HyperLabel(new __Symbol("StateRB"), "State");
        oCCLocalRB = new XRadioButton(this, 509, new Point(10, 244), new Dimension(220, 20), "Local");
        oCCLocalRB.HyperLabel = new HyperLabel(new __Symbol("LocalRB"), "Local");
        oCCBothRB = new XRadioButton(this, 510, new Point(10, 270), new Dimension(220, 20), "Both");
        oCCBothRB.HyperLabel = new HyperLabel(new __Symbol("BothRB"), "Both");
        // TreasDateSLE (id 511) and its bold label (id 512) sit at y 296 and 322.
        oDCTreasDateSLE = new XDateSLE(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCTreasDateSLE.HyperLabel = new HyperLabel(new __Symbol("TreasDateSLE"), "Treas Date");
        oDCTreasDateFx = new XFixedTextBold(this, 512, new Point(10, 322), new Dimension(220, 20), "Treas Date");
        oDCTreasDateFx.HyperLabel = new HyperLabel(new __Symbol("TreasDateFx"), "Treas Date");
        // BeginBalSLE is a number field and is followed by its XFixedText10 label at y 374.
        oDCBeginBalSLE = new XNumberSLE(this, 513, new Point(10, 348), new Dimension(220, 22));
        oDCBeginBalSLE.HyperLabel = new HyperLabel(new __Symbol("BeginBalSLE"), "Begin Bal");
        oDCBeginBalFx = new XFixedText10(this, 514, new Point(10, 374), new Dimension(220, 20), "Begin Bal");
        oDCBeginBalFx.HyperLabel = new HyperLabel(new __Symbol("BeginBalFx"), "Begin Bal");
        // The Category group owns nine buttons, ids 516 to 524. The first column fills at Q2RB (id
        // 517, y 452), so Q3RB restarts at (240, 10) and the group's buttons span two columns.
        oDCCategoryRBG = new XRadioButtonGroup(this, 515, new Point(10, 400), new Dimension(220, 20), "Category");
        oDCCategoryRBG.HyperLabel = new HyperLabel(new __Symbol("CategoryRBG"), "Category");
        oCCQ1RB = new XRadioButton(this, 516, new Point(10, 426), new Dimension(220, 20), "Q1");
        oCCQ1RB.HyperLabel = new HyperLabel(new __Symbol("Q1RB"), "Q1");
        oCCQ2RB = new XRadioButton(this, 517, new Point(10, 452), new Dimension(220, 20), "Q2");
        oCCQ2RB.HyperLabel = new HyperLabel(new __Symbol("Q2RB"), "Q2");
        // Q3RB is the first control of the second column. Its position comes from wrapping the
        // column, not from any tie to the group box at x 10.
        oCCQ3RB = new XRadioButton(this, 518, new Point(240, 10), new Dimension(220, 20), "Q3");
        oCCQ3RB.HyperLabel = new HyperLabel(new __Symbol("Q3RB"), "Q3");
        oCCQ4RB = new XRadioButton(this, 519, new Point(240, 36), new Dimension(220, 20), "Q4");
        oCCQ4RB.HyperLabel = new HyperLabel(new __Symbol("Q4RB"), "Q4");
        oCCPrimaryRB = new XRadioButton(this, 520, new Point(240, 62), new Dimension(220, 20), "Primary");
        oCCPrimaryRB.HyperLabel = new HyperLabel(new __Symbol("PrimaryRB"), "Primary");
        oCCGeneralRB = new XRadioButton(this, 521, new Point(240, 88), new Dimension(220, 20), "General");
        oCCGeneralRB.HyperLabel = new HyperLabel(new __Symbol("GeneralRB"), "General");
        oCCMidYearRB = new XRadioButton(this, 522, new Point(240, 114), new Dimension(220, 20), "Mid Year");
        oCCMidYearRB.HyperLabel = new HyperLabel(new __Symbol("MidYearRB"), "Mid Year");
        oCCYearEndRB = new XRadioButton(this, 523, new Point(240, 140), new Dimension(220, 20), "Year End");
        oCCYearEndRB.HyperLabel = new HyperLabel(new __Symbol("YearEndRB"), "Year End");
        oCCRunoffRB = new XRadioButton(this, 524, new Point(240, 166), new Dimension(220, 20), "Runoff");
        oCCRunoffRB.HyperLabel = new HyperLabel(new __Symbol("RunoffRB"), "Runoff");
        // ClosingCBX and ExcelCBX are XCheckBox10 controls in the second column at y 192 and 244,
        // with FileNameSLE, a text field, between them.
        oDCClosingCBX = new XCheckBox10(this, 525, new Point(240, 192), new Dimension(220, 20), "Closing");
        oDCClosingCBX.HyperLabel = new HyperLabel(new __Symbol("ClosingCBX"), "Closing");
        oDCFileNameSLE = new XTextSLE(this, 526, new Point(240, 218), new Dimension(220, 22));
        oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
        oDCExcelCBX = new XCheckBox10(this, 527, new Point(240, 244), new Dimension(220, 20), "Excel");
        oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
        // The progress bar at y 270 and the help text at y 296 close the second column, which ends
        // at id 529.
        oDCPrintBar = new XProgressBar(this, 528, new Point(240, 270), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XHelpText(this, 529, new Point(240, 296), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The five buttons share a row at y 488, 110 apart at x 10, 120, 230, 340 and 450. Recalc
        // is an XPushButton10, Select a plain VO.PushButton, and the last three are
        // XPushButtonBold.
        oCCPBRecalc = new XPushButton10(this, 530, new Point(10, 488), new Dimension(100, 26), "Recalc");
        oCCPBRecalc.HyperLabel = new HyperLabel(new __Symbol("PBRecalc"), "Recalc");
        oCCPBSelect = new VO.PushButton(this, 531, new Point(120, 488), new Dimension(100, 26), "Select");
        oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
        oCCPBDisplay = new XPushButtonBold(this, 532, new Point(230, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBPrint = new XPushButtonBold(this, 533, new Point(340, 488), new Dimension(100, 26), "Print");
        oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
        oCCPBCancelAbort = new XPushButtonBold(this, 534, new Point(450, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        Caption = "Tennessee Report";
        // A width of 590 covers the last button's right edge at 450 + 100 = 550. A height of 610
        // covers the buttons' bottom edge at 488 + 26 = 514.
        Size = new Dimension(590, 610);
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCSupportRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCStateRB, "S" }),
            new __Array(new __Usual[] { oCCLocalRB, "L" }),
            new __Array(new __Usual[] { oCCBothRB, "B" }) }));
        // Category codes are one-character strings: digits 1 to 4 for the Q buttons and letters
        // for the other five, each used only once, so a code matches exactly one button. Every
        // button named here must already be assigned, so this call has to stay after their
        // creation.
        oDCCategoryRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCQ1RB, "1" }),
            new __Array(new __Usual[] { oCCQ2RB, "2" }),
            new __Array(new __Usual[] { oCCQ3RB, "3" }),
            new __Array(new __Usual[] { oCCQ4RB, "4" }),
            new __Array(new __Usual[] { oCCPrimaryRB, "P" }),
            new __Array(new __Usual[] { oCCGeneralRB, "G" }),
            new __Array(new __Usual[] { oCCMidYearRB, "M" }),
            new __Array(new __Usual[] { oCCYearEndRB, "Y" }),
            new __Array(new __Usual[] { oCCRunoffRB, "R" }) }));
        // The layout call follows both radio group fills, so the groups already hold their
        // buttons.
        __PlainLayout();
        // PostInit runs last with the same args, after every control and both groups are set up.
        PostInit(args);
    }
}
