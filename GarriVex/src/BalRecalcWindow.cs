// BalRecalcWindow: declared nowhere; the menu (Accounting, Maintenance, Recalculate Account
// Balances) opens it beside the other accounting maintenance windows (AccCheckWindow,
// ChkRegBuildWin). Written from its caller and from how the program keeps balances: none is
// stored, an account's balance is worked out from its beginning balance and the receipts and
// expenditures booked to it (XBalanceCalc), so the window works them out again for every
// account of the chart of accounts as of the date given and lists them.
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;

public class BalRecalcWindow : XDialogWindow
{
	protected XDateSLE oDCDateSLE;
	protected XFixedText oDCDateFx;
	protected MultiLineEdit oDCBalancesMLE;
	protected XFixedText HelpText;
	protected XPushButton oCCPBStart;
	protected XPushButton oCCPBCancelAbort;

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public BalRecalcWindow(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		oDCDateFx = new XFixedText(this, 100, new Point(10, 10), new Dimension(120, 20), "Balances as of:");
		oDCDateSLE = new XDateSLE(this, 101, new Point(140, 10), new Dimension(120, 20));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCBalancesMLE = new MultiLineEdit(this, 102, new Point(10, 40), new Dimension(500, 300));
		oDCBalancesMLE.HyperLabel = new HyperLabel(new __Symbol("BalancesMLE"), "Balances");
		HelpText = new XFixedText(this, 103, new Point(10, 350), new Dimension(500, 40), "");
		oCCPBStart = new XPushButton(this, 104, new Point(530, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, 105, new Point(530, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel");
		Caption = "Recalculate Account Balances";
		Size = new Dimension(660, 440);
		PostInit(oWindow, __Usual._NIL);
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		oDCDateSLE.Buffer = Helpers.XDateToday();
		HelpText.Buffer = "The balance of every account is worked out again from its beginning balance and the receipts and expenditures booked to it up to the date given.";
		return true;
	}

	/// <summary>Lists each account (code, description) with its balance at the end of the date given.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] args)
	{
		__Date dDate = IsDate(oDCDateSLE.Buffer) && !Empty(oDCDateSLE.Buffer) ? (__Date)oDCDateSLE.Buffer : Helpers.XDateToday();
		XUseFile oGla = Helpers.GLOoIVGLACCT;
		string cList = "";
		string cCode;
		__Float nBalance;
		int nRecord;

		if (oGla == null || !(bool)oGla.Used)
		{
			Helpers.MsgBox("The account codes are not open.", "Recalculate Account Balances");
			return false;
		}
		lStartSea = true;
		lAbortWindow = false;
		// Every account, in code order, whatever order another window left the shared file in;
		// its order and place are put back afterwards.
		nRecord = (int)oGla.RecNo;
		string cOrder = (string)oGla.OrderInfo(5);
		oGla.SetOrder("CODE");
		oGla.GoTop();
		while (!(bool)oGla.EoF && !lAbortWindow)
		{
			DoEvents();
			cCode = AllTrim((string)oGla.FIELDGET(FieldSymbols._fcode));
			if (!Empty(cCode))
			{
				HelpText.Buffer = "Account " + cCode;
				// XBalanceCalc walks the account file itself, so its place is kept around the call;
				// it finds the accounts by the code as the files hold it, with "~" after it, as
				// TransRepWin hands it its cash accounts.
				int nHere = (int)oGla.RecNo;
				nBalance = Helpers.XBalanceCalc((string)oGla.FIELDGET(FieldSymbols._fcode) + "~", dDate + 1);
				oGla.GoTo(nHere);
				cList += PadR(cCode, 12, " ") + PadR(AllTrim((string)oGla.FIELDGET(FieldSymbols._fdesc)), 40, " ") + Str3(nBalance, 14, 2) + "\r\n";
			}
			oGla.Skip(1);
		}
		oGla.SetOrder(cOrder);
		oGla.GoTo(nRecord);
		oDCBalancesMLE.TextValue = cList;
		lStartSea = false;
		HelpText.Buffer = lAbortWindow ? "**Interrupted **" : "... FINISHED ...";
		oCCPBCancelAbort.Caption = "CLOSE";
		return true;
	}
}
