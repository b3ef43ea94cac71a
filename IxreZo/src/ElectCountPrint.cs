// ElectCountPrint: the count of ElectCountWin ("Election Count", also the poll question count),
// which no file held, written from the window: it hands over the master file, the county box and
// county, the tip ("E" elections: the FVOTES field, else the poll questions: FPOLL), the party codes
// with their exclude box and aPrint, one row {slot, code, label} for every election or question
// slot that is set up. A slot is one character of FVOTES/FPOLL (as FileSearch and the master
// window read them). The report counts, for every slot, the records holding each mark, for the
// whole file or county by county when the county box is checked (only cCounty when one is given).
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class ElectCountPrint : XPrintBase
{
    private XUseFile oMaster;
    private bool lCounty;
    private string cCounty = "";
    private string cTip = "";
    private __Array aParty;
    private bool lPartyExclude;
    private __Array aPrint;
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public ElectCountPrint(params __Usual[] x) : base(x)
    {
    }

    [ClipperCallingConvention(new string[] { "oMaster", "lCounty", "cCounty", "cTip", "aPrev", "lPartyExclude", "aPrint", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        oMaster = (XUseFile)__Usual.ToObject(ReportPrintHelp.Arg(x, 0));
        lCounty = __Usual.__InexactEquals(ReportPrintHelp.Arg(x, 1), true);
        cCounty = Core.AllTrim(RT.AsString(ReportPrintHelp.Arg(x, 2)));
        cTip = RT.AsString(ReportPrintHelp.Arg(x, 3));
        aParty = RT.IsArray(ReportPrintHelp.Arg(x, 4)) ? (__Array)x[4] : new __Array(new __Usual[0]);
        lPartyExclude = __Usual.__InexactEquals(ReportPrintHelp.Arg(x, 5), true);
        aPrint = RT.IsArray(ReportPrintHelp.Arg(x, 6)) ? (__Array)x[6] : new __Array(new __Usual[0]);
        oPrintBar = __Usual.ToObject(ReportPrintHelp.Arg(x, 7)) as XProgressBar;
        oFxHelp = __Usual.ToObject(ReportPrintHelp.Arg(x, 8)) as XFixedText;
        return __Usual._NIL;
    }

    /// <summary>True when the current master record is counted: its county and party pass the window's choices.</summary>
    public virtual __Usual KeySelect(params __Usual[] x)
    {
        string cParty = Core.AllTrim((string)oMaster.FIELDGET("FPARTY"));
        bool lFound = false;
        if (cCounty.Length > 0 && Core.AllTrim((string)oMaster.FIELDGET("FCOUNTY")) != cCounty)
        {
            return false;
        }
        if (RT.ALen(aParty) == 0)
        {
            return true;
        }
        foreach (__Usual u in aParty)
        {
            if (Core.AllTrim(RT.AsString(u)) == cParty)
            {
                lFound = true;
            }
        }
        return lPartyExclude ? !lFound : lFound;
    }

    [ClipperCallingConvention(new string[] { "oPrinterExposeEvent" })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        // Each group: {county, records, rows}; each row: {mark, count of slot 1, ..., count of slot n}.
        __Array aGroups = new __Array(new __Usual[0]);
        int nSlots = (int)RT.ALen(aPrint);
        string cField = RT.__StringEquals(cTip, "E") ? "FVOTES" : "FPOLL";

        ReCalc(System.Math.Max(80, 30 + 7 * nSlots));
        ReportPrintHelp.Say(oFxHelp, "Counting");
        ReportPrintHelp.BarInit(oPrintBar, oMaster.RecCount);
        oMaster.GoTop();
        while (!(bool)oMaster.EoF)
        {
            RT.DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            if ((bool)KeySelect())
            {
                string cGroup = lCounty ? Core.AllTrim((string)oMaster.FIELDGET("FCOUNTY")) : "";
                string cMarks = (string)oMaster.FIELDGET(cField);
                __Array aGroup = null;
                foreach (__Usual u in aGroups)
                {
                    if ((string)((__Array)u)[0] == cGroup)
                    {
                        aGroup = (__Array)u;
                    }
                }
                if (aGroup == null)
                {
                    aGroup = new __Array(new __Usual[] { cGroup, 0, new __Array(new __Usual[0]) });
                    RT.AAdd(aGroups, aGroup);
                }
                aGroup[1] = aGroup[1] + 1;
                for (int nSlot = 1; nSlot <= nSlots; nSlot++)
                {
                    string cMark = Core.SubStr3(cMarks, (uint)(int)aPrint[nSlot - 1, 0], 1);
                    if (cMark.Trim().Length == 0)
                    {
                        continue;
                    }
                    __Array aRow = null;
                    foreach (__Usual u in (__Array)aGroup[2])
                    {
                        if ((string)((__Array)u)[0] == cMark)
                        {
                            aRow = (__Array)u;
                        }
                    }
                    if (aRow == null)
                    {
                        aRow = RT.ArrayNew((uint)(nSlots + 1));
                        aRow[0] = cMark;
                        for (int i = 1; i <= nSlots; i++)
                        {
                            aRow[i] = 0;
                        }
                        RT.AAdd((__Array)aGroup[2], aRow);
                    }
                    aRow[nSlot] = aRow[nSlot] + 1;
                }
            }
            ReportPrintHelp.BarStep(oPrintBar);
            oMaster.Skip(1);
        }

        ReportPrintHelp.Say(oFxHelp, "Generating Report");
        RT.ASort(aGroups, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((a, b) => RT.__StringCompare((string)((__Array)a)[0], (string)((__Array)b)[0]) < 0), "{|a,b| a[1] < b[1]}"));
        Heads();
        foreach (__Usual uGroup in aGroups)
        {
            __Array aGroup = (__Array)uGroup;
            __Array aRows = (__Array)aGroup[2];
            RT.ASort(aRows, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((a, b) => RT.__StringCompare((string)((__Array)a)[0], (string)((__Array)b)[0]) < 0), "{|a,b| a[1] < b[1]}"));
            if (nLineNo >= nMaxLin - 3 - (int)RT.ALen(aRows))
            {
                Heads();
            }
            FcSay(nLineNo, nBegCol, lCounty ? (RT.Empty(aGroup[0]) ? "(none)" : (string)aGroup[0]) : "All", __Usual._NIL, 1, true, false, 32);
            FnSay(nLineNo, 20, aGroup[1], "9,999,999", 2, true, false, 32);
            AddLine(1);
            foreach (__Usual uRow in aRows)
            {
                __Array aRow = (__Array)uRow;
                FcSay(nLineNo, 22, aRow[0], __Usual._NIL, 1, false, false, 32);
                for (int nSlot = 1; nSlot <= nSlots; nSlot++)
                {
                    FnSay(nLineNo, 30 + 7 * nSlot, aRow[nSlot], "999,999", 2, false, false, 32);
                }
                AddLine(1);
            }
            Midline(1);
        }
        PageFooter("End of Report");
        return lSomethingPrinted;
    }

    private void Heads()
    {
        PageHeader();
        FcSay(nLineNo, nBegCol, RT.__StringEquals(cTip, "E") ? "Election history" : "Polling questions", __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        Midline(1);
        FcSay(nLineNo, nBegCol, lCounty ? "County" : "", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 20, "Records", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 22, "Mark", __Usual._NIL, 1, true, false, 32);
        for (int nSlot = 1; nSlot <= (int)RT.ALen(aPrint); nSlot++)
        {
            FcSay(nLineNo, 30 + 7 * nSlot, aPrint[nSlot - 1, 1], 6, 2, true, false, 32);
        }
        AddLine(1);
        Midline(1);
    }
}
