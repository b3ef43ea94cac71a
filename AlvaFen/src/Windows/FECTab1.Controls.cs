// Constructor of FECTab1: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECTab1
{
    /// <summary>
    /// The attribute names the positional arguments in Clipper order (oWindow, oResourceID,
    /// iCtlID), so callers pass them as one params array, and the whole array goes to the base
    /// constructor unchanged before any control here is built.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECTab1(params __Usual[] args) : base(args)
    {
        // ParentWD takes the first argument, the oWindow slot. It falls back to NIL when the array
        // is null or empty, so a call with no arguments still sets the field instead of failing on
        // args[0].
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // Controls are numbered from 500 upward in creation order and placed on a grid of 18 rows
        // per column. The position is y = 10 + 26 × row and x = 10 + 230 × column. The 26 step
        // leaves 4 pixels under a 22-high edit, and 230 is the 220 width plus a 10 gap. Id 500 is
        // index 0, so it sits at (10, 10).
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        // Each control gets its HyperLabel right after it is made. The symbol is the field name
        // without its oDC or oCC prefix, here Date1SLE, and the second argument is the caption
        // text.
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // Fixed texts, check boxes, group boxes and radio buttons are 20 high, two less than the
        // single-line edits. They keep the same 26-pixel row pitch, so every row starts on the
        // grid whatever the control type.
        oDCFromFx = new XFixedText(this, 502, new Point(10, 62), new Dimension(220, 20), "From");
        oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
        oDCRptDateGB = new XGroupBox(this, 503, new Point(10, 88), new Dimension(220, 20), "Rpt Date");
        oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
        // ToLabel, like the other fields without an oDC or oCC prefix, uses its full field name as
        // the HyperLabel symbol.
        ToLabel = new XFixedText(this, 504, new Point(10, 114), new Dimension(220, 20), "To");
        ToLabel.HyperLabel = new HyperLabel(new __Symbol("ToLabel"), "To");
        // The edits come in several classes (XDateSLE, XTextSLE, XNumberSLE, XStateSLE), but all
        // share the 220 × 22 size, so replacing one class with another keeps the grid intact.
        oDCCycleSLE = new XTextSLE(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCCycleSLE.HyperLabel = new HyperLabel(new __Symbol("CycleSLE"), "Cycle");
        oDCCycleStartSLE = new XDateSLE(this, 506, new Point(10, 166), new Dimension(220, 22));
        oDCCycleStartSLE.HyperLabel = new HyperLabel(new __Symbol("CycleStartSLE"), "Cycle Start");
        oDCAmendedCBX = new XCheckBox10(this, 507, new Point(10, 192), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCElectionGB = new XGroupBox(this, 508, new Point(10, 218), new Dimension(220, 20), "Election");
        oDCElectionGB.HyperLabel = new HyperLabel(new __Symbol("ElectionGB"), "Election");
        oDCOriginalSLE = new XTextSLE(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCOriginalSLE.HyperLabel = new HyperLabel(new __Symbol("OriginalSLE"), "Original");
        oDCSequenceSLE = new XNumberSLE(this, 510, new Point(10, 270), new Dimension(220, 22));
        oDCSequenceSLE.HyperLabel = new HyperLabel(new __Symbol("SequenceSLE"), "Sequence");
        oDCOriginalFx = new XFixedText10(this, 511, new Point(10, 296), new Dimension(220, 20), "Original");
        oDCOriginalFx.HyperLabel = new HyperLabel(new __Symbol("OriginalFx"), "Original");
        oDCAmendedGB = new XGroupBox(this, 512, new Point(10, 322), new Dimension(220, 20), "Amended");
        oDCAmendedGB.HyperLabel = new HyperLabel(new __Symbol("AmendedGB"), "Amended");
        oDCSequenceFx = new XFixedText10(this, 513, new Point(10, 348), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        // The radio button group is created before its buttons. The buttons are tied to it only
        // later through FillUsing, so creating the group first needs no button to exist yet.
        oDCTypeRBG = new XRadioButtonGroup(this, 514, new Point(10, 374), new Dimension(220, 20), "Type");
        oDCTypeRBG.HyperLabel = new HyperLabel(new __Symbol("TypeRBG"), "Type");
        // The radio buttons start at id 515 and fill the rest of the first column down to id 517
        // at y = 452, the 18th row (10 + 26 × 17). The next control then wraps to the top of the
        // second column.
        oCCApril15RB = new XRadioButton(this, 515, new Point(10, 400), new Dimension(220, 20), "April15");
        oCCApril15RB.HyperLabel = new HyperLabel(new __Symbol("April15RB"), "April15");
        oCCJuly15RB = new XRadioButton(this, 516, new Point(10, 426), new Dimension(220, 20), "July15");
        oCCJuly15RB.HyperLabel = new HyperLabel(new __Symbol("July15RB"), "July15");
        oCCOctober15RB = new XRadioButton(this, 517, new Point(10, 452), new Dimension(220, 20), "October15");
        oCCOctober15RB.HyperLabel = new HyperLabel(new __Symbol("October15RB"), "October15");
        // Index 18 (id 518) is the first control of the second column: column 1 gives x = 10 + 230
        // = 240, and row 0 gives y = 10.
        oCCYearEndRB = new XRadioButton(this, 518, new Point(240, 10), new Dimension(220, 20), "Year End");
        oCCYearEndRB.HyperLabel = new HyperLabel(new __Symbol("YearEndRB"), "Year End");
        oCCMidYearRB = new XRadioButton(this, 519, new Point(240, 36), new Dimension(220, 20), "Mid Year");
        oCCMidYearRB.HyperLabel = new HyperLabel(new __Symbol("MidYearRB"), "Mid Year");
        oCCTerminateRB = new XRadioButton(this, 520, new Point(240, 62), new Dimension(220, 20), "Terminate");
        oCCTerminateRB.HyperLabel = new HyperLabel(new __Symbol("TerminateRB"), "Terminate");
        // FebruaryRadio and the other month fields named ...Radio use their full field name as the
        // symbol. They take ids in the same running sequence as the oCC...RB buttons around them,
        // here 521.
        FebruaryRadio = new XRadioButton(this, 521, new Point(240, 88), new Dimension(220, 20), "February");
        FebruaryRadio.HyperLabel = new HyperLabel(new __Symbol("FebruaryRadio"), "February");
        oCCMarchRB = new XRadioButton(this, 522, new Point(240, 114), new Dimension(220, 20), "March");
        oCCMarchRB.HyperLabel = new HyperLabel(new __Symbol("MarchRB"), "March");
        oCCAprilRB = new XRadioButton(this, 523, new Point(240, 140), new Dimension(220, 20), "April");
        oCCAprilRB.HyperLabel = new HyperLabel(new __Symbol("AprilRB"), "April");
        MayRadio = new XRadioButton(this, 524, new Point(240, 166), new Dimension(220, 20), "May");
        MayRadio.HyperLabel = new HyperLabel(new __Symbol("MayRadio"), "May");
        oCCJuneRB = new XRadioButton(this, 525, new Point(240, 192), new Dimension(220, 20), "June");
        oCCJuneRB.HyperLabel = new HyperLabel(new __Symbol("JuneRB"), "June");
        JulyRadio = new XRadioButton(this, 526, new Point(240, 218), new Dimension(220, 20), "July");
        JulyRadio.HyperLabel = new HyperLabel(new __Symbol("JulyRadio"), "July");
        AugustRadio = new XRadioButton(this, 527, new Point(240, 244), new Dimension(220, 20), "August");
        AugustRadio.HyperLabel = new HyperLabel(new __Symbol("AugustRadio"), "August");
        oCCSeptRB = new XRadioButton(this, 528, new Point(240, 270), new Dimension(220, 20), "Sept");
        oCCSeptRB.HyperLabel = new HyperLabel(new __Symbol("SeptRB"), "Sept");
        OctoberRadio = new XRadioButton(this, 529, new Point(240, 296), new Dimension(220, 20), "October");
        OctoberRadio.HyperLabel = new HyperLabel(new __Symbol("OctoberRadio"), "October");
        NovemberRadio = new XRadioButton(this, 530, new Point(240, 322), new Dimension(220, 20), "November");
        NovemberRadio.HyperLabel = new HyperLabel(new __Symbol("NovemberRadio"), "November");
        oCCDecRB = new XRadioButton(this, 531, new Point(240, 348), new Dimension(220, 20), "Dec");
        oCCDecRB.HyperLabel = new HyperLabel(new __Symbol("DecRB"), "Dec");
        oCCYrEndRB = new XRadioButton(this, 532, new Point(240, 374), new Dimension(220, 20), "Yr End");
        oCCYrEndRB.HyperLabel = new HyperLabel(new __Symbol("YrEndRB"), "Yr End");
        oCCPrePrimaryRB = new XRadioButton(this, 533, new Point(240, 400), new Dimension(220, 20), "Pre Primary");
        oCCPrePrimaryRB.HyperLabel = new HyperLabel(new __Symbol("PrePrimaryRB"), "Pre Primary");
        oCCPreGeneralRB = new XRadioButton(this, 534, new Point(240, 426), new Dimension(220, 20), "Pre General");
        oCCPreGeneralRB.HyperLabel = new HyperLabel(new __Symbol("PreGeneralRB"), "Pre General");
        oCCPreRunoffRB = new XRadioButton(this, 535, new Point(240, 452), new Dimension(220, 20), "Pre Runoff");
        oCCPreRunoffRB.HyperLabel = new HyperLabel(new __Symbol("PreRunoffRB"), "Pre Runoff");
        // Id 536, index 36, opens the third column at x = 10 + 230 × 2 = 470.
        oCCPreSpecialRB = new XRadioButton(this, 536, new Point(470, 10), new Dimension(220, 20), "Pre Special");
        oCCPreSpecialRB.HyperLabel = new HyperLabel(new __Symbol("PreSpecialRB"), "Pre Special");
        oCCPreConvRB = new XRadioButton(this, 537, new Point(470, 36), new Dimension(220, 20), "Pre Conv");
        oCCPreConvRB.HyperLabel = new HyperLabel(new __Symbol("PreConvRB"), "Pre Conv");
        oCCPostGeneralRB = new XRadioButton(this, 538, new Point(470, 62), new Dimension(220, 20), "Post General");
        oCCPostGeneralRB.HyperLabel = new HyperLabel(new __Symbol("PostGeneralRB"), "Post General");
        oCCPostRunoffRB = new XRadioButton(this, 539, new Point(470, 88), new Dimension(220, 20), "Post Runoff");
        oCCPostRunoffRB.HyperLabel = new HyperLabel(new __Symbol("PostRunoffRB"), "Post Runoff");
        oCCPostSpecialRB = new XRadioButton(this, 540, new Point(470, 114), new Dimension(220, 20), "Post Special");
        oCCPostSpecialRB.HyperLabel = new HyperLabel(new __Symbol("PostSpecialRB"), "Post Special");
        oCCPostConvRB = new XRadioButton(this, 541, new Point(470, 140), new Dimension(220, 20), "Post Conv");
        oCCPostConvRB.HyperLabel = new HyperLabel(new __Symbol("PostConvRB"), "Post Conv");
        // Both ids and points are literals that follow the grid by hand. Inserting a control
        // anywhere in the sequence means rewriting the id and point of every later control to keep
        // the pattern and the one-id-per-row order.
        oDCElDateSLE = new XDateSLE(this, 542, new Point(470, 166), new Dimension(220, 22));
        oDCElDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElDateSLE"), "El Date");
        oDCStateSLE = new XStateSLE(this, 543, new Point(470, 192), new Dimension(220, 22));
        oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
        oDCMonthlyfx = new XFixedText10Bold(this, 544, new Point(470, 218), new Dimension(220, 20), "Monthlyfx");
        oDCMonthlyfx.HyperLabel = new HyperLabel(new __Symbol("Monthlyfx"), "Monthlyfx");
        oDCPreElectFx = new XFixedText10Bold(this, 545, new Point(470, 244), new Dimension(220, 20), "Pre Elect");
        oDCPreElectFx.HyperLabel = new HyperLabel(new __Symbol("PreElectFx"), "Pre Elect");
        oDCPostElectFx = new XFixedText10Bold(this, 546, new Point(470, 270), new Dimension(220, 20), "Post Elect");
        oDCPostElectFx.HyperLabel = new HyperLabel(new __Symbol("PostElectFx"), "Post Elect");
        oDCElDateFx = new XFixedText10(this, 547, new Point(470, 296), new Dimension(220, 20), "El Date");
        oDCElDateFx.HyperLabel = new HyperLabel(new __Symbol("ElDateFx"), "El Date");
        oDCStateFx = new XFixedText10(this, 548, new Point(470, 322), new Dimension(220, 20), "State");
        oDCStateFx.HyperLabel = new HyperLabel(new __Symbol("StateFx"), "State");
        // oDCOnHandSLE and the oCCPBOnHand check box sit on consecutive rows of the third column
        // (y = 348 and 374), as do YearBeginCashEdit and oCCPBYrBeginCash (y = 400 and 426). The
        // constructor links each pair only by this placement.
        oDCOnHandSLE = new XNumberSLE(this, 549, new Point(470, 348), new Dimension(220, 22));
        oDCOnHandSLE.HyperLabel = new HyperLabel(new __Symbol("OnHandSLE"), "On Hand");
        oCCPBOnHand = new XCheckBox10(this, 550, new Point(470, 374), new Dimension(220, 20), "On Hand");
        oCCPBOnHand.HyperLabel = new HyperLabel(new __Symbol("PBOnHand"), "On Hand");
        YearBeginCashEdit = new XNumberSLE(this, 551, new Point(470, 400), new Dimension(220, 22));
        YearBeginCashEdit.HyperLabel = new HyperLabel(new __Symbol("YearBeginCashEdit"), "Year Begin Cash");
        oCCPBYrBeginCash = new XCheckBox10(this, 552, new Point(470, 426), new Dimension(220, 20), "Yr Begin Cash");
        oCCPBYrBeginCash.HyperLabel = new HyperLabel(new __Symbol("PBYrBeginCash"), "Yr Begin Cash");
        // The cash group box uses VO.GroupBox, written out in full, unlike the XGroupBox used for
        // the report-date, election and amended groups.
        oDCCashGB = new VO.GroupBox(this, 553, new Point(470, 452), new Dimension(220, 20), "Cash");
        oDCCashGB.HyperLabel = new HyperLabel(new __Symbol("CashGB"), "Cash");
        // Id 554, index 54, starts the fourth column at x = 10 + 230 × 3 = 700.
        YearBeginCashLabel = new XFixedText10(this, 554, new Point(700, 10), new Dimension(220, 20), "Year Begin Cash");
        YearBeginCashLabel.HyperLabel = new HyperLabel(new __Symbol("YearBeginCashLabel"), "Year Begin Cash");
        oDCOnHandFx = new XFixedText10(this, 555, new Point(700, 36), new Dimension(220, 20), "On Hand");
        oDCOnHandFx.HyperLabel = new HyperLabel(new __Symbol("OnHandFx"), "On Hand");
        oDCCycleFx = new XFixedText10(this, 556, new Point(700, 62), new Dimension(220, 20), "Cycle");
        oDCCycleFx.HyperLabel = new HyperLabel(new __Symbol("CycleFx"), "Cycle");
        oDCAddrChangeCBX = new XCheckBox10(this, 557, new Point(700, 88), new Dimension(220, 20), "Addr Change");
        oDCAddrChangeCBX.HyperLabel = new HyperLabel(new __Symbol("AddrChangeCBX"), "Addr Change");
        oDCQuarterlyFx = new XFixedText10Bold(this, 558, new Point(700, 114), new Dimension(220, 20), "Quarterly");
        oDCQuarterlyFx.HyperLabel = new HyperLabel(new __Symbol("QuarterlyFx"), "Quarterly");
        oDCPostElectionCBX = new XCheckBox10(this, 559, new Point(700, 140), new Dimension(220, 20), "Post Election");
        oDCPostElectionCBX.HyperLabel = new HyperLabel(new __Symbol("PostElectionCBX"), "Post Election");
        // AuditCheck, id 560, is the last of the 61 controls (ids 500 to 560). Index 60 falls in
        // column 3, row 6, which gives (700, 10 + 26 × 6) = (700, 166).
        AuditCheck = new XCheckBox10(this, 560, new Point(700, 166), new Dimension(220, 20), "Audit");
        AuditCheck.HyperLabel = new HyperLabel(new __Symbol("AuditCheck"), "Audit");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCApril15RB, "Q1" }),
            new __Array(new __Usual[] { oCCJuly15RB, "Q2" }),
            new __Array(new __Usual[] { oCCOctober15RB, "Q3" }),
            new __Array(new __Usual[] { oCCYearEndRB, "YE" }),
            new __Array(new __Usual[] { oCCMidYearRB, "MY" }),
            new __Array(new __Usual[] { oCCTerminateRB, "TER" }),
            new __Array(new __Usual[] { oCCMarchRB, "M3" }),
            new __Array(new __Usual[] { oCCAprilRB, "M4" }),
            new __Array(new __Usual[] { oCCJuneRB, "M6" }),
            new __Array(new __Usual[] { oCCSeptRB, "M9" }),
            new __Array(new __Usual[] { oCCDecRB, "M12" }),
            new __Array(new __Usual[] { oCCYrEndRB, "MYE" }),
            new __Array(new __Usual[] { oCCPrePrimaryRB, "12P" }),
            new __Array(new __Usual[] { oCCPreGeneralRB, "12G" }),
            new __Array(new __Usual[] { oCCPreRunoffRB, "12R" }),
            new __Array(new __Usual[] { oCCPreSpecialRB, "12S" }),
            new __Array(new __Usual[] { oCCPreConvRB, "12C" }),
            new __Array(new __Usual[] { oCCPostGeneralRB, "30G" }),
            new __Array(new __Usual[] { oCCPostRunoffRB, "30R" }),
            new __Array(new __Usual[] { oCCPostSpecialRB, "30S" }),
            new __Array(new __Usual[] { oCCPostConvRB, "30D" }) }));
        // FillUsing must follow the creation of every radio button because it reads the field
        // values at the moment it is called. __PlainLayout runs only after all controls and the
        // group's button list exist, so it covers the full set.
        __PlainLayout();
        // PostInit gets the same argument array as the base constructor and runs last, so it can
        // rely on every field above being assigned.
        PostInit(args);
    }
}
