// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class StandardizeWin
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public StandardizeWin(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		oCCPBStart = new PushButton(this, 100, new Point(290, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new PushButton(this, 101, new Point(290, 40), new Dimension(110, 24), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		oDCPrintBar = new XProgressBar(this, 102, new Point(10, 10), new Dimension(250, 20));
		oDCRichEdit1 = new RichEdit(this, 103, new Point(10, 34), new Dimension(250, 68));
		oDCRichEdit1.HyperLabel = new HyperLabel(new __Symbol("RichEdit1"), "Rich Edit1");
		oDCMasterCheckedFx = new XFixedText(this, 104, new Point(10, 106), new Dimension(250, 20), "Master Checked:");
		oDCMasterFixedFx = new XFixedText(this, 105, new Point(10, 130), new Dimension(250, 20), "Master Fixed:");
		oDCFxMasterFixed = new XFixedText(this, 106, new Point(10, 154), new Dimension(250, 20), "");
		oDCFxMasterChecked = new XFixedText(this, 107, new Point(10, 178), new Dimension(250, 20), "");
		oDCMasterFx = new XFixedText(this, 108, new Point(10, 202), new Dimension(250, 20), "Master:");
		Master2FixedCountLabel = new XFixedText(this, 109, new Point(10, 226), new Dimension(250, 20), "Master2 Fixed Count:");
		oDCFxMastr2Checked = new XFixedText(this, 110, new Point(10, 250), new Dimension(250, 20), "");
		oDCMastr2Fx = new XFixedText(this, 111, new Point(10, 274), new Dimension(250, 20), "Mastr2");
		oDCMastr2CheckedFx = new XFixedText(this, 112, new Point(10, 298), new Dimension(250, 20), "Mastr2 Checked:");
		Master2FixedLabel = new XFixedText(this, 113, new Point(10, 322), new Dimension(250, 20), "Master2 Fixed:");
		Caption = "Standardize Win";
		Size = new Dimension(420, 392);
		__PlainLayout();
		PostInit(oWindow, __Usual._NIL);
	}
}
