// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class VoterFileImport
{
	/// <summary>
	/// Builds the voter file import window by creating every declared control at a fixed position,
	/// with ids running from 100 to 117 in creation order. Input controls and buttons also get a
	/// HyperLabel whose symbol matches the field name without its prefix. The constructor sets the
	/// caption and window size after all controls exist, then calls __PlainLayout and PostInit.
	/// Left-column controls sit at x 10 and step 24 pixels down from y 10, and push buttons sit at
	/// x 290 and step 30.
	/// </summary>
	protected XComboBox oDCImportTypeCMB;
	protected XTextSLE oDCFileNameSLE;
	protected XPushButton oCCPBStart;
	protected XGroupBox oDCVHistFileNameGB;
	protected XTextSLE oDCVHistFileNameSLE;
	protected XPushButton oCCPBVHistSelect;
	protected XTextSLE oDCCountySLE;
	protected XTextSLE oDCCongSLE;
	protected XTextSLE oDCSenateSLE;
	protected XTextSLE oDCHouseSLE;
	protected XCheckBox oDCCapsCBX;
	protected XCheckBox oDCFastCBX;
	protected XCheckBox oDCDeleteOldCBX;
	protected XFixedText oDCFxChecked;
	protected XFixedText oDCFxAdded;
	protected XFixedText oDCFxUpdate;
	protected XHelpText HelpText;
	protected XProgressBar oDCPrintBar;

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public VoterFileImport(params __Usual[] args) : base(args)
	{
		// Arguments follow the ClipperCallingConvention order oWindow, oResourceID, iCtlID. A null
		// or short args array gives NIL for each missing one, and oResourceID is not read here.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids are given one by one in creation order, so inserting a control here changes the id
		// of every control created after it.
		oDCImportTypeCMB = new XComboBox(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCImportTypeCMB.HyperLabel = new HyperLabel(new __Symbol("ImportTypeCMB"), "Import Type");
		// Each pair uses the same text for display and value, and codes shorter than four
		// characters are padded with spaces, as in "VV  ". The padding is part of the value the
		// combo box returns.
		oDCImportTypeCMB.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { "ARIS", "ARIS" }), new __Array(new __Usual[] { "FLBE", "FLBE" }), new __Array(new __Usual[] { "GASS", "GASS" }), new __Array(new __Usual[] { "GEOV", "GEOV" }), new __Array(new __Usual[] { "NCBE", "NCBE" }), new __Array(new __Usual[] { "NJBE", "NJBE" }), new __Array(new __Usual[] { "NYBE", "NYBE" }), new __Array(new __Usual[] { "OHB1", "OHB1" }), new __Array(new __Usual[] { "OHB2", "OHB2" }), new __Array(new __Usual[] { "OHB3", "OHB3" }), new __Array(new __Usual[] { "OHSS", "OHSS" }), new __Array(new __Usual[] { "OKVH", "OKVH" }), new __Array(new __Usual[] { "OKVR", "OKVR" }), new __Array(new __Usual[] { "RNC ", "RNC " }), new __Array(new __Usual[] { "RNCH", "RNCH" }), new __Array(new __Usual[] { "RPV ", "RPV " }), new __Array(new __Usual[] { "VABE", "VABE" }), new __Array(new __Usual[] { "VABU", "VABU" }), new __Array(new __Usual[] { "VABV", "VABV" }), new __Array(new __Usual[] { "VV  ", "VV  " }) }));
		oDCFileNameSLE = new XTextSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// Buttons use their own spacing: y 10 for Start and y 40 for V Hist Select, while the left
		// column steps 24.
		oCCPBStart = new XPushButton(this, 102, new Point(290, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		// The group box takes a row of its own at y 58 with a height of 20, so it sits above the V
		// Hist file name box instead of enclosing it.
		oDCVHistFileNameGB = new XGroupBox(this, 103, new Point(10, 58), new Dimension(250, 20), "V Hist File Name");
		oDCVHistFileNameSLE = new XTextSLE(this, 104, new Point(10, 82), new Dimension(250, 20));
		oDCVHistFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("VHistFileNameSLE"), "V Hist File Name");
		oCCPBVHistSelect = new XPushButton(this, 105, new Point(290, 40), new Dimension(110, 24), "V Hist Select");
		oCCPBVHistSelect.HyperLabel = new HyperLabel(new __Symbol("PBVHistSelect"), "V Hist Select");
		oDCCountySLE = new XTextSLE(this, 106, new Point(10, 106), new Dimension(250, 20));
		oDCCountySLE.HyperLabel = new HyperLabel(new __Symbol("CountySLE"), "County");
		oDCCongSLE = new XTextSLE(this, 107, new Point(10, 130), new Dimension(250, 20));
		oDCCongSLE.HyperLabel = new HyperLabel(new __Symbol("CongSLE"), "Cong");
		oDCSenateSLE = new XTextSLE(this, 108, new Point(10, 154), new Dimension(250, 20));
		oDCSenateSLE.HyperLabel = new HyperLabel(new __Symbol("SenateSLE"), "Senate");
		oDCHouseSLE = new XTextSLE(this, 109, new Point(10, 178), new Dimension(250, 20));
		oDCHouseSLE.HyperLabel = new HyperLabel(new __Symbol("HouseSLE"), "House");
		oDCCapsCBX = new XCheckBox(this, 110, new Point(10, 202), new Dimension(250, 20), "Caps");
		oDCCapsCBX.HyperLabel = new HyperLabel(new __Symbol("CapsCBX"), "Caps");
		oDCFastCBX = new XCheckBox(this, 111, new Point(10, 226), new Dimension(250, 20), "Fast");
		oDCFastCBX.HyperLabel = new HyperLabel(new __Symbol("FastCBX"), "Fast");
		oDCDeleteOldCBX = new XCheckBox(this, 112, new Point(10, 250), new Dimension(250, 20), "Delete Old");
		oDCDeleteOldCBX.HyperLabel = new HyperLabel(new __Symbol("DeleteOldCBX"), "Delete Old");
		// These three texts start empty and, unlike the inputs, get no HyperLabel.
		oDCFxChecked = new XFixedText(this, 113, new Point(10, 274), new Dimension(250, 20), "");
		oDCFxAdded = new XFixedText(this, 114, new Point(10, 298), new Dimension(250, 20), "");
		oDCFxUpdate = new XFixedText(this, 115, new Point(10, 322), new Dimension(250, 20), "");
		HelpText = new XHelpText(this, 116, new Point(10, 346), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 117, new Point(10, 370), new Dimension(250, 20));
		Caption = "Voter File Import";
		// A height of 440 leaves room below the last column row, which starts at 370 and is 20
		// high.
		Size = new Dimension(420, 440);
		__PlainLayout();
		// PostInit runs only after __PlainLayout and receives the window, the control id and two
		// NIL arguments.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
