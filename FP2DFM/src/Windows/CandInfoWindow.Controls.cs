// Constructor of CandInfoWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CandInfoWindow
{
	/// <summary>
	/// The attribute names the Clipper-style parameters packed in args. The array goes to the base
	/// constructor and, for this exact class, to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CandInfoWindow(params __Usual[] args) : base(args)
	{
		// In the left column at x 12, the 22-high entries are 28 apart (12, 40, 68, …), so the
		// candidate ID field lands at 12 + 5 × 28 = 152.
		oDCClientSLE = new XClientNameSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCClientSLE.HyperLabel = new HyperLabel(new __Symbol("ClientSLE"), "Client");
		// The four name parts share the XTextSLE class, so only their fields and HyperLabel names
		// tell them apart.
		oDCCandFNameSLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCCandFNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandFNameSLE"), "Cand F Name");
		oDCCandMNameSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCCandMNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandMNameSLE"), "Cand M Name");
		oDCCandLNameSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCCandLNameSLE.HyperLabel = new HyperLabel(new __Symbol("CandLNameSLE"), "Cand L Name");
		oDCCandSuffixSLE = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCCandSuffixSLE.HyperLabel = new HyperLabel(new __Symbol("CandSuffixSLE"), "Cand Suffix");
		oDCCandIDSLE = new XTextSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCCandIDSLE.HyperLabel = new HyperLabel(new __Symbol("CandIDSLE"), "Cand ID");
		// Fed and State are bold check boxes, 20 high, so after them the step becomes 26: 180 + 26
		// = 206, then 206 + 26 = 232 for the office field.
		oDCFedCBX = new XCheckBox10Bold(this, 106, new Point(12, 180), new Dimension(200, 20), "Fed");
		oDCFedCBX.HyperLabel = new HyperLabel(new __Symbol("FedCBX"), "Fed");
		oDCStateCBX = new XCheckBox10Bold(this, 107, new Point(12, 206), new Dimension(200, 20), "State");
		oDCStateCBX.HyperLabel = new HyperLabel(new __Symbol("StateCBX"), "State");
		// Office and jurisdiction use XArraySLE and the state field uses XStateSLE, each its own
		// control class rather than plain text entry.
		oDCOfficeSLE = new XArraySLE(this, 108, new Point(12, 232), new Dimension(200, 22));
		oDCOfficeSLE.HyperLabel = new HyperLabel(new __Symbol("OfficeSLE"), "Office");
		// Oppose uses the non-bold XCheckBox10, unlike Fed and State. At 260 it sits 28 below the
		// 22-high office field.
		oDCOpposeCBX = new XCheckBox10(this, 109, new Point(12, 260), new Dimension(200, 20), "Oppose");
		oDCOpposeCBX.HyperLabel = new HyperLabel(new __Symbol("OpposeCBX"), "Oppose");
		oDCJurisSLE = new XArraySLE(this, 110, new Point(12, 286), new Dimension(200, 22));
		oDCJurisSLE.HyperLabel = new HyperLabel(new __Symbol("JurisSLE"), "Juris");
		oDCCandStSLE = new XStateSLE(this, 111, new Point(12, 314), new Dimension(200, 22));
		oDCCandStSLE.HyperLabel = new HyperLabel(new __Symbol("CandStSLE"), "Cand St");
		oDCDistrictSLE = new XTextSLE(this, 112, new Point(12, 342), new Dimension(200, 22));
		oDCDistrictSLE.HyperLabel = new HyperLabel(new __Symbol("DistrictSLE"), "District");
		// From here the left column holds only 20-high texts, so y grows by 26 each time: help at
		// 370, then bold labels from 396 to 552.
		oDCFxHelp = new XHelpText(this, 113, new Point(12, 370), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// Seven bold labels follow in this order: Cand ID, Office, Juris, Cand St, District, Cand
		// Rec and C Candidate.
		oDCCandIDFx = new XFixedText10Bold(this, 114, new Point(12, 396), new Dimension(200, 20), "Cand ID");
		oDCCandIDFx.HyperLabel = new HyperLabel(new __Symbol("CandIDFx"), "Cand ID");
		oDCOfficeFx = new XFixedText10Bold(this, 115, new Point(12, 422), new Dimension(200, 20), "Office");
		oDCOfficeFx.HyperLabel = new HyperLabel(new __Symbol("OfficeFx"), "Office");
		oDCJurisFx = new XFixedText10Bold(this, 116, new Point(12, 448), new Dimension(200, 20), "Juris");
		oDCJurisFx.HyperLabel = new HyperLabel(new __Symbol("JurisFx"), "Juris");
		oDCCandStFx = new XFixedText10Bold(this, 117, new Point(12, 474), new Dimension(200, 20), "Cand St");
		oDCCandStFx.HyperLabel = new HyperLabel(new __Symbol("CandStFx"), "Cand St");
		oDCDistrictFx = new XFixedText10Bold(this, 118, new Point(12, 500), new Dimension(200, 20), "District");
		oDCDistrictFx.HyperLabel = new HyperLabel(new __Symbol("DistrictFx"), "District");
		oDCCandRecFx = new XFixedText10Bold(this, 119, new Point(12, 526), new Dimension(200, 20), "Cand Rec");
		oDCCandRecFx.HyperLabel = new HyperLabel(new __Symbol("CandRecFx"), "Cand Rec");
		oDCCCandidateFx = new XFixedText10Bold(this, 120, new Point(12, 552), new Dimension(200, 20), "C Candidate");
		oDCCCandidateFx.HyperLabel = new HyperLabel(new __Symbol("CCandidateFx"), "C Candidate");
		// The second column is at x 302, 90 to the right of the first column's 200-wide controls.
		// It holds a bold heading, then First, Middle, Last and Suffix in plain text every 26
		// pixels.
		oDCCandNameFx = new XFixedText10Bold(this, 121, new Point(302, 12), new Dimension(200, 20), "Cand Name");
		oDCCandNameFx.HyperLabel = new HyperLabel(new __Symbol("CandNameFx"), "Cand Name");
		oDCFirstFx = new XFixedText10(this, 122, new Point(302, 38), new Dimension(200, 20), "First");
		oDCFirstFx.HyperLabel = new HyperLabel(new __Symbol("FirstFx"), "First");
		oDCMiddleFx = new XFixedText10(this, 123, new Point(302, 64), new Dimension(200, 20), "Middle");
		oDCMiddleFx.HyperLabel = new HyperLabel(new __Symbol("MiddleFx"), "Middle");
		oDCLastFx = new XFixedText10(this, 124, new Point(302, 90), new Dimension(200, 20), "Last");
		oDCLastFx.HyperLabel = new HyperLabel(new __Symbol("LastFx"), "Last");
		oDCSuffixFx = new XFixedText10(this, 125, new Point(302, 116), new Dimension(200, 20), "Suffix");
		oDCSuffixFx.HyperLabel = new HyperLabel(new __Symbol("SuffixFx"), "Suffix");
		// The third column at x 602 holds Cancel at 12 above Save at 44, 32 apart.
		oCCPBCancel = new XPushButton(this, 126, new Point(602, 12), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBSave = new XPushButton(this, 127, new Point(602, 44), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		// Caption is set after all controls exist and before the layout call.
		Caption = "Cand Info Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CandInfoWindow))
		{
			PostInit(args);
		}
	}
}
