// Constructor of TabCal5: builds the controls the class declares (fields oDC…/oCC…/oTP…), with the
// ids of the part's ...Ids constants where they exist, in a plain layout, then calls PostInit.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;

public partial class TabCal5
{
    /// <summary>
    /// The attribute maps the positional arguments to oWindow, oResourceID and iCtlID. The
    /// constructor itself reads only args[0] and forwards the whole array to base and to PostInit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public TabCal5(params __Usual[] args) : base(args)
    {
        // This runs after the base constructor. A null or empty args array gives NIL instead of an
        // out-of-range read.
        ParentWD = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        // Every control on this page uses an X class (XFixedText, XTextSLE, XStateSLE, XZipcodeSLE
        // or XCheckBox) except oDCDistrictFx and oDCGroupBox1, which are VO.FixedText and
        // VO.GroupBox. Captioned labels such as Cand are XFixedText here, unlike TabCal3.
        oDCCandFx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_CANDFX, new Point(10, 10), new Dimension(220, 20), "Cand");
        oDCCandFx.HyperLabel = new HyperLabel(new __Symbol("CandFx"), "Cand");
        // The Fx-prefixed fields start with empty captions. Each sits one 26 step after its
        // captioned neighbour: Cand 10/36, Office 62/88, District 114/140 and Street 166/192.
        // oDCFxCity at 218 has no neighbour of that kind.
        oDCFxCandName = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_FXCANDNAME, new Point(10, 36), new Dimension(220, 20), "");
        oDCFxCandName.HyperLabel = new HyperLabel(new __Symbol("FxCandName"), "");
        oDCOfficeFx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_OFFICEFX, new Point(10, 62), new Dimension(220, 20), "Office");
        oDCOfficeFx.HyperLabel = new HyperLabel(new __Symbol("OfficeFx"), "Office");
        oDCFxOffice = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_FXOFFICE, new Point(10, 88), new Dimension(220, 20), "");
        oDCFxOffice.HyperLabel = new HyperLabel(new __Symbol("FxOffice"), "");
        oDCDistrictFx = new VO.FixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_DISTRICTFX, new Point(10, 114), new Dimension(220, 20), "District");
        oDCDistrictFx.HyperLabel = new HyperLabel(new __Symbol("DistrictFx"), "District");
        oDCFxDistrict = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_FXDISTRICT, new Point(10, 140), new Dimension(220, 20), "");
        oDCFxDistrict.HyperLabel = new HyperLabel(new __Symbol("FxDistrict"), "");
        oDCStreetFx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_STREETFX, new Point(10, 166), new Dimension(220, 20), "Street");
        oDCStreetFx.HyperLabel = new HyperLabel(new __Symbol("StreetFx"), "Street");
        oDCFxStreet = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_FXSTREET, new Point(10, 192), new Dimension(220, 20), "");
        oDCFxStreet.HyperLabel = new HyperLabel(new __Symbol("FxStreet"), "");
        oDCFxCity = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_FXCITY, new Point(10, 218), new Dimension(220, 20), "");
        oDCFxCity.HyperLabel = new HyperLabel(new __Symbol("FxCity"), "");
        // oDCGroupBox1 is 220 by 20 at y 244, the same size as a label, one step before the first
        // set of Rel fields.
        oDCGroupBox1 = new VO.GroupBox(this, AlvaFen.CalDialogControlIds.TABCAL5_GROUPBOX1, new Point(10, 244), new Dimension(220, 20), "Group Box1");
        oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box1");
        // The first set of eight edit fields (name, address, city, state, zip, area, phone and
        // treas, all with suffix 1) runs from y 270 to 452. That fills the first column at 452 (10
        // + 17 × 26).
        oDCRelName1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELNAME1SLE, new Point(10, 270), new Dimension(220, 22));
        oDCRelName1SLE.HyperLabel = new HyperLabel(new __Symbol("RelName1SLE"), "Rel Name1");
        oDCRelAddr1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELADDR1SLE, new Point(10, 296), new Dimension(220, 22));
        oDCRelAddr1SLE.HyperLabel = new HyperLabel(new __Symbol("RelAddr1SLE"), "Rel Addr1");
        oDCRelCity1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELCITY1SLE, new Point(10, 322), new Dimension(220, 22));
        oDCRelCity1SLE.HyperLabel = new HyperLabel(new __Symbol("RelCity1SLE"), "Rel City1");
        // State and zip use XStateSLE and XZipcodeSLE instead of XTextSLE, and the second set
        // keeps the same split.
        oDCRelState1SLE = new XStateSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELSTATE1SLE, new Point(10, 348), new Dimension(220, 22));
        oDCRelState1SLE.HyperLabel = new HyperLabel(new __Symbol("RelState1SLE"), "Rel State1");
        oDCRelZip1SLE = new XZipcodeSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELZIP1SLE, new Point(10, 374), new Dimension(220, 22));
        oDCRelZip1SLE.HyperLabel = new HyperLabel(new __Symbol("RelZip1SLE"), "Rel Zip1");
        oDCRelArea1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELAREA1SLE, new Point(10, 400), new Dimension(220, 22));
        oDCRelArea1SLE.HyperLabel = new HyperLabel(new __Symbol("RelArea1SLE"), "Rel Area1");
        oDCRelPhone1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELPHONE1SLE, new Point(10, 426), new Dimension(220, 22));
        oDCRelPhone1SLE.HyperLabel = new HyperLabel(new __Symbol("RelPhone1SLE"), "Rel Phone1");
        oDCRelTreas1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELTREAS1SLE, new Point(10, 452), new Dimension(220, 22));
        oDCRelTreas1SLE.HyperLabel = new HyperLabel(new __Symbol("RelTreas1SLE"), "Rel Treas1");
        // With the first column full, x jumps to 240 and y restarts at 10. oDCControl1CBX and
        // oDCCommID1SLE, the other suffix-1 controls, take the first two slots there.
        oDCControl1CBX = new XCheckBox(this, AlvaFen.CalDialogControlIds.TABCAL5_CONTROL1CBX, new Point(240, 10), new Dimension(220, 20), "Control1");
        oDCControl1CBX.HyperLabel = new HyperLabel(new __Symbol("Control1CBX"), "Control1");
        oDCCommID1SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_COMMID1SLE, new Point(240, 36), new Dimension(220, 22));
        oDCCommID1SLE.HyperLabel = new HyperLabel(new __Symbol("CommID1SLE"), "Comm ID1");
        // The second set repeats the first field for field with suffix 2, at y 62 to 244. It is
        // followed by its check box at 270 and its Comm ID field at 322.
        oDCRelName2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELNAME2SLE, new Point(240, 62), new Dimension(220, 22));
        oDCRelName2SLE.HyperLabel = new HyperLabel(new __Symbol("RelName2SLE"), "Rel Name2");
        oDCRelAddr2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELADDR2SLE, new Point(240, 88), new Dimension(220, 22));
        oDCRelAddr2SLE.HyperLabel = new HyperLabel(new __Symbol("RelAddr2SLE"), "Rel Addr2");
        oDCRelCity2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELCITY2SLE, new Point(240, 114), new Dimension(220, 22));
        oDCRelCity2SLE.HyperLabel = new HyperLabel(new __Symbol("RelCity2SLE"), "Rel City2");
        oDCRelState2SLE = new XStateSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELSTATE2SLE, new Point(240, 140), new Dimension(220, 22));
        oDCRelState2SLE.HyperLabel = new HyperLabel(new __Symbol("RelState2SLE"), "Rel State2");
        oDCRelZip2SLE = new XZipcodeSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELZIP2SLE, new Point(240, 166), new Dimension(220, 22));
        oDCRelZip2SLE.HyperLabel = new HyperLabel(new __Symbol("RelZip2SLE"), "Rel Zip2");
        oDCRelArea2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELAREA2SLE, new Point(240, 192), new Dimension(220, 22));
        oDCRelArea2SLE.HyperLabel = new HyperLabel(new __Symbol("RelArea2SLE"), "Rel Area2");
        oDCRelPhone2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELPHONE2SLE, new Point(240, 218), new Dimension(220, 22));
        oDCRelPhone2SLE.HyperLabel = new HyperLabel(new __Symbol("RelPhone2SLE"), "Rel Phone2");
        oDCRelTreas2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_RELTREAS2SLE, new Point(240, 244), new Dimension(220, 22));
        oDCRelTreas2SLE.HyperLabel = new HyperLabel(new __Symbol("RelTreas2SLE"), "Rel Treas2");
        oDCControl2CBX = new XCheckBox(this, AlvaFen.CalDialogControlIds.TABCAL5_CONTROL2CBX, new Point(240, 270), new Dimension(220, 20), "Control2");
        oDCControl2CBX.HyperLabel = new HyperLabel(new __Symbol("Control2CBX"), "Control2");
        // oDCFixedText9 and oDCFixedText10 sit at 296 and 348, on either side of the Comm ID 2
        // field. Like the other fixed text here, they are XFixedText, with the captions Fixed
        // Text9 and Fixed Text10.
        oDCFixedText9 = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_FIXEDTEXT9, new Point(240, 296), new Dimension(220, 20), "Fixed Text9");
        oDCFixedText9.HyperLabel = new HyperLabel(new __Symbol("FixedText9"), "Fixed Text9");
        oDCCommID2SLE = new XTextSLE(this, AlvaFen.CalDialogControlIds.TABCAL5_COMMID2SLE, new Point(240, 322), new Dimension(220, 22));
        oDCCommID2SLE.HyperLabel = new HyperLabel(new __Symbol("CommID2SLE"), "Comm ID2");
        oDCFixedText10 = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_FIXEDTEXT10, new Point(240, 348), new Dimension(220, 20), "Fixed Text10");
        oDCFixedText10.HyperLabel = new HyperLabel(new __Symbol("FixedText10"), "Fixed Text10");
        // The Treas1 and Treas2 labels are the last controls, at 374 and 400 in the second column.
        oDCTreas1Fx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_TREAS1FX, new Point(240, 374), new Dimension(220, 20), "Treas1");
        oDCTreas1Fx.HyperLabel = new HyperLabel(new __Symbol("Treas1Fx"), "Treas1");
        oDCTreas2Fx = new XFixedText(this, AlvaFen.CalDialogControlIds.TABCAL5_TREAS2FX, new Point(240, 400), new Dimension(220, 20), "Treas2");
        oDCTreas2Fx.HyperLabel = new HyperLabel(new __Symbol("Treas2Fx"), "Treas2");
        // This is called after all thirty-four controls are built. PostInit runs last, so it can
        // use every field assigned above.
        __PlainLayout();
        PostInit(args);
    }
}
