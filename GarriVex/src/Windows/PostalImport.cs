// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class PostalImport
{
	/// <summary>
	/// The first argument slot is the owner and the third the control id, and both fall back to NIL
	/// when the array is null or too short.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public PostalImport(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// The x=10 column is filled first, 24 pixels per row, and after 20 rows, at y=466, the
		// layout moves on to x=280.
		oDCFileNameSLE = new XTextSLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// Buttons stand at x=560, the second column's right edge, 280 + 250, plus 30, and they
		// step down 30 pixels, with ids 101 to 104.
		oCCPBSelect = new XPushButton(this, 101, new Point(560, 10), new Dimension(110, 24), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBInfo = new XPushButton(this, 102, new Point(560, 40), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		oCCPBStart = new XPushButton(this, 103, new Point(560, 70), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		// Cancel is a VO.PushButton while the other three buttons are XPushButton, yet all four
		// follow the same placement.
		oCCPBCancel = new VO.PushButton(this, 104, new Point(560, 100), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// HelpText here is an XFixedText and is stored in a field without the oDC prefix; it takes
		// the row directly under the file name box.
		HelpText = new XFixedText(this, 105, new Point(10, 34), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 106, new Point(10, 58), new Dimension(250, 20));
		// Skipped, Processed and Changed each get a label followed by four empty value fields, the
		// unnumbered one and then 1 to 3, in consecutive rows and ids.
		oDCSkippedFx = new XFixedText(this, 107, new Point(10, 82), new Dimension(250, 20), "Skipped:");
		oDCFxSkipped = new XFixedText(this, 108, new Point(10, 106), new Dimension(250, 20), "");
		oDCFxSkipped1 = new XFixedText(this, 109, new Point(10, 130), new Dimension(250, 20), "");
		oDCFxSkipped2 = new XFixedText(this, 110, new Point(10, 154), new Dimension(250, 20), "");
		oDCFxSkipped3 = new XFixedText(this, 111, new Point(10, 178), new Dimension(250, 20), "");
		oDCProcessedFx = new XFixedText(this, 112, new Point(10, 202), new Dimension(250, 20), "Processed:");
		oDCFxProcessed = new XFixedText(this, 113, new Point(10, 226), new Dimension(250, 20), "");
		oDCFxProcessed1 = new XFixedText(this, 114, new Point(10, 250), new Dimension(250, 20), "");
		oDCFxProcessed2 = new XFixedText(this, 115, new Point(10, 274), new Dimension(250, 20), "");
		oDCFxProcessed3 = new XFixedText(this, 116, new Point(10, 298), new Dimension(250, 20), "");
		oDCChangedFx = new XFixedText(this, 117, new Point(10, 322), new Dimension(250, 20), "Changed:");
		oDCFxChanged = new XFixedText(this, 118, new Point(10, 346), new Dimension(250, 20), "");
		oDCFxChanged1 = new XFixedText(this, 119, new Point(10, 370), new Dimension(250, 20), "");
		oDCFxChanged2 = new XFixedText(this, 120, new Point(10, 394), new Dimension(250, 20), "");
		oDCFxChanged3 = new XFixedText(this, 121, new Point(10, 418), new Dimension(250, 20), "");
		oDCTotalFx = new XFixedText(this, 122, new Point(10, 442), new Dimension(250, 20), "Total:");
		// File, at y=466, is the twentieth row of the first column, so Master opens the second
		// column at (280, 10).
		oDCFileFx = new XFixedText(this, 123, new Point(10, 466), new Dimension(250, 20), "File:");
		oDCMasterFx = new XFixedText(this, 124, new Point(280, 10), new Dimension(250, 20), "Master:");
		// PacLabel also lacks the oDC prefix but is placed like its neighbours, in the second row
		// of the second column.
		PacLabel = new XFixedText(this, 125, new Point(280, 34), new Dimension(250, 20), "Pac:");
		oDCVendorFx = new XFixedText(this, 126, new Point(280, 58), new Dimension(250, 20), "Vendor:");
		Caption = "Postal Import";
		// Width 690 is 560 + 110 + 20; height 536 is the first column's bottom, 466 + 20, plus 50.
		Size = new Dimension(690, 536);
		__PlainLayout();
		// PostInit runs after all controls and the size are set and gets the owner, the control id
		// and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
