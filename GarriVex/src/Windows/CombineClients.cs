// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CombineClients
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CombineClients(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids here come from the named constants in WindowCommands.CombineClientsControlIds rather
		// than from numbers. The tab control is built first because the tab pages below are
		// appended to it. It sits at y 208, below the column of fields that ends at 178 + 20 =
		// 198, and it spans 980 wide.
		oDCTabControl1 = new XTabControl(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_TABCONTROL1, new Point(10, 208), new Dimension(980, 576));
		// The fields above the tabs step down 24 from y 10. Each Acc field is a main edit and each
		// Name field is a lookup control. Each of them gets a HyperLabel named after its field
		// minus the prefix.
		oDCAcc1SLE = new XMainSLE(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_ACC1SLE, new Point(10, 10), new Dimension(250, 20));
		oDCAcc1SLE.HyperLabel = new HyperLabel(new __Symbol("Acc1SLE"), "Acc1");
		oDCName1SLE = new XLookupCtrl(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_NAME1SLE, new Point(10, 34), new Dimension(250, 20));
		oDCName1SLE.HyperLabel = new HyperLabel(new __Symbol("Name1SLE"), "Name1");
		oDCAcc2SLE = new XMainSLE(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_ACC2SLE, new Point(10, 58), new Dimension(250, 20));
		oDCAcc2SLE.HyperLabel = new HyperLabel(new __Symbol("Acc2SLE"), "Acc2");
		oDCName2SLE = new XLookupCtrl(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_NAME2SLE, new Point(10, 82), new Dimension(250, 20));
		oDCName2SLE.HyperLabel = new HyperLabel(new __Symbol("Name2SLE"), "Name2");
		// Buttons sit at x 1000, just right of the tab control's edge at 10 + 980 = 990, and they
		// step 30 down (10, 40, 70, 100).
		oCCPBStart = new XPushButtonBold(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_PBSTART, new Point(1000, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButtonBold(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_PBCANCEL, new Point(1000, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCFxHelp = new XHelpText(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_FXHELP, new Point(10, 106), new Dimension(250, 20), "");
		oDCProgressBar = new XProgressBar(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_PROGRESSBAR, new Point(10, 130), new Dimension(250, 20));
		oCCPBEdit = new XPushButtonBold(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_PBEDIT, new Point(1000, 70), new Dimension(110, 24), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oDCKeepGB = new XGroupBox(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_KEEPGB, new Point(10, 154), new Dimension(250, 20), "Keep");
		oCCPBLast = new VO.PushButton(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_PBLAST, new Point(1000, 100), new Dimension(110, 24), "Last");
		oCCPBLast.HyperLabel = new HyperLabel(new __Symbol("PBLast"), "Last");
		oDCRemoveGB = new XGroupBox(this, WindowCommands.CombineClientsControlIds.COMBINECLIENTS_REMOVEGB, new Point(10, 178), new Dimension(250, 20), "Remove");
		// Each page is built with this window as its owner, then NIL and 0. It is then appended
		// under its own symbol and caption, in the order TABCOMB1 to TABCOMB3.
		oTPTABCOMB1 = new TabComb1(this, __Usual._NIL, 0);
		oDCTabControl1.AppendTab(new __Symbol("TABCOMB1"), "Tab Comb1", oTPTABCOMB1, 0);
		oTPTABCOMB2 = new TabComb2(this, __Usual._NIL, 0);
		oDCTabControl1.AppendTab(new __Symbol("TABCOMB2"), "Tab Comb2", oTPTABCOMB2, 0);
		oTPTABCOMB3 = new TabComb3(this, __Usual._NIL, 0);
		oDCTabControl1.AppendTab(new __Symbol("TABCOMB3"), "Tab Comb3", oTPTABCOMB3, 0);
		Caption = "Combine Clients";
		// Width 1130 is the button edge, 1000 + 110 = 1110, plus 20. Height 834 is the tab
		// control's bottom, 208 + 576 = 784, plus 50.
		Size = new Dimension(1130, 834);
		__PlainLayout();
		// This PostInit call takes only oWindow and NIL, and it runs after all the controls and
		// tab pages exist.
		PostInit(oWindow, __Usual._NIL);
	}
}
