// Constructor of FileStructWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

namespace ZipCodes
{
public partial class FileStructWin
{
	/// <summary>
	/// Builds a non-modal progress window in code: three message labels, a progress bar, and two
	/// pairs of record-count and processed-count labels. Each label has this window as parent, an
	/// ID from 100 to 107, a position and a caption, plus a HyperLabel with its symbol name.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public FileStructWin(params __Usual[] args) : base(args)
	{
		// A progress window: shown without stopping the work that updates it.
		lModal = false;
		oDCFxMsg2 = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Msg2");
		oDCFxMsg2.HyperLabel = new HyperLabel(new __Symbol("FxMsg2"), "Msg2");
		oDCFxMsg3 = new XFixedText(this, 101, new Point(12, 38), new Dimension(200, 20), "Msg3");
		oDCFxMsg3.HyperLabel = new HyperLabel(new __Symbol("FxMsg3"), "Msg3");
		// The 16-high bar puts the next row at 64 + 16 + 6 = 86.
		oDCIndexBar = new XProgressBar(this, 102, new Point(12, 64), new Dimension(260, 16));
		oDCIndexBar.HyperLabel = new HyperLabel(new __Symbol("IndexBar"), "Index");
		oDCFxRecords = new XFixedText(this, 103, new Point(12, 86), new Dimension(200, 20), "Records");
		oDCFxRecords.HyperLabel = new HyperLabel(new __Symbol("FxRecords"), "Records");
		// FxRecords and RecordsFx are separate controls with the same caption, as are FxProcessed
		// and ProcessedFx below.
		oDCRecordsFx = new XFixedText(this, 104, new Point(12, 112), new Dimension(200, 20), "Records");
		oDCRecordsFx.HyperLabel = new HyperLabel(new __Symbol("RecordsFx"), "Records");
		oDCFxLabel2 = new XFixedText(this, 105, new Point(12, 138), new Dimension(200, 20), "Label2");
		oDCFxLabel2.HyperLabel = new HyperLabel(new __Symbol("FxLabel2"), "Label2");
		oDCFxProcessed = new XFixedText(this, 106, new Point(12, 164), new Dimension(200, 20), "Processed");
		oDCFxProcessed.HyperLabel = new HyperLabel(new __Symbol("FxProcessed"), "Processed");
		oDCProcessedFx = new XFixedText(this, 107, new Point(12, 190), new Dimension(200, 20), "Processed");
		oDCProcessedFx.HyperLabel = new HyperLabel(new __Symbol("ProcessedFx"), "Processed");
		Size = new Dimension(440, 256);
		__PlainLayout();
		// A derived class skips PostInit in this constructor, because the exact-type test fails.
		if (GetType() == typeof(FileStructWin)) PostInit(args);
	}
}
}
