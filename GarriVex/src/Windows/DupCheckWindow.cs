// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DupCheckWindow
{
	/// <summary>
	/// Slots of args follow the names listed here: 0 is the owner, 1 the resource id, 2 the control
	/// id.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DupCheckWindow(params __Usual[] args) : base(args)
	{
		// The length checks turn a null or short args array into NIL values instead of an
		// exception.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids here are named constants from WindowCommands.DupCheckWindowIds, so their numbers are
		// set there. Positions still follow creation order: rows 24 apart from y 10 in the column
		// at x 10.
		oDCThresholdSLE = new XNumberSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_THRESHOLDSLE, new Point(10, 10), new Dimension(250, 20));
		oDCThresholdSLE.HyperLabel = new HyperLabel(new __Symbol("ThresholdSLE"), "Threshold");
		// The Fx suffix does not mean fixed text here: ThresholdFx is created as an XCheckBox and
		// gets a HyperLabel like the check boxes below it.
		oDCThresholdFx = new XCheckBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_THRESHOLDFX, new Point(10, 34), new Dimension(250, 20), "Threshold Fx");
		oDCThresholdFx.HyperLabel = new HyperLabel(new __Symbol("ThresholdFx"), "Threshold Fx");
		oDCEmailCBX = new XCheckBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_EMAILCBX, new Point(10, 58), new Dimension(250, 20), "Email");
		oDCEmailCBX.HyperLabel = new HyperLabel(new __Symbol("EmailCBX"), "Email");
		oDCSupportCBX = new XCheckBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_SUPPORTCBX, new Point(10, 82), new Dimension(250, 20), "Support");
		oDCSupportCBX.HyperLabel = new HyperLabel(new __Symbol("SupportCBX"), "Support");
		oDCZip4CBX = new XCheckBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_ZIP4CBX, new Point(10, 106), new Dimension(250, 20), "Zip4");
		oDCZip4CBX.HyperLabel = new HyperLabel(new __Symbol("Zip4CBX"), "Zip4");
		oDCCongSLE = new XNumberSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_CONGSLE, new Point(10, 130), new Dimension(250, 20));
		oDCCongSLE.HyperLabel = new HyperLabel(new __Symbol("CongSLE"), "Cong");
		oDCSenateSLE = new XNumberSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_SENATESLE, new Point(10, 154), new Dimension(250, 20));
		oDCSenateSLE.HyperLabel = new HyperLabel(new __Symbol("SenateSLE"), "Senate");
		oDCHouseSLE = new XNumberSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_HOUSESLE, new Point(10, 178), new Dimension(250, 20));
		oDCHouseSLE.HyperLabel = new HyperLabel(new __Symbol("HouseSLE"), "House");
		oDCToSLE = new XTextSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_TOSLE, new Point(10, 202), new Dimension(250, 20));
		oDCToSLE.HyperLabel = new HyperLabel(new __Symbol("ToSLE"), "To");
		oDCFromSLE = new XTextSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FROMSLE, new Point(10, 226), new Dimension(250, 20));
		oDCFromSLE.HyperLabel = new HyperLabel(new __Symbol("FromSLE"), "From");
		// Each group box takes a 20-high row of its own in the sequence, NamesGB at y 250, rather
		// than spanning the fields near it. It carries a caption but no HyperLabel.
		oDCNamesGB = new XGroupBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_NAMESGB, new Point(10, 250), new Dimension(250, 20), "Names");
		oDCStateSLE = new XStateSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_STATESLE, new Point(10, 274), new Dimension(250, 20));
		oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
		oDCStateGB = new XGroupBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_STATEGB, new Point(10, 298), new Dimension(250, 20), "State");
		oDCCountySLE = new XCountySLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_COUNTYSLE, new Point(10, 322), new Dimension(250, 20));
		oDCCountySLE.HyperLabel = new HyperLabel(new __Symbol("CountySLE"), "County");
		// CountyDSLE repeats the caption "County" of CountySLE on the row above; their HyperLabel
		// symbols differ.
		oDCCountyDSLE = new XDescControl(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_COUNTYDSLE, new Point(10, 346), new Dimension(250, 20));
		oDCCountyDSLE.HyperLabel = new HyperLabel(new __Symbol("CountyDSLE"), "County");
		oDCCountyGB = new XGroupBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_COUNTYGB, new Point(10, 370), new Dimension(250, 20), "County");
		oDCDate1SLE = new XDateSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_DATE1SLE, new Point(10, 394), new Dimension(250, 20));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
		oDCDate2SLE = new XDateSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_DATE2SLE, new Point(10, 418), new Dimension(250, 20));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
		oDCYTDSLE = new XNumberSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_YTDSLE, new Point(10, 442), new Dimension(250, 20));
		oDCYTDSLE.HyperLabel = new HyperLabel(new __Symbol("YTDSLE"), "YT");
		// CycleStartSLE is the twentieth row of the first column, at y 10 + 19 × 24 = 466. The
		// next control starts a new column at x 280 (10 + 250 width + 20 gap), back at y 10.
		oDCCycleStartSLE = new XDateSLE(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_CYCLESTARTSLE, new Point(10, 466), new Dimension(250, 20));
		oDCCycleStartSLE.HyperLabel = new HyperLabel(new __Symbol("CycleStartSLE"), "Cycle Start");
		// SelectBothCBX is an XCheckBox10, unlike the XCheckBox controls in the first column.
		oDCSelectBothCBX = new XCheckBox10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_SELECTBOTHCBX, new Point(280, 10), new Dimension(250, 20), "Select Both");
		oDCSelectBothCBX.HyperLabel = new HyperLabel(new __Symbol("SelectBothCBX"), "Select Both");
		oDCDateGB = new XGroupBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_DATEGB, new Point(280, 34), new Dimension(250, 20), "Date");
		// FxHelp is created as an XHelpText with empty text and takes row y 58 of the second
		// column.
		oDCFxHelp = new XHelpText(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FXHELP, new Point(280, 58), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_PRINTBAR, new Point(280, 82), new Dimension(250, 20));
		// The three push buttons are created between PrintBar (y 82) and FxChecked (y 106) but
		// take no row. They go to the button column at x 830, which is 30 past the third column's
		// right edge of 550 + 250 = 800, at y 10, 40 and 70 in creation order.
		oCCPBPrint = new XPushButton(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_PBPRINT, new Point(830, 10), new Dimension(110, 24), "Print");
		oCCPBPrint.HyperLabel = new HyperLabel(new __Symbol("PBPrint"), "Print");
		oCCPBDisplay = new XPushButton(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_PBDISPLAY, new Point(830, 40), new Dimension(110, 24), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBCancelAbort = new XPushButton(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_PBCANCELABORT, new Point(830, 70), new Dimension(110, 24), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		// FxChecked and FxDups start with empty text, while CheckedFx and DupsFx carry the
		// captions "Checked:" and "Dups:". Each pair is created value first, so the captions land
		// on lower rows than their values.
		oDCFxChecked = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FXCHECKED, new Point(280, 106), new Dimension(250, 20), "");
		oDCFxDups = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FXDUPS, new Point(280, 130), new Dimension(250, 20), "");
		oDCDupsFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_DUPSFX, new Point(280, 154), new Dimension(250, 20), "Dups:");
		oDCCheckedFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_CHECKEDFX, new Point(280, 178), new Dimension(250, 20), "Checked:");
		oDCFromFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FROMFX, new Point(280, 202), new Dimension(250, 20), "From:");
		oDCToFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_TOFX, new Point(280, 226), new Dimension(250, 20), "To:");
		oDCCongFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_CONGFX, new Point(280, 250), new Dimension(250, 20), "Cong:");
		oDCSenateFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_SENATEFX, new Point(280, 274), new Dimension(250, 20), "Senate:");
		oDCHouseFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_HOUSEFX, new Point(280, 298), new Dimension(250, 20), "House:");
		oDCDateFromFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_DATEFROMFX, new Point(280, 322), new Dimension(250, 20), "Date From:");
		oDCDateToFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_DATETOFX, new Point(280, 346), new Dimension(250, 20), "Date To:");
		oDCYTDFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_YTDFX, new Point(280, 370), new Dimension(250, 20), "YTD:");
		// FxClosing is a plain XFixedText among XFixedText10 neighbours, and it starts empty.
		oDCFxClosing = new XFixedText(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FXCLOSING, new Point(280, 394), new Dimension(250, 20), "");
		oDCItemizationGB = new XGroupBox(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_ITEMIZATIONGB, new Point(280, 418), new Dimension(250, 20), "Itemization");
		oDCFxItemization = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FXITEMIZATION, new Point(280, 442), new Dimension(250, 20), "");
		// CycleStartFx at y 466 is the twentieth row of the second column. ClosingFx then opens a
		// third column at x 550, which is 280 + 270, again from y 10.
		oDCCycleStartFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_CYCLESTARTFX, new Point(280, 466), new Dimension(250, 20), "Cycle Start:");
		oDCClosingFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_CLOSINGFX, new Point(550, 10), new Dimension(250, 20), "Closing:");
		oDCSetupChangeFx = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_SETUPCHANGEFX, new Point(550, 34), new Dimension(250, 20), "Setup Change:");
		// FxDisregard is the only bold fixed text in this window and starts empty.
		oDCFxDisregard = new XFixedText10Bold(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FXDISREGARD, new Point(550, 58), new Dimension(250, 20), "");
		oDCFxInfo = new XFixedText10(this, WindowCommands.DupCheckWindowIds.DUPCHECKWINDOW_FXINFO, new Point(550, 82), new Dimension(250, 20), "");
		Caption = "Dup Check Window";
		// Width 960 is the button column's right edge, 830 + 110 = 940, plus 20. Height 536 is the
		// full columns' bottom, 466 + 20 = 486, plus 50.
		Size = new Dimension(960, 536);
		__PlainLayout();
		// PostInit runs once all controls exist and layout is done. It receives the owner, the
		// control id and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
