/*
 * Edits twelve monthly amounts that belong to the parent window oParentWD. PostInit copies the
 * parent's Jan to Dec members into the matching month fields and gives each field the parent's
 * FxHelp value. ApplyToAll and ApplyToZero then copy the default field into all months, or only
 * into months that hold zero. XWindowAxit writes the twelve buffers back under the same names. The
 * parent is therefore read in PostInit and updated again in XWindowAxit, with the dialog's fields
 * holding the values in between.
 */
using System;
using VO;
using XSharp;
using XSharp.RT;

public partial class MonthlyDiag : BudgetDiag
{
	/// <summary>
	/// Source value that ApplyToAll and ApplyToZero copy into the months; this class neither loads
	/// it from the parent nor saves it back.
	/// </summary>
	protected XNumberSLE oDCDefaultSLE;
	protected XCheckBox oCCPBApplyToAll;
	protected XPushButton10 oCCPBApplyToZero;
	protected XFixedText10 oDCJanFx;
	protected XNumberSLE oDCJanSLE;
	protected XFixedText10 oDCFebFx;
	protected XNumberSLE oDCFebSLE;
	protected XFixedText10 oDCMarFx;
	protected XNumberSLE oDCMarSLE;
	protected XFixedText10 oDCAprFx;
	protected XNumberSLE oDCAprSLE;
	protected XFixedText10 oDCMayFx;
	protected XNumberSLE oDCMaySLE;
	protected XFixedText10 oDCJunFx;
	protected XNumberSLE oDCJunSLE;
	protected XFixedText10 oDCJulFx;
	protected XNumberSLE oDCJulSLE;
	protected XFixedText10 oDCAugFx;
	protected XNumberSLE oDCAugSLE;
	protected XFixedText10 oDCSepFx;
	protected XNumberSLE oDCSepSLE;
	protected XFixedText10 oDCOctFx;
	protected XNumberSLE oDCOctSLE;
	protected XFixedText10 oDCNovFx;
	protected XNumberSLE oDCNovSLE;
	protected XFixedText10 oDCDecFx;
	protected XNumberSLE oDCDecSLE;
	protected XFixedText10 oDCDefaultFx;

	/// <summary>
	/// Overwrites every month buffer with the default, whatever it held; for example, a default of
	/// 500 sets all twelve months to 500.
	/// </summary>
	public override __Usual ApplyToAll(params __Usual[] x)
	{
		oDCJanSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCFebSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCMarSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCAprSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCMaySLE.Buffer = oDCDefaultSLE.Buffer;
		oDCJunSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCJulSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCAugSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCSepSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCOctSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCNovSLE.Buffer = oDCDefaultSLE.Buffer;
		oDCDecSLE.Buffer = oDCDefaultSLE.Buffer;
		return __Usual._NIL;
	}

	/// <summary>
	/// Fills only the months whose buffer compares inexactly equal to 0 and leaves entered amounts
	/// in place; each month is tested separately.
	/// </summary>
	public override __Usual ApplyToZero(params __Usual[] x)
	{
		// Example: default 250, Jan 0 and Feb 75 give Jan 250 and leave Feb at 75.
		if (__Usual.__InexactEquals(oDCJanSLE.Buffer, 0))
		{
			oDCJanSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCFebSLE.Buffer, 0))
		{
			oDCFebSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCMarSLE.Buffer, 0))
		{
			oDCMarSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCAprSLE.Buffer, 0))
		{
			oDCAprSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCMaySLE.Buffer, 0))
		{
			oDCMaySLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCJunSLE.Buffer, 0))
		{
			oDCJunSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCJulSLE.Buffer, 0))
		{
			oDCJulSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCAugSLE.Buffer, 0))
		{
			oDCAugSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCSepSLE.Buffer, 0))
		{
			oDCSepSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCOctSLE.Buffer, 0))
		{
			oDCOctSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCNovSLE.Buffer, 0))
		{
			oDCNovSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		if (__Usual.__InexactEquals(oDCDecSLE.Buffer, 0))
		{
			oDCDecSLE.Buffer = oDCDefaultSLE.Buffer;
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Each month field is loaded from the parent member with the same three-letter name. IVarGet
	/// reaches the parent late-bound, so these names are checked only at run time and must match
	/// the ones used in XWindowAxit.
	/// </summary>
	public override __Usual PostInit(params __Usual[] x)
	{
		oDCJanSLE.Buffer = Functions.IVarGet(oParentWD, "Jan");
		oDCFebSLE.Buffer = Functions.IVarGet(oParentWD, "Feb");
		oDCMarSLE.Buffer = Functions.IVarGet(oParentWD, "Mar");
		oDCAprSLE.Buffer = Functions.IVarGet(oParentWD, "Apr");
		oDCMaySLE.Buffer = Functions.IVarGet(oParentWD, "May");
		oDCJunSLE.Buffer = Functions.IVarGet(oParentWD, "Jun");
		oDCJulSLE.Buffer = Functions.IVarGet(oParentWD, "Jul");
		oDCAugSLE.Buffer = Functions.IVarGet(oParentWD, "Aug");
		oDCSepSLE.Buffer = Functions.IVarGet(oParentWD, "Sep");
		oDCOctSLE.Buffer = Functions.IVarGet(oParentWD, "Oct");
		oDCNovSLE.Buffer = Functions.IVarGet(oParentWD, "Nov");
		oDCDecSLE.Buffer = Functions.IVarGet(oParentWD, "Dec");

		// The default field and every month field each get the parent's FxHelp value, which is
		// fetched again for each field.
		oDCDefaultSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCJanSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCFebSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCMarSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCAprSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCMaySLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCJunSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCJulSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCAugSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCSepSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCOctSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCNovSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		oDCDecSLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");

		return __Usual._NIL;
	}

	/// <summary>
	/// Mirrors PostInit, writing the twelve buffers back under the same names, so edits reach the
	/// parent only when this method runs.
	/// </summary>
	public override __Usual XWindowAxit(params __Usual[] x)
	{
		Functions.IVarPut(oParentWD, "Jan", oDCJanSLE.Buffer);
		Functions.IVarPut(oParentWD, "Feb", oDCFebSLE.Buffer);
		Functions.IVarPut(oParentWD, "Mar", oDCMarSLE.Buffer);
		Functions.IVarPut(oParentWD, "Apr", oDCAprSLE.Buffer);
		Functions.IVarPut(oParentWD, "May", oDCMaySLE.Buffer);
		Functions.IVarPut(oParentWD, "Jun", oDCJunSLE.Buffer);
		Functions.IVarPut(oParentWD, "Jul", oDCJulSLE.Buffer);
		Functions.IVarPut(oParentWD, "Aug", oDCAugSLE.Buffer);
		Functions.IVarPut(oParentWD, "Sep", oDCSepSLE.Buffer);
		Functions.IVarPut(oParentWD, "Oct", oDCOctSLE.Buffer);
		Functions.IVarPut(oParentWD, "Nov", oDCNovSLE.Buffer);
		Functions.IVarPut(oParentWD, "Dec", oDCDecSLE.Buffer);

		return __Usual._NIL;
	}
}
