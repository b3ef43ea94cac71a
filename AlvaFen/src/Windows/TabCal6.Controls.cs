// Constructor of TabCal6: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabCal6
{
    /// <summary>
    /// These are the Clipper-convention argument names. args[0] becomes ParentWD, and the full
    /// array goes to base and to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabCal6(params __Usual[] args) : base(args)
    {
        // This is assigned only after base(args) returns. A null or empty args array leaves
        // ParentWD as NIL.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // The first column holds eighteen controls at x 10, with y running from 10 to 452 in steps
        // of 26. The remaining six restart at y 10 in the column at x 240, twenty-four controls in
        // all.
        oDCNameFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_NAMEFX, new Point(10, 10), new Dimension(220, 20), "Name");
        oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
        // Name, Ballot and Jurisdiction each place a VO.FixedText label and then its XTextSLE one
        // 26 step later. The edit fields are 22 high and the labels 20.
        oDCNameSLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL6_NAMESLE, new Point(10, 36), new Dimension(220, 22));
        oDCNameSLE.HyperLabel = new HyperLabel(new __Symbol("NameSLE"), "Name");
        oDCBallotFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_BALLOTFX, new Point(10, 62), new Dimension(220, 20), "Ballot");
        oDCBallotFx.HyperLabel = new HyperLabel(new __Symbol("BallotFx"), "Ballot");
        oDCBallotSLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL6_BALLOTSLE, new Point(10, 88), new Dimension(220, 22));
        oDCBallotSLE.HyperLabel = new HyperLabel(new __Symbol("BallotSLE"), "Ballot");
        // The Jurisdiction label and field (114 and 140) and the Juris pair further on (348 and
        // 374) are separate controls with separate ids.
        oDCJurisdictionFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_JURISDICTIONFX, new Point(10, 114), new Dimension(220, 20), "Jurisdiction");
        oDCJurisdictionFx.HyperLabel = new HyperLabel(new __Symbol("JurisdictionFx"), "Jurisdiction");
        oDCJurisdictionSLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL6_JURISDICTIONSLE, new Point(10, 140), new Dimension(220, 22));
        oDCJurisdictionSLE.HyperLabel = new HyperLabel(new __Symbol("JurisdictionSLE"), "Jurisdiction");
        // The group is created before its two buttons and is given them only in the FillUsing call
        // at the end. These buttons are plain VO.RadioButton, not the XRadioButton used on
        // TabCal2.
        oDCSupportRBG = new VO.RadioButtonGroup(this, AlvaFen.CalDialogControlIds.TABCAL6_SUPPORTRBG, new Point(10, 166), new Dimension(220, 20), "Support");
        oDCSupportRBG.HyperLabel = new HyperLabel(new __Symbol("SupportRBG"), "Support");
        oCCSupportRB = new VO.RadioButton(this, AlvaFen.CalDialogControlIds.TABCAL6_SUPPORTRB, new Point(10, 192), new Dimension(220, 20), "Support");
        oCCSupportRB.HyperLabel = new HyperLabel(new __Symbol("SupportRB"), "Support");
        oCCOpposeRB = new VO.RadioButton(this, AlvaFen.CalDialogControlIds.TABCAL6_OPPOSERB, new Point(10, 218), new Dimension(220, 20), "Oppose");
        oCCOpposeRB.HyperLabel = new HyperLabel(new __Symbol("OpposeRB"), "Oppose");
        oDCGroupBox1 = new VO.GroupBox(this, AlvaFen.CalDialogControlIds.TABCAL6_GROUPBOX1, new Point(10, 244), new Dimension(220, 20), "Group Box1");
        oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box1");
        oDCOfficeFx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_OFFICEFX, new Point(10, 270), new Dimension(220, 20), "Office");
        oDCOfficeFx.HyperLabel = new HyperLabel(new __Symbol("OfficeFx"), "Office");
        // Office and Juris use XArraySLE, while the other edit fields on this page use XTextSLE.
        oDCOfficeSLE = new XArraySLE(this, AlvaFen.CalDialogControlIds.TABCAL6_OFFICESLE, new Point(10, 296), new Dimension(220, 22));
        oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
        // oDCDistrictFx at 322 is separated from oDCDistrictSLE at 400 by the Juris label and
        // field.
        oDCDistrictFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_DISTRICTFX, new Point(10, 322), new Dimension(220, 20), "District");
        oDCDistrictFx.HyperLabel = new HyperLabel(new __Symbol("DistrictFx"), "District");
        oDCJurisFx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_JURISFX, new Point(10, 348), new Dimension(220, 20), "Juris");
        oDCJurisFx.HyperLabel = new HyperLabel(new __Symbol("JurisFx"), "Juris");
        oDCJurisSLE = new XArraySLE(this, AlvaFen.CalDialogControlIds.TABCAL6_JURISSLE, new Point(10, 374), new Dimension(220, 22));
        oDCJurisSLE.HyperLabel = new HyperLabel(new __Symbol("JurisSLE"), "Juris");
        oDCDistrictSLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL6_DISTRICTSLE, new Point(10, 400), new Dimension(220, 22));
        oDCDistrictSLE.HyperLabel = new HyperLabel(new __Symbol("DistrictSLE"), "District");
        // The candidate name fields are created in the order suffix, last, first, prefix. That is
        // the reverse of the Prefix, First Name, Last Name and Suffix labels built after them in
        // the second column.
        oDCCandSuffixSLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL6_CANDSUFFIXSLE, new Point(10, 426), new Dimension(220, 22));
        oDCCandSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("CandSuffixSLE"), "Cand Suffix");
        oDCCandLNameSLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL6_CANDLNAMESLE, new Point(10, 452), new Dimension(220, 22));
        oDCCandLNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandLNameSLE"), "Cand LName");
        // The first column filled at 452 with the last-name field, so the first-name field opens
        // the second column at x 240, y 10.
        oDCCandFNameSLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL6_CANDFNAMESLE, new Point(240, 10), new Dimension(220, 22));
        oDCCandFNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandFNameSLE"), "Cand FName");
        oDCCandPrefixSLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL6_CANDPREFIXSLE, new Point(240, 36), new Dimension(220, 22));
        oDCCandPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("CandPrefixSLE"), "Cand Prefix");
        oDCPrefixFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_PREFIXFX, new Point(240, 62), new Dimension(220, 20), "Prefix");
        oDCPrefixFx.HyperLabel = new HyperLabel(new __Symbol("PrefixFx"), "Prefix");
        oDCFirstNameFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_FIRSTNAMEFX, new Point(240, 88), new Dimension(220, 20), "First Name");
        oDCFirstNameFx.HyperLabel = new HyperLabel(new __Symbol("FirstNameFx"), "First Name");
        oDCLastNameFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_LASTNAMEFX, new Point(240, 114), new Dimension(220, 20), "Last Name");
        oDCLastNameFx.HyperLabel = new HyperLabel(new __Symbol("LastNameFx"), "Last Name");
        oDCSuffixFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL6_SUFFIXFX, new Point(240, 140), new Dimension(220, 20), "Suffix");
        oDCSuffixFx.HyperLabel = new HyperLabel(new __Symbol("SuffixFx"), "Suffix");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCSupportRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCSupportRB, "S" }),
            new __Array(new __Usual[] { oCCOpposeRB, "O" }) }));
        // Layout runs after FillUsing has given oDCSupportRBG its two buttons with the values S
        // and O, so the group's value follows whichever button is checked. PostInit comes last and
        // sees all twenty-four controls.
        __PlainLayout();
        PostInit(args);
    }
}
