// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabStruct
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabStruct(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oDCbImportFields = new solreTor.bBrowser.bBrowser(this, 100, new Point(10, 10), new Dimension(520, 236));
		oDCbFilpac = new solreTor.bBrowser.bBrowser(this, 101, new Point(550, 10), new Dimension(520, 236));
		oDCFxImportName = new XFixedText(this, 102, new Point(1090, 10), new Dimension(250, 20), "");
		__PlainLayout();
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}
