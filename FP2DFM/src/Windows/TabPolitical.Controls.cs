// Constructor of TabPolitical: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabPolitical
{
	/// <summary>
	/// The attribute names the untyped args, in order, as oWindow, oResourceID and iCtlID; the base
	/// constructor gets the array before any control here is built.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabPolitical(params __Usual[] args) : base(args)
	{
		// IDs run from 100 to 123. The step is the item's height plus 6: ThresholdSLE (22 high) at
		// 12 puts ThresholdGB at 40, and ThresholdGB (20 high) puts PctCaptainSLE at 66.
		oDCThresholdSLE = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCThresholdSLE.HyperLabel = new HyperLabel(new __Symbol("ThresholdSLE"), "Threshold");
		oDCThresholdGB = new VO.GroupBox(this, 101, new Point(12, 40), new Dimension(240, 20), "Threshold");
		oDCThresholdGB.HyperLabel = new HyperLabel(new __Symbol("ThresholdGB"), "Threshold");
		// PctCaptainSLE is an XWorkerSLE. Like each code field below it, it is followed directly
		// by an XDescControl with the same name plus D, here PctCaptainDSLE, one step lower.
		oDCPctCaptainSLE = new XWorkerSLE(this, 102, new Point(12, 66), new Dimension(200, 22));
		oDCPctCaptainSLE.HyperLabel = new HyperLabel(new __Symbol("PctCaptainSLE"), "Pct Captain");
		oDCPctCaptainDSLE = new XDescControl(this, 103, new Point(12, 94), new Dimension(200, 22));
		oDCPctCaptainDSLE.HyperLabel = new HyperLabel(new __Symbol("PctCaptainDSLE"), "Pct Captain D");
		oDCPctCaptainGB = new VO.GroupBox(this, 104, new Point(12, 122), new Dimension(240, 20), "Pct Captain");
		oDCPctCaptainGB.HyperLabel = new HyperLabel(new __Symbol("PctCaptainGB"), "Pct Captain");
		oDCDEPGB = new VO.GroupBox(this, 105, new Point(12, 148), new Dimension(240, 20), "Dep");
		oDCDEPGB.HyperLabel = new HyperLabel(new __Symbol("DEPGB"), "Dep");
		oDCDEPCBX = new VO.CheckBox(this, 106, new Point(12, 174), new Dimension(200, 20), "Dep");
		oDCDEPCBX.HyperLabel = new HyperLabel(new __Symbol("DEPCBX"), "Dep");
		// Request, Mail, Return and Early each pair an XListSLE with an XDescControl. Their
		// VO.FixedText captions (Request, Mailed, Return, Early) come later, after AbsenteeGB.
		oDCRequestSLE = new XListSLE(this, 107, new Point(12, 200), new Dimension(200, 22));
		oDCRequestSLE.HyperLabel = new HyperLabel(new __Symbol("RequestSLE"), "Request");
		oDCRequestDSLE = new XDescControl(this, 108, new Point(12, 228), new Dimension(200, 22));
		oDCRequestDSLE.HyperLabel = new HyperLabel(new __Symbol("RequestDSLE"), "Request D");
		// MailSLE on this tab is an XListSLE, while the MailSLE field on TabMain is an XTextSLE;
		// each is a separate field of its own tab class.
		oDCMailSLE = new XListSLE(this, 109, new Point(12, 256), new Dimension(200, 22));
		oDCMailSLE.HyperLabel = new HyperLabel(new __Symbol("MailSLE"), "Mail");
		oDCMailDSLE = new XDescControl(this, 110, new Point(12, 284), new Dimension(200, 22));
		oDCMailDSLE.HyperLabel = new HyperLabel(new __Symbol("MailDSLE"), "Mail D");
		oDCReturnSLE = new XListSLE(this, 111, new Point(12, 312), new Dimension(200, 22));
		oDCReturnSLE.HyperLabel = new HyperLabel(new __Symbol("ReturnSLE"), "Return");
		oDCReturnDSLE = new XDescControl(this, 112, new Point(12, 340), new Dimension(200, 22));
		oDCReturnDSLE.HyperLabel = new HyperLabel(new __Symbol("ReturnDSLE"), "Return D");
		oDCEarlySLE = new XListSLE(this, 113, new Point(12, 368), new Dimension(200, 22));
		oDCEarlySLE.HyperLabel = new HyperLabel(new __Symbol("EarlySLE"), "Early");
		oDCEarlyDSLE = new XDescControl(this, 114, new Point(12, 396), new Dimension(200, 22));
		oDCEarlyDSLE.HyperLabel = new HyperLabel(new __Symbol("EarlyDSLE"), "Early D");
		// AbsenteeGB is placed after the four pairs, at y 424, like every other control on the 26
		// or 28 step.
		oDCAbsenteeGB = new VO.GroupBox(this, 115, new Point(12, 424), new Dimension(240, 20), "Absentee");
		oDCAbsenteeGB.HyperLabel = new HyperLabel(new __Symbol("AbsenteeGB"), "Absentee");
		oDCRequestFx = new VO.FixedText(this, 116, new Point(12, 450), new Dimension(200, 20), "Request");
		oDCRequestFx.HyperLabel = new HyperLabel(new __Symbol("RequestFx"), "Request");
		oDCMailedFx = new VO.FixedText(this, 117, new Point(12, 476), new Dimension(200, 20), "Mailed");
		oDCMailedFx.HyperLabel = new HyperLabel(new __Symbol("MailedFx"), "Mailed");
		oDCReturnFx = new VO.FixedText(this, 118, new Point(12, 502), new Dimension(200, 20), "Return");
		oDCReturnFx.HyperLabel = new HyperLabel(new __Symbol("ReturnFx"), "Return");
		oDCEarlyFx = new VO.FixedText(this, 119, new Point(12, 528), new Dimension(200, 20), "Early");
		oDCEarlyFx.HyperLabel = new HyperLabel(new __Symbol("EarlyFx"), "Early");
		// The Election controls start the second column at x 302 with ElectionGB. ElectionDateFx
		// is the caption text placed directly above the XDateSLE ElectionDateSLE.
		oDCElectionGB = new VO.GroupBox(this, 120, new Point(302, 12), new Dimension(240, 20), "Election");
		oDCElectionGB.HyperLabel = new HyperLabel(new __Symbol("ElectionGB"), "Election");
		oDCElectionSLE = new XElectionSLE(this, 121, new Point(302, 38), new Dimension(200, 22));
		oDCElectionSLE.HyperLabel = new HyperLabel(new __Symbol("ElectionSLE"), "Election");
		oDCElectionDateFx = new VO.FixedText(this, 122, new Point(302, 66), new Dimension(200, 20), "Election Date");
		oDCElectionDateFx.HyperLabel = new HyperLabel(new __Symbol("ElectionDateFx"), "Election Date");
		oDCElectionDateSLE = new XDateSLE(this, 123, new Point(302, 92), new Dimension(200, 22));
		oDCElectionDateSLE.HyperLabel = new HyperLabel(new __Symbol("ElectionDateSLE"), "Election Date");
		// __PlainLayout follows the last Election control, so all 24 controls exist before it
		// runs.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabPolitical))
		{
			// PostInit receives the constructor's args array unchanged.
			PostInit(args);
		}
	}
}
