// Constructor of FECForm6Win: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECForm6Win
{
    /// <summary>
    /// The attribute names the slots of the untyped args array Clipper-style; the array is passed
    /// untouched to the base constructor and then to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECForm6Win(params __Usual[] args) : base(args)
    {
        // Every id in this constructor comes from FecForm1And6ControlIds rather than a literal.
        // Changing a control's id therefore means changing that constant, not this call.
        oDCRptDateGB = new XGroupBox(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_RPTDATEGB, new Point(10, 10), new Dimension(220, 20), "Rpt Date");
        oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
        // Labels here mostly use XFixedText10, but AmttoFx below uses VO.FixedText. Both take the
        // same owner, id, point, size and caption arguments.
        oDCFromFx = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_FROMFX, new Point(10, 36), new Dimension(220, 20), "From");
        oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
        oDCDate1SLE = new XDateSLE(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_DATE1SLE, new Point(10, 62), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCToFx = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_TOFX, new Point(10, 88), new Dimension(220, 20), "To");
        oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
        oDCDate2SLE = new XDateSLE(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_DATE2SLE, new Point(10, 114), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // The print bar is only 18 high, yet the next control still starts 26 below at y 166. The
        // 26-pixel row step holds regardless of control height.
        oDCPrintBar = new XProgressBar(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_PRINTBAR, new Point(10, 140), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // Help text starts with an empty caption and an empty HyperLabel description.
        oDCFxHelp = new XHelpText(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_FXHELP, new Point(10, 166), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        oDCRcptFx = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_RCPTFX, new Point(10, 192), new Dimension(220, 20), "Rcpt");
        oDCRcptFx.HyperLabel = new HyperLabel(new __Symbol("RcptFx"), "Rcpt");
        // FxRcpt and FxDisb start with empty captions, unlike the Rcpt and Disb labels just above
        // each; their text is not set in this constructor.
        oDCFxRcpt = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_FXRCPT, new Point(10, 218), new Dimension(220, 20), "");
        oDCFxRcpt.HyperLabel = new HyperLabel(new __Symbol("FxRcpt"), "");
        oDCDisbFx = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_DISBFX, new Point(10, 244), new Dimension(220, 20), "Disb");
        oDCDisbFx.HyperLabel = new HyperLabel(new __Symbol("DisbFx"), "Disb");
        oDCFxDisb = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_FXDISB, new Point(10, 270), new Dimension(220, 20), "");
        oDCFxDisb.HyperLabel = new HyperLabel(new __Symbol("FxDisb"), "");
        // Amount2 is created before the Amtto label and Amount1, the reverse of the Date1, To,
        // Date2 order above.
        oDCAmount2SLE = new XNumberSLE(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_AMOUNT2SLE, new Point(10, 296), new Dimension(220, 22));
        oDCAmount2SLE.HyperLabel = new HyperLabel(new __Symbol("Amount2SLE"), "Amount2");
        oDCAmttoFx = new VO.FixedText(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_AMTTOFX, new Point(10, 322), new Dimension(220, 20), "Amtto");
        oDCAmttoFx.HyperLabel = new HyperLabel(new __Symbol("AmttoFx"), "Amtto");
        oDCAmount1SLE = new XNumberSLE(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_AMOUNT1SLE, new Point(10, 348), new Dimension(220, 22));
        oDCAmount1SLE.HyperLabel = new HyperLabel(new __Symbol("Amount1SLE"), "Amount1");
        // AmtGLER uses XGLERSLE, an edit class that no other window in this set uses.
        oDCAmtGLER = new XGLERSLE(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_AMTGLER, new Point(10, 374), new Dimension(220, 22));
        oDCAmtGLER.HyperLabel = new HyperLabel(new __Symbol("AmtGLER"), "Amt GLER");
        // The Amount group box comes after the controls it groups, the same as Rpt Date, which was
        // created first at the very top.
        oDCAmountGB = new XGroupBox(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_AMOUNTGB, new Point(10, 400), new Dimension(220, 20), "Amount");
        oDCAmountGB.HyperLabel = new HyperLabel(new __Symbol("AmountGB"), "Amount");
        oDCAmendedCBX = new XCheckBox10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_AMENDEDCBX, new Point(10, 426), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        // OriginalDateSLE at y 452 is the eighteenth row of the first column ((452 - 10) / 26 +
        // 1). The next control therefore moves to x 240 and restarts at y 10.
        oDCOriginalDateSLE = new XDateSLE(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_ORIGINALDATESLE, new Point(10, 452), new Dimension(220, 22));
        oDCOriginalDateSLE.HyperLabel = new HyperLabel(new __Symbol("OriginalDateSLE"), "Original Date");
        oDCOriginalDateFx = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_ORIGINALDATEFX, new Point(240, 10), new Dimension(220, 20), "Original Date");
        oDCOriginalDateFx.HyperLabel = new HyperLabel(new __Symbol("OriginalDateFx"), "Original Date");
        oDCOriginalSLE = new XTextSLE(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_ORIGINALSLE, new Point(240, 36), new Dimension(220, 22));
        oDCOriginalSLE.HyperLabel = new HyperLabel(new __Symbol("OriginalSLE"), "Original");
        oDCSequenceSLE = new XNumberSLE(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_SEQUENCESLE, new Point(240, 62), new Dimension(220, 22));
        oDCSequenceSLE.HyperLabel = new HyperLabel(new __Symbol("SequenceSLE"), "Sequence");
        oDCSequenceFx = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_SEQUENCEFX, new Point(240, 88), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        oDCOriginalFx = new XFixedText10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_ORIGINALFX, new Point(240, 114), new Dimension(220, 20), "Original");
        oDCOriginalFx.HyperLabel = new HyperLabel(new __Symbol("OriginalFx"), "Original");
        // Buttons sit at y 488, below the first column's last row, which ends at 474 (452 + 22).
        // Six fit across at 110-pixel steps before the row wraps.
        oCCPBCancelAbort = new XPushButton(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_PBCANCELABORT, new Point(10, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        oCCPBSave = new XPushButton(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_PBSAVE, new Point(120, 488), new Dimension(100, 26), "Save");
        oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
        oCCPBDisplay = new XPushButton(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_PBDISPLAY, new Point(230, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBUpload = new XPushButton(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_PBUPLOAD, new Point(340, 488), new Dimension(100, 26), "Upload");
        oCCPBUpload.HyperLabel = new HyperLabel(new __Symbol("PBUpload"), "Upload");
        oCCPBFECPrint = new XPushButton(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_PBFECPRINT, new Point(450, 488), new Dimension(100, 26), "FECPrint");
        oCCPBFECPrint.HyperLabel = new HyperLabel(new __Symbol("PBFECPrint"), "FECPrint");
        // PrintValMsg is the only button in this window built as XPushButton10; the rest are
        // XPushButton.
        oCCPBPrintValMsg = new XPushButton10(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_PBPRINTVALMSG, new Point(560, 488), new Dimension(100, 26), "Print Val Msg");
        oCCPBPrintValMsg.HyperLabel = new HyperLabel(new __Symbol("PBPrintValMsg"), "Print Val Msg");
        // Validate is the seventh button, so it wraps to x 10, y 520. This leaves the 700 by 642
        // window well below its bottom edge at 546.
        oCCPBValidate = new XPushButton(this, AlvaFen.FecForm1And6ControlIds.FECFORM6WIN_PBVALIDATE, new Point(10, 520), new Dimension(100, 26), "Validate");
        oCCPBValidate.HyperLabel = new HyperLabel(new __Symbol("PBValidate"), "Validate");
        Caption = "FEC Form 6";
        Size = new Dimension(700, 642);
        __PlainLayout();
        // PostInit comes after layout, so it sees every control already assigned.
        PostInit(args);
    }
}
