// Constructor of TabCal2: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabCal2
{
    /// <summary>
    /// The attribute names the positional arguments for the Clipper calling convention: args[0] is
    /// oWindow, args[1] oResourceID and args[2] iCtlID. The same array is passed unchanged to the
    /// base constructor and to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabCal2(params __Usual[] args) : base(args)
    {
        // C# runs the base constructor before this line, so it cannot see ParentWD. A null or
        // empty args array gives NIL rather than an out-of-range read; for example, new TabCal2()
        // with no arguments leaves ParentWD as NIL.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // Every control sits at x 10, and y steps by 26 from 10: the group at 10, the six buttons
        // at 36 to 166, then 192, 218, 244 and 270. Buttons, fixed text and the check box are 220
        // by 20, and the two edit fields are 220 by 22.
        oDCStmtTypeRBG = new RadioButtonGroup(this, AlvaFen.CalDialogControlIds.TABCAL2_STMTTYPERBG, new Point(10, 10), new Dimension(220, 20), "Stmt Type");
        oDCStmtTypeRBG.HyperLabel = new HyperLabel(new __Symbol("StmtTypeRBG"), "Stmt Type");
        // Each XRadioButton is built on its own and joined to oDCStmtTypeRBG by the FillUsing call
        // further down. That call must stay after all six are assigned, or its array would hold
        // unset fields.
        oCCPreElectRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL2_PREELECTRB, new Point(10, 36), new Dimension(220, 20), "Pre Elect");
        oCCPreElectRB.HyperLabel = new HyperLabel(new __Symbol("PreElectRB"), "Pre Elect");
        oCCSemiAnnualRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL2_SEMIANNUALRB, new Point(10, 62), new Dimension(220, 20), "Semi Annual");
        oCCSemiAnnualRB.HyperLabel = new HyperLabel(new __Symbol("SemiAnnualRB"), "Semi Annual");
        oCCTerminationRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL2_TERMINATIONRB, new Point(10, 88), new Dimension(220, 20), "Termination");
        oCCTerminationRB.HyperLabel = new HyperLabel(new __Symbol("TerminationRB"), "Termination");
        oCCQuarterlyRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL2_QUARTERLYRB, new Point(10, 114), new Dimension(220, 20), "Quarterly");
        oCCQuarterlyRB.HyperLabel = new HyperLabel(new __Symbol("QuarterlyRB"), "Quarterly");
        oCCOddYearRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL2_ODDYEARRB, new Point(10, 140), new Dimension(220, 20), "Odd Year");
        oCCOddYearRB.HyperLabel = new HyperLabel(new __Symbol("OddYearRB"), "Odd Year");
        oCCSupplementRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL2_SUPPLEMENTRB, new Point(10, 166), new Dimension(220, 20), "Supplement");
        oCCSupplementRB.HyperLabel = new HyperLabel(new __Symbol("SupplementRB"), "Supplement");
        // The edit field's constructor takes no caption argument, so the HyperLabel set next is
        // what gives it the name AmendSeqSLE and the caption Amend Seq.
        oDCAmendSeqSLE = new XNumberSLE(this, AlvaFen.CalDialogControlIds.TABCAL2_AMENDSEQSLE, new Point(10, 192), new Dimension(220, 22));
        oDCAmendSeqSLE.HyperLabel = new HyperLabel(new __Symbol("AmendSeqSLE"), "Amend Seq");
        oDCSequenceFx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL2_SEQUENCEFX, new Point(10, 218), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        oDCAmendedCBX = new XCheckBox(this, AlvaFen.CalDialogControlIds.TABCAL2_AMENDEDCBX, new Point(10, 244), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCAmendmentMLE = new XMultiLineEdit(this, AlvaFen.CalDialogControlIds.TABCAL2_AMENDMENTMLE, new Point(10, 270), new Dimension(220, 22));
        oDCAmendmentMLE.HyperLabel = new HyperLabel(new __Symbol("AmendmentMLE"), "Amendment MLE");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCStmtTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCPreElectRB, "PE" }),
            new __Array(new __Usual[] { oCCSemiAnnualRB, "SA" }),
            new __Array(new __Usual[] { oCCTerminationRB, "TS" }),
            new __Array(new __Usual[] { oCCQuarterlyRB, "QT" }),
            new __Array(new __Usual[] { oCCOddYearRB, "QS" }),
            new __Array(new __Usual[] { oCCSupplementRB, "SE" }) }));
        // Layout runs after FillUsing, so the group and all its buttons already exist. PostInit
        // comes last so code in it can rely on every field set above.
        __PlainLayout();
        PostInit(args);
    }
}
