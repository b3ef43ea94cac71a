/*
 * Builds itemization settings for a data window from branch and category tables. When GLOlMULTIBRN
 * is set, InitItemize walks every branch record and collects the settings of other branches. It
 * then moves to record GLOnBRNRECNO and reads that branch's own flag, level and refund text.
 * Finally it gathers category codes for the current branch.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public class DupWindow : XDataWindow
{
	protected __Array aItemize;
	protected __Array aCategories;
	protected string cRefundExp;
	protected bool lItemization;
	protected bool lMultiItemize;
	protected __Float nItemLevel;
	protected __Date dCycleStart;

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual InitItemize(params __Usual[] x)
	{
		lMultiItemize = false;

		aItemize = new __Array(new __Usual[0]);
		dCycleStart = XCycleStart(XDateToday());
		if (GLOlMULTIBRN)
		{
			((DataServer)GLOoIVBRANCH).GoTop();
			while (!(bool)((DataServer)GLOoIVBRANCH).EoF)
			{
				// A branch is collected only if its flag at position 154 is Y or N and its stored
				// number minus one differs from GLOnBRANCHNO.
				if (Instr(SubStr3((string)((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20mscdef), 154u, 1u), "YN") && __Usual.__InexactNotEquals(((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20number) - 1, GLOnBRANCHNO))
				{
					lMultiItemize = true;
					// Each entry holds the adjusted branch number, whether the flag is Y, the
					// level from setup, the date from positions 25–32 and the 100-character text.
					AAdd(aItemize, new __Array(new __Usual[] {
						((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20number) - 1,
						SubStr3((string)((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20mscdef), 154u, 1u) == "Y",
						Val(SubStr3((string)((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20setup), 43u, 8u)),
						SToD(SubStr3((string)((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20mscdef), 25u, 8u)),
						SubStr3((string)((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20mscdef), 44u, 100u) }));
				}
				((DataServer)GLOoIVBRANCH).Skip(1);
			}
			((DataServer)GLOoIVBRANCH).GoTo(GLOnBRNRECNO);
		}

		// Unlike the loop above, X also enables itemization here.
		lItemization = Instr(SubStr3((string)((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20mscdef), 154u, 1u), "YX");
		nItemLevel = (__Float)Val(SubStr3((string)((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20setup), 43u, 8u));
		cRefundExp = SubStr3((string)((DataServer)GLOoIVBRANCH).FIELDGET(FieldSymbols._f20mscdef), 44u, 100u);

		aCategories = new __Array(new __Usual[0]);
		((DataServer)GLOoIVCPGKSH).GoTop();
		while (!(bool)((DataServer)GLOoIVCPGKSH).EoF)
		{
			// Only rows of type C that belong to the current branch contribute their code.
			if (__Usual.__InexactEquals(((DataServer)GLOoIVCPGKSH).FIELDGET(FieldSymbols._ftype), "C") && __Usual.__InexactEquals(((DataServer)GLOoIVCPGKSH).FIELDGET(FieldSymbols._fbranch), GLOnBRANCHNO))
			{
				AAdd(aCategories, ((DataServer)GLOoIVCPGKSH).FIELDGET(FieldSymbols._fcode));
			}
			((DataServer)GLOoIVCPGKSH).Skip(1);
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public DupWindow(params __Usual[] x) : base(x)
	{
		// Leaves cRefundExp as an empty string when no value has been set yet.
		cRefundExp = cRefundExp ?? "";
	}
}
