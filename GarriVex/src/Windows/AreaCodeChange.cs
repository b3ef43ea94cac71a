// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class AreaCodeChange
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public AreaCodeChange(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oDCOldCodeSLE = new XTextSLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCOldCodeSLE.HyperLabel = new HyperLabel(new __Symbol("OldCodeSLE"), "Old Code");
		oDCNewCodeSLE = new XTextSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCNewCodeSLE.HyperLabel = new HyperLabel(new __Symbol("NewCodeSLE"), "New Code");
		oDCPrefixSLE = new XTextSLE(this, 102, new Point(10, 58), new Dimension(250, 20));
		oDCPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("PrefixSLE"), "Prefix");
		oCCPbAddToList = new XPushButton(this, 103, new Point(830, 10), new Dimension(110, 24), "Add To List");
		oCCPbAddToList.HyperLabel = new HyperLabel(new __Symbol("PbAddToList"), "Add To List");
		oCCPbTakeOut = new XPushButton(this, 104, new Point(830, 40), new Dimension(110, 24), "Take Out");
		oCCPbTakeOut.HyperLabel = new HyperLabel(new __Symbol("PbTakeOut"), "Take Out");
		oCCPBStart = new XPushButton(this, 105, new Point(830, 70), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBClose = new XPushButton(this, 106, new Point(830, 100), new Dimension(110, 24), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oDCProgressBar = new XProgressBar(this, 107, new Point(10, 82), new Dimension(250, 20));
		oDCFxInfo = new XFixedText(this, 108, new Point(10, 106), new Dimension(250, 20), "");
		oDCFxHelp = new XFixedText(this, 109, new Point(10, 130), new Dimension(250, 20), "");
		oDCbGridBrowse = new solreTor.bBrowser.bBrowser(this, 110, new Point(280, 10), new Dimension(520, 236));
		Caption = "Area Code Change";
		Size = new Dimension(960, 296);
		__PlainLayout();
		PostInit(oWindow, __Usual._NIL);
	}
}
