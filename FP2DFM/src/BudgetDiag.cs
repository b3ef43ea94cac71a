/*
 * Base dialog whose PBApplyToAll and PBApplyToZero handlers just call the virtual ApplyToAll and
 * ApplyToZero, which do nothing here unless a subclass overrides them.
 */
using VO;
using XSharp;

public class BudgetDiag : XDialogWindow
{
	public virtual __Usual ApplyToAll(params __Usual[] x)
	{
		return __Usual._NIL;
	}

	public virtual __Usual ApplyToZero(params __Usual[] x)
	{
		return __Usual._NIL;
	}

	public virtual __Usual PBApplyToAll(params __Usual[] x)
	{
		ApplyToAll();
		return __Usual._NIL;
	}

	public virtual __Usual PBApplyToZero(params __Usual[] x)
	{
		ApplyToZero();
		return __Usual._NIL;
	}

	public BudgetDiag(params __Usual[] x) : base(x)
	{
		// Runs only for an exact BudgetDiag, since a subclass constructor body has not yet run at
		// this point.
		if (GetType() == typeof(BudgetDiag)) PostInit(x);
	}
}
