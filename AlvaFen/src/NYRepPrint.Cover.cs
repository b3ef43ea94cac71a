/*
 * Draws the cover page of a New York State campaign financial disclosure report (form CF-01)
 * through the drawing helpers this class inherits. NYCover frames the page and resets the per-page
 * counters. It prints a header block with election year, filer ID and period dates, then reads
 * committee, treasurer and contact fields from the current record of the data server held in
 * GLOoIVBRANCH. It ticks the report-type box whose code matches cRptType. It then fills a schedule
 * grid on the right whose page counts come from per-schedule record counters. Printer output gets
 * extra boxes and pixel-placed captions that other output devices do without.
 */
using System;
using System.Windows.Forms;
using XSharp.RDD.Enums;
using XSharp.Core;
using XSharp;
using Array = System.Array;
using Type = System.Type;
using VO;

using VOSystemClasses;
using VOWin32APILibrary;
using VOGUIClasses;
using VORDDClasses;
    public partial class NYRepPrint : StateRepPrint
    {
        /// <summary>
        /// Takes no meaningful arguments; args is never read, and the method returns true once the
        /// whole page has been emitted.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual XSharp.__Usual NYCover(params XSharp.__Usual[] args)
        {
            // Page frame from row 1, column 0 to the page limits nMaxLin and nMaxUnt, drawn with
            // the same 0.5 last argument as the header boxes, while the schedule grid below uses
            // 0.1.
            DrawBox(1, 0, nMaxLin, nMaxUnt, 0.5);
            nLineNo = 2;
            // The cover counts as a page, so both page counters advance, and the per-page tallies
            // nPageTot and nPageCnt restart at zero for it.
            nPage = nPage + 1;
            nPageNo = nPageNo + 1;
            nPageTot = 0;
            nPageCnt = 0;
            FcSay(nLineNo, 3, "CF-01", XSharp.__Usual._NIL, 1, true, false, 35);
            FcSay(nLineNo, 48, "CAMPAIGN FINANCIAL DISCLOSURE REPORT", XSharp.__Usual._NIL, 3, true, false, 35);
            AddLine(1);
            FcSay(nLineNo, 48, "NEW YORK STATE BOARD OF ELECTIONS", XSharp.__Usual._NIL, 3, false, false, 34);
            AddLine(2);
            // Captions in the header boxes are placed through FcSayPix at this fractional row,
            // kept in fLineNo, separate from the integer cursor nLineNo used by FcSay.
            fLineNo = 5.25;
            if (sOutDevice == FormSymbols._print)
            {
                // Two overlapping two-row boxes spanning columns 3–70 and 48–94, plus a zero-width
                // box at column 25 that acts as a vertical divider; each caption below starts one
                // column right of an edge (4, 26, 49, 71).
                DrawBox(nLineNo, 3, nLineNo + 2, 70, 0.5);
                DrawBox(nLineNo, 48, nLineNo + 2, 94, 0.5);
                DrawBox(nLineNo, 25, nLineNo + 2, 25, 0.5);
            }
            FcSayPix(fLineNo, 4, "ELECTION YEAR", XSharp.__Usual._NIL, 1, false, false, 30);
            FcSayPix(fLineNo, 26, "FILER ID", XSharp.__Usual._NIL, 1, false, false, 30);
            FcSayPix(fLineNo, 49, "REPORT PERIOD DATES", XSharp.__Usual._NIL, 1, false, false, 30);
            FcSayPix(fLineNo, 71, "DATE FILED", XSharp.__Usual._NIL, 1, false, false, 30);
            AddLine(1);
            FcSay(nLineNo, 5, cElectYear, XSharp.__Usual._NIL, 1, false, false, 22);
            FcSay(nLineNo, 27, cCmteID, XSharp.__Usual._NIL, 1, false, false, 22);
            // The period prints as start and end dates joined by " to ", each formatted by DToC,
            // so the layout follows the runtime's date format settings.
            FcSay(nLineNo, 50, XSharp.RT.Functions.DToC(dDate1) + " to " + XSharp.RT.Functions.DToC(dDate2), XSharp.__Usual._NIL, 1, false, false, 21);
            AddLine(3);
            FcSay(nLineNo, 3, "CANDIDATE OR COMMITTEE NAME", XSharp.__Usual._NIL, 1, false, false, 32);
            // FIELDGET reads from whatever record GLOoIVBRANCH is positioned on, so that server
            // must already sit on the filing committee's row before NYCover is called.
            FcSay(nLineNo, 35, ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20brn), XSharp.__Usual._NIL, 1, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 8, "Committee Treasurer Name (If applicable)", XSharp.__Usual._NIL, 1, false, false, 32);
            // The raw treasurer field is passed through XFEC2StrName with arguments 0 and 2 before
            // printing.
            FcSay(nLineNo, 40, ZipCodes.Functions.XFEC2StrName((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftreas), 0, 2), XSharp.__Usual._NIL, 1, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 8, "Residential Address (No PO Box)", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            FcSay(nLineNo, 8, "Mailing Address (PO Box allowed)", XSharp.__Usual._NIL, 1, false, false, 32);
            // Address and city are right-trimmed before joining, while state and zip are appended
            // as stored, with two spaces before the zip.
            FcSay(nLineNo, 40, XSharp.Core.Functions.RTrim((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftaddr)) + ", " + XSharp.Core.Functions.RTrim((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftcity)) + " " + ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftstate) + "  " + ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftzip), XSharp.__Usual._NIL, 1, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 8, "Telephone: Home", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 40, "Business", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 47, ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._ftphone), XSharp.__Usual._NIL, 1, false, false, 22);
            FcSay(nLineNo, 64, "Cell", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            FcSay(nLineNo, 8, "Email Address", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 26, ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20email), XSharp.__Usual._NIL, 1, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 3, "TYPE OF REPORT", XSharp.__Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 50, "REPORT SCHEDULES", XSharp.__Usual._NIL, 1, true, false, 32);
            AddLine(2);
            FcSay(nLineNo, 3, "Please check the applicable box(es) below", XSharp.__Usual._NIL, 1, true, false, 32);
            // y remembers the row of the instruction line so that the grid boxes and the schedule
            // rows drawn later can be positioned relative to it, after the cursor has moved far
            // below.
            int y = nLineNo;
            AddLine(2);
            // Each box is ticked only when cRptType equals its code; the left column pairs codes
            // A–F with the primary and general reports, the right column G–L with special,
            // periodic and off-cycle reports.
            DrawCheckBox(nLineNo, 6, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "A")));
            FcSay(nLineNo, 8, "32 Day Pre-Primary", XSharp.__Usual._NIL, 1, false, false, 32);
            DrawCheckBox(nLineNo, 26, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "G")));
            FcSay(nLineNo, 28, "32 Day Pre-Special", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            DrawCheckBox(nLineNo, 6, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "B")));
            FcSay(nLineNo, 8, "11 Day Pre-Primary", XSharp.__Usual._NIL, 1, false, false, 32);
            DrawCheckBox(nLineNo, 26, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "H")));
            FcSay(nLineNo, 28, "11 Day Pre-Special", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            DrawCheckBox(nLineNo, 6, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "C")));
            FcSay(nLineNo, 8, "10 Day Post-Primay", XSharp.__Usual._NIL, 1, false, false, 32);
            DrawCheckBox(nLineNo, 26, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "I")));
            FcSay(nLineNo, 28, "27 Day Post-Special", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            DrawCheckBox(nLineNo, 6, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "D")));
            FcSay(nLineNo, 8, "32 Day Pre-General", XSharp.__Usual._NIL, 1, false, false, 32);
            DrawCheckBox(nLineNo, 26, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "J")));
            // The January label's year comes from the period end date dDate2: an end date in
            // January keeps that year, while any later month of year N yields N+1, so a period
            // ending in mid-year N prints "January Periodic N+1".
            FcSay(nLineNo, 28, "January Periodic " + XSharp.RT.Functions.Str2(XSharp.RT.Functions.Month(dDate2) == 1 ? XSharp.RT.Functions.Year(dDate2) : XSharp.RT.Functions.Year(dDate2) + 1, 4), XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            DrawCheckBox(nLineNo, 6, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "E")));
            FcSay(nLineNo, 8, "11 Day Pre-General", XSharp.__Usual._NIL, 1, false, false, 32);
            DrawCheckBox(nLineNo, 26, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "K")));
            // The July label always uses the year of dDate2 itself.
            FcSay(nLineNo, 28, "July Periodic " + XSharp.RT.Functions.Str2(XSharp.RT.Functions.Year(dDate2), 4), XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            DrawCheckBox(nLineNo, 6, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "F")));
            FcSay(nLineNo, 8, "27-Day Post-General", XSharp.__Usual._NIL, 1, false, false, 32);
            DrawCheckBox(nLineNo, 26, 1, (XSharp.RT.Functions.__StringEquals(cRptType, "L")));
            FcSay(nLineNo, 28, "Off-Cycle Report", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            FcSay(nLineNo, 6, "*Campaign material or a disclaimer must be submitted with Post Election Reports.", XSharp.__Usual._NIL, 1, false, false, 30);
            AddLine(2);
            // These two campaign-material boxes are always drawn unticked.
            DrawCheckBox(nLineNo, 10, 1, false);
            FcSay(nLineNo, 12, "See Material Attached", XSharp.__Usual._NIL, 1, false, false, 32);
            DrawCheckBox(nLineNo, 28, 1, false);
            FcSay(nLineNo, 30, "No Campaign Material Produced", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            DrawCheckBox(nLineNo, 6, 1, false);
            FcSay(nLineNo, 8, "Termination Report", XSharp.__Usual._NIL, 1, false, false, 32);
            // Of the status boxes in this block, only Amended Report is driven by data, through
            // lAmendment; the others are always drawn empty.
            DrawCheckBox(nLineNo, 26, 1, lAmendment);
            FcSay(nLineNo, 28, "Amended Report", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            DrawCheckBox(nLineNo, 6, 1, false);
            FcSay(nLineNo, 8, "Treasurer Resignation Report (Letter of resignation attached)", XSharp.__Usual._NIL, 1, false, false, 32);
            AddLine(2);
            DrawCheckBox(nLineNo, 6, 1, false);
            FcSay(nLineNo, 8, "In-Lieu-Of Statement", XSharp.__Usual._NIL, 1, false, false, 32);
            // The nested boxes shrink by two rows at top and bottom, so together their edges form
            // horizontal rules at every even offset from y to y+28 (fifteen in all). This gives
            // two-row cells that match the AddLine(2) step of the schedule rows.
            DrawBox(y, 50, y + 28, 94, 0.1);
            DrawBox(y + 2, 50, y + 26, 94, 0.1);
            DrawBox(y + 4, 50, y + 24, 94, 0.1);
            DrawBox(y + 6, 50, y + 22, 94, 0.1);
            DrawBox(y + 8, 50, y + 20, 94, 0.1);
            DrawBox(y + 10, 50, y + 18, 94, 0.1);
            DrawBox(y + 12, 50, y + 16, 94, 0.1);
            DrawBox(y + 14, 50, y + 14, 94, 0.1);
            // Narrow box over columns 88–94 forms the page-count column; it starts at y-2 so it
            // also encloses the column heading above the grid.
            DrawBox(y - 2, 88, y + 28, 94, 0.1);
            // On the printer the heading is split over two lines at fractional rows y-1.33 and
            // y-0.66; other devices get a single "Pages" caption at column 93 with alignment
            // argument 2.
            if (sOutDevice == FormSymbols._print)
            {
                FcSayPix(y - 1.33, 89.5, "Number", XSharp.__Usual._NIL, 1, false, false, 30);
                FcSayPix(y - 0.66, 89.5, "of Pages", XSharp.__Usual._NIL, 1, false, false, 30);
            }
            else
            {
                FcSay(y - 1, 93, "Pages", XSharp.__Usual._NIL, 2, false, false, 32);
            }
            // The cursor is moved back up to one row below y so the schedule list fills the
            // right-hand grid beside the checkboxes already printed, landing each row inside a
            // two-row cell.
            nLineNo = y + 1;
            FcSay(nLineNo, 54, "Individuals/Partnership Contributions", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. A", XSharp.__Usual._NIL, 1, false, false, 32);
            // The page count for each schedule is the record counter divided by eight, passed
            // through XRoundup2Int and printed with the "999" picture.
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nACount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Corporate Contributions", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. B", XSharp.__Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nBCount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "All Other Contributions", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. C", XSharp.__Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nCCount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "In-Kind Contributions / Other Receipts", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. D/E", XSharp.__Usual._NIL, 1, false, false, 32);
            // Paired schedules share one cell, so both counts are converted to two-wide text with
            // NtoC and joined by a slash, then printed as a string through FcSay rather than
            // FnSay.
            FcSay(nLineNo, 92, ZipCodes.Functions.NtoC(ZipCodes.Functions.XRoundup2Int(nDCount / 8), 2, 0) + "/" + ZipCodes.Functions.NtoC(ZipCodes.Functions.XRoundup2Int(nECount / 8), 2, 0), XSharp.__Usual._NIL, 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Expenditure Payments", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. F", XSharp.__Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nFCount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Transfers In/Out", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. G/H", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 92, ZipCodes.Functions.NtoC(ZipCodes.Functions.XRoundup2Int(nGCount / 8), 2, 0) + "/" + ZipCodes.Functions.NtoC(ZipCodes.Functions.XRoundup2Int(nHCount / 8), 2, 0), XSharp.__Usual._NIL, 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Loans Received/Paid", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. I/J", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 92, ZipCodes.Functions.NtoC(ZipCodes.Functions.XRoundup2Int(nICount / 8), 2, 0) + "/" + ZipCodes.Functions.NtoC(ZipCodes.Functions.XRoundup2Int(nJCount / 8), 2, 0), XSharp.__Usual._NIL, 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Liabilities/Loans Forgiven", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. K", XSharp.__Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nKCount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Expenditure/Contribution Refunds", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. L/M", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 92, ZipCodes.Functions.NtoC(ZipCodes.Functions.XRoundup2Int(nLCount / 8), 2, 0) + "/" + ZipCodes.Functions.NtoC(ZipCodes.Functions.XRoundup2Int(nMCount / 8), 2, 0), XSharp.__Usual._NIL, 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Outstanding Liabilities", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. N", XSharp.__Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nNCount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Partners/Subcontractors", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. O", XSharp.__Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nOCount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Housekeeping Receipts", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. P", XSharp.__Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nPCount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Housekeeping Expenses", XSharp.__Usual._NIL, 1, false, false, 32);
            FcSay(nLineNo, 81, "Sch. Q", XSharp.__Usual._NIL, 1, false, false, 32);
            FnSay(nLineNo, 92, ZipCodes.Functions.XRoundup2Int(nQCount / 8), "999", 2, false, false, 22);
            AddLine(2);
            FcSay(nLineNo, 54, "Summary/Status Report", XSharp.__Usual._NIL, 1, false, false, 32);
            // The summary/status report's page count is fixed at 2 rather than derived from a
            // counter.
            FnSay(nLineNo, 92, 2, "999", 2, false, false, 22);
            AddLine(2);
            // Only true is returned, so callers get no signal about the layout or the data read.
            return true;
        }
    }
