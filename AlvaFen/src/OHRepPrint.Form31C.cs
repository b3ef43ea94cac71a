/*
 * Prints a boxed loan statement for each "LOANS TO" row of aLoanArray and appends a matching
 * comma-separated line to the loans export file. For each row the lender is looked up in oMaster,
 * and the shared Helpers fields supply the address. The linked entries are then walked twice:
 * oRopnKsh is read for loans received and oEopnKsh for payments, both inside the dDate1..dDate2
 * window. Layout state is kept in class fields (nLineNo, nPageCnt, nLOffSet spacing), so
 * statements stack on a page until a new header is needed. Both tables are switched to the BACKREF
 * order and put back to their saved order and record at the end.
 */
using System;
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;

public partial class OHRepPrint : StateRepPrint
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual Form31C(params __Usual[] args)
    {
        // Order-info code passed to OrderInfo to read the name of each table's current order, so
        // that order can be restored after the BACKREF walks.
        const int DBOI_NAME = 5;
        const int FONT_DEFAULT = 22;
        const int FONT_NETTO = 30;
        const int FONT_TITLE = 32;
        const int FONT_BOLD = 34;

        string cli = "";
        uint nLoc;
        int nMasterRef;
        __Date dEnd;
        __Float nPrior, nAmtIncurred;
        string cLink = "", cLast = "", cFirst = "", cMiddle = "", cStid = "", cComp = "", cSuffi = "";
        uint nPage;
        // Holds the top row of the statement just printed; the next statement on the same page is
        // placed 12 rows below it.
        int nLOffSet = 0;

        // An empty loan array prints nothing and falls straight through to return NIL.
        if (RT.ALen(aLoanArray) != 0)
        {
            nPage = 0;
            // The caller's order and record of both tables are saved here and restored at the end,
            // so the seeks and skips below do not move the caller's position.
            string cOrder = (string)oRopnKsh.OrderInfo(DBOI_NAME);
            uint nRecno = (uint)oRopnKsh.RecNo;
            string cTest = (string)oEopnKsh.OrderInfo(DBOI_NAME);
            uint nTest = (uint)oEopnKsh.RecNo;
            // BACKREF order lets Seek(nLoc) land on the first entry linked to a loan, so the while
            // loops below read one contiguous run of matching records.
            oEopnKsh.SetOrder("BACKREF");
            oRopnKsh.SetOrder("BACKREF");
            for (uint i = 1; i <= RT.ALen(aLoanArray); i++)
            {
                // Lets pending UI events run so lAbortPrint can be set during a long print; an
                // interrupt prints a marker and leaves at once.
                RT.DoEvents();
                if (lAbortPrint)
                {
                    FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, FONT_BOLD);
                    return lSomethingPrinted;
                }
                dEnd = (__Date)aLoanArray[(int)i - 1, 5];
                // The link key is the numeric value of the first 7 characters of column 13; for
                // example "0001234XYZ" gives Val("0001234") = 1234.
                nLoc = (uint)RT.Val(Core.SubStr3((string)aLoanArray[(int)i - 1, 13], 1, 7));
                nPrior = (__Float)0;
                nAmtIncurred = (__Float)0;
                // prior balanace
                if (dEnd < dDate1)
                {
                    // Column 4 holds the loan's own amount. It counts as prior balance when the
                    // loan date is before the period start, and otherwise as incurred this period.
                    nPrior = (__Float)aLoanArray[(int)i - 1, 4];
                }
                else
                {
                    nAmtIncurred = (__Float)aLoanArray[(int)i - 1, 4];
                }
                // Column 26 holds the abatement date used both in the test below and in the export
                // text.
                __Date dAbated = (__Date)aLoanArray[(int)i - 1, 26];
                // The loan counts as forgiven only when its column 25 flag is "Y" and
                // the abatement date falls inside dDate1..dDate2. Otherwise the balance is printed
                // instead.
                bool lAbated = (string)aLoanArray[(int)i - 1, 25] == "Y" && dAbated >= dDate1
                    && dAbated <= dDate2;

                // Only rows whose column 0 matches "LOANS TO" produce a statement; other rows are
                // skipped without touching page counters.
                if (__Usual.__InexactEquals(aLoanArray[(int)i - 1, 0], "LOANS TO"))
                {
                    cTitle   = "Statement of Loans Received";
                    // Every per-lender field is blanked first, so values from the previous
                    // statement cannot leak into this one when the master lookup fails.
                    cFirst   = Core.Space(0);
                    cMiddle  = Core.Space(0);
                    cLast    = Core.Space(0);
                    cSuffi   = Core.Space(0);
                    cLink    = Core.Space(0);
                    cStid    = Core.Space(0);
                    cComp    = Core.Space(0);
                    cli      = (string)aLoanArray[(int)i - 1, 1];
                    nMasterRef = (int)aLoanArray[(int)i - 1, 2];
                    Helpers.C_EMPL  = Core.Space(0);
                    Helpers.C_ADDR1 = Core.Space(0);
                    Helpers.C_ADDR2 = Core.Space(0);
                    Helpers.C_CITY  = Core.Space(0);
                    Helpers.C_STATE = Core.Space(0);
                    Helpers.C_ZIP   = Core.Space(0);
                    // On a failed lookup the name slot shows the bare number, e.g. Str2(42, 7) is
                    // "     42" and LTrim gives "42 Not Found", while the other fields stay blank.
                    if (!(bool)oMaster.Seek(nMasterRef, false, false))
                    {
                        cLink = Core.LTrim(RT.Str2((__Float)nMasterRef, 7)) + " Not Found";
                    }
                    else
                    {
                        if (RT.Empty(cli))
                        {
                            // With no kind code in column 1, the master record's key field is used
                            // instead for the "I15" test.
                            cli = (string)oMaster.FIELDGET(FormSymbols._fkey);
                        }
                        // Codes containing "I15" get the individual layout (separate name parts
                        // plus employer/occupation); any other code gets the company name and an
                        // ID number.
                        if (Core.Instr(cli, "I15"))
                        {
                            cFirst   = Core.AllTrim((string)oMaster.FIELDGET(FormSymbols._ffirst));
                            cMiddle  = Core.AllTrim((string)oMaster.FIELDGET(FormSymbols._fmiddle));
                            cLast    = Core.AllTrim((string)oMaster.FIELDGET(FormSymbols._flast));
                            cSuffi   = Helpers.XReduce((string)oMaster.FIELDGET(FormSymbols._fsuff), 5, true, false);
                            cLink = Helpers.XMakeName("", (string)oMaster.FIELDGET(FormSymbols._ffirst),
                                (string)oMaster.FIELDGET(FormSymbols._fmiddle), (string)oMaster.FIELDGET(FormSymbols._flast),
                                (string)oMaster.FIELDGET(FormSymbols._fsuff), 0, nStyle);
                            // With both company and occupation present the result is "Company /
                            // Occupation"; otherwise the two are joined and trimmed, leaving
                            // whichever one is present.
                            if (!RT.Empty(oMaster.FIELDGET(FormSymbols._fcompany)) && !RT.Empty(oMaster.FIELDGET(FormSymbols._foccu)))
                            {
                                cComp = Core.Trim((string)oMaster.FIELDGET(FormSymbols._fcompany)) + " / " +
                                    Core.LTrim((string)oMaster.FIELDGET(FormSymbols._foccu));
                            }
                            else
                            {
                                cComp = Core.AllTrim((string)(oMaster.FIELDGET(FormSymbols._fcompany) +
                                    oMaster.FIELDGET(FormSymbols._foccu)));
                            }
                            cStid   = Core.Space(0);
                        }
                        else
                        {
                            cLink  = Core.AllTrim((string)oMaster.FIELDGET(FormSymbols._fcompany));
                            cComp  = Core.Space(0);
                            if (!RT.Empty(oMaster.FIELDGET(FormSymbols._fstid)))
                            {
                                cStid = (string)oMaster.FIELDGET(FormSymbols._fstid);
                            }
                            else
                            {
                                // When the stid field is empty, the first 11 characters of the
                                // idinfo field stand in as the ID.
                                cStid = Core.SubStr3((string)oMaster.FIELDGET(FormSymbols._fidinfo), 1, 11);
                            }
                        }
                    }
                    // The address lines printed below are read from the Helpers fields, which were
                    // blanked above and are not read before this call.
                    Helpers.XCAddr(oMaster, "H");

                    nPageCnt++;
                    // A page header is printed for the first statement of this run and whenever
                    // nPageCnt goes past 3. Otherwise the block is stacked 12 rows under the
                    // previous one.
                    if (nPage == 0 || nPageCnt > 3)
                    {
                        PageHeader("31-C");
                        AddLine(1);
                    }
                    else
                    {
                        nLineNo = nLOffSet + 12;
                    }
                    nPage++;
                    // Captions are placed by pixel offsets from nBal, which sits 0.8 row above the
                    // block's top line.
                    __Float nBal = (__Float)nLineNo - (__Float)0.8;
                    nLOffSet = nLineNo;
                    // Received loans and payments each fill their own column, starting 6 rows
                    // below the top and moving down 2 rows per entry.
                    int nIncurredRow = nLineNo + 6;
                    int nPaymentRow = nLineNo + 6;
                    FcSay(nLineNo, nBegCol + 2, cLink, __Usual._NIL, 1, false, false, FONT_DEFAULT);
                    AddLine(2);
                    if (!RT.Empty(Helpers.C_ADDR2))
                    {
                        // The two address lines are merged only if the result fits in 50
                        // characters; e.g. "12 Main St" + ", " + "Suite 4" is 19 characters, so it
                        // is merged and C_ADDR2 is cleared.
                        if (Core.SLen(Helpers.C_ADDR1 + ", " + Helpers.C_ADDR2) <= 50)
                        {
                            Helpers.C_ADDR1 = Helpers.C_ADDR1 + ", " + Helpers.C_ADDR2;
                            Helpers.C_ADDR2 = Core.Space(0);
                        }
                    }
                    FcSay(nLineNo, nBegCol + 2, Helpers.C_ADDR1, __Usual._NIL, 1, false, false, FONT_DEFAULT);
                    AddLine(2);
                    FcSay(nLineNo, nBegCol + 2, Core.RTrim(Helpers.C_CITY) + "  " + Helpers.C_STATE + "  " + Helpers.C_ZIP, __Usual._NIL, 1, false, false, FONT_DEFAULT);
                    AddLine(4);
                    FcSay(nIncurredRow, 29, OHDateSay(dEnd), __Usual._NIL, 3, false, false, FONT_DEFAULT);
                    FcSay(nLineNo, nBegCol + 2, cStid, __Usual._NIL, 1, false, false, FONT_DEFAULT);
                    AddLine(2);
                    FcSay(nLineNo, nBegCol + 2, cComp, __Usual._NIL, 1, false, false, FONT_DEFAULT);
                    oRopnKsh.Seek(nLoc, false, false);
                    // An empty date compares below any real date, so the first in-period payment
                    // always sets dLastEntry.
                    __Date dLastEntry = RT.CToD(Core.Space(8));
                    __Float n1930C = (__Float)0;
                    // A loan dated inside the period prints its own date and amount as the first
                    // received line.
                    if (nAmtIncurred != (__Float)0)
                    {
                        FcSay(nIncurredRow, 44, OHDateSay(dEnd), __Usual._NIL, 3, false, false, FONT_DEFAULT);
                        FnSay(nIncurredRow, 64, nAmtIncurred, "999,999,999.99", 2, false, false, FONT_DEFAULT);
                        nIncurredRow = nIncurredRow + 2;
                    }

                    // The loop stops at the first record whose backref differs or at end of file.
                    // Entries dated after dDate2 are passed over.
                    while (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._obackref), nLoc) && !(bool)oRopnKsh.EoF)
                    {
                        if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2)
                        {
                            if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "LO"))
                            {
                                // Matching received-loan entries are relabelled with category
                                // "31C" under a record lock. Printing this form therefore writes
                                // to the table.
                                if (__Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._ocat), "31C "))
                                {
                                    oRopnKsh.RecLock();
                                    oRopnKsh.FIELDPUT(FormSymbols._ocat, "31C");
                                    oRopnKsh.RecUnLock();
                                }

                                if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) < dDate1)
                                {
                                    // Entries dated before dDate1 only raise the prior balance.
                                    // In-period entries raise this statement's incurred amount,
                                    // add to the class running total nNewLoans, and are printed.
                                    nPrior = (__Float)((__Usual)nPrior + oRopnKsh.FIELDGET(FormSymbols._oamt));
                                }
                                else
                                {
                                    nNewLoans = (__Float)((__Usual)nNewLoans + oRopnKsh.FIELDGET(FormSymbols._oamt));
                                    nAmtIncurred = (__Float)((__Usual)nAmtIncurred + oRopnKsh.FIELDGET(FormSymbols._oamt));
                                    FcSay(nIncurredRow, 44, OHDateSay(oRopnKsh.FIELDGET(FormSymbols._odate)), __Usual._NIL, 3, false, false, FONT_DEFAULT);
                                    FnSay(nIncurredRow, 64, oRopnKsh.FIELDGET(FormSymbols._oamt), "999,999,999.99", 2, false, false, FONT_DEFAULT);
                                    nIncurredRow = nIncurredRow + 2;
                                }
                            }
                        }

                        oRopnKsh.Skip(1);
                    }
                    oEopnKsh.Seek(nLoc, false, false);
                    while (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._obackref), nLoc) && !(bool)oEopnKsh.EoF)
                    {
                        // Payments dated before the period reduce the prior balance. In-period
                        // payments add to n1930C and are listed, and payments after dDate2 are
                        // ignored.
                        if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) < dDate1)
                        {
                            nPrior = (__Float)((__Usual)nPrior - oEopnKsh.FIELDGET(FormSymbols._oamt));
                        }
                        else if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2)
                        {
                            n1930C = (__Float)((__Usual)n1930C + oEopnKsh.FIELDGET(FormSymbols._oamt));
                            if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) > dLastEntry)
                            {
                                dLastEntry = (__Date)oEopnKsh.FIELDGET(FormSymbols._odate);
                            }
                            FcSay(nPaymentRow, 79, OHDateSay(oEopnKsh.FIELDGET(FormSymbols._odate)), __Usual._NIL, 2, false, false, FONT_DEFAULT);
                            FnSay(nPaymentRow, 94, oEopnKsh.FIELDGET(FormSymbols._oamt), "999,999,999.99", 2, false, false, FONT_DEFAULT);
                            nPaymentRow = nPaymentRow + 2;
                        }
                        oEopnKsh.Skip(1);
                    }
                    // Prior and incurred totals go on the block's top row. The outstanding balance
                    // goes on the row below: for example prior 1000 plus incurred 500 minus
                    // payments 300 gives 1200, unless the loan is marked forgiven.
                    FnSay(nLOffSet, 79, nPrior, "999,999,999.99", 2, false, false, FONT_DEFAULT);
                    FnSay(nLOffSet, 94, nAmtIncurred, "999,999,999.99", 2, false, false, FONT_DEFAULT);
                    if (lAbated)
                    {
                        FcSay(nLOffSet + 2, nEndCol - 2, "FORGIVEN", __Usual._NIL, 2, true, false, FONT_DEFAULT);
                    }
                    else
                    {
                        FnSay(nLOffSet + 2, nEndCol - 2, nPrior + nAmtIncurred - n1930C, "999,999,999.99", 2, false, false, FONT_DEFAULT);
                    }

                    AddLine(1);
                    // For individuals the combined name is blanked before export, so the CSV
                    // carries the name only in its separate first/middle/last/suffix fields.
                    if (Core.Instr(cli, "I15"))
                    {
                        cLink = Core.Space(0);
                    }
                    // The export file is created once, on the first statement of any run, and
                    // lOpenL keeps later statements writing to the same handle.
                    if (!lOpenL)
                    {
                        pLoans = (void*)Core.FCreate(cFileL);
                        lOpenL = true;
                    }
                    // Field order is: first, middle, last, suffix, name, ID, address, city, state,
                    // zip, employer. After these come end date, prior, outstanding, forgiven text
                    // and flag, incurred, last payment date, payments, an empty field, and "31C".
                    // Only the first two writes are uppercased.
                    Core.FWrite((IntPtr)pLoans, Core.Upper("\"" + cFirst + "\",\"" + cMiddle + "\",\"" + cLast + "\",\"" + cSuffi + "\",\"" + cLink + "\",\"" + cStid + "\",\""));
                    Core.FWrite((IntPtr)pLoans, Core.Upper(Core.AllTrim(Helpers.C_ADDR1) + "\",\"" + Core.AllTrim(Helpers.C_CITY) + "\",\"" + Helpers.C_STATE + "\",\"" + Core.AllTrim(Helpers.C_ZIP) + "\",\"" + Core.AllTrim(cComp) + "\","));
                    Core.FWrite((IntPtr)pLoans, (string)(OHDateFormat(dEnd) + (__Usual)","));
                    Core.FWrite((IntPtr)pLoans, Core.LTrim(Helpers.NtoC(nPrior, 10, 2)) + ",");
                    Core.FWrite((IntPtr)pLoans, Core.LTrim(Helpers.NtoC(nPrior + nAmtIncurred - n1930C, 10, 2)) + ",");
                    if (lAbated)
                    {
                        // Forgiven loans get the text plus a "1" flag; others leave both fields
                        // empty, so the column count stays the same.
                        Core.FWrite((IntPtr)pLoans, "Forgiven on " + RT.DToC(dAbated) + ",1,");
                    }
                    else
                    {
                        Core.FWrite((IntPtr)pLoans, ",,");
                    }
                    Core.FWrite((IntPtr)pLoans, Core.LTrim(Helpers.NtoC(nAmtIncurred, 10, 2)) + ",");
                    Core.FWrite((IntPtr)pLoans, (string)(OHDateFormat(dLastEntry) + (__Usual)","));
                    Core.FWrite((IntPtr)pLoans, Core.LTrim(Helpers.NtoC(n1930C, 10, 2)) + ",");
                    Core.FWrite((IntPtr)pLoans, ",\"31C\"\r\n");

                    // The grid spans rows nLOffSet-1 to nLOffSet+11, matching the 12-row spacing
                    // used when stacking statements. It is drawn after the values, so lines
                    // overlay the text.
                    DrawBox(nLOffSet - 1, nBegCol, nLOffSet + 11, nEndCol, 1);
                    DrawBox(nLOffSet + 1, nBegCol, nLOffSet + 9, nEndCol, 0.5);
                    DrawBox(nLOffSet + 3, nBegCol, nLOffSet + 7, nEndCol, 0.5);
                    DrawBox(nLOffSet + 5, nBegCol, nLOffSet + 5, nEndCol, 0.5);
                    DrawBox(nLOffSet - 1, 66, nLOffSet + 11, nEndCol, 1);
                    DrawBox(nLOffSet + 3, 36, nLOffSet + 11, nEndCol, 1);
                    DrawBox(nLOffSet + 5, 21, nLOffSet + 7, 21, 0.5);
                    DrawBox(nLOffSet - 1, 81, nLOffSet + 3, 81, 0.5);
                    DrawBox(nLOffSet + 5, 51, nLOffSet + 11, 51, 1);
                    DrawBox(nLOffSet + 5, 81, nLOffSet + 11, 81, 1);
                    FcSayPix(nBal, 67, "Prior Amount", __Usual._NIL, 1, false, false, FONT_NETTO);
                    FcSayPix(nBal, 82, "Amt. Incurred this Period", __Usual._NIL, 1, false, false, FONT_NETTO);

                    FcSayPix(nBal + (__Float)2, 82, "Outstanding Balance", __Usual._NIL, 1, false, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)6.2, nBegCol + 2, "Date Loan was", __Usual._NIL, 1, true, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)6.8, nBegCol + 2, "originally Incurred", __Usual._NIL, 1, true, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)4.2, 51, "Loans Received This Period", __Usual._NIL, 3, true, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)4.2, 81, "Payments This Period", __Usual._NIL, 3, true, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)4.8, 44, "Date", __Usual._NIL, 3, false, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)4.8, 59, "Amount", __Usual._NIL, 3, false, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)4.8, 74, "Date", __Usual._NIL, 3, false, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)4.8, 89, "Amount", __Usual._NIL, 3, false, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)8, nBegCol + 1, "Registration Number, if PAC", __Usual._NIL, 1, false, false, FONT_NETTO);
                    FcSayPix(nBal + (__Float)10, nBegCol + 1, "Employer/Occupation/Labor Organization", __Usual._NIL, 1, false, false, FONT_NETTO);
                }
            }
            // Totals print only if at least one statement was printed, anchored 10 lines above
            // nMaxLin. They use class fields that this method does not assign.
            if (nPage != 0)
            {
                nLineNo = nMaxLin - 10;
                FcSay(nLineNo, nBegCol, "Total prior amount:", __Usual._NIL, 1, false, false, FONT_BOLD);
                FnSay(nLineNo, 35, nLBegBal, "$999,999,999.99", 2, true, false, FONT_DEFAULT);
                AddLine(2);
                FcSay(nLineNo, nBegCol, "Total received this period:", __Usual._NIL, 1, false, false, FONT_BOLD);
                FnSay(nLineNo, 35, nLIncurred, "$999,999,999.99", 2, true, false, FONT_DEFAULT);
                FcSay(nLineNo, 38, "(To Form No. 31-A-2)", __Usual._NIL, 1, false, false, FONT_TITLE);
                AddLine(2);
                FcSay(nLineNo, nBegCol, "Total payments this period:", __Usual._NIL, 1, false, false, FONT_BOLD);
                FnSay(nLineNo, 35, nLPayments, "$999,999,999.99", 2, true, false, FONT_DEFAULT);
                FcSay(nLineNo, 38, "(To Form No. 31-B)", __Usual._NIL, 1, false, false, FONT_TITLE);
                AddLine(2);
                FcSay(nLineNo, nBegCol, "Total Outstanding Balance", __Usual._NIL, 1, false, false, FONT_BOLD);
                FnSay(nLineNo, 35, nLoansTo, "$999,999,999.99", 2, true, false, FONT_DEFAULT);
                FcSay(nLineNo, 38, "(To Form No. 30-A)", __Usual._NIL, 1, false, false, FONT_TITLE);
            }
            // Restores each table's saved order before its record, so GoTo returns the caller to
            // the same record under the caller's own order.
            oRopnKsh.SetOrder(cOrder);
            oRopnKsh.GoTo(nRecno);
            oEopnKsh.SetOrder(cTest);
            oEopnKsh.GoTo(nTest);
        }
        // A completed run returns NIL, while the interrupted path above returns lSomethingPrinted.
        return __Usual._NIL;
    }
}
