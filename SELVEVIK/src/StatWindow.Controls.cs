// Constructor of StatWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using static SELVEVIK.Exe.WindowControlIds;

public partial class StatWindow
{
	/// <summary>
	/// The arguments go only to the base constructor. This constructor calls neither PostInit nor
	/// __PlainLayout.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public StatWindow(params __Usual[] args) : base(args)
	{
		this.Caption = "Database Statistics";
		// Rows step 24 pixels. Main at 12 and Support at 112 are headings with no value control,
		// and the 28-pixel step from 84 to 112 sets off the second block.
		oDCMainFx = AddLabel(STATWINDOW_MAINFX, WindowSymbols._mainfx, "Main", 12);
		oDCMasterFx = AddLabel(STATWINDOW_MASTERFX, WindowSymbols._masterfx, "Individuals", 36);
		// The value shares the label's y, so the two read as one row.
		oDCFxMaster = AddValue(STATWINDOW_FXMASTER, WindowSymbols._fxmaster, 36);
		oDCPacFx = AddLabel(STATWINDOW_PACFX, WindowSymbols._pacfx, "Organizations", 60);
		oDCFxPAC = AddValue(STATWINDOW_FXPAC, WindowSymbols._fxpac, 60);
		oDCVendorFx = AddLabel(STATWINDOW_VENDORFX, WindowSymbols._vendorfx, "Vendors", 84);
		oDCFxVendor = AddValue(STATWINDOW_FXVENDOR, WindowSymbols._fxvendor, 84);
		oDCSupportFx = AddLabel(STATWINDOW_SUPPORTFX, WindowSymbols._supportfx, "Support", 112);
		oDCReceiptFx = AddLabel(STATWINDOW_RECEIPTFX, WindowSymbols._receiptfx, "Receipts", 136);
		oDCFxReceipt = AddValue(STATWINDOW_FXRECEIPT, WindowSymbols._fxreceipt, 136);
		oDCContactFx = AddLabel(STATWINDOW_CONTACTFX, WindowSymbols._contactfx, "Contacts", 160);
		oDCFxContact = AddValue(STATWINDOW_FXCONTACT, WindowSymbols._fxcontact, 160);
		oDCListFx = AddLabel(STATWINDOW_LISTFX, WindowSymbols._listfx, "Lists", 184);
		oDCFxList = AddValue(STATWINDOW_FXLIST, WindowSymbols._fxlist, 184);
		oDCWorkerFx = AddLabel(STATWINDOW_WORKERFX, WindowSymbols._workerfx, "Workers", 208);
		oDCFxWorker = AddValue(STATWINDOW_FXWORKER, WindowSymbols._fxworker, 208);
		oDCDisbFx = AddLabel(STATWINDOW_DISBFX, WindowSymbols._disbfx, "Disbursements", 232);
		oDCFxDisb = AddValue(STATWINDOW_FXDISB, WindowSymbols._fxdisb, 232);
		// Close sits at 264, 12 below the last row's bottom at 252 (232 + 20).
		oCCPBCancel = new XPushButton(this, STATWINDOW_PBCANCEL, new Point(12, 264), new Dimension(110, 26), "Close");
		oCCPBCancel.HyperLabel = new HyperLabel(WindowSymbols._pbcancel, "Close");
		// The 320-wide window leaves 30 pixels past the value column's right edge at 290.
		this.Size = new Dimension(320, 340);
	}

	/// <summary>
	/// Places a 150-wide label at x 12 and names its HyperLabel with the given symbol and caption.
	/// The control is returned so the caller keeps it in a field.
	/// </summary>
	private XFixedText10 AddLabel(int nID, __Symbol sName, string cCaption, int nY)
	{
		var oText = new XFixedText10(this, nID, new Point(12, nY), new Dimension(150, 20), cCaption);
		oText.HyperLabel = new HyperLabel(sName, cCaption);
		return oText;
	}

	/// <summary>
	/// Value texts start empty at x 170, 8 pixels right of the label column's edge at 162, and are
	/// 120 wide.
	/// </summary>
	private XFixedText10 AddValue(int nID, __Symbol sName, int nY)
	{
		var oText = new XFixedText10(this, nID, new Point(170, nY), new Dimension(120, 20), "");
		oText.HyperLabel = new HyperLabel(sName, "");
		return oText;
	}
}
