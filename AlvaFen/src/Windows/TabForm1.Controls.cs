// Constructor of TabForm1: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabForm1
{
    /// <summary>
    /// The attribute names the positional arguments as oWindow, oResourceID and iCtlID. The one
    /// args array feeds the base constructor, ParentWD and PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabForm1(params __Usual[] args) : base(args)
    {
        // ParentWD becomes NIL when args is null or empty; otherwise it is the oWindow argument.
        // The length test keeps an empty call from throwing on args[0].
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // All ids in this tab come from FecForm1ControlIds constants with the TABFORM1_ prefix.
        // Controls fill a column from y=10 in steps of 26, whatever their height.
        oDCNameChangeCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM1_NAMECHANGECBX, new Point(10, 10), new Dimension(220, 20), "Name Change");
        oDCNameChangeCBX.HyperLabel = new HyperLabel(new __Symbol("NameChangeCBX"), "Name Change");
        // Street, city, state and zip edits occupy the four rows from y=36 to y=114, between the
        // name-change and address-change check boxes. Each of these edits is 22 high.
        oDCStreetSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_STREETSLE, new Point(10, 36), new Dimension(220, 22));
        oDCStreetSLE.HyperLabel = new HyperLabel(new __Symbol("StreetSLE"), "Street");
        oDCCitySLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_CITYSLE, new Point(10, 62), new Dimension(220, 22));
        oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
        // State and zip use XStateSLE and XZipcodeSLE, while street and city use XTextSLE. Only
        // the constructed type differs; the id, position and HyperLabel pattern is the same.
        oDCStateSLE = new XStateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_STATESLE, new Point(10, 88), new Dimension(220, 22));
        oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
        oDCZipSLE = new XZipcodeSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_ZIPSLE, new Point(10, 114), new Dimension(220, 22));
        oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
        oDCAddrChangeCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM1_ADDRCHANGECBX, new Point(10, 140), new Dimension(220, 20), "Addr Change");
        oDCAddrChangeCBX.HyperLabel = new HyperLabel(new __Symbol("AddrChangeCBX"), "Addr Change");
        oDCEMailSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_EMAILSLE, new Point(10, 166), new Dimension(220, 22));
        oDCEMailSLE.HyperLabel = new HyperLabel(new __Symbol("EMailSLE"), "EMail");
        oDCEmailChangeCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM1_EMAILCHANGECBX, new Point(10, 192), new Dimension(220, 20), "Email Change");
        oDCEmailChangeCBX.HyperLabel = new HyperLabel(new __Symbol("EmailChangeCBX"), "Email Change");
        oDCWebChangeCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM1_WEBCHANGECBX, new Point(10, 218), new Dimension(220, 20), "Web Change");
        oDCWebChangeCBX.HyperLabel = new HyperLabel(new __Symbol("WebChangeCBX"), "Web Change");
        oDCWebsiteSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_WEBSITESLE, new Point(10, 244), new Dimension(220, 22));
        oDCWebsiteSLE.HyperLabel = new HyperLabel(new __Symbol("WebsiteSLE"), "Website");
        oDCFECIDSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_FECIDSLE, new Point(10, 270), new Dimension(220, 22));
        oDCFECIDSLE.HyperLabel = new HyperLabel(new __Symbol("FECIDSLE"), "FECID");
        // Both date fields are XDateSLE, at y=296 and y=322 in the left column.
        oDCDateSLE = new XDateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_DATESLE, new Point(10, 296), new Dimension(220, 22));
        oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
        oDCSubDateSLE = new XDateSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_SUBDATESLE, new Point(10, 322), new Dimension(220, 22));
        oDCSubDateSLE.HyperLabel = new HyperLabel(new __Symbol("SubDateSLE"), "Sub Date");
        oDCAmendedCBX = new XCheckBox10(this, AlvaFen.FecForm1ControlIds.TABFORM1_AMENDEDCBX, new Point(10, 348), new Dimension(220, 20), "Amended");
        oDCAmendedCBX.HyperLabel = new HyperLabel(new __Symbol("AmendedCBX"), "Amended");
        oDCOriginalSLE = new XTextSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_ORIGINALSLE, new Point(10, 374), new Dimension(220, 22));
        oDCOriginalSLE.HyperLabel = new HyperLabel(new __Symbol("OriginalSLE"), "Original");
        // AmendSeqSLE is the only XNumberSLE in this tab. It sits at y=400, two rows below the
        // Amended check box at 348.
        oDCAmendSeqSLE = new XNumberSLE(this, AlvaFen.FecForm1ControlIds.TABFORM1_AMENDSEQSLE, new Point(10, 400), new Dimension(220, 22));
        oDCAmendSeqSLE.HyperLabel = new HyperLabel(new __Symbol("AmendSeqSLE"), "Amend Seq");
        // NameFx is built as XFixedText, while every other label here is XFixedText10. Swapping
        // the type changes only this one control.
        oDCNameFx = new XFixedText(this, AlvaFen.FecForm1ControlIds.TABFORM1_NAMEFX, new Point(10, 426), new Dimension(220, 20), "Name");
        oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
        // Creation order, not the number in the name, fixes the position. FixedText5 takes the
        // last left-column row at (10,452), and FixedText4 opens the second column at (240,10).
        oDCFixedText5 = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM1_FIXEDTEXT5, new Point(10, 452), new Dimension(220, 20), "Fixed Text5");
        oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
        // The second column starts at x=240, which is 10 + 220 + 10, and restarts at y=10.
        oDCFixedText4 = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM1_FIXEDTEXT4, new Point(240, 10), new Dimension(220, 20), "Fixed Text4");
        oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
        oDCFECIDFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM1_FECIDFX, new Point(240, 36), new Dimension(220, 20), "FECID");
        oDCFECIDFx.HyperLabel = new HyperLabel(new __Symbol("FECIDFx"), "FECID");
        oDCDateFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM1_DATEFX, new Point(240, 62), new Dimension(220, 20), "Date");
        oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
        oDCSubDateFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM1_SUBDATEFX, new Point(240, 88), new Dimension(220, 20), "Sub Date");
        oDCSubDateFx.HyperLabel = new HyperLabel(new __Symbol("SubDateFx"), "Sub Date");
        oDCSequenceFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM1_SEQUENCEFX, new Point(240, 114), new Dimension(220, 20), "Sequence");
        oDCSequenceFx.HyperLabel = new HyperLabel(new __Symbol("SequenceFx"), "Sequence");
        oDCOriginalFx = new XFixedText10(this, AlvaFen.FecForm1ControlIds.TABFORM1_ORIGINALFX, new Point(240, 140), new Dimension(220, 20), "Original");
        oDCOriginalFx.HyperLabel = new HyperLabel(new __Symbol("OriginalFx"), "Original");
        // The group box is the last control, at (240,166) and 20 high. It reaches y=186 and so
        // covers no other control. This tab has no radio group, so no FillUsing call follows.
        oDCAmendedGB = new VO.GroupBox(this, AlvaFen.FecForm1ControlIds.TABFORM1_AMENDEDGB, new Point(240, 166), new Dimension(220, 20), "Amended");
        oDCAmendedGB.HyperLabel = new HyperLabel(new __Symbol("AmendedGB"), "Amended");
        // Layout runs after the last field is assigned and before PostInit.
        __PlainLayout();
        // PostInit runs last, with every field of this tab assigned, and receives the same args
        // array as the base constructor.
        PostInit(args);
    }
}
