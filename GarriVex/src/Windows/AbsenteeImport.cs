// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AbsenteeImport
{
	/// <summary>
	/// The attribute names the three positional arguments a Clipper-style caller passes. The whole
	/// args array goes unchanged to the base constructor, and this body reads only the first and
	/// third entries, never the resource id.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AbsenteeImport(params __Usual[] args) : base(args)
	{
		// A null or empty args array gives a NIL owner instead of an index error, because the &&
		// stops before Length is read.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// The control id needs at least three arguments, so a call with only a window and a
		// resource id leaves it NIL.
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Left-column controls sit at x 10 and are 250 wide and 20 high. Each row is 24 below the
		// last, so the column runs from y 10 to y 466. Ids are plain numbers from 100 upward in
		// creation order, ending at 135.
		oDCImportTypeCMB = new XComboBox(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCImportTypeCMB.HyperLabel = new HyperLabel(new __Symbol("ImportTypeCMB"), "Import Type");
		// Each entry is a two-element array holding the same code twice, so the text shown and the
		// value kept for it are identical. There are five codes, listed in this order.
		oDCImportTypeCMB.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { "OCAB", "OCAB" }), new __Array(new __Usual[] { "FCAB", "FCAB" }), new __Array(new __Usual[] { "FLAB", "FLAB" }), new __Array(new __Usual[] { "FLEV", "FLEV" }), new __Array(new __Usual[] { "NDAB", "NDAB" }) }));
		// The group box, the fixed texts and the progress bar get no HyperLabel. Each input
		// control and button does, with a symbol equal to its field name minus the oDC or oCC
		// prefix.
		oDCImportTypeGB = new GroupBox(this, 101, new Point(10, 34), new Dimension(250, 20), "Import Type");
		oDCFileNameSLE = new XTextSLE(this, 102, new Point(10, 58), new Dimension(250, 20));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// Push buttons form their own column at x 560, 110 wide and 24 high, spaced 30 apart.
		// Select, Excel, Start and Cancel land at y 10, 40, 70 and 100 even though Start and
		// Cancel are created later.
		oCCPBSelect = new XPushButton(this, 103, new Point(560, 10), new Dimension(110, 24), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		// Unlike the other three buttons, this one is a PushButton rather than an XPushButton.
		oCCPBExcel = new PushButton(this, 104, new Point(560, 40), new Dimension(110, 24), "Excel");
		oCCPBExcel.HyperLabel = new HyperLabel(new __Symbol("PBExcel"), "Excel");
		oDCRequestCBX = new XCheckBox10(this, 105, new Point(10, 82), new Dimension(250, 20), "Request");
		oDCRequestCBX.HyperLabel = new HyperLabel(new __Symbol("RequestCBX"), "Request");
		oDCRequestSLE = new XListSLE(this, 106, new Point(10, 106), new Dimension(250, 20));
		oDCRequestSLE.HyperLabel = new HyperLabel(new __Symbol("RequestSLE"), "Request");
		oDCRequestDSLE = new XDescControl(this, 107, new Point(10, 130), new Dimension(250, 20));
		oDCRequestDSLE.HyperLabel = new HyperLabel(new __Symbol("RequestDSLE"), "Request");
		oDCRequestDateSLE = new XDateSLE(this, 108, new Point(10, 154), new Dimension(250, 20));
		oDCRequestDateSLE.HyperLabel = new HyperLabel(new __Symbol("RequestDateSLE"), "Request Date");
		oDCMailCBX = new XCheckBox10(this, 109, new Point(10, 178), new Dimension(250, 20), "Mail");
		oDCMailCBX.HyperLabel = new HyperLabel(new __Symbol("MailCBX"), "Mail");
		oDCMailSLE = new XListSLE(this, 110, new Point(10, 202), new Dimension(250, 20));
		oDCMailSLE.HyperLabel = new HyperLabel(new __Symbol("MailSLE"), "Mail");
		oDCMailDSLE = new XDescControl(this, 111, new Point(10, 226), new Dimension(250, 20));
		oDCMailDSLE.HyperLabel = new HyperLabel(new __Symbol("MailDSLE"), "Mail");
		oDCMailDateSLE = new XDateSLE(this, 112, new Point(10, 250), new Dimension(250, 20));
		oDCMailDateSLE.HyperLabel = new HyperLabel(new __Symbol("MailDateSLE"), "Mail Date");
		oDCReturnCBX = new XCheckBox10(this, 113, new Point(10, 274), new Dimension(250, 20), "Return");
		oDCReturnCBX.HyperLabel = new HyperLabel(new __Symbol("ReturnCBX"), "Return");
		oDCReturnSLE = new XListSLE(this, 114, new Point(10, 298), new Dimension(250, 20));
		oDCReturnSLE.HyperLabel = new HyperLabel(new __Symbol("ReturnSLE"), "Return");
		oDCReturnDSLE = new XDescControl(this, 115, new Point(10, 322), new Dimension(250, 20));
		oDCReturnDSLE.HyperLabel = new HyperLabel(new __Symbol("ReturnDSLE"), "Return");
		oDCReturnDateSLE = new XDateSLE(this, 116, new Point(10, 346), new Dimension(250, 20));
		oDCReturnDateSLE.HyperLabel = new HyperLabel(new __Symbol("ReturnDateSLE"), "Return Date");
		oDCEarlyCBX = new XCheckBox10(this, 117, new Point(10, 370), new Dimension(250, 20), "Early");
		oDCEarlyCBX.HyperLabel = new HyperLabel(new __Symbol("EarlyCBX"), "Early");
		oDCEarlySLE = new XListSLE(this, 118, new Point(10, 394), new Dimension(250, 20));
		oDCEarlySLE.HyperLabel = new HyperLabel(new __Symbol("EarlySLE"), "Early");
		oDCEarlyDSLE = new XDescControl(this, 119, new Point(10, 418), new Dimension(250, 20));
		oDCEarlyDSLE.HyperLabel = new HyperLabel(new __Symbol("EarlyDSLE"), "Early");
		oDCEarlyDateSLE = new XDateSLE(this, 120, new Point(10, 442), new Dimension(250, 20));
		oDCEarlyDateSLE.HyperLabel = new HyperLabel(new __Symbol("EarlyDateSLE"), "Early Date");
		oCCPBStart = new XPushButton(this, 121, new Point(560, 70), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButton(this, 122, new Point(560, 100), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCFxHelp = new XFixedText(this, 123, new Point(10, 466), new Dimension(250, 20), "");
		// The second column starts at x 280, 20 right of the left column's edge at 260, and runs
		// from y 10 to y 274. Caption labels such as "Processed:" sit directly above empty fixed
		// texts.
		oDCPrintBar = new XProgressBar(this, 124, new Point(280, 10), new Dimension(250, 20));
		oDCImportNameFx = new FixedText(this, 125, new Point(280, 34), new Dimension(250, 20), "Import Name:");
		oDCInFileFx = new XFixedText10(this, 126, new Point(280, 58), new Dimension(250, 20), "In File:");
		oDCFxInFile = new XFixedText10(this, 127, new Point(280, 82), new Dimension(250, 20), "");
		oDCProcessedFx = new XFixedText10(this, 128, new Point(280, 106), new Dimension(250, 20), "Processed:");
		oDCFxProcessed = new XFixedText10(this, 129, new Point(280, 130), new Dimension(250, 20), "");
		oDCAddedFx = new XFixedText10(this, 130, new Point(280, 154), new Dimension(250, 20), "Added:");
		oDCFxAdded = new XFixedText10(this, 131, new Point(280, 178), new Dimension(250, 20), "");
		oDCUpdatedFx = new XFixedText10(this, 132, new Point(280, 202), new Dimension(250, 20), "Updated:");
		oDCFxUpdated = new XFixedText10(this, 133, new Point(280, 226), new Dimension(250, 20), "");
		oDCFxInfo = new XFixedText(this, 134, new Point(280, 250), new Dimension(250, 20), "");
		oDCRoutineFx = new FixedText(this, 135, new Point(280, 274), new Dimension(250, 20), "Routine:");
		Caption = "Absentee Import";
		// The width is the button column's right edge at 670 plus 20. The height leaves 50 below
		// the last left-column row, which ends at 486.
		Size = new Dimension(690, 536);
		__PlainLayout();
		// PostInit comes after the layout call. It gets the owner and control id read above plus
		// two NIL arguments.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
