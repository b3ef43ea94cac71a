// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabParams
{
	/// <summary>
	/// Marks this params constructor as taking Clipper-style loose arguments named oWindow,
	/// oResourceID and iCtlID by position. The body reads them from args by index, and the full
	/// array goes to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabParams(params __Usual[] args) : base(args)
	{
		// The first argument, or NIL when args is null or empty; oResourceID, the second, is not
		// read here.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// Only a call with three or more arguments yields a control id; otherwise NIL goes on to
		// PostInit.
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// The ids here are literals, running 100 to 123 in creation order, one per control. Adding
		// a control in the middle means renumbering the ones after it.
		oDCCapsCBX = new XCheckBox10(this, 100, new Point(10, 10), new Dimension(250, 20), "Caps");
		oDCCapsCBX.HyperLabel = new HyperLabel(new __Symbol("CapsCBX"), "Caps");
		oDCMultipleCBX = new XCheckBox10(this, 101, new Point(10, 34), new Dimension(250, 20), "Multiple");
		oDCMultipleCBX.HyperLabel = new HyperLabel(new __Symbol("MultipleCBX"), "Multiple");
		oDCWorkAddrCBX = new XCheckBox10(this, 102, new Point(10, 58), new Dimension(250, 20), "Work Addr");
		oDCWorkAddrCBX.HyperLabel = new HyperLabel(new __Symbol("WorkAddrCBX"), "Work Addr");
		oDCAbsenteeCBX = new XCheckBox10(this, 103, new Point(10, 82), new Dimension(250, 20), "Absentee");
		oDCAbsenteeCBX.HyperLabel = new HyperLabel(new __Symbol("AbsenteeCBX"), "Absentee");
		oDCUpdateOnlyCBX = new XCheckBox10(this, 104, new Point(10, 106), new Dimension(250, 20), "Update Only");
		oDCUpdateOnlyCBX.HyperLabel = new HyperLabel(new __Symbol("UpdateOnlyCBX"), "Update Only");
		oDCSaveUnmatchedCBX = new XCheckBox10(this, 105, new Point(10, 130), new Dimension(250, 20), "Save Unmatched");
		oDCSaveUnmatchedCBX.HyperLabel = new HyperLabel(new __Symbol("SaveUnmatchedCBX"), "Save Unmatched");
		oDCSaveUnmatchedSLE = new XTextSLE(this, 106, new Point(10, 154), new Dimension(250, 20));
		oDCSaveUnmatchedSLE.HyperLabel = new HyperLabel(new __Symbol("SaveUnmatchedSLE"), "Save Unmatched");
		// Buttons form a column at x=290 (10 + 250 + 30) that steps by 30: Select 10, Delete 40,
		// Save Import 70, Load Import 100, OK 130, Cancel Save 160.
		oCCSelectPB = new XPushButton10(this, 107, new Point(290, 10), new Dimension(110, 24), "Select");
		oCCSelectPB.HyperLabel = new HyperLabel(new __Symbol("SelectPB"), "Select");
		// The radio group takes the row at y=178, and its two buttons take their own rows at 202
		// and 226 below it.
		oDCContribRBG = new VO.RadioButtonGroup(this, 108, new Point(10, 178), new Dimension(250, 20), "Contrib");
		oCCRadioButton1 = new XRadioButton(this, 109, new Point(10, 202), new Dimension(250, 20), "Radio Button1");
		oCCRadioButton1.HyperLabel = new HyperLabel(new __Symbol("RadioButton1"), "Radio Button1");
		oCCRadioButton2 = new XRadioButton(this, 110, new Point(10, 226), new Dimension(250, 20), "Radio Button2");
		oCCRadioButton2.HyperLabel = new HyperLabel(new __Symbol("RadioButton2"), "Radio Button2");
		oCCPBDelete = new XPushButton10(this, 111, new Point(290, 40), new Dimension(110, 24), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBSaveImport = new XPushButton10(this, 112, new Point(290, 70), new Dimension(110, 24), "Save Import");
		oCCPBSaveImport.HyperLabel = new HyperLabel(new __Symbol("PBSaveImport"), "Save Import");
		oCCPBLoadImport = new XPushButton10(this, 113, new Point(290, 100), new Dimension(110, 24), "Load Import");
		oCCPBLoadImport.HyperLabel = new HyperLabel(new __Symbol("PBLoadImport"), "Load Import");
		// Field rows carry on at 250, right after the radio buttons. The buttons with ids 107 and
		// 111 to 113 were created in between, but they take no rows in this column.
		oDCImportNameSLE = new XTextSLE(this, 114, new Point(10, 250), new Dimension(250, 20));
		oDCImportNameSLE.HyperLabel = new HyperLabel(new __Symbol("ImportNameSLE"), "Import Name");
		oDCSavedImportSLE = new XSavedReportSLE(this, 115, new Point(10, 274), new Dimension(250, 20));
		oDCSavedImportSLE.HyperLabel = new HyperLabel(new __Symbol("SavedImportSLE"), "Saved Import");
		oCCPBOK = new XPushButton10(this, 116, new Point(290, 130), new Dimension(110, 24), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
		oCCPBCancelSave = new XPushButton10(this, 117, new Point(290, 160), new Dimension(110, 24), "Cancel Save");
		oCCPBCancelSave.HyperLabel = new HyperLabel(new __Symbol("PBCancelSave"), "Cancel Save");
		oDCSavedImportGB = new VO.GroupBox(this, 118, new Point(10, 298), new Dimension(250, 20), "Saved Import");
		oDCGroupBox1 = new VO.GroupBox(this, 119, new Point(10, 322), new Dimension(250, 20), "Group Box1");
		oDCDateSLE = new XDateSLE(this, 120, new Point(10, 346), new Dimension(250, 20));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCCCISLE = new XArraySLE(this, 121, new Point(10, 370), new Dimension(250, 20));
		oDCCCISLE.HyperLabel = new HyperLabel(new __Symbol("CCISLE"), "CCI");
		oDCDateFx = new XFixedText(this, 122, new Point(10, 394), new Dimension(250, 20), "Date:");
		// The eighteenth and last field row, at 10 + 17 × 24 = 418.
		oDCFormFx = new XFixedText(this, 123, new Point(10, 418), new Dimension(250, 20), "Form:");
		// The radio buttons are paired with "PC" and "OT" as {button, value} entries. This must
		// come after both buttons are created, since before that the two fields would not yet
		// refer to them.
		oDCContribRBG.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { oCCRadioButton1, "PC" }), new __Array(new __Usual[] { oCCRadioButton2, "OT" }) }));
		// The layout runs once all 24 controls exist and the radio group is filled.
		__PlainLayout();
		// PostInit runs last, with the window, the control id (NIL when fewer than three arguments
		// came in) and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
