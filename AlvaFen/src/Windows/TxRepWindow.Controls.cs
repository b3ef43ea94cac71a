// Constructor of TxRepWindow: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TxRepWindow
{
    /// <summary>
    /// This constructor sets no ParentWD. Its args go only to the base constructor and, at the end,
    /// to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TxRepWindow(params __Usual[] args) : base(args)
    {
        // Every control here gets a literal id, numbered from 500 in creation order up to 541 for
        // the last button. Inserting a control means picking an id none of the others already
        // uses.
        oDCDateGB = new GroupBox(this, 500, new Point(10, 10), new Dimension(220, 20), "Date");
        oDCDateGB.HyperLabel = new HyperLabel(new __Symbol("DateGB"), "Date");
        // The help text, like FxOutput further down, starts with an empty caption and an empty
        // HyperLabel caption. Nothing in this constructor gives either one text.
        oDCFxHelp = new XHelpText(this, 501, new Point(10, 36), new Dimension(220, 20), "");
        oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "");
        // The grid follows the same 26 pixel rows from y 10 to 452, in columns at x 10, 240 and
        // 470. So the 19th control, TreasTermRB, opens the second column, and the 37th, OfficeGB,
        // opens the third.
        oDCDate1SLE = new XDateSLE(this, 502, new Point(10, 62), new Dimension(220, 22));
        oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
        oDCDate2SLE = new XDateSLE(this, 503, new Point(10, 88), new Dimension(220, 22));
        oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
        oDCFromFx = new XFixedText(this, 504, new Point(10, 114), new Dimension(220, 20), "From");
        oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
        oDCToFx = new XFixedText(this, 505, new Point(10, 140), new Dimension(220, 20), "To");
        oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
        oDCRptNumFx = new XFixedText(this, 506, new Point(10, 166), new Dimension(220, 20), "Rpt Num");
        oDCRptNumFx.HyperLabel = new HyperLabel(new __Symbol("RptNumFx"), "Rpt Num");
        oDCRptNumSLE = new XNumberSLE(this, 507, new Point(10, 192), new Dimension(220, 22));
        oDCRptNumSLE.HyperLabel = new HyperLabel(new __Symbol("RptNumSLE"), "Rpt Num");
        oDCCOACBX = new XCheckBox(this, 508, new Point(10, 218), new Dimension(220, 20), "COA");
        oDCCOACBX.HyperLabel = new HyperLabel(new __Symbol("COACBX"), "COA");
        oDCFilingGroupCMB = new XComboBox(this, 509, new Point(10, 244), new Dimension(220, 22));
        oDCFilingGroupCMB.HyperLabel = new HyperLabel(new __Symbol("FilingGroupCMB"), "Filing Group");
        oDCFilingGroupGB = new GroupBox(this, 510, new Point(10, 270), new Dimension(220, 20), "Filing Group");
        oDCFilingGroupGB.HyperLabel = new HyperLabel(new __Symbol("FilingGroupGB"), "Filing Group");
        oDCFormTypeCMB = new XComboBox(this, 511, new Point(10, 296), new Dimension(220, 22));
        oDCFormTypeCMB.HyperLabel = new HyperLabel(new __Symbol("FormTypeCMB"), "Form Type");
        oDCFormTypeGB = new GroupBox(this, 512, new Point(10, 322), new Dimension(220, 20), "Form Type");
        oDCFormTypeGB.HyperLabel = new HyperLabel(new __Symbol("FormTypeGB"), "Form Type");
        // The radio group takes one 220 by 20 cell, and its eleven buttons are separate controls
        // spread over the grid after it. Which buttons belong to the group is set by the FillUsing
        // call further down, not by where they sit. The group's value then reports the code paired
        // with the checked button.
        oDCRptTypeRBG = new RadioButtonGroup(this, 513, new Point(10, 348), new Dimension(220, 20), "Rpt Type");
        oDCRptTypeRBG.HyperLabel = new HyperLabel(new __Symbol("RptTypeRBG"), "Rpt Type");
        oCCMonthlyRB = new RadioButton(this, 514, new Point(10, 374), new Dimension(220, 20), "Monthly");
        oCCMonthlyRB.HyperLabel = new HyperLabel(new __Symbol("MonthlyRB"), "Monthly");
        oCCJan15RB = new RadioButton(this, 515, new Point(10, 400), new Dimension(220, 20), "Jan15");
        oCCJan15RB.HyperLabel = new HyperLabel(new __Symbol("Jan15RB"), "Jan15");
        oCCJuly15RB = new RadioButton(this, 516, new Point(10, 426), new Dimension(220, 20), "July15");
        oCCJuly15RB.HyperLabel = new HyperLabel(new __Symbol("July15RB"), "July15");
        oCCTreasApptRB = new RadioButton(this, 517, new Point(10, 452), new Dimension(220, 20), "Treas Appt");
        oCCTreasApptRB.HyperLabel = new HyperLabel(new __Symbol("TreasApptRB"), "Treas Appt");
        oCCTreasTermRB = new RadioButton(this, 518, new Point(240, 10), new Dimension(220, 20), "Treas Term");
        oCCTreasTermRB.HyperLabel = new HyperLabel(new __Symbol("TreasTermRB"), "Treas Term");
        oCCExceed500RB = new RadioButton(this, 519, new Point(240, 36), new Dimension(220, 20), "Exceed500");
        oCCExceed500RB.HyperLabel = new HyperLabel(new __Symbol("Exceed500RB"), "Exceed500");
        oCCFinalRB = new RadioButton(this, 520, new Point(240, 62), new Dimension(220, 20), "Final");
        oCCFinalRB.HyperLabel = new HyperLabel(new __Symbol("FinalRB"), "Final");
        oCCRunoffRB = new RadioButton(this, 521, new Point(240, 88), new Dimension(220, 20), "Runoff");
        oCCRunoffRB.HyperLabel = new HyperLabel(new __Symbol("RunoffRB"), "Runoff");
        oDCPreElectFx = new XFixedText(this, 522, new Point(240, 114), new Dimension(220, 20), "Pre Elect");
        oDCPreElectFx.HyperLabel = new HyperLabel(new __Symbol("PreElectFx"), "Pre Elect");
        // Day50, Day30 and Day8 come after the Pre Elect label but still join RptTypeRBG in that
        // FillUsing call. They are therefore choices for the same report type value, not a second
        // group.
        oCCDay50RB = new RadioButton(this, 523, new Point(240, 140), new Dimension(220, 20), "Day50");
        oCCDay50RB.HyperLabel = new HyperLabel(new __Symbol("Day50RB"), "Day50");
        oCCDay30RB = new RadioButton(this, 524, new Point(240, 166), new Dimension(220, 20), "Day30");
        oCCDay30RB.HyperLabel = new HyperLabel(new __Symbol("Day30RB"), "Day30");
        oCCDay8RB = new RadioButton(this, 525, new Point(240, 192), new Dimension(220, 20), "Day8");
        oCCDay8RB.HyperLabel = new HyperLabel(new __Symbol("Day8RB"), "Day8");
        oDCMonthSLE = new XMonthSLE(this, 526, new Point(240, 218), new Dimension(220, 22));
        oDCMonthSLE.HyperLabel = new HyperLabel(new __Symbol("MonthSLE"), "Month");
        oDCElTypeFx = new XFixedText(this, 527, new Point(240, 244), new Dimension(220, 20), "El Type");
        oDCElTypeFx.HyperLabel = new HyperLabel(new __Symbol("ElTypeFx"), "El Type");
        oDCElDateFx = new XFixedText(this, 528, new Point(240, 270), new Dimension(220, 20), "El Date");
        oDCElDateFx.HyperLabel = new HyperLabel(new __Symbol("ElDateFx"), "El Date");
        oDCElDateSLE = new XDateSLE(this, 529, new Point(240, 296), new Dimension(220, 22));
        oDCElDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElDateSLE"), "El Date");
        oDCElTypeSLE = new XElecTypeSLE(this, 530, new Point(240, 322), new Dimension(220, 22));
        oDCElTypeSLE.HyperLabel = new HyperLabel(new __Symbol("ElTypeSLE"), "El Type");
        oDCElDescSLE = new XTextSLE(this, 531, new Point(240, 348), new Dimension(220, 22));
        oDCElDescSLE.HyperLabel = new HyperLabel(new __Symbol("ElDescSLE"), "El Desc");
        oDCOfficeSLE = new XOfficeSLE(this, 532, new Point(240, 374), new Dimension(220, 22));
        oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
        oDCDistrictSLE = new XNumberSLE(this, 533, new Point(240, 400), new Dimension(220, 22));
        oDCDistrictSLE.HyperLabel = new HyperLabel(new __Symbol("DistrictSLE"), "District");
        oDCElDescFx = new XFixedText(this, 534, new Point(240, 426), new Dimension(220, 20), "El Desc");
        oDCElDescFx.HyperLabel = new HyperLabel(new __Symbol("ElDescFx"), "El Desc");
        oDCDistrictFx = new FixedText(this, 535, new Point(240, 452), new Dimension(220, 20), "District");
        oDCDistrictFx.HyperLabel = new HyperLabel(new __Symbol("DistrictFx"), "District");
        oDCOfficeGB = new GroupBox(this, 536, new Point(470, 10), new Dimension(220, 20), "Office");
        oDCOfficeGB.HyperLabel = new HyperLabel(new __Symbol("OfficeGB"), "Office");
        // The progress bar is 18 high, two less than a label, but it still takes a full 26 pixel
        // row.
        oDCPrintBar = new XProgressBar(this, 537, new Point(470, 36), new Dimension(220, 18));
        oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
        oDCOutputFx = new XFixedText(this, 538, new Point(470, 62), new Dimension(220, 20), "Output");
        oDCOutputFx.HyperLabel = new HyperLabel(new __Symbol("OutputFx"), "Output");
        oDCFxOutput = new XFixedText(this, 539, new Point(470, 88), new Dimension(220, 20), "");
        oDCFxOutput.HyperLabel = new HyperLabel(new __Symbol("FxOutput"), "");
        // The two push buttons sit below the grid at y 488, clear of the last row, which ends at
        // 452 + 20 = 472. They are 100 wide, side by side at x 10 and 120.
        oCCPBDisplay = new PushButton(this, 540, new Point(10, 488), new Dimension(100, 26), "Display");
        oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
        oCCPBCancelAbort = new PushButton(this, 541, new Point(120, 488), new Dimension(100, 26), "Cancel Abort");
        oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
        // The 730 by 610 size leaves room for the third column, whose right edge is 470 + 220 =
        // 690. It also fits the button row, whose bottom edge is 488 + 26 = 514.
        Caption = "Texas Report";
        Size = new Dimension(730, 610);
        // The filing group and form type combo boxes, and the election type field, are filled from
        // FillFilingGroups, FillFormTypes and FillElectTypes. These calls come only after the
        // controls exist, because the fields are null before their constructors run.
        oDCFilingGroupCMB.FillUsing(FillFilingGroups());
        oDCFormTypeCMB.FillUsing(FillFormTypes());
        oDCElTypeSLE.FillUsing(FillElectTypes());
        // The radio buttons of each group and the value each stands for (the codes the window and its print class use).
        oDCRptTypeRBG.FillUsing(new __Array(new __Usual[] {
            new __Array(new __Usual[] { oCCMonthlyRB, "MON" }),
            new __Array(new __Usual[] { oCCJan15RB, "JAN15" }),
            new __Array(new __Usual[] { oCCJuly15RB, "JUL15" }),
            new __Array(new __Usual[] { oCCTreasApptRB, "A15" }),
            new __Array(new __Usual[] { oCCTreasTermRB, "A10" }),
            new __Array(new __Usual[] { oCCExceed500RB, "500" }),
            new __Array(new __Usual[] { oCCFinalRB, "FIN" }),
            new __Array(new __Usual[] { oCCRunoffRB, "RUN" }),
            new __Array(new __Usual[] { oCCDay50RB, "E50" }),
            new __Array(new __Usual[] { oCCDay30RB, "E30" }),
            new __Array(new __Usual[] { oCCDay8RB, "E8" }) }));
        // Layout and PostInit run last, after the lists are filled and the radio group has its
        // codes. PostInit therefore sees filled combo boxes and a radio group that already maps
        // each button to its value.
        __PlainLayout();
        PostInit(args);
    }
}
