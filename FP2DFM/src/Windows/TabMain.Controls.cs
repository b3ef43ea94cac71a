// Constructor of TabMain: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabMain
{
	/// <summary>
	/// Arguments reach this constructor as an untyped array, named by the attribute as oWindow,
	/// oResourceID and iCtlID, and go to the base constructor unchanged.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabMain(params __Usual[] args) : base(args)
	{
		// IDs run from 100 to 118 in creation order. Every entry field is 22 high, so each next
		// one sits 28 lower: 12, 40, 68 and on down to WebsiteSLE at 432.
		oDCBrnSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCBrnSLE.HyperLabel = new HyperLabel(new __Symbol("BrnSLE"), "Brn");
		// BrnSLE is the only control on these tabs given a FieldSpec: field F20BRN, type C
		// (character), length 50, no decimals. Every other entry field carries a HyperLabel only.
		oDCBrnSLE.FieldSpec = new FieldSpec(new __Symbol("F20BRN"), "C", 50, 0);
		oDCAbbrvSLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCAbbrvSLE.HyperLabel = new HyperLabel(new __Symbol("AbbrvSLE"), "Abbrv");
		oDCSponsorSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCSponsorSLE.HyperLabel = new HyperLabel(new __Symbol("SponsorSLE"), "Sponsor");
		oDCStreetSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCStreetSLE.HyperLabel = new HyperLabel(new __Symbol("StreetSLE"), "Street");
		oDCCitySLE = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
		// The street block and the mail block both use XStateSLE and XZipcodeSLE for state and
		// zip, and the phone and fax fields all use XPhoneSLE. Both address blocks therefore take
		// the same control types.
		oDCStateSLE = new XStateSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
		oDCZipSLE = new XZipcodeSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
		oDCPhone1SLE = new XPhoneSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCPhone1SLE.HyperLabel = new HyperLabel(new __Symbol("Phone1SLE"), "Phone 1");
		oDCMailSLE = new XTextSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCMailSLE.HyperLabel = new HyperLabel(new __Symbol("MailSLE"), "Mail");
		oDCMailCitySLE = new XTextSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCMailCitySLE.HyperLabel = new HyperLabel(new __Symbol("MailCitySLE"), "Mail City");
		oDCMailStateSLE = new XStateSLE(this, 110, new Point(12, 292), new Dimension(200, 22));
		oDCMailStateSLE.HyperLabel = new HyperLabel(new __Symbol("MailStateSLE"), "Mail State");
		oDCMailZipSLE = new XZipcodeSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		oDCMailZipSLE.HyperLabel = new HyperLabel(new __Symbol("MailZipSLE"), "Mail Zip");
		oDCPhone2SLE = new XPhoneSLE(this, 112, new Point(12, 348), new Dimension(200, 22));
		oDCPhone2SLE.HyperLabel = new HyperLabel(new __Symbol("Phone2SLE"), "Phone 2");
		oDCFaxSLE = new XPhoneSLE(this, 113, new Point(12, 376), new Dimension(200, 22));
		oDCFaxSLE.HyperLabel = new HyperLabel(new __Symbol("FaxSLE"), "Fax");
		oDCEMailSLE = new XTextSLE(this, 114, new Point(12, 404), new Dimension(200, 22));
		oDCEMailSLE.HyperLabel = new HyperLabel(new __Symbol("EMailSLE"), "E Mail");
		oDCWebsiteSLE = new XTextSLE(this, 115, new Point(12, 432), new Dimension(200, 22));
		oDCWebsiteSLE.HyperLabel = new HyperLabel(new __Symbol("WebsiteSLE"), "Website");
		// The two group boxes are 240 wide and 20 high and continue the same column: 460, then 486
		// (460 + 20 + 6).
		oDCGroupBox1 = new XGroupBox(this, 116, new Point(12, 460), new Dimension(240, 20), "Group Box 1");
		oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box 1");
		oDCGroupBox2 = new XGroupBox(this, 117, new Point(12, 486), new Dimension(240, 20), "Group Box 2");
		oDCGroupBox2.HyperLabel = new HyperLabel(new __Symbol("GroupBox2"), "Group Box 2");
		// PBUnlock stands alone in a column at x 312 with its own 110 by 26 size. Like the radio
		// buttons on TabMember, it is held in an oCC field rather than an oDC one.
		oCCPBUnlock = new XPushButton(this, 118, new Point(312, 12), new Dimension(110, 26), "Unlock");
		oCCPBUnlock.HyperLabel = new HyperLabel(new __Symbol("PBUnlock"), "Unlock");
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabMain))
		{
			// PostInit gets the untouched args array, after every field above, including the
			// FieldSpec on BrnSLE, is already set.
			PostInit(args);
		}
	}
}
