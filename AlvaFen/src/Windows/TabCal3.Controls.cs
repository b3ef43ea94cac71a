// Constructor of TabCal3: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabCal3
{
    /// <summary>
    /// The argument names match the other tab pages: args[0] is the owner window (oWindow),
    /// followed by oResourceID and iCtlID. The whole array is forwarded to base and to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabCal3(params __Usual[] args) : base(args)
    {
        // This is set only after the base constructor has run. A null or empty args array leaves
        // ParentWD as NIL.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // The first column at x 10 holds eighteen controls, with y running from 10 to 452 in steps
        // of 26 (10 + 17 × 26 = 452). Each one is 220 wide, which leaves a 10-pixel gap before x
        // 240.
        oDCNameFx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_NAMEFX, new Point(10, 10), new Dimension(220, 20), "Name");
        oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
        oDCStreetFx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_STREETFX, new Point(10, 36), new Dimension(220, 20), "Street");
        oDCStreetFx.HyperLabel = new HyperLabel(new __Symbol("StreetFx"), "Street");
        oDCCityFx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_CITYFX, new Point(10, 62), new Dimension(220, 20), "City");
        oDCCityFx.HyperLabel = new HyperLabel(new __Symbol("CityFx"), "City");
        // Fields whose names start with Fx are XFixedText created with an empty caption, while
        // names ending in Fx are plain FixedText with a caption such as Street. As built here, the
        // Fx-prefixed ones show no text.
        oDCFxStreet = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXSTREET, new Point(10, 88), new Dimension(220, 20), "");
        oDCFxStreet.HyperLabel = new HyperLabel(new __Symbol("FxStreet"), "");
        oDCFxName = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXNAME, new Point(10, 114), new Dimension(220, 20), "");
        oDCFxName.HyperLabel = new HyperLabel(new __Symbol("FxName"), "");
        oDCFxCity = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXCITY, new Point(10, 140), new Dimension(220, 20), "");
        oDCFxCity.HyperLabel = new HyperLabel(new __Symbol("FxCity"), "");
        oDCFxMailCity = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXMAILCITY, new Point(10, 166), new Dimension(220, 20), "");
        oDCFxMailCity.HyperLabel = new HyperLabel(new __Symbol("FxMailCity"), "");
        oDCFxMailAddr = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXMAILADDR, new Point(10, 192), new Dimension(220, 20), "");
        oDCFxMailAddr.HyperLabel = new HyperLabel(new __Symbol("FxMailAddr"), "");
        oDCMailAddrFx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_MAILADDRFX, new Point(10, 218), new Dimension(220, 20), "Mail Addr");
        oDCMailAddrFx.HyperLabel = new HyperLabel(new __Symbol("MailAddrFx"), "Mail Addr");
        oDCFxEMail = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXEMAIL, new Point(10, 244), new Dimension(220, 20), "");
        oDCFxEMail.HyperLabel = new HyperLabel(new __Symbol("FxEMail"), "");
        oDCEmailFx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_EMAILFX, new Point(10, 270), new Dimension(220, 20), "Email");
        oDCEmailFx.HyperLabel = new HyperLabel(new __Symbol("EmailFx"), "Email");
        // IdField, IdLabel, FaxLabel and FaxField take the literal ids 500 to 503 instead of
        // CalDialogControlIds constants. Both Id controls carry the caption Id, one as XFixedText
        // and one as FixedText.
        IdField = new XFixedText(this, 500, new Point(10, 296), new Dimension(220, 20), "Id");
        IdField.HyperLabel = new HyperLabel(new __Symbol("IdField"), "Id");
        IdLabel = new FixedText(this, 501, new Point(10, 322), new Dimension(220, 20), "Id");
        IdLabel.HyperLabel = new HyperLabel(new __Symbol("IdLabel"), "Id");
        oDCFxPhone1 = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXPHONE1, new Point(10, 348), new Dimension(220, 20), "");
        oDCFxPhone1.HyperLabel = new HyperLabel(new __Symbol("FxPhone1"), "");
        oDCPhone1Fx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_PHONE1FX, new Point(10, 374), new Dimension(220, 20), "Phone1");
        oDCPhone1Fx.HyperLabel = new HyperLabel(new __Symbol("Phone1Fx"), "Phone1");
        FaxLabel = new FixedText(this, 502, new Point(10, 400), new Dimension(220, 20), "Fax");
        FaxLabel.HyperLabel = new HyperLabel(new __Symbol("FaxLabel"), "Fax");
        // Unlike the other XFixedText value fields on this page, FaxField starts with the caption
        // Fax instead of an empty string, the same text as FaxLabel.
        FaxField = new XFixedText(this, 503, new Point(10, 426), new Dimension(220, 20), "Fax");
        FaxField.HyperLabel = new HyperLabel(new __Symbol("FaxField"), "Fax");
        oDCFxTreas = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXTREAS, new Point(10, 452), new Dimension(220, 20), "");
        oDCFxTreas.HyperLabel = new HyperLabel(new __Symbol("FxTreas"), "");
        // The second column starts at x 240, and y restarts at 10 and steps by 26 again, reaching
        // 140 with its sixth control.
        oDCTreasFx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_TREASFX, new Point(240, 10), new Dimension(220, 20), "Treas");
        oDCTreasFx.HyperLabel = new HyperLabel(new __Symbol("TreasFx"), "Treas");
        oDCFxATreas = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXATREAS, new Point(240, 36), new Dimension(220, 20), "");
        oDCFxATreas.HyperLabel = new HyperLabel(new __Symbol("FxATreas"), "");
        oDCATreasFx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_ATREASFX, new Point(240, 62), new Dimension(220, 20), "ATreas");
        oDCATreasFx.HyperLabel = new HyperLabel(new __Symbol("ATreasFx"), "ATreas");
        // oDCDummySLE is the only edit control on this page; every other control is fixed text.
        // Because it is an edit field, it is 22 high rather than 20.
        oDCDummySLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL3_DUMMYSLE, new Point(240, 88), new Dimension(220, 22));
        oDCDummySLE.HyperLabel = new HyperLabel(new __Symbol("DummySLE"), "Dummy");
        oDCFxPhone2 = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_FXPHONE2, new Point(240, 114), new Dimension(220, 20), "");
        oDCFxPhone2.HyperLabel = new HyperLabel(new __Symbol("FxPhone2"), "");
        oDCPhone2Fx = new FixedText(this, AlvaFen.CalDialogControlIds.TABCAL3_PHONE2FX, new Point(240, 140), new Dimension(220, 20), "Phone2");
        oDCPhone2Fx.HyperLabel = new HyperLabel(new __Symbol("Phone2Fx"), "Phone2");
        // This runs once all twenty-four controls exist. PostInit follows, so it sees every field
        // assigned above.
        __PlainLayout();
        PostInit(args);
    }
}
