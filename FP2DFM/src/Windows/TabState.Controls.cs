// Constructor of TabState: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabState
{
	/// <summary>
	/// Control ids run from 100 up to 137 in creation order, one id per control. The left column
	/// starts at x 12 and moves down 28 pixels for each 22-pixel-high edit, so the twentieth
	/// control, Share5SLE (id 119), lands at y 12 + 19 × 28 = 544.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabState(params __Usual[] args) : base(args)
	{
		oDCAccSLE = new XPersonSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		// Each HyperLabel pairs a symbol equal to the field name without its oDC prefix with a
		// spaced caption. Every control below follows this pattern, so the field name, the symbol
		// and the caption stay in step.
		oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
		// The control class changes from field to field, while position and size follow the same
		// grid. XLookupCtrl is used here and again for DescSLE in the right column.
		oDCLookupSLE = new XLookupCtrl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		oDCCandPrefixSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCCandPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("CandPrefixSLE"), "Cand Prefix");
		oDCCandFNameSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCCandFNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandFNameSLE"), "Cand F Name");
		oDCCandMNameSLE = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCCandMNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandMNameSLE"), "Cand M Name");
		oDCCandLNameSLE = new XTextSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCCandLNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandLNameSLE"), "Cand L Name");
		oDCCandSuffixSLE = new XTextSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCCandSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("CandSuffixSLE"), "Cand Suffix");
		oDCCandAddrSLE = new XTextSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCCandAddrSLE.HyperLabel = new HyperLabel(new __Symbol("CandAddrSLE"), "Cand Addr");
		oDCCandCitySLE = new XTextSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCCandCitySLE.HyperLabel = new HyperLabel(new __Symbol("CandCitySLE"), "Cand City");
		// CandStateSLE is the only XStateSLE. It keeps the 200 by 22 size and the 28-pixel step of
		// its neighbours.
		oDCCandStateSLE = new XStateSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCCandStateSLE.HyperLabel = new HyperLabel(new __Symbol("CandStateSLE"), "Cand State");
		oDCCandZipSLE = new XTextSLE(this, 110, new Point(12, 292), new Dimension(200, 22));
		oDCCandZipSLE.HyperLabel = new HyperLabel(new __Symbol("CandZipSLE"), "Cand Zip");
		oDCCandIDSLE = new XTextSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		oDCCandIDSLE.HyperLabel = new HyperLabel(new __Symbol("CandIDSLE"), "Cand ID");
		// OfficeSLE and JurisSLE are the two XArraySLE edits. Their captions match the Office and
		// Juris fixed texts placed later in the right column.
		oDCOfficeSLE = new XArraySLE(this, 112, new Point(12, 348), new Dimension(200, 22));
		oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
		oDCJurisSLE = new XArraySLE(this, 113, new Point(12, 376), new Dimension(200, 22));
		oDCJurisSLE.HyperLabel = new HyperLabel(new __Symbol("JurisSLE"), "Juris");
		oDCDistrictSLE = new XTextSLE(this, 114, new Point(12, 404), new Dimension(200, 22));
		oDCDistrictSLE.HyperLabel = new HyperLabel(new __Symbol("DistrictSLE"), "District");
		// Share1SLE to Share5SLE take the last five rows of the left column, ids 115 to 119.
		// Share6SLE does not fit and starts the right column.
		oDCShare1SLE = new XNumberSLE(this, 115, new Point(12, 432), new Dimension(200, 22));
		oDCShare1SLE.HyperLabel = new HyperLabel(new __Symbol("Share1SLE"), "Share 1");
		oDCShare2SLE = new XNumberSLE(this, 116, new Point(12, 460), new Dimension(200, 22));
		oDCShare2SLE.HyperLabel = new HyperLabel(new __Symbol("Share2SLE"), "Share 2");
		oDCShare3SLE = new XNumberSLE(this, 117, new Point(12, 488), new Dimension(200, 22));
		oDCShare3SLE.HyperLabel = new HyperLabel(new __Symbol("Share3SLE"), "Share 3");
		oDCShare4SLE = new XNumberSLE(this, 118, new Point(12, 516), new Dimension(200, 22));
		oDCShare4SLE.HyperLabel = new HyperLabel(new __Symbol("Share4SLE"), "Share 4");
		oDCShare5SLE = new XNumberSLE(this, 119, new Point(12, 544), new Dimension(200, 22));
		oDCShare5SLE.HyperLabel = new HyperLabel(new __Symbol("Share5SLE"), "Share 5");
		// The right column starts at x 302, 290 pixels right of the left column. Its three edits
		// keep the 28-pixel step, at y 12, 40 and 68.
		oDCShare6SLE = new XNumberSLE(this, 120, new Point(302, 12), new Dimension(200, 22));
		oDCShare6SLE.HyperLabel = new HyperLabel(new __Symbol("Share6SLE"), "Share 6");
		oDCCmteSLE = new XOrgSLE(this, 121, new Point(302, 40), new Dimension(200, 22));
		oDCCmteSLE.HyperLabel = new HyperLabel(new __Symbol("CmteSLE"), "Cmte");
		oDCDescSLE = new XLookupCtrl(this, 122, new Point(302, 68), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		// From here on, the right column holds 20-pixel-high fixed texts and group boxes stepped
		// 26 pixels apart: 96, 122, 148 and so on, ending with GroupBox1 at 460. Each fixed text
		// receives its caption both as constructor text and in its HyperLabel.
		oDCFxShare1 = new XFixedText10(this, 123, new Point(302, 96), new Dimension(200, 20), "Share 1");
		oDCFxShare1.HyperLabel = new HyperLabel(new __Symbol("FxShare1"), "Share 1");
		oDCFxShare2 = new XFixedText10(this, 124, new Point(302, 122), new Dimension(200, 20), "Share 2");
		oDCFxShare2.HyperLabel = new HyperLabel(new __Symbol("FxShare2"), "Share 2");
		oDCFxShare3 = new XFixedText10(this, 125, new Point(302, 148), new Dimension(200, 20), "Share 3");
		oDCFxShare3.HyperLabel = new HyperLabel(new __Symbol("FxShare3"), "Share 3");
		oDCFxShare4 = new XFixedText10(this, 126, new Point(302, 174), new Dimension(200, 20), "Share 4");
		oDCFxShare4.HyperLabel = new HyperLabel(new __Symbol("FxShare4"), "Share 4");
		oDCFxShare5 = new XFixedText10(this, 127, new Point(302, 200), new Dimension(200, 20), "Share 5");
		oDCFxShare5.HyperLabel = new HyperLabel(new __Symbol("FxShare5"), "Share 5");
		oDCFxShare6 = new XFixedText10(this, 128, new Point(302, 226), new Dimension(200, 20), "Share 6");
		oDCFxShare6.HyperLabel = new HyperLabel(new __Symbol("FxShare6"), "Share 6");
		// Group boxes are 240 wide, 40 more than the other controls, but only 20 high, so they do
		// not enclose the labels placed beneath them.
		oDCCandidateGB = new XGroupBox(this, 129, new Point(302, 252), new Dimension(240, 20), "Candidate");
		oDCCandidateGB.HyperLabel = new HyperLabel(new __Symbol("CandidateGB"), "Candidate");
		// Addr, City, Cand ID, Office, Juris and District use XFixedText10Bold, while the share
		// labels above use XFixedText10.
		oDCAddrFx = new XFixedText10Bold(this, 130, new Point(302, 278), new Dimension(200, 20), "Addr");
		oDCAddrFx.HyperLabel = new HyperLabel(new __Symbol("AddrFx"), "Addr");
		oDCCityFx = new XFixedText10Bold(this, 131, new Point(302, 304), new Dimension(200, 20), "City");
		oDCCityFx.HyperLabel = new HyperLabel(new __Symbol("CityFx"), "City");
		oDCCandIDFx = new XFixedText10Bold(this, 132, new Point(302, 330), new Dimension(200, 20), "Cand ID");
		oDCCandIDFx.HyperLabel = new HyperLabel(new __Symbol("CandIDFx"), "Cand ID");
		oDCFedGB = new XGroupBox(this, 133, new Point(302, 356), new Dimension(240, 20), "Fed");
		oDCFedGB.HyperLabel = new HyperLabel(new __Symbol("FedGB"), "Fed");
		oDCOfficeFx = new XFixedText10Bold(this, 134, new Point(302, 382), new Dimension(200, 20), "Office");
		oDCOfficeFx.HyperLabel = new HyperLabel(new __Symbol("OfficeFx"), "Office");
		oDCJurisFx = new XFixedText10Bold(this, 135, new Point(302, 408), new Dimension(200, 20), "Juris");
		oDCJurisFx.HyperLabel = new HyperLabel(new __Symbol("JurisFx"), "Juris");
		oDCDistrictFx = new XFixedText10Bold(this, 136, new Point(302, 434), new Dimension(200, 20), "District");
		oDCDistrictFx.HyperLabel = new HyperLabel(new __Symbol("DistrictFx"), "District");
		oDCGroupBox1 = new XGroupBox(this, 137, new Point(302, 460), new Dimension(240, 20), "Group Box 1");
		oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box 1");
		// __PlainLayout is called only once the last control, id 137, has been created, so all 38
		// controls exist when it runs.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabState))
		{
			// args is the same array that was handed to the base constructor.
			PostInit(args);
		}
	}
}
