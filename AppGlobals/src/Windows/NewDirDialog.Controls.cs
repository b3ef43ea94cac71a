// Constructor of NewDirDialog: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class NewDirDialog
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public NewDirDialog(params __Usual[] args) : base(args)
	{
		if (GetType() == typeof(NewDirDialog)) PostInit(args);
	}
}
