// Constructor of TabList: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabList
{
	/// <summary>
	/// Same positional names as TabGroup: args[0] is oOwner, args[1] iCtlID, args[2] oServer and
	/// args[3] uExtra.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oOwner", "iCtlID", "oServer", "uExtra" })]
	public TabList(params __Usual[] args) : base(args)
	{
		// oParentWD falls back to args[0] only if the base constructor left it null; with no
		// arguments it stays null.
		if (oParentWD == null && args.Length > 0) oParentWD = __Usual.ToObject(args[0]);
		// The four list edit boxes take IDs 100 to 103 and sit at y 12, 40, 68 and 96, which is 22
		// high plus a 6-pixel gap each.
		oDCList1SLE = new XListSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCList1SLE.HyperLabel = new HyperLabel(new __Symbol("List1SLE"), "List 1");
		oDCList2SLE = new XListSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCList2SLE.HyperLabel = new HyperLabel(new __Symbol("List2SLE"), "List 2");
		oDCList3SLE = new XListSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCList3SLE.HyperLabel = new HyperLabel(new __Symbol("List3SLE"), "List 3");
		oDCList4SLE = new XListSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCList4SLE.HyperLabel = new HyperLabel(new __Symbol("List4SLE"), "List 4");
		// The Skip boxes switch to a 26-pixel pitch because check boxes are 20 high: 124 to 202,
		// IDs 104 to 107.
		oDCSkip1CBX = new XCheckBox(this, 104, new Point(12, 124), new Dimension(200, 20), "Skip 1");
		oDCSkip1CBX.HyperLabel = new HyperLabel(new __Symbol("Skip1CBX"), "Skip 1");
		oDCSkip2CBX = new XCheckBox(this, 105, new Point(12, 150), new Dimension(200, 20), "Skip 2");
		oDCSkip2CBX.HyperLabel = new HyperLabel(new __Symbol("Skip2CBX"), "Skip 2");
		oDCSkip3CBX = new XCheckBox(this, 106, new Point(12, 176), new Dimension(200, 20), "Skip 3");
		oDCSkip3CBX.HyperLabel = new HyperLabel(new __Symbol("Skip3CBX"), "Skip 3");
		oDCSkip4CBX = new XCheckBox(this, 107, new Point(12, 202), new Dimension(200, 20), "Skip 4");
		oDCSkip4CBX.HyperLabel = new HyperLabel(new __Symbol("Skip4CBX"), "Skip 4");
		// The Exclude boxes continue the same pitch from 228 to 306 with IDs 108 to 111, and Match
		// All follows at 332.
		oDCExclude1CBX = new XCheckBox(this, 108, new Point(12, 228), new Dimension(200, 20), "Exclude 1");
		oDCExclude1CBX.HyperLabel = new HyperLabel(new __Symbol("Exclude1CBX"), "Exclude 1");
		oDCExclude2CBX = new XCheckBox(this, 109, new Point(12, 254), new Dimension(200, 20), "Exclude 2");
		oDCExclude2CBX.HyperLabel = new HyperLabel(new __Symbol("Exclude2CBX"), "Exclude 2");
		oDCExclude3CBX = new XCheckBox(this, 110, new Point(12, 280), new Dimension(200, 20), "Exclude 3");
		oDCExclude3CBX.HyperLabel = new HyperLabel(new __Symbol("Exclude3CBX"), "Exclude 3");
		oDCExclude4CBX = new XCheckBox(this, 111, new Point(12, 306), new Dimension(200, 20), "Exclude 4");
		oDCExclude4CBX.HyperLabel = new HyperLabel(new __Symbol("Exclude4CBX"), "Exclude 4");
		oDCMatchAllCBX = new XCheckBox(this, 112, new Point(12, 332), new Dimension(200, 20), "Match All");
		oDCMatchAllCBX.HyperLabel = new HyperLabel(new __Symbol("MatchAllCBX"), "Match All");
		// The date edit boxes return to the 28-pixel pitch (358, then 386), so the Date Skip box
		// lands at 386 + 28 = 414.
		oDCDate1SLE = new XDateSLE(this, 113, new Point(12, 358), new Dimension(200, 22));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date 1");
		oDCDate2SLE = new XDateSLE(this, 114, new Point(12, 386), new Dimension(200, 22));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date 2");
		oDCDateSkipCBX = new XCheckBox(this, 115, new Point(12, 414), new Dimension(200, 20), "Date Skip");
		oDCDateSkipCBX.HyperLabel = new HyperLabel(new __Symbol("DateSkipCBX"), "Date Skip");
		oDCDateExcludeCBX = new XCheckBox(this, 116, new Point(12, 440), new Dimension(200, 20), "Date Exclude");
		oDCDateExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("DateExcludeCBX"), "Date Exclude");
		// The mail date fields repeat the shape of the date group at 466 and 494. Their Skip box
		// at 522 is the last control in the first column.
		oDCMailDate1SLE = new XDateSLE(this, 117, new Point(12, 466), new Dimension(200, 22));
		oDCMailDate1SLE.HyperLabel = new HyperLabel(new __Symbol("MailDate1SLE"), "Mail Date 1");
		oDCMailDate2SLE = new XDateSLE(this, 118, new Point(12, 494), new Dimension(200, 22));
		oDCMailDate2SLE.HyperLabel = new HyperLabel(new __Symbol("MailDate2SLE"), "Mail Date 2");
		oDCMailDateSkipCBX = new XCheckBox(this, 119, new Point(12, 522), new Dimension(200, 20), "Mail Date Skip");
		oDCMailDateSkipCBX.HyperLabel = new HyperLabel(new __Symbol("MailDateSkipCBX"), "Mail Date Skip");
		// This last check box opens a second column at x 292, row 12. The first column ends at x
		// 212 (12 + 200), which leaves 80 pixels between the columns. IDs run 100 to 120 without
		// gaps, so a new control needs 121 or another unused value.
		oDCMailDateExcludeCBX = new XCheckBox(this, 120, new Point(292, 12), new Dimension(200, 20), "Mail Date Exclude");
		oDCMailDateExcludeCBX.HyperLabel = new HyperLabel(new __Symbol("MailDateExcludeCBX"), "Mail Date Exclude");
		__PlainLayout();
		// Absent arguments become NIL, and PostInit's fourth argument is NIL whatever the caller
		// passed.
		PostInit(args.Length > 0 ? args[0] : __Usual._NIL, args.Length > 1 ? args[1] : __Usual._NIL, args.Length > 2 ? args[2] : __Usual._NIL, __Usual._NIL);
	}
}
