// Constructor of TabCal4: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabCal4
{
    /// <summary>
    /// As on the other tab pages, args[0] is taken as the owner window. Beyond that, the array is
    /// only passed on to base and to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabCal4(params __Usual[] args) : base(args)
    {
        // This is evaluated after base(args) has finished. A null or empty args array yields NIL.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // oDCFxVerify is an XFixedText with an empty caption, placed first at (10, 10). Each
        // following control in this column adds 26 to y.
        oDCFxVerify = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL4_FXVERIFY, new Point(10, 10), new Dimension(220, 20), "");
        oDCFxVerify.HyperLabel = new HyperLabel(new __Symbol("FxVerify"), "");
        // The four group boxes are 220 by 20 and sit at y 36, 62, 88 and 114, in the same single
        // column as every other control. Nothing here places other controls inside them.
        oDCGroupBox1 = new GroupBox(this, AlvaFen.CalDialogControlIds.TABCAL4_GROUPBOX1, new Point(10, 36), new Dimension(220, 20), "Group Box1");
        oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box1");
        oDCGroupBox2 = new GroupBox(this, AlvaFen.CalDialogControlIds.TABCAL4_GROUPBOX2, new Point(10, 62), new Dimension(220, 20), "Group Box2");
        oDCGroupBox2.HyperLabel = new HyperLabel(new __Symbol("GroupBox2"), "Group Box2");
        oDCGroupBox3 = new GroupBox(this, AlvaFen.CalDialogControlIds.TABCAL4_GROUPBOX3, new Point(10, 88), new Dimension(220, 20), "Group Box3");
        oDCGroupBox3.HyperLabel = new HyperLabel(new __Symbol("GroupBox3"), "Group Box3");
        oDCGroupBox4 = new GroupBox(this, AlvaFen.CalDialogControlIds.TABCAL4_GROUPBOX4, new Point(10, 114), new Dimension(220, 20), "Group Box4");
        oDCGroupBox4.HyperLabel = new HyperLabel(new __Symbol("GroupBox4"), "Group Box4");
        // ExampleLabel1 to ExampleLabel8 use literal ids 500 to 507, given in creation order
        // rather than by the number in their names. So ExampleLabel5 gets 504, ExampleLabel7 505,
        // ExampleLabel8 506 and ExampleLabel6 507.
        ExampleLabel1 = new FixedText(this, 500, new Point(10, 140), new Dimension(220, 20), "Example Label1");
        ExampleLabel1.HyperLabel = new HyperLabel(new __Symbol("ExampleLabel1"), "Example Label1");
        ExampleLabel2 = new FixedText(this, 501, new Point(10, 166), new Dimension(220, 20), "Example Label2");
        ExampleLabel2.HyperLabel = new HyperLabel(new __Symbol("ExampleLabel2"), "Example Label2");
        ExampleLabel3 = new FixedText(this, 502, new Point(10, 192), new Dimension(220, 20), "Example Label3");
        ExampleLabel3.HyperLabel = new HyperLabel(new __Symbol("ExampleLabel3"), "Example Label3");
        ExampleLabel4 = new FixedText(this, 503, new Point(10, 218), new Dimension(220, 20), "Example Label4");
        ExampleLabel4.HyperLabel = new HyperLabel(new __Symbol("ExampleLabel4"), "Example Label4");
        // Four Date and Signature pairs follow, each an XDateSLE then an XTextSLE, at y 244
        // through 426. As edit fields they are 22 high, against 20 for the labels and group boxes.
        oDCDate1SLE = new XDateSLE(this, AlvaFen.CalDialogControlIds.TABCAL4_DATE1SLE, new Point(10, 244), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCSignature1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL4_SIGNATURE1SLE, new Point(10, 270), new Dimension(220, 22));
        oDCSignature1SLE.HyperLabel = new HyperLabel(new __Symbol("Signature1SLE"), "Signature1");
        oDCDate2SLE = new XDateSLE(this, AlvaFen.CalDialogControlIds.TABCAL4_DATE2SLE, new Point(10, 296), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCSignature2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL4_SIGNATURE2SLE, new Point(10, 322), new Dimension(220, 22));
        oDCSignature2SLE.HyperLabel = new HyperLabel(new __Symbol("Signature2SLE"), "Signature2");
        oDCDate3SLE = new XDateSLE(this, AlvaFen.CalDialogControlIds.TABCAL4_DATE3SLE, new Point(10, 348), new Dimension(220, 22));
        oDCDate3SLE.HyperLabel = new HyperLabel(new __Symbol("Date3SLE"), "Date3");
        oDCSignature3SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL4_SIGNATURE3SLE, new Point(10, 374), new Dimension(220, 22));
        oDCSignature3SLE.HyperLabel = new HyperLabel(new __Symbol("Signature3SLE"), "Signature3");
        oDCDate4SLE = new XDateSLE(this, AlvaFen.CalDialogControlIds.TABCAL4_DATE4SLE, new Point(10, 400), new Dimension(220, 22));
        oDCDate4SLE.HyperLabel = new HyperLabel(new __Symbol("Date4SLE"), "Date4");
        oDCSignature4SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL4_SIGNATURE4SLE, new Point(10, 426), new Dimension(220, 22));
        oDCSignature4SLE.HyperLabel = new HyperLabel(new __Symbol("Signature4SLE"), "Signature4");
        // ExampleLabel5 lands at y 452, the last slot of the first column (10 + 17 × 26).
        ExampleLabel5 = new FixedText(this, 504, new Point(10, 452), new Dimension(220, 20), "Example Label5");
        ExampleLabel5.HyperLabel = new HyperLabel(new __Symbol("ExampleLabel5"), "Example Label5");
        // From here x moves to 240 and y restarts at 10, so ExampleLabel7, ExampleLabel8 and
        // ExampleLabel6 sit at 10, 36 and 62.
        ExampleLabel7 = new FixedText(this, 505, new Point(240, 10), new Dimension(220, 20), "Example Label7");
        ExampleLabel7.HyperLabel = new HyperLabel(new __Symbol("ExampleLabel7"), "Example Label7");
        ExampleLabel8 = new FixedText(this, 506, new Point(240, 36), new Dimension(220, 20), "Example Label8");
        ExampleLabel8.HyperLabel = new HyperLabel(new __Symbol("ExampleLabel8"), "Example Label8");
        ExampleLabel6 = new FixedText(this, 507, new Point(240, 62), new Dimension(220, 20), "Example Label6");
        ExampleLabel6.HyperLabel = new HyperLabel(new __Symbol("ExampleLabel6"), "Example Label6");
        // This is called once all twenty-one controls exist. PostInit runs last, so it can use
        // every field set above.
        __PlainLayout();
        PostInit(args);
    }
}
