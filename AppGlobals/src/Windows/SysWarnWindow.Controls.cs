// Constructor of SysWarnWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SysWarnWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SysWarnWindow(params __Usual[] args) : base(args)
	{
		if (GetType() == typeof(SysWarnWindow)) PostInit(args);
	}
}
