/*
 * Lays out printed page forms for schedules F, L and M and keeps running money totals for
 * schedules A to Q. Each header method draws a two-line box with the report period dates and a
 * page figure, then eight six-line entry blocks with column captions, then a "TOTAL THIS PAGE"
 * box. The methods share the line cursor nLineNo, which AddLine advances, and the fractional
 * caption row fLineNo. So each header starts wherever the cursor stands and leaves it below the
 * total box. SchTotals adds one amount to the total field picked by a schedule letter.
 */
using XSharp;
using XSharp.RDD;

using solreTor.bBrowser;
using solreTor.bServer;

using ZipCodes;

//
// SchFHeader()
// SchLHeader()
// SchMHeader()
//
// SchTotals(cSchedule, nAmount)
//
public partial class NYRepPrint : StateRepPrint
{
    public virtual __Usual SchFHeader(params __Usual[] args)
    {
        // A quarter-line offset sets the header captions just below the top edge of the date box
        // that starts on the same row.
        fLineNo = nLineNo + 0.25;
        // Only printed output gets the box borders; the captions and dates after this are written
        // for every device.
        if (sOutDevice == FormSymbols._print)
        {
            DrawBox(nLineNo, 15, nLineNo + 2, 83, 0.5);
            // Start and end columns are equal here, so this draws a vertical divider at column 48
            // inside the header box.
            DrawBox(nLineNo, 48, nLineNo + 2, 48, 0.5);
        }
        FcSayPix(fLineNo, 49, "REPORT PERIOD DATES", __Usual._NIL, 1, false, false, 32);
        AddLine(1);
        FcSay(nLineNo, 50, XSharp.RT.Functions.DToC(dDate1) + " to " + XSharp.RT.Functions.DToC(dDate2), __Usual._NIL, 1, false, false, 22);
        // The schedule's entry count is divided by eight, the number of blocks each page draws,
        // and passed to XRoundup2Int; for example, 17 entries pass 2.125.
        FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nFCount / (__Float)8), "999", 2, false, false, 22);
        AddLine(1);
        // Eight blocks at six lines each take 48 lines of the page below the two header lines.
        for (uint y = 1; y <= 8; y++)
        {
            // one page
            int nLine = nLineNo;
            // nLine keeps the block's top row for the boxes, while fLineNo moves through the
            // caption rows at +0.33, +2.33 and +4.33.
            fLineNo = nLine + 0.33;
            DrawBox(nLine, 2, nLine + 6, 94, 1);
            // Entire Rectangle Heavy Thickness
            DrawBox(nLine, 17, nLine + 6, 17, 0.5);
            // Vert 1  Unshaded
            DrawBox(nLine + 2, 17, nLine + 2, 79, 0.5);
            // Vert in middle medium Unshaded
            DrawBox(nLine + 4, 2, nLine + 4, 63, 0.5);
            // Vert 2 medium line Unshaded
            DrawBox(nLine, 63, nLine + 6, 79);
            // Vert 3 Shaded
            FcSayPix(fLineNo, 3, "DATE PAID", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 20, "NAME", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 64, "PURPOSE CODE", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 80, "AMOUNT PAID", __Usual._NIL, 1, false, false, 32);
            // Moves to the second caption row of the block, two lines below the first.
            fLineNo = fLineNo + 2;
            FcSayPix(fLineNo, 20, "STREET", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 55, "APT", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 64, "EXPLAIN", __Usual._NIL, 1, false, false, 32);
            fLineNo = fLineNo + 2;
            FcSayPix(fLineNo, 3, "CHECK NO.", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 20, "CITY, STATE", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 55, "ZIP", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 80, "$", __Usual._NIL, 1, false, false, 32);
            // Moves the cursor to the next block's top; without it all eight blocks would be drawn
            // over one another.
            AddLine(6);
        }
        // fBotLine marks the bottom of the two-line page-total box, which starts at the current
        // cursor row.
        fBotLine = nLineNo + 2;
        DrawBox(nLineNo, 63, fBotLine, 94, 0.5);
        DrawBox(nLineNo, 78, fBotLine, 78, 0.5);
        // Steps one line into the total box so its caption sits between the box's top and bottom
        // edges.
        AddLine(1);
        FcSay(nLineNo, 64, "TOTAL THIS PAGE", __Usual._NIL, 1, false, false, 32);
        FcSay(nLineNo, 79, "$", __Usual._NIL, 1, false, false, 32);
        return __Usual._NIL;
    }

    public virtual __Usual SchLHeader(params __Usual[] args)
    {
        fLineNo = nLineNo + 0.25;
        if (sOutDevice == FormSymbols._print)
        {
            DrawBox(nLineNo, 15, nLineNo + 2, 83, 0.5);
            DrawBox(nLineNo, 48, nLineNo + 2, 48, 0.5);
        }
        FcSayPix(fLineNo, 49, "REPORT PERIOD DATES", __Usual._NIL, 1, false, false, 32);
        AddLine(1);
        FcSay(nLineNo, 50, XSharp.RT.Functions.DToC(dDate1) + " to " + XSharp.RT.Functions.DToC(dDate2), __Usual._NIL, 1, false, false, 22);
        // Same page figure as the F form, but computed from the L entry count.
        FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nLCount / (__Float)8), "999", 2, false, false, 22);
        AddLine(1);
        for (uint y = 1; y <= 8; y++)
        {
            // one page
            int nLine = nLineNo;
            fLineNo = nLine + 0.33;
            DrawBox(nLine, 2, nLine + 6, 94, 1);
            // Unlike the F form, the start and end columns differ, so this draws an inner box from
            // column 17 to 76 rather than a single divider.
            DrawBox(nLine, 17, nLine + 6, 76, 0.5);
            DrawBox(nLine + 2, 17, nLine + 2, 76, 0.5);
            DrawBox(nLine + 4, 17, nLine + 4, 94, 0.5);
            // This caption alone is drawn with alignment argument 3; the others in the block pass
            // 1.
            FcSayPix(fLineNo, 9, "DATE RECEIVED", __Usual._NIL, 3, false, false, 32);
            FcSayPix(fLineNo, 18, "NAME", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 77, "ORIG. PAYMENT DATE", __Usual._NIL, 1, false, false, 32);
            fLineNo = fLineNo + 2;
            FcSayPix(fLineNo, 18, "STREET", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 53, "APT", __Usual._NIL, 1, false, false, 32);
            fLineNo = fLineNo + 2;
            FcSayPix(fLineNo, 18, "CITY, STATE", __Usual._NIL, 1, false, false, 32);
            FcSayPix(fLineNo, 53, "ZIP", __Usual._NIL, 1, false, false, 32);
            // Placed by integer row nLineNo + 5 with FcSay instead of the fractional fLineNo, so
            // the label lands on the block's last line.
            FcSay(nLineNo + 5, 77, "AMOUNT $", __Usual._NIL, 1, false, false, 32);
            AddLine(6);
        }
        fBotLine = nLineNo + 2;
        // The L and M total boxes start at column 57, six columns left of the F form's box.
        DrawBox(nLineNo, 57, fBotLine, 94, 0.5);
        DrawBox(nLineNo, 71, fBotLine, 71, 0.5);
        AddLine(1);
        FcSay(nLineNo, 58, "TOTAL THIS PAGE", __Usual._NIL, 1, false, false, 31);
        FcSay(nLineNo, 72, "$", __Usual._NIL, 1, false, false, 31);
        return __Usual._NIL;
    }

    public virtual __Usual SchMHeader(params __Usual[] args)
    {
        fLineNo = nLineNo + 0.25;
        if (sOutDevice == FormSymbols._print)
        {
            DrawBox(nLineNo, 15, nLineNo + 2, 83, 0.5);
            DrawBox(nLineNo, 48, nLineNo + 2, 48, 0.5);
        }
        FcSayPix(fLineNo, 49, "REPORT PERIOD DATES", __Usual._NIL, 1, false, false, 32);
        AddLine(1);
        FcSay(nLineNo, 50, XSharp.RT.Functions.DToC(dDate1) + " to " + XSharp.RT.Functions.DToC(dDate2), __Usual._NIL, 1, false, false, 22);
        // Page figure for the M form, from nMCount.
        FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nMCount / (__Float)8), "999", 2, false, false, 22);
        AddLine(1);
        for (uint y = 1; y <= 8; y++)
        {
            // one page
            int nLine = nLineNo;
            fLineNo = nLine + 0.33;
            DrawBox(nLine, 2, nLine + 6, 94, 1);
            DrawBox(nLine, 13, nLine + 6, 71, 0.5);
            DrawBox(nLine, 27, nLine + 6, 27, 0.5);
            DrawBox(nLine + 2, 27, nLine + 2, 71, 0.5);
            DrawBox(nLine + 4, 27, nLine + 4, 94, 0.5);
            FcSayPix(fLineNo, 3, "REFUND DATE", __Usual._NIL, 1, false, false, 31);
            FcSayPix(fLineNo, 14, "ORIGINAL DATE", __Usual._NIL, 1, false, false, 31);
            // Written 0.66 line below "ORIGINAL DATE" so the two words stack as a single caption
            // in the same cell.
            FcSayPix(fLineNo + 0.66, 14, "RECEIVED", __Usual._NIL, 1, false, false, 31);
            FcSayPix(fLineNo, 29, "NAME", __Usual._NIL, 1, false, false, 31);
            // Alignment argument 3 here, where the other captions of the block pass 1.
            FcSayPix(fLineNo, 81, "AMOUNT REFUNDED", __Usual._NIL, 3, false, false, 31);

            fLineNo = fLineNo + 2;
            FcSayPix(fLineNo, 29, "STREET", __Usual._NIL, 1, false, false, 31);
            FcSayPix(fLineNo, 56, "APT", __Usual._NIL, 1, false, false, 31);
            FcSayPix(fLineNo, 72, "$", __Usual._NIL, 1, false, false, 31);
            fLineNo = fLineNo + 2;
            FcSayPix(fLineNo, 29, "CITY, STATE", __Usual._NIL, 1, false, false, 31);
            FcSayPix(fLineNo, 56, "ZIP", __Usual._NIL, 1, false, false, 31);
            // Shares column 72 with the "$" caption one row above, so the amount and check number
            // sit in one column.
            FcSayPix(fLineNo, 72, "CHECK #", __Usual._NIL, 1, false, false, 31);
            AddLine(6);
        }
        fBotLine = nLineNo + 2;
        DrawBox(nLineNo, 57, fBotLine, 94, 0.5);
        DrawBox(nLineNo, 71, fBotLine, 71, 0.5);
        AddLine(1);
        FcSay(nLineNo, 58, "TOTAL THIS PAGE", __Usual._NIL, 1, false, false, 31);
        FcSay(nLineNo, 72, "$", __Usual._NIL, 1, false, false, 31);
        return __Usual._NIL;
    }

    public virtual __Usual SchTotals(params __Usual[] args)
    {
        // A null or short argument array leaves the missing values as NIL instead of failing on
        // the index.
        int nArgs = args != null ? args.Length : 0;
        __Usual cSchedule = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual nAmount = nArgs >= 2 ? args[1] : __Usual._NIL;

        // Uses the runtime's inexact (xBase =) comparison rather than an exact match. Only the
        // first matching branch adds to a total.
        if (__Usual.__InexactEquals(cSchedule, "A"))
        {
            // Each call adds to the running total, so "A" with 25 and then "A" with 10 leave
            // nATotal larger by 35.
            nATotal = nATotal + (__Float)nAmount;
            // Sch SA
        }
        else if (__Usual.__InexactEquals(cSchedule, "B"))
        {
            nBTotal = nBTotal + (__Float)nAmount;
            // Sch SB
        }
        else if (__Usual.__InexactEquals(cSchedule, "C"))
        {
            nCTotal = nCTotal + (__Float)nAmount;
            // Sch C/A
        }
        else if (__Usual.__InexactEquals(cSchedule, "D"))
        {
            nDTotal = nDTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "E"))
        {
            nETotal = nETotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "F"))
        {
            nFTotal = nFTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "G"))
        {
            nGTotal = nGTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "H"))
        {
            nHTotal = nHTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "I"))
        {
            nITotal = nITotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "J"))
        {
            nJTotal = nJTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "K"))
        {
            nKTotal = nKTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "L"))
        {
            nLTotal = nLTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "M"))
        {
            nMTotal = nMTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "N"))
        {
            nNTotal = nNTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "O"))
        {
            nOTotal = nOTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "P"))
        {
            nPTotal = nPTotal + (__Float)nAmount;
        }
        else if (__Usual.__InexactEquals(cSchedule, "Q"))
        {
            nQTotal = nQTotal + (__Float)nAmount;
        }
        // A letter outside A to Q falls through every branch and changes no total.
        return __Usual._NIL;
    }

    public NYRepPrint(params __Usual[] args) : base(args)
    {
        // Runs after the base constructor and replaces only a null with an empty string, keeping
        // any value already assigned.
        cCommID = cCommID ?? "";
        cElectYear = cElectYear ?? "";
        cSubmit = cSubmit ?? "";
        cPIN = cPIN ?? "";
    }

    private sealed class ScheduleFilter
    {
        public string cSchedule;

        /// <summary>
        /// Treats x as an array and reports whether its first element equals the stored schedule
        /// letter.
        /// </summary>
        internal __Usual MatchesSchedule(__Usual x) => ((__Array)x)[0] == (__Usual)cSchedule;
    }
}
