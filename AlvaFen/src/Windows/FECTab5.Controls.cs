// Constructor of FECTab5: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECTab5
{
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECTab5(params __Usual[] args) : base(args)
    {
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        oDCMiscTextMLE = new XMultiLineEdit(this, 500, new Point(10, 10), new Dimension(220, 22));
        oDCMiscTextMLE.HyperLabel = new HyperLabel(new __Symbol("MiscTextMLE"), "Misc Text MLE");
        __PlainLayout();
        PostInit(args);
    }
}
