/*
 * Decides whether the cash record under oRopnKsh belongs in the report. ValSelect reads that
 * record's fields, moves oMaster to its account when a location filter is set, and compares the
 * fields with the buffers of criteria controls on oParentWD, which GetControlBuffer finds by name.
 * Each failed test returns false at once, so only a record that passes every check returns true.
 * The constructor turns null filter strings into empty ones before ValSelect uses them.
 */
using System;
using System.Windows.Forms;

using XSharp;
using XSharp.RDD;
using XSharp.RDD.Enums;

#pragma warning disable 1591

public partial class DCashRepPrint : XPrintBase
{
    /// <summary>
    /// Filter predicate for the current cash row; the checks run cheapest-first and the first one
    /// that fails ends the call.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ValSelect(params __Usual[] args)
    {
        VO.DataServer cash = (VO.DataServer)oRopnKsh;
        VO.DataServer master = (VO.DataServer)oMaster;
        string y = "";
        // y holds the entry's occi code, used below both for the cCCISearch test and for the
        // empty-code rules.
        y = (string)cash.FIELDGET(FieldNames._occi);

        // Rows from another branch than the global branch number, or with category "OTH " or type
        // "OT", are never reported.
        if (__Usual.__InexactNotEquals(cash.FIELDGET(FieldNames._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO)
            || __Usual.__InexactEquals(cash.FIELDGET(FieldNames._ocat), "OTH ")
            || __Usual.__InexactEquals(cash.FIELDGET(FieldNames._otype), "OT"))
        {
            return false;
        }

        // The master file is positioned only when a location filter exists, because only this test
        // reads its location fields.
        if (!XSharp.RT.Functions.Empty(cLocation))
        {
            int accountNo = (int)cash.FIELDGET(FieldNames._oano);
            master.Seek(accountNo, false, false);
            // cLocation must occur within the master's primary and secondary location fields
            // joined together.
            if (!XSharp.Core.Functions.Instr(cLocation, (string)(master.FIELDGET(FieldNames._fploc) + master.FIELDGET(FieldNames._fsloc))))
            {
                return false;
            }
        }

        // The date range is skipped during batch processing; otherwise odate must lie inclusively
        // between the two date boxes.
        if (!ZipCodes.Functions.GLOlBATCHPROC
            && (cash.FIELDGET(FieldNames._odate) < GetControlBuffer("Date1SLE")
                || cash.FIELDGET(FieldNames._odate) > GetControlBuffer("Date2SLE")))
        {
            return false;
        }

        // The entry's y value must occur within cCCISearch; an EFT/ACH entry (E) goes with the
        // Wire box's W.
        if (!XSharp.Core.Functions.Instr(y == "E" ? "W" : y, cCCISearch))
        {
            return false;
        }

        // A row with an empty code passes only for certain types: for child "X" its type must
        // occur within "PS/RA/", otherwise it must be "IK".
        if (__Usual.__InexactEquals(cash.FIELDGET(FieldNames._ochild), "X"))
        {
            if (XSharp.RT.Functions.Empty(y) && !XSharp.Core.Functions.Instr((string)cash.FIELDGET(FieldNames._otype), "PS/RA/"))
            {
                return false;
            }
        }
        else
        {
            if (XSharp.RT.Functions.Empty(y) && __Usual.__InexactNotEquals(cash.FIELDGET(FieldNames._otype), "IK"))
            {
                return false;
            }
        }

        // AmtGLER chooses the amount test (G at least, L at most, E equal, R inclusive range); any
        // other value applies none. With R, Amount1 100 and Amount2 500, an amount of 50 is
        // rejected and 500 passes.
        if (!XSharp.RT.Functions.Empty(GetControlBuffer("AmtGLER")))
        {
            if (__Usual.__InexactEquals(GetControlBuffer("AmtGLER"), "G"))
            {
                if (cash.FIELDGET(FieldNames._oamt) < GetControlBuffer("Amount1SLE"))
                {
                    return false;
                }
            }
            else if (__Usual.__InexactEquals(GetControlBuffer("AmtGLER"), "L"))
            {
                if (cash.FIELDGET(FieldNames._oamt) > GetControlBuffer("Amount1SLE"))
                {
                    return false;
                }
            }
            else if (__Usual.__InexactEquals(GetControlBuffer("AmtGLER"), "E"))
            {
                if (__Usual.__InexactNotEquals(cash.FIELDGET(FieldNames._oamt), GetControlBuffer("Amount1SLE")))
                {
                    return false;
                }
            }
            else if (__Usual.__InexactEquals(GetControlBuffer("AmtGLER"), "R"))
            {
                if (cash.FIELDGET(FieldNames._oamt) < GetControlBuffer("Amount1SLE")
                    || cash.FIELDGET(FieldNames._oamt) > GetControlBuffer("Amount2SLE"))
                {
                    return false;
                }
            }
        }

        // The account box text must occur within "dr/cr", so entering one account matches either
        // side of the entry.
        if (!XSharp.RT.Functions.Empty(GetControlBuffer("AccountSLE"))
            && !XSharp.Core.Functions.Instr((string)GetControlBuffer("AccountSLE"), (string)(cash.FIELDGET(FieldNames._odr) + (__Usual)"/" + cash.FIELDGET(FieldNames._ocr))))
        {
            return false;
        }

        if (!XSharp.RT.Functions.Empty(GetControlBuffer("ItemCSLE"))
            && __Usual.__InexactNotEquals(cash.FIELDGET(FieldNames._ocode), GetControlBuffer("ItemCSLE")))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Looks up the named control as an instance variable of the parent window and returns its
    /// Buffer, re-read on every call.
    /// </summary>
    private __Usual GetControlBuffer(string controlName)
    {
        __Usual control = XSharp.RT.Functions.IVarGet((object)oParentWD, controlName);
        return XSharp.RT.Functions.IVarGet((object)__Usual.ToObject(control), "Buffer");
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public DCashRepPrint(params __Usual[] args) : base(args)
    {
        cCDesc = cCDesc ?? "";
        cADesc = cADesc ?? "";
        cCCISearch = cCCISearch ?? "";
        cLocation = cLocation ?? "";
    }

    internal static string DefaultText = "";

    /// <summary>
    /// Holds a batch number; MatchesBatch compares it inexactly with element 0 of an indexable
    /// value.
    /// </summary>
    private sealed class BatchInfo
    {
        public int nBatch;

        internal __Usual MatchesBatch(__Usual x)
        {
            return __Usual.__InexactEquals(((IIndexer)__Usual.ToObject(x))[0], (__Usual)nBatch);
        }
    }
}
