// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class KeyChangeWindow
{
	/// <summary>
	/// The positional arguments are oWindow, oResourceID and iCtlID, and the array is passed whole
	/// to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public KeyChangeWindow(params __Usual[] args) : base(args)
	{
		// Absent or null arguments give a NIL owner and a NIL control id.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Controls fill x 10 from y 10 in 24-pixel steps; after the 20th (id 119 at y 466) the
		// next field control starts a second column at x 280. Ids follow creation order from 100.
		oDCFxType = new XFixedText(this, 100, new Point(10, 10), new Dimension(250, 20), "");
		oDCLookupSLE = new XLookupCtrl(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCLookupSLE.HyperLabel = new HyperLabel(new __Symbol("LookupSLE"), "Lookup");
		oDCNameFx = new XFixedText(this, 102, new Point(10, 58), new Dimension(250, 20), "Name:");
		oDCAccSLE = new XMainSLE(this, 103, new Point(10, 82), new Dimension(250, 20));
		oDCAccSLE.HyperLabel = new HyperLabel(new __Symbol("AccSLE"), "Acc");
		oDCFileFx = new XFixedText(this, 104, new Point(10, 106), new Dimension(250, 20), "File:");
		oDCCompanySLE = new XTextSLE(this, 105, new Point(10, 130), new Dimension(250, 20));
		oDCCompanySLE.HyperLabel = new HyperLabel(new __Symbol("CompanySLE"), "Company");
		// Some labels use the unqualified FixedText, PushButton and CheckBox names, resolved
		// through the using directives, while others use the X-prefixed classes; either way they
		// take the same 250 by 20 box.
		oDCCompanyFx = new FixedText(this, 106, new Point(10, 154), new Dimension(250, 20), "Company:");
		oDCNewLookupSLE = new XTextSLE(this, 107, new Point(10, 178), new Dimension(250, 20));
		oDCNewLookupSLE.HyperLabel = new HyperLabel(new __Symbol("NewLookupSLE"), "New Lookup");
		oDCPrefixSLE = new XPrefixSLE(this, 108, new Point(10, 202), new Dimension(250, 20));
		oDCPrefixSLE.HyperLabel = new HyperLabel(new __Symbol("PrefixSLE"), "Prefix");
		oDCFNameSLE = new XTextSLE(this, 109, new Point(10, 226), new Dimension(250, 20));
		oDCFNameSLE.HyperLabel = new HyperLabel(new __Symbol("FNameSLE"), "F Name");
		oDCMNameSLE = new XTextSLE(this, 110, new Point(10, 250), new Dimension(250, 20));
		oDCMNameSLE.HyperLabel = new HyperLabel(new __Symbol("MNameSLE"), "M Name");
		oDCLNameSLE = new XTextSLE(this, 111, new Point(10, 274), new Dimension(250, 20));
		oDCLNameSLE.HyperLabel = new HyperLabel(new __Symbol("LNameSLE"), "L Name");
		oDCSuffixSLE = new XTextSLE(this, 112, new Point(10, 298), new Dimension(250, 20));
		oDCSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("SuffixSLE"), "Suffix");
		oDCPrefixFx = new FixedText(this, 113, new Point(10, 322), new Dimension(250, 20), "Prefix:");
		oDCFirstNameFx = new FixedText(this, 114, new Point(10, 346), new Dimension(250, 20), "First Name:");
		oDCMidNameFx = new FixedText(this, 115, new Point(10, 370), new Dimension(250, 20), "Mid Name:");
		oDCLastNameFx = new FixedText(this, 116, new Point(10, 394), new Dimension(250, 20), "Last Name:");
		oDCSuffixFx = new FixedText(this, 117, new Point(10, 418), new Dimension(250, 20), "Suffix:");
		oDCAddrFx = new XFixedText(this, 118, new Point(10, 442), new Dimension(250, 20), "Addr:");
		oDCKeyTypeSLE = new XKeyTypeSLE(this, 119, new Point(10, 466), new Dimension(250, 20));
		oDCKeyTypeSLE.HyperLabel = new HyperLabel(new __Symbol("KeyTypeSLE"), "Key Type");
		// Id 120 is the 21st control and opens the second column at y 10.
		oDCKeyTypeFx = new FixedText(this, 120, new Point(280, 10), new Dimension(250, 20), "Key Type:");
		// Buttons sit at x 560 in 30-pixel steps, with Start at 10 and Cancel at 40. They take no
		// field row, so the next label continues the second column at y 34.
		oCCPBStart = new PushButton(this, 121, new Point(560, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new PushButton(this, 122, new Point(560, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCLookupFx = new FixedText(this, 123, new Point(280, 34), new Dimension(250, 20), "Lookup:");
		oDCFxHelp = new XFixedText(this, 124, new Point(280, 58), new Dimension(250, 20), "");
		oDCGlobalCBX = new CheckBox(this, 125, new Point(280, 82), new Dimension(250, 20), "Global");
		oDCGlobalCBX.HyperLabel = new HyperLabel(new __Symbol("GlobalCBX"), "Global");
		oDCPrintBar = new XProgressBar(this, 126, new Point(280, 106), new Dimension(250, 20));
		Caption = "Key Change Window";
		// Width 690 = 560 + 110 + 20; height 536 = 466 + 20 + 50, from KeyTypeSLE.
		Size = new Dimension(690, 536);
		__PlainLayout();
		// PostInit runs after layout with the owner, the control id and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
