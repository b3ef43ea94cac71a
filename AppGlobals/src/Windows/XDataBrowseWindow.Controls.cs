// Constructor of XDataBrowseWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;

public partial class XDataBrowseWindow
{
	/// <summary>
	/// The attribute names the three positions of the params array. This constructor never reads
	/// args itself and passes the whole array to the base constructor before it creates any
	/// control.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XDataBrowseWindow(params __Usual[] args) : base(args)
	{
		oCCPBClose = new XPushButton(this, 100, new Point(302, 12), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oDCPrintBar = new XProgressBar(this, 101, new Point(12, 12), new Dimension(260, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print");
		oDCbBrowse = new solreTor.bBrowser.bBrowser(this, 102, new Point(12, 34), new Dimension(460, 220));
		oDCbBrowse.HyperLabel = new HyperLabel(new __Symbol("bBrowse"), "b Browse");
		oCCPBExcel = new PushButton(this, 103, new Point(302, 44), new Dimension(110, 26), "Excel");
		oCCPBExcel.HyperLabel = new HyperLabel(new __Symbol("PBExcel"), "Excel");
		oDCFileNameSLE = new XTextSLE(this, 104, new Point(12, 260), new Dimension(260, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oCCPBSelect = new PushButton(this, 105, new Point(302, 76), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oDCFxHelp = new XHelpText(this, 106, new Point(12, 286), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		Size = new Dimension(440, 352);
		__PlainLayout();
		// The exact-type test runs PostInit only when an XDataBrowseWindow itself is being built,
		// so a derived window is not post-initialized here before its own constructor body runs.
		// Size and __PlainLayout come first, so PostInit runs after every control exists.
		if (GetType() == typeof(XDataBrowseWindow)) PostInit(args);
	}
}
