// Constructor of Tab2Name: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class Tab2Name
{
    /// <summary>
    /// Builds the Tab2Name page: name, address, ID, party, office, state and district edits with
    /// their captions, Addr Change and Amended check boxes, Original, Amend Seq, Primary and
    /// General fields, and two group boxes. The 40 controls take ids 500 to 539 in creation order
    /// and fill three columns of at most 18. ParentWD is set from the first argument before any
    /// control is made. Once all controls exist, the page is laid out and PostInit receives the
    /// same arguments. Nothing here links the check boxes to the edits.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public Tab2Name(params __Usual[] args) : base(args)
    {
        // With null or empty args ParentWD becomes NIL instead of failing on the index.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // Each column steps 26 down from y 10, edits 22 high and other controls 20, so 18 controls
        // reach y 452 before the next column starts 230 to the right.
        oDCCandPrefixSLE = new XTextSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCCandPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("CandPrefixSLE"), "Cand Prefix");
        oDCCandFNameSLE = new XTextSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCCandFNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandFNameSLE"), "Cand FName");
        oDCCandMNameSLE = new XTextSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCCandMNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandMNameSLE"), "Cand MName");
        oDCCandLNameSLE = new XTextSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCCandLNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandLNameSLE"), "Cand LName");
        oDCCandSuffixSLE = new XTextSLE(this, 504, new Point(10, 114), new Dimension(220, 22));
        oDCCandSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("CandSuffixSLE"), "Cand Suffix");
        oDCCandAddr1SLE = new XTextSLE(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCCandAddr1SLE.HyperLabel = new HyperLabel(new __Symbol("CandAddr1SLE"), "Cand Addr1");
        oDCCandAddr2SLE = new XTextSLE(this, 506, new Point(10, 166), new Dimension(220, 22));
        oDCCandAddr2SLE.HyperLabel = new HyperLabel(new __Symbol("CandAddr2SLE"), "Cand Addr2");
        oDCCandCitySLE = new XTextSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCCandCitySLE.HyperLabel = new HyperLabel(new __Symbol("CandCitySLE"), "Cand City");
        // Cand State and State are both state edits, while Cand Zip is a plain text edit.
        oDCCandStateSLE = new XStateSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCCandStateSLE.HyperLabel = new HyperLabel(new __Symbol("CandStateSLE"), "Cand State");
        oDCCandZipSLE = new XTextSLE(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCCandZipSLE.HyperLabel = new HyperLabel(new __Symbol("CandZipSLE"), "Cand Zip");
        oDCAddrChangeCBX = new XCheckBox(this, 510, new Point(10, 270), new Dimension(220, 20), "Addr Change");
        oDCAddrChangeCBX.HyperLabel = new HyperLabel(new __Symbol("AddrChangeCBX"), "Addr Change");
        oDCCandIDSLE = new XTextSLE(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCCandIDSLE.HyperLabel = new HyperLabel(new __Symbol("CandIDSLE"), "Cand ID");
        // Party uses the fed-party edit and Office the array edit; these are the only such
        // controls on this page.
        oDCPartySLE = new XFedPartySLE(this, 512, new Point(10, 322), new Dimension(220, 22));
        oDCPartySLE.HyperLabel = new HyperLabel(new __Symbol("PartySLE"), "Party");
        oDCOfficeSLE = new XArraySLE(this, 513, new Point(10, 348), new Dimension(220, 22));
        oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
        oDCStateSLE = new XStateSLE(this, 514, new Point(10, 374), new Dimension(220, 22));
        oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
        oDCDistrictSLE = new XTextSLE(this, 515, new Point(10, 400), new Dimension(220, 22));
        oDCDistrictSLE.HyperLabel = new HyperLabel(new __Symbol("DistrictSLE"), "District");
        // Amended here is the plain CheckBox, while Addr Change above is the XCheckBox.
        oDCAmendedCBX = new CheckBox(this, 516, new Point(10, 426), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCOriginalSLE = new XTextSLE(this, 517, new Point(10, 452), new Dimension(220, 22));
        oDCOriginalSLE.HyperLabel = new HyperLabel(new __Symbol("OriginalSLE"), "Original");
        // Id 518 is the 19th control, so it starts the second column at (240, 10); id 517 closed
        // the first at y 452.
        oDCAmendSeqSLE = new XNumberSLE(this, 518, new Point(240, 10), new Dimension(220, 22));
        oDCAmendSeqSLE.HyperLabel = new HyperLabel(new __Symbol("AmendSeqSLE"), "Amend Seq");
        // Both group boxes are 220 by 20 and sit in the column flow like any other control, so
        // they don't enclose the Primary, General or Amend fields.
        oDCAmendedGB = new GroupBox(this, 519, new Point(240, 36), new Dimension(220, 20), "Amended");
        oDCAmendedGB.HyperLabel = new HyperLabel(new __Symbol("AmendedGB"), "Amended");
        // Primary and General, like Amend Seq, are number edits; the page's other edits take text,
        // a state, the party or the office.
        oDCPrimarySLE = new XNumberSLE(this, 520, new Point(240, 62), new Dimension(220, 22));
        oDCPrimarySLE.HyperLabel = new HyperLabel(new __Symbol("PrimarySLE"), "Primary");
        oDCGeneralSLE = new XNumberSLE(this, 521, new Point(240, 88), new Dimension(220, 22));
        oDCGeneralSLE.HyperLabel = new HyperLabel(new __Symbol("GeneralSLE"), "General");
        oDCExpendGB = new GroupBox(this, 522, new Point(240, 114), new Dimension(220, 20), "Expend");
        oDCExpendGB.HyperLabel = new HyperLabel(new __Symbol("ExpendGB"), "Expend");
        oDCPrefixFx = new FixedText(this, 523, new Point(240, 140), new Dimension(220, 20), "Prefix");
        oDCPrefixFx.HyperLabel = new HyperLabel(new __Symbol("PrefixFx"), "Prefix");
        oDCFirstNameFx = new FixedText(this, 524, new Point(240, 166), new Dimension(220, 20), "First Name");
        oDCFirstNameFx.HyperLabel = new HyperLabel(new __Symbol("FirstNameFx"), "First Name");
        oDCMNameFx = new FixedText(this, 525, new Point(240, 192), new Dimension(220, 20), "MName");
        oDCMNameFx.HyperLabel = new HyperLabel(new __Symbol("MNameFx"), "MName");
        oDCLastNameFx = new FixedText(this, 526, new Point(240, 218), new Dimension(220, 20), "Last Name");
        oDCLastNameFx.HyperLabel = new HyperLabel(new __Symbol("LastNameFx"), "Last Name");
        oDCSuffixFx = new FixedText(this, 527, new Point(240, 244), new Dimension(220, 20), "Suffix");
        oDCSuffixFx.HyperLabel = new HyperLabel(new __Symbol("SuffixFx"), "Suffix");
        oDCAddrFx = new FixedText(this, 528, new Point(240, 270), new Dimension(220, 20), "Addr");
        oDCAddrFx.HyperLabel = new HyperLabel(new __Symbol("AddrFx"), "Addr");
        oDCCityFx = new FixedText(this, 529, new Point(240, 296), new Dimension(220, 20), "City");
        oDCCityFx.HyperLabel = new HyperLabel(new __Symbol("CityFx"), "City");
        oDCCandIDFx = new FixedText(this, 530, new Point(240, 322), new Dimension(220, 20), "Cand ID");
        oDCCandIDFx.HyperLabel = new HyperLabel(new __Symbol("CandIDFx"), "Cand ID");
        oDCPartyFx = new FixedText(this, 531, new Point(240, 348), new Dimension(220, 20), "Party");
        oDCPartyFx.HyperLabel = new HyperLabel(new __Symbol("PartyFx"), "Party");
        oDCOfficeFx = new FixedText(this, 532, new Point(240, 374), new Dimension(220, 20), "Office");
        oDCOfficeFx.HyperLabel = new HyperLabel(new __Symbol("OfficeFx"), "Office");
        oDCStateFx = new FixedText(this, 533, new Point(240, 400), new Dimension(220, 20), "State");
        oDCStateFx.HyperLabel = new HyperLabel(new __Symbol("StateFx"), "State");
        oDCDistrictFx = new FixedText(this, 534, new Point(240, 426), new Dimension(220, 20), "District");
        oDCDistrictFx.HyperLabel = new HyperLabel(new __Symbol("DistrictFx"), "District");
        oDCExpendFx = new FixedText(this, 535, new Point(240, 452), new Dimension(220, 20), "Expend");
        oDCExpendFx.HyperLabel = new HyperLabel(new __Symbol("ExpendFx"), "Expend");
        // Id 536 is the 37th control, so it opens a third column at x 470 (240 + 230), which holds
        // only ids 536 to 539.
        oDCPrimaryFx = new FixedText(this, 536, new Point(470, 10), new Dimension(220, 20), "Primary");
        oDCPrimaryFx.HyperLabel = new HyperLabel(new __Symbol("PrimaryFx"), "Primary");
        oDCGeneralFx = new FixedText(this, 537, new Point(470, 36), new Dimension(220, 20), "General");
        oDCGeneralFx.HyperLabel = new HyperLabel(new __Symbol("GeneralFx"), "General");
        // Sequence and Original captions use XFixedText, while the captions before them use the
        // plain FixedText.
        oDCSequenceFx = new XFixedText(this, 538, new Point(470, 62), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        oDCOriginalFx = new XFixedText(this, 539, new Point(470, 88), new Dimension(220, 20), "Original");
        oDCOriginalFx.HyperLabel = new HyperLabel(new __Symbol("OriginalFx"), "Original");
        // Layout follows the last control and PostInit comes after it, so PostInit works on the
        // placed controls.
        __PlainLayout();
        PostInit(args);
    }
}
