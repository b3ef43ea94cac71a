// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;

public partial class MergeBrowseWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeBrowseWindow(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oDCbImportBrowser = new bBrowser(this, 100, new Point(10, 10), new Dimension(520, 236));
		oDCFxHelp = new XHelpText(this, 101, new Point(550, 10), new Dimension(250, 20), "");
		oDCFieldNamesCBX = new VO.CheckBox(this, 102, new Point(550, 34), new Dimension(250, 20), "Field Names");
		oDCFieldNamesCBX.HyperLabel = new HyperLabel(new __Symbol("FieldNamesCBX"), "Field Names");
		oCCPBCancel = new VO.PushButton(this, 103, new Point(830, 10), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		Caption = "Merge Browse Window";
		Size = new Dimension(960, 296);
		__PlainLayout();
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}
