// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabComb1
{
	/// <summary>
	/// Marks this params constructor as taking Clipper-style loose arguments named oWindow,
	/// oResourceID and iCtlID by position. The body picks them out of args by index, and the full
	/// array still goes to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabComb1(params __Usual[] args) : base(args)
	{
		// Reads the first argument, or NIL when args is null or empty, so a call with no arguments
		// still builds the whole tab. The second argument, oResourceID, is not read here.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// A call with fewer than three arguments leaves iCtlID as NIL, and that NIL is what
		// PostInit receives at the end.
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// The entry fields fill the first column at x=10, one row per 24 pixels (a 20-high field
		// plus a 4 gap), starting with the prefix at y=10. Every id in this constructor is a
		// TABCOMB1_ member of CombineClientsControlIds.
		oDCPrefixSLE = new XPrefixSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PREFIXSLE, new Point(10, 10), new Dimension(250, 20));
		oDCPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("PrefixSLE"), "Prefix");
		oDCFNameSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FNAMESLE, new Point(10, 34), new Dimension(250, 20));
		oDCFNameSLE.HyperLabel = new HyperLabel(new __Symbol("FNameSLE"), "F Name");
		oDCMNameSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_MNAMESLE, new Point(10, 58), new Dimension(250, 20));
		oDCMNameSLE.HyperLabel = new HyperLabel(new __Symbol("MNameSLE"), "M Name");
		oDCLNameSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_LNAMESLE, new Point(10, 82), new Dimension(250, 20));
		oDCLNameSLE.HyperLabel = new HyperLabel(new __Symbol("LNameSLE"), "L Name");
		oDCSuffixSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_SUFFIXSLE, new Point(10, 106), new Dimension(250, 20));
		oDCSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("SuffixSLE"), "Suffix");
		oDCSpouseSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_SPOUSESLE, new Point(10, 130), new Dimension(250, 20));
		oDCSpouseSLE.HyperLabel = new HyperLabel(new __Symbol("SpouseSLE"), "Spouse");
		oDCGreetingSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_GREETINGSLE, new Point(10, 154), new Dimension(250, 20));
		oDCGreetingSLE.HyperLabel = new HyperLabel(new __Symbol("GreetingSLE"), "Greeting");
		// This is the only multi-line field, at 68 high, so it spans y=178 to 246. The next row
		// starts at 250 (178 + 68 + 4) instead of 202, and every row below it in this column sits
		// 48 lower than the single-height step would give.
		oDCPrimaryHWSLE = new XHomeWorkMSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PRIMARYHWSLE, new Point(10, 178), new Dimension(250, 68));
		oDCPrimaryHWSLE.HyperLabel = new HyperLabel(new __Symbol("PrimaryHWSLE"), "Primary HW");
		oDCAddr1SLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_ADDR1SLE, new Point(10, 250), new Dimension(250, 20));
		oDCAddr1SLE.HyperLabel = new HyperLabel(new __Symbol("Addr1SLE"), "Addr1");
		oDCAddr2SLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_ADDR2SLE, new Point(10, 274), new Dimension(250, 20));
		oDCAddr2SLE.HyperLabel = new HyperLabel(new __Symbol("Addr2SLE"), "Addr2");
		oDCCitySLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_CITYSLE, new Point(10, 298), new Dimension(250, 20));
		oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
		oDCStateSLE = new XStateSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_STATESLE, new Point(10, 322), new Dimension(250, 20));
		oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
		oDCZipSLE = new XZipcodeSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_ZIPSLE, new Point(10, 346), new Dimension(250, 20));
		oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
		oDCEmployerSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_EMPLOYERSLE, new Point(10, 370), new Dimension(250, 20));
		oDCEmployerSLE.HyperLabel = new HyperLabel(new __Symbol("EmployerSLE"), "Employer");
		oDCLookupSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_LOOKUPSLE, new Point(10, 394), new Dimension(250, 20));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		// The month field is an XMonthAbbrvSLE, while the day and year beside it in the column are
		// plain XTextSLE fields.
		oDCMonthSLE = new XMonthAbbrvSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_MONTHSLE, new Point(10, 418), new Dimension(250, 20));
		oDCMonthSLE.HyperLabel = new HyperLabel(new __Symbol("MonthSLE"), "Month");
		oDCDaySLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_DAYSLE, new Point(10, 442), new Dimension(250, 20));
		oDCDaySLE.HyperLabel = new HyperLabel(new __Symbol("DaySLE"), "Day");
		// The year field at y=466 is the last row of the first column; the following label starts
		// a new column instead of going lower.
		oDCYearSLE = new XTextSLE(this, WindowCommands.CombineClientsControlIds.TABCOMB1_YEARSLE, new Point(10, 466), new Dimension(250, 20));
		oDCYearSLE.HyperLabel = new HyperLabel(new __Symbol("YearSLE"), "Year");
		// Captions and value displays begin a second column at x=280 (10 + 250 + 20), restarting
		// at y=10. Captioned displays use XFixedText10, empty ones mostly XFixedText.
		oDCUpdatedLBL = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_UPDATEDLBL, new Point(280, 10), new Dimension(250, 20), "Updated:");
		// Every control whose name starts with oDCFx is created with empty text, and nothing in
		// this constructor writes to any of them.
		oDCFxUpdate = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXUPDATE, new Point(280, 34), new Dimension(250, 20), "");
		// The thirteen push buttons form a column at x=830, 30 to the right of the third column's
		// edge (550 + 250 = 800). They step down by 30, from Prefix at 10 to F2 Greet at 370 (10 +
		// 12 × 30).
		oCCPBPrefix = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBPREFIX, new Point(830, 10), new Dimension(110, 24), "Prefix");
		oCCPBPrefix.HyperLabel = new HyperLabel(new __Symbol("PBPrefix"), "Prefix");
		// Each button gets a HyperLabel whose symbol is the field name without its oCC prefix, and
		// whose caption matches the button text.
		oCCPBFName = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBFNAME, new Point(830, 40), new Dimension(110, 24), "F Name");
		oCCPBFName.HyperLabel = new HyperLabel(new __Symbol("PBFName"), "F Name");
		oCCPBMName = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBMNAME, new Point(830, 70), new Dimension(110, 24), "M Name");
		oCCPBMName.HyperLabel = new HyperLabel(new __Symbol("PBMName"), "M Name");
		oCCPBLName = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBLNAME, new Point(830, 100), new Dimension(110, 24), "L Name");
		oCCPBLName.HyperLabel = new HyperLabel(new __Symbol("PBLName"), "L Name");
		oCCPBSuffix = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBSUFFIX, new Point(830, 130), new Dimension(110, 24), "Suffix");
		oCCPBSuffix.HyperLabel = new HyperLabel(new __Symbol("PBSuffix"), "Suffix");
		oCCPBSpouse = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBSPOUSE, new Point(830, 160), new Dimension(110, 24), "Spouse");
		oCCPBSpouse.HyperLabel = new HyperLabel(new __Symbol("PBSpouse"), "Spouse");
		oCCPBGreeting = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBGREETING, new Point(830, 190), new Dimension(110, 24), "Greeting");
		oCCPBGreeting.HyperLabel = new HyperLabel(new __Symbol("PBGreeting"), "Greeting");
		oCCPBAddr = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBADDR, new Point(830, 220), new Dimension(110, 24), "Addr");
		oCCPBAddr.HyperLabel = new HyperLabel(new __Symbol("PBAddr"), "Addr");
		oCCPBWorkAddr = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBWORKADDR, new Point(830, 250), new Dimension(110, 24), "Work Addr");
		oCCPBWorkAddr.HyperLabel = new HyperLabel(new __Symbol("PBWorkAddr"), "Work Addr");
		oCCPBEmployer = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBEMPLOYER, new Point(830, 280), new Dimension(110, 24), "Employer");
		oCCPBEmployer.HyperLabel = new HyperLabel(new __Symbol("PBEmployer"), "Employer");
		oCCPBLookup = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBLOOKUP, new Point(830, 310), new Dimension(110, 24), "Lookup");
		oCCPBLookup.HyperLabel = new HyperLabel(new __Symbol("PBLookup"), "Lookup");
		oCCPBBirthday = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBBIRTHDAY, new Point(830, 340), new Dimension(110, 24), "Birthday");
		oCCPBBirthday.HyperLabel = new HyperLabel(new __Symbol("PBBirthday"), "Birthday");
		// The value displays for prefix through zip continue the second column from y=58, after
		// the Updated caption and its value. They appear in the same order as the matching entry
		// fields in the first column.
		oDCFxPrefix = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXPREFIX, new Point(280, 58), new Dimension(250, 20), "");
		oDCFxFName = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXFNAME, new Point(280, 82), new Dimension(250, 20), "");
		oDCFxMName = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXMNAME, new Point(280, 106), new Dimension(250, 20), "");
		oDCFxLName = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXLNAME, new Point(280, 130), new Dimension(250, 20), "");
		oDCFxSuffix = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXSUFFIX, new Point(280, 154), new Dimension(250, 20), "");
		oDCFxSpouse = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXSPOUSE, new Point(280, 178), new Dimension(250, 20), "");
		oDCFxGreeting = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXGREETING, new Point(280, 202), new Dimension(250, 20), "");
		oDCFxAddr1 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXADDR1, new Point(280, 226), new Dimension(250, 20), "");
		oDCFxAddr2 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXADDR2, new Point(280, 250), new Dimension(250, 20), "");
		oDCFxCity = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXCITY, new Point(280, 274), new Dimension(250, 20), "");
		oDCFxState = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXSTATE, new Point(280, 298), new Dimension(250, 20), "");
		oDCFxZip = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXZIP, new Point(280, 322), new Dimension(250, 20), "");
		// FxUpdate1 and the Updated1 caption that follows take the rows at 346 and 370, below the
		// zip value.
		oDCFxUpdate1 = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXUPDATE1, new Point(280, 346), new Dimension(250, 20), "");
		oDCUpdatedFx1 = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_UPDATEDFX1, new Point(280, 370), new Dimension(250, 20), "Updated1");
		// The two count displays are VO.FixedText, unlike the XFixedText used for the other empty
		// values here.
		oDCFxCount1 = new VO.FixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXCOUNT1, new Point(280, 394), new Dimension(250, 20), "");
		oDCFxCount2 = new VO.FixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXCOUNT2, new Point(280, 418), new Dimension(250, 20), "");
		// Although this button is created among the second-column displays, its y of 370 follows
		// the button column's own 30-step sequence, right after Birthday at 340.
		oCCPBF2Greet = new XPushButton10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_PBF2GREET, new Point(830, 370), new Dimension(110, 24), "F2 Greet");
		oCCPBF2Greet.HyperLabel = new HyperLabel(new __Symbol("PBF2Greet"), "F2 Greet");
		oDCFxEmployer = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXEMPLOYER, new Point(280, 442), new Dimension(250, 20), "");
		// The Birthday caption at y=466 fills the second column's twentieth row.
		oDCBirthdayLBL = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_BIRTHDAYLBL, new Point(280, 466), new Dimension(250, 20), "Birthday:");
		// With the second column full, the month, day and year values start a third column at
		// x=550 (280 + 250 + 20), back at y=10.
		oDCFxMonth = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXMONTH, new Point(550, 10), new Dimension(250, 20), "");
		oDCFxDay = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXDAY, new Point(550, 34), new Dimension(250, 20), "");
		oDCFxYear = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXYEAR, new Point(550, 58), new Dimension(250, 20), "");
		oDCFxLookup = new XFixedText(this, WindowCommands.CombineClientsControlIds.TABCOMB1_FXLOOKUP, new Point(550, 82), new Dimension(250, 20), "");
		// The Lookup and Employer captions close the third column at 106 and 130. They come after
		// the lookup value at 82, while the employer value sits in the second column at 442.
		oDCLookupFx = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_LOOKUPFX, new Point(550, 106), new Dimension(250, 20), "Lookup:");
		oDCEmployerFx = new XFixedText10(this, WindowCommands.CombineClientsControlIds.TABCOMB1_EMPLOYERFX, new Point(550, 130), new Dimension(250, 20), "Employer:");
		// The layout runs once every field, caption and button exists. This constructor sets no
		// Caption or Size before it.
		__PlainLayout();
		// PostInit runs last, after all control fields are assigned. It gets the window, the
		// control id (NIL with fewer than three arguments) and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
