// Constructor of AccountCodeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AccountCodeWindow
{
	/// <summary>
	/// The attribute names the three positional arguments of the params array as oWindow,
	/// oResourceID and iCtlID. The constructor reads none of them itself; it hands the whole array
	/// unchanged to the base constructor and, for this exact type only, to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AccountCodeWindow(params __Usual[] args) : base(args)
	{
		// Control IDs run consecutively from 100 to 124 in creation order, one per control. The
		// left column sits at x 12 and steps down 28 pixels for each 22-high edit control and 26
		// for each 20-high text or check box, so ItemCSLE is at y 12, ItemDSLE at 40 and CodeSLE
		// at 68.
		oDCItemCSLE = new XGLAcctSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		// Each HyperLabel pairs a symbol with a caption, and the symbol equals the control's name
		// without its oDC or oCC prefix. The same pattern repeats for every control below.
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCCodeSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCDescSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCAccTypeSLE = new XAccTypeSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCAccTypeSLE.HyperLabel = new HyperLabel(new __Symbol("AccTypeSLE"), "Acc Type");
		// The two check boxes are 20 pixels high, so the step after each shrinks to 26: from 152
		// to 178, then to 204.
		oDCCashAcctCBX = new XCheckBox10(this, 105, new Point(12, 152), new Dimension(200, 20), "Cash Acct");
		oDCCashAcctCBX.HyperLabel = new HyperLabel(new __Symbol("CashAcctCBX"), "Cash Acct");
		oDCCheckAcctCBX = new XCheckBox10(this, 106, new Point(12, 178), new Dimension(200, 20), "Check Acct");
		oDCCheckAcctCBX.HyperLabel = new HyperLabel(new __Symbol("CheckAcctCBX"), "Check Acct");
		oDCMainSLE = new XGLAcctSLE(this, 107, new Point(12, 204), new Dimension(200, 22));
		oDCMainSLE.HyperLabel = new HyperLabel(new __Symbol("MainSLE"), "Main");
		oDCMainDSLE = new XDescControl(this, 108, new Point(12, 232), new Dimension(200, 22));
		oDCMainDSLE.HyperLabel = new HyperLabel(new __Symbol("MainDSLE"), "Main D");
		oDCBegBalSLE = new XNumberSLE(this, 109, new Point(12, 260), new Dimension(200, 22));
		oDCBegBalSLE.HyperLabel = new HyperLabel(new __Symbol("BegBalSLE"), "Beg Bal");
		// The radio group is built before its two buttons but is filled only at the end, once both
		// oCCMainRB and oCCSubRB exist.
		oDCLevelRBG = new XRadioButtonGroup(this, 110, new Point(12, 288), new Dimension(240, 20), "Level Rbg");
		oDCLevelRBG.HyperLabel = new HyperLabel(new __Symbol("LevelRBG"), "Level Rbg");
		oCCMainRB = new XRadioButton(this, 111, new Point(12, 314), new Dimension(200, 20), "Main");
		oCCMainRB.HyperLabel = new HyperLabel(new __Symbol("MainRB"), "Main");
		oCCSubRB = new XRadioButton(this, 112, new Point(12, 340), new Dimension(200, 20), "Sub");
		oCCSubRB.HyperLabel = new HyperLabel(new __Symbol("SubRB"), "Sub");
		oDCCodeFx = new XFixedTextBold(this, 113, new Point(12, 366), new Dimension(200, 20), "Code");
		oDCCodeFx.HyperLabel = new HyperLabel(new __Symbol("CodeFx"), "Code");
		oDCDescFx = new XFixedTextBold(this, 114, new Point(12, 392), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		oDCAccTypeFx = new XFixedTextBold(this, 115, new Point(12, 418), new Dimension(200, 20), "Acc Type");
		oDCAccTypeFx.HyperLabel = new HyperLabel(new __Symbol("AccTypeFx"), "Acc Type");
		oDCMainAcctFx = new XFixedTextBold(this, 116, new Point(12, 444), new Dimension(200, 20), "Main Acct");
		oDCMainAcctFx.HyperLabel = new HyperLabel(new __Symbol("MainAcctFx"), "Main Acct");
		oDCBegBalFx = new XFixedTextBold(this, 117, new Point(12, 470), new Dimension(200, 20), "Beg Bal");
		oDCBegBalFx.HyperLabel = new HyperLabel(new __Symbol("BegBalFx"), "Beg Bal");
		oDCFxHelp = new XHelpText(this, 118, new Point(12, 496), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCPrintBar = new XProgressBar(this, 119, new Point(12, 522), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		// The push buttons form a second column at x 312, 32 pixels apart (26 high plus a 6-pixel
		// gap), with IDs 120 to 124.
		oCCPBDisplay = new XPushButton(this, 120, new Point(312, 12), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBEdit = new XPushButton(this, 121, new Point(312, 44), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBSaveNew = new XPushButton(this, 122, new Point(312, 76), new Dimension(110, 26), "Save New");
		oCCPBSaveNew.HyperLabel = new HyperLabel(new __Symbol("PBSaveNew"), "Save New");
		oCCPBCancelAbort = new XPushButton(this, 123, new Point(312, 108), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		oCCPBDelete = new XPushButton(this, 124, new Point(312, 140), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		// FillUsing gets an array of button-and-value pairs, tying MainRB to the string 1 and
		// SubRB to the string 2. This call must stay after both buttons are created, because the
		// pairs take the button objects as they are at this point.
		oDCLevelRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCMainRB, "1" }),
			new __Array(new __Usual[] { oCCSubRB, "2" })
		}));
		Caption = "Account Code Window";
		// Caption and layout are set only after every control exists and the radio group is
		// filled, and PostInit runs after that.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(AccountCodeWindow))
		{
			PostInit(args);
		}
	}
}
