// Constructor of TabForm4: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabForm4
{
    /// <summary>
    /// The attribute names the positions in args as oWindow, oResourceID and iCtlID.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabForm4(params __Usual[] args) : base(args)
    {
        // ParentWD is args[0] when present, or NIL for a null or empty array.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // The first two fields are an XOrgSLE and an XLookupCtrl, in rows 10 and 36. The remaining
        // rows follow the same 26-pixel step down to the browser at y=166.
        oDCAccSLE = new XOrgSLE(this, AlvaFen.FecForm1ControlIds.TABFORM4_ACCSLE, new Point(10, 10), new Dimension(220, 22));
        oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
        oDCDescSLE = new XLookupCtrl(this, AlvaFen.FecForm1ControlIds.TABFORM4_DESCSLE, new Point(10, 36), new Dimension(220, 22));
        oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
        oDCRelationshipFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM4_RELATIONSHIPFX, new Point(10, 62), new Dimension(220, 20), "Relationship");
        oDCRelationshipFx.HyperLabel = new HyperLabel(new __Symbol("RelationshipFx"), "Relationship");
        oDCRelationshipSLE = new XRelationshipSLE(this, AlvaFen.FecForm1ControlIds.TABFORM4_RELATIONSHIPSLE, new Point(10, 88), new Dimension(220, 22));
        oDCRelationshipSLE.HyperLabel = new HyperLabel(new __Symbol("RelationshipSLE"), "Relationship");
        oDCPACFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM4_PACFX, new Point(10, 114), new Dimension(220, 20), "PAC");
        oDCPACFx.HyperLabel = new HyperLabel(new __Symbol("PACFx"), "PAC");
        oDCNameFx = new XFixedText10Bold(this, AlvaFen.FecForm1ControlIds.TABFORM4_NAMEFX, new Point(10, 140), new Dimension(220, 20), "Name");
        oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
        // The browser is 220×22 at (10,166), so it ends at y=188. The buttons below start 14
        // pixels lower, at y=202.
        oDCbForm4 = new solreTor.bBrowser.bBrowser(this, AlvaFen.FecForm1ControlIds.TABFORM4_BFORM4, new Point(10, 166), new Dimension(220, 22));
        oDCbForm4.HyperLabel = new HyperLabel(new __Symbol("bForm4"), "b Form4");
        // The two push buttons are 100×26 and sit side by side. The second starts at x=120, which
        // is 10 + 100 + 10, so together they span x=10 to 220.
        oCCPBLineDelete = new XPushButton10(this, AlvaFen.FecForm1ControlIds.TABFORM4_PBLINEDELETE, new Point(10, 202), new Dimension(100, 26), "Line Delete");
        oCCPBLineDelete.HyperLabel = new HyperLabel(new __Symbol("PBLineDelete"), "Line Delete");
        // PBLINEDONE keeps its upper-case field name, symbol and caption, as written here.
        oCCPBLINEDONE = new XPushButton10(this, AlvaFen.FecForm1ControlIds.TABFORM4_PBLINEDONE, new Point(120, 202), new Dimension(100, 26), "LINEDONE");
        oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "LINEDONE");
        // Layout and PostInit run only after the browser and both buttons are assigned.
        __PlainLayout();
        PostInit(args);
    }
}
