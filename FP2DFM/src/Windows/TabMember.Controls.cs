// Constructor of TabMember: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabMember
{
	/// <summary>
	/// Arguments arrive untyped in args, in the order oWindow, oResourceID, iCtlID that the
	/// attribute lists, and the base constructor receives them first.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabMember(params __Usual[] args) : base(args)
	{
		// Four member-code slots each make the same fifteen controls: code, description, two
		// charge texts, extend, years, year, group box, radio group, three radio buttons,
		// add-year, month and day. Four times fifteen gives sixty controls, IDs 100 to 159.
		oDCCode1SLE = new XDonorSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCCode1SLE.HyperLabel = new HyperLabel(new __Symbol("Code1SLE"), "Code 1");
		oDCDesc1SLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCDesc1SLE.HyperLabel = new HyperLabel(new __Symbol("Desc1SLE"), "Desc 1");
		// FxCharge1 (XFixedText, ID 102) and Charge1Fx (XFixedText10, ID 114) share the caption
		// Charge 1. Code that reaches either one must go by the field name, not the caption.
		oDCFxCharge1 = new XFixedText(this, 102, new Point(12, 68), new Dimension(200, 20), "Charge 1");
		oDCFxCharge1.HyperLabel = new HyperLabel(new __Symbol("FxCharge1"), "Charge 1");
		oDCExtend1Fx = new XFixedText10(this, 103, new Point(12, 94), new Dimension(200, 20), "Extend 1");
		oDCExtend1Fx.HyperLabel = new HyperLabel(new __Symbol("Extend1Fx"), "Extend 1");
		// Years1SLE is the only XNumberSLE in its slot; the texts around it are XFixedText10.
		oDCYears1SLE = new XNumberSLE(this, 104, new Point(12, 120), new Dimension(200, 22));
		oDCYears1SLE.HyperLabel = new HyperLabel(new __Symbol("Years1SLE"), "Years 1");
		oDCYear1Fx = new XFixedText10(this, 105, new Point(12, 148), new Dimension(200, 20), "Year 1");
		oDCYear1Fx.HyperLabel = new HyperLabel(new __Symbol("Year1Fx"), "Year 1");
		oDCMemberCode1GB = new VO.GroupBox(this, 106, new Point(12, 174), new Dimension(240, 20), "Member Code 1");
		oDCMemberCode1GB.HyperLabel = new HyperLabel(new __Symbol("MemberCode1GB"), "Member Code 1");
		// The radio group is made before its three buttons, but it is linked to them only by the
		// Expire calls near the end of the constructor.
		oDCExpire1RBG = new XRadioButtonGroup(this, 107, new Point(12, 200), new Dimension(240, 20), "Expire 1 Rbg");
		oDCExpire1RBG.HyperLabel = new HyperLabel(new __Symbol("Expire1RBG"), "Expire 1 Rbg");
		// Radio buttons go into oCC fields, and the other controls into oDC fields.
		oCCSameDate1RB = new XRadioButton(this, 108, new Point(12, 226), new Dimension(200, 20), "Same Date 1");
		oCCSameDate1RB.HyperLabel = new HyperLabel(new __Symbol("SameDate1RB"), "Same Date 1");
		oCCYearEnd1RB = new XRadioButton(this, 109, new Point(12, 252), new Dimension(200, 20), "Year End 1");
		oCCYearEnd1RB.HyperLabel = new HyperLabel(new __Symbol("YearEnd1RB"), "Year End 1");
		oCCLife1RB = new XRadioButton(this, 110, new Point(12, 278), new Dimension(200, 20), "Life 1");
		oCCLife1RB.HyperLabel = new HyperLabel(new __Symbol("Life1RB"), "Life 1");
		oDCAddYear1Fx = new XFixedText10(this, 111, new Point(12, 304), new Dimension(200, 20), "Add Year 1");
		oDCAddYear1Fx.HyperLabel = new HyperLabel(new __Symbol("AddYear1Fx"), "Add Year 1");
		// Month and day are separate entry fields: the month an XMonthAbbrvSLE, the day a plain
		// XTextSLE.
		oDCMonth1SLE = new XMonthAbbrvSLE(this, 112, new Point(12, 330), new Dimension(200, 22));
		oDCMonth1SLE.HyperLabel = new HyperLabel(new __Symbol("Month1SLE"), "Month 1");
		oDCDay1SLE = new XTextSLE(this, 113, new Point(12, 358), new Dimension(200, 22));
		oDCDay1SLE.HyperLabel = new HyperLabel(new __Symbol("Day1SLE"), "Day 1");
		oDCCharge1Fx = new XFixedText10(this, 114, new Point(12, 386), new Dimension(200, 20), "Charge 1");
		oDCCharge1Fx.HyperLabel = new HyperLabel(new __Symbol("Charge1Fx"), "Charge 1");
		oDCCode2SLE = new XDonorSLE(this, 115, new Point(12, 412), new Dimension(200, 22));
		oDCCode2SLE.HyperLabel = new HyperLabel(new __Symbol("Code2SLE"), "Code 2");
		oDCDesc2SLE = new XDescControl(this, 116, new Point(12, 440), new Dimension(200, 22));
		oDCDesc2SLE.HyperLabel = new HyperLabel(new __Symbol("Desc2SLE"), "Desc 2");
		oDCFxCharge2 = new XFixedText(this, 117, new Point(12, 468), new Dimension(200, 20), "Charge 2");
		oDCFxCharge2.HyperLabel = new HyperLabel(new __Symbol("FxCharge2"), "Charge 2");
		oDCExtend2Fx = new XFixedText10(this, 118, new Point(12, 494), new Dimension(200, 20), "Extend 2");
		oDCExtend2Fx.HyperLabel = new HyperLabel(new __Symbol("Extend2Fx"), "Extend 2");
		oDCYears2SLE = new XNumberSLE(this, 119, new Point(12, 520), new Dimension(200, 22));
		oDCYears2SLE.HyperLabel = new HyperLabel(new __Symbol("Years2SLE"), "Years 2");
		oDCYear2Fx = new XFixedText10(this, 120, new Point(12, 548), new Dimension(200, 20), "Year 2");
		oDCYear2Fx.HyperLabel = new HyperLabel(new __Symbol("Year2Fx"), "Year 2");
		// The first column ends with Year2Fx at y 548, so slot 2 is split and continues here in a
		// second column at x 302 from y 12. Column breaks fall inside slots, so one slot's
		// controls can span two columns.
		oDCMemberCode2GB = new VO.GroupBox(this, 121, new Point(302, 12), new Dimension(240, 20), "Member Code 2");
		oDCMemberCode2GB.HyperLabel = new HyperLabel(new __Symbol("MemberCode2GB"), "Member Code 2");
		oDCExpire2RBG = new XRadioButtonGroup(this, 122, new Point(302, 38), new Dimension(240, 20), "Expire 2 Rbg");
		oDCExpire2RBG.HyperLabel = new HyperLabel(new __Symbol("Expire2RBG"), "Expire 2 Rbg");
		oCCSameDate2RB = new XRadioButton(this, 123, new Point(302, 64), new Dimension(200, 20), "Same Date 2");
		oCCSameDate2RB.HyperLabel = new HyperLabel(new __Symbol("SameDate2RB"), "Same Date 2");
		oCCYearEnd2RB = new XRadioButton(this, 124, new Point(302, 90), new Dimension(200, 20), "Year End 2");
		oCCYearEnd2RB.HyperLabel = new HyperLabel(new __Symbol("YearEnd2RB"), "Year End 2");
		oCCLife2RB = new XRadioButton(this, 125, new Point(302, 116), new Dimension(200, 20), "Life 2");
		oCCLife2RB.HyperLabel = new HyperLabel(new __Symbol("Life2RB"), "Life 2");
		oDCAddYear2Fx = new XFixedText10(this, 126, new Point(302, 142), new Dimension(200, 20), "Add Year 2");
		oDCAddYear2Fx.HyperLabel = new HyperLabel(new __Symbol("AddYear2Fx"), "Add Year 2");
		oDCMonth2SLE = new XMonthAbbrvSLE(this, 127, new Point(302, 168), new Dimension(200, 22));
		oDCMonth2SLE.HyperLabel = new HyperLabel(new __Symbol("Month2SLE"), "Month 2");
		oDCDay2SLE = new XTextSLE(this, 128, new Point(302, 196), new Dimension(200, 22));
		oDCDay2SLE.HyperLabel = new HyperLabel(new __Symbol("Day2SLE"), "Day 2");
		oDCCharge2Fx = new XFixedText10(this, 129, new Point(302, 224), new Dimension(200, 20), "Charge 2");
		oDCCharge2Fx.HyperLabel = new HyperLabel(new __Symbol("Charge2Fx"), "Charge 2");
		// Slot 3 begins in the second column and runs on into the third, where Month3SLE starts.
		oDCCode3SLE = new XDonorSLE(this, 130, new Point(302, 250), new Dimension(200, 22));
		oDCCode3SLE.HyperLabel = new HyperLabel(new __Symbol("Code3SLE"), "Code 3");
		oDCDesc3SLE = new XDescControl(this, 131, new Point(302, 278), new Dimension(200, 22));
		oDCDesc3SLE.HyperLabel = new HyperLabel(new __Symbol("Desc3SLE"), "Desc 3");
		oDCFxCharge3 = new XFixedText(this, 132, new Point(302, 306), new Dimension(200, 20), "Charge 3");
		oDCFxCharge3.HyperLabel = new HyperLabel(new __Symbol("FxCharge3"), "Charge 3");
		oDCExtend3Fx = new XFixedText10(this, 133, new Point(302, 332), new Dimension(200, 20), "Extend 3");
		oDCExtend3Fx.HyperLabel = new HyperLabel(new __Symbol("Extend3Fx"), "Extend 3");
		oDCYears3SLE = new XNumberSLE(this, 134, new Point(302, 358), new Dimension(200, 22));
		oDCYears3SLE.HyperLabel = new HyperLabel(new __Symbol("Years3SLE"), "Years 3");
		oDCYear3Fx = new XFixedText10(this, 135, new Point(302, 386), new Dimension(200, 20), "Year 3");
		oDCYear3Fx.HyperLabel = new HyperLabel(new __Symbol("Year3Fx"), "Year 3");
		oDCMemberCode3GB = new VO.GroupBox(this, 136, new Point(302, 412), new Dimension(240, 20), "Member Code 3");
		oDCMemberCode3GB.HyperLabel = new HyperLabel(new __Symbol("MemberCode3GB"), "Member Code 3");
		oDCExpire3RBG = new XRadioButtonGroup(this, 137, new Point(302, 438), new Dimension(240, 20), "Expire 3 Rbg");
		oDCExpire3RBG.HyperLabel = new HyperLabel(new __Symbol("Expire3RBG"), "Expire 3 Rbg");
		oCCSameDate3RB = new XRadioButton(this, 138, new Point(302, 464), new Dimension(200, 20), "Same Date 3");
		oCCSameDate3RB.HyperLabel = new HyperLabel(new __Symbol("SameDate3RB"), "Same Date 3");
		oCCYearEnd3RB = new XRadioButton(this, 139, new Point(302, 490), new Dimension(200, 20), "Year End 3");
		oCCYearEnd3RB.HyperLabel = new HyperLabel(new __Symbol("YearEnd3RB"), "Year End 3");
		oCCLife3RB = new XRadioButton(this, 140, new Point(302, 516), new Dimension(200, 20), "Life 3");
		oCCLife3RB.HyperLabel = new HyperLabel(new __Symbol("Life3RB"), "Life 3");
		oDCAddYear3Fx = new XFixedText10(this, 141, new Point(302, 542), new Dimension(200, 20), "Add Year 3");
		oDCAddYear3Fx.HyperLabel = new HyperLabel(new __Symbol("AddYear3Fx"), "Add Year 3");
		// The third column sits at x 592, another 290 to the right (302 + 290), and restarts at y
		// 12.
		oDCMonth3SLE = new XMonthAbbrvSLE(this, 142, new Point(592, 12), new Dimension(200, 22));
		oDCMonth3SLE.HyperLabel = new HyperLabel(new __Symbol("Month3SLE"), "Month 3");
		oDCDay3SLE = new XTextSLE(this, 143, new Point(592, 40), new Dimension(200, 22));
		oDCDay3SLE.HyperLabel = new HyperLabel(new __Symbol("Day3SLE"), "Day 3");
		oDCCharge3Fx = new XFixedText10(this, 144, new Point(592, 68), new Dimension(200, 20), "Charge 3");
		oDCCharge3Fx.HyperLabel = new HyperLabel(new __Symbol("Charge3Fx"), "Charge 3");
		// Slot 4 is made in reverse order: Charge4Fx first (ID 145, y 94) and Code4SLE last (ID
		// 159, y 466). Its IDs and positions therefore run the opposite way from slots 1 to 3.
		oDCCharge4Fx = new XFixedText10(this, 145, new Point(592, 94), new Dimension(200, 20), "Charge 4");
		oDCCharge4Fx.HyperLabel = new HyperLabel(new __Symbol("Charge4Fx"), "Charge 4");
		oDCDay4SLE = new XTextSLE(this, 146, new Point(592, 120), new Dimension(200, 22));
		oDCDay4SLE.HyperLabel = new HyperLabel(new __Symbol("Day4SLE"), "Day 4");
		oDCMonth4SLE = new XMonthAbbrvSLE(this, 147, new Point(592, 148), new Dimension(200, 22));
		oDCMonth4SLE.HyperLabel = new HyperLabel(new __Symbol("Month4SLE"), "Month 4");
		oDCAddYear4Fx = new XFixedText10(this, 148, new Point(592, 176), new Dimension(200, 20), "Add Year 4");
		oDCAddYear4Fx.HyperLabel = new HyperLabel(new __Symbol("AddYear4Fx"), "Add Year 4");
		// The slot 4 buttons are created as Life, YearEnd, SameDate, with IDs 149, 150, 151, the
		// reverse of the other slots.
		oCCLife4RB = new XRadioButton(this, 149, new Point(592, 202), new Dimension(200, 20), "Life 4");
		oCCLife4RB.HyperLabel = new HyperLabel(new __Symbol("Life4RB"), "Life 4");
		oCCYearEnd4RB = new XRadioButton(this, 150, new Point(592, 228), new Dimension(200, 20), "Year End 4");
		oCCYearEnd4RB.HyperLabel = new HyperLabel(new __Symbol("YearEnd4RB"), "Year End 4");
		oCCSameDate4RB = new XRadioButton(this, 151, new Point(592, 254), new Dimension(200, 20), "Same Date 4");
		oCCSameDate4RB.HyperLabel = new HyperLabel(new __Symbol("SameDate4RB"), "Same Date 4");
		oDCMemberCode4GB = new VO.GroupBox(this, 152, new Point(592, 280), new Dimension(240, 20), "Member Code 4");
		oDCMemberCode4GB.HyperLabel = new HyperLabel(new __Symbol("MemberCode4GB"), "Member Code 4");
		oDCExpire4RBG = new XRadioButtonGroup(this, 153, new Point(592, 306), new Dimension(240, 20), "Expire 4 Rbg");
		oDCExpire4RBG.HyperLabel = new HyperLabel(new __Symbol("Expire4RBG"), "Expire 4 Rbg");
		oDCYear4Fx = new XFixedText10(this, 154, new Point(592, 332), new Dimension(200, 20), "Year 4");
		oDCYear4Fx.HyperLabel = new HyperLabel(new __Symbol("Year4Fx"), "Year 4");
		oDCYears4SLE = new XNumberSLE(this, 155, new Point(592, 358), new Dimension(200, 22));
		oDCYears4SLE.HyperLabel = new HyperLabel(new __Symbol("Years4SLE"), "Years 4");
		oDCExtend4Fx = new XFixedText10(this, 156, new Point(592, 386), new Dimension(200, 20), "Extend 4");
		oDCExtend4Fx.HyperLabel = new HyperLabel(new __Symbol("Extend4Fx"), "Extend 4");
		oDCFxCharge4 = new XFixedText(this, 157, new Point(592, 412), new Dimension(200, 20), "Charge 4");
		oDCFxCharge4.HyperLabel = new HyperLabel(new __Symbol("FxCharge4"), "Charge 4");
		oDCDesc4SLE = new XDescControl(this, 158, new Point(592, 438), new Dimension(200, 22));
		oDCDesc4SLE.HyperLabel = new HyperLabel(new __Symbol("Desc4SLE"), "Desc 4");
		oDCCode4SLE = new XDonorSLE(this, 159, new Point(592, 466), new Dimension(200, 22));
		oDCCode4SLE.HyperLabel = new HyperLabel(new __Symbol("Code4SLE"), "Code 4");
		// The expiry each slot's buttons stand for, the letter SetCompany keeps after the day: same
		// date ("D", SetCompany's blank slot), year end (the "Y" EditChange sets for a new code) and life ("L", as MemberWindow reads it).
		void Expire(XRadioButtonGroup oGroup, XRadioButton oSame, XRadioButton oYearEnd, XRadioButton oLife)
			=> oGroup.FillUsing(new __Array(new __Usual[] { new __Array(new __Usual[] { oSame, "D" }), new __Array(new __Usual[] { oYearEnd, "Y" }), new __Array(new __Usual[] { oLife, "L" }) }));
		// Each call hands FillUsing an array of {button, letter} pairs, so the group's value is
		// the letter of the chosen button. For example, choosing YearEnd1RB gives Expire1RBG the
		// value Y.
		Expire(oDCExpire1RBG, oCCSameDate1RB, oCCYearEnd1RB, oCCLife1RB);
		Expire(oDCExpire2RBG, oCCSameDate2RB, oCCYearEnd2RB, oCCLife2RB);
		Expire(oDCExpire3RBG, oCCSameDate3RB, oCCYearEnd3RB, oCCLife3RB);
		// Slot 4's buttons are passed by role, so their reverse creation order does not change
		// which letter each one stands for.
		Expire(oDCExpire4RBG, oCCSameDate4RB, oCCYearEnd4RB, oCCLife4RB);
		// __PlainLayout comes after all four Expire calls, so every radio group already holds its
		// buttons before layout and PostInit run.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabMember))
		{
			// PostInit receives the same args array, by which time the four radio groups are
			// filled.
			PostInit(args);
		}
	}
}
