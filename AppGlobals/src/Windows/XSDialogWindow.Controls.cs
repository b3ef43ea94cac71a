// Constructor of XSDialogWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class XSDialogWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XSDialogWindow(params __Usual[] args) : base(args)
	{
		// as an XDialogWindow: the owner is the parent window, and the first Show runs XPreShow
		oParentWD = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
		lExecOnce = true;
	}
}
