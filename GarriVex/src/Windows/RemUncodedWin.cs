// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class RemUncodedWin
{
	/// <summary>
	/// Only the first and third argument slots are read, and each falls back to NIL when the array
	/// is null or too short.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public RemUncodedWin(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// The two check boxes and the three text boxes fill the x=10 column from y=10, 24 pixels
		// apart, and their ids run from 100 in creation order.
		oDCKeepVotersCBX = new XCheckBox10(this, 100, new Point(10, 10), new Dimension(250, 20), "Keep Voters");
		oDCKeepVotersCBX.HyperLabel = new HyperLabel(new __Symbol("KeepVotersCBX"), "Keep Voters");
		oDCKeepPhoneSecCBX = new XCheckBox10(this, 101, new Point(10, 34), new Dimension(250, 20), "Keep Phone Sec");
		oDCKeepPhoneSecCBX.HyperLabel = new HyperLabel(new __Symbol("KeepPhoneSecCBX"), "Keep Phone Sec");
		// Info is created between the check boxes and the text boxes, yet it goes to the button
		// column at x=290 (10 + 250 + 30) and takes the next id, 102.
		oCCPBInfo = new XPushButton(this, 102, new Point(290, 10), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		oDCCongSLE = new XTextSLE(this, 103, new Point(10, 58), new Dimension(250, 20));
		oDCCongSLE.HyperLabel = new HyperLabel(new __Symbol("CongSLE"), "Cong");
		oDCSenateSLE = new XTextSLE(this, 104, new Point(10, 82), new Dimension(250, 20));
		oDCSenateSLE.HyperLabel = new HyperLabel(new __Symbol("SenateSLE"), "Senate");
		oDCHouseSLE = new XTextSLE(this, 105, new Point(10, 106), new Dimension(250, 20));
		oDCHouseSLE.HyperLabel = new HyperLabel(new __Symbol("HouseSLE"), "House");
		// The Districts group box is a single 20-pixel row at y=130, placed below the three text
		// boxes that were created before it.
		oDCDistrictsGB = new XGroupBox(this, 106, new Point(10, 130), new Dimension(250, 20), "Districts");
		oCCPBStart = new XPushButton(this, 107, new Point(290, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButton(this, 108, new Point(290, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCFxHelp = new XHelpText(this, 109, new Point(10, 154), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 110, new Point(10, 178), new Dimension(250, 20));
		// The House, Senate and Cong labels come in the reverse order of the text boxes above,
		// because rows follow creation order.
		oDCHouseFx = new XFixedText10(this, 111, new Point(10, 202), new Dimension(250, 20), "House:");
		oDCSenateFx = new XFixedText10(this, 112, new Point(10, 226), new Dimension(250, 20), "Senate:");
		oDCCongFx = new XFixedText10(this, 113, new Point(10, 250), new Dimension(250, 20), "Cong:");
		// Processed and Deleted each pair a label with an empty value field on the row below it.
		oDCProcessedFx = new XFixedText(this, 114, new Point(10, 274), new Dimension(250, 20), "Processed:");
		oDCFxProcessed = new XFixedText(this, 115, new Point(10, 298), new Dimension(250, 20), "");
		oDCDeletedFx = new XFixedText(this, 116, new Point(10, 322), new Dimension(250, 20), "Deleted:");
		oDCFxDeleted = new XFixedText(this, 117, new Point(10, 346), new Dimension(250, 20), "");
		Caption = "Rem Uncoded Win";
		// Height 416 is the last row's bottom, 346 + 20, plus 50; width 420 is 290 + 110 + 20.
		Size = new Dimension(420, 416);
		__PlainLayout();
		// PostInit gets the owner and one NIL, and it runs after every control and the size are
		// set.
		PostInit(oWindow, __Usual._NIL);
	}
}
