// Constructor of TabCal7: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabCal7
{
    /// <summary>
    /// The attribute names the three positions callers fill in args: oWindow, oResourceID and
    /// iCtlID, in that order. The same array goes unchanged to the base constructor first and to
    /// PostInit at the end.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabCal7(params __Usual[] args) : base(args)
    {
        // ParentWD keeps the oWindow argument, or NIL when the caller passed a null array or no
        // arguments. Both checks are needed, because reading args[0] on a null or empty array
        // would throw before any control is built.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // Every control gets this window as owner, an id constant, an origin and a size, all 220
        // wide. Rows step down 26 pixels from y=10, so the control at index n in a column sits at
        // y = 10 + 26·n; for example n=7 gives 192. Edit fields are 22 high and the others 20,
        // which leaves a gap of 4 or 6 pixels under each row.
        oDCGroupBox1 = new VO.GroupBox(this, AlvaFen.CalDialogControlIds.TABCAL7_GROUPBOX1, new Point(10, 10), new Dimension(220, 20), "Group Box1");
        // The HyperLabel symbol is spelled like the field name without its oDC or oCC prefix, and
        // the second argument repeats the caption. Keep both in step with the field when renaming
        // or retitling a control.
        oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box1");
        // Name, office, group and two buttons repeat in four numbered sets of five rows each. Set
        // k therefore starts at y = 36 + 130·(k−1), giving 36, 166, 296 and 426.
        oDCName1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL7_NAME1SLE, new Point(10, 36), new Dimension(220, 22));
        oDCName1SLE.HyperLabel = new HyperLabel(new __Symbol("Name1SLE"), "Name1");
        oDCOffice1SLE = new XArraySLE(this, AlvaFen.CalDialogControlIds.TABCAL7_OFFICE1SLE, new Point(10, 62), new Dimension(220, 22));
        oDCOffice1SLE.HyperLabel = new HyperLabel(new __Symbol("Office1SLE"), "Office1");
        // The group takes one 20-pixel row of its own above its buttons. Which buttons belong to
        // it is set by its FillUsing call further down, not by where they are placed.
        oDCSupport1RBG = new VO.RadioButtonGroup(this, AlvaFen.CalDialogControlIds.TABCAL7_SUPPORT1RBG, new Point(10, 88), new Dimension(220, 20), "Support1");
        oDCSupport1RBG.HyperLabel = new HyperLabel(new __Symbol("Support1RBG"), "Support1");
        // FillUsing below reads this field and the matching Oppose field. Both buttons of a set
        // must therefore be assigned before their group is filled.
        oCCSupport1RB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL7_SUPPORT1RB, new Point(10, 114), new Dimension(220, 20), "Support1");
        oCCSupport1RB.HyperLabel = new HyperLabel(new __Symbol("Support1RB"), "Support1");
        oCCOppose1RB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL7_OPPOSE1RB, new Point(10, 140), new Dimension(220, 20), "Oppose1");
        oCCOppose1RB.HyperLabel = new HyperLabel(new __Symbol("Oppose1RB"), "Oppose1");
        oDCName2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL7_NAME2SLE, new Point(10, 166), new Dimension(220, 22));
        oDCName2SLE.HyperLabel = new HyperLabel(new __Symbol("Name2SLE"), "Name2");
        oDCOffice2SLE = new XArraySLE(this, AlvaFen.CalDialogControlIds.TABCAL7_OFFICE2SLE, new Point(10, 192), new Dimension(220, 22));
        oDCOffice2SLE.HyperLabel = new HyperLabel(new __Symbol("Office2SLE"), "Office2");
        oDCSupport2RBG = new VO.RadioButtonGroup(this, AlvaFen.CalDialogControlIds.TABCAL7_SUPPORT2RBG, new Point(10, 218), new Dimension(220, 20), "Support2");
        oDCSupport2RBG.HyperLabel = new HyperLabel(new __Symbol("Support2RBG"), "Support2");
        oCCSupport2RB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL7_SUPPORT2RB, new Point(10, 244), new Dimension(220, 20), "Support2");
        oCCSupport2RB.HyperLabel = new HyperLabel(new __Symbol("Support2RB"), "Support2");
        oCCOppose2RB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL7_OPPOSE2RB, new Point(10, 270), new Dimension(220, 20), "Oppose2");
        oCCOppose2RB.HyperLabel = new HyperLabel(new __Symbol("Oppose2RB"), "Oppose2");
        oDCName3SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL7_NAME3SLE, new Point(10, 296), new Dimension(220, 22));
        oDCName3SLE.HyperLabel = new HyperLabel(new __Symbol("Name3SLE"), "Name3");
        oDCOffice3SLE = new XArraySLE(this, AlvaFen.CalDialogControlIds.TABCAL7_OFFICE3SLE, new Point(10, 322), new Dimension(220, 22));
        oDCOffice3SLE.HyperLabel = new HyperLabel(new __Symbol("Office3SLE"), "Office3");
        oDCSupport3RBG = new VO.RadioButtonGroup(this, AlvaFen.CalDialogControlIds.TABCAL7_SUPPORT3RBG, new Point(10, 348), new Dimension(220, 20), "Support3");
        oDCSupport3RBG.HyperLabel = new HyperLabel(new __Symbol("Support3RBG"), "Support3");
        oCCSupport3RB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL7_SUPPORT3RB, new Point(10, 374), new Dimension(220, 20), "Support3");
        oCCSupport3RB.HyperLabel = new HyperLabel(new __Symbol("Support3RB"), "Support3");
        oCCOppose3RB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL7_OPPOSE3RB, new Point(10, 400), new Dimension(220, 20), "Oppose3");
        oCCOppose3RB.HyperLabel = new HyperLabel(new __Symbol("Oppose3RB"), "Oppose3");
        oDCName4SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL7_NAME4SLE, new Point(10, 426), new Dimension(220, 22));
        oDCName4SLE.HyperLabel = new HyperLabel(new __Symbol("Name4SLE"), "Name4");
        oDCOffice4SLE = new XArraySLE(this, AlvaFen.CalDialogControlIds.TABCAL7_OFFICE4SLE, new Point(10, 452), new Dimension(220, 22));
        oDCOffice4SLE.HyperLabel = new HyperLabel(new __Symbol("Office4SLE"), "Office4");
        // The left column ends at y=452, which is 10 + 26·17, the eighteenth row. The fourth group
        // and everything after it restart at y=10 in a second column at x=240, the 220 width plus
        // a 10-pixel gap to the right of x=10.
        oDCSupport4RBG = new VO.RadioButtonGroup(this, AlvaFen.CalDialogControlIds.TABCAL7_SUPPORT4RBG, new Point(240, 10), new Dimension(220, 20), "Support4");
        oDCSupport4RBG.HyperLabel = new HyperLabel(new __Symbol("Support4RBG"), "Support4");
        oCCSupport4RB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL7_SUPPORT4RB, new Point(240, 36), new Dimension(220, 20), "Support4");
        oCCSupport4RB.HyperLabel = new HyperLabel(new __Symbol("Support4RB"), "Support4");
        oCCOppose4RB = new XRadioButton(this, AlvaFen.CalDialogControlIds.TABCAL7_OPPOSE4RB, new Point(240, 62), new Dimension(220, 20), "Oppose4");
        oCCOppose4RB.HyperLabel = new HyperLabel(new __Symbol("Oppose4RB"), "Oppose4");
        // The two fixed texts close the second column at y=88 and y=114, below the fourth set's
        // buttons. Their shown text is exactly the caption string passed here.
        oDCFixedText1 = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL7_FIXEDTEXT1, new Point(240, 88), new Dimension(220, 20), "Fixed Text1");
        oDCFixedText1.HyperLabel = new HyperLabel(new __Symbol("FixedText1"), "Fixed Text1");
        oDCFixedText2 = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL7_FIXEDTEXT2, new Point(240, 114), new Dimension(220, 20), "Fixed Text2");
        oDCFixedText2.HyperLabel = new HyperLabel(new __Symbol("FixedText2"), "Fixed Text2");
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCSupport1RBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCSupport1RB, "S" }),
            new __Array(new __Usual[] { oCCOppose1RB, "O" }) }));
        // Each inner pair holds a button and the value the group reports when that button is
        // pressed. All four groups map Support to "S" and Oppose to "O", so the same two codes
        // test every group.
        oDCSupport2RBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCSupport2RB, "S" }),
            new __Array(new __Usual[] { oCCOppose2RB, "O" }) }));
        // The third set gets the same pairing as the first two. Its controls sit at y=296 to 400
        // in the left column.
        oDCSupport3RBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCSupport3RB, "S" }),
            new __Array(new __Usual[] { oCCOppose3RB, "O" }) }));
        // The fourth group's buttons sit in the second column, at x=240. The pairing does not
        // depend on position, so the move to a new column changes nothing here.
        oDCSupport4RBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCSupport4RB, "S" }),
            new __Array(new __Usual[] { oCCOppose4RB, "O" }) }));
        // __PlainLayout runs only once every control field is assigned and every group is filled,
        // and before PostInit.
        __PlainLayout();
        // PostInit comes last, so every oDC and oCC field is set and each radio group already
        // holds its buttons when it runs. A statement moved below this call would leave its field
        // unassigned while PostInit executes.
        PostInit(args);
    }
}
