// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AddrSepWindow
{
	/// <summary>
	/// The argument mapping is the one the attribute lists: positions 0 and 2 are read below, and
	/// position 1, oResourceID, reaches the window only through the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AddrSepWindow(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids run 100 to 124 in creation order. The first column steps down 24 from y 10, so its
		// twentieth control, oDCFxCity, sits at 466, and oDCFxHousenum starts the second column at
		// x 280, y 10.
		oDCAddrFx = new FixedText(this, 100, new Point(10, 10), new Dimension(250, 20), "Addr:");
		oDCAddrSLE = new XTextSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		// Only the edit control and the two push buttons get a HyperLabel, each with the field
		// name minus its prefix as its symbol. The fixed texts, including the fields named as
		// labels, get none.
		oDCAddrSLE.HyperLabel = new HyperLabel(new __Symbol("AddrSLE"), "Addr");
		HelpLabel = new XFixedText(this, 102, new Point(10, 58), new Dimension(250, 20), "Help:");
		oDCHousenumFx = new XFixedText(this, 103, new Point(10, 82), new Dimension(250, 20), "Housenum:");
		oDCSuffFx = new XFixedText(this, 104, new Point(10, 106), new Dimension(250, 20), "Suff:");
		DirectionLabel = new XFixedText(this, 105, new Point(10, 130), new Dimension(250, 20), "Direction:");
		oDCStreetFx = new XFixedText(this, 106, new Point(10, 154), new Dimension(250, 20), "Street:");
		oDCPostDirFx = new XFixedText(this, 107, new Point(10, 178), new Dimension(250, 20), "Post Dir:");
		AptLabel = new XFixedText(this, 108, new Point(10, 202), new Dimension(250, 20), "Apt:");
		oDCCityFx = new XFixedText(this, 109, new Point(10, 226), new Dimension(250, 20), "City:");
		oDCStateFx = new XFixedText(this, 110, new Point(10, 250), new Dimension(250, 20), "State:");
		ZipLabel = new XFixedText(this, 111, new Point(10, 274), new Dimension(250, 20), "Zip:");
		AptValueLabel = new XFixedText(this, 112, new Point(10, 298), new Dimension(250, 20), "Apt Value:");
		oDCFxPostDir = new XFixedText(this, 113, new Point(10, 322), new Dimension(250, 20), "");
		oDCFxSuffix = new XFixedText(this, 114, new Point(10, 346), new Dimension(250, 20), "");
		DirectionValueLabel = new XFixedText(this, 115, new Point(10, 370), new Dimension(250, 20), "Direction Value:");
		oDCFxStreet = new XFixedText(this, 116, new Point(10, 394), new Dimension(250, 20), "");
		ZipValueLabel = new XFixedText(this, 117, new Point(10, 418), new Dimension(250, 20), "Zip Value:");
		oDCFxState = new XFixedText(this, 118, new Point(10, 442), new Dimension(250, 20), "");
		oDCFxCity = new XFixedText(this, 119, new Point(10, 466), new Dimension(250, 20), "");
		oDCFxHousenum = new XFixedText(this, 120, new Point(280, 10), new Dimension(250, 20), "");
		// Push buttons stand apart at x 560, 30 apart in y, so Cancel is at 10 and Start at 40.
		oCCPBCancel = new XPushButton(this, 121, new Point(560, 10), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBStart = new XPushButton(this, 122, new Point(560, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oDCFxType = new XFixedText(this, 123, new Point(280, 34), new Dimension(250, 20), "");
		oDCTypeFx = new XFixedText(this, 124, new Point(280, 58), new Dimension(250, 20), "Type:");
		Caption = "Addr Sep Window";
		// Width 690 is the button edge, 560 + 110 = 670, plus 20. Height 536 is the first column's
		// last bottom, 466 + 20 = 486, plus 50.
		Size = new Dimension(690, 536);
		__PlainLayout();
		// This PostInit call passes two trailing NILs after oWindow and iCtlID, and it runs only
		// after every control exists.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
