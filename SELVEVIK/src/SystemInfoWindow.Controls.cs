// Constructor of SystemInfoWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using static SELVEVIK.Exe.WindowControlIds;

public partial class SystemInfoWindow
{
	/// <summary>
	/// The arguments go only to the base constructor; no PostInit call follows.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SystemInfoWindow(params __Usual[] args) : base(args)
	{
		this.Caption = "System Information";
		// Each group box is placed first, then its text rows at 20-pixel steps starting 20 below
		// the box top. Folders spans 8 to 116, and its last row at 88 ends at 108.
		oDCGroupBox1 = AddGroup(SYSTEMINFOWINDOW_GROUPBOX1, WindowSymbols._groupbox1, "Folders", 8, 108);
		oDCFxProg2 = AddText(SYSTEMINFOWINDOW_FXPROG2, WindowSymbols._fxprog2, 28);
		oDCFxData2 = AddText(SYSTEMINFOWINDOW_FXDATA2, WindowSymbols._fxdata2, 48);
		oDCFxTemp2 = AddText(SYSTEMINFOWINDOW_FXTEMP2, WindowSymbols._fxtemp2, 68);
		oDCFxPict2 = AddText(SYSTEMINFOWINDOW_FXPICT2, WindowSymbols._fxpict2, 88);
		// Printers spans 124 to 192; each box begins 8 below the previous box's bottom.
		oDCGroupBox2 = AddGroup(SYSTEMINFOWINDOW_GROUPBOX2, WindowSymbols._groupbox2, "Printers", 124, 68);
		oDCFxMainP2 = AddText(SYSTEMINFOWINDOW_FXMAINP2, WindowSymbols._fxmainp2, 144);
		oDCFxLblP2 = AddText(SYSTEMINFOWINDOW_FXLBLP2, WindowSymbols._fxlblp2, 164);
		// System spans 200 to 368 and holds seven rows, 220 to 340, the last ending at 360.
		oDCGroupBox3 = AddGroup(SYSTEMINFOWINDOW_GROUPBOX3, WindowSymbols._groupbox3, "System", 200, 168);
		oDCFxEnvP2 = AddText(SYSTEMINFOWINDOW_FXENVP2, WindowSymbols._fxenvp2, 220);
		oDCFxMemo2 = AddText(SYSTEMINFOWINDOW_FXMEMO2, WindowSymbols._fxmemo2, 240);
		oDCFxReso2 = AddText(SYSTEMINFOWINDOW_FXRESO2, WindowSymbols._fxreso2, 260);
		oDCFxOs2 = AddText(SYSTEMINFOWINDOW_FXOS2, WindowSymbols._fxos2, 280);
		oDCFxNetName = AddText(SYSTEMINFOWINDOW_FXNETNAME, WindowSymbols._fxnetname, 300);
		oDCFxIPAddress = AddText(SYSTEMINFOWINDOW_FXIPADDRESS, WindowSymbols._fxipaddress, 320);
		oDCFxComputerName = AddText(SYSTEMINFOWINDOW_FXCOMPUTERNAME, WindowSymbols._fxcomputername, 340);
		// Master File spans 376 to 444. Its two label and value pairs are built directly at x 20
		// and 180, 150 wide each, because AddText always makes one 510-wide text at x 20.
		oDCGroupBox4 = AddGroup(SYSTEMINFOWINDOW_GROUPBOX4, WindowSymbols._groupbox4, "Master File", 376, 68);
		oDCMasterFx = new XFixedText10(this, SYSTEMINFOWINDOW_MASTERFX, new Point(20, 396), new Dimension(150, 20), "Records");
		oDCMasterFx.HyperLabel = new HyperLabel(WindowSymbols._masterfx, "Records");
		oDCFxMaster = new XFixedText10(this, SYSTEMINFOWINDOW_FXMASTER, new Point(180, 396), new Dimension(150, 20), "");
		oDCFxMaster.HyperLabel = new HyperLabel(WindowSymbols._fxmaster, "");
		oDCUndeletedFx = new XFixedText10(this, SYSTEMINFOWINDOW_UNDELETEDFX, new Point(20, 416), new Dimension(150, 20), "Undeleted");
		oDCUndeletedFx.HyperLabel = new HyperLabel(WindowSymbols._undeletedfx, "Undeleted");
		oDCFxUndeleted = new XFixedText10(this, SYSTEMINFOWINDOW_FXUNDELETED, new Point(180, 416), new Dimension(150, 20), "");
		oDCFxUndeleted.HyperLabel = new HyperLabel(WindowSymbols._fxundeleted, "");
		// OK sits at 456, 12 below the last box, inside the 530-high window.
		oCCPBOK = new XPushButtonBold(this, SYSTEMINFOWINDOW_PBOK, new Point(12, 456), new Dimension(110, 26), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(WindowSymbols._pbok, "OK");
		this.Size = new Dimension(560, 530);
	}

	/// <summary>
	/// Every box is 530 wide at x 8, so its right edge is 538; only the top and height vary per
	/// call.
	/// </summary>
	private XGroupBox AddGroup(int nID, __Symbol sName, string cCaption, int nY, int nHeight)
	{
		var oBox = new XGroupBox(this, nID, new Point(8, nY), new Dimension(530, nHeight), cCaption);
		oBox.HyperLabel = new HyperLabel(sName, cCaption);
		return oBox;
	}

	/// <summary>
	/// Rows start at x 20 and are 510 wide, ending at 530, inside the 538 box edge. Their text
	/// starts empty.
	/// </summary>
	private XFixedText10 AddText(int nID, __Symbol sName, int nY)
	{
		var oText = new XFixedText10(this, nID, new Point(20, nY), new Dimension(510, 20), "");
		oText.HyperLabel = new HyperLabel(sName, "");
		return oText;
	}
}
