// Constructor of MDRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class MDRepWindow
{
    /// <summary>
    /// The attribute lists oWindow, oResourceID and iCtlID as the positional Clipper-style argument
    /// names. The constructor hands the whole args array to the base constructor first and to
    /// PostInit last, without reading any element itself.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public MDRepWindow(params __Usual[] args) : base(args)
    {
        // Controls fill three columns at x 10, 240 and 470, with rows at y = 10 + 26n. The first
        // column runs to Balance1SLE at row 17 (y 452), and the third column uses only rows 0 to
        // 5. this is passed as owner because the base constructor has already run.
        oDCDate1SLE = new XDateSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_DATE1SLE, new Point(10, 10), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_DATE2SLE, new Point(10, 36), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // DueDateSLE is a third date edit. RptYearSLE and EntitySLE below it are XTextSLE text
        // edits, so the report year is typed as text, while Sequence, Prior and the balances are
        // number edits.
        oDCDueDateSLE = new XDateSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_DUEDATESLE, new Point(10, 62), new Dimension(220, 22));
        oDCDueDateSLE.HyperLabel = new HyperLabel(new __Symbol("DueDateSLE"), "Due Date");
        oDCRptYearSLE = new XTextSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_RPTYEARSLE, new Point(10, 88), new Dimension(220, 22));
        oDCRptYearSLE.HyperLabel = new HyperLabel(new __Symbol("RptYearSLE"), "Rpt Year");
        oDCEntitySLE = new XTextSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_ENTITYSLE, new Point(10, 114), new Dimension(220, 22));
        oDCEntitySLE.HyperLabel = new HyperLabel(new __Symbol("EntitySLE"), "Entity");
        // Final and Amended are plain XCheckBox controls at y 140 and 166. Nothing in this
        // constructor ties them to each other or to the Amendment group box in the second column.
        oDCFinalCBX = new XCheckBox(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FINALCBX, new Point(10, 140), new Dimension(220, 20), "Final");
        oDCFinalCBX.HyperLabel = new HyperLabel(new __Symbol("FinalCBX"), "Final");
        oDCAmendedCBX = new XCheckBox(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_AMENDEDCBX, new Point(10, 166), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        // SequenceSLE and PriorSLE are number edits in rows 7 and 8. Their captions are shown
        // separately, by SequenceFx and the PriorBal group box in the second column.
        oDCSequenceSLE = new XNumberSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_SEQUENCESLE, new Point(10, 192), new Dimension(220, 22));
        oDCSequenceSLE.HyperLabel = new HyperLabel(new __Symbol("SequenceSLE"), "Sequence");
        oDCPriorSLE = new XNumberSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PRIORSLE, new Point(10, 218), new Dimension(220, 22));
        oDCPriorSLE.HyperLabel = new HyperLabel(new __Symbol("PriorSLE"), "Prior");
        // RptTypeRBG is a VO.RadioButtonGroup, created before the five buttons it groups. It is
        // filled by FillUsing only after all of them exist, so a new report-type button has to be
        // created above that call and added to its array.
        oDCRptTypeRBG = new VO.RadioButtonGroup(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_RPTTYPERBG, new Point(10, 244), new Dimension(220, 20), "Rpt Type");
        oDCRptTypeRBG.HyperLabel = new HyperLabel(new __Symbol("RptTypeRBG"), "Rpt Type");
        // The five report-type buttons take rows 10 to 14, from y 270 to 374. Their codes come
        // from the FillUsing array, not from this order.
        oCCPrePrimary1RB = new XRadioButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PREPRIMARY1RB, new Point(10, 270), new Dimension(220, 20), "Pre Primary1");
        oCCPrePrimary1RB.HyperLabel = new HyperLabel(new __Symbol("PrePrimary1RB"), "Pre Primary1");
        oCCPrePrimary2RB = new XRadioButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PREPRIMARY2RB, new Point(10, 296), new Dimension(220, 20), "Pre Primary2");
        oCCPrePrimary2RB.HyperLabel = new HyperLabel(new __Symbol("PrePrimary2RB"), "Pre Primary2");
        oCCPreGeneralRB = new XRadioButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PREGENERALRB, new Point(10, 322), new Dimension(220, 20), "Pre General");
        oCCPreGeneralRB.HyperLabel = new HyperLabel(new __Symbol("PreGeneralRB"), "Pre General");
        oCCPostGeneralRB = new XRadioButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_POSTGENERALRB, new Point(10, 348), new Dimension(220, 20), "Post General");
        oCCPostGeneralRB.HyperLabel = new HyperLabel(new __Symbol("PostGeneralRB"), "Post General");
        oCCAnnualRB = new XRadioButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_ANNUALRB, new Point(10, 374), new Dimension(220, 20), "Annual");
        oCCAnnualRB.HyperLabel = new HyperLabel(new __Symbol("AnnualRB"), "Annual");
        // Vendor1SLE, VenDesc1SLE and Balance1SLE form a trio: an XVendorSLE, then an XLookupCtrl,
        // then a number edit. The same trio is repeated for vendor 2 at the top of the second
        // column.
        oDCVendor1SLE = new XVendorSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_VENDOR1SLE, new Point(10, 400), new Dimension(220, 22));
        oDCVendor1SLE.HyperLabel = new HyperLabel(new __Symbol("Vendor1SLE"), "Vendor1");
        oDCVenDesc1SLE = new XLookupCtrl(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_VENDESC1SLE, new Point(10, 426), new Dimension(220, 22));
        oDCVenDesc1SLE.HyperLabel = new HyperLabel(new __Symbol("VenDesc1SLE"), "Ven Desc1");
        oDCBalance1SLE = new XNumberSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_BALANCE1SLE, new Point(10, 452), new Dimension(220, 22));
        oDCBalance1SLE.HyperLabel = new HyperLabel(new __Symbol("Balance1SLE"), "Balance1");
        // The second column restarts at y 10 with x = 240, which splits the two vendor trios
        // between columns. Their fields and labels differ only in the digit 1 or 2.
        oDCVendor2SLE = new XVendorSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_VENDOR2SLE, new Point(240, 10), new Dimension(220, 22));
        oDCVendor2SLE.HyperLabel = new HyperLabel(new __Symbol("Vendor2SLE"), "Vendor2");
        oDCVenDesc2SLE = new XLookupCtrl(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_VENDESC2SLE, new Point(240, 36), new Dimension(220, 22));
        oDCVenDesc2SLE.HyperLabel = new HyperLabel(new __Symbol("VenDesc2SLE"), "Ven Desc2");
        oDCBalance2SLE = new XNumberSLE(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_BALANCE2SLE, new Point(240, 62), new Dimension(220, 22));
        oDCBalance2SLE.HyperLabel = new HyperLabel(new __Symbol("Balance2SLE"), "Balance2");
        // Most captions and group boxes from PeriodGB to BegBalFx are plain VO.FixedText or
        // VO.GroupBox. SequenceFx is the exception, an XFixedText. Each field's declared type must
        // accept the object created here.
        oDCPeriodGB = new VO.GroupBox(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PERIODGB, new Point(240, 88), new Dimension(220, 20), "Period");
        oDCPeriodGB.HyperLabel = new HyperLabel(new __Symbol("PeriodGB"), "Period");
        oDCFixedText4 = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FIXEDTEXT4, new Point(240, 114), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCFixedText5 = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FIXEDTEXT5, new Point(240, 140), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        oDCEntityFx = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_ENTITYFX, new Point(240, 166), new Dimension(220, 20), "Entity");
        oDCEntityFx.HyperLabel = new HyperLabel(new __Symbol("EntityFx"), "Entity");
        oDCDueFx = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_DUEFX, new Point(240, 192), new Dimension(220, 20), "Due");
        oDCDueFx.HyperLabel = new HyperLabel(new __Symbol("DueFx"), "Due");
        oDCRptYearFx = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_RPTYEARFX, new Point(240, 218), new Dimension(220, 20), "Rpt Year");
        oDCRptYearFx.HyperLabel = new HyperLabel(new __Symbol("RptYearFx"), "Rpt Year");
        oDCAmendmentGB = new VO.GroupBox(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_AMENDMENTGB, new Point(240, 244), new Dimension(220, 20), "Amendment");
        oDCAmendmentGB.HyperLabel = new HyperLabel(new __Symbol("AmendmentGB"), "Amendment");
        oDCSequenceFx = new XFixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_SEQUENCEFX, new Point(240, 270), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        oDCPriorBalGB = new VO.GroupBox(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PRIORBALGB, new Point(240, 296), new Dimension(220, 20), "Prior Bal");
        oDCPriorBalGB.HyperLabel = new HyperLabel(new __Symbol("PriorBalGB"), "Prior Bal");
        oDCAccountGB = new VO.GroupBox(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_ACCOUNTGB, new Point(240, 322), new Dimension(220, 20), "Account");
        oDCAccountGB.HyperLabel = new HyperLabel(new __Symbol("AccountGB"), "Account");
        oDCAccountsFx = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_ACCOUNTSFX, new Point(240, 348), new Dimension(220, 20), "Accounts");
        oDCAccountsFx.HyperLabel = new HyperLabel(new __Symbol("AccountsFx"), "Accounts");
        oDCBegBalFx = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_BEGBALFX, new Point(240, 374), new Dimension(220, 20), "Beg Bal");
        oDCBegBalFx.HyperLabel = new HyperLabel(new __Symbol("BegBalFx"), "Beg Bal");
        // PrintBar is 18 high and sits at y 400 in the second column. FxHelp follows with empty
        // text and an empty caption.
        oDCPrintBar = new XProgressBar(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PRINTBAR, new Point(240, 400), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FXHELP, new Point(240, 426), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCReceiptsFx = new XFixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_RECEIPTSFX, new Point(240, 452), new Dimension(220, 20), "Receipts");
        oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
        // The third column starts at x 470 with ExpdFx and ends with FxCash at y 140, whose bottom
        // edge is at 160. Its right edge is at 470 + 220 = 690.
        oDCExpdFx = new XFixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_EXPDFX, new Point(470, 10), new Dimension(220, 20), "Expd");
        oDCExpdFx.HyperLabel = new HyperLabel(new __Symbol("ExpdFx"), "Expd");
        // The value fields FxReceipts, FxExpd, FxPrior, FxTotal and FxCash all start with empty
        // text and captions. FxPrior and FxTotal are VO.FixedText, while the other three are
        // XFixedText.
        oDCFxReceipts = new XFixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FXRECEIPTS, new Point(470, 36), new Dimension(220, 20), "");
        oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "");
        oDCFxExpd = new XFixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FXEXPD, new Point(470, 62), new Dimension(220, 20), "");
        oDCFxExpd.HyperLabel = new HyperLabel(new __Symbol("FxExpd"), "");
        oDCFxPrior = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FXPRIOR, new Point(470, 88), new Dimension(220, 20), "");
        oDCFxPrior.HyperLabel = new HyperLabel(new __Symbol("FxPrior"), "");
        oDCFxTotal = new VO.FixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FXTOTAL, new Point(470, 114), new Dimension(220, 20), "");
        oDCFxTotal.HyperLabel = new HyperLabel(new __Symbol("FxTotal"), "");
        oDCFxCash = new XFixedText(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_FXCASH, new Point(470, 140), new Dimension(220, 20), "");
        oDCFxCash.HyperLabel = new HyperLabel(new __Symbol("FxCash"), "");
        // The four push buttons share the row at y 488. Each is 100 by 26, at x 10, 120, 230 and
        // 340 (a step of 110), so the last ends at 440.
        oCCPBDisplay = new XPushButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PBDISPLAY, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBPrint = new XPushButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PBPRINT, new Point(120, 488), new Dimension(100, 26), "Print");
        oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
        oCCPBSave = new XPushButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PBSAVE, new Point(230, 488), new Dimension(100, 26), "Save");
        oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
        oCCPBCancelAbort = new XPushButton(this, AlvaFen.MdRepWindowIds.MDREPWINDOW_PBCANCELABORT, new Point(340, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // The width of 730 covers the third column's right edge at 690 and the buttons ending at
        // 440. The height of 610 covers the button row ending at 514.
        Caption = "MDRep Window";
        Size = new Dimension(730, 610);
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCRptTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCPrePrimary1RB, "1" }),
            new __Array(new __Usual[] { oCCPrePrimary2RB, "2" }),
            new __Array(new __Usual[] { oCCPreGeneralRB, "3" }),
            new __Array(new __Usual[] { oCCPostGeneralRB, "4" }),
            new __Array(new __Usual[] { oCCAnnualRB, "7" }) }));
        // After FillUsing, the group's value is the string code of the checked button, for example
        // "3" for PreGeneralRB and "7" for AnnualRB. The codes skip from "4" to "7", so code
        // reading them must compare the strings and not assume a position. __PlainLayout follows
        // the fill, and PostInit runs last, once every field is assigned.
        __PlainLayout();
        PostInit(args);
    }
}
