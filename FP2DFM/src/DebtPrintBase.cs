/*
 * Prints an array server as a paged debt-detail report. InitValues stores the client number and
 * the server. PrinterExpose prints a page header plus the column titles from PostPageHeader, then
 * one line per record until EoF, repeating both headers when the page nears its end. It closes
 * with a footer.
 */
using System.ComponentModel;
using VO;
using XSharp;
using ZipCodes;
using solreTor.bServer;

using static XSharp.RT.Functions;

public class DebtPrintBase : XPrintBase
{
    private bArrayServer oServer;
    private int nClientNo;

    public virtual __Usual InitValues(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual uClient = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual uServer = nArgs >= 2 ? x[1] : __Usual._NIL;

        // The client number is the first argument and the server the second.
        nClientNo = (int)uClient;
        oServer = (bArrayServer)__Usual.ToObject(uServer);

        return __Usual._NIL;
    }

    public virtual __Usual PostPageHeader(params __Usual[] x)
    {
        // Title positions match the data columns in PrinterExpose: 5, 15, 45, 60, 70, 80, 83 and
        // nMaxUnt. Text titles pass 1 and numeric titles pass 2 in the same slot as their data.
        FcSay(nLineNo, 5, "Code", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 15, "Description", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 45, "Date", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 60, "Debit", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 70, "Credit", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 80, "Total", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 83, "Monetary", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, nMaxUnt, "Check", __Usual._NIL, 2, true, false, 32);
        AddLine(1);
        Midline(1);

        return __Usual._NIL;
    }

    public override __Usual PrinterExpose(params __Usual[] x)
    {
        ReCalc(96);
        PageHeader();
        // Column titles follow every PageHeader call, both here and at each page break.
        PostPageHeader();
        while (true)
        {
            if ((bool)oServer.EoF)
                break;
            // Starts a new page once nLineNo passes nMaxLin - 4. For example, with nMaxLin 60 the
            // break comes when nLineNo reaches 57.
            if (nLineNo > nMaxLin - 4)
            {
                PageHeader();
                PostPageHeader();
            }


            FcSay(nLineNo, 5, oServer.FIELDGET(SymbolTable._bcode), __Usual._NIL, 1, false, false, 34);
            FcSay(nLineNo, 15, oServer.FIELDGET(SymbolTable._bdesc), __Usual._NIL, 1, false, false, 34);
            // The date field is turned into text with DToC before printing.
            FcSay(nLineNo, 45, DToC((__Date)oServer.FIELDGET(SymbolTable._bdate)), __Usual._NIL, 1, false, false, 34);
            // Amounts use the mask 999,999.99, and the check number uses 9999999.
            FnSay(nLineNo, 60, oServer.FIELDGET(SymbolTable._bdr), "999,999.99", 2, false, false, 34);

            FnSay(nLineNo, 70, oServer.FIELDGET(SymbolTable._bcr), "999,999.99", 2, false, false, 34);
            FnSay(nLineNo, 80, oServer.FIELDGET(SymbolTable._btotal), "999,999.99", 2, false, false, 34);

            FcSay(nLineNo, 83, oServer.FIELDGET(SymbolTable._bcci), __Usual._NIL, 1, false, false, 34);
            FnSay(nLineNo, nMaxUnt, oServer.FIELDGET(SymbolTable._bcheck), "9999999", 2, false, false, 34);
            AddLine(1);
            // Printing runs from the server's current position, not from GoTop, so the caller's
            // positioning decides the first row.
            oServer.Skip(1);
        }
        PageFooter("End of Report");

        return (__Usual)lSomethingPrinted;
    }

    public DebtPrintBase(params __Usual[] x) : base(x)
    {
    }

}
