// Constructor of TabEntity: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabEntity
{
	/// <summary>
	/// The same args array goes to the base constructor and, when TabEntity itself is being made,
	/// to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabEntity(params __Usual[] args) : base(args)
	{
		// The radio button group is made first, with ID 100, and its 18 buttons follow with IDs
		// 101 to 118. FillUsing further down ties the group to those buttons.
		oDCCmteTypeRBG = new XRadioButtonGroup(this, 100, new Point(12, 12), new Dimension(240, 20), "Cmte Type Rbg");
		oDCCmteTypeRBG.HyperLabel = new HyperLabel(new __Symbol("CmteTypeRBG"), "Cmte Type Rbg");
		// Each caption "RB Type n" given here is replaced in the caption loop below.
		oCCRBType1 = new XRadioButton(this, 101, new Point(12, 38), new Dimension(200, 20), "RB Type 1");
		oCCRBType1.HyperLabel = new HyperLabel(new __Symbol("RBType1"), "RB Type 1");
		oCCRBType2 = new XRadioButton(this, 102, new Point(12, 64), new Dimension(200, 20), "RB Type 2");
		oCCRBType2.HyperLabel = new HyperLabel(new __Symbol("RBType2"), "RB Type 2");
		oCCRBType3 = new XRadioButton(this, 103, new Point(12, 90), new Dimension(200, 20), "RB Type 3");
		oCCRBType3.HyperLabel = new HyperLabel(new __Symbol("RBType3"), "RB Type 3");
		oCCRBType4 = new XRadioButton(this, 104, new Point(12, 116), new Dimension(200, 20), "RB Type 4");
		oCCRBType4.HyperLabel = new HyperLabel(new __Symbol("RBType4"), "RB Type 4");
		oCCRBType5 = new XRadioButton(this, 105, new Point(12, 142), new Dimension(200, 20), "RB Type 5");
		oCCRBType5.HyperLabel = new HyperLabel(new __Symbol("RBType5"), "RB Type 5");
		oCCRBType6 = new XRadioButton(this, 106, new Point(12, 168), new Dimension(200, 20), "RB Type 6");
		oCCRBType6.HyperLabel = new HyperLabel(new __Symbol("RBType6"), "RB Type 6");
		oCCRBType7 = new XRadioButton(this, 107, new Point(12, 194), new Dimension(200, 20), "RB Type 7");
		oCCRBType7.HyperLabel = new HyperLabel(new __Symbol("RBType7"), "RB Type 7");
		oCCRBType8 = new XRadioButton(this, 108, new Point(12, 220), new Dimension(200, 20), "RB Type 8");
		oCCRBType8.HyperLabel = new HyperLabel(new __Symbol("RBType8"), "RB Type 8");
		oCCRBType9 = new XRadioButton(this, 109, new Point(12, 246), new Dimension(200, 20), "RB Type 9");
		oCCRBType9.HyperLabel = new HyperLabel(new __Symbol("RBType9"), "RB Type 9");
		oCCRBType10 = new XRadioButton(this, 110, new Point(12, 272), new Dimension(200, 20), "RB Type 10");
		oCCRBType10.HyperLabel = new HyperLabel(new __Symbol("RBType10"), "RB Type 10");
		oCCRBType11 = new XRadioButton(this, 111, new Point(12, 298), new Dimension(200, 20), "RB Type 11");
		oCCRBType11.HyperLabel = new HyperLabel(new __Symbol("RBType11"), "RB Type 11");
		oCCRBType12 = new XRadioButton(this, 112, new Point(12, 324), new Dimension(200, 20), "RB Type 12");
		oCCRBType12.HyperLabel = new HyperLabel(new __Symbol("RBType12"), "RB Type 12");
		oCCRBType13 = new XRadioButton(this, 113, new Point(12, 350), new Dimension(200, 20), "RB Type 13");
		oCCRBType13.HyperLabel = new HyperLabel(new __Symbol("RBType13"), "RB Type 13");
		oCCRBType14 = new XRadioButton(this, 114, new Point(12, 376), new Dimension(200, 20), "RB Type 14");
		oCCRBType14.HyperLabel = new HyperLabel(new __Symbol("RBType14"), "RB Type 14");
		oCCRBType15 = new XRadioButton(this, 115, new Point(12, 402), new Dimension(200, 20), "RB Type 15");
		oCCRBType15.HyperLabel = new HyperLabel(new __Symbol("RBType15"), "RB Type 15");
		oCCRBType16 = new XRadioButton(this, 116, new Point(12, 428), new Dimension(200, 20), "RB Type 16");
		oCCRBType16.HyperLabel = new HyperLabel(new __Symbol("RBType16"), "RB Type 16");
		oCCRBType17 = new XRadioButton(this, 117, new Point(12, 454), new Dimension(200, 20), "RB Type 17");
		oCCRBType17.HyperLabel = new HyperLabel(new __Symbol("RBType17"), "RB Type 17");
		// The 20-high buttons step by 26, from 38 down to 480. The state box at 506 and its label
		// at 534 finish the first column.
		oCCRBType18 = new XRadioButton(this, 118, new Point(12, 480), new Dimension(200, 20), "RB Type 18");
		oCCRBType18.HyperLabel = new HyperLabel(new __Symbol("RBType18"), "RB Type 18");
		oDCStateSLE = new XStateSLE(this, 119, new Point(12, 506), new Dimension(200, 22));
		oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
		oDCFxState = new XFixedText10Bold(this, 120, new Point(12, 534), new Dimension(200, 20), "State");
		oDCFxState.HyperLabel = new HyperLabel(new __Symbol("FxState"), "State");
		// The committee ID box opens the second column at x 302, y 12.
		oDCCmteIDSLE = new XTextSLE(this, 121, new Point(302, 12), new Dimension(200, 22));
		oDCCmteIDSLE.HyperLabel = new HyperLabel(new __Symbol("CmteIDSLE"), "Cmte ID");
		oDCSigSLE = new XTextSLE(this, 122, new Point(302, 40), new Dimension(200, 22));
		oDCSigSLE.HyperLabel = new HyperLabel(new __Symbol("SigSLE"), "Sig");
		oDCFixedText2 = new XFixedText10Bold(this, 123, new Point(302, 68), new Dimension(200, 20), "Fixed Text 2");
		oDCFixedText2.HyperLabel = new HyperLabel(new __Symbol("FixedText2"), "Fixed Text 2");
		oDCFixedText1 = new XFixedText10Bold(this, 124, new Point(302, 94), new Dimension(200, 20), "Fixed Text 1");
		oDCFixedText1.HyperLabel = new HyperLabel(new __Symbol("FixedText1"), "Fixed Text 1");
		oDCSigFx = new XFixedText10Bold(this, 125, new Point(302, 120), new Dimension(200, 20), "Sig");
		oDCSigFx.HyperLabel = new HyperLabel(new __Symbol("SigFx"), "Sig");
		// TAddrCBX and TaddrFx differ in letter case. Each HyperLabel symbol keeps its own field's
		// spelling.
		oDCTAddrCBX = new XCheckBox10(this, 126, new Point(302, 146), new Dimension(200, 20), "T Addr");
		oDCTAddrCBX.HyperLabel = new HyperLabel(new __Symbol("TAddrCBX"), "T Addr");
		oDCTaddrFx = new XFixedText10(this, 127, new Point(302, 172), new Dimension(200, 20), "Taddr");
		oDCTaddrFx.HyperLabel = new HyperLabel(new __Symbol("TaddrFx"), "Taddr");
		// The committee type each radio button stands for, as TabEntity.ButtonClick names them.
		__Array aTypes = new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCRBType1, "N" }),
			new __Array(new __Usual[] { oCCRBType2, "F" }),
			new __Array(new __Usual[] { oCCRBType3, "O" }),
			new __Array(new __Usual[] { oCCRBType4, "Y" }),
			new __Array(new __Usual[] { oCCRBType5, "S" }),
			new __Array(new __Usual[] { oCCRBType6, "G" }),
			new __Array(new __Usual[] { oCCRBType7, "C" }),
			new __Array(new __Usual[] { oCCRBType8, "P" }),
			new __Array(new __Usual[] { oCCRBType9, "R" }),
			new __Array(new __Usual[] { oCCRBType10, "M" }),
			new __Array(new __Usual[] { oCCRBType11, "U" }),
			new __Array(new __Usual[] { oCCRBType12, "K" }),
			new __Array(new __Usual[] { oCCRBType13, "A" }),
			new __Array(new __Usual[] { oCCRBType14, "T" }),
			new __Array(new __Usual[] { oCCRBType15, "L" }),
			new __Array(new __Usual[] { oCCRBType16, "B" }),
			new __Array(new __Usual[] { oCCRBType17, "Z" }),
			new __Array(new __Usual[] { oCCRBType18, "I" }) });
		// The pairs are built only after every button exists, because each pair holds the button
		// object itself. FillUsing gives the group these {button, code} pairs, so the group's
		// value is the code of the checked button: "N" when oCCRBType1 is checked. The 18 codes
		// are all different, so each value picks out one button, and a new button needs a code not
		// yet used.
		oDCCmteTypeRBG.FillUsing(aTypes);
		// Each button shows the committee type it stands for (XSayCommType).
		foreach (__Array aType in aTypes) ((Control)__Usual.ToObject(aType[0])).Caption = ZipCodes.Functions.XSayCommType((string)aType[1]);
		// The caption loop has already cast element 0 of each pair to Control and element 1 to
		// string, so every pair must keep that order and those types. As a result, oCCRBType1
		// shows XSayCommType("N") in place of "RB Type 1" before the layout runs.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabEntity))
		{
			// For a class derived from TabEntity the GetType() check fails, so this call is
			// skipped for it.
			PostInit(args);
		}
	}
}
