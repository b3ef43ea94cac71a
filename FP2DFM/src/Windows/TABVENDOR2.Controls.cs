// Constructor of TABVENDOR2: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TABVENDOR2
{
	/// <summary>
	/// The attribute names the three positional arguments. The params array is passed whole to the
	/// base constructor before any control is built.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TABVENDOR2(params __Usual[] args) : base(args)
	{
		// The branch row comes first as ID 100. Left-column rows step 28 (22 high plus a 6-pixel
		// gap) from 12 down to 544.
		oDCBranchSLE = new XBrnAssignSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCBranchSLE.HyperLabel = new HyperLabel(new __Symbol("BranchSLE"), "Branch");
		// Five blocks of five controls follow, always in the same order: XTextSLE, XDateSLE,
		// XNumberSLE, XListSLE, then XDescControl. Block n starts at ID 96+5n, so its first box
		// has IDs 101, 106, 111, 116 and 121 for blocks 1 to 5, and the other four add 1 to 4.
		// Changing one block's order or class breaks this match with the others.
		oDCUDef1CSLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCUDef1CSLE.HyperLabel = new HyperLabel(new __Symbol("UDef1CSLE"), "U Def 1 C");
		// Each block's second control is an XDateSLE, between the text box above it and the number
		// box below it.
		oDCUDef1DSLE = new XDateSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCUDef1DSLE.HyperLabel = new HyperLabel(new __Symbol("UDef1DSLE"), "U Def 1 D");
		oDCUDef1NSLE = new XNumberSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCUDef1NSLE.HyperLabel = new HyperLabel(new __Symbol("UDef1NSLE"), "U Def 1 N");
		// Within each block, the XListSLE code box is directly followed by the XDescControl for
		// the same number, for example Code1SLE at 124 and Desc1SLE at 152.
		oDCCode1SLE = new XListSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCCode1SLE.HyperLabel = new HyperLabel(new __Symbol("Code1SLE"), "Code 1");
		oDCDesc1SLE = new XDescControl(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCDesc1SLE.HyperLabel = new HyperLabel(new __Symbol("Desc1SLE"), "Desc 1");
		oDCUDef2CSLE = new XTextSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCUDef2CSLE.HyperLabel = new HyperLabel(new __Symbol("UDef2CSLE"), "U Def 2 C");
		oDCUDef2DSLE = new XDateSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCUDef2DSLE.HyperLabel = new HyperLabel(new __Symbol("UDef2DSLE"), "U Def 2 D");
		oDCUDef2NSLE = new XNumberSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCUDef2NSLE.HyperLabel = new HyperLabel(new __Symbol("UDef2NSLE"), "U Def 2 N");
		// Block 2 repeats block 1 exactly, shifted down 140 pixels (five rows of 28) and up 5 IDs.
		oDCCode2SLE = new XListSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCCode2SLE.HyperLabel = new HyperLabel(new __Symbol("Code2SLE"), "Code 2");
		oDCDesc2SLE = new XDescControl(this, 110, new Point(12, 292), new Dimension(200, 22));
		oDCDesc2SLE.HyperLabel = new HyperLabel(new __Symbol("Desc2SLE"), "Desc 2");
		// Block 3 runs from ID 111 at y=320 to ID 115 at y=432.
		oDCUDef3CSLE = new XTextSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		oDCUDef3CSLE.HyperLabel = new HyperLabel(new __Symbol("UDef3CSLE"), "U Def 3 C");
		oDCUDef3DSLE = new XDateSLE(this, 112, new Point(12, 348), new Dimension(200, 22));
		oDCUDef3DSLE.HyperLabel = new HyperLabel(new __Symbol("UDef3DSLE"), "U Def 3 D");
		oDCUDef3NSLE = new XNumberSLE(this, 113, new Point(12, 376), new Dimension(200, 22));
		oDCUDef3NSLE.HyperLabel = new HyperLabel(new __Symbol("UDef3NSLE"), "U Def 3 N");
		oDCCode3SLE = new XListSLE(this, 114, new Point(12, 404), new Dimension(200, 22));
		oDCCode3SLE.HyperLabel = new HyperLabel(new __Symbol("Code3SLE"), "Code 3");
		oDCDesc3SLE = new XDescControl(this, 115, new Point(12, 432), new Dimension(200, 22));
		oDCDesc3SLE.HyperLabel = new HyperLabel(new __Symbol("Desc3SLE"), "Desc 3");
		oDCUDef4CSLE = new XTextSLE(this, 116, new Point(12, 460), new Dimension(200, 22));
		oDCUDef4CSLE.HyperLabel = new HyperLabel(new __Symbol("UDef4CSLE"), "U Def 4 C");
		oDCUDef4DSLE = new XDateSLE(this, 117, new Point(12, 488), new Dimension(200, 22));
		oDCUDef4DSLE.HyperLabel = new HyperLabel(new __Symbol("UDef4DSLE"), "U Def 4 D");
		oDCUDef4NSLE = new XNumberSLE(this, 118, new Point(12, 516), new Dimension(200, 22));
		oDCUDef4NSLE.HyperLabel = new HyperLabel(new __Symbol("UDef4NSLE"), "U Def 4 N");
		oDCCode4SLE = new XListSLE(this, 119, new Point(12, 544), new Dimension(200, 22));
		oDCCode4SLE.HyperLabel = new HyperLabel(new __Symbol("Code4SLE"), "Code 4");
		// The left column fills at 544 with Code4SLE, so Desc4SLE starts a second column at x=302,
		// y=12. Block 4's code box and its description therefore sit in different columns.
		oDCDesc4SLE = new XDescControl(this, 120, new Point(302, 12), new Dimension(200, 22));
		oDCDesc4SLE.HyperLabel = new HyperLabel(new __Symbol("Desc4SLE"), "Desc 4");
		// Block 5 lies wholly in the second column, from y=40 to y=152, with IDs 121 to 125.
		oDCUDef5CSLE = new XTextSLE(this, 121, new Point(302, 40), new Dimension(200, 22));
		oDCUDef5CSLE.HyperLabel = new HyperLabel(new __Symbol("UDef5CSLE"), "U Def 5 C");
		oDCUDef5DSLE = new XDateSLE(this, 122, new Point(302, 68), new Dimension(200, 22));
		oDCUDef5DSLE.HyperLabel = new HyperLabel(new __Symbol("UDef5DSLE"), "U Def 5 D");
		oDCUDef5NSLE = new XNumberSLE(this, 123, new Point(302, 96), new Dimension(200, 22));
		oDCUDef5NSLE.HyperLabel = new HyperLabel(new __Symbol("UDef5NSLE"), "U Def 5 N");
		oDCCode5SLE = new XListSLE(this, 124, new Point(302, 124), new Dimension(200, 22));
		oDCCode5SLE.HyperLabel = new HyperLabel(new __Symbol("Code5SLE"), "Code 5");
		oDCDesc5SLE = new XDescControl(this, 125, new Point(302, 152), new Dimension(200, 22));
		oDCDesc5SLE.HyperLabel = new HyperLabel(new __Symbol("Desc5SLE"), "Desc 5");
		// The User Def group box (ID 126) comes after the five blocks, at y=180, and is 240 by 20.
		// The next row is at 206, which is 180 plus 20 plus 6.
		oDCUserDefGB = new VO.GroupBox(this, 126, new Point(302, 180), new Dimension(240, 20), "User Def");
		oDCUserDefGB.HyperLabel = new HyperLabel(new __Symbol("UserDefGB"), "User Def");
		oDCStateIDSLE = new XTextSLE(this, 127, new Point(302, 206), new Dimension(200, 22));
		oDCStateIDSLE.HyperLabel = new HyperLabel(new __Symbol("StateIDSLE"), "State ID");
		oDCFedIDSLE = new XTextSLE(this, 128, new Point(302, 234), new Dimension(200, 22));
		oDCFedIDSLE.HyperLabel = new HyperLabel(new __Symbol("FedIDSLE"), "Fed ID");
		// The three XCheckBox rows are 20 high and step 26, at 262, 288 and 314. The edit after
		// them is at 340, 26 below the last check box.
		oDCFedCBX = new XCheckBox(this, 129, new Point(302, 262), new Dimension(200, 20), "Fed");
		oDCFedCBX.HyperLabel = new HyperLabel(new __Symbol("FedCBX"), "Fed");
		oDCStateCBX = new XCheckBox(this, 130, new Point(302, 288), new Dimension(200, 20), "State");
		oDCStateCBX.HyperLabel = new HyperLabel(new __Symbol("StateCBX"), "State");
		oDCOpposeCBX = new XCheckBox(this, 131, new Point(302, 314), new Dimension(200, 20), "Oppose");
		oDCOpposeCBX.HyperLabel = new HyperLabel(new __Symbol("OpposeCBX"), "Oppose");
		// The candidate name parts take consecutive IDs 132 to 135, followed by the candidate ID
		// at 136.
		oDCCandFNameSLE = new XTextSLE(this, 132, new Point(302, 340), new Dimension(200, 22));
		oDCCandFNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandFNameSLE"), "Cand F Name");
		oDCCandMNameSLE = new XTextSLE(this, 133, new Point(302, 368), new Dimension(200, 22));
		oDCCandMNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandMNameSLE"), "Cand M Name");
		oDCCandLNameSLE = new XTextSLE(this, 134, new Point(302, 396), new Dimension(200, 22));
		oDCCandLNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandLNameSLE"), "Cand L Name");
		oDCCandSuffixSLE = new XTextSLE(this, 135, new Point(302, 424), new Dimension(200, 22));
		oDCCandSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("CandSuffixSLE"), "Cand Suffix");
		oDCCandIDSLE = new XTextSLE(this, 136, new Point(302, 452), new Dimension(200, 22));
		oDCCandIDSLE.HyperLabel = new HyperLabel(new __Symbol("CandIDSLE"), "Cand ID");
		// The candidate state uses XStateSLE, the same class as the vendor state box in the other
		// vendor window.
		oDCCandStSLE = new XStateSLE(this, 137, new Point(302, 480), new Dimension(200, 22));
		oDCCandStSLE.HyperLabel = new HyperLabel(new __Symbol("CandStSLE"), "Cand St");
		oDCDistrictSLE = new XTextSLE(this, 138, new Point(302, 508), new Dimension(200, 22));
		oDCDistrictSLE.HyperLabel = new HyperLabel(new __Symbol("DistrictSLE"), "District");
		// Office and Juris both use XArraySLE. Office ends the second column at y=536, and Juris
		// opens a third column at x=592, y=12.
		oDCOfficeSLE = new XArraySLE(this, 139, new Point(302, 536), new Dimension(200, 22));
		oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
		oDCJurisSLE = new XArraySLE(this, 140, new Point(592, 12), new Dimension(200, 22));
		oDCJurisSLE.HyperLabel = new HyperLabel(new __Symbol("JurisSLE"), "Juris");
		// The Candidate group box sits at 592,40. The bold labels after it step 26 from 66 down to
		// 404.
		oDCCandidateGB = new VO.GroupBox(this, 141, new Point(592, 40), new Dimension(240, 20), "Candidate");
		oDCCandidateGB.HyperLabel = new HyperLabel(new __Symbol("CandidateGB"), "Candidate");
		oDCCandNameFx = new XFixedTextBold(this, 142, new Point(592, 66), new Dimension(200, 20), "Cand Name");
		oDCCandNameFx.HyperLabel = new HyperLabel(new __Symbol("CandNameFx"), "Cand Name");
		oDCCandIDFx = new XFixedTextBold(this, 143, new Point(592, 92), new Dimension(200, 20), "Cand ID");
		oDCCandIDFx.HyperLabel = new HyperLabel(new __Symbol("CandIDFx"), "Cand ID");
		oDCOfficeFx = new XFixedTextBold(this, 144, new Point(592, 118), new Dimension(200, 20), "Office");
		oDCOfficeFx.HyperLabel = new HyperLabel(new __Symbol("OfficeFx"), "Office");
		oDCJurisFx = new XFixedTextBold(this, 145, new Point(592, 144), new Dimension(200, 20), "Juris");
		oDCJurisFx.HyperLabel = new HyperLabel(new __Symbol("JurisFx"), "Juris");
		oDCCandStFx = new XFixedTextBold(this, 146, new Point(592, 170), new Dimension(200, 20), "Cand St");
		oDCCandStFx.HyperLabel = new HyperLabel(new __Symbol("CandStFx"), "Cand St");
		oDCDistrictFx = new XFixedTextBold(this, 147, new Point(592, 196), new Dimension(200, 20), "District");
		oDCDistrictFx.HyperLabel = new HyperLabel(new __Symbol("DistrictFx"), "District");
		oDCFxBranch = new XFixedTextBold(this, 148, new Point(592, 222), new Dimension(200, 20), "Branch");
		oDCFxBranch.HyperLabel = new HyperLabel(new __Symbol("FxBranch"), "Branch");
		// The five Udef labels use plain XFixedText instead of the bold class and take IDs 149 to
		// 153, matching blocks 1 to 5 in order.
		oDCFxUDEF1 = new XFixedText(this, 149, new Point(592, 248), new Dimension(200, 20), "Udef 1");
		oDCFxUDEF1.HyperLabel = new HyperLabel(new __Symbol("FxUDEF1"), "Udef 1");
		oDCFxUDEF2 = new XFixedText(this, 150, new Point(592, 274), new Dimension(200, 20), "Udef 2");
		oDCFxUDEF2.HyperLabel = new HyperLabel(new __Symbol("FxUDEF2"), "Udef 2");
		oDCFxUDEF3 = new XFixedText(this, 151, new Point(592, 300), new Dimension(200, 20), "Udef 3");
		oDCFxUDEF3.HyperLabel = new HyperLabel(new __Symbol("FxUDEF3"), "Udef 3");
		oDCFxUDEF4 = new XFixedText(this, 152, new Point(592, 326), new Dimension(200, 20), "Udef 4");
		oDCFxUDEF4.HyperLabel = new HyperLabel(new __Symbol("FxUDEF4"), "Udef 4");
		oDCFxUDEF5 = new XFixedText(this, 153, new Point(592, 352), new Dimension(200, 20), "Udef 5");
		oDCFxUDEF5.HyperLabel = new HyperLabel(new __Symbol("FxUDEF5"), "Udef 5");
		// The Fed ID and State ID labels go back to the bold class, with IDs 154 and 155.
		oDCFedIDFx = new XFixedTextBold(this, 154, new Point(592, 378), new Dimension(200, 20), "Fed ID");
		oDCFedIDFx.HyperLabel = new HyperLabel(new __Symbol("FedIDFx"), "Fed ID");
		oDCStateIDFx = new XFixedTextBold(this, 155, new Point(592, 404), new Dimension(200, 20), "State ID");
		oDCStateIDFx.HyperLabel = new HyperLabel(new __Symbol("StateIDFx"), "State ID");
		// The details button stands alone in a fourth column at x=892 and takes the last ID, 156.
		oCCPBDetails = new XPushButton(this, 156, new Point(892, 12), new Dimension(110, 26), "Details");
		oCCPBDetails.HyperLabel = new HyperLabel(new __Symbol("PBDetails"), "Details");
		// No Caption is set. Layout runs once all 57 controls exist.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TABVENDOR2))
		{
			PostInit(args);
		}
	}
}
