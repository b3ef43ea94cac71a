// Constructor of SetClient: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SetClient
{
	/// <summary>
	/// The base constructor gets args unchanged under the positional names oWindow, oResourceID and
	/// iCtlID before any edit is created.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SetClient(params __Usual[] args) : base(args)
	{
		// The PP edits are created from 4 down to 1 with IDs 100 to 103, so PP4DescSLE is at y 12
		// and PP1DescSLE is at y 96, 28 apart.
		oDCPP4DescSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCPP4DescSLE.HyperLabel = new HyperLabel(new __Symbol("PP4DescSLE"), "PP 4 Desc");
		oDCPP3DescSLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCPP3DescSLE.HyperLabel = new HyperLabel(new __Symbol("PP3DescSLE"), "PP 3 Desc");
		oDCPP2DescSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCPP2DescSLE.HyperLabel = new HyperLabel(new __Symbol("PP2DescSLE"), "PP 2 Desc");
		oDCPP1DescSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCPP1DescSLE.HyperLabel = new HyperLabel(new __Symbol("PP1DescSLE"), "PP 1 Desc");
		oDCGroupBox2 = new VO.GroupBox(this, 104, new Point(12, 124), new Dimension(240, 20), "Group Box 2");
		oDCGroupBox2.HyperLabel = new HyperLabel(new __Symbol("GroupBox2"), "Group Box 2");
		// The PT edits follow the same descending pattern with IDs 105 to 108, from y 150 to 234.
		oDCPT4DescSLE = new XTextSLE(this, 105, new Point(12, 150), new Dimension(200, 22));
		oDCPT4DescSLE.HyperLabel = new HyperLabel(new __Symbol("PT4DescSLE"), "PT 4 Desc");
		oDCPT3DescSLE = new XTextSLE(this, 106, new Point(12, 178), new Dimension(200, 22));
		oDCPT3DescSLE.HyperLabel = new HyperLabel(new __Symbol("PT3DescSLE"), "PT 3 Desc");
		oDCPT2DescSLE = new XTextSLE(this, 107, new Point(12, 206), new Dimension(200, 22));
		oDCPT2DescSLE.HyperLabel = new HyperLabel(new __Symbol("PT2DescSLE"), "PT 2 Desc");
		oDCPT1DescSLE = new XTextSLE(this, 108, new Point(12, 234), new Dimension(200, 22));
		oDCPT1DescSLE.HyperLabel = new HyperLabel(new __Symbol("PT1DescSLE"), "PT 1 Desc");
		// each a 15-character slot of FTPHONES / FPPHONES
		foreach (XTextSLE o in new[] { oDCPP1DescSLE, oDCPP2DescSLE, oDCPP3DescSLE, oDCPP4DescSLE, oDCPT1DescSLE, oDCPT2DescSLE, oDCPT3DescSLE, oDCPT4DescSLE })
			o.FieldSpec = new FieldSpec(new __Symbol("FPHONES"), "C", 15, 0);
		// The loop above must stay after all eight edits exist. Moved earlier, an unassigned field
		// in its array would make o.FieldSpec throw. Each edit gets its own new FieldSpec of type
		// C, width 15 and no decimals.
		oDCGroupBox1 = new VO.GroupBox(this, 109, new Point(12, 262), new Dimension(240, 20), "Group Box 1");
		oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box 1");
		// The two XHomeWorkMSLE edits surround the two fixed texts: Primary at 288, texts at 316
		// and 342, Secondary at 368.
		oDCPrimarySLE = new XHomeWorkMSLE(this, 110, new Point(12, 288), new Dimension(200, 22));
		oDCPrimarySLE.HyperLabel = new HyperLabel(new __Symbol("PrimarySLE"), "Primary");
		oDCFixedText8 = new XFixedText(this, 111, new Point(12, 316), new Dimension(200, 20), "Fixed Text 8");
		oDCFixedText8.HyperLabel = new HyperLabel(new __Symbol("FixedText8"), "Fixed Text 8");
		oDCFixedText9 = new XFixedText(this, 112, new Point(12, 342), new Dimension(200, 20), "Fixed Text 9");
		oDCFixedText9.HyperLabel = new HyperLabel(new __Symbol("FixedText9"), "Fixed Text 9");
		oDCSecondarySLE = new XHomeWorkMSLE(this, 113, new Point(12, 368), new Dimension(200, 22));
		oDCSecondarySLE.HyperLabel = new HyperLabel(new __Symbol("SecondarySLE"), "Secondary");
		// The buttons sit at x 312, 100 right of the 200-wide column.
		oCCPBSAVE = new XPushButton(this, 114, new Point(312, 12), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBCANCEL = new XPushButton(this, 115, new Point(312, 44), new Dimension(110, 26), "Cancel");
		oCCPBCANCEL.HyperLabel = new HyperLabel(new __Symbol("PBCANCEL"), "Cancel");
		Caption = "Set Client";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(SetClient))
		{
			// A subclass instance fails this exact type test and does not call PostInit from here.
			PostInit(args);
		}
	}
}
