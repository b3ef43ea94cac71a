// Constructor of LogEditWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class LogEditWindow
{
	/// <summary>
	/// Creates thirteen controls, numbered 100 to 112 in creation order. They are description and
	/// date boxes, a multi-line log box, help and candidate labels, bold description and date
	/// labels, a Fec Memo check box and five XPushButton10 buttons. Each gets a HyperLabel named
	/// after its field less the oDC or oCC prefix, and the caption, the plain layout and PostInit
	/// follow once all exist.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public LogEditWindow(params __Usual[] args) : base(args)
	{
		oDCDescSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCDateSLE = new XDateSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		// The log box is 280 by 80 at y 68 and ends at 148, so the help line sits at 154 after a
		// 6-pixel gap.
		oDCLogMLE = new XMultiLineEdit(this, 102, new Point(12, 68), new Dimension(280, 80));
		oDCLogMLE.HyperLabel = new HyperLabel(new __Symbol("LogMLE"), "Log");
		oDCFxHelp = new XHelpText(this, 103, new Point(12, 154), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The labels step 26 from 180: candidate, then the bold description and date labels.
		oDCFxCandidate = new XFixedText10(this, 104, new Point(12, 180), new Dimension(200, 20), "Candidate");
		oDCFxCandidate.HyperLabel = new HyperLabel(new __Symbol("FxCandidate"), "Candidate");
		oDCDescFx = new XFixedText10Bold(this, 105, new Point(12, 206), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		oDCDateFx = new XFixedText10Bold(this, 106, new Point(12, 232), new Dimension(200, 20), "Date");
		oDCDateFx.HyperLabel = new HyperLabel(new __Symbol("DateFx"), "Date");
		// oDCFECMemoCBX is the one control built from plain CheckBox rather than an X-prefixed
		// class.
		oDCFECMemoCBX = new CheckBox(this, 107, new Point(12, 258), new Dimension(200, 20), "Fec Memo");
		oDCFECMemoCBX.HyperLabel = new HyperLabel(new __Symbol("FECMemoCBX"), "Fec Memo");
		// Buttons at x 312 step 32, from 12 to 140.
		oCCPBSAVE = new XPushButton10(this, 108, new Point(312, 12), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBCLOSE = new XPushButton10(this, 109, new Point(312, 44), new Dimension(110, 26), "Close");
		oCCPBCLOSE.HyperLabel = new HyperLabel(new __Symbol("PBCLOSE"), "Close");
		oCCPBPrintAbort = new XPushButton10(this, 110, new Point(312, 76), new Dimension(110, 26), "Print Abort");
		oCCPBPrintAbort.HyperLabel = new HyperLabel(new __Symbol("PBPrintAbort"), "Print Abort");
		oCCPBDelete = new XPushButton10(this, 111, new Point(312, 108), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBCandidate = new XPushButton10(this, 112, new Point(312, 140), new Dimension(110, 26), "Candidate");
		oCCPBCandidate.HyperLabel = new HyperLabel(new __Symbol("PBCandidate"), "Candidate");
		Caption = "Log Edit Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(LogEditWindow))
		{
			// PostInit gets the same argument array that the base constructor received.
			PostInit(args);
		}
	}
}
