// Constructor of TABVENDOR1: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TABVENDOR1
{
	/// <summary>
	/// The attribute names the three positional arguments, and the whole args array is handed to
	/// the base constructor before any field below is assigned.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TABVENDOR1(params __Usual[] args) : base(args)
	{
		// Three fields here, AccountNumberBox, FaxBox and LocationBox, have names that differ from
		// their HyperLabel symbols, which are AccSLE, FaxSLE and LocSLE. Anything that refers to
		// these controls by HyperLabel name sees those symbols, not the field names. IDs run from
		// 100 to 129 in creation order. Left-column edits step 28 from y=12.
		AccountNumberBox = new XNumberSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		AccountNumberBox.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
		// Apart from AccountNumberBox and the rows with their own classes, the remaining text rows
		// in this column are all XTextSLE.
		oDCDescSLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCStreetSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCStreetSLE.HyperLabel = new HyperLabel(new __Symbol("StreetSLE"), "Street");
		oDCCitySLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
		// The state, zip code, phone and fax rows use dedicated classes (XStateSLE, XZipcodeSLE,
		// XPhoneSLE) rather than the XTextSLE used for the plain text rows.
		oDCStateSLE = new XStateSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
		oDCZipSLE = new XZipcodeSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
		oDCAccountSLE = new XTextSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCAccountSLE.HyperLabel = new HyperLabel(new __Symbol("AccountSLE"), "Account");
		oDCPhoneSLE = new XPhoneSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("PhoneSLE"), "Phone");
		// FaxBox is an XPhoneSLE like the phone row above it. Its HyperLabel symbol is FaxSLE, not
		// the field name.
		FaxBox = new XPhoneSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		FaxBox.HyperLabel = new HyperLabel(new __Symbol("FaxSLE"), "Fax");
		oDCEMailSLE = new XTextSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCEMailSLE.HyperLabel = new HyperLabel(new __Symbol("EMailSLE"), "E Mail");
		oDCPrefixSLE = new XTextSLE(this, 110, new Point(12, 292), new Dimension(200, 22));
		oDCPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("PrefixSLE"), "Prefix");
		// The four name parts, prefix, first, middle, last and suffix, take consecutive IDs 110 to
		// 114 and rows 292 to 404.
		oDCFNameSLE = new XTextSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		oDCFNameSLE.HyperLabel = new HyperLabel(new __Symbol("FNameSLE"), "F Name");
		oDCMNameSLE = new XTextSLE(this, 112, new Point(12, 348), new Dimension(200, 22));
		oDCMNameSLE.HyperLabel = new HyperLabel(new __Symbol("MNameSLE"), "M Name");
		oDCLNameSLE = new XTextSLE(this, 113, new Point(12, 376), new Dimension(200, 22));
		oDCLNameSLE.HyperLabel = new HyperLabel(new __Symbol("LNameSLE"), "L Name");
		oDCSuffixSLE = new XTextSLE(this, 114, new Point(12, 404), new Dimension(200, 22));
		oDCSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("SuffixSLE"), "Suffix");
		oDCPayeeSLE = new XTextSLE(this, 115, new Point(12, 432), new Dimension(200, 22));
		oDCPayeeSLE.HyperLabel = new HyperLabel(new __Symbol("PayeeSLE"), "Payee");
		// LocationBox is an XLocationSLE whose symbol is LocSLE. The XDescControl LocDSLE sits
		// directly below it at 488, the same code-then-description pairing used in the other
		// windows.
		LocationBox = new XLocationSLE(this, 116, new Point(12, 460), new Dimension(200, 22));
		LocationBox.HyperLabel = new HyperLabel(new __Symbol("LocSLE"), "Loc");
		oDCLocDSLE = new XDescControl(this, 117, new Point(12, 488), new Dimension(200, 22));
		oDCLocDSLE.HyperLabel = new HyperLabel(new __Symbol("LocDSLE"), "Loc D");
		oDCOpWarnSLE = new XTextSLE(this, 118, new Point(12, 516), new Dimension(200, 22));
		oDCOpWarnSLE.HyperLabel = new HyperLabel(new __Symbol("OpWarnSLE"), "Op Warn");
		// The left column ends with this bold label at 544, one edit step of 28 below the last
		// edit at 516. It keeps that step instead of the 26 used for label rows.
		oDCVenCodeFx = new XFixedTextBold(this, 119, new Point(12, 544), new Dimension(200, 20), "Ven Code");
		oDCVenCodeFx.HyperLabel = new HyperLabel(new __Symbol("VenCodeFx"), "Ven Code");
		// The remaining labels wrap to a second column at x=302, starting again at y=12 and
		// stepping 26 (20 high plus 6): 12, 38, 64, and so on up to 246.
		oDCNameFx = new XFixedTextBold(this, 120, new Point(302, 12), new Dimension(200, 20), "Name");
		oDCNameFx.HyperLabel = new HyperLabel(new __Symbol("NameFx"), "Name");
		oDCAddressFx = new XFixedTextBold(this, 121, new Point(302, 38), new Dimension(200, 20), "Address");
		oDCAddressFx.HyperLabel = new HyperLabel(new __Symbol("AddressFx"), "Address");
		oDCCityFx = new XFixedTextBold(this, 122, new Point(302, 64), new Dimension(200, 20), "City");
		oDCCityFx.HyperLabel = new HyperLabel(new __Symbol("CityFx"), "City");
		oDCAccountFx = new XFixedTextBold(this, 123, new Point(302, 90), new Dimension(200, 20), "Account");
		oDCAccountFx.HyperLabel = new HyperLabel(new __Symbol("AccountFx"), "Account");
		oDCPhoneFx = new XFixedTextBold(this, 124, new Point(302, 116), new Dimension(200, 20), "Phone");
		oDCPhoneFx.HyperLabel = new HyperLabel(new __Symbol("PhoneFx"), "Phone");
		// FaxLabel, like FaxBox, has no oDC prefix. Its HyperLabel symbol is the field name
		// itself.
		FaxLabel = new XFixedTextBold(this, 125, new Point(302, 142), new Dimension(200, 20), "Fax");
		FaxLabel.HyperLabel = new HyperLabel(new __Symbol("FaxLabel"), "Fax");
		oDCEmailFx = new XFixedTextBold(this, 126, new Point(302, 168), new Dimension(200, 20), "Email");
		oDCEmailFx.HyperLabel = new HyperLabel(new __Symbol("EmailFx"), "Email");
		oDCPayeeFx = new XFixedTextBold(this, 127, new Point(302, 194), new Dimension(200, 20), "Payee");
		oDCPayeeFx.HyperLabel = new HyperLabel(new __Symbol("PayeeFx"), "Payee");
		oDCLocationFx = new XFixedTextBold(this, 128, new Point(302, 220), new Dimension(200, 20), "Location");
		oDCLocationFx.HyperLabel = new HyperLabel(new __Symbol("LocationFx"), "Location");
		oDCOpWarnFx = new XFixedTextBold(this, 129, new Point(302, 246), new Dimension(200, 20), "Op Warn");
		oDCOpWarnFx.HyperLabel = new HyperLabel(new __Symbol("OpWarnFx"), "Op Warn");
		// No Caption is set here. Layout runs only after all 30 controls are assigned.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TABVENDOR1))
		{
			PostInit(args);
		}
	}
}
