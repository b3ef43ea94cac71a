// Constructor of XEMailWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;

namespace ZipCodes
{
public partial class XEMailWindow
{
	/// <summary>
	/// The attribute names the three positions of the params array: oWindow, oResourceID and
	/// iCtlID. The array goes whole to the base constructor and is not read in this body.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public XEMailWindow(params __Usual[] args) : base(args)
	{
		// Control IDs run from 100 to 117 in creation order, one per control with no gaps or
		// repeats, so a new control needs an unused number. Left-column tops are set from the
		// control above, for example the browser at 182 = 116 + 60 + 6, which puts it 6 pixels
		// below the 60-pixel compose edit.
		oDCGreetingCBX = new XCheckBox(this, 100, new Point(12, 12), new Dimension(200, 20), "Greeting");
		oDCGreetingCBX.HyperLabel = new HyperLabel(new __Symbol("GreetingCBX"), "Greeting");
		oDCMergeFieldCBX = new VO.CheckBox(this, 101, new Point(12, 38), new Dimension(200, 20), "Merge Field");
		oDCMergeFieldCBX.HyperLabel = new HyperLabel(new __Symbol("MergeFieldCBX"), "Merge Field");
		oDCToSLE = new XTextSLE(this, 102, new Point(12, 64), new Dimension(260, 22));
		oDCToSLE.HyperLabel = new HyperLabel(new __Symbol("ToSLE"), "To");
		oDCSubjectSLE = new XTextSLE(this, 103, new Point(12, 90), new Dimension(260, 22));
		oDCSubjectSLE.HyperLabel = new HyperLabel(new __Symbol("SubjectSLE"), "Subject");
		oDCComposeMLE = new XMultiLineEdit(this, 104, new Point(12, 116), new Dimension(260, 60));
		oDCComposeMLE.HyperLabel = new HyperLabel(new __Symbol("ComposeMLE"), "Compose");
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, 105, new Point(12, 182), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		// Buttons form a right column at x 302. Each is 26 high and the tops are 32 apart,
		// starting at y 12: 12, 44, 76, 108, 140 and 172, which leaves a 6-pixel gap between
		// buttons.
		oCCPBCompose = new XPushButton(this, 106, new Point(302, 12), new Dimension(110, 26), "Compose");
		oCCPBCompose.HyperLabel = new HyperLabel(new __Symbol("PBCompose"), "Compose");
		oCCPBAddAttachment = new XPushButton(this, 107, new Point(302, 44), new Dimension(110, 26), "Add Attachment");
		oCCPBAddAttachment.HyperLabel = new HyperLabel(new __Symbol("PBAddAttachment"), "Add Attachment");
		oCCPBDelAttachment = new XPushButton(this, 108, new Point(302, 76), new Dimension(110, 26), "Del Attachment");
		oCCPBDelAttachment.HyperLabel = new HyperLabel(new __Symbol("PBDelAttachment"), "Del Attachment");
		oCCPBSettings = new VO.PushButton(this, 109, new Point(302, 108), new Dimension(110, 26), "Settings");
		oCCPBSettings.HyperLabel = new HyperLabel(new __Symbol("PBSettings"), "Settings");
		oDCPasswordSLE = new XTextSLE(this, 110, new Point(12, 408), new Dimension(260, 22));
		oDCPasswordSLE.HyperLabel = new HyperLabel(new __Symbol("PasswordSLE"), "Password");
		oCCPBSend = new XPushButton(this, 111, new Point(302, 140), new Dimension(110, 26), "Send");
		oCCPBSend.HyperLabel = new HyperLabel(new __Symbol("PBSend"), "Send");
		oCCPBCLOSE = new XPushButton(this, 112, new Point(302, 172), new Dimension(110, 26), "CLOSE");
		oCCPBCLOSE.HyperLabel = new HyperLabel(new __Symbol("PBCLOSE"), "CLOSE");
		oDCFxHelp = new XFixedText(this, 113, new Point(12, 434), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCFxLabel1 = new XFixedText(this, 114, new Point(12, 460), new Dimension(200, 20), "Label1");
		oDCFxLabel1.HyperLabel = new HyperLabel(new __Symbol("FxLabel1"), "Label1");
		oDCFxLabel2 = new XFixedText(this, 115, new Point(12, 486), new Dimension(200, 20), "Label2");
		oDCFxLabel2.HyperLabel = new HyperLabel(new __Symbol("FxLabel2"), "Label2");
		oDCFxTo = new XFixedText(this, 116, new Point(12, 512), new Dimension(200, 20), "To");
		oDCFxTo.HyperLabel = new HyperLabel(new __Symbol("FxTo"), "To");
		oDCPasswordFx = new VO.FixedText(this, 117, new Point(12, 538), new Dimension(200, 20), "Password");
		oDCPasswordFx.HyperLabel = new HyperLabel(new __Symbol("PasswordFx"), "Password");
		// A height of 604 leaves room below the lowest control, the password label, which ends at
		// 538 + 20 = 558.
		Size = new Dimension(440, 604);
		__PlainLayout();
		// PostInit runs only for an exact XEMailWindow and only after sizing and layout, so a
		// derived window is not post-initialized by this constructor before its own body finishes.
		if (GetType() == typeof(XEMailWindow)) PostInit(args);
	}
}
}
