// Constructor of TabForm3: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabForm3
{
    /// <summary>
    /// The attribute names the args positions as oWindow, oResourceID and iCtlID. This constructor
    /// reads only the first of them itself.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabForm3(params __Usual[] args) : base(args)
    {
        // ParentWD falls back to NIL for a null or empty args array. This avoids an out-of-range
        // read on args[0].
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // The affiliate name, address, city, state and zip fields fill rows y=10 to 114. State and
        // zip use XStateSLE and XZipcodeSLE.
        oDCAffilNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_AFFILNAMESLE, new Point(10, 10), new Dimension(220, 22));
        oDCAffilNameSLE.HyperLabel = new HyperLabel(new __Symbol("AffilNameSLE"), "Affil Name");
        oDCAffilAddrSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_AFFILADDRSLE, new Point(10, 36), new Dimension(220, 22));
        oDCAffilAddrSLE.HyperLabel = new HyperLabel(new __Symbol("AffilAddrSLE"), "Affil Addr");
        oDCAffilCitySLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_AFFILCITYSLE, new Point(10, 62), new Dimension(220, 22));
        oDCAffilCitySLE.HyperLabel = new HyperLabel(new __Symbol("AffilCitySLE"), "Affil City");
        oDCAffilStateSLE = new XStateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_AFFILSTATESLE, new Point(10, 88), new Dimension(220, 22));
        oDCAffilStateSLE.HyperLabel = new HyperLabel(new __Symbol("AffilStateSLE"), "Affil State");
        oDCAffilZipSLE = new XZipcodeSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_AFFILZIPSLE, new Point(10, 114), new Dimension(220, 22));
        oDCAffilZipSLE.HyperLabel = new HyperLabel(new __Symbol("AffilZipSLE"), "Affil Zip");
        // RelationshipSLE is an XRelationshipSLE, with its label in the next row at y=166.
        oDCRelationshipSLE = new XRelationshipSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_RELATIONSHIPSLE, new Point(10, 140), new Dimension(220, 22));
        oDCRelationshipSLE.HyperLabel = new HyperLabel(new __Symbol("RelationshipSLE"), "Relationship");
        // From here most labels come in the row just above their edit field: CandID 270/296,
        // Suffix 322/348, LName 374/400 and MName 426/452.
        oDCRelationshipFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_RELATIONSHIPFX, new Point(10, 166), new Dimension(220, 20), "Relationship");
        oDCRelationshipFx.HyperLabel = new HyperLabel(new __Symbol("RelationshipFx"), "Relationship");
        oDCCommIDSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_COMMIDSLE, new Point(10, 192), new Dimension(220, 22));
        oDCCommIDSLE.HyperLabel = new HyperLabel(new __Symbol("CommIDSLE"), "Comm ID");
        oDCLobbyistCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM3_LOBBYISTCBX, new Point(10, 218), new Dimension(220, 20), "Lobbyist");
        oDCLobbyistCBX.HyperLabel = new HyperLabel(new __Symbol("LobbyistCBX"), "Lobbyist");
        // OrNameFx and NameFx are the two bold labels in this tab, both XFixedText10Bold.
        oDCOrNameFx = new XFixedText10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM3_ORNAMEFX, new Point(10, 244), new Dimension(220, 20), "Or Name");
        oDCOrNameFx.HyperLabel = new HyperLabel(new __Symbol("OrNameFx"), "Or Name");
        oDCCandIDFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_CANDIDFX, new Point(10, 270), new Dimension(220, 20), "Cand ID");
        oDCCandIDFx.HyperLabel = new HyperLabel(new __Symbol("CandIDFx"), "Cand ID");
        oDCCandIDSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_CANDIDSLE, new Point(10, 296), new Dimension(220, 22));
        oDCCandIDSLE.HyperLabel = new HyperLabel(new __Symbol("CandIDSLE"), "Cand ID");
        oDCSuffixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_SUFFIXFX, new Point(10, 322), new Dimension(220, 20), "Suffix");
        oDCSuffixFx.HyperLabel = new HyperLabel(new __Symbol("SuffixFx"), "Suffix");
        oDCSuffixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_SUFFIXSLE, new Point(10, 348), new Dimension(220, 22));
        oDCSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("SuffixSLE"), "Suffix");
        oDCLNameFx = new XFixedText10(this, 500, new Point(10, 374), new Dimension(220, 20), "LName");
        oDCLNameFx.HyperLabel = new HyperLabel(new __Symbol("LNameFx"), "LName");
        oDCLNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_LNAMESLE, new Point(10, 400), new Dimension(220, 22));
        oDCLNameSLE.HyperLabel = new HyperLabel(new __Symbol("LNameSLE"), "LName");
        oDCMNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_MNAMEFX, new Point(10, 426), new Dimension(220, 20), "MName");
        oDCMNameFx.HyperLabel = new HyperLabel(new __Symbol("MNameFx"), "MName");
        oDCMNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_MNAMESLE, new Point(10, 452), new Dimension(220, 22));
        oDCMNameSLE.HyperLabel = new HyperLabel(new __Symbol("MNameSLE"), "MName");
        // The column break falls between two pairs, so none is split. FName's label and edit open
        // the second column at y=10 and 36, and Prefix follows at 62 and 88.
        oDCFNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_FNAMEFX, new Point(240, 10), new Dimension(220, 20), "FName");
        oDCFNameFx.HyperLabel = new HyperLabel(new __Symbol("FNameFx"), "FName");
        oDCFNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_FNAMESLE, new Point(240, 36), new Dimension(220, 22));
        oDCFNameSLE.HyperLabel = new HyperLabel(new __Symbol("FNameSLE"), "FName");
        oDCPrefixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_PREFIXFX, new Point(240, 62), new Dimension(220, 20), "Prefix");
        oDCPrefixFx.HyperLabel = new HyperLabel(new __Symbol("PrefixFx"), "Prefix");
        oDCPrefixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM3_PREFIXSLE, new Point(240, 88), new Dimension(220, 22));
        oDCPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("PrefixSLE"), "Prefix");
        // Address and City are labels only, at y=114 and 140, with no edit field below them in
        // this column.
        oDCAddressFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_ADDRESSFX, new Point(240, 114), new Dimension(220, 20), "Address");
        oDCAddressFx.HyperLabel = new HyperLabel(new __Symbol("AddressFx"), "Address");
        oDCCityFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_CITYFX, new Point(240, 140), new Dimension(220, 20), "City");
        oDCCityFx.HyperLabel = new HyperLabel(new __Symbol("CityFx"), "City");
        // NameFx at y=166 and FECIDFx at y=192 are the last two controls in the second column.
        oDCNameFx = new XFixedText10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM3_NAMEFX, new Point(240, 166), new Dimension(220, 20), "Name");
        oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
        oDCFECIDFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM3_FECIDFX, new Point(240, 192), new Dimension(220, 20), "FECID");
        oDCFECIDFx.HyperLabel = new HyperLabel(new __Symbol("FECIDFx"), "FECID");
        // Layout is applied once all 26 controls exist. This tab has no radio groups and no filled
        // lists.
        __PlainLayout();
        // PostInit runs last, with every field of this tab assigned.
        PostInit(args);
    }
}
