/*
 * Prints the 31E section of the report from oDclxxx, read in "Event" order. For each event whose
 * rows carry form "31E ", it prints every contribution above 25 as a boxed three-line entry and
 * pools the rest into one summary line. It then prints page, receipt, disbursement and net totals.
 * The event date comes from GLOoIVCODES0, looked up by "C" plus the event. Itemized rows are
 * passed to AddOutput with pConts, and the summary line is written to pConts directly. Because the
 * 31F rows of the same event are read by seeking away, the cursor position after each event is
 * saved and restored before the outer loop goes on.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static VOGUIClasses.Functions;
using static ZipCodes.Functions;

    /// <summary>
    /// Overheads by Fund-Raiser; 31E form
    /// </summary>
    public partial class OHRepPrint : StateRepPrint
    {
        //METHODS

        /// <summary>
        /// Contributions Received at a Fund-Raising Event $25 or Less
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual unsafe __Usual Form31E(params __Usual[] x)
        {
            string cEvent = "";
            __Date ddate;
            __Float nPre, nAmount, nTot, nFrm31;
            uint nFrm30;
            uint nReport30 = 0;

            // The output file is created only when lOpenC is false, and later calls reuse the same
            // pConts handle.
            if (!lOpenC)
            {
                pConts = (void*) FCreate(cFileC);
                lOpenC = true;
            }
            ((DbServer) GLOoIVCODES0).SetOrder("CODE");
            // Both seeks below depend on these orders: "CODE" for the date lookup, and "Event" so
            // that a form's rows come grouped by event.
            oDclxxx.SetOrder("Event");
            // With no 31E rows the method returns true at once and prints nothing.
            if (!oDclxxx.Seek("31E ", false, false))
            {
                return true;
            }
            // The outer loop makes one pass per event. It ends at end of file or when the current
            // row's form no longer matches "31E ". The inner loop leaves the cursor on the first
            // row of the next event.
            while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "31E ") && !oDclxxx.EoF)
            {
                cEvent = (string) oDclxxx.FIELDGET(FormSymbols._event);
                // When no code row matches, a blank date built from ten spaces is used, so the
                // header and summary print an empty date.
                if (((DbServer) GLOoIVCODES0).Seek("C" + cEvent, false, false))
                {
                    ddate = (__Date) ((DbServer) GLOoIVCODES0).FIELDGET(FormSymbols._fdate);
                }
                else
                {
                    ddate = CToD(Space(10)); //10 characters
                }
                // nPre pools the small contributions, nAmount is the running page total and nTot
                // is the event total; all three restart at zero for each event.
                nPre = 0.0;
                nAmount = 0.0;
                nTot = 0.0;

                //Header
                PageHeader("31E", ddate);
                while (oDclxxx.FIELDGET(FormSymbols._event) == (__Usual) cEvent && __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "31E ") && !oDclxxx.EoF)
                {
                    //this make Windows repaint
                    ApplicationExec(1);
                    // lAbortPrint is checked after ApplicationExec has run pending events, so an
                    // abort can take effect between rows. Returning false skips all totals for the
                    // current event.
                    if (lAbortPrint)
                    {
                        return false;
                    }

                    if (nLineNo > nMaxLin - 7)
                    {
                        AddLine(1);
                        FcSay(nLineNo, 55, "Total this Page:", __Usual._NIL, 1, true, false, 34);
                        FcSay(nLineNo, nRightCol, NtoC(nAmount, 10, 2), __Usual._NIL, 2, true, false, 34);
                        nAmount = 0.0;
                        PageHeader("31E", ddate);
                    }

                    // Only amounts above 25 are itemized. An amount of exactly 25 goes to the else
                    // branch and is pooled into nPre.
                    if (oDclxxx.FIELDGET(FormSymbols._amount) > 25)
                    {
                        // nLine keeps the entry's starting line so that the boxes drawn after the
                        // text can span it.
                        int nLine = nLineNo;
                        AddLine(1);
                        FcSay(nLineNo, nLeftCol, oDclxxx.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 34);
                        FcSay(nLineNo, 73, oDclxxx.FIELDGET(FormSymbols._regnum), __Usual._NIL, 1, false, false, 34);
                        AddLine(1);
                        BoxMidline(0.5);
                        FcSay(nLineNo, nLeftCol, SubStr3((string) oDclxxx.FIELDGET(FormSymbols._address1), 1, 34), __Usual._NIL, 1, false, false, 34);
                        // Employer and occupation are joined with a slash only when both are
                        // filled. Otherwise the two are concatenated and trimmed, giving whichever
                        // one is present or an empty string.
                        if (!Empty(oDclxxx.FIELDGET(FormSymbols._employer)) && !Empty(oDclxxx.FIELDGET(FormSymbols._occupation)))
                        {
                            FcSay(nLineNo, 43, Trim((string) oDclxxx.FIELDGET(FormSymbols._employer)) + " / " + LTrim((string) oDclxxx.FIELDGET(FormSymbols._occupation)), __Usual._NIL, 1, false, false, 34);
                        }
                        else
                        {
                            FcSay(nLineNo, 43, AllTrim((string) (oDclxxx.FIELDGET(FormSymbols._employer) + oDclxxx.FIELDGET(FormSymbols._occupation))), __Usual._NIL, 1, false, false, 34);
                        }
                        // The item date is printed as three two-character pieces of its DToC text,
                        // taken from positions 1, 4 and 9 and joined by spaces.
                        FcSay(nLineNo, 73, SubStr3(DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), 1, 2) + 
                               Space(1) + SubStr3(DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), 4, 2) + 
                               Space(1) + SubStr3(DToC((__Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), 9, 2), __Usual._NIL, 1, false, false, 34);
                        FnSay(nLineNo, nRightCol, oDclxxx.FIELDGET(FormSymbols._amount), "999,999,999.99", 2, false, false, 34);
                        AddLine(1);
                        BoxMidline(0.5);
                        FcSay(nLineNo, nLeftCol, Trim((string) oDclxxx.FIELDGET(FormSymbols._city)), __Usual._NIL, 1, false, false, 34);
                        FcSay(nLineNo, 43, oDclxxx.FIELDGET(FormSymbols._state), __Usual._NIL, 1, false, false, 34);
                        // A zip of nine characters after trimming is split as five characters, a
                        // hyphen and four; for example, 123456789 prints as 12345-6789. Any other
                        // length prints as stored.
                        if (SLen(Trim((string) oDclxxx.FIELDGET(FormSymbols._zip))) == 9)
                        {
                            FcSay(nLineNo, 51, SubStr3((string) oDclxxx.FIELDGET(FormSymbols._zip), 1, 5) + "-" + SubStr3((string) oDclxxx.FIELDGET(FormSymbols._zip), 6, 4), __Usual._NIL, 1, false, false, 34);
                        }
                        else
                        {
                            FcSay(nLineNo, 51, oDclxxx.FIELDGET(FormSymbols._zip), __Usual._NIL, 1, false, false, 34);
                        }
                        FcSay(nLineNo, 73, XSayCCI((string) oDclxxx.FIELDGET(FormSymbols._form), true, 8), __Usual._NIL, 1, false, false, 34);
                        // Each itemized amount is added to both the page total and the event
                        // total.
                        nAmount += (__Float) oDclxxx.FIELDGET(FormSymbols._amount);
                        nTot += (__Float) oDclxxx.FIELDGET(FormSymbols._amount);
                        AddLine(1);
                        AddOutput("C", pConts);
                        // The boxes are drawn after the text, from nLine down to the current
                        // nLineNo, so they frame the lines just written.
                        DrawBox(nLine, 71, nLine + 2, nMaxUnt, 1);
                        DrawBox(nLine + 2, 41, nLine + 4, 71, 0.5);
                        DrawBox(nLine + 4, 41, nLineNo, 49, 0.5);
                        DrawBox(nLine + 2, 71, nLineNo, 83, 0.5);
                        DrawBox(nLine, nBegCol, nLineNo, nMaxUnt, 1);
                    }
                    else
                    {
                        //these records are not printed
                        nReport30 = (uint) oDclxxx.FIELDGET(FormSymbols._record);
                        // nReport30 holds the record field of the most recent pooled row, and that
                        // value is written in the summary CSV row.
                        nPre += (__Float) oDclxxx.FIELDGET(FormSymbols._amount);
                    }
                    // The progress bar advances once per row, whether the row was printed or
                    // pooled.
                    oDclxxx.Skip(1);
                    oPrintBar.Advance(1);
                }               //end of do while 
                // nFrm30 saves the record number of the first row past this event, because the 31F
                // seek below moves the cursor away.
                nFrm30 = (uint) oDclxxx.RecNo;
                // The summary line appears only when the pooled sum is above zero, and it is added
                // to both totals. It is also written as one CSV row of empty quoted fields, the
                // event date twice, the amount and the record value, ending with the form tag and
                // CRLF.
                if (nPre > 0)
                {
                    Midline(1);
                    FcSay(nLineNo, nBegCol, "Contributions Received at a Fund-Raising Event $25 or Less", __Usual._NIL, 1, false, false, 34);
                    AddLine(1);
                    FcSay(nLineNo, 55, DToC(ddate), __Usual._NIL, 1, false, false, 34);
                    FcSay(nLineNo, nRightCol, NtoC(nPre, 10, 2), __Usual._NIL, 2, false, false, 34);
                    nAmount += nPre;
                    nTot += nPre;
                    FWrite((IntPtr) pConts, "\"\",\"\",\"\",\"\",");
                    FWrite((IntPtr) pConts, "\"Contributions Received at a Fund-Raising Event $25 or Less\",\"\",");
                    FWrite((IntPtr) pConts, "\"\",");
                    FWrite((IntPtr) pConts, "\"\",\"\",\"\",\"\",,");
                    FWrite((IntPtr) pConts, (string) (OHDateFormat(ddate) + ","));
                    FWrite((IntPtr) pConts, LTrim(Str3(nPre, 10, 2)) + ",");
                    FWrite((IntPtr) pConts, (string) ("\"\"," + OHDateFormat(ddate) + ","));
                    FWrite((IntPtr) pConts, "\"\",\"\",\"\",,");
                    // Str2 gives the number padded to width 7. PadL keeps it at 7 characters and
                    // LTrim then removes the leading blanks.
                    FWrite((IntPtr) pConts, LTrim(PadL(Str2(nReport30, 7), 7, " ")) + ",");
                    FWrite((IntPtr) pConts, "\"31E\"\r\n");
                    AddLine(1);
                }
                if (nLineNo > nMaxLin - 6)
                {
                    FcSay(nLineNo, 55, "Total this Page:", __Usual._NIL, 1, true, false, 34);
                    FcSay(nLineNo, nRightCol, NtoC(nAmount, 10, 2), __Usual._NIL, 2, true, false, 34);
                    base.PageHeader("31E", ddate);
                }
                else
                {
                    Midline(1);
                    FcSay(nLineNo, 55, "Total this Page:", __Usual._NIL, 1, true, false, 34);
                    FcSay(nLineNo, nRightCol, NtoC(nAmount, 10, 2), __Usual._NIL, 2, true, false, 34);
                    AddLine(1);
                }
                
                //find all 31F's for this 31E and total their amounts
                nFrm31 = 0.0;

                // The cursor is placed on this event's 31F rows in "Event" order and they are
                // summed while they last. The key holds the form padded to five characters, as the
                // RPTFORM field stores it, followed by the event.
                oDclxxx.Seek("31F  " + cEvent, false, false);
                // Summing stops at end of file or at the first row whose form or event differs.
                while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "31F  ") && __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._event), cEvent) && !oDclxxx.EoF)
                {
                    nFrm31 += (__Float) oDclxxx.FIELDGET(FormSymbols._amount);
                    oDclxxx.Skip(1);
                }
                // Restores the cursor to the row saved in nFrm30, so the outer loop continues with
                // the next event's rows.
                oDclxxx.GoTo(nFrm30);
                Midline(1);
                FcSay(nLineNo, 45, "Total Receipts for this Event", __Usual._NIL, 1, true, false, 34);
                FcSay(nLineNo, nRightCol, NtoC(nTot, 10, 2), __Usual._NIL, 2, true, false, 34);
                AddLine(1);
                FcSay(nLineNo, 45, "Total Disbursements (From Form 31F)", __Usual._NIL, 1, true, false, 34);
                FcSay(nLineNo, nRightCol, Str3(nFrm31, 10, 2), __Usual._NIL, 2, true, false, 34);
                AddLine(1);
                FcSay(nLineNo, 45, "Net for this Event", __Usual._NIL, 1, true, false, 34);
                // Net is receipts minus 31F disbursements; for example, 500.00 received and 120.00
                // disbursed gives 380.00.
                FcSay(nLineNo, nRightCol, NtoC(nTot - nFrm31, 10, 2), __Usual._NIL, 2, true, false, 34);
            }
            // Reached once no 31E rows remain; true marks a run that was not aborted.
            return true;
        }
    }
