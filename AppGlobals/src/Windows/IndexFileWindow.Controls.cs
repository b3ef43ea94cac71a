// Constructor of IndexFileWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class IndexFileWindow
{
	/// <summary>
	/// Builds a non-modal index progress window in code: message labels, a progress bar, a
	/// percent-done pair and labels for database, index order, description and close. Controls take
	/// IDs 100 to 109 in creation order, and each gets its HyperLabel right after it is made.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public IndexFileWindow(params __Usual[] args) : base(args)
	{
		// A progress window: shown without stopping the work that updates it.
		lModal = false;
		oDCFxMsg1 = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Msg1");
		oDCFxMsg1.HyperLabel = new HyperLabel(new __Symbol("FxMsg1"), "Msg1");
		oDCFxMsg3 = new XFixedText(this, 101, new Point(12, 38), new Dimension(200, 20), "Msg3");
		oDCFxMsg3.HyperLabel = new HyperLabel(new __Symbol("FxMsg3"), "Msg3");
		oDCIndexBar = new XProgressBar(this, 102, new Point(12, 64), new Dimension(260, 16));
		oDCIndexBar.HyperLabel = new HyperLabel(new __Symbol("IndexBar"), "Index");
		// Msg2 comes after the bar in both ID and position, so it shows below the bar rather than
		// next to Msg1.
		oDCFxMsg2 = new XFixedText(this, 103, new Point(12, 86), new Dimension(200, 20), "Msg2");
		oDCFxMsg2.HyperLabel = new HyperLabel(new __Symbol("FxMsg2"), "Msg2");
		oDCFxPerDone = new XFixedText(this, 104, new Point(12, 112), new Dimension(200, 20), "Per Done");
		oDCFxPerDone.HyperLabel = new HyperLabel(new __Symbol("FxPerDone"), "Per Done");
		// PercentFx and the three labels after it use XFixedText10, while the other labels use
		// XFixedText.
		oDCPercentFx = new XFixedText10(this, 105, new Point(12, 138), new Dimension(200, 20), "Percent");
		oDCPercentFx.HyperLabel = new HyperLabel(new __Symbol("PercentFx"), "Percent");
		oDCDatabaseFx = new XFixedText10(this, 106, new Point(12, 164), new Dimension(200, 20), "Database");
		oDCDatabaseFx.HyperLabel = new HyperLabel(new __Symbol("DatabaseFx"), "Database");
		oDCIndexOrdFx = new XFixedText10(this, 107, new Point(12, 190), new Dimension(200, 20), "Index Ord");
		oDCIndexOrdFx.HyperLabel = new HyperLabel(new __Symbol("IndexOrdFx"), "Index Ord");
		oDCDescFx = new XFixedText10(this, 108, new Point(12, 216), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		oDCFxClose = new XFixedText(this, 109, new Point(12, 242), new Dimension(200, 20), "Close");
		oDCFxClose.HyperLabel = new HyperLabel(new __Symbol("FxClose"), "Close");
		// 308 high covers FxClose, the lowest control, which ends at 242 + 20 = 262.
		Size = new Dimension(440, 308);
		__PlainLayout();
		// The exact-type test makes a derived class skip PostInit in this constructor.
		if (GetType() == typeof(IndexFileWindow)) PostInit(args);
	}
}
