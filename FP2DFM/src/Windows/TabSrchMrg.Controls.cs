// Constructor of TabSrchMrg: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabSrchMrg
{
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabSrchMrg(params __Usual[] args) : base(args)
	{
		oDCEnvGreetingCBX = new VO.CheckBox(this, 100, new Point(12, 12), new Dimension(200, 20), "Env Greeting");
		oDCEnvGreetingCBX.HyperLabel = new HyperLabel(new __Symbol("EnvGreetingCBX"), "Env Greeting");
		oDCEnvSpouseCBX = new VO.CheckBox(this, 101, new Point(12, 38), new Dimension(200, 20), "Env Spouse");
		oDCEnvSpouseCBX.HyperLabel = new HyperLabel(new __Symbol("EnvSpouseCBX"), "Env Spouse");
		oDCPctCatSearchCBX = new XCheckBox(this, 102, new Point(12, 64), new Dimension(200, 20), "Pct Cat Search");
		oDCPctCatSearchCBX.HyperLabel = new HyperLabel(new __Symbol("PctCatSearchCBX"), "Pct Cat Search");
		oDCSearchGB = new VO.GroupBox(this, 103, new Point(12, 90), new Dimension(240, 20), "Search");
		oDCSearchGB.HyperLabel = new HyperLabel(new __Symbol("SearchGB"), "Search");
		oDCMergeSummarizeCBX = new VO.CheckBox(this, 104, new Point(12, 116), new Dimension(200, 20), "Merge Summarize");
		oDCMergeSummarizeCBX.HyperLabel = new HyperLabel(new __Symbol("MergeSummarizeCBX"), "Merge Summarize");
		oDCMergeGB = new VO.GroupBox(this, 105, new Point(12, 142), new Dimension(240, 20), "Merge");
		oDCMergeGB.HyperLabel = new HyperLabel(new __Symbol("MergeGB"), "Merge");
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabSrchMrg))
		{
			PostInit(args);
		}
	}
}
