// Constructor of StateChangeDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class StateChangeDiag
{
	/// <summary>
	/// Builds the state-change dialog in code: organization and new-state labels, committee name
	/// and new state fields, a group of 18 committee-type radio buttons, Change State and Cancel
	/// buttons, help text and a progress bar. After the buttons exist they are paired with
	/// one-letter values, the group is filled from those pairs, and every button's caption is
	/// replaced from XSayCommType. Size and layout are set last.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public StateChangeDiag(params __Usual[] args) : base(args)
	{
		oDCOrgNameFx = new XFixedTextBold(this, 100, new Point(12, 12), new Dimension(200, 20), "Org Name");
		oDCOrgNameFx.HyperLabel = new HyperLabel(new __Symbol("OrgNameFx"), "Org Name");
		oDCCmteNameSLE = new XTextSLE(this, 101, new Point(12, 38), new Dimension(260, 22));
		oDCCmteNameSLE.HyperLabel = new HyperLabel(new __Symbol("CmteNameSLE"), "Cmte Name");
		// The new state is entered in an XStateNameSLE, while the committee name uses an XTextSLE.
		oDCNewStateSLE = new XStateNameSLE(this, 102, new Point(12, 64), new Dimension(260, 22));
		oDCNewStateSLE.HyperLabel = new HyperLabel(new __Symbol("NewStateSLE"), "New State");
		// The group is created empty here and filled only after all 18 buttons exist.
		oDCCmteTypeRBG = new XRadioButtonGroup(this, 103, new Point(12, 90), new Dimension(260, 20), "Cmte Type");
		oDCCmteTypeRBG.HyperLabel = new HyperLabel(new __Symbol("CmteTypeRBG"), "Cmte Type");
		// The 18 buttons take IDs 104 to 121 and step down 26 pixels from y 116, so the last one
		// sits at 116 + 17 × 26 = 558.
		oCCRBType1 = new XRadioButton(this, 104, new Point(12, 116), new Dimension(200, 20), "RB Type1");
		oCCRBType1.HyperLabel = new HyperLabel(new __Symbol("RBType1"), "RB Type1");
		oCCRBType2 = new XRadioButton(this, 105, new Point(12, 142), new Dimension(200, 20), "RB Type2");
		oCCRBType2.HyperLabel = new HyperLabel(new __Symbol("RBType2"), "RB Type2");
		oCCRBType3 = new XRadioButton(this, 106, new Point(12, 168), new Dimension(200, 20), "RB Type3");
		oCCRBType3.HyperLabel = new HyperLabel(new __Symbol("RBType3"), "RB Type3");
		oCCRBType4 = new XRadioButton(this, 107, new Point(12, 194), new Dimension(200, 20), "RB Type4");
		oCCRBType4.HyperLabel = new HyperLabel(new __Symbol("RBType4"), "RB Type4");
		oCCRBType5 = new XRadioButton(this, 108, new Point(12, 220), new Dimension(200, 20), "RB Type5");
		oCCRBType5.HyperLabel = new HyperLabel(new __Symbol("RBType5"), "RB Type5");
		oCCRBType6 = new XRadioButton(this, 109, new Point(12, 246), new Dimension(200, 20), "RB Type6");
		oCCRBType6.HyperLabel = new HyperLabel(new __Symbol("RBType6"), "RB Type6");
		oCCRBType7 = new XRadioButton(this, 110, new Point(12, 272), new Dimension(200, 20), "RB Type7");
		oCCRBType7.HyperLabel = new HyperLabel(new __Symbol("RBType7"), "RB Type7");
		oCCRBType8 = new XRadioButton(this, 111, new Point(12, 298), new Dimension(200, 20), "RB Type8");
		oCCRBType8.HyperLabel = new HyperLabel(new __Symbol("RBType8"), "RB Type8");
		oCCRBType9 = new XRadioButton(this, 112, new Point(12, 324), new Dimension(200, 20), "RB Type9");
		oCCRBType9.HyperLabel = new HyperLabel(new __Symbol("RBType9"), "RB Type9");
		oCCRBType10 = new XRadioButton(this, 113, new Point(12, 350), new Dimension(200, 20), "RB Type10");
		oCCRBType10.HyperLabel = new HyperLabel(new __Symbol("RBType10"), "RB Type10");
		oCCRBType11 = new XRadioButton(this, 114, new Point(12, 376), new Dimension(200, 20), "RB Type11");
		oCCRBType11.HyperLabel = new HyperLabel(new __Symbol("RBType11"), "RB Type11");
		oCCRBType12 = new XRadioButton(this, 115, new Point(12, 402), new Dimension(200, 20), "RB Type12");
		oCCRBType12.HyperLabel = new HyperLabel(new __Symbol("RBType12"), "RB Type12");
		oCCRBType13 = new XRadioButton(this, 116, new Point(12, 428), new Dimension(200, 20), "RB Type13");
		oCCRBType13.HyperLabel = new HyperLabel(new __Symbol("RBType13"), "RB Type13");
		oCCRBType14 = new XRadioButton(this, 117, new Point(12, 454), new Dimension(200, 20), "RB Type14");
		oCCRBType14.HyperLabel = new HyperLabel(new __Symbol("RBType14"), "RB Type14");
		oCCRBType15 = new XRadioButton(this, 118, new Point(12, 480), new Dimension(200, 20), "RB Type15");
		oCCRBType15.HyperLabel = new HyperLabel(new __Symbol("RBType15"), "RB Type15");
		oCCRBType16 = new XRadioButton(this, 119, new Point(12, 506), new Dimension(200, 20), "RB Type16");
		oCCRBType16.HyperLabel = new HyperLabel(new __Symbol("RBType16"), "RB Type16");
		oCCRBType17 = new XRadioButton(this, 120, new Point(12, 532), new Dimension(200, 20), "RB Type17");
		oCCRBType17.HyperLabel = new HyperLabel(new __Symbol("RBType17"), "RB Type17");
		oCCRBType18 = new XRadioButton(this, 121, new Point(12, 558), new Dimension(200, 20), "RB Type18");
		oCCRBType18.HyperLabel = new HyperLabel(new __Symbol("RBType18"), "RB Type18");
		// The two push buttons come after the radio buttons in ID order (122 and 123) but sit at
		// the top of the right column.
		oCCPBChangeState = new XPushButtonBold(this, 122, new Point(302, 12), new Dimension(110, 26), "Change State");
		oCCPBChangeState.HyperLabel = new HyperLabel(new __Symbol("PBChangeState"), "Change State");
		oCCPBCancel = new XPushButtonBold(this, 123, new Point(302, 44), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCNewStateFx = new XFixedTextBold(this, 124, new Point(12, 584), new Dimension(200, 20), "New State");
		oDCNewStateFx.HyperLabel = new HyperLabel(new __Symbol("NewStateFx"), "New State");
		oDCFxNewState = new XFixedTextBold(this, 125, new Point(12, 610), new Dimension(200, 20), "New State");
		oDCFxNewState.HyperLabel = new HyperLabel(new __Symbol("FxNewState"), "New State");
		oDCFxHelp = new XHelpText(this, 126, new Point(12, 636), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The bar is the lowest control, ending at 662 + 16 = 678, inside the 724-high window.
		oDCProgressBar = new XProgressBar(this, 127, new Point(12, 662), new Dimension(260, 16));
		oDCProgressBar.HyperLabel = new HyperLabel(new __Symbol("ProgressBar"), "Progress");
		// The committee type each button stands for (F20FED, GLOcCMTETYPE), as in the committee setup's TabEntity.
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
			new __Array(new __Usual[] { oCCRBType18, "I" })
		});
		// Filling the group needs aTypes, and aTypes needs every button already built. Each pair
		// ties a button to the letter the group reports when that button is chosen. The caption
		// loop after this reads each pair's first element as the Control and its second as the
		// letter. For example, button 4 ends up with XSayCommType("Y") as its caption, replacing
		// "RB Type4".
		oDCCmteTypeRBG.FillUsing(aTypes);
		// Each button shows the committee type it stands for (XSayCommType).
		foreach (__Array aType in aTypes) ((Control)__Usual.ToObject(aType[0])).Caption = ZipCodes.Functions.XSayCommType((string)aType[1]);
		Size = new Dimension(440, 724);
		__PlainLayout();
		// The exact-type test makes a derived class skip PostInit in this constructor.
		if (GetType() == typeof(StateChangeDiag)) PostInit(args);
	}
}
