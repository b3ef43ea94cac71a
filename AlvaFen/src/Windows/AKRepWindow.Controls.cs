// Constructor of AKRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class AKRepWindow
{
    /// <summary>
    /// Builds the Alaska window at fixed positions. Inputs and radio buttons go down a left column
    /// at x=10, and status and total texts go down a right column at x=240. Every control is 26
    /// pixels below the one before it, and ids run from 500 in creation order. The radio groups are
    /// filled, __PlainLayout is applied, and PostInit runs last.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public AKRepWindow(params __Usual[] args) : base(args)
    {
        // Each control sits at y = 10 + 26*k, where k is its place in the column. For example,
        // OnHandSLE is fourth (k=3), so it sits at y=88.
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCElDateSLE = new XDateSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCElDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElDateSLE"), "El Date");
        oDCOnHandSLE = new XNumberSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCOnHandSLE.HyperLabel = new HyperLabel(new __Symbol("OnHandSLE"), "On Hand");
        oDCLastIncomeSLE = new XNumberSLE(this, 504, new Point(10, 114), new Dimension(220, 22));
        oDCLastIncomeSLE.HyperLabel = new HyperLabel(new __Symbol("LastIncomeSLE"), "Last Income");
        oDCLastExpendSLE = new XNumberSLE(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCLastExpendSLE.HyperLabel = new HyperLabel(new __Symbol("LastExpendSLE"), "Last Expend");
        // The group box is a 20-pixel row of its own, and its buttons are placed below it, not
        // inside it. Which buttons belong to the group comes from FillUsing further down, not from
        // where they sit.
        oDCElectionRBG = new VO.RadioButtonGroup(this, 506, new Point(10, 166), new Dimension(220, 20), "Election");
        oDCElectionRBG.HyperLabel = new HyperLabel(new __Symbol("ElectionRBG"), "Election");
        oDCElDateFx = new VO.FixedText(this, 507, new Point(10, 192), new Dimension(220, 20), "El Date");
        oDCElDateFx.HyperLabel = new HyperLabel(new __Symbol("ElDateFx"), "El Date");
        oCCMunicipalRB = new VO.RadioButton(this, 508, new Point(10, 218), new Dimension(220, 20), "Municipal");
        oCCMunicipalRB.HyperLabel = new HyperLabel(new __Symbol("MunicipalRB"), "Municipal");
        oCCPrimaryRB = new VO.RadioButton(this, 509, new Point(10, 244), new Dimension(220, 20), "Primary");
        oCCPrimaryRB.HyperLabel = new HyperLabel(new __Symbol("PrimaryRB"), "Primary");
        oCCGeneralRB = new VO.RadioButton(this, 510, new Point(10, 270), new Dimension(220, 20), "General");
        oCCGeneralRB.HyperLabel = new HyperLabel(new __Symbol("GeneralRB"), "General");
        oCCOtherRB = new VO.RadioButton(this, 511, new Point(10, 296), new Dimension(220, 20), "Other");
        oCCOtherRB.HyperLabel = new HyperLabel(new __Symbol("OtherRB"), "Other");
        oDCReportRBG = new VO.RadioButtonGroup(this, 512, new Point(10, 322), new Dimension(220, 20), "Report");
        oDCReportRBG.HyperLabel = new HyperLabel(new __Symbol("ReportRBG"), "Report");
        oCCYearStartRB = new VO.RadioButton(this, 513, new Point(10, 348), new Dimension(220, 20), "Year Start");
        oCCYearStartRB.HyperLabel = new HyperLabel(new __Symbol("YearStartRB"), "Year Start");
        oCCDay30RB = new VO.RadioButton(this, 514, new Point(10, 374), new Dimension(220, 20), "Day30");
        oCCDay30RB.HyperLabel = new HyperLabel(new __Symbol("Day30RB"), "Day30");
        oCCDay7RB = new VO.RadioButton(this, 515, new Point(10, 400), new Dimension(220, 20), "Day7");
        oCCDay7RB.HyperLabel = new HyperLabel(new __Symbol("Day7RB"), "Day7");
        oCCDay105RB = new VO.RadioButton(this, 516, new Point(10, 426), new Dimension(220, 20), "Day105");
        oCCDay105RB.HyperLabel = new HyperLabel(new __Symbol("Day105RB"), "Day105");
        oCCYearEndRB = new VO.RadioButton(this, 517, new Point(10, 452), new Dimension(220, 20), "Year End");
        oCCYearEndRB.HyperLabel = new HyperLabel(new __Symbol("YearEndRB"), "Year End");
        // The right column starts again at y=10. The progress bar is 18 pixels tall, and the texts
        // after it are 20.
        oDCPrintBar = new XProgressBar(this, 518, new Point(240, 10), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // FxHelp is a plain XFixedText here, not the XHelpText the Pennsylvania window uses.
        oDCFxHelp = new XFixedText(this, 519, new Point(240, 36), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCToFx = new VO.FixedText(this, 520, new Point(240, 62), new Dimension(220, 20), "To");
        oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
        oDCTotalFx = new XFixedText(this, 521, new Point(240, 88), new Dimension(220, 20), "Total");
        oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
        oDCFxCTotal = new XFixedText(this, 522, new Point(240, 114), new Dimension(220, 20), "");
        oDCFxCTotal.HyperLabel = new HyperLabel(new __Symbol("FxCTotal"), "");
        oDCFxDTotal = new XFixedText(this, 523, new Point(240, 140), new Dimension(220, 20), "");
        oDCFxDTotal.HyperLabel = new HyperLabel(new __Symbol("FxDTotal"), "");
        oDCOnHandFx = new XFixedText(this, 524, new Point(240, 166), new Dimension(220, 20), "On Hand");
        oDCOnHandFx.HyperLabel = new HyperLabel(new __Symbol("OnHandFx"), "On Hand");
        oDCIncomeFx = new XFixedText(this, 525, new Point(240, 192), new Dimension(220, 20), "Income");
        oDCIncomeFx.HyperLabel = new HyperLabel(new __Symbol("IncomeFx"), "Income");
        oDCExpendituresFx = new XFixedText(this, 526, new Point(240, 218), new Dimension(220, 20), "Expenditures");
        oDCExpendituresFx.HyperLabel = new HyperLabel(new __Symbol("ExpendituresFx"), "Expenditures");
        oDCPeriodGB = new VO.GroupBox(this, 527, new Point(240, 244), new Dimension(220, 20), "Period");
        oDCPeriodGB.HyperLabel = new HyperLabel(new __Symbol("PeriodGB"), "Period");
        oDCFxDCampTotal = new XFixedText(this, 528, new Point(240, 270), new Dimension(220, 20), "");
        oDCFxDCampTotal.HyperLabel = new HyperLabel(new __Symbol("FxDCampTotal"), "");
        oDCFxCCampTotal = new XFixedText(this, 529, new Point(240, 296), new Dimension(220, 20), "");
        oDCFxCCampTotal.HyperLabel = new HyperLabel(new __Symbol("FxCCampTotal"), "");
        oDCLastTotalFx = new XFixedText(this, 530, new Point(240, 322), new Dimension(220, 20), "Last Total");
        oDCLastTotalFx.HyperLabel = new HyperLabel(new __Symbol("LastTotalFx"), "Last Total");
        oDCCampTotalFx = new XFixedText(this, 531, new Point(240, 348), new Dimension(220, 20), "Camp Total");
        oDCCampTotalFx.HyperLabel = new HyperLabel(new __Symbol("CampTotalFx"), "Camp Total");
        oDCFxBalance = new XFixedText(this, 532, new Point(240, 374), new Dimension(220, 20), "");
        oDCFxBalance.HyperLabel = new HyperLabel(new __Symbol("FxBalance"), "");
        oDCBalanceFx = new XFixedText(this, 533, new Point(240, 400), new Dimension(220, 20), "Balance");
        oDCBalanceFx.HyperLabel = new HyperLabel(new __Symbol("BalanceFx"), "Balance");
        // The buttons sit at y=488, below the last radio button, which ends at 452+20 = 472.
        oCCPBDisplay = new XPushButton(this, 534, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, 535, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        Caption = "Alaska Disclosure Report";
        Size = new Dimension(500, 610);
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCElectionRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCMunicipalRB, "M" }),
            new __Array(new __Usual[] { oCCPrimaryRB, "P" }),
            new __Array(new __Usual[] { oCCGeneralRB, "G" }),
            new __Array(new __Usual[] { oCCOtherRB, "O" }) }));
        // The report group works the same way: Day30 gives "30D" and Year End gives "YE".
        oDCReportRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCYearStartRB, "YS" }),
            new __Array(new __Usual[] { oCCDay30RB, "30D" }),
            new __Array(new __Usual[] { oCCDay7RB, "7D" }),
            new __Array(new __Usual[] { oCCDay105RB, "105D" }),
            new __Array(new __Usual[] { oCCYearEndRB, "YE" }) }));
        // The layout is applied only after every control and both groups are set up. PostInit
        // comes last, so it sees the finished window.
        __PlainLayout();
        PostInit(args);
    }
}
