// Two print classes of AppGlobals that no file held, worked out from the windows that run them:
// DOSFilePrint (DosPrintWindow: a text file printed line by line) and
// XPririliaDataPrint (XDataWindow:TPrintDisplayPririliaData: the pages of a report's data
// stream printed). Both follow XPrintBase: created with (oWindow, cTitle, sOutDevice,
// nReportNo[, nOrientation]), given their data by InitValues, run by StartPrinting.
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>Prints a text, wrapped at nWidth columns (132 when 0), with the standard page head and foot.</summary>
public class DOSFilePrint : XPrintBase
{
    protected uint nWidth;
    protected string cText = "";
    protected object oPrintBar;
    protected object oFxHelp;
    protected uint nLines;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation" })]
    public DOSFilePrint(params __Usual[] args) : base(args) { }

    /// <summary>(nWidth, cText, oPrintBar, oFxHelp, nLines): the wrap width, the text, the progress bar, the help text and the wrapped line count.</summary>
    [ClipperCallingConvention(new string[] { "nWidth", "cText", "oPrintBar", "oFxHelp", "nLines" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        nWidth = args.Length > 0 && RT.IsNumeric(args[0]) && (uint)args[0] > 0 ? (uint)args[0] : 132;
        cText = args.Length > 1 && RT.IsString(args[1]) ? (string)args[1] : "";
        oPrintBar = args.Length > 2 ? __Usual.ToObject(args[2]) : null;
        oFxHelp = args.Length > 3 ? __Usual.ToObject(args[3]) : null;
        nLines = args.Length > 4 && RT.IsNumeric(args[4]) ? (uint)args[4] : RT.MLCount(cText, nWidth);
        ReCalc(nWidth > 80 ? nWidth + 4 : 84);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        uint nLine;
        PageHeader();
        for (nLine = 1; nLine <= nLines && !lAbortPrint; nLine++)
        {
            FcSay(nLineNo, nBegCol, Core.RTrim(RT.MemoLine(cText, nWidth, nLine, 4, true)));
            AddLine(1);
            lSomethingPrinted = true;
            if (oPrintBar != null)
            {
                RT.IVarPut(oPrintBar, "Position", nLine);
            }
            PrintAbortCheck();
        }
        PageFooter("End of Report");
        return lSomethingPrinted;
    }
}

/// <summary>
/// Prints the pages nStartPage to nEndPage of a report's data stream (the elements XPririliaData
/// writes): a page starts at its BGP element; each text element (its row, column, alignment and
/// text, as Add_TextToArray lays them out) is printed at its row and column.
/// </summary>
public class XPririliaDataPrint : XPrintBase
{
    protected __Array aShowArray;
    protected object oPrintBar;
    protected int nStartPage;
    protected int nEndPage;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation" })]
    public XPririliaDataPrint(params __Usual[] args) : base(args) { }

    /// <summary>(aShowArray, nPaperWidth, nPaperHeight, oPrintBar, nStartPage, nEndPage, nLastPage).</summary>
    [ClipperCallingConvention(new string[] { "aShowArray", "nPaperWidth", "nPaperHeight", "oPrintBar", "nStartPage", "nEndPage", "nLastPage" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        aShowArray = args.Length > 0 && RT.IsArray(args[0]) ? (__Array)args[0] : new __Array();
        oPrintBar = args.Length > 3 ? __Usual.ToObject(args[3]) : null;
        nStartPage = args.Length > 4 && RT.IsNumeric(args[4]) ? (int)args[4] : 1;
        nEndPage = args.Length > 5 && RT.IsNumeric(args[5]) && (int)args[5] > 0 ? (int)args[5] : int.MaxValue;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        int nPage = 0;
        bool lFirst = true;
        foreach (string cElem in Elements(aShowArray))
        {
            if (lAbortPrint)
            {
                break;
            }
            if (cElem.StartsWith("BGP"))
            {
                nPage++;
                if (nPage >= nStartPage && nPage <= nEndPage)
                {
                    if (!lFirst)
                    {
                        NewPage();
                    }
                    lFirst = false;
                    nPageNo = nPage;
                }
                continue;
            }
            // A text element: tip(3) "000" row(3) col(3) just(1) max(3) font(2) bold italic
            // fore(8) back(8) chr(14) len(3) text.
            if (nPage >= nStartPage && nPage <= nEndPage && cElem.Length > 40 && cElem[36] == '\u000E')
            {
                int nRow = (int)RT.Val(cElem.Substring(6, 3));
                int nCol = (int)RT.Val(cElem.Substring(9, 3));
                int nJust = (int)RT.Val(cElem.Substring(12, 1));
                string cTxt = cElem.Substring(40);
                FcSay(nRow, nCol, cTxt, __Usual._NIL, nJust == 0 ? 1 : nJust, cElem[18] == 'T');
                lSomethingPrinted = true;
            }
            PrintAbortCheck();
        }
        return lSomethingPrinted;
    }

    private static System.Collections.Generic.IEnumerable<string> Elements(__Array a)
    {
        if (a == null)
        {
            yield break;
        }
        foreach (__Usual u in a)
        {
            if (RT.IsString(u))
            {
                yield return (string)u;
            }
            else if (RT.IsArray(u))
            {
                foreach (string s in Elements((__Array)u))
                {
                    yield return s;
                }
            }
        }
    }
}
