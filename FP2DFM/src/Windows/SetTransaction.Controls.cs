// Constructor of SetTransaction: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SetTransaction
{
	/// <summary>
	/// The base constructor gets args unchanged under the positional names oWindow, oResourceID and
	/// iCtlID before any edit exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SetTransaction(params __Usual[] args) : base(args)
	{
		// Twelve XTextSLE edits are stacked 28 apart, six debit parts and then six credit parts.
		// They run from y 12 to 320 with IDs 100 to 111.
		DebitCodePart1Edit = new XTextSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		DebitCodePart1Edit.HyperLabel = new HyperLabel(new __Symbol("DebitCodePart1Edit"), "Debit Code Part 1");
		DebitCodePart2Edit = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		DebitCodePart2Edit.HyperLabel = new HyperLabel(new __Symbol("DebitCodePart2Edit"), "Debit Code Part 2");
		DebitCodePart3Edit = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		DebitCodePart3Edit.HyperLabel = new HyperLabel(new __Symbol("DebitCodePart3Edit"), "Debit Code Part 3");
		DebitCodePart4Edit = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		DebitCodePart4Edit.HyperLabel = new HyperLabel(new __Symbol("DebitCodePart4Edit"), "Debit Code Part 4");
		DebitCodePart5Edit = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		DebitCodePart5Edit.HyperLabel = new HyperLabel(new __Symbol("DebitCodePart5Edit"), "Debit Code Part 5");
		DebitCodePart6Edit = new XTextSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		DebitCodePart6Edit.HyperLabel = new HyperLabel(new __Symbol("DebitCodePart6Edit"), "Debit Code Part 6");
		// The credit parts continue the same column directly below Debit Code Part 6, starting at
		// y 180.
		CreditCodePart1Edit = new XTextSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		CreditCodePart1Edit.HyperLabel = new HyperLabel(new __Symbol("CreditCodePart1Edit"), "Credit Code Part 1");
		CreditCodePart2Edit = new XTextSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		CreditCodePart2Edit.HyperLabel = new HyperLabel(new __Symbol("CreditCodePart2Edit"), "Credit Code Part 2");
		CreditCodePart3Edit = new XTextSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		CreditCodePart3Edit.HyperLabel = new HyperLabel(new __Symbol("CreditCodePart3Edit"), "Credit Code Part 3");
		CreditCodePart4Edit = new XTextSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		CreditCodePart4Edit.HyperLabel = new HyperLabel(new __Symbol("CreditCodePart4Edit"), "Credit Code Part 4");
		CreditCodePart5Edit = new XTextSLE(this, 110, new Point(12, 292), new Dimension(200, 22));
		CreditCodePart5Edit.HyperLabel = new HyperLabel(new __Symbol("CreditCodePart5Edit"), "Credit Code Part 5");
		CreditCodePart6Edit = new XTextSLE(this, 111, new Point(12, 320), new Dimension(200, 22));
		CreditCodePart6Edit.HyperLabel = new HyperLabel(new __Symbol("CreditCodePart6Edit"), "Credit Code Part 6");
		// each a 20-character slot of FDEBCODE / FCRECODE
		foreach (XTextSLE o in new[] { DebitCodePart1Edit, DebitCodePart2Edit, DebitCodePart3Edit, DebitCodePart4Edit, DebitCodePart5Edit, DebitCodePart6Edit, CreditCodePart1Edit, CreditCodePart2Edit, CreditCodePart3Edit, CreditCodePart4Edit, CreditCodePart5Edit, CreditCodePart6Edit })
			o.FieldSpec = new FieldSpec(new __Symbol("FTRANTYPE"), "C", 20, 0);
		// The loop above must stay after all twelve edits exist, or an unassigned field in its
		// array would make o.FieldSpec throw. Each edit gets its own FieldSpec named FTRANTYPE, of
		// type C, width 20 and no decimals. HelpText then sits at y 348, which is 320 plus 22 plus
		// 6.
		HelpText = new XFixedText(this, 112, new Point(12, 348), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		// The buttons take x 312, 100 right of the 200-wide column, 32 apart.
		oCCPBSAVE = new XPushButton(this, 113, new Point(312, 12), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBCANCEL = new XPushButton(this, 114, new Point(312, 44), new Dimension(110, 26), "Cancel");
		oCCPBCANCEL.HyperLabel = new HyperLabel(new __Symbol("PBCANCEL"), "Cancel");
		Caption = "Set Transaction";
		// The layout call comes after the caption and all fifteen controls are in place.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(SetTransaction))
		{
			// Only an exact SetTransaction passes this test and calls PostInit here.
			PostInit(args);
		}
	}
}
