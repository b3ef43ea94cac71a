/*
 * Edits four quarterly amounts for the parent window. PostInit loads the parent's Q1 to Q4 by name
 * into the matching fields and gives each field FxHelp. XWindowAxit writes the four buffers back
 * under the same names. ApplyToAll and ApplyToZero stay the BudgetDiag no-ops, so PBApplyToAll and
 * PBApplyToZero change nothing here.
 */
using System;
using VO;
using XSharp;
using XSharp.RT;

public partial class QuarterlyDiag : BudgetDiag
{
	protected VO.FixedText oDCQ1Fx;
	protected XNumberSLE oDCQ1SLE;
	protected VO.FixedText oDCQ2Fx;
	protected XNumberSLE oDCQ2SLE;
	protected VO.FixedText oDCQ3Fx;
	protected XNumberSLE oDCQ3SLE;
	protected VO.FixedText oDCQ4Fx;
	protected XNumberSLE oDCQ4SLE;

	public override __Usual PostInit(params __Usual[] x)
	{
		oDCQ1SLE.Buffer = Functions.IVarGet(oParentWD, "Q1");
		oDCQ2SLE.Buffer = Functions.IVarGet(oParentWD, "Q2");
		oDCQ3SLE.Buffer = Functions.IVarGet(oParentWD, "Q3");
		oDCQ4SLE.Buffer = Functions.IVarGet(oParentWD, "Q4");

		oDCQ1SLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCQ2SLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCQ3SLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCQ4SLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");

		return __Usual._NIL;
	}

	public override __Usual XWindowAxit(params __Usual[] x)
	{
		// These names must match the ones read in PostInit, so renaming one means changing both
		// places.
		Functions.IVarPut(oParentWD, "Q1", oDCQ1SLE.Buffer);
		Functions.IVarPut(oParentWD, "Q2", oDCQ2SLE.Buffer);
		Functions.IVarPut(oParentWD, "Q3", oDCQ3SLE.Buffer);
		Functions.IVarPut(oParentWD, "Q4", oDCQ4SLE.Buffer);

		return __Usual._NIL;
	}
}
