// Constructor of XMergeDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class XMergeDiag
{
	/// <summary>
	/// The attribute names the three positions of the params array. The constructor hands the array
	/// whole to the base constructor and creates its controls afterwards.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XMergeDiag(params __Usual[] args) : base(args)
	{
		// Control IDs run from 100 to 130 in creation order without repeats. Left-column labels
		// are 20 high and their tops are 26 apart, so the nth left-column control before the
		// progress bar has its top at 12 + 26 × (n - 1), for example ID 105 at 12 + 26 × 5 = 142.
		oDCFxInFile1 = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "In File1");
		oDCFxInFile1.HyperLabel = new HyperLabel(new __Symbol("FxInFile1"), "In File1");
		oDCFxChecked1 = new XFixedText(this, 101, new Point(12, 38), new Dimension(200, 20), "Checked1");
		oDCFxChecked1.HyperLabel = new HyperLabel(new __Symbol("FxChecked1"), "Checked1");
		oDCFxFound1 = new XFixedText(this, 102, new Point(12, 64), new Dimension(200, 20), "Found1");
		oDCFxFound1.HyperLabel = new HyperLabel(new __Symbol("FxFound1"), "Found1");
		oDCFoundFx = new XFixedText(this, 103, new Point(12, 90), new Dimension(200, 20), "Found");
		oDCFoundFx.HyperLabel = new HyperLabel(new __Symbol("FoundFx"), "Found");
		oDCCheckedFx = new XFixedText(this, 104, new Point(12, 116), new Dimension(200, 20), "Checked");
		oDCCheckedFx.HyperLabel = new HyperLabel(new __Symbol("CheckedFx"), "Checked");
		oDCInFileFx = new XFixedText(this, 105, new Point(12, 142), new Dimension(200, 20), "In File");
		oDCInFileFx.HyperLabel = new HyperLabel(new __Symbol("InFileFx"), "In File");
		// The single button sits in a right column at x 302, level with the first label. It takes
		// ID 106, so the left column's sequence of IDs skips that number.
		oCCPBCancelAbort = new XPushButton(this, 106, new Point(302, 12), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		// The progress bar takes the next left-column slot at 142 + 26 = 168. It is 16 high and
		// ends at 184, so the label after it starts at 190, which keeps the same 6-pixel gap used
		// between labels.
		oDCPrintBar = new XProgressBar(this, 107, new Point(12, 168), new Dimension(260, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print");
		// From this label on, each top is again 26 below the previous one: ID 108 at 190, up to ID
		// 130 at 190 + 26 × 22 = 762.
		oDCFxRemaining1 = new XFixedText(this, 108, new Point(12, 190), new Dimension(200, 20), "Remaining1");
		oDCFxRemaining1.HyperLabel = new HyperLabel(new __Symbol("FxRemaining1"), "Remaining1");
		oDCRemainingFx = new XFixedText(this, 109, new Point(12, 216), new Dimension(200, 20), "Remaining");
		oDCRemainingFx.HyperLabel = new HyperLabel(new __Symbol("RemainingFx"), "Remaining");
		oDCFxInFile2 = new XFixedText(this, 110, new Point(12, 242), new Dimension(200, 20), "In File2");
		oDCFxInFile2.HyperLabel = new HyperLabel(new __Symbol("FxInFile2"), "In File2");
		oDCFxRemaining2 = new XFixedText(this, 111, new Point(12, 268), new Dimension(200, 20), "Remaining2");
		oDCFxRemaining2.HyperLabel = new HyperLabel(new __Symbol("FxRemaining2"), "Remaining2");
		oDCFxFound2 = new XFixedText(this, 112, new Point(12, 294), new Dimension(200, 20), "Found2");
		oDCFxFound2.HyperLabel = new HyperLabel(new __Symbol("FxFound2"), "Found2");
		oDCFxInFile3 = new XFixedText(this, 113, new Point(12, 320), new Dimension(200, 20), "In File3");
		oDCFxInFile3.HyperLabel = new HyperLabel(new __Symbol("FxInFile3"), "In File3");
		oDCFxRemaining3 = new XFixedText(this, 114, new Point(12, 346), new Dimension(200, 20), "Remaining3");
		oDCFxRemaining3.HyperLabel = new HyperLabel(new __Symbol("FxRemaining3"), "Remaining3");
		oDCFxFound3 = new XFixedText(this, 115, new Point(12, 372), new Dimension(200, 20), "Found3");
		oDCFxFound3.HyperLabel = new HyperLabel(new __Symbol("FxFound3"), "Found3");
		oDCElimDupsFx = new VO.FixedText(this, 116, new Point(12, 398), new Dimension(200, 20), "Elim Dups");
		oDCElimDupsFx.HyperLabel = new HyperLabel(new __Symbol("ElimDupsFx"), "Elim Dups");
		oDCAddRelatedFx = new VO.FixedText(this, 117, new Point(12, 424), new Dimension(200, 20), "Add Related");
		oDCAddRelatedFx.HyperLabel = new HyperLabel(new __Symbol("AddRelatedFx"), "Add Related");
		oDCCombineFx = new VO.FixedText(this, 118, new Point(12, 450), new Dimension(200, 20), "Combine");
		oDCCombineFx.HyperLabel = new HyperLabel(new __Symbol("CombineFx"), "Combine");
		// Positions follow creation order and not the numeric suffix in a name: FxInFile2 is at
		// 242 but FxChecked2 is at 476. Each control's place comes only from its own Point.
		oDCFxChecked2 = new XFixedText(this, 119, new Point(12, 476), new Dimension(200, 20), "Checked2");
		oDCFxChecked2.HyperLabel = new HyperLabel(new __Symbol("FxChecked2"), "Checked2");
		oDCFxChecked3 = new XFixedText(this, 120, new Point(12, 502), new Dimension(200, 20), "Checked3");
		oDCFxChecked3.HyperLabel = new HyperLabel(new __Symbol("FxChecked3"), "Checked3");
		oDCFxRemaining4 = new XFixedText(this, 121, new Point(12, 528), new Dimension(200, 20), "Remaining4");
		oDCFxRemaining4.HyperLabel = new HyperLabel(new __Symbol("FxRemaining4"), "Remaining4");
		oDCFxFound4 = new XFixedText(this, 122, new Point(12, 554), new Dimension(200, 20), "Found4");
		oDCFxFound4.HyperLabel = new HyperLabel(new __Symbol("FxFound4"), "Found4");
		oDCFxChecked4 = new XFixedText(this, 123, new Point(12, 580), new Dimension(200, 20), "Checked4");
		oDCFxChecked4.HyperLabel = new HyperLabel(new __Symbol("FxChecked4"), "Checked4");
		oDCFxInFile4 = new XFixedText(this, 124, new Point(12, 606), new Dimension(200, 20), "In File4");
		oDCFxInFile4.HyperLabel = new HyperLabel(new __Symbol("FxInFile4"), "In File4");
		oDCAffilFx = new VO.FixedText(this, 125, new Point(12, 632), new Dimension(200, 20), "Affil");
		oDCAffilFx.HyperLabel = new HyperLabel(new __Symbol("AffilFx"), "Affil");
		oDCFxRemaining5 = new XFixedText(this, 126, new Point(12, 658), new Dimension(200, 20), "Remaining5");
		oDCFxRemaining5.HyperLabel = new HyperLabel(new __Symbol("FxRemaining5"), "Remaining5");
		oDCFxFound5 = new XFixedText(this, 127, new Point(12, 684), new Dimension(200, 20), "Found5");
		oDCFxFound5.HyperLabel = new HyperLabel(new __Symbol("FxFound5"), "Found5");
		oDCFxChecked5 = new XFixedText(this, 128, new Point(12, 710), new Dimension(200, 20), "Checked5");
		oDCFxChecked5.HyperLabel = new HyperLabel(new __Symbol("FxChecked5"), "Checked5");
		oDCFxInFile5 = new XFixedText(this, 129, new Point(12, 736), new Dimension(200, 20), "In File5");
		oDCFxInFile5.HyperLabel = new HyperLabel(new __Symbol("FxInFile5"), "In File5");
		oDCFamilyFx = new VO.FixedText(this, 130, new Point(12, 762), new Dimension(200, 20), "Family");
		oDCFamilyFx.HyperLabel = new HyperLabel(new __Symbol("FamilyFx"), "Family");
		// A height of 828 leaves room below the last label, which ends at 762 + 20 = 782.
		Size = new Dimension(440, 828);
		__PlainLayout();
		// PostInit runs only when the object is exactly an XMergeDiag, after every label, the
		// button and the bar exist and the layout step has run.
		if (GetType() == typeof(XMergeDiag)) PostInit(args);
	}
}
