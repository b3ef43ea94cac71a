// Constructor of GroupCodeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class GroupCodeWindow
{
	/// <summary>
	/// Creates code and description boxes, a bBrowser grid, boxes for the global type, code and
	/// description, help and bold labels, a Codes group box and nine buttons. Every control ID
	/// comes from a constant in Startup.GroupCodeWindowControlIds rather than from a literal
	/// number. Each control gets a HyperLabel whose symbol is its field name less the oDC or oCC
	/// prefix. The caption, the plain layout and then PostInit follow once every control exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public GroupCodeWindow(params __Usual[] args) : base(args)
	{
		// Any new control added here needs its own constant in Startup.GroupCodeWindowControlIds,
		// distinct from the ones used below.
		oDCItemCSLE = new XGroupSLE(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_ITEMCSLE, new Point(12, 12), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_ITEMDSLE, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		// The code box is 120 wide, narrower than the 200 of the other edit boxes.
		oDCCodeSLE = new XTextSLE(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_CODESLE, new Point(12, 68), new Dimension(120, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XTextSLE(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_DESCSLE, new Point(12, 96), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		// The grid is 460 by 220 at y 124, so it ends at 344 and the next row starts at 350 after
		// the usual 6-pixel gap. Its right edge at 472 (12 + 460) is why the buttons sit at x 482.
		oDCbCodeGrid = new solreTor.bBrowser.bBrowser(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_BCODEGRID, new Point(12, 124), new Dimension(460, 220));
		oDCbCodeGrid.HyperLabel = new HyperLabel(new __Symbol("bCodeGrid"), "b Code Grid");
		// The global type, code and description rows step 28 (350, 378, 406), and the 20-high
		// labels after them step 26 from 434.
		oDCGlobalTypeSLE = new XArraySLE(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_GLOBALTYPESLE, new Point(12, 350), new Dimension(200, 22));
		oDCGlobalTypeSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalTypeSLE"), "Global Type");
		oDCGlobalCodeSLE = new XCodesSLE(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_GLOBALCODESLE, new Point(12, 378), new Dimension(200, 22));
		oDCGlobalCodeSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalCodeSLE"), "Global Code");
		oDCGlobalDSLE = new XDescControl(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_GLOBALDSLE, new Point(12, 406), new Dimension(200, 22));
		oDCGlobalDSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalDSLE"), "Global D");
		// The help text, the two bold labels and the group box continue down the left column at
		// 434, 460, 486 and 512.
		oDCFxHelp = new XHelpText(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_FXHELP, new Point(12, 434), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCFxCode = new XFixedTextBold(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_FXCODE, new Point(12, 460), new Dimension(200, 20), "Code");
		oDCFxCode.HyperLabel = new HyperLabel(new __Symbol("FxCode"), "Code");
		oDCFxDesc = new XFixedTextBold(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_FXDESC, new Point(12, 486), new Dimension(200, 20), "Desc");
		oDCFxDesc.HyperLabel = new HyperLabel(new __Symbol("FxDesc"), "Desc");
		oDCCodesGB = new XGroupBox(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_CODESGB, new Point(12, 512), new Dimension(240, 20), "Codes");
		oDCCodesGB.HyperLabel = new HyperLabel(new __Symbol("CodesGB"), "Codes");
		// Buttons run down x 482 in steps of 32, from 12 to 236.
		oCCPBNew = new XPushButton(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_PBNEW, new Point(482, 12), new Dimension(110, 26), "New");
		oCCPBNew.HyperLabel = new HyperLabel(new __Symbol("PBNew"), "New");
		oCCPBEdit = new XPushButton(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_PBEDIT, new Point(482, 44), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBCancel = new XPushButton(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_PBCANCEL, new Point(482, 76), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// Line Delete and Linedone are built as XPushButton10, while the other seven buttons use
		// XPushButton.
		oCCPBLineDelete = new XPushButton10(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_PBLINEDELETE, new Point(482, 108), new Dimension(110, 26), "Line Delete");
		oCCPBLineDelete.HyperLabel = new HyperLabel(new __Symbol("PBLineDelete"), "Line Delete");
		oCCPBLINEDONE = new XPushButton10(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_PBLINEDONE, new Point(482, 140), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		oCCPBSave = new XPushButton(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_PBSAVE, new Point(482, 172), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oCCPBDelete = new XPushButton(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_PBDELETE, new Point(482, 204), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBDisplay = new XPushButton(this, Startup.GroupCodeWindowControlIds.GROUPCODEWINDOW_PBDISPLAY, new Point(482, 236), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		Caption = "Group Code Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(GroupCodeWindow))
		{
			// PostInit gets the same argument array that the base constructor received.
			PostInit(args);
		}
	}
}
