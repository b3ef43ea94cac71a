// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AbsEarlyWindow
{
	/// <summary>
	/// The attribute names the positions of the params array: index 0 is oWindow, 1 is oResourceID
	/// and 2 is iCtlID. The whole array goes unchanged to the base constructor, so the base sees
	/// all three even though only two are read here.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AbsEarlyWindow(params __Usual[] args) : base(args)
	{
		// Each missing argument falls back to NIL, and so does every argument when args is null.
		// For example, called with one argument, args.Length is 1, so oWindow is args[0] and
		// iCtlID below becomes NIL.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids run from 100 upward in creation order, 100 to 130 here. Push buttons sit at x 560
		// and step 30 down (10, 40, 70). The first column sits at x 10 and steps 24 down, so its
		// twentieth row, the progress bar, lands at 10 + 19 × 24 = 466.
		oCCPBInfo = new XPushButton(this, 100, new Point(560, 10), new Dimension(110, 24), "Info");
		// Each input control and button gets a HyperLabel whose symbol is the field name without
		// its oDC or oCC prefix and whose caption is that name spaced. The fixed texts, help text,
		// progress bar and group boxes get none.
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		oDCReturnCBX = new VO.CheckBox(this, 101, new Point(10, 10), new Dimension(250, 20), "Return");
		oDCReturnCBX.HyperLabel = new HyperLabel(new __Symbol("ReturnCBX"), "Return");
		oDCReturnValueSLE = new XTextSLE(this, 102, new Point(10, 34), new Dimension(250, 20));
		oDCReturnValueSLE.HyperLabel = new HyperLabel(new __Symbol("ReturnValueSLE"), "Return Value");
		oDCReturnSLE = new XListSLE(this, 103, new Point(10, 58), new Dimension(250, 20));
		oDCReturnSLE.HyperLabel = new HyperLabel(new __Symbol("ReturnSLE"), "Return");
		oDCReturnDSLE = new XDescControl(this, 104, new Point(10, 82), new Dimension(250, 20));
		oDCReturnDSLE.HyperLabel = new HyperLabel(new __Symbol("ReturnDSLE"), "Return");
		oDCReturnDate1SLE = new XDateSLE(this, 105, new Point(10, 106), new Dimension(250, 20));
		oDCReturnDate1SLE.HyperLabel = new HyperLabel(new __Symbol("ReturnDate1SLE"), "Return Date1");
		oDCReturnDate2SLE = new XDateSLE(this, 106, new Point(10, 130), new Dimension(250, 20));
		oDCReturnDate2SLE.HyperLabel = new HyperLabel(new __Symbol("ReturnDate2SLE"), "Return Date2");
		oDCEarlyCBX = new VO.CheckBox(this, 107, new Point(10, 154), new Dimension(250, 20), "Early");
		oDCEarlyCBX.HyperLabel = new HyperLabel(new __Symbol("EarlyCBX"), "Early");
		oDCEarlyValueSLE = new XTextSLE(this, 108, new Point(10, 178), new Dimension(250, 20));
		oDCEarlyValueSLE.HyperLabel = new HyperLabel(new __Symbol("EarlyValueSLE"), "Early Value");
		oDCEarlySLE = new XListSLE(this, 109, new Point(10, 202), new Dimension(250, 20));
		oDCEarlySLE.HyperLabel = new HyperLabel(new __Symbol("EarlySLE"), "Early");
		oDCEarlyDSLE = new XDescControl(this, 110, new Point(10, 226), new Dimension(250, 20));
		oDCEarlyDSLE.HyperLabel = new HyperLabel(new __Symbol("EarlyDSLE"), "Early");
		oDCEarlyDate1SLE = new XDateSLE(this, 111, new Point(10, 250), new Dimension(250, 20));
		oDCEarlyDate1SLE.HyperLabel = new HyperLabel(new __Symbol("EarlyDate1SLE"), "Early Date1");
		oDCEarlyDate2SLE = new XDateSLE(this, 112, new Point(10, 274), new Dimension(250, 20));
		oDCEarlyDate2SLE.HyperLabel = new HyperLabel(new __Symbol("EarlyDate2SLE"), "Early Date2");
		oCCPBStart = new XPushButton(this, 113, new Point(560, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new VO.PushButton(this, 114, new Point(560, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCUpdatedFx = new XFixedText(this, 115, new Point(10, 298), new Dimension(250, 20), "Updated:");
		oDCFxUpdated = new XFixedText(this, 116, new Point(10, 322), new Dimension(250, 20), "");
		oDCProcessedFx = new XFixedText(this, 117, new Point(10, 346), new Dimension(250, 20), "Processed:");
		oDCFxProcessed = new XFixedText(this, 118, new Point(10, 370), new Dimension(250, 20), "");
		oDCFxInFile = new XFixedText(this, 119, new Point(10, 394), new Dimension(250, 20), "");
		oDCInFileFx = new XFixedText(this, 120, new Point(10, 418), new Dimension(250, 20), "In File:");
		oDCFxHelp = new XHelpText(this, 121, new Point(10, 442), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 122, new Point(10, 466), new Dimension(250, 20));
		// Once the first column is full at y 466, the remaining controls start a second column at
		// x 280, again from y 10 in steps of 24.
		oDCReturnDateFx = new VO.FixedText(this, 123, new Point(280, 10), new Dimension(250, 20), "Return Date:");
		oDCReturnToFx = new VO.FixedText(this, 124, new Point(280, 34), new Dimension(250, 20), "Return To:");
		oDCEarlyDateFx = new VO.FixedText(this, 125, new Point(280, 58), new Dimension(250, 20), "Early Date:");
		oDCEarlyToFx = new VO.FixedText(this, 126, new Point(280, 82), new Dimension(250, 20), "Early To:");
		oDCReturnValueFx = new VO.FixedText(this, 127, new Point(280, 106), new Dimension(250, 20), "Return Value:");
		oDCEarlyValueFx = new VO.FixedText(this, 128, new Point(280, 130), new Dimension(250, 20), "Early Value:");
		oDCReturnGB = new VO.GroupBox(this, 129, new Point(280, 154), new Dimension(250, 20), "Return");
		oDCEarlyGB = new VO.GroupBox(this, 130, new Point(280, 178), new Dimension(250, 20), "Early");
		// The size follows from the layout. Width 690 is the button column's right edge, 560 + 110
		// = 670, plus 20. Height 536 is the last row's bottom, 466 + 20 = 486, plus 50.
		Caption = "Abs Early Window";
		Size = new Dimension(690, 536);
		__PlainLayout();
		// PostInit runs last, after every control field is assigned and the layout call is made.
		// It gets oWindow and iCtlID, with NIL as its third argument.
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}
