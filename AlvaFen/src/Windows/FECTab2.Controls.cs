// Constructor of FECTab2: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECTab2
{
    /// <summary>
    /// The constructor takes the same three Clipper-order arguments as the other tab, and the
    /// params array reaches the base constructor whole before the body runs.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECTab2(params __Usual[] args) : base(args)
    {
        // ParentWD is args[0] when at least one argument was passed and NIL otherwise, so a null
        // or empty array does not fail here.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // Ids run from 500 to 523 in creation order, 24 controls in all. They sit on the grid y =
        // 10 + 26 × row, x = 10 + 230 × column, with 18 rows per column, so id 500 is at (10, 10).
        oDCNationalCBX = new XCheckBoxBold(this, 500, new Point(10, 10), new Dimension(220, 20), "National");
        oDCNationalCBX.HyperLabel = new HyperLabel(new __Symbol("NationalCBX"), "National");
        // The group uses the VO.RadioButtonGroup class, qualified in full, and is created before
        // its two buttons. It receives them only through FillUsing at the end.
        oDCNationalRBG = new VO.RadioButtonGroup(this, 501, new Point(10, 36), new Dimension(220, 20), "National");
        oDCNationalRBG.HyperLabel = new HyperLabel(new __Symbol("NationalRBG"), "National");
        // The two radio buttons are the group's only members. FillUsing below pairs them with the
        // codes "P" and "O".
        oCCPresidentialRB = new XRadioButton(this, 502, new Point(10, 62), new Dimension(220, 20), "Presidential");
        oCCPresidentialRB.HyperLabel = new HyperLabel(new __Symbol("PresidentialRB"), "Presidential");
        oCCOtherRB = new XRadioButton(this, 503, new Point(10, 88), new Dimension(220, 20), "Other");
        oCCOtherRB.HyperLabel = new HyperLabel(new __Symbol("OtherRB"), "Other");
        // XCheckBoxBold is used for the National, House Sen and Separate check boxes, and
        // XCheckBox10 for the others. All are 220 × 20.
        oDCHouseSenCBX = new XCheckBoxBold(this, 504, new Point(10, 114), new Dimension(220, 20), "House Sen");
        oDCHouseSenCBX.HyperLabel = new HyperLabel(new __Symbol("HouseSenCBX"), "House Sen");
        oDCSeparateCBX = new XCheckBoxBold(this, 505, new Point(10, 140), new Dimension(220, 20), "Separate");
        oDCSeparateCBX.HyperLabel = new HyperLabel(new __Symbol("SeparateCBX"), "Separate");
        oDCMinFedCBX = new XCheckBox10(this, 506, new Point(10, 166), new Dimension(220, 20), "Min Fed");
        oDCMinFedCBX.HyperLabel = new HyperLabel(new __Symbol("MinFedCBX"), "Min Fed");
        // Number edits are 22 high against 20 for texts and check boxes, and the 26-pixel row
        // pitch fits either.
        oDCMinFedSLE = new XNumberSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCMinFedSLE.HyperLabel = new HyperLabel(new __Symbol("MinFedSLE"), "Min Fed");
        oDCMinFedPctFx = new XFixedText10Bold(this, 508, new Point(10, 218), new Dimension(220, 20), "Min Fed Pct");
        oDCMinFedPctFx.HyperLabel = new HyperLabel(new __Symbol("MinFedPctFx"), "Min Fed Pct");
        oDCOrFx = new XFixedText10(this, 509, new Point(10, 244), new Dimension(220, 20), "Or");
        oDCOrFx.HyperLabel = new HyperLabel(new __Symbol("OrFx"), "Or");
        oDCFundsExpCBX = new XCheckBox10(this, 510, new Point(10, 270), new Dimension(220, 20), "Funds Exp");
        oDCFundsExpCBX.HyperLabel = new HyperLabel(new __Symbol("FundsExpCBX"), "Funds Exp");
        oDCEstFedFx = new XFixedText10(this, 511, new Point(10, 296), new Dimension(220, 20), "Est Fed");
        oDCEstFedFx.HyperLabel = new HyperLabel(new __Symbol("EstFedFx"), "Est Fed");
        oDCEstFedPctFx = new XFixedText10Bold(this, 512, new Point(10, 322), new Dimension(220, 20), "Est Fed Pct");
        oDCEstFedPctFx.HyperLabel = new HyperLabel(new __Symbol("EstFedPctFx"), "Est Fed Pct");
        oDCEstFedSLE = new XNumberSLE(this, 513, new Point(10, 348), new Dimension(220, 22));
        oDCEstFedSLE.HyperLabel = new HyperLabel(new __Symbol("EstFedSLE"), "Est Fed");
        oDCEstNonFedPctFx = new XFixedText10Bold(this, 514, new Point(10, 374), new Dimension(220, 20), "Est Non Fed Pct");
        oDCEstNonFedPctFx.HyperLabel = new HyperLabel(new __Symbol("EstNonFedPctFx"), "Est Non Fed Pct");
        oDCEstNonFedSLE = new XNumberSLE(this, 515, new Point(10, 400), new Dimension(220, 22));
        oDCEstNonFedSLE.HyperLabel = new HyperLabel(new __Symbol("EstNonFedSLE"), "Est Non Fed");
        oDCEstNonFedFx = new XFixedText10(this, 516, new Point(10, 426), new Dimension(220, 20), "Est Non Fed");
        oDCEstNonFedFx.HyperLabel = new HyperLabel(new __Symbol("EstNonFedFx"), "Est Non Fed");
        // oDCFedPctFx, id 517 and index 17, is the last row of the first column: y = 10 + 26 × 17
        // = 452.
        oDCFedPctFx = new XFixedText10Bold(this, 517, new Point(10, 452), new Dimension(220, 20), "Fed Pct");
        oDCFedPctFx.HyperLabel = new HyperLabel(new __Symbol("FedPctFx"), "Fed Pct");
        // Index 18 wraps to column 1, so this edit sits at x = 240, y = 10.
        oDCFedPctSLE = new XNumberSLE(this, 518, new Point(240, 10), new Dimension(220, 22));
        oDCFedPctSLE.HyperLabel = new HyperLabel(new __Symbol("FedPctSLE"), "Fed Pct");
        oDCAdjustmentsFx = new XFixedText10(this, 519, new Point(240, 36), new Dimension(220, 20), "Adjustments");
        oDCAdjustmentsFx.HyperLabel = new HyperLabel(new __Symbol("AdjustmentsFx"), "Adjustments");
        oDCFedFx = new XFixedText10(this, 520, new Point(240, 62), new Dimension(220, 20), "Fed");
        oDCFedFx.HyperLabel = new HyperLabel(new __Symbol("FedFx"), "Fed");
        oDCNonFedFx = new XFixedText10(this, 521, new Point(240, 88), new Dimension(220, 20), "Non Fed");
        oDCNonFedFx.HyperLabel = new HyperLabel(new __Symbol("NonFedFx"), "Non Fed");
        oDCFedSupportSLE = new XNumberSLE(this, 522, new Point(240, 114), new Dimension(220, 22));
        oDCFedSupportSLE.HyperLabel = new HyperLabel(new __Symbol("FedSupportSLE"), "Fed Support");
        // oDCNonFedSupportSLE, id 523, is the last control and sits at (240, 140), row 5 of the
        // second column.
        oDCNonFedSupportSLE = new XNumberSLE(this, 523, new Point(240, 140), new Dimension(220, 22));
        oDCNonFedSupportSLE.HyperLabel = new HyperLabel(new __Symbol("NonFedSupportSLE"), "Non Fed Support");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCNationalRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCPresidentialRB, "P" }),
            new __Array(new __Usual[] { oCCOtherRB, "O" }) }));
        // FillUsing reads the two button fields when it is called, so it must come after they are
        // assigned, or the group would receive null references. Layout and PostInit follow it and
        // so see the group already holding its buttons.
        __PlainLayout();
        // PostInit runs last with the original argument array, after every field has been
        // assigned.
        PostInit(args);
    }
}
