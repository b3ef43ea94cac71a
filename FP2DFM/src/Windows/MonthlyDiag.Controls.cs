// Constructor of MonthlyDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MonthlyDiag
{
	/// <summary>
	/// Creates a non-modal dialog of twelve month labels, each followed by a number box. It also
	/// has a default number box with its label, a PB Apply To All check box and an Apply To Zero
	/// button, numbered 100 to 127 in creation order. lModal is set before any control is built.
	/// Each control gets a HyperLabel named after its field less the oDC or oCC prefix, and the
	/// caption, the plain layout and PostInit follow once all exist.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MonthlyDiag(params __Usual[] args) : base(args)
	{
		// Shown beside the Account Code window, which reads and closes it (XCloseDiags).
		lModal = false;
		// The default box is created first with ID 100, while its label oDCDefaultFx comes near
		// the end with ID 126. So the box sits at x 12, y 12, and its label sits in the second
		// column at y 148.
		oDCDefaultSLE = new XNumberSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDefaultSLE.HyperLabel = new HyperLabel(new __Symbol("DefaultSLE"), "Default");
		// oCCPBApplyToAll keeps its oCC prefix and PB name but is built as an XCheckBox.
		oCCPBApplyToAll = new XCheckBox(this, 101, new Point(12, 40), new Dimension(200, 20), "PB Apply To All");
		oCCPBApplyToAll.HyperLabel = new HyperLabel(new __Symbol("PBApplyToAll"), "PB Apply To All");
		// Month rows alternate a 20-high label and a 22-high box, so the steps alternate 26 and
		// 28: Jan label at 66, Jan box at 92, Feb label at 120, Feb box at 146.
		oDCJanFx = new XFixedText10(this, 102, new Point(12, 66), new Dimension(200, 20), "Jan");
		oDCJanFx.HyperLabel = new HyperLabel(new __Symbol("JanFx"), "Jan");
		oDCJanSLE = new XNumberSLE(this, 103, new Point(12, 92), new Dimension(200, 22));
		oDCJanSLE.HyperLabel = new HyperLabel(new __Symbol("JanSLE"), "Jan");
		oDCFebFx = new XFixedText10(this, 104, new Point(12, 120), new Dimension(200, 20), "Feb");
		oDCFebFx.HyperLabel = new HyperLabel(new __Symbol("FebFx"), "Feb");
		oDCFebSLE = new XNumberSLE(this, 105, new Point(12, 146), new Dimension(200, 22));
		oDCFebSLE.HyperLabel = new HyperLabel(new __Symbol("FebSLE"), "Feb");
		oDCMarFx = new XFixedText10(this, 106, new Point(12, 174), new Dimension(200, 20), "Mar");
		oDCMarFx.HyperLabel = new HyperLabel(new __Symbol("MarFx"), "Mar");
		oDCMarSLE = new XNumberSLE(this, 107, new Point(12, 200), new Dimension(200, 22));
		oDCMarSLE.HyperLabel = new HyperLabel(new __Symbol("MarSLE"), "Mar");
		oDCAprFx = new XFixedText10(this, 108, new Point(12, 228), new Dimension(200, 20), "Apr");
		oDCAprFx.HyperLabel = new HyperLabel(new __Symbol("AprFx"), "Apr");
		oDCAprSLE = new XNumberSLE(this, 109, new Point(12, 254), new Dimension(200, 22));
		oDCAprSLE.HyperLabel = new HyperLabel(new __Symbol("AprSLE"), "Apr");
		oDCMayFx = new XFixedText10(this, 110, new Point(12, 282), new Dimension(200, 20), "May");
		oDCMayFx.HyperLabel = new HyperLabel(new __Symbol("MayFx"), "May");
		oDCMaySLE = new XNumberSLE(this, 111, new Point(12, 308), new Dimension(200, 22));
		oDCMaySLE.HyperLabel = new HyperLabel(new __Symbol("MaySLE"), "May");
		oDCJunFx = new XFixedText10(this, 112, new Point(12, 336), new Dimension(200, 20), "Jun");
		oDCJunFx.HyperLabel = new HyperLabel(new __Symbol("JunFx"), "Jun");
		oDCJunSLE = new XNumberSLE(this, 113, new Point(12, 362), new Dimension(200, 22));
		oDCJunSLE.HyperLabel = new HyperLabel(new __Symbol("JunSLE"), "Jun");
		oDCJulFx = new XFixedText10(this, 114, new Point(12, 390), new Dimension(200, 20), "Jul");
		oDCJulFx.HyperLabel = new HyperLabel(new __Symbol("JulFx"), "Jul");
		oDCJulSLE = new XNumberSLE(this, 115, new Point(12, 416), new Dimension(200, 22));
		oDCJulSLE.HyperLabel = new HyperLabel(new __Symbol("JulSLE"), "Jul");
		oDCAugFx = new XFixedText10(this, 116, new Point(12, 444), new Dimension(200, 20), "Aug");
		oDCAugFx.HyperLabel = new HyperLabel(new __Symbol("AugFx"), "Aug");
		oDCAugSLE = new XNumberSLE(this, 117, new Point(12, 470), new Dimension(200, 22));
		oDCAugSLE.HyperLabel = new HyperLabel(new __Symbol("AugSLE"), "Aug");
		oDCSepFx = new XFixedText10(this, 118, new Point(12, 498), new Dimension(200, 20), "Sep");
		oDCSepFx.HyperLabel = new HyperLabel(new __Symbol("SepFx"), "Sep");
		oDCSepSLE = new XNumberSLE(this, 119, new Point(12, 524), new Dimension(200, 22));
		oDCSepSLE.HyperLabel = new HyperLabel(new __Symbol("SepSLE"), "Sep");
		// The Oct label is the last control in the left column at 552. The Oct box starts the
		// second column at x 302, y 12, so that month is split across columns.
		oDCOctFx = new XFixedText10(this, 120, new Point(12, 552), new Dimension(200, 20), "Oct");
		oDCOctFx.HyperLabel = new HyperLabel(new __Symbol("OctFx"), "Oct");
		oDCOctSLE = new XNumberSLE(this, 121, new Point(302, 12), new Dimension(200, 22));
		oDCOctSLE.HyperLabel = new HyperLabel(new __Symbol("OctSLE"), "Oct");
		oDCNovFx = new XFixedText10(this, 122, new Point(302, 40), new Dimension(200, 20), "Nov");
		oDCNovFx.HyperLabel = new HyperLabel(new __Symbol("NovFx"), "Nov");
		oDCNovSLE = new XNumberSLE(this, 123, new Point(302, 66), new Dimension(200, 22));
		oDCNovSLE.HyperLabel = new HyperLabel(new __Symbol("NovSLE"), "Nov");
		// The Dec label and box sit at 94 and 120, followed by the default label at 148.
		oDCDecFx = new XFixedText10(this, 124, new Point(302, 94), new Dimension(200, 20), "Dec");
		oDCDecFx.HyperLabel = new HyperLabel(new __Symbol("DecFx"), "Dec");
		oDCDecSLE = new XNumberSLE(this, 125, new Point(302, 120), new Dimension(200, 22));
		oDCDecSLE.HyperLabel = new HyperLabel(new __Symbol("DecSLE"), "Dec");
		oDCDefaultFx = new XFixedText10(this, 126, new Point(302, 148), new Dimension(200, 20), "Default");
		oDCDefaultFx.HyperLabel = new HyperLabel(new __Symbol("DefaultFx"), "Default");
		// This is the only button, alone in a third column at x 602, y 12.
		oCCPBApplyToZero = new XPushButton10(this, 127, new Point(602, 12), new Dimension(110, 26), "Apply To Zero");
		oCCPBApplyToZero.HyperLabel = new HyperLabel(new __Symbol("PBApplyToZero"), "Apply To Zero");
		Caption = "Monthly Diag";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(MonthlyDiag))
		{
			// PostInit gets the same argument array that the base constructor received.
			PostInit(args);
		}
	}
}
