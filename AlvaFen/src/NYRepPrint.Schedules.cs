/*
 * Prints the New York report schedules A through P, skipping I, from the rows of one data server
 * that is ordered by the _rptform field. For each letter it seeks the first matching row. An outer
 * loop starts a page through PageHeader, and an inner loop lays out up to eight itemized rows on
 * that page at fixed column positions chosen by the letter. Rows below the itemizing threshold are
 * not printed but are added to an unitemized sum, and every row not flagged X in _memox goes into
 * the schedule total. After the last page of a schedule it draws a boxed summary: itemized,
 * unitemized and schedule totals for A to F, or only the schedule total for L and M. The fields
 * nLineNo, fLineNo, nPageTot, fTotLine and fBotLine carry layout state between this method,
 * PageHeader, AddLine and the print helpers.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class NYRepPrint : StateRepPrint
{
    /// <summary>
    /// The Clipper calling convention attribute lets callers pass any number of untyped arguments.
    /// The method returns true once every schedule letter has been processed.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual NYSchedules(params __Usual[] x)
    {
        // wl holds _amount2 of the current row for schedules A to E, and the A, B and C layout
        // reuses it to print _amount2 minus _amount.
        __Float wl = default(__Float);
        bool lItemize;
        // asch collects the unitemized amount of the current schedule, so ntotal minus asch gives
        // the itemized part.
        __Float asch;
        // j counts the itemized rows printed on the current page. Only itemized rows raise it, so
        // rows that are not itemized never use up one of the eight slots.
        uint j;
        uint i;
        // linestart keeps the whole line where an entry begins, for the helpers that place text by
        // integer line rather than by fLineNo.
        int linestart;
        string item = "";
        string name = "";
        string memo = "";
        int nPurposeBox;
        // Schedule letters in print order. Each one is both the Seek key and the _rptform value
        // that bounds a schedule's rows.
        __Array whichsched = new __Array(new __Usual[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P" });
        // oDclxxx is used as the data server for every seek, read and skip below, so its record
        // position is shared state across all schedules.
        VO.DataServer elleliaServer = (VO.DataServer)oDclxxx;

        // ALen is 16 here, and i is one-based, hence the minus one when indexing the array.
        for (i = 1; !(i > ALen(whichsched)); i++)
        {
            item = (string)whichsched[checked((int)i) - 1];
            if (item == "I")
            {
                continue;
            }
            // The unitemized sum starts at zero for each letter, before the Seek.
            asch = (__Float)0;
            // A failed Seek skips the letter completely, including its page header, its page
            // totals and its closing block.
            if ((bool)elleliaServer.Seek(item, false, false))
            {
                // The schedule total and the page counter restart for each schedule that has rows.
                ntotal = (__Float)0;
                nPageNo = 0;
                // The outer loop makes one pass per page. It depends on elleliaServer being ordered by
                // _rptform, so that all rows for one schedule sit together after the Seek.
                while (__Usual.__InexactEquals(elleliaServer.FIELDGET(FormSymbols._rptform), item) && !(bool)elleliaServer.EoF)
                {
                    // Each new page gets eight itemized slots.
                    j = 0;
                    // PageHeader must run before the rows are placed, because the page total and
                    // the closing block read line positions that it sets.
                    PageHeader(item);
                    // The inner loop stops after eight itemized rows, at the first row of another
                    // schedule, or at end of file. In the first case the outer loop starts a new
                    // page with that same record.
                    while (j < 8 && __Usual.__InexactEquals(elleliaServer.FIELDGET(FormSymbols._rptform), item) && !(bool)elleliaServer.EoF)
                    {
                        // name is the _trans text with its last hyphen and everything after it
                        // removed. For example, 'ABC-12-3' gives RAt = 7 and SubStr from 1 to 6,
                        // which is 'ABC-12'. It is used only in the R-DET form text of schedule F.
                        name = RTrim((string)elleliaServer.FIELDGET(FormSymbols._trans));
                        if (Instr("-", name))
                        {
                            name = SubStr3(name, 1u, checked(RAt("-", name) - 1u));
                        }
                        // Decides whether the row is printed as an itemized entry (lItemize). For A to E
                        // the test uses _amount2 and needs more than 99. F needs _amount above
                        // 49.99. Every other schedule always itemizes.
                        if (Instr(item, "ABCDE"))
                        {
                            // The test is strictly greater than, so an _amount2 of 150 itemizes
                            // and 99 does not.
                            wl = (__Float)elleliaServer.FIELDGET(FormSymbols._amount2);
                            lItemize = wl > (__Float)99;
                        }
                        else if (item == "F")
                        {
                            lItemize = elleliaServer.FIELDGET(FormSymbols._amount) > (__Usual)49.99;
                        }
                        else
                        {
                            lItemize = true;
                        }
                        if (lItemize)
                        {
                            // linestart and fLineNo mark the same entry top. fLineNo sits half a
                            // line lower for the pixel-placed helpers and steps by two for each of
                            // the three text rows.
                            linestart = nLineNo;
                            fLineNo = (__Float)(nLineNo + 0.5);
                            if (Instr(item, "ABC"))
                            {
                                FcSayPix(fLineNo, 3, DToC((__Date)elleliaServer.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 22);
                                // The name uses the 22 setting when its trimmed length is under 50
                                // characters and 21 otherwise, so a 52-character name uses 21.
                                FcSayPix(fLineNo, 16, elleliaServer.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, SLen(RTrim((string)elleliaServer.FIELDGET(FormSymbols._name))) < 50u ? 22 : 21);
                                FcSayPix(fLineNo, 66, elleliaServer.FIELDGET(FormSymbols._form), __Usual._NIL, 1, false, false, 22);
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 16, elleliaServer.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 22);
                                fLineNo += (__Float)2;
                                if (item == "A")
                                {
                                    FcSayPix(fLineNo, 3, elleliaServer.FIELDGET(FormSymbols._category), __Usual._NIL, 1, false, false, 22);
                                }
                                FcSayPix(fLineNo, 16, (__Usual)(RTrim((string)elleliaServer.FIELDGET(FormSymbols._city)) + ", ") + elleliaServer.FIELDGET(FormSymbols._state), __Usual._NIL, 1, false, false, 22);
                                FcSayPix(fLineNo, 47, elleliaServer.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 22);
                                fLineNo += (__Float)2;
                                // Both amounts land on the entry's middle line. The second column
                                // prints wl minus _amount, so _amount2 of 250 with _amount of 100
                                // prints 100.00 and 150.00.
                                FnSay(linestart + 2, 82, elleliaServer.FIELDGET(FormSymbols._amount), "999,999.99", 2, false, false, 22);  // @ 82
                                FnSay(linestart + 2, 92, (__Usual)wl - elleliaServer.FIELDGET(FormSymbols._amount), "999,999.99", 2, false, false, 22);  // @ 92
                            }
                            else if (item == "D")
                            {
                            }
                            else if (item == "E")
                            {
                                // E places the date and the amount by whole line, at linestart
                                // plus two, while the name and address follow fLineNo.
                                FcSay(linestart + 2, 7, DToC((__Date)elleliaServer.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 3, false, false, 22);  // @ 7
                                FcSayPix(fLineNo, 14, elleliaServer.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 22);
                                FnSay(linestart + 2, 92, elleliaServer.FIELDGET(FormSymbols._amount), "999,999.99", 2, false, false, 22);  // @ 92
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 14, elleliaServer.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 22);
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 14, (__Usual)(RTrim((string)elleliaServer.FIELDGET(FormSymbols._city)) + ", ") + elleliaServer.FIELDGET(FormSymbols._state), __Usual._NIL, 1, false, false, 22);
                                FcSayPix(fLineNo, 47, elleliaServer.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 22);
                                // The purpose box defaults to the third choice and is then set
                                // from keywords in the upper-cased _purpose text. The INTEREST and
                                // DIVIDEND test runs first, so 'lease interest' selects box 1.
                                nPurposeBox = 3;
                                memo = Upper(AllTrim((string)elleliaServer.FIELDGET(FormSymbols._purpose)));
                                if (Instr("INTEREST", memo) || Instr("DIVIDEND", memo))
                                {
                                    nPurposeBox = 1;
                                }
                                else if (Instr("PROCEEDS", memo) || Instr("SALE", memo) || Instr("LEASE", memo))
                                {
                                    nPurposeBox = 2;
                                }
                                // Exactly one of the three boxes, placed two lines apart, is drawn
                                // checked.
                                DrawCheckBox(linestart, 66, 1, nPurposeBox == 1);
                                DrawCheckBox(linestart + 2, 66, 1, nPurposeBox == 2);
                                DrawCheckBox(linestart + 4, 66, 1, nPurposeBox == 3);
                            }
                            else if (item == "F")
                            {
                                FcSayPix(fLineNo, 3, DToC((__Date)elleliaServer.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 22);
                                // F switches the name to the 21 setting once the trimmed name
                                // reaches 46 characters.
                                FcSayPix(fLineNo, 20, elleliaServer.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, SLen(RTrim((string)elleliaServer.FIELDGET(FormSymbols._name))) < 46u ? 22 : 21);
                                FcSayPix(fLineNo, 64, elleliaServer.FIELDGET(FormSymbols._itemcode), __Usual._NIL, 1, false, false, 22);
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 20, elleliaServer.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 22);
                                // R-DET rows print _memotext in the block at column 65, and other
                                // rows print _purpose there.
                                if (__Usual.__InexactEquals(elleliaServer.FIELDGET(FormSymbols._itemcode), "R-DET"))
                                {
                                    FMemoLine(linestart + 2, 65, elleliaServer.FIELDGET(FormSymbols._memotext), 20, 1, false, false, 21);
                                }
                                else
                                {
                                    FMemoLine(linestart + 2, 65, elleliaServer.FIELDGET(FormSymbols._purpose), 20, 1, false, false, 21);
                                }
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 20, (__Usual)(RTrim((string)elleliaServer.FIELDGET(FormSymbols._city)) + ", ") + elleliaServer.FIELDGET(FormSymbols._state), __Usual._NIL, 1, false, false, 22);
                                FcSayPix(fLineNo, 55, elleliaServer.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 22);
                                // For R-DET rows, the text at column 3 is built from _form, with a
                                // trailing underscore replaced by a space and the name derived
                                // from _trans. No amount is printed on such a row, though its
                                // amount still counts toward the totals below.
                                if (__Usual.__InexactEquals(elleliaServer.FIELDGET(FormSymbols._itemcode), "R-DET"))
                                {
                                    memo = RTrim((string)elleliaServer.FIELDGET(FormSymbols._form));
                                    if (SubStr3(memo, SLen(memo), 1u) == "_")
                                    {
                                        memo = SubStr3(memo, 1u, checked(SLen(memo) - 1u)) + " " + name + "R";
                                    }
                                    FcSayPix(fLineNo, 3, memo + "R", __Usual._NIL, 1, false, false, 22);
                                }
                                else
                                {
                                    FcSayPix(fLineNo, 3, elleliaServer.FIELDGET(FormSymbols._form), __Usual._NIL, 1, false, false, 22);
                                    // The F amount sits at linestart plus three, one line lower
                                    // than the amounts in the other layouts.
                                    FnSay(linestart + 3, 92, elleliaServer.FIELDGET(FormSymbols._amount), "999,999.99", 2, false, false, 22);  // @ 92
                                }
                            }
                            else if (item == "L")
                            {
                                // L places everything through fLineNo and prints its amount on the
                                // third text row through Transform.
                                FcSayPix(fLineNo, 18, elleliaServer.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 22);
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 9, DToC((__Date)elleliaServer.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 3, false, false, 22);
                                FcSayPix(fLineNo, 18, elleliaServer.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 22);
                                FcSayPix(fLineNo, 77, DToC((__Date)elleliaServer.FIELDGET(FormSymbols._itemdate2)), __Usual._NIL, 1, false, false, 22);
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 18, (__Usual)(RTrim((string)elleliaServer.FIELDGET(FormSymbols._city)) + ", ") + elleliaServer.FIELDGET(FormSymbols._state), __Usual._NIL, 1, false, false, 22);
                                FcSayPix(fLineNo, 53, elleliaServer.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 22);  // @ 53
                                FcSayPix(fLineNo, 92, Transform(elleliaServer.FIELDGET(FormSymbols._amount), "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                            }
                            else if (item == "M")
                            {
                                FcSayPix(fLineNo, 29, elleliaServer.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 22);
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 3, DToC((__Date)elleliaServer.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 22);  // @ 3
                                FcSayPix(fLineNo, 14, DToC((__Date)elleliaServer.FIELDGET(FormSymbols._itemdate2)), __Usual._NIL, 1, false, false, 22);  // @ 14
                                FcSayPix(fLineNo, 29, elleliaServer.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 22);
                                // M lifts its amount half a line above the second text row. With
                                // fLineNo at linestart plus 2.5, this puts it at the whole line
                                // linestart plus 2.
                                FcSayPix(fLineNo - (__Float)0.5, 92, Transform(elleliaServer.FIELDGET(FormSymbols._amount), "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                                fLineNo += (__Float)2;
                                FcSayPix(fLineNo, 29, (__Usual)(RTrim((string)elleliaServer.FIELDGET(FormSymbols._city)) + ", ") + elleliaServer.FIELDGET(FormSymbols._state), __Usual._NIL, 1, false, false, 22);
                                FcSayPix(fLineNo, 56, elleliaServer.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 22);  // @ 56
                                FcSayPix(fLineNo, 72, elleliaServer.FIELDGET(FormSymbols._form), __Usual._NIL, 1, false, false, 22);  // @ 72
                            }
                            // Rows flagged X in _memox are printed but left out of every total:
                            // the page total, the unitemized sum and the schedule total.
                            if (__Usual.__InexactNotEquals(elleliaServer.FIELDGET(FormSymbols._memox), "X"))
                            {
                                // Only printed rows count toward the page total, which
                                // PageHeader clears for each page.
                                nPageTot += (__Float)elleliaServer.FIELDGET(FormSymbols._amount);
                            }
                            // AddLine is passed six, the height of three text rows two lines
                            // apart, before the next entry.
                            AddLine(6);
                            j = j + 1;
                        }
                        else
                        {
                            // Rows that are not itemized are not drawn and take no slot; only
                            // their amounts go into asch.
                            if (__Usual.__InexactNotEquals(elleliaServer.FIELDGET(FormSymbols._memox), "X"))
                            {
                                asch += (__Float)elleliaServer.FIELDGET(FormSymbols._amount);
                            }
                        }
                        // The schedule total counts every row not flagged X, itemized or not, so
                        // ntotal minus asch is the itemized total.
                        if (__Usual.__InexactNotEquals(elleliaServer.FIELDGET(FormSymbols._memox), "X"))
                        {
                            ntotal += (__Float)elleliaServer.FIELDGET(FormSymbols._amount);
                        }
                        // Skip moves the shared cursor, and both loop conditions then recheck
                        // _rptform and EoF on the new record.
                        elleliaServer.Skip(1);
                    }
                    // The page total is written at fTotLine after each page: column 82 for A to C
                    // and 92 otherwise, matching where each layout prints _amount.
                    FcSayPix(fTotLine, Instr(item, "ABC") ? 82 : 92, Transform(nPageTot, "999,999.99"), __Usual._NIL, 2, false, false, 22);
                }
                // The closing block is drawn only once, on the last page of the schedule, after
                // the loop ends. Its boxes are placed from fBotLine and its text from fTotLine,
                // both set by PageHeader through the schedule's header.
                if (item == "A")
                {
                    // Three stacked values follow: ntotal minus asch, then asch, then ntotal. For
                    // example, ntotal 1,500.00 with asch 300.00 prints 1,200.00, 300.00 and
                    // 1,500.00. The boxes run from fBotLine to 7.5 below it, with a divider column
                    // and a middle band from 2.5 to 5.
                    DrawBox(fBotLine, 68, fBotLine + (__Float)7.5, 94);
                    DrawBox(fBotLine, 81, fBotLine + (__Float)7.5, 81);
                    DrawBox(fBotLine + (__Float)2.5, 68, fBotLine + (__Float)5, 94);
                    FcSayPix(fTotLine + (__Float)2.5, 82, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5, 82, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 82, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.17, 69, "TOTAL ITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)3.0, 69, "CONTRIBUTIONS", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)4.66, 69, "TOTAL UNITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5.5, 69, "CONTRIBUTIONS", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 69, "SCHEDULE TOTAL", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.5, 92, Transform(ntotal - asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                    FcSayPix(fTotLine + (__Float)5, 92, Transform(asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                    FcSayPix(fTotLine + (__Float)7.5, 92, Transform(ntotal, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                }
                else if (Instr(item, "BC"))
                {
                    // B and C share one block, shifted left, with amounts at column 82 as on their
                    // rows.
                    DrawBox(fBotLine, 49, fBotLine + (__Float)7.5, 83);
                    DrawBox(fBotLine, 65, fBotLine + (__Float)7.5, 65);
                    DrawBox(fBotLine + (__Float)2.5, 49, fBotLine + (__Float)5, 83);
                    FcSayPix(fTotLine + (__Float)2.5, 66, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5, 66, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 66, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.17, 50, "TOTAL ITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)3.0, 50, "CONTRIBUTIONS", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)4.66, 50, "TOTAL UNITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5.5, 50, "CONTRIBUTIONS", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 50, "SCHEDULE TOTAL", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.5, 82, Transform(ntotal - asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 82
                    FcSayPix(fTotLine + (__Float)5, 82, Transform(asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 82
                    FcSayPix(fTotLine + (__Float)7.5, 82, Transform(ntotal, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 82
                }
                else if (item == "D")
                {
                    // D uses the same three-band block with its amounts at column 92.
                    DrawBox(fBotLine, 55, fBotLine + (__Float)7.5, 94);
                    DrawBox(fBotLine, 76, fBotLine + (__Float)7.5, 76);
                    DrawBox(fBotLine + (__Float)2.5, 55, fBotLine + (__Float)5, 94);
                    FcSayPix(fTotLine + (__Float)2.5, 77, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5, 77, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 77, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.17, 56, "TOTAL ITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)3.0, 56, "CONTRIBUTIONS", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)4.66, 56, "TOTAL UNITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5.5, 56, "CONTRIBUTIONS", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 56, "SCHEDULE TOTAL", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.5, 92, Transform(ntotal - asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                    FcSayPix(fTotLine + (__Float)5, 92, Transform(asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                    FcSayPix(fTotLine + (__Float)7.5, 92, Transform(ntotal, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                }
                else if (item == "E")
                {
                    // E uses the same block, labelled as receipts.
                    DrawBox(fBotLine, 64, fBotLine + (__Float)7.5, 94);
                    DrawBox(fBotLine, 82, fBotLine + (__Float)7.5, 82);
                    DrawBox(fBotLine + (__Float)2.5, 64, fBotLine + (__Float)5, 94);
                    FcSayPix(fTotLine + (__Float)2.5, 83, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5, 83, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 83, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.17, 65, "TOTAL ITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)3.0, 65, "RECEIPTS", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)4.66, 65, "TOTAL UNITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5.5, 65, "RECEIPTS", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 65, "SCHEDULE TOTAL", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.5, 92, Transform(ntotal - asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                    FcSayPix(fTotLine + (__Float)5, 92, Transform(asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                    FcSayPix(fTotLine + (__Float)7.5, 92, Transform(ntotal, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                }
                else if (item == "F")
                {
                    // F uses the same block, labelled as expenditures.
                    DrawBox(fBotLine, 63, fBotLine + (__Float)7.5, 94);
                    DrawBox(fBotLine, 79, fBotLine + (__Float)7.5, 79);
                    DrawBox(fBotLine + (__Float)2.5, 63, fBotLine + (__Float)5, 94);
                    FcSayPix(fTotLine + (__Float)2.5, 80, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5, 80, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 80, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.17, 64, "TOTAL ITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)3.0, 64, "EXPENDITURES", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)4.66, 64, "TOTAL UNITEMIZED", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)5.5, 64, "EXPENDITURES", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)7.5, 64, "SCHEDULE TOTAL", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.5, 92, Transform(ntotal - asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                    FcSayPix(fTotLine + (__Float)5, 92, Transform(asch, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                    FcSayPix(fTotLine + (__Float)7.5, 92, Transform(ntotal, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                }
                else if (Instr(item, "LM"))
                {
                    // L and M show only the schedule total, in a single band 2.5 high. G, H, J, K,
                    // N, O and P get no closing block.
                    DrawBox(fBotLine, 57, fBotLine + (__Float)2.5, 94);
                    DrawBox(fBotLine, 71, fBotLine + (__Float)2.5, 71);
                    FcSayPix(fTotLine + (__Float)2.5, 72, "$", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.5, 58, "SCHEDULE TOTAL", __Usual._NIL, 1, false, false, 31);
                    FcSayPix(fTotLine + (__Float)2.5, 92, Transform(ntotal, "999,999.99"), __Usual._NIL, 2, false, false, 22);  // @ 92
                }
            }
        }
        // Returns true whether or not any schedule had rows.
        return true;
    }
}
