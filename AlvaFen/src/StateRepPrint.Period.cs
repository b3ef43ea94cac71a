// Steps of StateRepPrint that no file held, shared by the report bodies of MDRepPrint, NDRepPrint,
// NERepPrint and TNRepPrint: the committee's entries of the period itemized into the declaration
// file (or handed to the state's select method), the listing of its receipts or its payments with
// their total, the labelled lines of a report's head, the balance of the period and the counts
// that the windows show.
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using GL = ZipCodes.Functions;

public partial class StateRepPrint
{
    /// <summary>The receipts, then the payments of the period through StatePass; false when the user aborted.</summary>
    protected bool StateSearch(string cSelect = null)
    {
        ReCalc(96);
        oFxHelp.Buffer = "Searching Receipts File.";
        if (!StatePass("C", oRopnKsh, cSelect))
        {
            return false;
        }
        oFxHelp.Buffer = "Searching Disbursements File.";
        if (!StatePass("D", oEopnKsh, cSelect))
        {
            return false;
        }
        oFxHelp.Buffer = "Generating Report";
        return true;
    }

    /// <summary>
    /// The entries of one file dated in the period, of this committee and paid (a payment type)
    /// or received in kind, each itemized (or sent to the state's select method cSelect, with cLoop
    /// "C" receipts, "D" payments); false when the user aborted.
    /// </summary>
    private bool StatePass(string cLoop, XUseFile oServer, string cSelect)
    {
        oServer.SetOrder("DATE");
        oServer.Seek(DToS(dDate1), true, false);
        while ((__Date)oServer.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oServer.EoF)
        {
            if (PrintAbortCheck() == (__Usual)true)
            {
                return false;
            }
            if (__Usual.__InexactEquals(oServer.FIELDGET(FormSymbols._fbranch), GL.GLOnBRANCHNO) && (!Empty(oServer.FIELDGET(FormSymbols._occi)) || cLoop == "C" && __Usual.__InexactEquals(oServer.FIELDGET(FormSymbols._otype), "IK")))
            {
                if (cSelect == null)
                {
                    Itemize(cLoop, oServer);
                }
                else
                {
                    Send(this, cSelect, cLoop, oServer);
                }
            }
            oServer.Skip(1);
        }
        return true;
    }

    /// <summary>
    /// Lists the declaration rows of one side (cLoop "C" receipts, "D" payments, an in-kind
    /// receipt on both) under cHead, a line each, then their total, which it returns.
    /// </summary>
    protected __Float StateList(string cLoop, string cHead)
    {
        __Float nTotal = 0;
        AddLine(1);
        FcSay(nLineNo, nBegCol, cHead, __Usual._NIL, 1, true, false, 34);
        AddLine(1);
        Midline(1);
        oDclxxx.GoTop();
        while (!(bool)oDclxxx.EoF)
        {
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), cLoop))
            {
                if (nLineNo > nMaxLin - 4)
                {
                    PageHeader();
                }
                FcSay(nLineNo, nBegCol, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 22);
                FcSay(nLineNo, nBegCol + 12, oDclxxx.FIELDGET(FormSymbols._name), 30, 1, false, false, 22);
                FcSay(nLineNo, nBegCol + 44, RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + " " + (string)oDclxxx.FIELDGET(FormSymbols._state), 22, 1, false, false, 22);
                FcSay(nLineNo, nBegCol + 68, cLoop == "C" ? oDclxxx.FIELDGET(FormSymbols._occupation) : oDclxxx.FIELDGET(FormSymbols._purpose), 12, 1, false, false, 22);
                FnSay(nLineNo, nEndCol, oDclxxx.FIELDGET(FormSymbols._amount), "9,999,999.99", 2, false, false, 22);
                nTotal += (__Float)oDclxxx.FIELDGET(FormSymbols._amount);
                AddLine(1);
            }
            oDclxxx.Skip(1);
        }
        Midline(1);
        StateSay("Total " + cHead, nTotal);
        return nTotal;
    }

    /// <summary>A line of the report's head: the label, then the value (a number right-aligned as money).</summary>
    protected void StateSay(string cLabel, __Usual uValue)
    {
        FcSay(nLineNo, nBegCol, cLabel, __Usual._NIL, 1, true, false, 34);
        if (IsNumeric(uValue))
        {
            FnSay(nLineNo, nEndCol, uValue, "99,999,999.99", 2, false, false, 34);
        }
        else
        {
            FcSay(nLineNo, nBegCol + 30, uValue, __Usual._NIL, 1, false, false, 34);
        }
        AddLine(1);
    }

    /// <summary>The balance of the period: cBegin's amount, plus the receipts, less the payments.</summary>
    protected void StateBalance(string cBegin, __Float nBegin)
    {
        AddLine(1);
        StateSay(cBegin, nBegin);
        StateSay("Plus Total Receipts", nRcptTotal);
        StateSay("Less Total Expenditures", nDisbTotal);
        StateSay("Cash Balance at Close of Period", nBegin + nRcptTotal - nDisbTotal);
    }

    /// <summary>The name aNames gives the code at its place in cCodes; the code itself where it has none.</summary>
    protected static string StateName(__Usual cCode, string cCodes, params string[] aNames)
    {
        uint nAt = Empty(cCode) ? 0 : At((string)cCode, cCodes);
        return nAt > 0 ? aNames[nAt - 1] : (string)cCode;
    }

    /// <summary>
    /// The head (the report's title, the period) and the itemized receipts and payments under
    /// cReceipts and cPayments of the entries the state's select method cSelect kept; false when
    /// the user aborted.
    /// </summary>
    protected bool PeriodReport(string cSelect, string cReceipts, string cPayments)
    {
        if (!StateSearch(cSelect))
        {
            return false;
        }
        PageHeader();
        StateSay("Reporting Period", DToC(dDate1) + " to " + DToC(dDate2));
        StateList("C", cReceipts);
        StateList("D", cPayments);
        return true;
    }

    /// <summary>Adds an entry's amount to a count and total and shows them in the window's fields.</summary>
    protected static void AddCount(ref __Float nCount, ref __Float nTotal, XFixedText oFxCount, XFixedText oFxTotal, __Float nAmt)
    {
        nCount += 1;
        nTotal += nAmt;
        oFxCount.Buffer = Str2(nCount, 6);
        oFxTotal.Buffer = Str3(nTotal, 10, 2);
    }

    /// <summary>The head of a block of counts, with the columns the window shows (Number, Total).</summary>
    protected void CountHead(string cHead)
    {
        AddLine(1);
        FcSay(nLineNo, nBegCol, cHead, __Usual._NIL, 1, true, false, 34);
        FcSay(nLineNo, 60, "Number", __Usual._NIL, 2, true, false, 34);
        FcSay(nLineNo, nEndCol, "Total", __Usual._NIL, 2, true, false, 34);
        AddLine(1);
    }

    /// <summary>A line of counts: its label, the number and the total.</summary>
    protected void CountLine(string cLabel, __Float nCount, __Float nTotal)
    {
        FcSay(nLineNo, nBegCol + 4, cLabel, __Usual._NIL, 1, false, false, 34);
        FnSay(nLineNo, 60, nCount, "999,999", 2, false, false, 34);
        FnSay(nLineNo, nEndCol, nTotal, "99,999,999.99", 2, false, false, 34);
        AddLine(1);
    }
}
