// Constructor of TabContact: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabContact
{
	/// <summary>
	/// The same args array goes to the base constructor and, when TabContact itself is being made,
	/// to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabContact(params __Usual[] args) : base(args)
	{
		// T fields take IDs 100 to 110 and A fields take 111 to 121, in the same order: prefix,
		// first, middle, last, suffix, address, city, state, zip, phone, email. So each A box's ID
		// is its T match plus 11; for example, TPhoneSLE is 109 and APhoneSLE is 120.
		oDCTPrefixSLE = new XPrefixSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCTPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("TPrefixSLE"), "T Prefix");
		oDCTFNameSLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCTFNameSLE.HyperLabel = new HyperLabel(new __Symbol("TFNameSLE"), "TF Name");
		oDCTMNameSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCTMNameSLE.HyperLabel = new HyperLabel(new __Symbol("TMNameSLE"), "TM Name");
		oDCTLNameSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCTLNameSLE.HyperLabel = new HyperLabel(new __Symbol("TLNameSLE"), "TL Name");
		oDCTSuffixSLE = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCTSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("TSuffixSLE"), "T Suffix");
		// The T group's address, city and zip fields carry no T in their names, unlike
		// AAddressSLE, ACitySLE and AZipSLE.
		oDCAddressSLE = new XTextSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCAddressSLE.HyperLabel = new HyperLabel(new __Symbol("AddressSLE"), "Address");
		oDCCitySLE = new XTextSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
		// Both state boxes use XStateSLE, both phone boxes use XPhoneSLE and both prefix boxes use
		// XPrefixSLE. Every other box is an XTextSLE.
		oDCStateSLE = new XStateSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
		oDCZipSLE = new XTextSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
		oDCTPhoneSLE = new XPhoneSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCTPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("TPhoneSLE"), "T Phone");
		oDCTEmailSLE = new XTextSLE(this, 110, new Point(12, 292), new Dimension(200, 22));
		oDCTEmailSLE.HyperLabel = new HyperLabel(new __Symbol("TEmailSLE"), "T Email");
		oDCAPrefixSLE = new XPrefixSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		oDCAPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("APrefixSLE"), "A Prefix");
		oDCAFNameSLE = new XTextSLE(this, 112, new Point(12, 348), new Dimension(200, 22));
		oDCAFNameSLE.HyperLabel = new HyperLabel(new __Symbol("AFNameSLE"), "AF Name");
		oDCAMNameSLE = new XTextSLE(this, 113, new Point(12, 376), new Dimension(200, 22));
		oDCAMNameSLE.HyperLabel = new HyperLabel(new __Symbol("AMNameSLE"), "AM Name");
		oDCALNameSLE = new XTextSLE(this, 114, new Point(12, 404), new Dimension(200, 22));
		oDCALNameSLE.HyperLabel = new HyperLabel(new __Symbol("ALNameSLE"), "AL Name");
		oDCASuffixSLE = new XTextSLE(this, 115, new Point(12, 432), new Dimension(200, 22));
		oDCASuffixSLE.HyperLabel = new HyperLabel(new __Symbol("ASuffixSLE"), "A Suffix");
		oDCAAddressSLE = new XTextSLE(this, 116, new Point(12, 460), new Dimension(200, 22));
		oDCAAddressSLE.HyperLabel = new HyperLabel(new __Symbol("AAddressSLE"), "A Address");
		oDCACitySLE = new XTextSLE(this, 117, new Point(12, 488), new Dimension(200, 22));
		oDCACitySLE.HyperLabel = new HyperLabel(new __Symbol("ACitySLE"), "A City");
		oDCAStateSLE = new XStateSLE(this, 118, new Point(12, 516), new Dimension(200, 22));
		oDCAStateSLE.HyperLabel = new HyperLabel(new __Symbol("AStateSLE"), "A State");
		oDCAZipSLE = new XTextSLE(this, 119, new Point(12, 544), new Dimension(200, 22));
		oDCAZipSLE.HyperLabel = new HyperLabel(new __Symbol("AZipSLE"), "A Zip");
		// The first column ends with AZipSLE at y 544. APhoneSLE opens the second column at x 302,
		// y 12, since the next row would start at 572.
		oDCAPhoneSLE = new XPhoneSLE(this, 120, new Point(302, 12), new Dimension(200, 22));
		oDCAPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("APhoneSLE"), "A Phone");
		oDCAEmailSLE = new XTextSLE(this, 121, new Point(302, 40), new Dimension(200, 22));
		oDCAEmailSLE.HyperLabel = new HyperLabel(new __Symbol("AEmailSLE"), "A Email");
		oDCGroupBox1 = new GroupBox(this, 122, new Point(302, 68), new Dimension(240, 20), "Group Box 1");
		oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box 1");
		oDCGroupBox2 = new GroupBox(this, 123, new Point(302, 94), new Dimension(240, 20), "Group Box 2");
		oDCGroupBox2.HyperLabel = new HyperLabel(new __Symbol("GroupBox2"), "Group Box 2");
		// From here every label is a 20-high XFixedText10, so the second column steps by 26, from
		// 120 down to 536.
		oDCFixedText2 = new XFixedText10(this, 124, new Point(302, 120), new Dimension(200, 20), "Fixed Text 2");
		oDCFixedText2.HyperLabel = new HyperLabel(new __Symbol("FixedText2"), "Fixed Text 2");
		oDCFixedText3 = new XFixedText10(this, 125, new Point(302, 146), new Dimension(200, 20), "Fixed Text 3");
		oDCFixedText3.HyperLabel = new HyperLabel(new __Symbol("FixedText3"), "Fixed Text 3");
		oDCTPhoneFx = new XFixedText10(this, 126, new Point(302, 172), new Dimension(200, 20), "T Phone");
		oDCTPhoneFx.HyperLabel = new HyperLabel(new __Symbol("TPhoneFx"), "T Phone");
		oDCTEmailFx = new XFixedText10(this, 127, new Point(302, 198), new Dimension(200, 20), "T Email");
		oDCTEmailFx.HyperLabel = new HyperLabel(new __Symbol("TEmailFx"), "T Email");
		oDCAPhoneFx = new XFixedText10(this, 128, new Point(302, 224), new Dimension(200, 20), "A Phone");
		oDCAPhoneFx.HyperLabel = new HyperLabel(new __Symbol("APhoneFx"), "A Phone");
		oDCAEmailFx = new XFixedText10(this, 129, new Point(302, 250), new Dimension(200, 20), "A Email");
		oDCAEmailFx.HyperLabel = new HyperLabel(new __Symbol("AEmailFx"), "A Email");
		oDCFixedText4 = new XFixedText10(this, 130, new Point(302, 276), new Dimension(200, 20), "Fixed Text 4");
		oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text 4");
		oDCFixedText7 = new XFixedText10(this, 131, new Point(302, 302), new Dimension(200, 20), "Fixed Text 7");
		oDCFixedText7.HyperLabel = new HyperLabel(new __Symbol("FixedText7"), "Fixed Text 7");
		// The A labels run suffix, last, middle, first, prefix (IDs 132 to 136), and the T labels
		// repeat that order (137 to 141). This is the reverse of the order in which the matching
		// boxes were made.
		oDCASuffixFx = new XFixedText10(this, 132, new Point(302, 328), new Dimension(200, 20), "A Suffix");
		oDCASuffixFx.HyperLabel = new HyperLabel(new __Symbol("ASuffixFx"), "A Suffix");
		// The label text spells out "Last Name", while the box it names carries the shorter
		// HyperLabel "AL Name".
		oDCALastNameFx = new XFixedText10(this, 133, new Point(302, 354), new Dimension(200, 20), "A Last Name");
		oDCALastNameFx.HyperLabel = new HyperLabel(new __Symbol("ALastNameFx"), "A Last Name");
		oDCAMidNameFx = new XFixedText10(this, 134, new Point(302, 380), new Dimension(200, 20), "A Mid Name");
		oDCAMidNameFx.HyperLabel = new HyperLabel(new __Symbol("AMidNameFx"), "A Mid Name");
		oDCAFirstNameFx = new XFixedText10(this, 135, new Point(302, 406), new Dimension(200, 20), "A First Name");
		oDCAFirstNameFx.HyperLabel = new HyperLabel(new __Symbol("AFirstNameFx"), "A First Name");
		oDCAPrefixFx = new XFixedText10(this, 136, new Point(302, 432), new Dimension(200, 20), "A Prefix");
		oDCAPrefixFx.HyperLabel = new HyperLabel(new __Symbol("APrefixFx"), "A Prefix");
		oDCTSuffixFx = new XFixedText10(this, 137, new Point(302, 458), new Dimension(200, 20), "T Suffix");
		oDCTSuffixFx.HyperLabel = new HyperLabel(new __Symbol("TSuffixFx"), "T Suffix");
		oDCTLastNameFx = new XFixedText10(this, 138, new Point(302, 484), new Dimension(200, 20), "T Last Name");
		oDCTLastNameFx.HyperLabel = new HyperLabel(new __Symbol("TLastNameFx"), "T Last Name");
		oDCTMidNameFx = new XFixedText10(this, 139, new Point(302, 510), new Dimension(200, 20), "T Mid Name");
		oDCTMidNameFx.HyperLabel = new HyperLabel(new __Symbol("TMidNameFx"), "T Mid Name");
		oDCTFirstNameFx = new XFixedText10(this, 140, new Point(302, 536), new Dimension(200, 20), "T First Name");
		oDCTFirstNameFx.HyperLabel = new HyperLabel(new __Symbol("TFirstNameFx"), "T First Name");
		// TPrefixFx does not go at y 562 (536 + 20 + 6). It starts a third column at x 592, which
		// is 290 right of the second, just as 302 is 290 right of 12.
		oDCTPrefixFx = new XFixedText10(this, 141, new Point(592, 12), new Dimension(200, 20), "T Prefix");
		oDCTPrefixFx.HyperLabel = new HyperLabel(new __Symbol("TPrefixFx"), "T Prefix");
		// Runs once the last label exists, and before PostInit.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabContact))
		{
			// For a class derived from TabContact the GetType() check fails, so PostInit is not
			// called from here.
			PostInit(args);
		}
	}
}
