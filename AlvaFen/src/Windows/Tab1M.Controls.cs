// Constructor of Tab1M: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class Tab1M
{
    /// <summary>
    /// Builds the Tab1M page's child controls on the window its base constructor has just created:
    /// text, state, date, prefix and number edits, check box, radio group and buttons, and caption
    /// texts. Each control gets a HyperLabel, then the two radio buttons are tied to their group,
    /// the page is laid out, and the same arguments go on to PostInit. The order matters: the
    /// buttons must exist before FillUsing takes them, and PostInit runs last so it sees the
    /// finished page. Ids run from 500 to 525, one per control, in creation order.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public Tab1M(params __Usual[] args) : base(args)
    {
        // ParentWD takes the first argument, the one named oWindow, and falls back to NIL when
        // args is null or empty, so the page still builds without an owner argument.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // Controls flow down a column 220 wide, stepping 26 from y 10; edits are 22 high and text,
        // check and radio controls 20, which leaves a small gap between rows. Each HyperLabel
        // pairs a symbol name with the caption text for the control.
        oDCStreetSLE = new XTextSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCStreetSLE.HyperLabel = new HyperLabel(new __Symbol("StreetSLE"), "Street");
        oDCCitySLE = new XTextSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
        oDCStateSLE = new XStateSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
        oDCZipSLE = new XTextSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
        // The group box sits in the same column flow at 20 high rather than around its buttons at
        // y 140 and 166; the buttons are joined to it only by the FillUsing call below.
        oDCCmteTypeRBG = new RadioButtonGroup(this, 504, new Point(10, 114), new Dimension(220, 20), "Cmte Type");
        oDCCmteTypeRBG.HyperLabel = new HyperLabel(new __Symbol("CmteTypeRBG"), "Cmte Type");
        oCCPartyRB = new RadioButton(this, 505, new Point(10, 140), new Dimension(220, 20), "Party");
        oCCPartyRB.HyperLabel = new HyperLabel(new __Symbol("PartyRB"), "Party");
        oCCOtherRB = new RadioButton(this, 506, new Point(10, 166), new Dimension(220, 20), "Other");
        oCCOtherRB.HyperLabel = new HyperLabel(new __Symbol("OtherRB"), "Other");
        oDCFECIDSLE = new XTextSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCFECIDSLE.HyperLabel = new HyperLabel(new __Symbol("FECIDSLE"), "FECID");
        oDCDateSLE = new XDateSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
        oDCPrefixSLE = new XPrefixSLE(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("PrefixSLE"), "Prefix");
        oDCFirstSLE = new XTextSLE(this, 510, new Point(10, 270), new Dimension(220, 22));
        oDCFirstSLE.HyperLabel = new HyperLabel(new __Symbol("FirstSLE"), "First");
        oDCMiddleSLE = new XTextSLE(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCMiddleSLE.HyperLabel = new HyperLabel(new __Symbol("MiddleSLE"), "Middle");
        oDCLastSLE = new XTextSLE(this, 512, new Point(10, 322), new Dimension(220, 22));
        oDCLastSLE.HyperLabel = new HyperLabel(new __Symbol("LastSLE"), "Last");
        oDCSuffixSLE = new XTextSLE(this, 513, new Point(10, 348), new Dimension(220, 22));
        oDCSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("SuffixSLE"), "Suffix");
        // Check boxes, radio buttons and text controls take their caption as a constructor
        // argument as well as in the HyperLabel, while edits get theirs only from the HyperLabel.
        oDCAmendedCBX = new XCheckBox(this, 514, new Point(10, 374), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCNameFx = new XFixedText(this, 515, new Point(10, 400), new Dimension(220, 20), "Name");
        oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
        oDCFECIDFx = new XFixedText(this, 516, new Point(10, 426), new Dimension(220, 20), "FECID");
        oDCFECIDFx.HyperLabel = new HyperLabel(new __Symbol("FECIDFx"), "FECID");
        oDCFixedText5 = new FixedText(this, 517, new Point(10, 452), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        // The 18th control, id 517 at y 452 (10 + 17 × 26), ends the first column; id 518 starts a
        // second column at x 240, which is 10 + 220 + 10, back at y 10.
        oDCFixedText4 = new FixedText(this, 518, new Point(240, 10), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCDateFx = new XFixedText(this, 519, new Point(240, 36), new Dimension(220, 20), "Date");
        oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
        oDCInstructionFx = new XFixedText(this, 520, new Point(240, 62), new Dimension(220, 20), "Instruction");
        oDCInstructionFx.HyperLabel = new HyperLabel(new __Symbol("InstructionFx"), "Instruction");
        oDCTreasurerFx = new XFixedText(this, 521, new Point(240, 88), new Dimension(220, 20), "Treasurer");
        oDCTreasurerFx.HyperLabel = new HyperLabel(new __Symbol("TreasurerFx"), "Treasurer");
        oDCOriginalSLE = new XTextSLE(this, 522, new Point(240, 114), new Dimension(220, 22));
        oDCOriginalSLE.HyperLabel = new HyperLabel(new __Symbol("OriginalSLE"), "Original");
        // AmendSeqSLE is the page's only number edit; the address, FECID, Original and name fields
        // other than Prefix use the plain text edit.
        oDCAmendSeqSLE = new XNumberSLE(this, 523, new Point(240, 140), new Dimension(220, 22));
        oDCAmendSeqSLE.HyperLabel = new HyperLabel(new __Symbol("AmendSeqSLE"), "Amend Seq");
        oDCSequenceFx = new XFixedText(this, 524, new Point(240, 166), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        oDCOriginalFx = new XFixedText(this, 525, new Point(240, 192), new Dimension(220, 20), "Original");
        oDCOriginalFx.HyperLabel = new HyperLabel(new __Symbol("OriginalFx"), "Original");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCCmteTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCPartyRB, "X" }),
            new __Array(new __Usual[] { oCCOtherRB, "N" }) }));
        // After the mapping above, choosing Party gives the group "X" and Other gives "N". Layout
        // runs only once every control and that mapping exist, and PostInit(args) comes last so it
        // works on the laid-out page.
        __PlainLayout();
        PostInit(args);
    }
}
