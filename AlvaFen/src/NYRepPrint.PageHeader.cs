// NYRepPrint.PageHeader, which NYSchedules calls with the schedule letter for each page and no file
// held, worked out from NYSchedules, the schedule headers (SchBCHeader to SchMHeader) and the
// fields they set: a page opened as NYSummary opens its pages, the schedule's title and header.
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class NYRepPrint
{
    [ClipperCallingConvention(new string[] { "cSchedule" })]
    public override __Usual PageHeader(params __Usual[] args)
    {
        string cSchedule = args != null && args.Length >= 1 && IsString(args[0]) ? (string)args[0] : "";
        NewPage();
        DrawBox(1, 2, nMaxLin, nMaxUnt, 0.5);
        nLineNo = 2;
        nPage = nPage + 1;
        nPageNo = nPageNo + 1;
        nPageTot = 0;
        nPageCnt = 0;
        FcSay(nLineNo, 49, "SCHEDULE " + cSchedule, __Usual._NIL, 3, true, false, 35);
        AddLine(1);
        if (Instr(cSchedule, "ABC"))
            SchBCHeader(cSchedule);
        else if (cSchedule == "D")
            SchDHeader();
        else if (cSchedule == "E")
            SchEHeader();
        else if (cSchedule == "F")
            SchFHeader();
        else if (cSchedule == "L")
            SchLHeader();
        else if (cSchedule == "M")
            SchMHeader();
        // The header ends on its TOTAL THIS PAGE line, where the page total goes. The entries fill
        // its eight boxes, the first from line 5 (below the two lines of the period dates), each
        // a line below its box's top, where the box's captions are.
        fTotLine = nLineNo;
        nLineNo = 6;
        return __Usual._NIL;
    }
}
