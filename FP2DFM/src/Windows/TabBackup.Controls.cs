// Constructor of TabBackup: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabBackup
{
	/// <summary>
	/// The attribute names the untyped args oWindow, oResourceID and iCtlID. The same args array
	/// goes to the base constructor and, later, to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabBackup(params __Usual[] args) : base(args)
	{
		// Control IDs start at 100 and rise by one in creation order, up to 117 for the Select
		// button. The folder and day boxes stack at x 12. Each is 22 high with a 6-pixel gap, so y
		// steps by 28: 12, 40, 68 and on to 208.
		oDCBackFolderSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		// The HyperLabel symbol repeats the field name without its oDC prefix, so rename both
		// together.
		oDCBackFolderSLE.HyperLabel = new HyperLabel(new __Symbol("BackFolderSLE"), "Back Folder");
		oDCSundaySLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCSundaySLE.HyperLabel = new HyperLabel(new __Symbol("SundaySLE"), "Sunday");
		oDCMondaySLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCMondaySLE.HyperLabel = new HyperLabel(new __Symbol("MondaySLE"), "Monday");
		oDCTuesdaySLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCTuesdaySLE.HyperLabel = new HyperLabel(new __Symbol("TuesdaySLE"), "Tuesday");
		oDCWednesdaySLE = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCWednesdaySLE.HyperLabel = new HyperLabel(new __Symbol("WednesdaySLE"), "Wednesday");
		// Friday is created before Thursday, so Friday holds ID 105 and Thursday holds 106.
		// Anything that refers to these boxes by ID must use these numbers, not weekday order.
		oDCFridaySLE = new XTextSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCFridaySLE.HyperLabel = new HyperLabel(new __Symbol("FridaySLE"), "Friday");
		oDCThursdaySLE = new XTextSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCThursdaySLE.HyperLabel = new HyperLabel(new __Symbol("ThursdaySLE"), "Thursday");
		oDCSaturdaySLE = new XTextSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCSaturdaySLE.HyperLabel = new HyperLabel(new __Symbol("SaturdaySLE"), "Saturday");
		// Labels are 20 high, so from here y steps by 26: 236, 262 and on to 418 for Sunday.
		oDCBackFolderFx = new VO.FixedText(this, 108, new Point(12, 236), new Dimension(200, 20), "Back Folder");
		oDCBackFolderFx.HyperLabel = new HyperLabel(new __Symbol("BackFolderFx"), "Back Folder");
		oDCMondayFx = new VO.FixedText(this, 109, new Point(12, 262), new Dimension(200, 20), "Monday");
		oDCMondayFx.HyperLabel = new HyperLabel(new __Symbol("MondayFx"), "Monday");
		oDCTuesdayFx = new VO.FixedText(this, 110, new Point(12, 288), new Dimension(200, 20), "Tuesday");
		oDCTuesdayFx.HyperLabel = new HyperLabel(new __Symbol("TuesdayFx"), "Tuesday");
		oDCWednesdayFx = new VO.FixedText(this, 111, new Point(12, 314), new Dimension(200, 20), "Wednesday");
		oDCWednesdayFx.HyperLabel = new HyperLabel(new __Symbol("WednesdayFx"), "Wednesday");
		oDCThursdayFx = new VO.FixedText(this, 112, new Point(12, 340), new Dimension(200, 20), "Thursday");
		oDCThursdayFx.HyperLabel = new HyperLabel(new __Symbol("ThursdayFx"), "Thursday");
		oDCFridayFx = new VO.FixedText(this, 113, new Point(12, 366), new Dimension(200, 20), "Friday");
		oDCFridayFx.HyperLabel = new HyperLabel(new __Symbol("FridayFx"), "Friday");
		oDCSaturdayFx = new VO.FixedText(this, 114, new Point(12, 392), new Dimension(200, 20), "Saturday");
		oDCSaturdayFx.HyperLabel = new HyperLabel(new __Symbol("SaturdayFx"), "Saturday");
		oDCSundayFx = new VO.FixedText(this, 115, new Point(12, 418), new Dimension(200, 20), "Sunday");
		oDCSundayFx.HyperLabel = new HyperLabel(new __Symbol("SundayFx"), "Sunday");
		// The group box ends the column at y 444 (418 + 20 + 6). It is 240 wide, wider than the
		// 200-pixel controls above it.
		oDCFileNameGB = new VO.GroupBox(this, 116, new Point(12, 444), new Dimension(240, 20), "File Name");
		oDCFileNameGB.HyperLabel = new HyperLabel(new __Symbol("FileNameGB"), "File Name");
		// The button stands apart at x 312, level with the folder box at y 12.
		oCCPBSelect = new XPushButton(this, 117, new Point(312, 12), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		// Runs only after every control above exists, and before PostInit.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabBackup))
		{
			// For an object of a class derived from TabBackup, GetType() returns the derived type,
			// so this call is skipped here.
			PostInit(args);
		}
	}
}
