// Constructor of NYRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class NYRepWindow
{
    /// <summary>
    /// Builds the controls of NYRepWindow: date and number entry fields with their labels, two
    /// check boxes, twelve radio buttons bound into one radio button group, a progress bar, help
    /// and info texts, and five push buttons. It then sets the caption and size and fills the group
    /// with its button-to-value pairs. Only after that does it call __PlainLayout and hand the
    /// arguments to PostInit. Ids are literal, from 500 to 550 in creation order. Positions fill
    /// columns at x=10, 240 and 470, 26 pixels per row, with the buttons on a row at y=488.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public NYRepWindow(params __Usual[] args) : base(args)
    {
        // Each control gets the next literal id. Rows follow y = 10 + 26*k, and after 18 rows
        // (k=17, y=452) the next control moves to a new column.
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCDateGB = new VO.GroupBox(this, 502, new Point(10, 62), new Dimension(220, 20), "Date");
        oDCDateGB.HyperLabel = new HyperLabel(new __Symbol("DateGB"), "Date");
        oDCFromFx = new XFixedText(this, 503, new Point(10, 88), new Dimension(220, 20), "From");
        oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
        oDCToFx = new XFixedText(this, 504, new Point(10, 114), new Dimension(220, 20), "To");
        oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
        // From here, most entry fields are followed at once by their label text, one id and one
        // row later. For example, RptNumSLE gets 505 at y=140 and RptNumFx gets 506 at y=166.
        oDCRptNumSLE = new XNumberSLE(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCRptNumSLE.HyperLabel = new HyperLabel(new __Symbol("RptNumSLE"), "Rpt Num");
        oDCRptNumFx = new XFixedText(this, 506, new Point(10, 166), new Dimension(220, 20), "Rpt Num");
        oDCRptNumFx.HyperLabel = new HyperLabel(new __Symbol("RptNumFx"), "Rpt Num");
        // COACBX is a VO.CheckBox, while AmendmentCBX further down is an XCheckBox.
        oDCCOACBX = new VO.CheckBox(this, 507, new Point(10, 192), new Dimension(220, 20), "COA");
        oDCCOACBX.HyperLabel = new HyperLabel(new __Symbol("COACBX"), "COA");
        oDCElectYearSLE = new XTextSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCElectYearSLE.HyperLabel = new HyperLabel(new __Symbol("ElectYearSLE"), "Elect Year");
        oDCElectYearFx = new XFixedText(this, 509, new Point(10, 244), new Dimension(220, 20), "Elect Year");
        oDCElectYearFx.HyperLabel = new HyperLabel(new __Symbol("ElectYearFx"), "Elect Year");
        // The twelve XRadioButton fields, with ids 510 to 521, must all be built before the
        // FillUsing call below. That call puts these field values into its pairs, so a button
        // created later would be missing from the group.
        oCCP32RB = new XRadioButton(this, 510, new Point(10, 270), new Dimension(220, 20), "P32");
        oCCP32RB.HyperLabel = new HyperLabel(new __Symbol("P32RB"), "P32");
        oCCP11RB = new XRadioButton(this, 511, new Point(10, 296), new Dimension(220, 20), "P11");
        oCCP11RB.HyperLabel = new HyperLabel(new __Symbol("P11RB"), "P11");
        oCCP10RB = new XRadioButton(this, 512, new Point(10, 322), new Dimension(220, 20), "P10");
        oCCP10RB.HyperLabel = new HyperLabel(new __Symbol("P10RB"), "P10");
        oCCG32RB = new XRadioButton(this, 513, new Point(10, 348), new Dimension(220, 20), "G32");
        oCCG32RB.HyperLabel = new HyperLabel(new __Symbol("G32RB"), "G32");
        oCCG11RB = new XRadioButton(this, 514, new Point(10, 374), new Dimension(220, 20), "G11");
        oCCG11RB.HyperLabel = new HyperLabel(new __Symbol("G11RB"), "G11");
        oCCG27RB = new XRadioButton(this, 515, new Point(10, 400), new Dimension(220, 20), "G27");
        oCCG27RB.HyperLabel = new HyperLabel(new __Symbol("G27RB"), "G27");
        oCCS32RB = new XRadioButton(this, 516, new Point(10, 426), new Dimension(220, 20), "S32");
        oCCS32RB.HyperLabel = new HyperLabel(new __Symbol("S32RB"), "S32");
        oCCS11RB = new XRadioButton(this, 517, new Point(10, 452), new Dimension(220, 20), "S11");
        oCCS11RB.HyperLabel = new HyperLabel(new __Symbol("S11RB"), "S11");
        // S10RB is the nineteenth control, so it wraps to the second column at x=240, y=10. The
        // remaining radio buttons continue down that column.
        oCCS10RB = new XRadioButton(this, 518, new Point(240, 10), new Dimension(220, 20), "S10");
        oCCS10RB.HyperLabel = new HyperLabel(new __Symbol("S10RB"), "S10");
        oCCJan15RB = new XRadioButton(this, 519, new Point(240, 36), new Dimension(220, 20), "Jan15");
        oCCJan15RB.HyperLabel = new HyperLabel(new __Symbol("Jan15RB"), "Jan15");
        oCCJul15RB = new XRadioButton(this, 520, new Point(240, 62), new Dimension(220, 20), "Jul15");
        oCCJul15RB.HyperLabel = new HyperLabel(new __Symbol("Jul15RB"), "Jul15");
        oCCOffRB = new XRadioButton(this, 521, new Point(240, 88), new Dimension(220, 20), "Off");
        oCCOffRB.HyperLabel = new HyperLabel(new __Symbol("OffRB"), "Off");
        // The radio button group is created after all its buttons and gets id 522. Its own place
        // is the next row, (240, 114), with a 220 by 20 size.
        oDCRptTypeRBG = new VO.RadioButtonGroup(this, 522, new Point(240, 114), new Dimension(220, 20), "Rpt Type");
        oDCRptTypeRBG.HyperLabel = new HyperLabel(new __Symbol("RptTypeRBG"), "Rpt Type");
        oDCElDateSLE = new XDateSLE(this, 523, new Point(240, 140), new Dimension(220, 22));
        oDCElDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElDateSLE"), "El Date");
        oDCElDateFx = new VO.FixedText(this, 524, new Point(240, 166), new Dimension(220, 20), "El Date");
        oDCElDateFx.HyperLabel = new HyperLabel(new __Symbol("ElDateFx"), "El Date");
        oDCCmteIDSLE = new XTextSLE(this, 525, new Point(240, 192), new Dimension(220, 22));
        oDCCmteIDSLE.HyperLabel = new HyperLabel(new __Symbol("CmteIDSLE"), "Cmte ID");
        oDCCmteIDFx = new VO.FixedText(this, 526, new Point(240, 218), new Dimension(220, 20), "Cmte ID");
        oDCCmteIDFx.HyperLabel = new HyperLabel(new __Symbol("CmteIDFx"), "Cmte ID");
        oDCPINSLE = new XTextSLE(this, 527, new Point(240, 244), new Dimension(220, 22));
        oDCPINSLE.HyperLabel = new HyperLabel(new __Symbol("PINSLE"), "PIN");
        oDCPINFx = new VO.FixedText(this, 528, new Point(240, 270), new Dimension(220, 20), "PIN");
        oDCPINFx.HyperLabel = new HyperLabel(new __Symbol("PINFx"), "PIN");
        // The balance and previous-period entries are XNumberSLE fields, each paired with a
        // VO.FixedText label in the following row.
        oDCBeginBalSLE = new XNumberSLE(this, 529, new Point(240, 296), new Dimension(220, 22));
        oDCBeginBalSLE.HyperLabel = new HyperLabel(new __Symbol("BeginBalSLE"), "Begin Bal");
        oDCBeginBalFx = new VO.FixedText(this, 530, new Point(240, 322), new Dimension(220, 20), "Begin Bal");
        oDCBeginBalFx.HyperLabel = new HyperLabel(new __Symbol("BeginBalFx"), "Begin Bal");
        oDCPrevContSLE = new XNumberSLE(this, 531, new Point(240, 348), new Dimension(220, 22));
        oDCPrevContSLE.HyperLabel = new HyperLabel(new __Symbol("PrevContSLE"), "Prev Cont");
        oDCPrevContFx = new VO.FixedText(this, 532, new Point(240, 374), new Dimension(220, 20), "Prev Cont");
        oDCPrevContFx.HyperLabel = new HyperLabel(new __Symbol("PrevContFx"), "Prev Cont");
        oDCPrevExpSLE = new XNumberSLE(this, 533, new Point(240, 400), new Dimension(220, 22));
        oDCPrevExpSLE.HyperLabel = new HyperLabel(new __Symbol("PrevExpSLE"), "Prev Exp");
        oDCPrevExpFx = new VO.FixedText(this, 534, new Point(240, 426), new Dimension(220, 20), "Prev Exp");
        oDCPrevExpFx.HyperLabel = new HyperLabel(new __Symbol("PrevExpFx"), "Prev Exp");
        oDCPrevLoanSLE = new XNumberSLE(this, 535, new Point(240, 452), new Dimension(220, 22));
        oDCPrevLoanSLE.HyperLabel = new HyperLabel(new __Symbol("PrevLoanSLE"), "Prev Loan");
        // PrevLoanFx is the nineteenth control of the second column, so it opens the third column
        // at x=470, y=10. Its XNumberSLE sits at the end of the second column, at y=452.
        oDCPrevLoanFx = new VO.FixedText(this, 536, new Point(470, 10), new Dimension(220, 20), "Prev Loan");
        oDCPrevLoanFx.HyperLabel = new HyperLabel(new __Symbol("PrevLoanFx"), "Prev Loan");
        oDCPrevHouseKContSLE = new XNumberSLE(this, 537, new Point(470, 36), new Dimension(220, 22));
        oDCPrevHouseKContSLE.HyperLabel = new HyperLabel(new __Symbol("PrevHouseKContSLE"), "Prev House KCont");
        oDCPrevHouseKRecptFx = new VO.FixedText(this, 538, new Point(470, 62), new Dimension(220, 20), "Prev House KRecpt");
        oDCPrevHouseKRecptFx.HyperLabel = new HyperLabel(new __Symbol("PrevHouseKRecptFx"), "Prev House KRecpt");
        oDCPrevHouseKExpSLE = new XNumberSLE(this, 539, new Point(470, 88), new Dimension(220, 22));
        oDCPrevHouseKExpSLE.HyperLabel = new HyperLabel(new __Symbol("PrevHouseKExpSLE"), "Prev House KExp");
        oDCPrevHouseKExpFx = new VO.FixedText(this, 540, new Point(470, 114), new Dimension(220, 20), "Prev House KExp");
        oDCPrevHouseKExpFx.HyperLabel = new HyperLabel(new __Symbol("PrevHouseKExpFx"), "Prev House KExp");
        oDCOutputFx = new XFixedText(this, 541, new Point(470, 140), new Dimension(220, 20), "Output");
        oDCOutputFx.HyperLabel = new HyperLabel(new __Symbol("OutputFx"), "Output");
        oDCPrintBar = new XProgressBar(this, 542, new Point(470, 166), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // FxHelp in this window is an XHelpText rather than an XFixedText. FxInfo below it is a
        // VO.FixedText.
        oDCFxHelp = new XHelpText(this, 543, new Point(470, 192), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCFxInfo = new VO.FixedText(this, 544, new Point(470, 218), new Dimension(220, 20), "");
        oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "");
        oDCAmendmentCBX = new XCheckBox(this, 545, new Point(470, 244), new Dimension(220, 20), "Amendment");
        oDCAmendmentCBX.HyperLabel = new HyperLabel(new __Symbol("AmendmentCBX"), "Amendment");
        // The five buttons share y=488 and step 110 apart from x=10: 10, 120, 230, 340 and 450.
        // The last ends at 550. Recalc and OutputShow are VO.PushButton, and the other three are
        // XPushButton.
        oCCPBRecalc = new VO.PushButton(this, 546, new Point(10, 488), new Dimension(100, 26), "Recalc");
        oCCPBRecalc.HyperLabel = new HyperLabel(new __Symbol("PBRecalc"), "Recalc");
        oCCPBCancelAbort = new XPushButton(this, 547, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        oCCPBDisplay = new XPushButton(this, 548, new Point(230, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBOutputShow = new VO.PushButton(this, 549, new Point(340, 488), new Dimension(100, 26), "Output Show");
        oCCPBOutputShow.HyperLabel = new HyperLabel(new __Symbol("PBOutputShow"), "Output Show");
        oCCPBPrint = new XPushButton(this, 550, new Point(450, 488), new Dimension(100, 26), "Print");
        oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
        // The width of 730 fits the third column's right edge at 690, and the height of 610 fits
        // the buttons' bottom at 514.
        Caption = "New York Report";
        Size = new Dimension(730, 610);
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCRptTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCP32RB, "A" }),
            new __Array(new __Usual[] { oCCP11RB, "B" }),
            new __Array(new __Usual[] { oCCP10RB, "C" }),
            new __Array(new __Usual[] { oCCG32RB, "D" }),
            new __Array(new __Usual[] { oCCG11RB, "E" }),
            new __Array(new __Usual[] { oCCG27RB, "F" }),
            new __Array(new __Usual[] { oCCS32RB, "G" }),
            new __Array(new __Usual[] { oCCS11RB, "H" }),
            new __Array(new __Usual[] { oCCS10RB, "I" }),
            new __Array(new __Usual[] { oCCJan15RB, "J" }),
            new __Array(new __Usual[] { oCCJul15RB, "K" }),
            new __Array(new __Usual[] { oCCOffRB, "L" }) }));
        // __PlainLayout and PostInit come after FillUsing, so the group already holds its buttons
        // and values when they run. PostInit also sees every control field assigned.
        __PlainLayout();
        PostInit(args);
    }
}
