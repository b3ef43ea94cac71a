// Constructor of ProblemDiag: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class ProblemDiag
{
    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public ProblemDiag(params __Usual[] args) : base(args)
    {
        // Each control gets the next id from 500 and sits 26 units below the one before, starting
        // at y=10. The OK button at y=150 leaves a wider gap after the Go To label.
        FixCheckBox = new XCheckBox(this, 500, new Point(10, 10), new Dimension(220, 20), "Fix");
        FixCheckBox.HyperLabel = new HyperLabel(new __Symbol("FixCBX"), "Fix");
        oDCIgnoreCBX = new XCheckBox(this, 501, new Point(10, 36), new Dimension(220, 20), "Ignore");
        oDCIgnoreCBX.HyperLabel = new HyperLabel(new __Symbol("IgnoreCBX"), "Ignore");
        ExitCheckBox = new XCheckBox(this, 502, new Point(10, 62), new Dimension(220, 20), "Exit");
        ExitCheckBox.HyperLabel = new HyperLabel(new __Symbol("ExitCBX"), "Exit");
        // The problem text starts empty, and its HyperLabel caption is empty as well.
        oDCFxProblem = new XFixedText(this, 503, new Point(10, 88), new Dimension(220, 20), "");
        oDCFxProblem.HyperLabel = new HyperLabel(new __Symbol("FxProblem"), "");
        GoToLabel = new XFixedText(this, 504, new Point(10, 114), new Dimension(220, 20), "Go To");
        GoToLabel.HyperLabel = new HyperLabel(new __Symbol("GoToFx"), "Go To");
        OkButton = new VO.PushButton(this, 505, new Point(10, 150), new Dimension(100, 26), "OK");
        OkButton.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
        Caption = "Problem";
        Size = new Dimension(270, 272);
        __PlainLayout();
        // PostInit runs last, once every control, the caption and the size are set. It receives
        // the same argument array the base constructor got.
        PostInit(args);
    }
}
