// Constructor of Tab2Affil: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class Tab2Affil
{
    /// <summary>
    /// Builds the Tab2Affil page: an org edit, a lookup control, a bBrowser grid, two captions and
    /// two push buttons, ids 500 to 506 in creation order. ParentWD is set first, then the page is
    /// laid out and handed to PostInit with the same arguments.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public Tab2Affil(params __Usual[] args) : base(args)
    {
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        oDCAccSLE = new XOrgSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
        oDCDescSLE = new XLookupCtrl(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
        // The grid's symbol name keeps the oDC prefix that the other labels drop, and it gets the
        // 22-pixel height of an edit.
        oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("oDCbGridBrowser"), "o DCb Grid Browser");
        oDCNameFx = new XFixedText(this, 503, new Point(10, 88), new Dimension(220, 20), "Name");
        oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
        oDCPACFx = new FixedText(this, 504, new Point(10, 114), new Dimension(220, 20), "PAC");
        oDCPACFx.HyperLabel = new HyperLabel(new __Symbol("PACFx"), "PAC");
        // The buttons leave the 26-step flow: both sit at y 150, 100 wide and 26 high, at x 10 and
        // 120, so they share one row 10 apart.
        oCCPBLineDelete = new XPushButton(this, 505, new Point(10, 150), new Dimension(100, 26), "Line Delete");
        oCCPBLineDelete.HyperLabel = new HyperLabel(new __Symbol("PBLineDelete"), "Line Delete");
        oCCPBLINEDONE = new XPushButton(this, 506, new Point(120, 150), new Dimension(100, 26), "LINEDONE");
        oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "LINEDONE");
        __PlainLayout();
        PostInit(args);
    }
}
