// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SpecialImport
{
	/// <summary>
	/// Marks this params constructor as taking Clipper-style loose arguments named oWindow,
	/// oResourceID and iCtlID by position. The body reads them back out of args by index, and the
	/// whole array still goes to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SpecialImport(params __Usual[] args) : base(args)
	{
		// Reads the first argument, or NIL when args is null or empty, so a call with no arguments
		// still builds every control. The second argument, oResourceID, is not read here at all.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// Only a call with at least three arguments gives a control id. With two arguments, for
		// example, iCtlID stays NIL, and NIL is what reaches PostInit at the end.
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// The entry fields fill the first column at x=10, one row per 24 pixels (a 20-high control
		// plus a 4 gap). Every id in this constructor comes from SpecialImportIds.
		oDCImportTypeCMB = new XComboBox(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_IMPORTTYPECMB, new Point(10, 10), new Dimension(250, 20));
		oDCImportTypeCMB.HyperLabel = new HyperLabel(new __Symbol("ImportTypeCMB"), "Import Type");
		// The combo's item list comes from FillRoutines. It is called once here, while the window
		// is being built, right after the combo exists.
		oDCImportTypeCMB.FillUsing(FillRoutines());
		// The group box sits on its own 20-high row at y=34, below the combo's row (10 to 30),
		// rather than drawn around it.
		oDCImportTypeGB = new VO.GroupBox(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_IMPORTTYPEGB, new Point(10, 34), new Dimension(250, 20), "Import Type");
		oDCFileNameSLE = new XTextSLE(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_FILENAMESLE, new Point(10, 58), new Dimension(250, 20));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// Push buttons take their own column at x=560 and step down by 30 (24 high plus a 6 gap):
		// Select 10, Excel 40, Start 70, Cancel 100. Start and Cancel are created later yet keep
		// that sequence.
		oCCPBSelect = new XPushButton(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_PBSELECT, new Point(560, 10), new Dimension(110, 24), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBExcel = new VO.PushButton(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_PBEXCEL, new Point(560, 40), new Dimension(110, 24), "Excel");
		oCCPBExcel.HyperLabel = new HyperLabel(new __Symbol("PBExcel"), "Excel");
		// These four controls (type, code, description, date) are repeated below as a second set
		// of the same classes, each control with its own id.
		oDCGlobalTypeSLE = new XArraySLE(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_GLOBALTYPESLE, new Point(10, 82), new Dimension(250, 20));
		oDCGlobalTypeSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalTypeSLE"), "Global Type");
		oDCGlobalCodeSLE = new XCodesSLE(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_GLOBALCODESLE, new Point(10, 106), new Dimension(250, 20));
		oDCGlobalCodeSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalCodeSLE"), "Global Code");
		oDCGlobalDSLE = new XDescControl(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_GLOBALDSLE, new Point(10, 130), new Dimension(250, 20));
		oDCGlobalDSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalDSLE"), "Global");
		oDCDate1SLE = new XDateSLE(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_DATE1SLE, new Point(10, 154), new Dimension(250, 20));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
		oDCGlobalType2SLE = new XArraySLE(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_GLOBALTYPE2SLE, new Point(10, 178), new Dimension(250, 20));
		oDCGlobalType2SLE.HyperLabel = new HyperLabel(new __Symbol("GlobalType2SLE"), "Global Type2");
		oDCGlobalCode2SLE = new XCodesSLE(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_GLOBALCODE2SLE, new Point(10, 202), new Dimension(250, 20));
		oDCGlobalCode2SLE.HyperLabel = new HyperLabel(new __Symbol("GlobalCode2SLE"), "Global Code2");
		oDCGlobalD2SLE = new XDescControl(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_GLOBALD2SLE, new Point(10, 226), new Dimension(250, 20));
		oDCGlobalD2SLE.HyperLabel = new HyperLabel(new __Symbol("GlobalD2SLE"), "Global D2");
		oDCDate2SLE = new XDateSLE(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_DATE2SLE, new Point(10, 250), new Dimension(250, 20));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
		oDCGlobalGB = new VO.GroupBox(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_GLOBALGB, new Point(10, 274), new Dimension(250, 20), "Global");
		oCCPBStart = new XPushButton(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_PBSTART, new Point(560, 70), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new VO.PushButton(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_PBCANCEL, new Point(560, 100), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// The help text, like the other value displays here, starts with empty text; nothing in
		// this constructor writes to it.
		oDCFxHelp = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_FXHELP, new Point(10, 298), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_PRINTBAR, new Point(10, 322), new Dimension(250, 20));
		oDCImportNameFx = new VO.FixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_IMPORTNAMEFX, new Point(10, 346), new Dimension(250, 20), "Import Name:");
		oDCInFileFx = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_INFILEFX, new Point(10, 370), new Dimension(250, 20), "In File:");
		oDCFxInFile = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_FXINFILE, new Point(10, 394), new Dimension(250, 20), "");
		oDCProcessedFx = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_PROCESSEDFX, new Point(10, 418), new Dimension(250, 20), "Processed:");
		oDCFxProcessed = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_FXPROCESSED, new Point(10, 442), new Dimension(250, 20), "");
		oDCAddedFx = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_ADDEDFX, new Point(10, 466), new Dimension(250, 20), "Added:");
		// The first column is full at y=466, its twentieth row (10 + 19 × 24). So this control
		// starts a second column at x=280 (10 + 250 + 20), back at y=10.
		oDCFxAdded = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_FXADDED, new Point(280, 10), new Dimension(250, 20), "");
		oDCUpdatedFx = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_UPDATEDFX, new Point(280, 34), new Dimension(250, 20), "Updated:");
		oDCFxUpdated = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_FXUPDATED, new Point(280, 58), new Dimension(250, 20), "");
		oDCFxInfo = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_FXINFO, new Point(280, 82), new Dimension(250, 20), "");
		oDCCode1Fx = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_CODE1FX, new Point(280, 106), new Dimension(250, 20), "Code1");
		oDCCode2Fx = new XFixedText(this, WindowCommands.SpecialImportIds.SPECIALIMPORT_CODE2FX, new Point(280, 130), new Dimension(250, 20), "Code2");
		Caption = "Special Import";
		// The size holds both columns and the buttons. The buttons end at 560 + 110 = 670, which
		// is 20 short of the 690 width, and the lowest field ends at 466 + 20 = 486 of the 536
		// height.
		Size = new Dimension(690, 536);
		// The layout runs only after every control, the caption and the size have been set.
		__PlainLayout();
		// PostInit runs last, once every control field is assigned. It gets the window, the
		// control id (NIL when fewer than three arguments came in) and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
