// Constructor of FECForm24Win: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECForm24Win
{
    /// <summary>
    /// The attribute gives Clipper-style names to the untyped argument array; the same args array
    /// is handed to the base constructor and, after all controls exist, to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECForm24Win(params __Usual[] args) : base(args)
    {
        // Ids are plain literals running 500 through 527 in creation order; no ...Ids constants
        // are used in this constructor.
        oDCPrintBar = new XProgressBar(this, 500, new Point(10, 10), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        // The help text is stored in the field HelpLabel, but its HyperLabel symbol is FxHelp, so
        // here the field name and the symbol differ.
        HelpLabel = new XFixedText(this, 501, new Point(10, 36), new Dimension(220, 20), "");
        HelpLabel.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // This constructor mixes VO-qualified classes (CheckBox, FixedText, RadioButtonGroup,
        // GroupBox) with the X-prefixed ones. Each still gets this window as owner, an id, a
        // position and a size in the same argument order.
        oDCAmendedCBX = new VO.CheckBox(this, 502, new Point(10, 62), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCOriginalDateSLE = new XDateSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCOriginalDateSLE.HyperLabel = new HyperLabel(new __Symbol("OriginalDateSLE"), "Original Date");
        oDCOriginalDateFx = new VO.FixedText(this, 504, new Point(10, 114), new Dimension(220, 20), "Original Date");
        oDCOriginalDateFx.HyperLabel = new HyperLabel(new __Symbol("OriginalDateFx"), "Original Date");
        // The Rpt Type group is created before its two radio buttons (ids 506 and 507). It is tied
        // to them only by the FillUsing call further down, which needs both radio fields already
        // assigned.
        oDCRptTypeRBG = new VO.RadioButtonGroup(this, 505, new Point(10, 140), new Dimension(220, 20), "Rpt Type");
        oDCRptTypeRBG.HyperLabel = new HyperLabel(new __Symbol("RptTypeRBG"), "Rpt Type");
        // Form24Radio and Form48Radio sit in the rows directly below their group at y 166 and 192,
        // 26 pixels apart like every other row here.
        Form24Radio = new VO.RadioButton(this, 506, new Point(10, 166), new Dimension(220, 20), "Form24");
        Form24Radio.HyperLabel = new HyperLabel(new __Symbol("Form24Radio"), "Form24");
        Form48Radio = new VO.RadioButton(this, 507, new Point(10, 192), new Dimension(220, 20), "Form48");
        Form48Radio.HyperLabel = new HyperLabel(new __Symbol("Form48Radio"), "Form48");
        oDCOriginalSLE = new XTextSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCOriginalSLE.HyperLabel = new HyperLabel(new __Symbol("OriginalSLE"), "Original");
        oDCSequenceSLE = new XNumberSLE(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCSequenceSLE.HyperLabel = new HyperLabel(new __Symbol("SequenceSLE"), "Sequence");
        oDCSequenceFx = new XFixedText(this, 510, new Point(10, 270), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        oDCOriginalFx = new XFixedText(this, 511, new Point(10, 296), new Dimension(220, 20), "Original");
        oDCOriginalFx.HyperLabel = new HyperLabel(new __Symbol("OriginalFx"), "Original");
        oDCDate2SLE = new XDateSLE(this, 512, new Point(10, 322), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        // Date2 and its To Date label are created before Date1 and From. As a result Date2 gets
        // the lower id, 512, and Date1 gets 514.
        ToDateLabel = new XFixedText(this, 513, new Point(10, 348), new Dimension(220, 20), "To Date");
        ToDateLabel.HyperLabel = new HyperLabel(new __Symbol("ToDateLabel"), "To Date");
        oDCDate1SLE = new XDateSLE(this, 514, new Point(10, 374), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCFromFx = new XFixedText(this, 515, new Point(10, 400), new Dimension(220, 20), "From");
        oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
        oDCRptDateGB = new VO.GroupBox(this, 516, new Point(10, 426), new Dimension(220, 20), "Rpt Date");
        oDCRptDateGB.HyperLabel = new HyperLabel(new __Symbol("RptDateGB"), "Rpt Date");
        // Rows step 26 pixels down from y 10, so ReceiptsLabel at y 452 is the eighteenth row
        // ((452 - 10) / 26 + 1). The next control starts a second column at x 240, 10 pixels right
        // of the 220-wide first column.
        ReceiptsLabel = new XFixedText(this, 517, new Point(10, 452), new Dimension(220, 20), "Receipts");
        ReceiptsLabel.HyperLabel = new HyperLabel(new __Symbol("ReceiptsLabel"), "Receipts");
        // Disbursements and Receipts each get two fixed texts with the same caption, one ending in
        // Label and one in Caption, each under its own symbol.
        DisbursementsLabel = new XFixedText(this, 518, new Point(240, 10), new Dimension(220, 20), "Disbursements");
        DisbursementsLabel.HyperLabel = new HyperLabel(new __Symbol("DisbursementsLabel"), "Disbursements");
        DisbursementsCaption = new XFixedText(this, 519, new Point(240, 36), new Dimension(220, 20), "Disbursements");
        DisbursementsCaption.HyperLabel = new HyperLabel(new __Symbol("DisbursementsCaption"), "Disbursements");
        ReceiptsCaption = new XFixedText(this, 520, new Point(240, 62), new Dimension(220, 20), "Receipts");
        ReceiptsCaption.HyperLabel = new HyperLabel(new __Symbol("ReceiptsCaption"), "Receipts");
        // Buttons start at y 488, below the first column's last row (452 + 20 = 472). Six fit
        // across at steps of 110, so Validate, the seventh, wraps to x 10, y 520.
        oCCPBCancelAbort = new XPushButton(this, 521, new Point(10, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        oCCPBSave = new XPushButton(this, 522, new Point(120, 488), new Dimension(100, 26), "Save");
        oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
        oCCPBDisplay = new XPushButton(this, 523, new Point(230, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBUpload = new XPushButton(this, 524, new Point(340, 488), new Dimension(100, 26), "Upload");
        oCCPBUpload.HyperLabel = new HyperLabel(new __Symbol("PBUpload"), "Upload");
        oCCPBFECPrint = new XPushButton(this, 525, new Point(450, 488), new Dimension(100, 26), "FECPrint");
        oCCPBFECPrint.HyperLabel = new HyperLabel(new __Symbol("PBFECPrint"), "FECPrint");
        oCCPBPrintValMsg = new XPushButton(this, 526, new Point(560, 488), new Dimension(100, 26), "Print Val Msg");
        oCCPBPrintValMsg.HyperLabel = new HyperLabel(new __Symbol("PBPrintValMsg"), "Print Val Msg");
        oCCPBValidate = new XPushButton(this, 527, new Point(10, 520), new Dimension(100, 26), "Validate");
        oCCPBValidate.HyperLabel = new HyperLabel(new __Symbol("PBValidate"), "Validate");
        Caption = "FEC Form 24";
        // A width of 700 covers the last button, which ends at x 660 (560 + 100). A height of 642
        // lies well below the second button row's bottom at 546 (520 + 26).
        Size = new Dimension(700, 642);
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCRptTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { Form24Radio, "24" }),
            new __Array(new __Usual[] { Form48Radio, "48" }) }));
        // Layout and PostInit come after FillUsing, so the group already holds its radio buttons
        // and their codes when either of them runs.
        __PlainLayout();
        PostInit(args);
    }
}
