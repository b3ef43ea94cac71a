// Constructor of AdvCSearchWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AdvCSearchWin
{
	/// <summary>
	/// As in the other windows, the three named arguments travel as one array to the base
	/// constructor and, for this exact type only, to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AdvCSearchWin(params __Usual[] args) : base(args)
	{
		// IDs run consecutively from 100 to 149 in creation order. The first column at x 12 holds
		// twenty 22-high edit controls, 28 pixels apart, from KeywordSLE at y 12 down to WardSLE
		// at 544 (12 + 19 × 28).
		oDCKeywordSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCKeywordSLE.HyperLabel = new HyperLabel(new __Symbol("KeywordSLE"), "Keyword");
		// The @! picture converts typed letters to upper case. It is set on Keyword, Lookup,
		// LastName, FirstName, Greeting, City and Company, while Email, Zip, Phone and the
		// address-part controls get no picture here.
		oDCKeywordSLE.Picture = "@!";
		oDCEmailSLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCEmailSLE.HyperLabel = new HyperLabel(new __Symbol("EmailSLE"), "Email");
		// The street address is split across five controls, each of its own class, in this order
		// down the column: house number, pre-direction, street code, street type and
		// post-direction.
		oDCHousenumSLE = new XHouseNumControl(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCHousenumSLE.HyperLabel = new HyperLabel(new __Symbol("HousenumSLE"), "Housenum");
		oDCPreDirSLE = new XPreDirControl(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCPreDirSLE.HyperLabel = new HyperLabel(new __Symbol("PreDirSLE"), "Pre Dir");
		oDCStreetSLE = new XStreetCodeSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCStreetSLE.HyperLabel = new HyperLabel(new __Symbol("StreetSLE"), "Street");
		oDCStrTypeSLE = new XStrTypeControl(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCStrTypeSLE.HyperLabel = new HyperLabel(new __Symbol("StrTypeSLE"), "Str Type");
		oDCPostDirSLE = new XPostDirControl(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCPostDirSLE.HyperLabel = new HyperLabel(new __Symbol("PostDirSLE"), "Post Dir");
		oDCLookupSLE = new XTextSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		oDCLookupSLE.Picture = "@!";
		oDCPhoneSLE = new XPhoneSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("PhoneSLE"), "Phone");
		oDCLastNameSLE = new XTextSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCLastNameSLE.HyperLabel = new HyperLabel(new __Symbol("LastNameSLE"), "Last Name");
		oDCLastNameSLE.Picture = "@!";
		oDCFirstNameSLE = new XTextSLE(this, 110, new Point(12, 292), new Dimension(200, 22));
		oDCFirstNameSLE.HyperLabel = new HyperLabel(new __Symbol("FirstNameSLE"), "First Name");
		oDCFirstNameSLE.Picture = "@!";
		oDCGreetingSLE = new XTextSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		oDCGreetingSLE.HyperLabel = new HyperLabel(new __Symbol("GreetingSLE"), "Greeting");
		oDCGreetingSLE.Picture = "@!";
		oDCCitySLE = new XTextSLE(this, 112, new Point(12, 348), new Dimension(200, 22));
		oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
		oDCCitySLE.Picture = "@!";
		oDCStateSLE = new XStateSLE(this, 113, new Point(12, 376), new Dimension(200, 22));
		oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
		oDCZipSLE = new XTextSLE(this, 114, new Point(12, 404), new Dimension(200, 22));
		oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
		oDCCompanySLE = new XTextSLE(this, 115, new Point(12, 432), new Dimension(200, 22));
		oDCCompanySLE.HyperLabel = new HyperLabel(new __Symbol("CompanySLE"), "Company");
		oDCCompanySLE.Picture = "@!";
		// County pairs an XCntyPctSLE with an XDescControl at the next ID. This is the same
		// code-and-description pairing as ItemCSLE and ItemDSLE in the code windows.
		oDCCountySLE = new XCntyPctSLE(this, 116, new Point(12, 460), new Dimension(200, 22));
		oDCCountySLE.HyperLabel = new HyperLabel(new __Symbol("CountySLE"), "County");
		oDCCntyDescSLE = new XDescControl(this, 117, new Point(12, 488), new Dimension(200, 22));
		oDCCntyDescSLE.HyperLabel = new HyperLabel(new __Symbol("CntyDescSLE"), "Cnty Desc");
		oDCMunTwpSLE = new XMunySLE(this, 118, new Point(12, 516), new Dimension(200, 22));
		oDCMunTwpSLE.HyperLabel = new HyperLabel(new __Symbol("MunTwpSLE"), "Mun Twp");
		oDCWardSLE = new XWardSLE(this, 119, new Point(12, 544), new Dimension(200, 22));
		oDCWardSLE.HyperLabel = new HyperLabel(new __Symbol("WardSLE"), "Ward");
		// The first column is full after WardSLE, so PrecinctSLE starts a second column at x 302,
		// y 12, with ID 120.
		oDCPrecinctSLE = new XPrecinctSLE(this, 120, new Point(302, 12), new Dimension(200, 22));
		oDCPrecinctSLE.HyperLabel = new HyperLabel(new __Symbol("PrecinctSLE"), "Precinct");
		// The progress bar is 16 high, so the next control starts 22 pixels lower, at y 62. The
		// 20-high texts below it step 26 pixels each, which puts MuntTwpFx at 530.
		oDCProgressBar = new XProgressBar(this, 121, new Point(302, 40), new Dimension(240, 16));
		oDCProgressBar.HyperLabel = new HyperLabel(new __Symbol("ProgressBar"), "Progress Bar");
		oDCFxInfo = new XHelpText(this, 122, new Point(302, 62), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		oDCFxKeyWord = new XFixedText(this, 123, new Point(302, 88), new Dimension(200, 20), "Key Word");
		oDCFxKeyWord.HyperLabel = new HyperLabel(new __Symbol("FxKeyWord"), "Key Word");
		oDCFxEmail = new XFixedText(this, 124, new Point(302, 114), new Dimension(200, 20), "Email");
		oDCFxEmail.HyperLabel = new HyperLabel(new __Symbol("FxEmail"), "Email");
		// The address-part labels use XFixedText10, while the other labels in this column use
		// XFixedText.
		oDCHousenumFx = new XFixedText10(this, 125, new Point(302, 140), new Dimension(200, 20), "Housenum");
		oDCHousenumFx.HyperLabel = new HyperLabel(new __Symbol("HousenumFx"), "Housenum");
		oDCDirFx = new XFixedText10(this, 126, new Point(302, 166), new Dimension(200, 20), "Dir");
		oDCDirFx.HyperLabel = new HyperLabel(new __Symbol("DirFx"), "Dir");
		oDCStreetFx = new XFixedText10(this, 127, new Point(302, 192), new Dimension(200, 20), "Street");
		oDCStreetFx.HyperLabel = new HyperLabel(new __Symbol("StreetFx"), "Street");
		oDCStrTypeFx = new XFixedText10(this, 128, new Point(302, 218), new Dimension(200, 20), "Str Type");
		oDCStrTypeFx.HyperLabel = new HyperLabel(new __Symbol("StrTypeFx"), "Str Type");
		oDCPostDirFx = new XFixedText10(this, 129, new Point(302, 244), new Dimension(200, 20), "Post Dir");
		oDCPostDirFx.HyperLabel = new HyperLabel(new __Symbol("PostDirFx"), "Post Dir");
		oDCPhoneFx = new XFixedText(this, 130, new Point(302, 270), new Dimension(200, 20), "Phone");
		oDCPhoneFx.HyperLabel = new HyperLabel(new __Symbol("PhoneFx"), "Phone");
		oDCLookupFx = new XFixedText(this, 131, new Point(302, 296), new Dimension(200, 20), "Lookup");
		oDCLookupFx.HyperLabel = new HyperLabel(new __Symbol("LookupFx"), "Lookup");
		oDCLastFx = new XFixedText(this, 132, new Point(302, 322), new Dimension(200, 20), "Last");
		oDCLastFx.HyperLabel = new HyperLabel(new __Symbol("LastFx"), "Last");
		oDCFirstFx = new XFixedText(this, 133, new Point(302, 348), new Dimension(200, 20), "First");
		oDCFirstFx.HyperLabel = new HyperLabel(new __Symbol("FirstFx"), "First");
		oDCGreetingFx = new XFixedText(this, 134, new Point(302, 374), new Dimension(200, 20), "Greeting");
		oDCGreetingFx.HyperLabel = new HyperLabel(new __Symbol("GreetingFx"), "Greeting");
		oDCFxCity = new XFixedText(this, 135, new Point(302, 400), new Dimension(200, 20), "City");
		oDCFxCity.HyperLabel = new HyperLabel(new __Symbol("FxCity"), "City");
		oDCStateFx = new XFixedText(this, 136, new Point(302, 426), new Dimension(200, 20), "State");
		oDCStateFx.HyperLabel = new HyperLabel(new __Symbol("StateFx"), "State");
		oDCZipFx = new XFixedText(this, 137, new Point(302, 452), new Dimension(200, 20), "Zip");
		oDCZipFx.HyperLabel = new HyperLabel(new __Symbol("ZipFx"), "Zip");
		oDCCompanyFx = new XFixedText(this, 138, new Point(302, 478), new Dimension(200, 20), "Company");
		oDCCompanyFx.HyperLabel = new HyperLabel(new __Symbol("CompanyFx"), "Company");
		oDCCountyFx = new XFixedText(this, 139, new Point(302, 504), new Dimension(200, 20), "County");
		oDCCountyFx.HyperLabel = new HyperLabel(new __Symbol("CountyFx"), "County");
		oDCMuntTwpFx = new XFixedText(this, 140, new Point(302, 530), new Dimension(200, 20), "Munt Twp");
		oDCMuntTwpFx.HyperLabel = new HyperLabel(new __Symbol("MuntTwpFx"), "Munt Twp");
		// A third column starts at x 592 with WardFx, ID 141. The four count labels below it step
		// 26 pixels, down to y 116.
		oDCWardFx = new XFixedText(this, 141, new Point(592, 12), new Dimension(200, 20), "Ward");
		oDCWardFx.HyperLabel = new HyperLabel(new __Symbol("WardFx"), "Ward");
		oDCCheckedFx = new XFixedText10(this, 142, new Point(592, 38), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		// FoundFx and FxFound, like CheckedFx and FxChecked, are separate controls with their own
		// IDs that start with the same caption. Setting the text of one member of a pair leaves
		// the other unchanged.
		oDCFoundFx = new XFixedText10(this, 143, new Point(592, 64), new Dimension(200, 20), "Found");
		oDCFoundFx.HyperLabel = new HyperLabel(new __Symbol("FoundFx"), "Found");
		oDCFxFound = new XFixedText10(this, 144, new Point(592, 90), new Dimension(200, 20), "Found");
		oDCFxFound.HyperLabel = new HyperLabel(new __Symbol("FxFound"), "Found");
		oDCFxChecked = new XFixedText10(this, 145, new Point(592, 116), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		// The grid browser is the fully qualified solreTor.bBrowser.bBrowser, 460 by 220 at y 142
		// below the count labels. Its right edge at x 1052 leaves a 10-pixel gap to the buttons at
		// 1062.
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, 146, new Point(592, 142), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		// The three push buttons form a fourth column at x 1062, 32 pixels apart, with IDs 147 to
		// 149.
		oCCPBClose = new XPushButton(this, 147, new Point(1062, 12), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oCCPBSelect = new XPushButton(this, 148, new Point(1062, 44), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBSearchAbort = new XPushButton(this, 149, new Point(1062, 76), new Dimension(110, 26), "Search Abort");
		oCCPBSearchAbort.HyperLabel = new HyperLabel(new __Symbol("PBSearchAbort"), "Search Abort");
		// Caption and __PlainLayout are set only after all fifty controls are built, and before
		// PostInit.
		Caption = "Adv C Search Win";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(AdvCSearchWin))
		{
			PostInit(args);
		}
	}
}
