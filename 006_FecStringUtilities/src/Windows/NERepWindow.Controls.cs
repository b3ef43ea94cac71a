// Constructor of NERepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class NERepWindow
{
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public NERepWindow(params __Usual[] args) : base(args)
    {
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCPDate1SLE = new XDateSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCPDate1SLE.HyperLabel = new HyperLabel(new __Symbol("PDate1SLE"), "PDate1");
        oDCPDate2SLE = new XDateSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCPDate2SLE.HyperLabel = new HyperLabel(new __Symbol("PDate2SLE"), "PDate2");
        oDCReceiptsSLE = new XNumberSLE(this, 504, new Point(10, 114), new Dimension(220, 22));
        oDCReceiptsSLE.HyperLabel = new HyperLabel(new __Symbol("ReceiptsSLE"), "Receipts");
        oDCExpendSLE = new XNumberSLE(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCExpendSLE.HyperLabel = new HyperLabel(new __Symbol("ExpendSLE"), "Expend");
        oDCOnHandSLE = new XNumberSLE(this, 506, new Point(10, 166), new Dimension(220, 22));
        oDCOnHandSLE.HyperLabel = new HyperLabel(new __Symbol("OnHandSLE"), "On Hand");
        oDCAdjustmentsSLE = new XNumberSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCAdjustmentsSLE.HyperLabel = new HyperLabel(new __Symbol("AdjustmentsSLE"), "Adjustments");
        oDCInvestmentsSLE = new XNumberSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCInvestmentsSLE.HyperLabel = new HyperLabel(new __Symbol("InvestmentsSLE"), "Investments");
        oDCPrintBar = new XProgressBar(this, 509, new Point(10, 244), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, 510, new Point(10, 270), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCFrom1Fx = new VO.FixedText(this, 511, new Point(10, 296), new Dimension(220, 20), "From1");
        oDCFrom1Fx.HyperLabel = new HyperLabel(new __Symbol("From1Fx"), "From1");
        oDCTo1Fx = new VO.FixedText(this, 512, new Point(10, 322), new Dimension(220, 20), "To1");
        oDCTo1Fx.HyperLabel = new HyperLabel(new __Symbol("To1Fx"), "To1");
        oDCFrom2Fx = new VO.FixedText(this, 513, new Point(10, 348), new Dimension(220, 20), "From2");
        oDCFrom2Fx.HyperLabel = new HyperLabel(new __Symbol("From2Fx"), "From2");
        oDCTo2Fx = new VO.FixedText(this, 514, new Point(10, 374), new Dimension(220, 20), "To2");
        oDCTo2Fx.HyperLabel = new HyperLabel(new __Symbol("To2Fx"), "To2");
        oDCContFx = new XFixedText(this, 515, new Point(10, 400), new Dimension(220, 20), "Cont");
        oDCContFx.HyperLabel = new HyperLabel(new __Symbol("ContFx"), "Cont");
        oDCNumberFx = new XFixedText(this, 516, new Point(10, 426), new Dimension(220, 20), "Number");
        oDCNumberFx.HyperLabel = new HyperLabel(new __Symbol("NumberFx"), "Number");
        oDCTotalFx = new XFixedText(this, 517, new Point(10, 452), new Dimension(220, 20), "Total");
        oDCTotalFx.HyperLabel = new HyperLabel(new __Symbol("TotalFx"), "Total");
        oDCCashFx = new XFixedText(this, 518, new Point(240, 10), new Dimension(220, 20), "Cash");
        oDCCashFx.HyperLabel = new HyperLabel(new __Symbol("CashFx"), "Cash");
        oDCFxCashCCount = new XFixedText(this, 519, new Point(240, 36), new Dimension(220, 20), "");
        oDCFxCashCCount.HyperLabel = new HyperLabel(new __Symbol("FxCashCCount"), "");
        oDCFxCashCTotal = new XFixedText(this, 520, new Point(240, 62), new Dimension(220, 20), "");
        oDCFxCashCTotal.HyperLabel = new HyperLabel(new __Symbol("FxCashCTotal"), "");
        oDCLoansFx = new XFixedText(this, 521, new Point(240, 88), new Dimension(220, 20), "Loans");
        oDCLoansFx.HyperLabel = new HyperLabel(new __Symbol("LoansFx"), "Loans");
        oDCFxLoanCount = new XFixedText(this, 522, new Point(240, 114), new Dimension(220, 20), "");
        oDCFxLoanCount.HyperLabel = new HyperLabel(new __Symbol("FxLoanCount"), "");
        oDCFxLoanCTotal = new XFixedText(this, 523, new Point(240, 140), new Dimension(220, 20), "");
        oDCFxLoanCTotal.HyperLabel = new HyperLabel(new __Symbol("FxLoanCTotal"), "");
        oDCInterestFx = new XFixedText(this, 524, new Point(240, 166), new Dimension(220, 20), "Interest");
        oDCInterestFx.HyperLabel = new HyperLabel(new __Symbol("InterestFx"), "Interest");
        oDCFxIntCCount = new XFixedText(this, 525, new Point(240, 192), new Dimension(220, 20), "");
        oDCFxIntCCount.HyperLabel = new HyperLabel(new __Symbol("FxIntCCount"), "");
        oDCFxIntCTotal = new XFixedText(this, 526, new Point(240, 218), new Dimension(220, 20), "");
        oDCFxIntCTotal.HyperLabel = new HyperLabel(new __Symbol("FxIntCTotal"), "");
        oDCInKindCFx = new XFixedText(this, 527, new Point(240, 244), new Dimension(220, 20), "In Kind C");
        oDCInKindCFx.HyperLabel = new HyperLabel(new __Symbol("InKindCFx"), "In Kind C");
        oDCFxInkCCount = new XFixedText(this, 528, new Point(240, 270), new Dimension(220, 20), "");
        oDCFxInkCCount.HyperLabel = new HyperLabel(new __Symbol("FxInkCCount"), "");
        oDCFxInkCTotal = new XFixedText(this, 529, new Point(240, 296), new Dimension(220, 20), "");
        oDCFxInkCTotal.HyperLabel = new HyperLabel(new __Symbol("FxInkCTotal"), "");
        oDCExpdFx = new XFixedText(this, 530, new Point(240, 322), new Dimension(220, 20), "Expd");
        oDCExpdFx.HyperLabel = new HyperLabel(new __Symbol("ExpdFx"), "Expd");
        oDCCashExpFx = new XFixedText(this, 531, new Point(240, 348), new Dimension(220, 20), "Cash Exp");
        oDCCashExpFx.HyperLabel = new HyperLabel(new __Symbol("CashExpFx"), "Cash Exp");
        oDCFxCashDCount = new XFixedText(this, 532, new Point(240, 374), new Dimension(220, 20), "");
        oDCFxCashDCount.HyperLabel = new HyperLabel(new __Symbol("FxCashDCount"), "");
        oDCFxCashDTotal = new XFixedText(this, 533, new Point(240, 400), new Dimension(220, 20), "");
        oDCFxCashDTotal.HyperLabel = new HyperLabel(new __Symbol("FxCashDTotal"), "");
        oDCInKindExpFx = new XFixedText(this, 534, new Point(240, 426), new Dimension(220, 20), "In Kind Exp");
        oDCInKindExpFx.HyperLabel = new HyperLabel(new __Symbol("InKindExpFx"), "In Kind Exp");
        oDCFxInkDCount = new XFixedText(this, 535, new Point(240, 452), new Dimension(220, 20), "");
        oDCFxInkDCount.HyperLabel = new HyperLabel(new __Symbol("FxInkDCount"), "");
        oDCFxInkDTotal = new XFixedText(this, 536, new Point(470, 10), new Dimension(220, 20), "");
        oDCFxInkDTotal.HyperLabel = new HyperLabel(new __Symbol("FxInkDTotal"), "");
        oDCOnHandFx = new XFixedText(this, 537, new Point(470, 36), new Dimension(220, 20), "On Hand");
        oDCOnHandFx.HyperLabel = new HyperLabel(new __Symbol("OnHandFx"), "On Hand");
        oDCAdjustmentsFx = new XFixedText(this, 538, new Point(470, 62), new Dimension(220, 20), "Adjustments");
        oDCAdjustmentsFx.HyperLabel = new HyperLabel(new __Symbol("AdjustmentsFx"), "Adjustments");
        oDCInvestmentsFx = new XFixedText(this, 539, new Point(470, 88), new Dimension(220, 20), "Investments");
        oDCInvestmentsFx.HyperLabel = new HyperLabel(new __Symbol("InvestmentsFx"), "Investments");
        oDCFxRecno = new XFixedText(this, 540, new Point(470, 114), new Dimension(220, 20), "");
        oDCFxRecno.HyperLabel = new HyperLabel(new __Symbol("FxRecno"), "");
        oDCFxCounter = new XFixedText(this, 541, new Point(470, 140), new Dimension(220, 20), "");
        oDCFxCounter.HyperLabel = new HyperLabel(new __Symbol("FxCounter"), "");
        oDCReceiptsFx = new XFixedText(this, 542, new Point(470, 166), new Dimension(220, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        oDCExpendituresFx = new XFixedText(this, 543, new Point(470, 192), new Dimension(220, 20), "Expenditures");
        oDCExpendituresFx.HyperLabel = new HyperLabel(new __Symbol("ExpendituresFx"), "Expenditures");
        oCCPBDisplay = new XPushButton(this, 544, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, 545, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        Caption = "Nebraska Report";
        Size = new Dimension(730, 610);
        PostInit(args);
    }
}
