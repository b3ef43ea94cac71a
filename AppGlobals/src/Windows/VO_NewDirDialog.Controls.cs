// Constructor of VO_NewDirDialog: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class VO_NewDirDialog
{
	/// <summary>
	/// Builds a new-directory prompt in code: a label, a VO.SingleLineEdit for the directory name,
	/// and OK and cancel push buttons. Each control is tagged with a HyperLabel, and size and
	/// layout are set afterwards.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public VO_NewDirDialog(params __Usual[] args) : base(args)
	{
		oDCFixedText1 = new XFixedText10(this, 100, new Point(12, 12), new Dimension(200, 20), "Fixed Text1");
		oDCFixedText1.HyperLabel = new HyperLabel(new __Symbol("FixedText1"), "Fixed Text1");
		// This edit field and the two buttons are the plain VO classes, named with their
		// namespace, while the label is an XFixedText10.
		oDCNewDir = new VO.SingleLineEdit(this, 101, new Point(12, 38), new Dimension(260, 22));
		oDCNewDir.HyperLabel = new HyperLabel(new __Symbol("NewDir"), "New Dir");
		oCCOKButton = new VO.PushButton(this, 102, new Point(302, 12), new Dimension(110, 26), "OK Button");
		oCCOKButton.HyperLabel = new HyperLabel(new __Symbol("OKButton"), "OK Button");
		oCCCanceButton = new VO.PushButton(this, 103, new Point(302, 44), new Dimension(110, 26), "Cance Button");
		oCCCanceButton.HyperLabel = new HyperLabel(new __Symbol("CanceButton"), "Cance Button");
		// 160 high covers the edit field, which ends at 38 + 22 = 60, and the second button, which
		// ends at 44 + 26 = 70.
		Size = new Dimension(440, 160);
		__PlainLayout();
		if (GetType() == typeof(VO_NewDirDialog)) PostInit(args);
	}
}
