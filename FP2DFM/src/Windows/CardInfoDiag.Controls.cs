// Constructor of CardInfoDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CardInfoDiag
{
	/// <summary>
	/// The attribute gives the Clipper-style names for what args holds. The array goes to the base
	/// constructor and to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CardInfoDiag(params __Usual[] args) : base(args)
	{
		// Shown beside the receipt window, which shows and hides it with the payment method.
		lModal = false;
		// IDs come from Startup.WindowControlIds, each constant prefixed CARDINFODIAG_ for this
		// dialog. The five entry fields sit at x 12, 22 high and 28 apart, from 12 to 124.
		oDCCardTypeSLE = new XCardTypeSLE(this, Startup.WindowControlIds.CARDINFODIAG_CARDTYPESLE, new Point(12, 12), new Dimension(200, 22));
		oDCCardTypeSLE.HyperLabel = new HyperLabel(new __Symbol("CardTypeSLE"), "Card Type");
		oDCCardNumSLE = new XTextSLE(this, Startup.WindowControlIds.CARDINFODIAG_CARDNUMSLE, new Point(12, 40), new Dimension(200, 22));
		oDCCardNumSLE.HyperLabel = new HyperLabel(new __Symbol("CardNumSLE"), "Card Num");
		// Exp and Security are both XExpSLE, so they share one control class and whatever
		// behaviour it has.
		oDCExpSLE = new XExpSLE(this, Startup.WindowControlIds.CARDINFODIAG_EXPSLE, new Point(12, 68), new Dimension(200, 22));
		oDCExpSLE.HyperLabel = new HyperLabel(new __Symbol("ExpSLE"), "Exp");
		oDCSecuritySLE = new XExpSLE(this, Startup.WindowControlIds.CARDINFODIAG_SECURITYSLE, new Point(12, 96), new Dimension(200, 22));
		oDCSecuritySLE.HyperLabel = new HyperLabel(new __Symbol("SecuritySLE"), "Security");
		oDCAuthSLE = new XTextSLE(this, Startup.WindowControlIds.CARDINFODIAG_AUTHSLE, new Point(12, 124), new Dimension(200, 22));
		oDCAuthSLE.HyperLabel = new HyperLabel(new __Symbol("AuthSLE"), "Auth");
		// Below the entries the step becomes 26 for 20-high texts: help at 152, then labels at
		// 178, 204, 230, 256 and 282.
		oDCFxHelp = new XHelpText(this, Startup.WindowControlIds.CARDINFODIAG_FXHELP, new Point(12, 152), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// Each bold label's text matches one field above it, in the same order: Type, Number, Exp,
		// Security, Auth.
		oDCTypeFx = new XFixedTextBold(this, Startup.WindowControlIds.CARDINFODIAG_TYPEFX, new Point(12, 178), new Dimension(200, 20), "Type");
		oDCTypeFx.HyperLabel = new HyperLabel(new __Symbol("TypeFx"), "Type");
		oDCNumberFx = new XFixedTextBold(this, Startup.WindowControlIds.CARDINFODIAG_NUMBERFX, new Point(12, 204), new Dimension(200, 20), "Number");
		oDCNumberFx.HyperLabel = new HyperLabel(new __Symbol("NumberFx"), "Number");
		oDCExpFx = new XFixedTextBold(this, Startup.WindowControlIds.CARDINFODIAG_EXPFX, new Point(12, 230), new Dimension(200, 20), "Exp");
		oDCExpFx.HyperLabel = new HyperLabel(new __Symbol("ExpFx"), "Exp");
		oDCSecurityFx = new XFixedTextBold(this, Startup.WindowControlIds.CARDINFODIAG_SECURITYFX, new Point(12, 256), new Dimension(200, 20), "Security");
		oDCSecurityFx.HyperLabel = new HyperLabel(new __Symbol("SecurityFx"), "Security");
		oDCAuthFx = new XFixedTextBold(this, Startup.WindowControlIds.CARDINFODIAG_AUTHFX, new Point(12, 282), new Dimension(200, 20), "Auth");
		oDCAuthFx.HyperLabel = new HyperLabel(new __Symbol("AuthFx"), "Auth");
		// No buttons are created here; the dialog holds only the entries, help text and labels.
		Caption = "Card Info Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CardInfoDiag))
		{
			PostInit(args);
		}
	}
}
