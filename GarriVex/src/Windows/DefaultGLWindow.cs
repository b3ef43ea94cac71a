// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DefaultGLWindow
{
	/// <summary>
	/// The same positional order applies here (oWindow, oResourceID, iCtlID), and the full array
	/// still goes to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DefaultGLWindow(params __Usual[] args) : base(args)
	{
		// Missing or null arguments read as NIL, so an empty call still constructs the window.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oDCDate1SLE = new XDateSLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
		// Fields stack down a single column at x 10 in 24-pixel steps from y 10. Ids run 100 to
		// 121 in creation order, buttons included.
		oDCBlankCBX = new XCheckBoxBold(this, 102, new Point(10, 58), new Dimension(250, 20), "Blank");
		oDCBlankCBX.HyperLabel = new HyperLabel(new __Symbol("BlankCBX"), "Blank");
		oDCReceiptsCBX = new XCheckBox(this, 103, new Point(10, 82), new Dimension(250, 20), "Receipts");
		oDCReceiptsCBX.HyperLabel = new HyperLabel(new __Symbol("ReceiptsCBX"), "Receipts");
		oDCDisbCBX = new XCheckBox(this, 104, new Point(10, 106), new Dimension(250, 20), "Disb");
		oDCDisbCBX.HyperLabel = new HyperLabel(new __Symbol("DisbCBX"), "Disb");
		oDCInvoiceCBX = new XCheckBox(this, 105, new Point(10, 130), new Dimension(250, 20), "Invoice");
		oDCInvoiceCBX.HyperLabel = new HyperLabel(new __Symbol("InvoiceCBX"), "Invoice");
		// With only one field column, the buttons move in to x 290 (10 + 250 + 30) and step 30
		// pixels: 10, 40, 70. Start and Cancel use the bold button class, while Info uses the
		// plain one.
		oCCPBInfo = new XPushButton(this, 106, new Point(290, 10), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		oCCPBStart = new XPushButtonBold(this, 107, new Point(290, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButtonBold(this, 108, new Point(290, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// The group box takes the next free row, y 154, because position follows creation order
		// rather than grouping.
		oDCPeriodGB = new XGroupBox(this, 109, new Point(10, 154), new Dimension(250, 20), "Period");
		oDCFixedText5 = new XFixedText(this, 110, new Point(10, 178), new Dimension(250, 20), "Fixed5");
		oDCFixedText4 = new XFixedText(this, 111, new Point(10, 202), new Dimension(250, 20), "Fixed4");
		oDCFxHelp = new XFixedText(this, 112, new Point(10, 226), new Dimension(250, 20), "");
		oDCProgressBar = new XProgressBar(this, 113, new Point(10, 250), new Dimension(250, 20));
		oDCCheckedFx = new XFixedText(this, 114, new Point(10, 274), new Dimension(250, 20), "Checked:");
		oDCChangedFx = new XFixedText(this, 115, new Point(10, 298), new Dimension(250, 20), "Changed:");
		oDCFxCCheck = new XFixedText(this, 116, new Point(10, 322), new Dimension(250, 20), "");
		oDCFxCChange = new XFixedText(this, 117, new Point(10, 346), new Dimension(250, 20), "");
		oDCFxECheck = new XFixedText(this, 118, new Point(10, 370), new Dimension(250, 20), "");
		oDCFxEChange = new XFixedText(this, 119, new Point(10, 394), new Dimension(250, 20), "");
		oDCFxRCheck = new XFixedText(this, 120, new Point(10, 418), new Dimension(250, 20), "");
		oDCFxRChange = new XFixedText(this, 121, new Point(10, 442), new Dimension(250, 20), "");
		Caption = "Default GL Window";
		// Width 420 = 290 + 110 + 20; height 512 = 442 + 20 + 50, taken from the last control,
		// FxRChange.
		Size = new Dimension(420, 512);
		__PlainLayout();
		// PostInit is called last, after layout, with the owner window and NIL.
		PostInit(oWindow, __Usual._NIL);
	}
}
