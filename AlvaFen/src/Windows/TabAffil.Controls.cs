// Constructor of TabAffil: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabAffil
{
    /// <summary>
    /// Builds the TabAffil page: a date edit, Affil name and ID edits, and four captions. Then it
    /// lays the page out and passes the same arguments on to PostInit. Unlike the other pages, it
    /// sets no ParentWD before building.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabAffil(params __Usual[] args) : base(args)
    {
        // Seven controls, ids 500 to 506, fill one column from y 10 to y 166 in steps of 26.
        oDCDateSLE = new XDateSLE(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
        oDCAffilNameSLE = new XTextSLE(this, 501, new Point(10, 36), new Dimension(220, 22));
        oDCAffilNameSLE.HyperLabel = new HyperLabel(new __Symbol("AffilNameSLE"), "Affil Name");
        oDCAffilIDSLE = new XTextSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCAffilIDSLE.HyperLabel = new HyperLabel(new __Symbol("AffilIDSLE"), "Affil ID");
        oDCAffilFx = new XFixedText(this, 503, new Point(10, 88), new Dimension(220, 20), "Affil");
        oDCAffilFx.HyperLabel = new HyperLabel(new __Symbol("AffilFx"), "Affil");
        oDCFixedText1 = new XFixedText(this, 504, new Point(10, 114), new Dimension(220, 20), "Fixed Text1");
        oDCFixedText1.HyperLabel = new HyperLabel(new __Symbol("FixedText1"), "Fixed Text1");
        oDCFixedText2 = new XFixedText(this, 505, new Point(10, 140), new Dimension(220, 20), "Fixed Text2");
        oDCFixedText2.HyperLabel = new HyperLabel(new __Symbol("FixedText2"), "Fixed Text2");
        oDCFECIDFx = new XFixedText(this, 506, new Point(10, 166), new Dimension(220, 20), "FECID");
        oDCFECIDFx.HyperLabel = new HyperLabel(new __Symbol("FECIDFx"), "FECID");
        // Layout needs every control in place, and PostInit runs last on the finished page.
        __PlainLayout();
        PostInit(args);
    }
}
