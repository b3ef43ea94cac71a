/*
 * After initialization, binds this data window to the shared GLOoIVMASTER server so that it
 * browses that data.
 */
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static ZipCodes.Functions;

public partial class MasterBrowseSub : DataWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		Use(new __Usual((object)GLOoIVMASTER));
		return __Usual._NIL;
	}
}
