// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class WebImport
{
	/// <summary>
	/// This uses the same positional convention as TabComb3: position 0 is the owner window and
	/// position 2 the control id, and the full array also reaches the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public WebImport(params __Usual[] args) : base(args)
	{
		// Both values default to NIL when args is null or too short, and they go unchanged to
		// PostInit at the end.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Control ids here are plain numbers counted up from 100 in creation order, ending at 131.
		// The grid is the same as in TabComb3: x = 10, with rows every 24 pixels.
		oDCFileNameSLE = new XTextSLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// Plain VO.FixedText, VO.CheckBox, VO.GroupBox and VO.PushButton controls sit alongside
		// the X-prefixed ones. The static labels and the group box get no HyperLabel.
		oDCImportNameFx = new VO.FixedText(this, 101, new Point(10, 34), new Dimension(250, 20), "Import Name:");
		// Buttons sit at x = 560, 30 pixels apart: Select at 10, Start at 40 and Cancel at 70.
		oCCPBSelect = new XPushButton(this, 102, new Point(560, 10), new Dimension(110, 24), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oDCPayPalCBX = new VO.CheckBox(this, 103, new Point(10, 58), new Dimension(250, 20), "Pay Pal");
		oDCPayPalCBX.HyperLabel = new HyperLabel(new __Symbol("PayPalCBX"), "Pay Pal");
		oDCVendorSLE = new XVendorSLE(this, 104, new Point(10, 82), new Dimension(250, 20));
		oDCVendorSLE.HyperLabel = new HyperLabel(new __Symbol("VendorSLE"), "Vendor");
		oDCVenDescSLE = new XDescControl(this, 105, new Point(10, 106), new Dimension(250, 20));
		oDCVenDescSLE.HyperLabel = new HyperLabel(new __Symbol("VenDescSLE"), "Ven Desc");
		oDCVendorFx = new XFixedText(this, 106, new Point(10, 130), new Dimension(250, 20), "Vendor:");
		oDCExpCodeSLE = new XExpenseSLE(this, 107, new Point(10, 154), new Dimension(250, 20));
		oDCExpCodeSLE.HyperLabel = new HyperLabel(new __Symbol("ExpCodeSLE"), "Exp Code");
		oDCExpDescSLE = new XDescControl(this, 108, new Point(10, 178), new Dimension(250, 20));
		oDCExpDescSLE.HyperLabel = new HyperLabel(new __Symbol("ExpDescSLE"), "Exp Desc");
		oDCExpenseFx = new VO.FixedText(this, 109, new Point(10, 202), new Dimension(250, 20), "Expense:");
		oDCCapsCBX = new XCheckBox(this, 110, new Point(10, 226), new Dimension(250, 20), "Caps");
		oDCCapsCBX.HyperLabel = new HyperLabel(new __Symbol("CapsCBX"), "Caps");
		oDCMultipleCBX = new XCheckBox(this, 111, new Point(10, 250), new Dimension(250, 20), "Multiple");
		oDCMultipleCBX.HyperLabel = new HyperLabel(new __Symbol("MultipleCBX"), "Multiple");
		oDCTimeZoneSLE = new XTimeZoneSLE(this, 112, new Point(10, 274), new Dimension(250, 20));
		oDCTimeZoneSLE.HyperLabel = new HyperLabel(new __Symbol("TimeZoneSLE"), "Time Zone");
		oDCBankTimeSLE = new XDateTimePicker(this, 113, new Point(10, 298), new Dimension(250, 20));
		oDCBankTimeSLE.HyperLabel = new HyperLabel(new __Symbol("BankTimeSLE"), "Bank Time");
		oDCTimezoneFx = new VO.FixedText(this, 114, new Point(10, 322), new Dimension(250, 20), "Timezone:");
		oDCBankCloseFx = new VO.FixedText(this, 115, new Point(10, 346), new Dimension(250, 20), "Bank Close:");
		// The group box takes one 20-pixel row slot like any other control, so it does not enclose
		// the time fields placed above it.
		oDCTimeGB = new VO.GroupBox(this, 116, new Point(10, 370), new Dimension(250, 20), "Time");
		oDCContCodeSLE = new XDonorSLE(this, 117, new Point(10, 394), new Dimension(250, 20));
		oDCContCodeSLE.HyperLabel = new HyperLabel(new __Symbol("ContCodeSLE"), "Cont Code");
		oDCContDSLE = new XDescControl(this, 118, new Point(10, 418), new Dimension(250, 20));
		oDCContDSLE.HyperLabel = new HyperLabel(new __Symbol("ContDSLE"), "Cont");
		oDCReceiptFx = new VO.FixedText(this, 119, new Point(10, 442), new Dimension(250, 20), "Receipt:");
		oCCPBStart = new XPushButton(this, 120, new Point(560, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new VO.PushButton(this, 121, new Point(560, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCFxHelp = new XFixedText(this, 122, new Point(10, 466), new Dimension(250, 20), "");
		// The second column, from x = 280, holds the progress bar and then caption/value pairs.
		// Each caption, such as "In File:", sits one row above its blank XFixedText value.
		oDCPrintBar = new XProgressBar(this, 123, new Point(280, 10), new Dimension(250, 20));
		oDCInFileFx = new XFixedText(this, 124, new Point(280, 34), new Dimension(250, 20), "In File:");
		oDCFxInFile = new XFixedText(this, 125, new Point(280, 58), new Dimension(250, 20), "");
		oDCProcessedFx = new XFixedText(this, 126, new Point(280, 82), new Dimension(250, 20), "Processed:");
		oDCFxProcessed = new XFixedText(this, 127, new Point(280, 106), new Dimension(250, 20), "");
		oDCAddedFx = new XFixedText(this, 128, new Point(280, 130), new Dimension(250, 20), "Added:");
		oDCFxAdded = new XFixedText(this, 129, new Point(280, 154), new Dimension(250, 20), "");
		oDCUpdatedFx = new XFixedText(this, 130, new Point(280, 178), new Dimension(250, 20), "Updated:");
		oDCFxUpdated = new XFixedText(this, 131, new Point(280, 202), new Dimension(250, 20), "");
		// Caption and Size are set before __PlainLayout runs. A width of 690 leaves 20 pixels to
		// the right of the buttons' edge at 670 (560 + 110). A height of 536 leaves 50 below the
		// last first-column row, which ends at 486.
		Caption = "Web Import";
		Size = new Dimension(690, 536);
		__PlainLayout();
		// Unlike TabComb3, PostInit gets only one trailing NIL here.
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}
