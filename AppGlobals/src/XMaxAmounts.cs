/*
 * Works out a maximum amount and a matching period-or-annual mode for a donor type code, using the
 * globals GLOcCMTETYPE, GLOcBRNSTATE and GLOlCANDIDATE. GetMax and SetPeriod test the same
 * conditions in the same order: first whether GLOcCMTETYPE occurs within "FUMG", then GLOcBRNSTATE
 * equal to AZ, NJ or OH. SetPeriod stores its result in the two flags, which callers read through
 * the Annual and Period properties. The globals are read fresh on each call, so after they change
 * the flags stay stale until SetPeriod is called again.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

/// <summary>
/// The XMaxAmounts class.
/// </summary>
public class XMaxAmounts
{
    /// <summary>
    /// At most one of these flags is true once SetPeriod has run, but the property setters can put
    /// them in any combination.
    /// </summary>
    protected bool lPeriod;
    protected bool lAnnual;

    /// <summary>
    /// The XMaxAmounts constructor.
    /// </summary>
    public XMaxAmounts(params __Usual[] args)
    {
        // A missing first argument is passed on as NIL, and SetPeriod then treats it as "I", so a
        // new object always has its flags set.
        __Usual cDonorType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        lPeriod = false;
        lAnnual = false;
        SetPeriod(cDonorType);
    }

    /// <summary>
    /// InCollect tells whether this call comes from inside garbage collection; only outside it is
    /// the object unregistered from the runtime's Axit finalisation.
    /// </summary>
    public virtual __Usual Destroy(params __Usual[] args)
    {
        if (!InCollect())
        {
            UnRegisterAxit(this);
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The setters write the flags straight through, skipping SetPeriod's rule that exactly one is
    /// true.
    /// </summary>
    public virtual __Usual Annual
    {
        get { return lAnnual; }
        set { lAnnual = (bool)value; }
    }

    public virtual __Usual Period
    {
        get { return lPeriod; }
        set { lPeriod = (bool)value; }
    }

    /// <summary>
    /// The GetMax method.
    /// </summary>
    public virtual __Usual GetMax(params __Usual[] args)
    {
        // Unlike SetPeriod, this method does not default a missing donor type to "I", so NIL
        // matches none of the donor-type tests below.
        int count = args != null ? args.Length : 0;
        __Usual cDonorType = count >= 1 ? args[0] : __Usual._NIL;
        __Usual dDate = count >= 2 ? args[1] : __Usual._NIL;
        // Any combination no branch covers leaves this at 0, such as a GLOcBRNSTATE other than AZ,
        // NJ or OH.
        __Float uReturn = 0;

        // This test comes before any GLOcBRNSTATE check, so a GLOcCMTETYPE found in "FUMG", such
        // as "U", overrides the AZ, NJ and OH tables.
        if (Instr(GLOcCMTETYPE, "FUMG"))
        {
            if (GLOlCANDIDATE)
            {
                // This is the only donor-type test that uses == instead of the inexact comparison
                // used further down.
                if (cDonorType == (__Usual)"I")
                {
                    // The year thresholds are checked from newest to oldest, so the first one met
                    // wins: a date in 2022 fails the 2023 test and gets 2900, and a date in 2004
                    // falls through to 2000.
                    if (Year((__Date)dDate) >= 2023)
                        uReturn = 3300;
                    else if (Year((__Date)dDate) >= 2021)
                        uReturn = 2900;
                    else if (Year((__Date)dDate) >= 2019)
                        uReturn = 2800;
                    else if (Year((__Date)dDate) >= 2015)
                        uReturn = 2700;
                    else if (Year((__Date)dDate) >= 2013)
                        uReturn = 2600;
                    else if (Year((__Date)dDate) >= 2011)
                        uReturn = 2500;
                    else if (Year((__Date)dDate) >= 2009)
                        uReturn = 2400;
                    else if (Year((__Date)dDate) >= 2007)
                        uReturn = 2300;
                    else if (Year((__Date)dDate) >= 2005)
                        uReturn = 2100;
                    else
                        uReturn = 2000;
                }
                else
                {
                    // Candidate committees give every donor type except "I" the same flat amount,
                    // with no date check.
                    uReturn = 5000;
                }
            }
            else
            {
                // Non-candidate committees get this amount whatever the donor type or date.
                uReturn = 5000;
            }
        }
        else if (GLOcBRNSTATE == "AZ")
        {
            // AZ returns one amount whatever the donor type or committee type.
            uReturn = 610;
        }
        else if (GLOcBRNSTATE == "NJ")
        {
            // The NJ table is keyed first on donor type, then on GLOcCMTETYPE; a committee type
            // not listed in the matching group, such as "P" for donor "I", leaves 0.
            if (__Usual.__InexactEquals(cDonorType, "I")
                || __Usual.__InexactEquals(cDonorType, "C")
                || __Usual.__InexactEquals(cDonorType, "T")
                || __Usual.__InexactEquals(cDonorType, "A"))
            {
                if (GLOcCMTETYPE == "N")
                    uReturn = 1800;
                else if (GLOcCMTETYPE == "R"
                    || GLOcCMTETYPE == "S"
                    || GLOcCMTETYPE == "Y")
                    uReturn = 30000;
                else if (GLOcCMTETYPE == "O")
                    uReturn = 5900;
            }
            else if (__Usual.__InexactEquals(cDonorType, "P")
                || __Usual.__InexactEquals(cDonorType, "K"))
            {
                if (GLOcCMTETYPE == "N"
                    || GLOcCMTETYPE == "P")
                    uReturn = 5900;
                else if (GLOcCMTETYPE == "K"
                    || GLOcCMTETYPE == "O")
                    uReturn = 5900;
                else if (GLOcCMTETYPE == "R"
                    || GLOcCMTETYPE == "S"
                    || GLOcCMTETYPE == "Y")
                    uReturn = 30000;
            }
            else if (__Usual.__InexactEquals(cDonorType, "G"))
            {
                // Only donor "G" with committee "S" reaches 59000; "R" and "Y" stay at 30000.
                if (GLOcCMTETYPE == "N"
                    || GLOcCMTETYPE == "P"
                    || GLOcCMTETYPE == "K"
                    || GLOcCMTETYPE == "O")
                    uReturn = 5900;
                else if (GLOcCMTETYPE == "R"
                    || GLOcCMTETYPE == "Y")
                    uReturn = 30000;
                else if (GLOcCMTETYPE == "S")
                    uReturn = 59000;
            }
        }
        else if (GLOcBRNSTATE == "OH")
        {
            // The OH table is keyed first on committee type, then on donor type; the explicit 0
            // results match what an unmatched donor type gets anyway.
            if (GLOcCMTETYPE == "N")
            {
                if (__Usual.__InexactEquals(cDonorType, "I")
                    || __Usual.__InexactEquals(cDonorType, "P")
                    || __Usual.__InexactEquals(cDonorType, "K")
                    || __Usual.__InexactEquals(cDonorType, "U"))
                    uReturn = 10000;
                else if (__Usual.__InexactEquals(cDonorType, "Y"))
                    uReturn = 2500;
                else if (__Usual.__InexactEquals(cDonorType, "S")
                    || __Usual.__InexactEquals(cDonorType, "R"))
                    uReturn = 0;
            }
            else if (GLOcCMTETYPE == "S")
            {
                if (__Usual.__InexactEquals(cDonorType, "I")
                    || __Usual.__InexactEquals(cDonorType, "P")
                    || __Usual.__InexactEquals(cDonorType, "K")
                    || __Usual.__InexactEquals(cDonorType, "U"))
                    uReturn = 30000;
                else if (__Usual.__InexactEquals(cDonorType, "Y"))
                    uReturn = 0;
            }
            else if (GLOcCMTETYPE == "R")
            {
                if (__Usual.__InexactEquals(cDonorType, "I")
                    || __Usual.__InexactEquals(cDonorType, "P")
                    || __Usual.__InexactEquals(cDonorType, "K")
                    || __Usual.__InexactEquals(cDonorType, "U"))
                    uReturn = 15000;
                else if (__Usual.__InexactEquals(cDonorType, "R"))
                    uReturn = 0;
                else if (__Usual.__InexactEquals(cDonorType, "Y"))
                    uReturn = 0;
            }
            else if (GLOcCMTETYPE == "Y")
            {
                if (__Usual.__InexactEquals(cDonorType, "I")
                    || __Usual.__InexactEquals(cDonorType, "P")
                    || __Usual.__InexactEquals(cDonorType, "K")
                    || __Usual.__InexactEquals(cDonorType, "U"))
                    uReturn = 10000;
                else if (__Usual.__InexactEquals(cDonorType, "Y"))
                    uReturn = 0;
            }
            else if (GLOcCMTETYPE == "P"
                || GLOcCMTETYPE == "K")
            {
                // For "P" or "K" committees, every listed donor type except "R" gets 10000.
                if (__Usual.__InexactEquals(cDonorType, "I"))
                    uReturn = 10000;
                else if (__Usual.__InexactEquals(cDonorType, "R"))
                    uReturn = 0;
                else if (__Usual.__InexactEquals(cDonorType, "P")
                    || __Usual.__InexactEquals(cDonorType, "K")
                    || __Usual.__InexactEquals(cDonorType, "S")
                    || __Usual.__InexactEquals(cDonorType, "U")
                    || __Usual.__InexactEquals(cDonorType, "Y"))
                    uReturn = 10000;
            }
        }

        // The __Float result is returned as a usual.
        return uReturn;
    }

    /// <summary>
    /// The SetPeriod method.
    /// </summary>
    public virtual __Usual SetPeriod(params __Usual[] args)
    {
        __Usual cDonorType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // Default replaces a NIL argument with "I", which is how the constructor's no-argument
        // call ends up here.
        Default(ref cDonorType, "I");
        // Both flags are cleared first so that results from an earlier call do not carry over.
        lPeriod = false;
        lAnnual = false;

        // This mirrors the branch order in GetMax so that the mode fits the amount returned for
        // the same inputs.
        if (Instr(GLOcCMTETYPE, "FUMG"))
        {
            lPeriod = true;
        }
        else if (GLOcBRNSTATE == "AZ")
        {
            lAnnual = true;
        }
        else if (GLOcBRNSTATE == "NJ")
        {
            if (__Usual.__InexactEquals(cDonorType, "I")
                || __Usual.__InexactEquals(cDonorType, "C")
                || __Usual.__InexactEquals(cDonorType, "T")
                || __Usual.__InexactEquals(cDonorType, "A"))
            {
                if (GLOcCMTETYPE == "N")
                    lPeriod = true;
                else if (GLOcCMTETYPE == "R"
                    || GLOcCMTETYPE == "S"
                    || GLOcCMTETYPE == "Y")
                    lAnnual = true;
                else if (GLOcCMTETYPE == "O")
                    lAnnual = true;
            }
            else if (__Usual.__InexactEquals(cDonorType, "P")
                || __Usual.__InexactEquals(cDonorType, "K"))
            {
                if (GLOcCMTETYPE == "N"
                    || GLOcCMTETYPE == "P")
                    lPeriod = true;
                else if (GLOcCMTETYPE == "K"
                    || GLOcCMTETYPE == "O")
                    lAnnual = true;
                else if (GLOcCMTETYPE == "R"
                    || GLOcCMTETYPE == "S"
                    || GLOcCMTETYPE == "Y")
                    lAnnual = true;
            }
            else if (__Usual.__InexactEquals(cDonorType, "G"))
            {
                // Here "K" and "O" committees count as annual, while GetMax gives them the same
                // 5900 as "N" and "P".
                if (GLOcCMTETYPE == "N"
                    || GLOcCMTETYPE == "P")
                    lPeriod = true;
                else if (GLOcCMTETYPE == "K"
                    || GLOcCMTETYPE == "O")
                    lAnnual = true;
                else if (GLOcCMTETYPE == "R"
                    || GLOcCMTETYPE == "Y")
                    lAnnual = true;
                else if (GLOcCMTETYPE == "S")
                    lAnnual = true;
            }
        }
        else if (GLOcBRNSTATE == "OH")
        {
            // OH uses a period only for committee "N"; every other committee type, listed or not,
            // becomes annual.
            if (GLOcCMTETYPE == "N")
                lPeriod = true;
            else
                lAnnual = true;
        }

        // This ensures exactly one flag is true: an unmatched case such as GLOcBRNSTATE "TX"
        // becomes annual, and a period result always clears annual.
        if (!lAnnual && !lPeriod)
            lAnnual = true;
        else if (lPeriod)
            lAnnual = false;

        // The result is only in the flags; the return value is always NIL.
        return __Usual._NIL;
    }
}
