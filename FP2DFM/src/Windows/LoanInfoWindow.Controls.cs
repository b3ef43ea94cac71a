// Constructor of LoanInfoWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class LoanInfoWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public LoanInfoWindow(params __Usual[] args) : base(args)
	{
		oDCTabControl1 = new XTabControl(this, 101, new Point(12, 12), new Dimension(620, 420));
		oDCTabControl1.HyperLabel = new HyperLabel(new __Symbol("TabControl1"), "Tab Control 1");
		fxHelpControl = new XFixedText(this, 100, new Point(12, 440), new Dimension(200, 20), "Help");
		fxHelpControl.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oCCPBCancel = new XPushButton(this, 102, new Point(650, 12), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBSave = new XPushButton(this, 103, new Point(650, 44), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		oTPTABLOANINFO = new TabLoanInfo(this, 0);
		oTPTABBANKINFO = new TabBankInfo(this, 0);
		oTPTABCOLLATERAL = new TabCollateral(this, 0);
		oDCTabControl1.AppendTab(new __Symbol("TabLoanInfo"), "Loan Info", oTPTABLOANINFO, 0);
		oDCTabControl1.AppendTab(new __Symbol("TabBankInfo"), "Bank Info", oTPTABBANKINFO, 0);
		oDCTabControl1.AppendTab(new __Symbol("TabCollateral"), "Collateral", oTPTABCOLLATERAL, 0);
		Caption = "Loan Info Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(LoanInfoWindow))
		{
			PostInit(args);
		}
	}
}
