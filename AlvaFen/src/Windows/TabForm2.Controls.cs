// Constructor of TabForm2: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabForm2
{
    /// <summary>
    /// The attribute names the positions in args as oWindow, oResourceID and iCtlID. This
    /// constructor passes the array to the base constructor and to PostInit without changing it.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabForm2(params __Usual[] args) : base(args)
    {
        // ParentWD takes args[0] only when the array exists and is non-empty; otherwise it stays
        // NIL.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // This tab's ids are TABFORM2_ constants, but they come from the same FecForm1ControlIds
        // class the first tab uses. The four opening check boxes are XCheckBox10Bold, at y=10, 36,
        // 62 and 88.
        oDCPrincipalCBX = new XCheckBox10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_PRINCIPALCBX, new Point(10, 10), new Dimension(220, 20), "Principal");
        oDCPrincipalCBX.HyperLabel = new HyperLabel(new __Symbol("PrincipalCBX"), "Principal");
        oDCSegregatedCBX = new XCheckBox10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_SEGREGATEDCBX, new Point(10, 36), new Dimension(220, 20), "Segregated");
        oDCSegregatedCBX.HyperLabel = new HyperLabel(new __Symbol("SegregatedCBX"), "Segregated");
        oDCAuthCBX = new XCheckBox10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_AUTHCBX, new Point(10, 62), new Dimension(220, 20), "Auth");
        oDCAuthCBX.HyperLabel = new HyperLabel(new __Symbol("AuthCBX"), "Auth");
        oDCNotAuthCBX = new XCheckBox10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_NOTAUTHCBX, new Point(10, 88), new Dimension(220, 20), "Not Auth");
        oDCNotAuthCBX.HyperLabel = new HyperLabel(new __Symbol("NotAuthCBX"), "Not Auth");
        // OfficeSLE is an XArraySLE and CandStateSLE an XStateSLE, in rows 114 and 140.
        oDCOfficeSLE = new XArraySLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_OFFICESLE, new Point(10, 114), new Dimension(220, 22));
        oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
        oDCCandStateSLE = new XStateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_CANDSTATESLE, new Point(10, 140), new Dimension(220, 22));
        oDCCandStateSLE.HyperLabel = new HyperLabel(new __Symbol("CandStateSLE"), "Cand State");
        // District is an XNumberSLE, while the prefix, first, middle, last and suffix name fields
        // below it are XTextSLE. The name fields take the rows from 192 through 296.
        oDCDistrictSLE = new XNumberSLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_DISTRICTSLE, new Point(10, 166), new Dimension(220, 22));
        oDCDistrictSLE.HyperLabel = new HyperLabel(new __Symbol("DistrictSLE"), "District");
        oDCPrefixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_PREFIXSLE, new Point(10, 192), new Dimension(220, 22));
        oDCPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("PrefixSLE"), "Prefix");
        oDCFNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_FNAMESLE, new Point(10, 218), new Dimension(220, 22));
        oDCFNameSLE.HyperLabel = new HyperLabel(new __Symbol("FNameSLE"), "FName");
        oDCMNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_MNAMESLE, new Point(10, 244), new Dimension(220, 22));
        oDCMNameSLE.HyperLabel = new HyperLabel(new __Symbol("MNameSLE"), "MName");
        oDCLNameSLE = new XTextSLE(this, 500, new Point(10, 270), new Dimension(220, 22));
        oDCLNameSLE.HyperLabel = new HyperLabel(new __Symbol("LNameSLE"), "LName");
        oDCSuffixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_SUFFIXSLE, new Point(10, 296), new Dimension(220, 22));
        oDCSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("SuffixSLE"), "Suffix");
        oDCCandIDSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_CANDIDSLE, new Point(10, 322), new Dimension(220, 22));
        oDCCandIDSLE.HyperLabel = new HyperLabel(new __Symbol("CandIDSLE"), "Cand ID");
        // The PartyCommCBX check box and the PartyCommRBG group share the caption "Party Comm" but
        // are separate controls. Each has its own id constant and its own HyperLabel symbol.
        oDCPartyCommCBX = new XCheckBox10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_PARTYCOMMCBX, new Point(10, 348), new Dimension(220, 20), "Party Comm");
        oDCPartyCommCBX.HyperLabel = new HyperLabel(new __Symbol("PartyCommCBX"), "Party Comm");
        // The group row at y=374 is followed by its three buttons at 400, 426 and 452.
        // Subordinate, at 10 + 26·17, is the last row of the left column.
        oDCPartyCommRBG = new VO.RadioButtonGroup(this, AlvaFen.FecForm1ControlIds.TABFORM2_PARTYCOMMRBG, new Point(10, 374), new Dimension(220, 20), "Party Comm");
        oDCPartyCommRBG.HyperLabel = new HyperLabel(new __Symbol("PartyCommRBG"), "Party Comm");
        // The three buttons must be assigned before the FillUsing call near the end of the
        // constructor, which stores these fields in its pairs.
        oCCNationalRB = new XRadioButton(this, AlvaFen.FecForm1ControlIds.TABFORM2_NATIONALRB, new Point(10, 400), new Dimension(220, 20), "National");
        oCCNationalRB.HyperLabel = new HyperLabel(new __Symbol("NationalRB"), "National");
        oCCStateRB = new XRadioButton(this, AlvaFen.FecForm1ControlIds.TABFORM2_STATERB, new Point(10, 426), new Dimension(220, 20), "State");
        oCCStateRB.HyperLabel = new HyperLabel(new __Symbol("StateRB"), "State");
        oCCSubordinateRB = new XRadioButton(this, AlvaFen.FecForm1ControlIds.TABFORM2_SUBORDINATERB, new Point(10, 452), new Dimension(220, 20), "Subordinate");
        oCCSubordinateRB.HyperLabel = new HyperLabel(new __Symbol("SubordinateRB"), "Subordinate");
        // The second column starts at x=240 with XFedPartySLE at y=10. It runs through 18 rows to
        // y=452.
        oDCPartySLE = new XFedPartySLE(this, AlvaFen.FecForm1ControlIds.TABFORM2_PARTYSLE, new Point(240, 10), new Dimension(220, 22));
        oDCPartySLE.HyperLabel = new HyperLabel(new __Symbol("PartySLE"), "Party");
        oDCPACCBX = new XCheckBox10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_PACCBX, new Point(240, 36), new Dimension(220, 20), "PAC");
        oDCPACCBX.HyperLabel = new HyperLabel(new __Symbol("PACCBX"), "PAC");
        oDCSuperPACCBX = new XCheckBox10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_SUPERPACCBX, new Point(240, 62), new Dimension(220, 20), "Super PAC");
        oDCSuperPACCBX.HyperLabel = new HyperLabel(new __Symbol("SuperPACCBX"), "Super PAC");
        oDCHybridPACCBX = new XCheckBox10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_HYBRIDPACCBX, new Point(240, 88), new Dimension(220, 20), "Hybrid PAC");
        oDCHybridPACCBX.HyperLabel = new HyperLabel(new __Symbol("HybridPACCBX"), "Hybrid PAC");
        // Leadership, Lobbyist and the two JFR check boxes are XCheckBox10, not the bold variant
        // used for the PAC boxes above them.
        oDCLeadershipCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM2_LEADERSHIPCBX, new Point(240, 114), new Dimension(220, 20), "Leadership");
        oDCLeadershipCBX.HyperLabel = new HyperLabel(new __Symbol("LeadershipCBX"), "Leadership");
        oDCLobbyistCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM2_LOBBYISTCBX, new Point(240, 140), new Dimension(220, 20), "Lobbyist");
        oDCLobbyistCBX.HyperLabel = new HyperLabel(new __Symbol("LobbyistCBX"), "Lobbyist");
        oDCJFRAuthCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM2_JFRAUTHCBX, new Point(240, 166), new Dimension(220, 20), "JFRAuth");
        oDCJFRAuthCBX.HyperLabel = new HyperLabel(new __Symbol("JFRAuthCBX"), "JFRAuth");
        oDCJFRNotAuthCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM2_JFRNOTAUTHCBX, new Point(240, 192), new Dimension(220, 20), "JFRNot Auth");
        oDCJFRNotAuthCBX.HyperLabel = new HyperLabel(new __Symbol("JFRNotAuthCBX"), "JFRNot Auth");
        // From here the second column holds labels for fields in the first column, placed in their
        // own rows rather than next to the fields they name.
        oDCOfficeFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_OFFICEFX, new Point(240, 218), new Dimension(220, 20), "Office");
        oDCOfficeFx.HyperLabel = new HyperLabel(new __Symbol("OfficeFx"), "Office");
        oDCCandStateFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_CANDSTATEFX, new Point(240, 244), new Dimension(220, 20), "Cand State");
        oDCCandStateFx.HyperLabel = new HyperLabel(new __Symbol("CandStateFx"), "Cand State");
        oDCDistrictFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_DISTRICTFX, new Point(240, 270), new Dimension(220, 20), "District");
        oDCDistrictFx.HyperLabel = new HyperLabel(new __Symbol("DistrictFx"), "District");
        oDCCandIDFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_CANDIDFX, new Point(240, 296), new Dimension(220, 20), "Cand ID");
        oDCCandIDFx.HyperLabel = new HyperLabel(new __Symbol("CandIDFx"), "Cand ID");
        // JFRFx is the only bold fixed text in this tab.
        oDCJFRFx = new XFixedText10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM2_JFRFX, new Point(240, 322), new Dimension(220, 20), "JFR");
        oDCJFRFx.HyperLabel = new HyperLabel(new __Symbol("JFRFx"), "JFR");
        // The combo box is 22 high like the edit fields, at (240,348).
        oDCOrgTypeCMB = new XComboBox(this, AlvaFen.FecForm1ControlIds.TABFORM2_ORGTYPECMB, new Point(240, 348), new Dimension(220, 22));
        oDCOrgTypeCMB.HyperLabel = new HyperLabel(new __Symbol("OrgTypeCMB"), "Org Type");
        // The combo box is filled from whatever array OrgTypeArray returns, as soon as the control
        // exists. Its items are therefore present before __PlainLayout and PostInit run.
        oDCOrgTypeCMB.FillUsing(OrgTypeArray());
        oDCOrgTypeFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_ORGTYPEFX, new Point(240, 374), new Dimension(220, 20), "Org Type");
        oDCOrgTypeFx.HyperLabel = new HyperLabel(new __Symbol("OrgTypeFx"), "Org Type");
        oDCPartyFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_PARTYFX, new Point(240, 400), new Dimension(220, 20), "Party");
        oDCPartyFx.HyperLabel = new HyperLabel(new __Symbol("PartyFx"), "Party");
        oDCSuffixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_SUFFIXFX, new Point(240, 426), new Dimension(220, 20), "Suffix");
        oDCSuffixFx.HyperLabel = new HyperLabel(new __Symbol("SuffixFx"), "Suffix");
        oDCLNameFx = new XFixedText10(this, 501, new Point(240, 452), new Dimension(220, 20), "LName");
        oDCLNameFx.HyperLabel = new HyperLabel(new __Symbol("LNameFx"), "LName");
        // A third column starts at x=470, the same 230-pixel step as between the first two
        // columns. It holds only three labels, at y=10, 36 and 62.
        oDCMNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_MNAMEFX, new Point(470, 10), new Dimension(220, 20), "MName");
        oDCMNameFx.HyperLabel = new HyperLabel(new __Symbol("MNameFx"), "MName");
        oDCFNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_FNAMEFX, new Point(470, 36), new Dimension(220, 20), "FName");
        oDCFNameFx.HyperLabel = new HyperLabel(new __Symbol("FNameFx"), "FName");
        oDCPrefixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM2_PREFIXFX, new Point(470, 62), new Dimension(220, 20), "Prefix");
        oDCPrefixFx.HyperLabel = new HyperLabel(new __Symbol("PrefixFx"), "Prefix");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCPartyCommRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCNationalRB, "NAT" }),
            new __Array(new __Usual[] { oCCStateRB, "STA" }),
            new __Array(new __Usual[] { oCCSubordinateRB, "SUB" }) }));
        // By this point the party group maps National, State and Subordinate to "NAT", "STA" and
        // "SUB". Its Value therefore yields one of these three codes, according to the pressed
        // button.
        __PlainLayout();
        // PostInit runs after layout, with every field assigned and the combo box and radio group
        // already filled.
        PostInit(args);
    }
}
