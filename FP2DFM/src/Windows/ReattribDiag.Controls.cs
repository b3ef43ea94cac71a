// Constructor of ReattribDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ReattribDiag
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ReattribDiag(params __Usual[] args) : base(args)
	{
		oDCClientSLE = new XClientNameSLE(this, Startup.WindowControlIds.REATTRIBDIAG_CLIENTSLE, new Point(12, 12), new Dimension(200, 22));
		oDCClientSLE.HyperLabel = new HyperLabel(new __Symbol("ClientSLE"), "Client");
		oDCDateSLE = new XDateSLE(this, Startup.WindowControlIds.REATTRIBDIAG_DATESLE, new Point(12, 40), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		oDCAmountSLE = new XNumberSLE(this, Startup.WindowControlIds.REATTRIBDIAG_AMOUNTSLE, new Point(12, 68), new Dimension(200, 22));
		oDCAmountSLE.HyperLabel = new HyperLabel(new __Symbol("AmountSLE"), "Amount");
		oDCFxHelp = new XFixedText(this, Startup.WindowControlIds.REATTRIBDIAG_FXHELP, new Point(12, 96), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oCCPBCancel = new XPushButtonBold(this, Startup.WindowControlIds.REATTRIBDIAG_PBCANCEL, new Point(312, 12), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBSave = new XPushButtonBold(this, Startup.WindowControlIds.REATTRIBDIAG_PBSAVE, new Point(312, 44), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		Caption = "Reattrib Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(ReattribDiag))
		{
			PostInit(args);
		}
	}
}
