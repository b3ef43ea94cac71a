// Constructor of TabCal1: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabCal1
{
    /// <summary>
    /// Builds the TabCal1 page: date range, election date and beginning cash fields,
    /// Cand/Prim/Ballot/Gen check boxes, and two filled radio groups. Ids come from
    /// CalDialogControlIds except for ToLabel and GeneralRadioGroup, which use the literals 500 and
    /// 501. Once the controls exist, each group's buttons are mapped to their values, then layout
    /// runs and PostInit gets the same arguments. The mapping has to follow the button constructors
    /// because FillUsing takes the button objects.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabCal1(params __Usual[] args) : base(args)
    {
        // With null or empty args ParentWD becomes NIL, so building doesn't depend on an owner
        // argument.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        oDCFixedText1 = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL1_FIXEDTEXT1, new Point(10, 10), new Dimension(220, 20), "Fixed Text1");
        oDCFixedText1.HyperLabel = new HyperLabel(new __Symbol("FixedText1"), "Fixed Text1");
        oDCDate1SLE = new XDateSLE(this, AlvaFen.CalDialogControlIds.TABCAL1_DATE1SLE, new Point(10, 36), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        // Some fields have plain names, such as ToLabel, CandidateCheck or PrimaryCheck; their
        // HyperLabel symbols (ToLabel, CandCBX, PrimCBX) are what the labels carry, and for the
        // check boxes they differ from the field names.
        ToLabel = new XFixedText(this, 500, new Point(10, 62), new Dimension(220, 20), "To");
        ToLabel.HyperLabel = new HyperLabel(new __Symbol("ToLabel"), "To");
        oDCDate2SLE = new XDateSLE(this, AlvaFen.CalDialogControlIds.TABCAL1_DATE2SLE, new Point(10, 88), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCElDateFx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL1_ELDATEFX, new Point(10, 114), new Dimension(220, 20), "El Date");
        oDCElDateFx.HyperLabel = new HyperLabel(new __Symbol("ElDateFx"), "El Date");
        oDCElDateSLE = new XDateSLE(this, AlvaFen.CalDialogControlIds.TABCAL1_ELDATESLE, new Point(10, 140), new Dimension(220, 22));
        oDCElDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElDateSLE"), "El Date");
        oDCBeginCashFx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL1_BEGINCASHFX, new Point(10, 166), new Dimension(220, 20), "Begin Cash");
        oDCBeginCashFx.HyperLabel = new HyperLabel(new __Symbol("BeginCashFx"), "Begin Cash");
        oDCBeginCashSLE = new XNumberSLE(this, AlvaFen.CalDialogControlIds.TABCAL1_BEGINCASHSLE, new Point(10, 192), new Dimension(220, 22));
        oDCBeginCashSLE.HyperLabel = new HyperLabel(new __Symbol("BeginCashSLE"), "Begin Cash");
        oDCCmteTypeGB = new GroupBox(this, AlvaFen.CalDialogControlIds.TABCAL1_CMTETYPEGB, new Point(10, 218), new Dimension(220, 20), "Cmte Type");
        oDCCmteTypeGB.HyperLabel = new HyperLabel(new __Symbol("CmteTypeGB"), "Cmte Type");
        // The Cand check box and the Cand radio group are separate controls with separate ids, so
        // the check box state is not the group's value.
        CandidateCheck = new XCheckBox(this, AlvaFen.CalDialogControlIds.TABCAL1_CANDCBX, new Point(10, 244), new Dimension(220, 20), "Cand");
        CandidateCheck.HyperLabel = new HyperLabel(new __Symbol("CandCBX"), "Cand");
        oDCCandRBG = new RadioButtonGroup(this, AlvaFen.CalDialogControlIds.TABCAL1_CANDRBG, new Point(10, 270), new Dimension(220, 20), "Cand");
        oDCCandRBG.HyperLabel = new HyperLabel(new __Symbol("CandRBG"), "Cand");
        // Radio buttons here are XRadioButton, where Tab1M uses the plain RadioButton.
        oCCCandRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL1_CANDRB, new Point(10, 296), new Dimension(220, 20), "Cand");
        oCCCandRB.HyperLabel = new HyperLabel(new __Symbol("CandRB"), "Cand");
        oCCRecallRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL1_RECALLRB, new Point(10, 322), new Dimension(220, 20), "Recall");
        oCCRecallRB.HyperLabel = new HyperLabel(new __Symbol("RecallRB"), "Recall");
        // GeneralRadioGroup sits between the Recall and Sponsored buttons in the flow, but
        // FillUsing below puts Sponsored, Small Con and Party in the Cand group.
        GeneralRadioGroup = new RadioButtonGroup(this, 501, new Point(10, 348), new Dimension(220, 20), "General Radio Group");
        GeneralRadioGroup.HyperLabel = new HyperLabel(new __Symbol("GeneralRadioGroup"), "General Radio Group");
        oCCSponsoredRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL1_SPONSOREDRB, new Point(10, 374), new Dimension(220, 20), "Sponsored");
        oCCSponsoredRB.HyperLabel = new HyperLabel(new __Symbol("SponsoredRB"), "Sponsored");
        oCCSmallConRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL1_SMALLCONRB, new Point(10, 400), new Dimension(220, 20), "Small Con");
        oCCSmallConRB.HyperLabel = new HyperLabel(new __Symbol("SmallConRB"), "Small Con");
        oCCPartyRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL1_PARTYRB, new Point(10, 426), new Dimension(220, 20), "Party");
        oCCPartyRB.HyperLabel = new HyperLabel(new __Symbol("PartyRB"), "Party");
        PrimaryCheck = new XCheckBox(this, AlvaFen.CalDialogControlIds.TABCAL1_PRIMCBX, new Point(10, 452), new Dimension(220, 20), "Prim");
        PrimaryCheck.HyperLabel = new HyperLabel(new __Symbol("PrimCBX"), "Prim");
        // The Ballot group is the 19th control, so it opens the second column at (240, 10);
        // PrimaryCheck closed the first at y 452.
        oDCBallotRBG = new RadioButtonGroup(this, AlvaFen.CalDialogControlIds.TABCAL1_BALLOTRBG, new Point(240, 10), new Dimension(220, 20), "Ballot");
        oDCBallotRBG.HyperLabel = new HyperLabel(new __Symbol("BallotRBG"), "Ballot");
        BallotCheck = new XCheckBox(this, AlvaFen.CalDialogControlIds.TABCAL1_BALLOTCBX, new Point(240, 36), new Dimension(220, 20), "Ballot");
        BallotCheck.HyperLabel = new HyperLabel(new __Symbol("BallotCBX"), "Ballot");
        oCCBalPrimaryRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL1_BALPRIMARYRB, new Point(240, 62), new Dimension(220, 20), "Bal Primary");
        oCCBalPrimaryRB.HyperLabel = new HyperLabel(new __Symbol("BalPrimaryRB"), "Bal Primary");
        oCCBalControlRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL1_BALCONTROLRB, new Point(240, 88), new Dimension(220, 20), "Bal Control");
        oCCBalControlRB.HyperLabel = new HyperLabel(new __Symbol("BalControlRB"), "Bal Control");
        oCCBalSponsorRB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL1_BALSPONSORRB, new Point(240, 114), new Dimension(220, 20), "Bal Sponsor");
        oCCBalSponsorRB.HyperLabel = new HyperLabel(new __Symbol("BalSponsorRB"), "Bal Sponsor");
        // GeneralCheck, at (240, 140), is the last control, the 24th in creation order.
        GeneralCheck = new XCheckBox(this, AlvaFen.CalDialogControlIds.TABCAL1_GENCBX, new Point(240, 140), new Dimension(220, 20), "Gen");
        GeneralCheck.HyperLabel = new HyperLabel(new __Symbol("GenCBX"), "Gen");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCCandRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCCandRB, "C" }),
            new __Array(new __Usual[] { oCCRecallRB, "R" }),
            new __Array(new __Usual[] { oCCSponsoredRB, "S" }),
            new __Array(new __Usual[] { oCCSmallConRB, "M" }),
            new __Array(new __Usual[] { oCCPartyRB, "P" }) }));
        // The Cand group gets five buttons, so choosing Small Con gives it "M". Ballot reuses "P",
        // "C" and "S", and choosing Bal Control gives that group "C". The same letters don't clash
        // because each group takes values only from its own buttons.
        oDCBallotRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCBalPrimaryRB, "P" }),
            new __Array(new __Usual[] { oCCBalControlRB, "C" }),
            new __Array(new __Usual[] { oCCBalSponsorRB, "S" }) }));
        // Layout runs after both mappings, and PostInit comes last so it sees the laid-out page
        // with its groups filled.
        __PlainLayout();
        PostInit(args);
    }
}
