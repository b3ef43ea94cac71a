// Constructor of INRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class INRepWindow
{
    /// <summary>
    /// The attribute gives the Clipper-style argument names oWindow, oResourceID and iCtlID in
    /// positional order. The constructor does not read them. The args array passes unchanged to the
    /// base constructor before any control is built, and to PostInit after the layout is done.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public INRepWindow(params __Usual[] args) : base(args)
    {
        // Controls fill four columns at x 10, 240, 470 and 700, which are 230 apart (220 width +
        // 10 gap). Each column holds up to 18 rows from y = 10 in steps of 26, so the last row
        // sits at 10 + 26·17 = 452. The base constructor has already run, so this is a ready owner
        // for every control.
        oDCDate1SLE = new XDateSLE(this, AlvaFen.InRepWindowIds.INREPWINDOW_DATE1SLE, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, AlvaFen.InRepWindowIds.INREPWINDOW_DATE2SLE, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // DateGB is an XGroupBox, while OtherGB in the second column is a plain GroupBox. Each
        // field's declared type must accept what is created here.
        oDCDateGB = new XGroupBox(this, AlvaFen.InRepWindowIds.INREPWINDOW_DATEGB, new Point(10, 62), new Dimension(220, 20), "Date");
        oDCDateGB.HyperLabel = new HyperLabel(new __Symbol("DateGB"), "Date");
        // The radio button group is created before its buttons, but it can only be filled once
        // they all exist. The FillUsing call near the end makes that link. Any new report-type
        // button must therefore be created above that call and added to its array, or the group
        // will not know it.
        oDCRptTypeRBG = new XRadioButtonGroup(this, AlvaFen.InRepWindowIds.INREPWINDOW_RPTTYPERBG, new Point(10, 88), new Dimension(220, 20), "Rpt Type");
        oDCRptTypeRBG.HyperLabel = new HyperLabel(new __Symbol("RptTypeRBG"), "Rpt Type");
        // The eleven report-type buttons take rows 4 to 14, from y 114 to 374. FillUsing pairs
        // each code with the button object itself, not with its position, so reordering these
        // lines moves the buttons on screen without changing their codes.
        oCCPrePrimaryRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_PREPRIMARYRB, new Point(10, 114), new Dimension(220, 20), "Pre Primary");
        oCCPrePrimaryRB.HyperLabel = new HyperLabel(new __Symbol("PrePrimaryRB"), "Pre Primary");
        oCCPreElectionRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_PREELECTIONRB, new Point(10, 140), new Dimension(220, 20), "Pre Election");
        oCCPreElectionRB.HyperLabel = new HyperLabel(new __Symbol("PreElectionRB"), "Pre Election");
        oCCQuarterlyRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_QUARTERLYRB, new Point(10, 166), new Dimension(220, 20), "Quarterly");
        oCCQuarterlyRB.HyperLabel = new HyperLabel(new __Symbol("QuarterlyRB"), "Quarterly");
        oCCSemiAnnualRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_SEMIANNUALRB, new Point(10, 192), new Dimension(220, 20), "Semi Annual");
        oCCSemiAnnualRB.HyperLabel = new HyperLabel(new __Symbol("SemiAnnualRB"), "Semi Annual");
        oCCAnnualRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_ANNUALRB, new Point(10, 218), new Dimension(220, 20), "Annual");
        oCCAnnualRB.HyperLabel = new HyperLabel(new __Symbol("AnnualRB"), "Annual");
        oCCNominationRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_NOMINATIONRB, new Point(10, 244), new Dimension(220, 20), "Nomination");
        oCCNominationRB.HyperLabel = new HyperLabel(new __Symbol("NominationRB"), "Nomination");
        oCCPreConvRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_PRECONVRB, new Point(10, 270), new Dimension(220, 20), "Pre Conv");
        oCCPreConvRB.HyperLabel = new HyperLabel(new __Symbol("PreConvRB"), "Pre Conv");
        oCCPostConvRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_POSTCONVRB, new Point(10, 296), new Dimension(220, 20), "Post Conv");
        oCCPostConvRB.HyperLabel = new HyperLabel(new __Symbol("PostConvRB"), "Post Conv");
        oCCFinalRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_FINALRB, new Point(10, 322), new Dimension(220, 20), "Final");
        oCCFinalRB.HyperLabel = new HyperLabel(new __Symbol("FinalRB"), "Final");
        oCCOutgoingRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_OUTGOINGRB, new Point(10, 348), new Dimension(220, 20), "Outgoing");
        oCCOutgoingRB.HyperLabel = new HyperLabel(new __Symbol("OutgoingRB"), "Outgoing");
        // OtherRB is paired with the code "X". It is followed by OtherSLE, a plain single-line
        // edit with the caption Other. The two share a caption, but nothing here links the edit to
        // the button.
        oCCOtherRB = new XRadioButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_OTHERRB, new Point(10, 374), new Dimension(220, 20), "Other");
        oCCOtherRB.HyperLabel = new HyperLabel(new __Symbol("OtherRB"), "Other");
        oDCOtherSLE = new XSingleLineEdit(this, AlvaFen.InRepWindowIds.INREPWINDOW_OTHERSLE, new Point(10, 400), new Dimension(220, 22));
        oDCOtherSLE.HyperLabel = new HyperLabel(new __Symbol("OtherSLE"), "Other");
        // CountySLE and CountyDSLE close the first column at y 426 and 452. CountyDSLE is an
        // XDescControl, not the county edit type, and its bottom edge at 474 stays 14 above the
        // button row.
        oDCCountySLE = new XCountySLE(this, AlvaFen.InRepWindowIds.INREPWINDOW_COUNTYSLE, new Point(10, 426), new Dimension(220, 22));
        oDCCountySLE.HyperLabel = new HyperLabel(new __Symbol("CountySLE"), "County");
        oDCCountyDSLE = new XDescControl(this, AlvaFen.InRepWindowIds.INREPWINDOW_COUNTYDSLE, new Point(10, 452), new Dimension(220, 22));
        oDCCountyDSLE.HyperLabel = new HyperLabel(new __Symbol("CountyDSLE"), "County D");
        // The second column restarts at y 10 with x = 240, opening with the Candidate group box.
        oDCCandidateGB = new XGroupBox(this, AlvaFen.InRepWindowIds.INREPWINDOW_CANDIDATEGB, new Point(240, 10), new Dimension(220, 20), "Candidate");
        oDCCandidateGB.HyperLabel = new HyperLabel(new __Symbol("CandidateGB"), "Candidate");
        // ThresholdSLE, OnHandSLE and YearSLE are number edits in rows 1, 3 and 4 of the second
        // column. The Other group box sits between the first and second of them.
        oDCThresholdSLE = new XNumberSLE(this, AlvaFen.InRepWindowIds.INREPWINDOW_THRESHOLDSLE, new Point(240, 36), new Dimension(220, 22));
        oDCThresholdSLE.HyperLabel = new HyperLabel(new __Symbol("ThresholdSLE"), "Threshold");
        oDCOtherGB = new GroupBox(this, AlvaFen.InRepWindowIds.INREPWINDOW_OTHERGB, new Point(240, 62), new Dimension(220, 20), "Other");
        oDCOtherGB.HyperLabel = new HyperLabel(new __Symbol("OtherGB"), "Other");
        oDCOnHandSLE = new XNumberSLE(this, AlvaFen.InRepWindowIds.INREPWINDOW_ONHANDSLE, new Point(240, 88), new Dimension(220, 22));
        oDCOnHandSLE.HyperLabel = new HyperLabel(new __Symbol("OnHandSLE"), "On Hand");
        oDCYearSLE = new XNumberSLE(this, AlvaFen.InRepWindowIds.INREPWINDOW_YEARSLE, new Point(240, 114), new Dimension(220, 22));
        oDCYearSLE.HyperLabel = new HyperLabel(new __Symbol("YearSLE"), "Year");
        // The Electronic and Amendment check boxes use XCheckBox10Bold, a different type from the
        // single-line edits around them. They sit at y 140 and 166.
        oDCElectronicCBX = new XCheckBox10Bold(this, AlvaFen.InRepWindowIds.INREPWINDOW_ELECTRONICCBX, new Point(240, 140), new Dimension(220, 20), "Electronic");
        oDCElectronicCBX.HyperLabel = new HyperLabel(new __Symbol("ElectronicCBX"), "Electronic");
        oDCAmendmentCBX = new XCheckBox10Bold(this, AlvaFen.InRepWindowIds.INREPWINDOW_AMENDMENTCBX, new Point(240, 166), new Dimension(220, 20), "Amendment");
        oDCAmendmentCBX.HyperLabel = new HyperLabel(new __Symbol("AmendmentCBX"), "Amendment");
        // PrintBar is 18 high, unlike the 20 or 22 of the other controls, and the next row still
        // starts 26 below it.
        oDCPrintBar = new XProgressBar(this, AlvaFen.InRepWindowIds.INREPWINDOW_PRINTBAR, new Point(240, 192), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // FxHelp is an XHelpText created with empty text and an empty caption.
        oDCFxHelp = new XHelpText(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXHELP, new Point(240, 218), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The value fields from FxItemC through FxTotalEY are XFixedText10 controls with empty
        // text and captions. They come in four sets of Item, Un, Subtot and Total, one set for
        // each suffix C, CY, E and EY. The E set starts at the bottom of this column and carries
        // on into the next.
        oDCFxItemC = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXITEMC, new Point(240, 244), new Dimension(220, 20), "");
        oDCFxItemC.HyperLabel = new HyperLabel(new __Symbol("FxItemC"), "");
        oDCFxUnC = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXUNC, new Point(240, 270), new Dimension(220, 20), "");
        oDCFxUnC.HyperLabel = new HyperLabel(new __Symbol("FxUnC"), "");
        oDCFxSubtotC = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXSUBTOTC, new Point(240, 296), new Dimension(220, 20), "");
        oDCFxSubtotC.HyperLabel = new HyperLabel(new __Symbol("FxSubtotC"), "");
        oDCFxTotalC = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXTOTALC, new Point(240, 322), new Dimension(220, 20), "");
        oDCFxTotalC.HyperLabel = new HyperLabel(new __Symbol("FxTotalC"), "");
        oDCFxItemCY = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXITEMCY, new Point(240, 348), new Dimension(220, 20), "");
        oDCFxItemCY.HyperLabel = new HyperLabel(new __Symbol("FxItemCY"), "");
        oDCFxUnCY = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXUNCY, new Point(240, 374), new Dimension(220, 20), "");
        oDCFxUnCY.HyperLabel = new HyperLabel(new __Symbol("FxUnCY"), "");
        oDCFxSubTotCY = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXSUBTOTCY, new Point(240, 400), new Dimension(220, 20), "");
        oDCFxSubTotCY.HyperLabel = new HyperLabel(new __Symbol("FxSubTotCY"), "");
        oDCFxTotalCY = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXTOTALCY, new Point(240, 426), new Dimension(220, 20), "");
        oDCFxTotalCY.HyperLabel = new HyperLabel(new __Symbol("FxTotalCY"), "");
        oDCFxItemE = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXITEME, new Point(240, 452), new Dimension(220, 20), "");
        oDCFxItemE.HyperLabel = new HyperLabel(new __Symbol("FxItemE"), "");
        // The third column starts at x 470 = 240 + 230 with FxUnE, so the E set spans two columns.
        // Only the Point places a control; its field and HyperLabel stay the same wherever it
        // appears.
        oDCFxUnE = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXUNE, new Point(470, 10), new Dimension(220, 20), "");
        oDCFxUnE.HyperLabel = new HyperLabel(new __Symbol("FxUnE"), "");
        oDCFxSubtotE = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXSUBTOTE, new Point(470, 36), new Dimension(220, 20), "");
        oDCFxSubtotE.HyperLabel = new HyperLabel(new __Symbol("FxSubtotE"), "");
        oDCFxTotalE = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXTOTALE, new Point(470, 62), new Dimension(220, 20), "");
        oDCFxTotalE.HyperLabel = new HyperLabel(new __Symbol("FxTotalE"), "");
        oDCFxItemEY = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXITEMEY, new Point(470, 88), new Dimension(220, 20), "");
        oDCFxItemEY.HyperLabel = new HyperLabel(new __Symbol("FxItemEY"), "");
        oDCFxUnEY = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXUNEY, new Point(470, 114), new Dimension(220, 20), "");
        oDCFxUnEY.HyperLabel = new HyperLabel(new __Symbol("FxUnEY"), "");
        oDCFxSubtotEY = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXSUBTOTEY, new Point(470, 140), new Dimension(220, 20), "");
        oDCFxSubtotEY.HyperLabel = new HyperLabel(new __Symbol("FxSubtotEY"), "");
        oDCFxTotalEY = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXTOTALEY, new Point(470, 166), new Dimension(220, 20), "");
        oDCFxTotalEY.HyperLabel = new HyperLabel(new __Symbol("FxTotalEY"), "");
        // FxDebtsTo and FxDebtsBy are XFixedText rather than XFixedText10, though they belong to
        // the same block of empty value fields.
        oDCFxDebtsTo = new XFixedText(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXDEBTSTO, new Point(470, 192), new Dimension(220, 20), "");
        oDCFxDebtsTo.HyperLabel = new HyperLabel(new __Symbol("FxDebtsTo"), "");
        oDCFxDebtsBy = new XFixedText(this, AlvaFen.InRepWindowIds.INREPWINDOW_FXDEBTSBY, new Point(470, 218), new Dimension(220, 20), "");
        oDCFxDebtsBy.HyperLabel = new HyperLabel(new __Symbol("FxDebtsBy"), "");
        // ContFx, ExpdFx, OnHandFx and ThresholdFx are the only XFixedText10Bold captions. The
        // other captions in this block, from PeriodFx to Jan1CashFx, use XFixedText10.
        oDCContFx = new XFixedText10Bold(this, AlvaFen.InRepWindowIds.INREPWINDOW_CONTFX, new Point(470, 244), new Dimension(220, 20), "Cont");
        oDCContFx.HyperLabel = new HyperLabel(new __Symbol("ContFx"), "Cont");
        oDCPeriodFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_PERIODFX, new Point(470, 270), new Dimension(220, 20), "Period");
        oDCPeriodFx.HyperLabel = new HyperLabel(new __Symbol("PeriodFx"), "Period");
        oDCYTDFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_YTDFX, new Point(470, 296), new Dimension(220, 20), "YTD");
        oDCYTDFx.HyperLabel = new HyperLabel(new __Symbol("YTDFx"), "YTD");
        oDCItemCFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_ITEMCFX, new Point(470, 322), new Dimension(220, 20), "Item C");
        oDCItemCFx.HyperLabel = new HyperLabel(new __Symbol("ItemCFx"), "Item C");
        oDCUnCFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_UNCFX, new Point(470, 348), new Dimension(220, 20), "Un C");
        oDCUnCFx.HyperLabel = new HyperLabel(new __Symbol("UnCFx"), "Un C");
        oDCSubTotCFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_SUBTOTCFX, new Point(470, 374), new Dimension(220, 20), "Sub Tot C");
        oDCSubTotCFx.HyperLabel = new HyperLabel(new __Symbol("SubTotCFx"), "Sub Tot C");
        oDCTotalCFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_TOTALCFX, new Point(470, 400), new Dimension(220, 20), "Total C");
        oDCTotalCFx.HyperLabel = new HyperLabel(new __Symbol("TotalCFx"), "Total C");
        oDCExpdFx = new XFixedText10Bold(this, AlvaFen.InRepWindowIds.INREPWINDOW_EXPDFX, new Point(470, 426), new Dimension(220, 20), "Expd");
        oDCExpdFx.HyperLabel = new HyperLabel(new __Symbol("ExpdFx"), "Expd");
        oDCItemEFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_ITEMEFX, new Point(470, 452), new Dimension(220, 20), "Item E");
        oDCItemEFx.HyperLabel = new HyperLabel(new __Symbol("ItemEFx"), "Item E");
        // The fourth column starts at x 700 with UnEFx, so its right edge is 700 + 220 = 920.
        oDCUnEFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_UNEFX, new Point(700, 10), new Dimension(220, 20), "Un E");
        oDCUnEFx.HyperLabel = new HyperLabel(new __Symbol("UnEFx"), "Un E");
        oDCSubTotEFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_SUBTOTEFX, new Point(700, 36), new Dimension(220, 20), "Sub Tot E");
        oDCSubTotEFx.HyperLabel = new HyperLabel(new __Symbol("SubTotEFx"), "Sub Tot E");
        oDCTotalEFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_TOTALEFX, new Point(700, 62), new Dimension(220, 20), "Total E");
        oDCTotalEFx.HyperLabel = new HyperLabel(new __Symbol("TotalEFx"), "Total E");
        oDCDebtsToFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_DEBTSTOFX, new Point(700, 88), new Dimension(220, 20), "Debts To");
        oDCDebtsToFx.HyperLabel = new HyperLabel(new __Symbol("DebtsToFx"), "Debts To");
        oDCDebtsByFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_DEBTSBYFX, new Point(700, 114), new Dimension(220, 20), "Debts By");
        oDCDebtsByFx.HyperLabel = new HyperLabel(new __Symbol("DebtsByFx"), "Debts By");
        oDCFromFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_FROMFX, new Point(700, 140), new Dimension(220, 20), "From");
        oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
        oDCToFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_TOFX, new Point(700, 166), new Dimension(220, 20), "To");
        oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
        oDCOnHandFx = new XFixedText10Bold(this, AlvaFen.InRepWindowIds.INREPWINDOW_ONHANDFX, new Point(700, 192), new Dimension(220, 20), "On Hand");
        oDCOnHandFx.HyperLabel = new HyperLabel(new __Symbol("OnHandFx"), "On Hand");
        oDCPeriodCashFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_PERIODCASHFX, new Point(700, 218), new Dimension(220, 20), "Period Cash");
        oDCPeriodCashFx.HyperLabel = new HyperLabel(new __Symbol("PeriodCashFx"), "Period Cash");
        oDCJan1CashFx = new XFixedText10(this, AlvaFen.InRepWindowIds.INREPWINDOW_JAN1CASHFX, new Point(700, 244), new Dimension(220, 20), "Jan1 Cash");
        oDCJan1CashFx.HyperLabel = new HyperLabel(new __Symbol("Jan1CashFx"), "Jan1 Cash");
        oDCThresholdFx = new XFixedText10Bold(this, AlvaFen.InRepWindowIds.INREPWINDOW_THRESHOLDFX, new Point(700, 270), new Dimension(220, 20), "Threshold");
        oDCThresholdFx.HyperLabel = new HyperLabel(new __Symbol("ThresholdFx"), "Threshold");
        // The three push buttons sit on one row at y 488, each 100 by 26, at x 10, 120 and 230 (a
        // step of 110).
        oCCPBDisplay = new XPushButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_PBDISPLAY, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBPrint = new XPushButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_PBPRINT, new Point(120, 488), new Dimension(100, 26), "Print");
        oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
        oCCPBCancelAbort = new XPushButton(this, AlvaFen.InRepWindowIds.INREPWINDOW_PBCANCELABORT, new Point(230, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // The width of 960 covers the fourth column's right edge at 920. The height of 610 covers
        // the button row ending at 488 + 26 = 514.
        Caption = "Indiana CFA-4";
        Size = new Dimension(960, 610);
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCRptTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCPrePrimaryRB, "P" }),
            new __Array(new __Usual[] { oCCPreElectionRB, "E" }),
            new __Array(new __Usual[] { oCCQuarterlyRB, "Q" }),
            new __Array(new __Usual[] { oCCSemiAnnualRB, "S" }),
            new __Array(new __Usual[] { oCCAnnualRB, "A" }),
            new __Array(new __Usual[] { oCCNominationRB, "N" }),
            new __Array(new __Usual[] { oCCPreConvRB, "1" }),
            new __Array(new __Usual[] { oCCPostConvRB, "2" }),
            new __Array(new __Usual[] { oCCFinalRB, "F" }),
            new __Array(new __Usual[] { oCCOutgoingRB, "O" }),
            new __Array(new __Usual[] { oCCOtherRB, "X" }) }));
        // After FillUsing, the group's value is the code paired with the checked button, for
        // example "Q" when QuarterlyRB is checked and "X" for OtherRB. The codes are strings, so
        // comparisons must use "1" and "2", not numbers. __PlainLayout comes after the fill, and
        // PostInit runs last, with every field assigned.
        __PlainLayout();
        PostInit(args);
    }
}
