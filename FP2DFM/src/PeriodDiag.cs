/*
 * Edits two period amounts for the parent window. PostInit loads Period1 and Period2 into the
 * amount fields, shows the parent's PGYR1 and PGYR2 in the two labels, and gives both fields
 * FxHelp. XWindowAxit saves only the two amounts back. ApplyToAll and ApplyToZero remain the
 * BudgetDiag no-ops.
 */
using System;
using VO;
using XSharp;
using XSharp.RT;

public partial class PeriodDiag : BudgetDiag
{
	protected XNumberSLE oDCPeriod1AmtSLE;
	protected XNumberSLE oDCPeriod2AmtSLE;

	protected XFixedText oDCPeriod1Fx;
	protected XFixedText oDCPeriod2Fx;

	public override __Usual PostInit(params __Usual[] x)
	{
		oDCPeriod1AmtSLE.Buffer = Functions.IVarGet(oParentWD, "Period1");
		oDCPeriod1Fx.Buffer = Functions.IVarGet(oParentWD, "PGYR1");
		oDCPeriod2Fx.Buffer = Functions.IVarGet(oParentWD, "PGYR2");
		oDCPeriod2AmtSLE.Buffer = Functions.IVarGet(oParentWD, "Period2");

		// Offsets this dialog's Origin by 100 on both x and y from the parent's Origin; for
		// example, (40, 60) becomes (140, 160).
		Functions.IVarPut(__Usual.ToObject(Origin), "x", Functions.IVarGet(__Usual.ToObject(Functions.IVarGet(oParentWD, "Origin")), "x") + 100);
		Functions.IVarPut(__Usual.ToObject(Origin), "y", Functions.IVarGet(__Usual.ToObject(Functions.IVarGet(oParentWD, "Origin")), "y") + 100);

		oDCPeriod1AmtSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCPeriod2AmtSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");

		return __Usual._NIL;
	}

	public override __Usual XWindowAxit(params __Usual[] x)
	{
		Functions.IVarPut(oParentWD, "Period1", oDCPeriod1AmtSLE.Buffer);
		Functions.IVarPut(oParentWD, "Period2", oDCPeriod2AmtSLE.Buffer);

		return __Usual._NIL;
	}
}
