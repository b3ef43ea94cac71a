// Constructor of CodeCodeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CodeCodeWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CodeCodeWindow(params __Usual[] args) : base(args)
	{
		Caption = "Code Code Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CodeCodeWindow))
		{
			PostInit(args);
		}
	}
}
