// Constructor of MergeMarkWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeMarkWindow
{
	/// <summary>
	/// The constructor forwards all of args to the base class, then builds the controls with this
	/// window as owner.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeMarkWindow(params __Usual[] args) : base(args)
	{
		// The merge type group heads the first column. Its three buttons follow below it at 38, 64
		// and 90, not inside its 20-high area.
		oDCMergeTypeRBG = new VO.RadioButtonGroup(this, 100, new Point(12, 12), new Dimension(240, 20), "Merge Type");
		oDCMergeTypeRBG.HyperLabel = new HyperLabel(new __Symbol("MergeTypeRBG"), "Merge Type");
		oCCInternalRB = new XRadioButton(this, 101, new Point(12, 38), new Dimension(200, 20), "Internal");
		oCCInternalRB.HyperLabel = new HyperLabel(new __Symbol("InternalRB"), "Internal");
		oCCFoxProRB = new XRadioButton(this, 102, new Point(12, 64), new Dimension(200, 20), "Fox Pro");
		oCCFoxProRB.HyperLabel = new HyperLabel(new __Symbol("FoxProRB"), "Fox Pro");
		oCCDelimitedRB = new XRadioButton(this, 103, new Point(12, 90), new Dimension(200, 20), "Delimited");
		oCCDelimitedRB.HyperLabel = new HyperLabel(new __Symbol("DelimitedRB"), "Delimited");
		// The file name edit is 22 high, so the row after it is 28 lower: 116 plus 28 gives 144.
		oDCFileNameSLE = new XTextSLE(this, 104, new Point(12, 116), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCFileNameGB = new VO.GroupBox(this, 106, new Point(12, 144), new Dimension(240, 20), "File Name");
		oDCFileNameGB.HyperLabel = new HyperLabel(new __Symbol("FileNameGB"), "File Name");
		// The 16-high progress bar makes the next step 22: 170 to 192.
		oDCPrintBar = new XProgressBar(this, 108, new Point(12, 170), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCFxHelp = new XFixedText(this, 109, new Point(12, 192), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCListCBX = new VO.CheckBox(this, 111, new Point(12, 218), new Dimension(200, 20), "List");
		oDCListCBX.HyperLabel = new HyperLabel(new __Symbol("ListCBX"), "List");
		oDCWorkerCBX = new VO.CheckBox(this, 112, new Point(12, 244), new Dimension(200, 20), "Worker");
		oDCWorkerCBX.HyperLabel = new HyperLabel(new __Symbol("WorkerCBX"), "Worker");
		oDCMarkGB = new VO.GroupBox(this, 113, new Point(12, 270), new Dimension(240, 20), "Mark");
		oDCMarkGB.HyperLabel = new HyperLabel(new __Symbol("MarkGB"), "Mark");
		// The code fields come in pairs. An input edit of its own class (XListSLE, XContactSLE,
		// XWorkerSLE) is followed 28 lower by an XDescControl. Every edit here is 22 high, so the
		// rows run 296, 324, 352 and so on.
		oDCGCodeSLE = new XListSLE(this, 114, new Point(12, 296), new Dimension(200, 22));
		oDCGCodeSLE.HyperLabel = new HyperLabel(new __Symbol("GCodeSLE"), "GCode");
		oDCGCodeDSLE = new XDescControl(this, 115, new Point(12, 324), new Dimension(200, 22));
		oDCGCodeDSLE.HyperLabel = new HyperLabel(new __Symbol("GCodeDSLE"), "GCode");
		oDCVCodeSLE = new XContactSLE(this, 116, new Point(12, 352), new Dimension(200, 22));
		oDCVCodeSLE.HyperLabel = new HyperLabel(new __Symbol("VCodeSLE"), "VCode");
		oDCVCodeDSLE = new XDescControl(this, 117, new Point(12, 380), new Dimension(200, 22));
		oDCVCodeDSLE.HyperLabel = new HyperLabel(new __Symbol("VCodeDSLE"), "VCode");
		oDCVDescSLE = new XTextSLE(this, 118, new Point(12, 408), new Dimension(200, 22));
		oDCVDescSLE.HyperLabel = new HyperLabel(new __Symbol("VDescSLE"), "VDesc");
		oDCWCodeSLE = new XWorkerSLE(this, 119, new Point(12, 436), new Dimension(200, 22));
		oDCWCodeSLE.HyperLabel = new HyperLabel(new __Symbol("WCodeSLE"), "WCode");
		oDCWCodeDSLE = new XDescControl(this, 120, new Point(12, 464), new Dimension(200, 22));
		oDCWCodeDSLE.HyperLabel = new HyperLabel(new __Symbol("WCodeDSLE"), "WCode");
		oDCWDescSLE = new XTextSLE(this, 121, new Point(12, 492), new Dimension(200, 22));
		oDCWDescSLE.HyperLabel = new HyperLabel(new __Symbol("WDescSLE"), "WDesc");
		// The date edit at 520 is the last control in the first column, ending at 542. The next
		// control starts over at the top of the second column.
		oDCDateSLE = new XDateSLE(this, 122, new Point(12, 520), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		// The second column sits at x 292, with rows 26 apart from 12 to 298. It holds the check
		// boxes and the label pairs that share captions but have distinct HyperLabel symbols.
		oDCUpdateCBX = new VO.CheckBox(this, 123, new Point(292, 12), new Dimension(200, 20), "Update");
		oDCUpdateCBX.HyperLabel = new HyperLabel(new __Symbol("UpdateCBX"), "Update");
		oDCMarkCBX = new XCheckBox(this, 124, new Point(292, 38), new Dimension(200, 20), "Mark");
		oDCMarkCBX.HyperLabel = new HyperLabel(new __Symbol("MarkCBX"), "Mark");
		oDCDateFx = new XFixedText(this, 125, new Point(292, 64), new Dimension(200, 20), "Date");
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		oDCInFileFx = new XFixedText(this, 127, new Point(292, 90), new Dimension(200, 20), "In File");
		oDCInFileFx.HyperLabel = new HyperLabel(new __Symbol("InFileFx"), "In File");
		oDCFxInFile = new XFixedText(this, 128, new Point(292, 116), new Dimension(200, 20), "In File");
		oDCFxInFile.HyperLabel = new HyperLabel(new __Symbol("FxInFile"), "In File");
		oDCCheckedFx = new XFixedText(this, 129, new Point(292, 142), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		oDCFxChecked = new XFixedText(this, 130, new Point(292, 168), new Dimension(200, 20), "Checked");
		oDCFxChecked.HyperLabel = new HyperLabel(new __Symbol("FxChecked"), "Checked");
		oDCAddedFx = new XFixedText(this, 131, new Point(292, 194), new Dimension(200, 20), "Added");
		oDCAddedFx.HyperLabel = new HyperLabel(new __Symbol("AddedFx"), "Added");
		oDCFxAdded = new XFixedText(this, 132, new Point(292, 220), new Dimension(200, 20), "Added");
		oDCFxAdded.HyperLabel = new HyperLabel(new __Symbol("FxAdded"), "Added");
		oDCContactCBX = new VO.CheckBox(this, 133, new Point(292, 246), new Dimension(200, 20), "Contact");
		oDCContactCBX.HyperLabel = new HyperLabel(new __Symbol("ContactCBX"), "Contact");
		// These two labels use VO.FixedText directly, unlike the XFixedText labels above them.
		oDCVDescFx = new VO.FixedText(this, 134, new Point(292, 272), new Dimension(200, 20), "VDesc");
		oDCVDescFx.HyperLabel = new HyperLabel(new __Symbol("VDescFx"), "VDesc");
		oDCWDescFx = new VO.FixedText(this, 135, new Point(292, 298), new Dimension(200, 20), "WDesc");
		oDCWDescFx.HyperLabel = new HyperLabel(new __Symbol("WDescFx"), "WDesc");
		// The buttons sit at x 582, 32 apart. Close is second here, at 44, between Select and
		// Start, not last as in the other windows.
		oCCPBSelect = new XPushButton(this, 136, new Point(582, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBCancelAbort = new XPushButton(this, 137, new Point(582, 44), new Dimension(110, 26), "Close");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Close");
		oCCPBStart = new XPushButton(this, 138, new Point(582, 76), new Dimension(110, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBInfo = new XPushButton(this, 139, new Point(582, 108), new Dimension(110, 26), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		// The values are "1", "2" and "3" for Internal, FoxPro and Delimited, in that order, so
		// the group reports one of these strings. The same captions map to different strings in
		// MergeConvWindow, so a value read here means nothing there.
		oDCMergeTypeRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCInternalRB, "1" }),
			new __Array(new __Usual[] { oCCFoxProRB, "2" }),
			new __Array(new __Usual[] { oCCDelimitedRB, "3" })
		}));
		Caption = "Merge Mark";
		// Layout runs only after the caption is set and every control exists.
		__PlainLayout();
		// PostInit is called last with args[0] and args[2], or NIL for any that are absent, so it
		// finds all fields already built.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
