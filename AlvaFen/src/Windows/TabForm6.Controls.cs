// Constructor of TabForm6: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabForm6
{
    /// <summary>
    /// Callers may pass oWindow, oResourceID and iCtlID as untyped Clipper-style arguments. The
    /// same args array reaches the base constructor first and PostInit last.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabForm6(params __Usual[] args) : base(args)
    {
        // ParentWD stays NIL when the constructor is called with no arguments or a null array,
        // instead of failing on args[0]. Otherwise it holds the first argument.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // The T fields come first in the grid. Eleven edit fields, from prefix to title, fill the
        // rows from y 10 through 270, 26 pixels apart, in the 220-wide column at x 10. The prefix
        // field is an XPrefixSLE rather than the XTextSLE the name fields use.
        oDCTPrefixSLE = new XPrefixSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TPREFIXSLE, new Point(10, 10), new Dimension(220, 22));
        // Each HyperLabel gets the field name minus its oDC prefix as its symbol and the label
        // text as its caption. It can only be set after the constructor call on the line before
        // has filled the field.
        oDCTPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("TPrefixSLE"), "TPrefix");
        oDCTFNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TFNAMESLE, new Point(10, 36), new Dimension(220, 22));
        oDCTFNameSLE.HyperLabel = new HyperLabel(new __Symbol("TFNameSLE"), "TFName");
        oDCTMNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TMNAMESLE, new Point(10, 62), new Dimension(220, 22));
        oDCTMNameSLE.HyperLabel = new HyperLabel(new __Symbol("TMNameSLE"), "TMName");
        oDCTLNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TLNAMESLE, new Point(10, 88), new Dimension(220, 22));
        oDCTLNameSLE.HyperLabel = new HyperLabel(new __Symbol("TLNameSLE"), "TLName");
        oDCTSuffixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TSUFFIXSLE, new Point(10, 114), new Dimension(220, 22));
        oDCTSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("TSuffixSLE"), "TSuffix");
        oDCTAddressSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TADDRESSSLE, new Point(10, 140), new Dimension(220, 22));
        oDCTAddressSLE.HyperLabel = new HyperLabel(new __Symbol("TAddressSLE"), "TAddress");
        oDCTCitySLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TCITYSLE, new Point(10, 166), new Dimension(220, 22));
        oDCTCitySLE.HyperLabel = new HyperLabel(new __Symbol("TCitySLE"), "TCity");
        // State, zip and phone use XStateSLE, XZipcodeSLE and XPhoneSLE. The A fields use the same
        // three types in the same slots.
        oDCTStateSLE = new XStateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TSTATESLE, new Point(10, 192), new Dimension(220, 22));
        oDCTStateSLE.HyperLabel = new HyperLabel(new __Symbol("TStateSLE"), "TState");
        oDCTZipSLE = new XZipcodeSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TZIPSLE, new Point(10, 218), new Dimension(220, 22));
        oDCTZipSLE.HyperLabel = new HyperLabel(new __Symbol("TZipSLE"), "TZip");
        oDCTPhoneSLE = new XPhoneSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TPHONESLE, new Point(10, 244), new Dimension(220, 22));
        oDCTPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("TPhoneSLE"), "TPhone");
        oDCTTitleSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_TTITLESLE, new Point(10, 270), new Dimension(220, 22));
        oDCTTitleSLE.HyperLabel = new HyperLabel(new __Symbol("TTitleSLE"), "TTitle");
        // The A fields follow directly after the T fields, so they straddle the first two columns.
        // APrefix through ACity take the last seven rows of the first column, y 296 to 452.
        oDCAPrefixSLE = new XPrefixSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_APREFIXSLE, new Point(10, 296), new Dimension(220, 22));
        oDCAPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("APrefixSLE"), "APrefix");
        oDCAFNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_AFNAMESLE, new Point(10, 322), new Dimension(220, 22));
        oDCAFNameSLE.HyperLabel = new HyperLabel(new __Symbol("AFNameSLE"), "AFName");
        oDCAMNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_AMNAMESLE, new Point(10, 348), new Dimension(220, 22));
        oDCAMNameSLE.HyperLabel = new HyperLabel(new __Symbol("AMNameSLE"), "AMName");
        oDCALNameSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_ALNAMESLE, new Point(10, 374), new Dimension(220, 22));
        oDCALNameSLE.HyperLabel = new HyperLabel(new __Symbol("ALNameSLE"), "ALName");
        oDCASuffixSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_ASUFFIXSLE, new Point(10, 400), new Dimension(220, 22));
        oDCASuffixSLE.HyperLabel = new HyperLabel(new __Symbol("ASuffixSLE"), "ASuffix");
        oDCAAddressSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_AADDRESSSLE, new Point(10, 426), new Dimension(220, 22));
        oDCAAddressSLE.HyperLabel = new HyperLabel(new __Symbol("AAddressSLE"), "AAddress");
        oDCACitySLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_ACITYSLE, new Point(10, 452), new Dimension(220, 22));
        oDCACitySLE.HyperLabel = new HyperLabel(new __Symbol("ACitySLE"), "ACity");
        // Eighteen rows of 26 pixels starting at y 10 end at 10 + 17 × 26 = 452. So the 19th
        // control, AState, moves to x 240 (220 width plus a 10 pixel gap) and back to y 10. AZip,
        // APhone and ATitle follow it.
        oDCAStateSLE = new XStateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_ASTATESLE, new Point(240, 10), new Dimension(220, 22));
        oDCAStateSLE.HyperLabel = new HyperLabel(new __Symbol("AStateSLE"), "AState");
        oDCAZipSLE = new XZipcodeSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_AZIPSLE, new Point(240, 36), new Dimension(220, 22));
        oDCAZipSLE.HyperLabel = new HyperLabel(new __Symbol("AZipSLE"), "AZip");
        oDCAPhoneSLE = new XPhoneSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_APHONESLE, new Point(240, 62), new Dimension(220, 22));
        oDCAPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("APhoneSLE"), "APhone");
        oDCATitleSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM6_ATITLESLE, new Point(240, 88), new Dimension(220, 22));
        oDCATitleSLE.HyperLabel = new HyperLabel(new __Symbol("ATitleSLE"), "ATitle");
        // The eight T labels run prefix, the three names, suffix, address, phone and title, from y
        // 114 to 296 in the second column. Each caption is passed to the constructor and again to
        // the HyperLabel, so editing one string means editing both.
        oDCTPrefixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_TPREFIXFX, new Point(240, 114), new Dimension(220, 20), "TPrefix");
        oDCTPrefixFx.HyperLabel = new HyperLabel(new __Symbol("TPrefixFx"), "TPrefix");
        // The name labels spell out First, Middle and Last, while the matching fields use FName,
        // MName and LName. The label symbols follow the spelled-out form, TFirstNameFx and so on.
        oDCTFirstNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_TFIRSTNAMEFX, new Point(240, 140), new Dimension(220, 20), "TFirst Name");
        oDCTFirstNameFx.HyperLabel = new HyperLabel(new __Symbol("TFirstNameFx"), "TFirst Name");
        oDCTMiddleNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_TMIDDLENAMEFX, new Point(240, 166), new Dimension(220, 20), "TMiddle Name");
        oDCTMiddleNameFx.HyperLabel = new HyperLabel(new __Symbol("TMiddleNameFx"), "TMiddle Name");
        oDCTLastNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_TLASTNAMEFX, new Point(240, 192), new Dimension(220, 20), "TLast Name");
        oDCTLastNameFx.HyperLabel = new HyperLabel(new __Symbol("TLastNameFx"), "TLast Name");
        oDCTSuffixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_TSUFFIXFX, new Point(240, 218), new Dimension(220, 20), "TSuffix");
        oDCTSuffixFx.HyperLabel = new HyperLabel(new __Symbol("TSuffixFx"), "TSuffix");
        oDCTAddrFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_TADDRFX, new Point(240, 244), new Dimension(220, 20), "TAddr");
        oDCTAddrFx.HyperLabel = new HyperLabel(new __Symbol("TAddrFx"), "TAddr");
        oDCTPhoneFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_TPHONEFX, new Point(240, 270), new Dimension(220, 20), "TPhone");
        oDCTPhoneFx.HyperLabel = new HyperLabel(new __Symbol("TPhoneFx"), "TPhone");
        oDCTTitleFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_TTITLEFX, new Point(240, 296), new Dimension(220, 20), "TTitle");
        oDCTTitleFx.HyperLabel = new HyperLabel(new __Symbol("TTitleFx"), "TTitle");
        // The A labels take the six remaining rows of the second column, from APrefixFx at y 322
        // to AAddrFx at 452.
        oDCAPrefixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_APREFIXFX, new Point(240, 322), new Dimension(220, 20), "APrefix");
        oDCAPrefixFx.HyperLabel = new HyperLabel(new __Symbol("APrefixFx"), "APrefix");
        oDCAFirstNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_AFIRSTNAMEFX, new Point(240, 348), new Dimension(220, 20), "AFirst Name");
        oDCAFirstNameFx.HyperLabel = new HyperLabel(new __Symbol("AFirstNameFx"), "AFirst Name");
        oDCAMiddleNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_AMIDDLENAMEFX, new Point(240, 374), new Dimension(220, 20), "AMiddle Name");
        oDCAMiddleNameFx.HyperLabel = new HyperLabel(new __Symbol("AMiddleNameFx"), "AMiddle Name");
        oDCALastNameFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_ALASTNAMEFX, new Point(240, 400), new Dimension(220, 20), "ALast Name");
        oDCALastNameFx.HyperLabel = new HyperLabel(new __Symbol("ALastNameFx"), "ALast Name");
        oDCASuffixFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_ASUFFIXFX, new Point(240, 426), new Dimension(220, 20), "ASuffix");
        oDCASuffixFx.HyperLabel = new HyperLabel(new __Symbol("ASuffixFx"), "ASuffix");
        oDCAAddrFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_AADDRFX, new Point(240, 452), new Dimension(220, 20), "AAddr");
        oDCAAddrFx.HyperLabel = new HyperLabel(new __Symbol("AAddrFx"), "AAddr");
        // After AAddrFx fills the second column, APhoneFx and ATitleFx start the third column at x
        // 470, y 10 and 36.
        oDCAPhoneFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_APHONEFX, new Point(470, 10), new Dimension(220, 20), "APhone");
        oDCAPhoneFx.HyperLabel = new HyperLabel(new __Symbol("APhoneFx"), "APhone");
        oDCATitleFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM6_ATITLEFX, new Point(470, 36), new Dimension(220, 20), "ATitle");
        oDCATitleFx.HyperLabel = new HyperLabel(new __Symbol("ATitleFx"), "ATitle");
        // The group boxes are XGroupBox controls given the same 220 by 20 cell as a label, one
        // grid slot each at y 62 and y 88.
        oDCTreasurerGB = new XGroupBox(this, AlvaFen.FecForm1ControlIds.TABFORM6_TREASURERGB, new Point(470, 62), new Dimension(220, 20), "Treasurer");
        oDCTreasurerGB.HyperLabel = new HyperLabel(new __Symbol("TreasurerGB"), "Treasurer");
        oDCATreasGB = new XGroupBox(this, AlvaFen.FecForm1ControlIds.TABFORM6_ATREASGB, new Point(470, 88), new Dimension(220, 20), "ATreas");
        oDCATreasGB.HyperLabel = new HyperLabel(new __Symbol("ATreasGB"), "ATreas");
        // Layout and PostInit run after the last control is created, so both act on the complete
        // set. PostInit gets the same args as the base constructor.
        __PlainLayout();
        PostInit(args);
    }
}
