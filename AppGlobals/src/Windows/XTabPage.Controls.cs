// Constructor of XTabPage, the base of the program's tab pages: the owner (the window holding the
// tab control) is its parent window. The pages that derive from it build their own controls and
// run PostInit.
using XSharp;
using XSharp.Internal;
using VO;

public partial class XTabPage
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XTabPage(params __Usual[] args) : base(args)
	{
		oParentWD = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
		aStructure = new __Array();
		aDataArray = new __Array();
		lExecOnce = true;
	}
}
