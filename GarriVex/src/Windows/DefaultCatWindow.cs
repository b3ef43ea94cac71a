// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class DefaultCatWindow
{
	/// <summary>
	/// The Clipper calling convention names the positional arguments oWindow, oResourceID and
	/// iCtlID, so callers pass them in that order in one untyped __Usual array, and that whole
	/// array is also handed unchanged to the base constructor.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DefaultCatWindow(params __Usual[] args) : base(args)
	{
		// A null or short argument array is accepted: any position past its end reads as NIL, so a
		// call with no arguments gives a NIL owner and a NIL control id. Only positions 0 and 2
		// are read here.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// The first column starts at x 10, y 10, and each later control sits 24 pixels lower (20
		// pixels high plus a 4-pixel gap), so the nth control of a column lands at y = 10 +
		// 24·(n−1); the 20th is at 466. Ids count up from 100 in creation order, so each id is
		// unique within the window.
		oDCDate1SLE = new XDateSLE(this, 100, new Point(10, 10), new Dimension(250, 20));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
		oDCDate2SLE = new XDateSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
		// A group box carries only its caption and gets no HyperLabel, like the fixed-text and
		// progress-bar controls below.
		oDCPeriodGB = new XGroupBox(this, 102, new Point(10, 58), new Dimension(250, 20), "Period");
		oDCPGYRSLE = new XPGYRSLE(this, 103, new Point(10, 82), new Dimension(250, 20));
		oDCPGYRSLE.HyperLabel = new HyperLabel(new __Symbol("PGYRSLE"), "PGYR");
		oDCPGYRDSLE = new XDescControl(this, 104, new Point(10, 106), new Dimension(250, 20));
		oDCPGYRDSLE.HyperLabel = new HyperLabel(new __Symbol("PGYRDSLE"), "PGYR");
		oDCElectionGB = new XGroupBox(this, 105, new Point(10, 130), new Dimension(250, 20), "Election");
		// The radio button group is created before its two buttons, but it is filled with them
		// only at the end of the constructor, once both buttons exist.
		oDCCalculationRBG = new XRadioButtonGroup(this, 106, new Point(10, 154), new Dimension(250, 20), "Calculation");
		oCCRadioButton1 = new XRadioButton(this, 107, new Point(10, 178), new Dimension(250, 20), "Radio Button1");
		oCCRadioButton1.HyperLabel = new HyperLabel(new __Symbol("RadioButton1"), "Radio Button1");
		oCCRadioButton2 = new XRadioButton(this, 108, new Point(10, 202), new Dimension(250, 20), "Radio Button2");
		oCCRadioButton2.HyperLabel = new HyperLabel(new __Symbol("RadioButton2"), "Radio Button2");
		oDCIncl1SLE = new XTextSLE(this, 109, new Point(10, 226), new Dimension(250, 20));
		oDCIncl1SLE.HyperLabel = new HyperLabel(new __Symbol("Incl1SLE"), "Incl1");
		oDCIncl2SLE = new XTextSLE(this, 110, new Point(10, 250), new Dimension(250, 20));
		oDCIncl2SLE.HyperLabel = new HyperLabel(new __Symbol("Incl2SLE"), "Incl2");
		oDCIncl3SLE = new XTextSLE(this, 111, new Point(10, 274), new Dimension(250, 20));
		oDCIncl3SLE.HyperLabel = new HyperLabel(new __Symbol("Incl3SLE"), "Incl3");
		oDCIncl4SLE = new XTextSLE(this, 112, new Point(10, 298), new Dimension(250, 20));
		oDCIncl4SLE.HyperLabel = new HyperLabel(new __Symbol("Incl4SLE"), "Incl4");
		// Each HyperLabel's symbol is the field name without its oDC or oCC prefix, paired with
		// the caption text.
		oDCBlankCBX = new XCheckBox10Bold(this, 113, new Point(10, 322), new Dimension(250, 20), "Blank");
		oDCBlankCBX.HyperLabel = new HyperLabel(new __Symbol("BlankCBX"), "Blank");
		oDCIncludeGB = new XGroupBox(this, 114, new Point(10, 346), new Dimension(250, 20), "Include");
		oDCCat1SLE = new XCategorySLE(this, 115, new Point(10, 370), new Dimension(250, 20));
		oDCCat1SLE.HyperLabel = new HyperLabel(new __Symbol("Cat1SLE"), "Cat1");
		oDCCat1DSLE = new XDescControl(this, 116, new Point(10, 394), new Dimension(250, 20));
		oDCCat1DSLE.HyperLabel = new HyperLabel(new __Symbol("Cat1DSLE"), "Cat1");
		oDCFrom1SLE = new XNumberSLE(this, 117, new Point(10, 418), new Dimension(250, 20));
		oDCFrom1SLE.HyperLabel = new HyperLabel(new __Symbol("From1SLE"), "From1");
		oDCCat2SLE = new XCategorySLE(this, 118, new Point(10, 442), new Dimension(250, 20));
		oDCCat2SLE.HyperLabel = new HyperLabel(new __Symbol("Cat2SLE"), "Cat2");
		oDCCat2DSLE = new XDescControl(this, 119, new Point(10, 466), new Dimension(250, 20));
		oDCCat2DSLE.HyperLabel = new HyperLabel(new __Symbol("Cat2DSLE"), "Cat2");
		// After 20 rows the layout wraps. The 21st control, id 120, starts the second column at x
		// 280 (10 + 250 width + 20 gap), back at y 10.
		oDCFrom2SLE = new XNumberSLE(this, 120, new Point(280, 10), new Dimension(250, 20));
		oDCFrom2SLE.HyperLabel = new HyperLabel(new __Symbol("From2SLE"), "From2");
		oDCCat3SLE = new XCategorySLE(this, 121, new Point(280, 34), new Dimension(250, 20));
		oDCCat3SLE.HyperLabel = new HyperLabel(new __Symbol("Cat3SLE"), "Cat3");
		oDCCat3DSLE = new XDescControl(this, 122, new Point(280, 58), new Dimension(250, 20));
		oDCCat3DSLE.HyperLabel = new HyperLabel(new __Symbol("Cat3DSLE"), "Cat3");
		oDCFrom3SLE = new XNumberSLE(this, 123, new Point(280, 82), new Dimension(250, 20));
		oDCFrom3SLE.HyperLabel = new HyperLabel(new __Symbol("From3SLE"), "From3");
		oDCCat4SLE = new XCategorySLE(this, 124, new Point(280, 106), new Dimension(250, 20));
		oDCCat4SLE.HyperLabel = new HyperLabel(new __Symbol("Cat4SLE"), "Cat4");
		oDCCat4DSLE = new XDescControl(this, 125, new Point(280, 130), new Dimension(250, 20));
		oDCCat4DSLE.HyperLabel = new HyperLabel(new __Symbol("Cat4DSLE"), "Cat4");
		oDCFrom4SLE = new XNumberSLE(this, 126, new Point(280, 154), new Dimension(250, 20));
		oDCFrom4SLE.HyperLabel = new HyperLabel(new __Symbol("From4SLE"), "From4");
		oDCAggregateGB = new XGroupBox(this, 127, new Point(280, 178), new Dimension(250, 20), "Aggregate");
		oDCFlagCBX = new XCheckBox10Bold(this, 128, new Point(280, 202), new Dimension(250, 20), "Flag");
		oDCFlagCBX.HyperLabel = new HyperLabel(new __Symbol("FlagCBX"), "Flag");
		// Push buttons have their own column at x 560, are 110 by 24 pixels, and step 30 pixels
		// down (24 plus a 6-pixel gap): 10, 40, 70. They take no row in the field columns, so the
		// next field control continues at y 226.
		oCCPBInfo = new XPushButton(this, 129, new Point(560, 10), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		oCCPBStart = new XPushButton(this, 130, new Point(560, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButton(this, 131, new Point(560, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCFixedText5 = new XFixedText10(this, 132, new Point(280, 226), new Dimension(250, 20), "Fixed5");
		oDCFixedText4 = new XFixedText10(this, 133, new Point(280, 250), new Dimension(250, 20), "Fixed4");
		// Controls created with empty text start blank, and nothing in this constructor sets their
		// text.
		oDCFxHelp = new XHelpText(this, 134, new Point(280, 274), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 135, new Point(280, 298), new Dimension(250, 20));
		oDCFxInclude = new XFixedText10(this, 136, new Point(280, 322), new Dimension(250, 20), "");
		oDCFxLineNo = new XFixedText(this, 137, new Point(280, 346), new Dimension(250, 20), "");
		oDCThresholdFx = new XFixedText(this, 138, new Point(280, 370), new Dimension(250, 20), "Threshold:");
		oDCCheckedFx = new XFixedText(this, 139, new Point(280, 394), new Dimension(250, 20), "Checked:");
		oDCFxChecked = new XFixedText(this, 140, new Point(280, 418), new Dimension(250, 20), "");
		oDCFixedFx = new XFixedText(this, 141, new Point(280, 442), new Dimension(250, 20), "Fixed:");
		oDCFxFixed = new XFixedText(this, 142, new Point(280, 466), new Dimension(250, 20), "");
		// FillUsing receives an array of {button, value} pairs, tying RadioButton1 to "A" and
		// RadioButton2 to "B". Both buttons must already be constructed, which is why this call
		// comes after every control.
		oDCCalculationRBG.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { oCCRadioButton1, "A" }), new __Array(new __Usual[] { oCCRadioButton2, "B" }) }));
		Caption = "Default Cat Window";
		// Width 690 is the button column's right edge plus 20 (560 + 110 + 20); height 536 is the
		// lowest control's bottom plus 50 (466 + 20 + 50).
		Size = new Dimension(690, 536);
		// Layout runs only after every control exists and the caption and size are set.
		__PlainLayout();
		// PostInit runs last, so it sees every control built above. It receives the owner and
		// control id read from the arguments, followed by two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
