// Constructor of VARepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class VARepWindow
{
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public VARepWindow(params __Usual[] args) : base(args)
    {
        oDCDate1SLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCReportCodeSLE = new XTextSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCReportCodeSLE.HyperLabel = new HyperLabel(new __Symbol("ReportCodeSLE"), "Report Code");
        oDCEntitySLE = new XTextSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCEntitySLE.HyperLabel = new HyperLabel(new __Symbol("EntitySLE"), "Entity");
        oDCPasswordSLE = new XTextSLE(this, 504, new Point(10, 114), new Dimension(220, 22));
        oDCPasswordSLE.HyperLabel = new HyperLabel(new __Symbol("PasswordSLE"), "Password");
        oDCRptYearSLE = new XTextSLE(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCRptYearSLE.HyperLabel = new HyperLabel(new __Symbol("RptYearSLE"), "Rpt Year");
        oDCElectYearSLE = new XTextSLE(this, 506, new Point(10, 166), new Dimension(220, 22));
        oDCElectYearSLE.HyperLabel = new HyperLabel(new __Symbol("ElectYearSLE"), "Elect Year");
        oDCLastBegBalSLE = new XNumberSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCLastBegBalSLE.HyperLabel = new HyperLabel(new __Symbol("LastBegBalSLE"), "Last Beg Bal");
        oDCLastRcptSLE = new XNumberSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCLastRcptSLE.HyperLabel = new HyperLabel(new __Symbol("LastRcptSLE"), "Last Rcpt");
        oDCLastDisbSLE = new XNumberSLE(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCLastDisbSLE.HyperLabel = new HyperLabel(new __Symbol("LastDisbSLE"), "Last Disb");
        oDCAmtFwdSLE = new XNumberSLE(this, 510, new Point(10, 270), new Dimension(220, 22));
        oDCAmtFwdSLE.HyperLabel = new HyperLabel(new __Symbol("AmtFwdSLE"), "Amt Fwd");
        oDCLastLoanSLE = new XNumberSLE(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCLastLoanSLE.HyperLabel = new HyperLabel(new __Symbol("LastLoanSLE"), "Last Loan");
        oDCAmendedCBX = new XCheckBox(this, 512, new Point(10, 322), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCSequenceSLE = new XNumberSLE(this, 513, new Point(10, 348), new Dimension(220, 22));
        oDCSequenceSLE.HyperLabel = new HyperLabel(new __Symbol("SequenceSLE"), "Sequence");
        oDCAmendedGB = new VO.GroupBox(this, 514, new Point(10, 374), new Dimension(220, 20), "Amended");
        oDCAmendedGB.HyperLabel = new HyperLabel(new __Symbol("AmendedGB"), "Amended");
        oDCFinalCBX = new VO.CheckBox(this, 515, new Point(10, 400), new Dimension(220, 20), "Final");
        oDCFinalCBX.HyperLabel = new HyperLabel(new __Symbol("FinalCBX"), "Final");
        oDCVendor1SLE = new XVendorSLE(this, 516, new Point(10, 426), new Dimension(220, 22));
        oDCVendor1SLE.HyperLabel = new HyperLabel(new __Symbol("Vendor1SLE"), "Vendor1");
        oDCVenDesc1SLE = new XDescControl(this, 517, new Point(10, 452), new Dimension(220, 22));
        oDCVenDesc1SLE.HyperLabel = new HyperLabel(new __Symbol("VenDesc1SLE"), "Ven Desc1");
        oDCVendor2SLE = new XVendorSLE(this, 518, new Point(240, 10), new Dimension(220, 22));
        oDCVendor2SLE.HyperLabel = new HyperLabel(new __Symbol("Vendor2SLE"), "Vendor2");
        oDCVenDesc2SLE = new XDescControl(this, 519, new Point(240, 36), new Dimension(220, 22));
        oDCVenDesc2SLE.HyperLabel = new HyperLabel(new __Symbol("VenDesc2SLE"), "Ven Desc2");
        oDCVendor3SLE = new XVendorSLE(this, 520, new Point(240, 62), new Dimension(220, 22));
        oDCVendor3SLE.HyperLabel = new HyperLabel(new __Symbol("Vendor3SLE"), "Vendor3");
        oDCVenDesc3SLE = new XDescControl(this, 521, new Point(240, 88), new Dimension(220, 22));
        oDCVenDesc3SLE.HyperLabel = new HyperLabel(new __Symbol("VenDesc3SLE"), "Ven Desc3");
        oDCEntityFx = new VO.FixedText(this, 522, new Point(240, 114), new Dimension(220, 20), "Entity");
        oDCEntityFx.HyperLabel = new HyperLabel(new __Symbol("EntityFx"), "Entity");
        oDCPasswordFx = new VO.FixedText(this, 523, new Point(240, 140), new Dimension(220, 20), "Password");
        oDCPasswordFx.HyperLabel = new HyperLabel(new __Symbol("PasswordFx"), "Password");
        oDCFixedText3 = new VO.FixedText(this, 524, new Point(240, 166), new Dimension(220, 20), "Fixed Text3");
        oDCFixedText3.HyperLabel = new HyperLabel(new __Symbol("FixedText3"), "Fixed Text3");
        oDCElectYearFx = new VO.FixedText(this, 525, new Point(240, 192), new Dimension(220, 20), "Elect Year");
        oDCElectYearFx.HyperLabel = new HyperLabel(new __Symbol("ElectYearFx"), "Elect Year");
        oDCDateGB = new VO.GroupBox(this, 526, new Point(240, 218), new Dimension(220, 20), "Date");
        oDCDateGB.HyperLabel = new HyperLabel(new __Symbol("DateGB"), "Date");
        oDCFixedText4 = new VO.FixedText(this, 527, new Point(240, 244), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCFixedText5 = new VO.FixedText(this, 528, new Point(240, 270), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        oDCFxReportCode = new XFixedText(this, 529, new Point(240, 296), new Dimension(220, 20), "");
        oDCFxReportCode.HyperLabel = new HyperLabel(new __Symbol("FxReportCode"), "");
        oDCAmtFwdFx = new VO.FixedText(this, 530, new Point(240, 322), new Dimension(220, 20), "Amt Fwd");
        oDCAmtFwdFx.HyperLabel = new HyperLabel(new __Symbol("AmtFwdFx"), "Amt Fwd");
        oDCPrintBar = new XProgressBar(this, 531, new Point(240, 348), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, 532, new Point(240, 374), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCReceiptsFx = new XFixedText(this, 533, new Point(240, 400), new Dimension(220, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        oDCDisbFx = new XFixedText(this, 534, new Point(240, 426), new Dimension(220, 20), "Disb");
        oDCDisbFx.HyperLabel = new HyperLabel(new __Symbol("DisbFx"), "Disb");
        oDCFxReceipts = new XFixedText(this, 535, new Point(240, 452), new Dimension(220, 20), "");
        oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "");
        oDCFxDisb = new XFixedText(this, 536, new Point(470, 10), new Dimension(220, 20), "");
        oDCFxDisb.HyperLabel = new HyperLabel(new __Symbol("FxDisb"), "");
        oDCSequenceFx = new XFixedText(this, 537, new Point(470, 36), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        oDCPriorGB = new VO.GroupBox(this, 538, new Point(470, 62), new Dimension(220, 20), "Prior");
        oDCPriorGB.HyperLabel = new HyperLabel(new __Symbol("PriorGB"), "Prior");
        oDCDepositoryGB = new VO.GroupBox(this, 539, new Point(470, 88), new Dimension(220, 20), "Depository");
        oDCDepositoryGB.HyperLabel = new HyperLabel(new __Symbol("DepositoryGB"), "Depository");
        oDCLastBegBalFx = new VO.FixedText(this, 540, new Point(470, 114), new Dimension(220, 20), "Last Beg Bal");
        oDCLastBegBalFx.HyperLabel = new HyperLabel(new __Symbol("LastBegBalFx"), "Last Beg Bal");
        oDCLastRcptFx = new VO.FixedText(this, 541, new Point(470, 140), new Dimension(220, 20), "Last Rcpt");
        oDCLastRcptFx.HyperLabel = new HyperLabel(new __Symbol("LastRcptFx"), "Last Rcpt");
        oDCLastDisbFx = new VO.FixedText(this, 542, new Point(470, 166), new Dimension(220, 20), "Last Disb");
        oDCLastDisbFx.HyperLabel = new HyperLabel(new __Symbol("LastDisbFx"), "Last Disb");
        oDCLastLoanFx = new VO.FixedText(this, 543, new Point(470, 192), new Dimension(220, 20), "Last Loan");
        oDCLastLoanFx.HyperLabel = new HyperLabel(new __Symbol("LastLoanFx"), "Last Loan");
        oCCPBDisplay = new XPushButton(this, 544, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new XPushButton(this, 545, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        Caption = "VARep Window";
        Size = new Dimension(730, 610);
        PostInit(args);
    }
}
