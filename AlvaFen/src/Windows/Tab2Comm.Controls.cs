// Constructor of Tab2Comm: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class Tab2Comm
{
    /// <summary>
    /// Builds the Tab2Comm page: a Year edit, then two matching blocks of ID, Cmte, Street, City,
    /// State and Zip edits, then three captions, ids 500 to 515 down one column. ParentWD is taken
    /// from the first argument, then the page is laid out and PostInit gets the same arguments.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public Tab2Comm(params __Usual[] args) : base(args)
    {
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        oDCYearSLE = new XTextSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCYearSLE.HyperLabel = new HyperLabel(new __Symbol("YearSLE"), "Year");
        oDCIDSLE = new XTextSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCIDSLE.HyperLabel = new HyperLabel(new __Symbol("IDSLE"), "ID");
        oDCCmteSLE = new XTextSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCCmteSLE.HyperLabel = new HyperLabel(new __Symbol("CmteSLE"), "Cmte");
        oDCStreetSLE = new XTextSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCStreetSLE.HyperLabel = new HyperLabel(new __Symbol("StreetSLE"), "Street");
        oDCCitySLE = new XTextSLE(this, 504, new Point(10, 114), new Dimension(220, 22));
        oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
        // State uses the state edit and Zip the zip code edit; every other field here is a plain
        // text edit.
        oDCStateSLE = new XStateSLE(this, 505, new Point(10, 140), new Dimension(220, 22));
        oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
        oDCZipSLE = new XZipcodeSLE(this, 506, new Point(10, 166), new Dimension(220, 22));
        oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
        // The second block repeats the first with the same control types and ids six higher: 507
        // to 512 against 501 to 506.
        oDCID2SLE = new XTextSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCID2SLE.HyperLabel = new HyperLabel(new __Symbol("ID2SLE"), "ID2");
        oDCCmte2SLE = new XTextSLE(this, 508, new Point(10, 218), new Dimension(220, 22));
        oDCCmte2SLE.HyperLabel = new HyperLabel(new __Symbol("Cmte2SLE"), "Cmte2");
        oDCStreet2SLE = new XTextSLE(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCStreet2SLE.HyperLabel = new HyperLabel(new __Symbol("Street2SLE"), "Street2");
        oDCCity2SLE = new XTextSLE(this, 510, new Point(10, 270), new Dimension(220, 22));
        oDCCity2SLE.HyperLabel = new HyperLabel(new __Symbol("City2SLE"), "City2");
        oDCState2SLE = new XStateSLE(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCState2SLE.HyperLabel = new HyperLabel(new __Symbol("State2SLE"), "State2");
        oDCZip2SLE = new XZipcodeSLE(this, 512, new Point(10, 322), new Dimension(220, 22));
        oDCZip2SLE.HyperLabel = new HyperLabel(new __Symbol("Zip2SLE"), "Zip2");
        // The three captions follow the edits at ids 513 to 515, so all 16 controls fit one
        // column, the last at y 400 (10 + 15 × 26).
        oDCYearFx = new FixedText(this, 513, new Point(10, 348), new Dimension(220, 20), "Year");
        oDCYearFx.HyperLabel = new HyperLabel(new __Symbol("YearFx"), "Year");
        oDCID1Fx = new FixedText(this, 514, new Point(10, 374), new Dimension(220, 20), "ID1");
        oDCID1Fx.HyperLabel = new HyperLabel(new __Symbol("ID1Fx"), "ID1");
        oDCID2Fx = new FixedText(this, 515, new Point(10, 400), new Dimension(220, 20), "ID2");
        oDCID2Fx.HyperLabel = new HyperLabel(new __Symbol("ID2Fx"), "ID2");
        // Layout runs after every control exists, and PostInit comes last so it sees the finished
        // page.
        __PlainLayout();
        PostInit(args);
    }
}
