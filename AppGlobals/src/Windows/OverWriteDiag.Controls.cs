// Constructor of OverWriteDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

namespace ZipCodes
{
public partial class OverWriteDiag
{
	/// <summary>
	/// Builds an overwrite prompt in code: a message label and a radio button group holding Yes,
	/// Yes To All and No To All buttons. The buttons have to exist before the group is filled,
	/// because the group's list refers to the button objects themselves.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public OverWriteDiag(params __Usual[] args) : base(args)
	{
		oDCFxMessage = new XFixedText(this, 100, new Point(12, 12), new Dimension(200, 20), "Message");
		oDCFxMessage.HyperLabel = new HyperLabel(new __Symbol("FxMessage"), "Message");
		// The group is created before its buttons but is only filled after them.
		oDCOverwriteRBG = new RadioButtonGroup(this, 101, new Point(12, 38), new Dimension(260, 20), "Overwrite");
		oDCOverwriteRBG.HyperLabel = new HyperLabel(new __Symbol("OverwriteRBG"), "Overwrite");
		oCCYesRB = new RadioButton(this, 102, new Point(12, 64), new Dimension(200, 20), "Yes RB");
		oCCYesRB.HyperLabel = new HyperLabel(new __Symbol("YesRB"), "Yes RB");
		oCCYesToAllRB = new RadioButton(this, 103, new Point(12, 90), new Dimension(200, 20), "Yes To All RB");
		oCCYesToAllRB.HyperLabel = new HyperLabel(new __Symbol("YesToAllRB"), "Yes To All RB");
		oCCNoToAllRB = new RadioButton(this, 104, new Point(12, 116), new Dimension(200, 20), "No To All RB");
		oCCNoToAllRB.HyperLabel = new HyperLabel(new __Symbol("NoToAllRB"), "No To All RB");
		// Each pair ties a button to a value, so choosing Yes To All pairs with "2" and No To All
		// with "3".
		oDCOverwriteRBG.FillUsing(new __Array(new __Usual[] {
			new __Array(new __Usual[] { oCCYesRB, "1" }),
			new __Array(new __Usual[] { oCCYesToAllRB, "2" }),
			new __Array(new __Usual[] { oCCNoToAllRB, "3" })
		}));
		Size = new Dimension(440, 182);
		__PlainLayout();
		if (GetType() == typeof(OverWriteDiag)) PostInit(args);
	}
}
}
