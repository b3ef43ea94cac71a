// Constructor of StatWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using static SELVEVIK.Exe.WindowControlIds;

public partial class StatWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public StatWindow(params __Usual[] args) : base(args)
	{
		this.Caption = "Database Statistics";
		oDCMainFx = Label(STATWINDOW_MAINFX, WindowSymbols._mainfx, "Main", 12);
		oDCMasterFx = Label(STATWINDOW_MASTERFX, WindowSymbols._masterfx, "Individuals", 36);
		oDCFxMaster = Value(STATWINDOW_FXMASTER, WindowSymbols._fxmaster, 36);
		oDCPacFx = Label(STATWINDOW_PACFX, WindowSymbols._pacfx, "Organizations", 60);
		oDCFxPAC = Value(STATWINDOW_FXPAC, WindowSymbols._fxpac, 60);
		oDCVendorFx = Label(STATWINDOW_VENDORFX, WindowSymbols._vendorfx, "Vendors", 84);
		oDCFxVendor = Value(STATWINDOW_FXVENDOR, WindowSymbols._fxvendor, 84);
		oDCSupportFx = Label(STATWINDOW_SUPPORTFX, WindowSymbols._supportfx, "Support", 112);
		oDCReceiptFx = Label(STATWINDOW_RECEIPTFX, WindowSymbols._receiptfx, "Receipts", 136);
		oDCFxReceipt = Value(STATWINDOW_FXRECEIPT, WindowSymbols._fxreceipt, 136);
		oDCContactFx = Label(STATWINDOW_CONTACTFX, WindowSymbols._contactfx, "Contacts", 160);
		oDCFxContact = Value(STATWINDOW_FXCONTACT, WindowSymbols._fxcontact, 160);
		oDCListFx = Label(STATWINDOW_LISTFX, WindowSymbols._listfx, "Lists", 184);
		oDCFxList = Value(STATWINDOW_FXLIST, WindowSymbols._fxlist, 184);
		oDCWorkerFx = Label(STATWINDOW_WORKERFX, WindowSymbols._workerfx, "Workers", 208);
		oDCFxWorker = Value(STATWINDOW_FXWORKER, WindowSymbols._fxworker, 208);
		oDCDisbFx = Label(STATWINDOW_DISBFX, WindowSymbols._disbfx, "Disbursements", 232);
		oDCFxDisb = Value(STATWINDOW_FXDISB, WindowSymbols._fxdisb, 232);
		oCCPBCancel = new XPushButton(this, STATWINDOW_PBCANCEL, new Point(12, 264), new Dimension(110, 26), "Close");
		oCCPBCancel.HyperLabel = new HyperLabel(WindowSymbols._pbcancel, "Close", null, null);
		this.Size = new Dimension(320, 340);
	}

	private XFixedText10 Label(int nID, __Symbol sName, string cCaption, int nY)
	{
		var oText = new XFixedText10(this, nID, new Point(12, nY), new Dimension(150, 20), cCaption);
		oText.HyperLabel = new HyperLabel(sName, cCaption, null, null);
		return oText;
	}

	private XFixedText10 Value(int nID, __Symbol sName, int nY)
	{
		var oText = new XFixedText10(this, nID, new Point(170, nY), new Dimension(120, 20), "");
		oText.HyperLabel = new HyperLabel(sName, "", null, null);
		return oText;
	}
}
