/*
 * Builds the page header of a report. It reads control values from the parent window oParentWD and
 * places text at row nLineNo and given columns through FcSay and FnSay, moving down with AddLine.
 * It writes a date-range or batch line, an account or code line and a list of the selected payment
 * forms. Unless page subtotals are requested, it then writes column captions chosen by the
 * FormatRBG value. Each call resets nPageTot to zero, so the page total restarts with every
 * header, and every path returns NIL.
 */
using XSharp;
using VO;
using CoreFunc = XSharp.Core.Functions;
using RtFunc = XSharp.RT.Functions;

public partial class DCashRepPrint : XPrintBase
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cHeading", "lDCashPTot" })]
    public virtual __Usual PostPageHeader(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cHeading = nArgs >= 1 ? args[0] : __Usual._NIL;     // Any default which is sent is to be printed to the right of the Page number
        __Usual lDCashPTot = nArgs >= 2 ? args[1] : __Usual._NIL;   // If print page subtotals

        // Local helper: fetches the named control from oParentWD with IVarGet, then reads the
        // named instance variable from that control, so each call reads the current value.
        __Usual ParentValue(string controlName, string ivarName)
        {
            return RtFunc.IVarGet(__Usual.ToObject(RtFunc.IVarGet(oParentWD, controlName)), ivarName);
        }

        string res = "";

        // Missing or NIL arguments become an empty string and false, so the later Empty test and
        // bool cast always have defined values.
        RtFunc.Default(ref cHeading, CoreFunc.Space(0));
        RtFunc.Default(ref lDCashPTot, false);

        nPageTot = (__Float)0;

        // A date line needs both date fields filled; if either is empty, the batch line is
        // considered instead, and only when nBatchNo is positive.
        if (!RtFunc.Empty(ParentValue("Date1SLE", "Buffer")) && !RtFunc.Empty(ParentValue("Date2SLE", "Buffer")))
        {
            // Equal dates print one spelled date, with the second XDateSpell argument true;
            // different dates print "first to second", with that argument false.
            if (ParentValue("Date1SLE", "Buffer") == ParentValue("Date2SLE", "Buffer"))
            {
                FcSay(nLineNo, nBegCol, ZipCodes.Functions.XDateSpell((__Date)ParentValue("Date1SLE", "Buffer"), true, false));
            }
            else
            {
                FcSay(nLineNo, nBegCol, ZipCodes.Functions.XDateSpell((__Date)ParentValue("Date1SLE", "Buffer"), false, false) + " to " + ZipCodes.Functions.XDateSpell((__Date)ParentValue("Date2SLE", "Buffer"), false, false));
            }
        }
        else
        {
            if (nBatchNo > 0)
            {
                // The caption, number and description start at nBegCol, +8 and +15; the six-place
                // picture "999999" ends at +13, leaving column +14 free before the description.
                FcSay(nLineNo, nBegCol, "Batch", __Usual._NIL, 1, true, false, 32);
                FnSay(nLineNo, nBegCol + 8, nBatchNo, "999999", 1, false, false, 34);
                FcSay(nLineNo, nBegCol + 15, RtFunc.IVarGet(__Usual.ToObject(ParentValue("BatchSLE", "DescCtrl")), "CurrentText"), __Usual._NIL, 1, false, false, 34);
            }
        }
        // The row advances even when no date or batch line was written, which leaves a blank row.
        AddLine(1);
        // The account takes precedence: the code line is written only when the account field is
        // empty.
        if (!RtFunc.Empty(ParentValue("AccountSLE", "Buffer")))
        {
            FcSay(nLineNo, nBegCol, CoreFunc.Trim(cADesc) + " (" + CoreFunc.Trim((string)ParentValue("AccountSLE", "Buffer")) + ")");
            AddLine(1);
        }
        else if (!RtFunc.Empty(ParentValue("ItemCSLE", "Buffer")))
        {
            FcSay(nLineNo, nBegCol, CoreFunc.Trim(cCDesc) + " (" + CoreFunc.Trim((string)ParentValue("ItemCSLE", "Buffer")) + ")");
            AddLine(1);
        }
        // When a start date is also present, a second line repeats the account at column 5, this
        // time the raw buffer value followed by the untrimmed description.
        if (!RtFunc.Empty(ParentValue("AccountSLE", "Buffer")) && !RtFunc.Empty(ParentValue("Date1SLE", "Buffer")))
        {
            FcSay(nLineNo, 5, (__Usual)"Account:  " + ParentValue("AccountSLE", "Buffer") + (__Usual)CoreFunc.Space(1) + (__Usual)cADesc);
            AddLine(1);
        }
        if (!RtFunc.Empty(ParentValue("ItemCSLE", "Buffer")) && !RtFunc.Empty(ParentValue("Date1SLE", "Buffer")))
        {
            FcSay(nLineNo, 5, "Code:     " + cCDesc);
            AddLine(1);
        }
        // The form line is written only when cCCISearch is shorter than 8 characters. Each
        // recognised character adds its label in the fixed order below, whatever order it has in
        // the string; for example, "$C" yields "Checks, Cash".
        if (CoreFunc.SLen(cCCISearch) < 8)
        {
            FcSay(nLineNo, nBegCol, "Form:", __Usual._NIL, 1, true, false, 32);
            __Array aDesc = new __Array(new __Usual[0]);
            res = CoreFunc.Space(0);
            if (CoreFunc.Instr("C", cCCISearch))
            {
                RtFunc.AAdd(aDesc, "Checks");
            }
            if (CoreFunc.Instr("$", cCCISearch))
            {
                RtFunc.AAdd(aDesc, "Cash");
            }
            if (CoreFunc.Instr("V", cCCISearch))
            {
                RtFunc.AAdd(aDesc, "Charge Cards");
            }
            if (CoreFunc.Instr("+", cCCISearch))
            {
                RtFunc.AAdd(aDesc, "Credits");
            }
            if (CoreFunc.Instr("-", cCCISearch))
            {
                RtFunc.AAdd(aDesc, "Debits");
            }
            if (CoreFunc.Instr("W", cCCISearch))
            {
                RtFunc.AAdd(aDesc, "EFT/ACH");
            }
            if (CoreFunc.Instr("O", cCCISearch))
            {
                RtFunc.AAdd(aDesc, "Web (Online)");
            }
            if (CoreFunc.Instr("P", cCCISearch))
            {
                RtFunc.AAdd(aDesc, "PayPal");
            }
            // Joins the labels with ", "; the counter runs from 1 to ALen and the index subtracts
            // one. An empty list leaves res empty, so only "Form:" appears.
            for (uint nCnt = 1; nCnt <= RtFunc.ALen(aDesc); nCnt++)
            {
                if (nCnt > 1)
                {
                    res = (string)((__Usual)(res + ", ") + aDesc[(int)nCnt - 1]);
                }
                else
                {
                    res = (string)aDesc[(int)nCnt - 1];
                }
            }
            FcSay(nLineNo, nBegCol + 7, res, __Usual._NIL, 1, false, false, 32);
            AddLine(1);
        }

        // When page subtotals are requested, the header stops here, with no Midline rule and no
        // column captions.
        if ((bool)lDCashPTot)
        {
            return __Usual._NIL;
        }

        Midline(0.5);
        // True when the FormatRBG value occurs within "SD". "D" selects the detail captions and
        // other matching values select the daily summary captions. A value outside "SD" prints a
        // centred "TOTALS PAGE" line instead.
        if (CoreFunc.Instr((string)ParentValue("FormatRBG", "Value"), "SD"))
        {
            if (__Usual.__InexactEquals(ParentValue("FormatRBG", "Value"), "D"))
            {
                // With GLOlBATCHPROC set, "Date" goes on its own row at column 31 above
                // "Received", and a "Batch" caption is added.
                if (ZipCodes.Functions.GLOlBATCHPROC)
                {
                    FcSay(nLineNo, 31, "Date", __Usual._NIL, 1, true, false, 32);
                    AddLine(1);
                }
                FcSay(nLineNo, nBegCol, "File #", __Usual._NIL, 1, true, false, 32);
                FcSay(nLineNo, 11, "Received From", __Usual._NIL, 1, true, false, 32);
                if (ZipCodes.Functions.GLOlBATCHPROC)
                {
                    FcSay(nLineNo, 31, "Received", __Usual._NIL, 1, true, false, 32);
                }
                FcSay(nLineNo, 45, "Amount", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, 47, "Type", __Usual._NIL, 1, true, false, 32);
                if (ZipCodes.Functions.GLOlBATCHPROC)
                {
                    FcSay(nLineNo, 64, "Batch", __Usual._NIL, 2, true, false, 32);
                }
                // The caption at column 66 depends on SubtotalRBG: "C" shows "Acct.", and any
                // other value shows "Source".
                if (__Usual.__InexactEquals(ParentValue("SubtotalRBG", "Value"), "C"))
                {
                    FcSay(nLineNo, 66, "Acct.", __Usual._NIL, 1, true, false, 32);
                }
                else
                {
                    FcSay(nLineNo, 66, "Source", __Usual._NIL, 1, true, false, 32);
                }
                // The Form/Line caption appears only when the branch record's _f20assoc field is
                // not "Y". It reads "Form" when _f20fed is "N" and "Line" otherwise; both are
                // inexact X# comparisons.
                if (__Usual.__InexactNotEquals(((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormFieldSymbols._f20assoc), "Y"))
                {
                    FcSay(nLineNo, 80, __Usual.__InexactEquals(((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormFieldSymbols._f20fed), "N") ? "Form" : "Line", __Usual._NIL, 2, true, false, 32);
                }
                // lTimePrint adds "User" and "Last Updated" captions, the latter placed at
                // nEndCol.
                if (lTimePrint)
                {
                    FcSay(nLineNo, 84, "User", __Usual._NIL, 1, true, false, 32);
                    FcSay(nLineNo, nEndCol, "Last Updated", __Usual._NIL, 2, true, false, 32);
                }
            }
            else
            {
                // Apart from "Day" and "Date", the summary captions take their columns from fields
                // such as nCntCol and nTotCol.
                FcSay(nLineNo, nBegCol, "Day", __Usual._NIL, 1, true, false, 32);
                FcSay(nLineNo, 9, "Date", __Usual._NIL, 1, true, false, 32);
                FcSay(nLineNo, nCntCol, "Items", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, nChkCol, "Checks", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, nCashCol, "Cash", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, nCRCol, "DR/CR", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, nPalCol, "PayPal", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, nWebCol, "Web", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, nCardCol, "Cards", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, nInkCol, "Non-Cash", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, nTotCol, "Total", __Usual._NIL, 2, true, false, 32);
            }
        }
        else
        {
            AddLine(1);
            FcSay(nLineNo, 40, "TOTALS PAGE", "C");
            AddLine(1);
        }
        // A non-empty cHeading is repeated with " (continued)" appended.
        if (!RtFunc.Empty(cHeading))
        {
            FcSay(nLineNo, 9, cHeading + (__Usual)" (continued)");
        }
        // The final AddLine and Midline(1) close the header before any body rows follow.
        AddLine(1);
        Midline(1);
        return __Usual._NIL;
    }
}
