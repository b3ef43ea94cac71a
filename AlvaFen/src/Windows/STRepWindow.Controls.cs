// Constructor of STRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class STRepWindow
{
    /// <summary>
    /// The attribute names the positional parameters oWindow, oResourceID and iCtlID packed into
    /// args. The constructor forwards args whole to the base window before any control is created
    /// with this as owner.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public STRepWindow(params __Usual[] args) : base(args)
    {
        // This window builds 69 controls with ids 500 to 568. They fill columns of 18 rows spaced
        // 26 pixels apart from y 10: ids 500–517 at x 10, 518–535 at x 240, 536–553 at x 470, and
        // 554–566 at x 700. The two buttons, 567 and 568, share a separate row.
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // Each code field is followed in the next row by an XDescControl: CatSLE at id 502 then
        // CatDSLE at 503, and PGYRSLE at 504 then PGYRDSLE at 505.
        oDCCatSLE = new XCategorySLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCCatSLE.HyperLabel = new HyperLabel(new __Symbol("CatSLE"), "Cat");
        oDCCatDSLE = new XDescControl(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCCatDSLE.HyperLabel = new HyperLabel(new __Symbol("CatDSLE"), "Cat D");
        oDCPGYRSLE = new XPGYRSLE(this, 504, new Point(10, 114), new Dimension(220, 22));
        oDCPGYRSLE.HyperLabel = new HyperLabel(new __Symbol("PGYRSLE"), "PGYR");
        oDCPGYRDSLE = new XDescControl(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCPGYRDSLE.HyperLabel = new HyperLabel(new __Symbol("PGYRDSLE"), "PGYRD");
        // CycleStartSLE is a date field at y 166 and AmtFwdSLE a number field at y 192. Both are
        // plain entry controls with no pairing or grouping set up in this constructor.
        oDCCycleStartSLE = new XDateSLE(this, 506, new Point(10, 166), new Dimension(220, 22));
        oDCCycleStartSLE.HyperLabel = new HyperLabel(new __Symbol("CycleStartSLE"), "Cycle Start");
        oDCAmtFwdSLE = new XNumberSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCAmtFwdSLE.HyperLabel = new HyperLabel(new __Symbol("AmtFwdSLE"), "Amt Fwd");
        // StateSLE is its own XStateSLE type. CmteIDSLE is a plain text field.
        oDCStateSLE = new XStateSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
        oDCCmteIDSLE = new XTextSLE(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCCmteIDSLE.HyperLabel = new HyperLabel(new __Symbol("CmteIDSLE"), "Cmte ID");
        // The C and E number fields come in pairs, mostly C before E. For the Period pair, E (id
        // 513) is created before C (id 514), so their ids and rows follow that order.
        oDCItemCSLE = new XNumberSLE(this, 510, new Point(10, 270), new Dimension(220, 22));
        oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
        oDCItemESLE = new XNumberSLE(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCItemESLE.HyperLabel = new HyperLabel(new __Symbol("ItemESLE"), "Item E");
        // This group box takes one row slot at y 322 between ItemESLE and PeriodESLE, with its
        // caption equal to its own name.
        oDCGroupBox1 = new VO.GroupBox(this, 512, new Point(10, 322), new Dimension(220, 20), "Group Box1");
        oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box1");
        oDCPeriodESLE = new XNumberSLE(this, 513, new Point(10, 348), new Dimension(220, 22));
        oDCPeriodESLE.HyperLabel = new HyperLabel(new __Symbol("PeriodESLE"), "Period E");
        oDCPeriodCSLE = new XNumberSLE(this, 514, new Point(10, 374), new Dimension(220, 22));
        oDCPeriodCSLE.HyperLabel = new HyperLabel(new __Symbol("PeriodCSLE"), "Period C");
        oDCElectionCSLE = new XNumberSLE(this, 515, new Point(10, 400), new Dimension(220, 22));
        oDCElectionCSLE.HyperLabel = new HyperLabel(new __Symbol("ElectionCSLE"), "Election C");
        oDCElectionESLE = new XNumberSLE(this, 516, new Point(10, 426), new Dimension(220, 22));
        oDCElectionESLE.HyperLabel = new HyperLabel(new __Symbol("ElectionESLE"), "Election E");
        oDCCycleCSLE = new XNumberSLE(this, 517, new Point(10, 452), new Dimension(220, 22));
        oDCCycleCSLE.HyperLabel = new HyperLabel(new __Symbol("CycleCSLE"), "Cycle C");
        // Id 518 is the first of the second column at (240, 10). This splits the Cycle pair across
        // columns: CycleCSLE ends the first column at (10, 452) and CycleESLE starts the next.
        oDCCycleESLE = new XNumberSLE(this, 518, new Point(240, 10), new Dimension(220, 22));
        oDCCycleESLE.HyperLabel = new HyperLabel(new __Symbol("CycleESLE"), "Cycle E");
        oDCYearCSLE = new XNumberSLE(this, 519, new Point(240, 36), new Dimension(220, 22));
        oDCYearCSLE.HyperLabel = new HyperLabel(new __Symbol("YearCSLE"), "Year C");
        oDCYearESLE = new XNumberSLE(this, 520, new Point(240, 62), new Dimension(220, 22));
        oDCYearESLE.HyperLabel = new HyperLabel(new __Symbol("YearESLE"), "Year E");
        // AlphaCBX and the later check boxes are XCheckBox controls, each 20 pixels tall in a
        // 26-pixel slot.
        oDCAlphaCBX = new XCheckBox(this, 521, new Point(240, 88), new Dimension(220, 20), "Alpha");
        oDCAlphaCBX.HyperLabel = new HyperLabel(new __Symbol("AlphaCBX"), "Alpha");
        oDCStartPageSLE = new XNumberSLE(this, 522, new Point(240, 114), new Dimension(220, 22));
        oDCStartPageSLE.HyperLabel = new HyperLabel(new __Symbol("StartPageSLE"), "Start Page");
        // The radio button group is created before its six buttons. The buttons belong to it only
        // once FillUsing runs near the end, which needs all six button fields already assigned.
        oDCNStyleRBG = new VO.RadioButtonGroup(this, 523, new Point(240, 140), new Dimension(220, 20), "NStyle");
        oDCNStyleRBG.HyperLabel = new HyperLabel(new __Symbol("NStyleRBG"), "NStyle");
        // The NStyle buttons take ids 524 to 529 and rows y 166 to 296 in the second column. Each
        // is tied to a code from 1 to 6, following its number.
        oCCNStyle1RB = new VO.RadioButton(this, 524, new Point(240, 166), new Dimension(220, 20), "NStyle1");
        oCCNStyle1RB.HyperLabel = new HyperLabel(new __Symbol("NStyle1RB"), "NStyle1");
        oCCNStyle2RB = new VO.RadioButton(this, 525, new Point(240, 192), new Dimension(220, 20), "NStyle2");
        oCCNStyle2RB.HyperLabel = new HyperLabel(new __Symbol("NStyle2RB"), "NStyle2");
        oCCNStyle3RB = new VO.RadioButton(this, 526, new Point(240, 218), new Dimension(220, 20), "NStyle3");
        oCCNStyle3RB.HyperLabel = new HyperLabel(new __Symbol("NStyle3RB"), "NStyle3");
        oCCNStyle4RB = new VO.RadioButton(this, 527, new Point(240, 244), new Dimension(220, 20), "NStyle4");
        oCCNStyle4RB.HyperLabel = new HyperLabel(new __Symbol("NStyle4RB"), "NStyle4");
        oCCNStyle5RB = new VO.RadioButton(this, 528, new Point(240, 270), new Dimension(220, 20), "NStyle5");
        oCCNStyle5RB.HyperLabel = new HyperLabel(new __Symbol("NStyle5RB"), "NStyle5");
        oCCNStyle6RB = new VO.RadioButton(this, 529, new Point(240, 296), new Dimension(220, 20), "NStyle6");
        oCCNStyle6RB.HyperLabel = new HyperLabel(new __Symbol("NStyle6RB"), "NStyle6");
        // The check boxes for Occupation, Employer, Empl Addr, PGYR, Cont Desc and In Kind Desc
        // run down the second column at y 322 to 452, ids 530 to 535.
        oDCOccupationCBX = new XCheckBox(this, 530, new Point(240, 322), new Dimension(220, 20), "Occupation");
        oDCOccupationCBX.HyperLabel = new HyperLabel(new __Symbol("OccupationCBX"), "Occupation");
        oDCEmployerCBX = new XCheckBox(this, 531, new Point(240, 348), new Dimension(220, 20), "Employer");
        oDCEmployerCBX.HyperLabel = new HyperLabel(new __Symbol("EmployerCBX"), "Employer");
        oDCEmplAddrCBX = new XCheckBox(this, 532, new Point(240, 374), new Dimension(220, 20), "Empl Addr");
        oDCEmplAddrCBX.HyperLabel = new HyperLabel(new __Symbol("EmplAddrCBX"), "Empl Addr");
        oDCPGYRCBX = new XCheckBox(this, 533, new Point(240, 400), new Dimension(220, 20), "PGYR");
        oDCPGYRCBX.HyperLabel = new HyperLabel(new __Symbol("PGYRCBX"), "PGYR");
        oDCContDescCBX = new XCheckBox(this, 534, new Point(240, 426), new Dimension(220, 20), "Cont Desc");
        oDCContDescCBX.HyperLabel = new HyperLabel(new __Symbol("ContDescCBX"), "Cont Desc");
        oDCInKindDescCBX = new XCheckBox(this, 535, new Point(240, 452), new Dimension(220, 20), "In Kind Desc");
        oDCInKindDescCBX.HyperLabel = new HyperLabel(new __Symbol("InKindDescCBX"), "In Kind Desc");
        // Id 536 fills the second column's eighteen rows, so placement wraps to x 470 (240 plus
        // 230) and y restarts at 10.
        oDCInKindTotCBX = new XCheckBox(this, 536, new Point(470, 10), new Dimension(220, 20), "In Kind Tot");
        oDCInKindTotCBX.HyperLabel = new HyperLabel(new __Symbol("InKindTotCBX"), "In Kind Tot");
        oDCUnitemizedTotCBX = new XCheckBox(this, 537, new Point(470, 36), new Dimension(220, 20), "Unitemized Tot");
        oDCUnitemizedTotCBX.HyperLabel = new HyperLabel(new __Symbol("UnitemizedTotCBX"), "Unitemized Tot");
        oDCReportAggrCBX = new XCheckBox(this, 538, new Point(470, 62), new Dimension(220, 20), "Report Aggr");
        oDCReportAggrCBX.HyperLabel = new HyperLabel(new __Symbol("ReportAggrCBX"), "Report Aggr");
        oDCElectionAggrCBX = new XCheckBox(this, 539, new Point(470, 88), new Dimension(220, 20), "Election Aggr");
        oDCElectionAggrCBX.HyperLabel = new HyperLabel(new __Symbol("ElectionAggrCBX"), "Election Aggr");
        oDCYearAggrCBX = new XCheckBox(this, 540, new Point(470, 114), new Dimension(220, 20), "Year Aggr");
        oDCYearAggrCBX.HyperLabel = new HyperLabel(new __Symbol("YearAggrCBX"), "Year Aggr");
        oDCCycleAggrCBX = new XCheckBox(this, 541, new Point(470, 140), new Dimension(220, 20), "Cycle Aggr");
        oDCCycleAggrCBX.HyperLabel = new HyperLabel(new __Symbol("CycleAggrCBX"), "Cycle Aggr");
        // FixedText4 and FixedText5 are plain VO.FixedText controls whose captions are just their
        // own names.
        oDCFixedText4 = new VO.FixedText(this, 542, new Point(470, 166), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCFixedText5 = new VO.FixedText(this, 543, new Point(470, 192), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        oDCCategoryFx = new XFixedText(this, 544, new Point(470, 218), new Dimension(220, 20), "Category");
        oDCCategoryFx.HyperLabel = new HyperLabel(new __Symbol("CategoryFx"), "Category");
        oDCPGYRFx = new XFixedText(this, 545, new Point(470, 244), new Dimension(220, 20), "PGYR");
        oDCPGYRFx.HyperLabel = new HyperLabel(new __Symbol("PGYRFx"), "PGYR");
        oDCCycleBeginFx = new VO.FixedText(this, 546, new Point(470, 270), new Dimension(220, 20), "Cycle Begin");
        oDCCycleBeginFx.HyperLabel = new HyperLabel(new __Symbol("CycleBeginFx"), "Cycle Begin");
        oDCFwdFx = new XFixedText(this, 547, new Point(470, 296), new Dimension(220, 20), "Fwd");
        oDCFwdFx.HyperLabel = new HyperLabel(new __Symbol("FwdFx"), "Fwd");
        oDCStartPageFx = new XFixedText(this, 548, new Point(470, 322), new Dimension(220, 20), "Start Page");
        oDCStartPageFx.HyperLabel = new HyperLabel(new __Symbol("StartPageFx"), "Start Page");
        oDCStateFx = new VO.FixedText(this, 549, new Point(470, 348), new Dimension(220, 20), "State");
        oDCStateFx.HyperLabel = new HyperLabel(new __Symbol("StateFx"), "State");
        oDCCmteIDFx = new VO.FixedText(this, 550, new Point(470, 374), new Dimension(220, 20), "Cmte ID");
        oDCCmteIDFx.HyperLabel = new HyperLabel(new __Symbol("CmteIDFx"), "Cmte ID");
        // The Threshold group box, like the others in this window, occupies a single 220 by 20 row
        // slot.
        oDCThresholdGB = new VO.GroupBox(this, 551, new Point(470, 400), new Dimension(220, 20), "Threshold");
        oDCThresholdGB.HyperLabel = new HyperLabel(new __Symbol("ThresholdGB"), "Threshold");
        // PGYRFx1 and PGYRFx2 use their own field names as both text and caption.
        oDCPGYRFx1 = new XFixedText(this, 552, new Point(470, 426), new Dimension(220, 20), "PGYRFx1");
        oDCPGYRFx1.HyperLabel = new HyperLabel(new __Symbol("PGYRFx1"), "PGYRFx1");
        oDCPGYRFx2 = new XFixedText(this, 553, new Point(470, 452), new Dimension(220, 20), "PGYRFx2");
        oDCPGYRFx2.HyperLabel = new HyperLabel(new __Symbol("PGYRFx2"), "PGYRFx2");
        // Id 554 follows the third column's last row at (470, 452), so the fourth column starts
        // here at x 700.
        oDCItemFx = new XFixedText(this, 554, new Point(700, 10), new Dimension(220, 20), "Item");
        oDCItemFx.HyperLabel = new HyperLabel(new __Symbol("ItemFx"), "Item");
        oDCPeriodFx = new XFixedText(this, 555, new Point(700, 36), new Dimension(220, 20), "Period");
        oDCPeriodFx.HyperLabel = new HyperLabel(new __Symbol("PeriodFx"), "Period");
        oDCElectionFx = new XFixedText(this, 556, new Point(700, 62), new Dimension(220, 20), "Election");
        oDCElectionFx.HyperLabel = new HyperLabel(new __Symbol("ElectionFx"), "Election");
        oDCYearFx = new XFixedText(this, 557, new Point(700, 88), new Dimension(220, 20), "Year");
        oDCYearFx.HyperLabel = new HyperLabel(new __Symbol("YearFx"), "Year");
        oDCCycleFx = new XFixedText(this, 558, new Point(700, 114), new Dimension(220, 20), "Cycle");
        oDCCycleFx.HyperLabel = new HyperLabel(new __Symbol("CycleFx"), "Cycle");
        // The Print group box sits at (700, 140), between the Cycle label and the Aggregate label.
        oDCPrintGB = new VO.GroupBox(this, 559, new Point(700, 140), new Dimension(220, 20), "Print");
        oDCPrintGB.HyperLabel = new HyperLabel(new __Symbol("PrintGB"), "Print");
        oDCAggregateFx = new XFixedText(this, 560, new Point(700, 166), new Dimension(220, 20), "Aggregate");
        oDCAggregateFx.HyperLabel = new HyperLabel(new __Symbol("AggregateFx"), "Aggregate");
        oDCReceiptsFx = new XFixedText(this, 561, new Point(700, 192), new Dimension(220, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        oDCDisbFx = new XFixedText(this, 562, new Point(700, 218), new Dimension(220, 20), "Disb");
        oDCDisbFx.HyperLabel = new HyperLabel(new __Symbol("DisbFx"), "Disb");
        // FxReceipts and FxDisb start with no text and empty captions, unlike the captioned
        // ReceiptsFx and DisbFx above them.
        oDCFxReceipts = new XFixedText(this, 563, new Point(700, 244), new Dimension(220, 20), "");
        oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "");
        oDCFxDisb = new XFixedText(this, 564, new Point(700, 270), new Dimension(220, 20), "");
        oDCFxDisb.HyperLabel = new HyperLabel(new __Symbol("FxDisb"), "");
        // Here FxHelp is an XFixedText with empty text, placed at (700, 296).
        oDCFxHelp = new XFixedText(this, 565, new Point(700, 296), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The progress bar is the thirteenth and last control of the fourth column, ids 554 to
        // 566, at y 322.
        oDCPrintBar = new XProgressBar(this, 566, new Point(700, 322), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // The buttons share a row at y 488, below every column, which all end by 452 + 22 = 474.
        // Display is at x 10 and Cancel Abort at x 120.
        oCCPBDisplay = new XPushButton(this, 567, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, 568, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        Caption = "STRep Window";
        // A width of 960 covers the fourth column's right edge at 700 + 220 = 920. A height of 610
        // covers the buttons' bottom edge at 488 + 26 = 514.
        Size = new Dimension(960, 610);
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCNStyleRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCNStyle1RB, "1" }),
            new __Array(new __Usual[] { oCCNStyle2RB, "2" }),
            new __Array(new __Usual[] { oCCNStyle3RB, "3" }),
            new __Array(new __Usual[] { oCCNStyle4RB, "4" }),
            new __Array(new __Usual[] { oCCNStyle5RB, "5" }),
            new __Array(new __Usual[] { oCCNStyle6RB, "6" }) }));
        // The layout call follows the radio group fill, so it sees the group already holding its
        // buttons.
        __PlainLayout();
        // PostInit runs last with the same args, after every control field and the group contents
        // are set.
        PostInit(args);
    }
}
