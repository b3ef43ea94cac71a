// Constructor of FECTab3: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class FECTab3
{
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECTab3(params __Usual[] args) : base(args)
    {
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        oDCPartyCBX = new XCheckBoxBold(this, 500, new Point(10, 10), new Dimension(220, 20), "Party");
        oDCPartyCBX.HyperLabel = new HyperLabel(new __Symbol("PartyCBX"), "Party");
        oDCPercentageRBG = new XRadioButtonGroup(this, 501, new Point(10, 36), new Dimension(220, 20), "Percentage");
        oDCPercentageRBG.HyperLabel = new HyperLabel(new __Symbol("PercentageRBG"), "Percentage");
        oCCRadioButton1 = new XRadioButton(this, 502, new Point(10, 62), new Dimension(220, 20), "Radio Button1");
        oCCRadioButton1.HyperLabel = new HyperLabel(new __Symbol("RadioButton1"), "Radio Button1");
        oCCRadioButton2 = new XRadioButton(this, 503, new Point(10, 88), new Dimension(220, 20), "Radio Button2");
        oCCRadioButton2.HyperLabel = new HyperLabel(new __Symbol("RadioButton2"), "Radio Button2");
        oCCRadioButton3 = new XRadioButton(this, 504, new Point(10, 114), new Dimension(220, 20), "Radio Button3");
        oCCRadioButton3.HyperLabel = new HyperLabel(new __Symbol("RadioButton3"), "Radio Button3");
        oCCRadioButton4 = new XRadioButton(this, 505, new Point(10, 140), new Dimension(220, 20), "Radio Button4");
        oCCRadioButton4.HyperLabel = new HyperLabel(new __Symbol("RadioButton4"), "Radio Button4");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCPercentageRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCRadioButton1, "1" }),
            new __Array(new __Usual[] { oCCRadioButton2, "2" }),
            new __Array(new __Usual[] { oCCRadioButton3, "3" }),
            new __Array(new __Usual[] { oCCRadioButton4, "4" }) }));
        __PlainLayout();
        PostInit(args);
    }
}
