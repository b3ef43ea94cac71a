// Constructor of TabForm7: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabForm7
{
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabForm7(params __Usual[] args) : base(args)
    {
        // ParentWD is the first argument, or NIL when args is null or empty.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        oDCVendorSLE = new XVendorSLE(this, AlvaFen.FecForm1ControlIds.TABFORM7_VENDORSLE, new Point(10, 10), new Dimension(220, 22));
        oDCVendorSLE.HyperLabel = new HyperLabel(new __Symbol("VendorSLE"), "Vendor");
        // VenDescSLE is built as an XLookupCtrl, not as an edit field, even though its name ends
        // in SLE.
        oDCVenDescSLE = new XLookupCtrl(this, AlvaFen.FecForm1ControlIds.TABFORM7_VENDESCSLE, new Point(10, 36), new Dimension(220, 22));
        oDCVenDescSLE.HyperLabel = new HyperLabel(new __Symbol("VenDescSLE"), "Ven Desc");
        oDCInstructionsFx = new XFixedText10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM7_INSTRUCTIONSFX, new Point(10, 62), new Dimension(220, 20), "Instructions");
        oDCInstructionsFx.HyperLabel = new HyperLabel(new __Symbol("InstructionsFx"), "Instructions");
        // The bBrowser takes the literal id 500. Its HyperLabel symbol keeps the full field name
        // oDCbForm7 instead of dropping the prefix as the other controls do.
        oDCbForm7 = new solreTor.bBrowser.bBrowser(this, 500, new Point(10, 88), new Dimension(220, 22));
        oDCbForm7.HyperLabel = new HyperLabel(new __Symbol("oDCbForm7"), "o DCb Form7");
        oDCBanksFx = new XFixedTextBold(this, AlvaFen.FecForm1ControlIds.TABFORM7_BANKSFX, new Point(10, 114), new Dimension(220, 20), "Banks");
        oDCBanksFx.HyperLabel = new HyperLabel(new __Symbol("BanksFx"), "Banks");
        // The two buttons share a row at y 150, each 100 wide with a 10 pixel gap, so the second
        // starts at x 120.
        oCCPBLineDelete = new XPushButtonBold(this, AlvaFen.FecForm1ControlIds.TABFORM7_PBLINEDELETE, new Point(10, 150), new Dimension(100, 26), "Line Delete");
        oCCPBLineDelete.HyperLabel = new HyperLabel(new __Symbol("PBLineDelete"), "Line Delete");
        oCCPBLINEDONE = new XPushButton(this, AlvaFen.FecForm1ControlIds.TABFORM7_PBLINEDONE, new Point(120, 150), new Dimension(100, 26), "LINEDONE");
        oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "LINEDONE");
        __PlainLayout();
        PostInit(args);
    }
}
