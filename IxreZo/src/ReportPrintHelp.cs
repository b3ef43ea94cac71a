// Small helpers shared by the report print classes written here (DonorLevelPrint, ContLevelPrint,
// ContSumPrint, ElectCountPrint, MaxLimitPrint, TransRepPrint, BudgetRepPrint, CheckPrint): the
// windows hand them their progress texts and bar and the print classes read the window's check
// boxes by name, as ContYearPrint does.
using XSharp;
using RT = XSharp.RT.Functions;

internal static class ReportPrintHelp
{
    /// <summary>Checked of the window's check box named cName (false when the window has none).</summary>
    internal static bool Checked(object oWindow, string cName)
    {
        if (oWindow == null || !RT.IsAccess(oWindow, cName))
        {
            return false;
        }
        object oBox = __Usual.ToObject(RT.IVarGet(oWindow, cName));
        return oBox != null && __Usual.__InexactEquals(RT.IVarGet(oBox, "Checked"), true);
    }

    /// <summary>Shows cText in a progress text of the window (the text may be missing).</summary>
    internal static void Say(XFixedText oFx, __Usual cText)
    {
        if (oFx != null)
        {
            oFx.Buffer = cText;
        }
    }

    internal static void BarInit(XProgressBar oBar, __Usual nCount)
    {
        if (oBar != null)
        {
            oBar.InitShow(nCount);
        }
    }

    internal static void BarStep(XProgressBar oBar)
    {
        if (oBar != null)
        {
            oBar.Advance(1);
        }
    }

    /// <summary>The argument at index of a Clipper argument list, NIL when not given.</summary>
    internal static __Usual Arg(__Usual[] x, int index)
    {
        return x != null && index < x.Length ? x[index] : __Usual._NIL;
    }
}
