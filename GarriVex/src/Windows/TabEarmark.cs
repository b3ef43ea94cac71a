// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabEarmark
{
	// The name of the file the earmarked data goes to, beside its "File:" label; PostInit sets
	// its help (Tip).
	protected TabFileSLE oCCFileSLE;

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabEarmark(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oDCCmteSLE = new XOrgSLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCCmteSLE.HyperLabel = new HyperLabel(new __Symbol("CmteSLE"), "Cmte");
		oDCDescSLE = new XLookupCtrl(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCFileFx = new XFixedText10Bold(this, 102, new Point(10, 58), new Dimension(250, 20), "File:");
		oDCCommitteeFx = new XFixedText10Bold(this, 103, new Point(10, 82), new Dimension(250, 20), "Committee:");
		oDCbEarmarks = new solreTor.bBrowser.bBrowser(this, 104, new Point(280, 10), new Dimension(520, 236));
		oDCSelectFx = new XFixedTextBold(this, 105, new Point(820, 10), new Dimension(250, 20), "Select:");
		oDCCodeFx = new XFixedTextBold(this, 106, new Point(820, 34), new Dimension(250, 20), "Code:");
		oDCFxCode = new XFixedText(this, 107, new Point(820, 58), new Dimension(250, 20), "");
		oDCDescFx = new XFixedTextBold(this, 108, new Point(820, 82), new Dimension(250, 20), "Desc:");
		oDCFxDesc = new XFixedText(this, 109, new Point(820, 106), new Dimension(250, 20), "");
		oDCDateFx = new XFixedTextBold(this, 110, new Point(820, 130), new Dimension(250, 20), "Date:");
		oDCFxDate = new XFixedText(this, 111, new Point(820, 154), new Dimension(250, 20), "");
		oDCAmountFx = new XFixedTextBold(this, 112, new Point(820, 178), new Dimension(250, 20), "Amount:");
		oDCFxAmount = new XFixedText(this, 113, new Point(820, 202), new Dimension(250, 20), "");
		oDCFxMemos = new XFixedText10(this, 114, new Point(820, 226), new Dimension(250, 20), "");
		oCCFileSLE = new TabFileSLE(this, 115, new Point(10, 250), new Dimension(250, 20));
		oCCFileSLE.HyperLabel = new HyperLabel(new __Symbol("FileSLE"), "File");
		__PlainLayout();
		PostInit(oWindow, iCtlID, __Usual._NIL);
	}
}

/// <summary>The file name field of TabEarmark: its Tip is the help shown over it.</summary>
public class TabFileSLE : XTextSLE
{
	[ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public TabFileSLE(params __Usual[] args) : base(args) { }

	public virtual __Usual Tip
	{
		get => ToolTipText;
		set => ToolTipText = value;
	}
}
