// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ChkRegBuildWin
{
	/// <summary>
	/// The attribute names the three positions of args for callers using the Clipper convention:
	/// slot 0 is the owner window, slot 1 the resource id and slot 2 the control id. The whole
	/// array also reaches the base constructor before this body runs.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ChkRegBuildWin(params __Usual[] args) : base(args)
	{
		// Each slot is read only when args is non-null and long enough. A call with no arguments,
		// a null array or a short array therefore yields NIL instead of an index exception.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Fields fill one column at x 10, each 20 high on a 24-pixel step, and ids count up from
		// 100 in creation order. So Date1SLE gets 100 at y 10, and CheckedFx, the fifteenth row,
		// gets 116 at y 346.
		oDCDate1SLE = new XDateSLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
		oDCACodeSLE = new XGLCheckSLE(this, 102, new Point(10, 58), new Dimension(250, 20));
		oDCACodeSLE.HyperLabel = new HyperLabel(new __Symbol("ACodeSLE"), "A Code");
		// ACodeDSLE sits on the row below ACodeSLE and carries the same caption, "A Code"; only
		// the HyperLabel symbols tell the two apart.
		oDCACodeDSLE = new XDescControl(this, 103, new Point(10, 82), new Dimension(250, 20));
		oDCACodeDSLE.HyperLabel = new HyperLabel(new __Symbol("ACodeDSLE"), "A Code");
		oDCWrittenCBX = new VO.CheckBox(this, 104, new Point(10, 106), new Dimension(250, 20), "Written");
		oDCWrittenCBX.HyperLabel = new HyperLabel(new __Symbol("WrittenCBX"), "Written");
		// Push buttons take ids from the same sequence but no rows. They stand in their own column
		// at x 290, which is 30 past the field column's right edge of 260, stepping 30 down: Start
		// at y 10, Cancel at y 40. PeriodGB therefore still takes the next field row, y 130.
		oCCPBStart = new XPushButton(this, 105, new Point(290, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButton(this, 106, new Point(290, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// The group box, fixed texts and progress bar below get no HyperLabel. Only edit fields,
		// check boxes and buttons are given one here.
		oDCPeriodGB = new VO.GroupBox(this, 107, new Point(10, 130), new Dimension(250, 20), "Period");
		oDCToFx = new VO.FixedText(this, 108, new Point(10, 154), new Dimension(250, 20), "To:");
		oDCFromFx = new VO.FixedText(this, 109, new Point(10, 178), new Dimension(250, 20), "From:");
		oDCFxHelp = new XFixedText(this, 110, new Point(10, 202), new Dimension(250, 20), "");
		oDCProgressBar = new XProgressBar(this, 111, new Point(10, 226), new Dimension(250, 20));
		oDCDefaultFx = new VO.FixedText(this, 112, new Point(10, 250), new Dimension(250, 20), "Default:");
		oDCFixedFx = new XFixedText(this, 113, new Point(10, 274), new Dimension(250, 20), "Fixed:");
		oDCFxFixed = new XFixedText(this, 114, new Point(10, 298), new Dimension(250, 20), "");
		oDCFxChecked = new XFixedText(this, 115, new Point(10, 322), new Dimension(250, 20), "");
		oDCCheckedFx = new XFixedText(this, 116, new Point(10, 346), new Dimension(250, 20), "Checked:");
		Caption = "Chk Reg Build Win";
		// Width 420 is the button column's right edge, 290 + 110 = 400, plus 20. Height 416 is the
		// lowest row's bottom, 346 + 20 = 366, plus 50.
		Size = new Dimension(420, 416);
		__PlainLayout();
		PostInit(oWindow, __Usual._NIL);
	}
}
