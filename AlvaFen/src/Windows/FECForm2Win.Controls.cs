// Constructor of FECForm2Win: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECForm2Win
{
    /// <summary>
    /// The attribute names the parts of the untyped argument array in Clipper style; args is
    /// forwarded unchanged to the base constructor and later to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECForm2Win(params __Usual[] args) : base(args)
    {
        // Ids are literals 500 through 509, taken in creation order; the tab pages are built with
        // 0 and use none of them.
        oDCPrintBar = new XProgressBar(this, 500, new Point(10, 10), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCFxHelp = new XFixedText(this, 501, new Point(10, 36), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The tab control spans y 72 to 492 (72 + 420), and the button row at y 502 sits 10 pixels
        // below it.
        oDCTabControl = new XTabControl(this, 502, new Point(10, 72), new Dimension(680, 420));
        oDCTabControl.HyperLabel = new HyperLabel(new __Symbol("TabControl"), "Tab Control");
        // Each page is created with this window as owner and then appended. The order is Tab2Name,
        // Tab2Comm, Tab2Affil, and each uses an upper-case symbol matching its field suffix.
        oTPTAB2NAME = new Tab2Name(this, 0);
        oDCTabControl.AppendTab(new __Symbol("TAB2NAME"), "Tab2 Name", oTPTAB2NAME, 0);
        oTPTAB2COMM = new Tab2Comm(this, 0);
        oDCTabControl.AppendTab(new __Symbol("TAB2COMM"), "Tab2 Comm", oTPTAB2COMM, 0);
        oTPTAB2AFFIL = new Tab2Affil(this, 0);
        oDCTabControl.AppendTab(new __Symbol("TAB2AFFIL"), "Tab2 Affil", oTPTAB2AFFIL, 0);
        // Buttons advance 110 pixels per slot, giving x 10, 120, 230, 340, 450 and 560 for the
        // first six.
        oCCPBDisplay = new XPushButton(this, 503, new Point(10, 502), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBSave = new XPushButton(this, 504, new Point(120, 502), new Dimension(100, 26), "Save");
        oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
        oCCPBCancelAbort = new XPushButton(this, 505, new Point(230, 502), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        oCCPBValidate = new XPushButton(this, 506, new Point(340, 502), new Dimension(100, 26), "Validate");
        oCCPBValidate.HyperLabel = new HyperLabel(new __Symbol("PBValidate"), "Validate");
        oCCPBPrintValMsg = new XPushButton(this, 507, new Point(450, 502), new Dimension(100, 26), "Print Val Msg");
        oCCPBPrintValMsg.HyperLabel = new HyperLabel(new __Symbol("PBPrintValMsg"), "Print Val Msg");
        oCCPBFECPrint = new XPushButton(this, 508, new Point(560, 502), new Dimension(100, 26), "FECPrint");
        oCCPBFECPrint.HyperLabel = new HyperLabel(new __Symbol("PBFECPrint"), "FECPrint");
        // Upload is the seventh button, so it wraps to x 10 on a second row at y 534 (502 + 32).
        oCCPBUpload = new XPushButton(this, 509, new Point(10, 534), new Dimension(100, 26), "Upload");
        oCCPBUpload.HyperLabel = new HyperLabel(new __Symbol("PBUpload"), "Upload");
        Caption = "FEC Form 2";
        Size = new Dimension(720, 656);
        __PlainLayout();
        // PostInit is the last step, so every control field is set and laid out before it runs.
        PostInit(args);
    }
}
