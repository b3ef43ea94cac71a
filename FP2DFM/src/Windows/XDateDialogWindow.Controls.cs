// Constructor of XDateDialogWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class XDateDialogWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XDateDialogWindow(params __Usual[] args) : base(args)
	{
		oDCDate1SLE = new XDateSLE(this, Startup.DateDialogControlIds.XDATEDIALOGWINDOW_DATE1SLE, new Point(12, 12), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, Startup.DateDialogControlIds.XDATEDIALOGWINDOW_DATE2SLE, new Point(12, 40), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCToFx = new XFixedText(this, Startup.DateDialogControlIds.XDATEDIALOGWINDOW_TOFX, new Point(12, 68), new Dimension(200, 20), "To");
		oDCToFx.HyperLabel = new HyperLabel(new __Symbol("ToFx"), "To");
		oDCFromFx = new XFixedText(this, Startup.DateDialogControlIds.XDATEDIALOGWINDOW_FROMFX, new Point(12, 94), new Dimension(200, 20), "From");
		oDCFromFx.HyperLabel = new HyperLabel(new __Symbol("FromFx"), "From");
		oCCPBOK = new XPushButtonBold(this, Startup.DateDialogControlIds.XDATEDIALOGWINDOW_PBOK, new Point(312, 12), new Dimension(110, 26), "OK");
		oCCPBOK.HyperLabel = new HyperLabel(new __Symbol("PBOK"), "OK");
		Caption = "X Date Dialog Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(XDateDialogWindow))
		{
			PostInit(args);
		}
	}
}
