/*
 * Backs a data window that edits the memo child rows attached to one transaction and keeps a
 * log-history table and member records in step with them. FillEopnMemArray and FillRopnMemArray
 * read the "X" child rows of a transaction into lists of fixed-position sub-arrays. Those lists
 * sit in aGridArr, and SaveEopnMemos or SaveRopnMemos writes them back: they append new rows,
 * rewrite flagged ones, delete rows no longer listed and renumber the rest. Log rows are keyed by
 * client number plus a PLG code; DeleteLog, DeleteLogArr and PBAbandon delete or recall them using
 * the code lists aLogDel and aLogNew. The methods switch index orders and record pointers on
 * shared tables; some restore the previous order and others finish on a fixed one such as FILE.
 */
#pragma warning disable 1591
#pragma warning disable 219
#pragma warning disable 109
using XSharp;
using XSharp.Internal;
using ZipCodes;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public class EditHistory : XDataWindow
{
    /// <summary>
    /// oIvMainDB is sought by client number in SaveRopnMemos and supplies the lookup, key, county
    /// and type fields. oIvMasSup is sought by nClientNo in GetCmteType.
    /// </summary>
    protected XUseFile oIvMainDB, oIvMasSup;

    /// <summary>
    /// oIvRopnKsh and oIvEopnKsh hold the memo rows that the fill and save methods read and write.
    /// They are found through the TRANS order by a 7-character transaction number followed by the
    /// child flag "X". oIvComKsh is only closed here, in XWindowAxit.
    /// </summary>
    protected XUseFile oIvRopnKsh, oIvEopnKsh, oIvComKsh;

    /// <summary>
    /// oIvLogHis is searched in two orders: LOG, keyed by a 7-character client number plus a PLG
    /// code, and PLG, keyed by the PLG code alone.
    /// </summary>
    protected XUseFile oIvLogHis, oIvBatch, oIvXopnKsh;

    protected ushort nCurrEle;

    protected LogEditWindow oLogEditWindow;

    /// <summary>
    /// Each aGridArr element has the shape built by NewElement: position 0 holds the memo-row list
    /// for one grid line and position 1 a number. The save methods take the list at nElement - 1,
    /// and XWindowAxit reports the element count to the parent window.
    /// </summary>
    protected __Array aGridArr, aDelArr, aMemoArr, aLogArr;

    /// <summary>
    /// Lists of PLG codes. DeleteLogArr marks deleted the log rows under each aLogDel code;
    /// PBAbandon recalls those same rows and deletes the rows under each aLogNew code.
    /// </summary>
    protected __Array aLogNew, aLogDel;

    protected string cCounty, cTip, cState;

    protected uint nCandAno;

    protected bool lAllCmtes, lFedCmte, lUpdateLoans;

    /// <summary>
    /// Rows whose first element is a code padded to 10 characters; IsMbrCode compares against that
    /// element exactly.
    /// </summary>
    protected __Array aMemberCode;

    protected bool lMembers, lIsMbrCode;

    protected string cMbrCode, cRMbrCode;

    /// <summary>
    /// dExpDate is computed by MbrUpdate; SaveRopnMemos compares it with the stored expiry before
    /// writing it.
    /// </summary>
    protected __Date dExpDate, dRExpDate;

    protected int nCandidate;

    protected string cCandStr;

    /// <summary>
    /// cDefDR and cDefCR are written into the dr and cr fields of rows that SaveRopnMemos saves as
    /// type "EA".
    /// </summary>
    protected string cDefCat, cDefCCI, cDefPGYR, cDefCR, cDefDR;

    protected byte nPbSection;

    protected int nNewOrEdit;

    protected byte nNoEditing, nBranchNo;

    protected string cLogCount;

    protected string cCodeCat;

    /// <summary>
    /// nRefunds grows by the amount of each "RA" row that FillRopnMemArray reads; nothing in these
    /// methods resets it.
    /// </summary>
    protected __Float nItemize, nRefunds;

    protected string cRCode, cRDesc;

    protected int nRBatch;

    protected __Date dRDate;

    /// <summary>
    /// Set by UpdateMemo: "P" plus the given child type when the memo list is non-empty, otherwise
    /// blanks of width 1 and 2.
    /// </summary>
    protected string cRChild, cRChType;

    protected string cProg;

    protected uint nRBackRef;

    /// <summary>
    /// Write-only; the assigned value is cast to int.
    /// </summary>
    public virtual __Usual Candidate
    {
        set
        {
            nCandidate = (int)value;
        }
    }

    public virtual __Usual CandStr
    {
        set
        {
            cCandStr = (string)value;
        }
    }

    /// <summary>
    /// Read-only access to the PLG code lists; the getters return the fields themselves.
    /// </summary>
    public virtual __Usual LogDel
    {
        get
        {
            return aLogDel;
        }
    }

    public virtual __Usual LogNew
    {
        get
        {
            return aLogNew;
        }
    }

    /// <summary>
    /// Deletes the log rows for one client and PLG code and reports whether the seek found a match.
    /// The seek key is the client number right-aligned in 7 characters followed by the code, e.g.
    /// client 42 with code "AB12" seeks "     42AB12".
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClientNo", "cLogCnt" })]
    public virtual __Usual DeleteLog(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual nClientNo = nParams >= 1 ? x[0] : __Usual._NIL;
        __Usual cLogCnt = nParams >= 2 ? x[1] : __Usual._NIL;
        string cSavOrder = "";
        bool lFound;

        // An empty code returns false before the table or its order is touched.
        if (Empty(cLogCnt))
        {
            return false;
        }

        lFound = false;

        // The active order is saved so it can be restored at the end; the LOG order is needed for
        // the client-plus-code seek.
        cSavOrder = (string)oIvLogHis.OrderInfo(DBOI_NAME);

        if (cSavOrder != "LOG")
        {
            oIvLogHis.SetOrder("LOG");
        }

        if ((bool)oIvLogHis.Seek(Str2((__Float)nClientNo, 7) + cLogCnt, false, false))
        {
            // Both key parts and EoF are tested because the seek lands on the first match, and
            // rows for other clients or codes follow in index order.
            while (__Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17ano), nClientNo) && oIvLogHis.FIELDGET(SymbolTable._f17plg) == cLogCnt && !(bool)oIvLogHis.EoF)
            {
                oIvLogHis.LockEraseRecord();
                oIvLogHis.XReplDT();
                oIvLogHis.Skip(1);
            }

            lFound = true;
        }

        if (cSavOrder != "LOG")
        {
            oIvLogHis.SetOrder(cSavOrder);
        }

        return lFound;
    }

    /// <summary>
    /// Marks deleted every log row under each PLG code in aLogDel, using the PLG order, and commits
    /// once after all codes. Returns true if any row matched. The table is left on the PLG order.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DeleteLogArr(params __Usual[] x)
    {
        bool lExist;

        string cLogCnt = "";

        lExist = false;

        if (ALen(aLogDel) != 0)
        {
            oIvLogHis.SetOrder("PLG");

            for (ushort nI = 1; nI <= ALen(aLogDel); nI++)
            {
                cLogCnt = (string)aLogDel[nI - 1];

                // The seek result is not tested here; the loop condition alone decides whether the
                // current row belongs to the code.
                oIvLogHis.Seek(cLogCnt, false, false);

                while (__Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17plg), cLogCnt) && !(bool)oIvLogHis.EoF)
                {
                    lExist = true;

                    oIvLogHis.RecLock();

                    oIvLogHis.XReplDT();

                    oIvLogHis.Delete();

                    oIvLogHis.RecUnLock();

                    oIvLogHis.Skip(1);
                }
            }

            oIvLogHis.Commit();
        }

        return lExist;
    }

    /// <summary>
    /// Builds the memo-row list for transaction nTemTran from oIvEopnKsh. Positions: 0 ano, 1
    /// empty, 2 code, 3 desc, 4 date, 5 amt, 6 cat, 7 type, 8 record number, 9 flag set to 0, 10
    /// dr, 11 comment, 12 plg, 13 prog, 14 empty. SaveEopnMemos reads the same positions. Returns
    /// an empty list when the seek fails.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nTemTran" })]
    public virtual __Usual FillEopnMemArray(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual nTemTran = nParams >= 1 ? x[0] : __Usual._NIL;
        __Array aSubMemo;
        __Array aMemos = new __Array(new __Usual[0]);

        oIvEopnKsh.SetOrder("TRANS");

        // The key is the transaction number right-aligned in 7 characters plus "X", so only child
        // rows flagged "X" are read; e.g. transaction 1234 seeks "   1234X".
        if ((bool)oIvEopnKsh.Seek(Str2((__Float)nTemTran, 7) + "X", false, false))
        {
            while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._otrans), nTemTran) && __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._ochild), "X") && !(bool)oIvEopnKsh.EoF)
            {
                aSubMemo = new __Array(new __Usual[0]);

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._oano));

                AAdd(aSubMemo, Space(0));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._ocode));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._odesc));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._odate));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._oamt));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._ocat));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._otype));

                // The record number lets SaveEopnMemos rewrite this row in place; rows added later
                // carry 0 here, which the save methods treat as new.
                AAdd(aSubMemo, oIvEopnKsh.RecNo);

                AAdd(aSubMemo, 0);

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._odr));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._ocommnt));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._oplg));

                AAdd(aSubMemo, oIvEopnKsh.FIELDGET(SymbolTable._oprog));

                AAdd(aSubMemo, "");

                AAdd(aMemos, aSubMemo);

                oIvEopnKsh.Skip(1);
            }
        }

        // Leaves the table on FILE, not on the order it had on entry.
        oIvEopnKsh.SetOrder("FILE");

        return aMemos;
    }

    /// <summary>
    /// Same walk as FillEopnMemArray but over oIvRopnKsh, with 13 positions per row. Position 1
    /// holds the client name from XClientName, position 10 holds cr instead of dr, and there is no
    /// prog or trailing entry.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nTemTran" })]
    public virtual __Usual FillRopnMemArray(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual nTemTran = nParams >= 1 ? x[0] : __Usual._NIL;
        __Array aSubMemo;
        __Array aMemos = new __Array(new __Usual[0]);

        oIvRopnKsh.SetOrder("TRANS");

        if ((bool)oIvRopnKsh.Seek(Str2((__Float)nTemTran, 7) + "X", false, false))
        {
            while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(SymbolTable._otrans), nTemTran) && __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(SymbolTable._ochild), "X") && !(bool)oIvRopnKsh.EoF)
            {
                aSubMemo = new __Array(new __Usual[0]);

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._oano));

                AAdd(aSubMemo, ZipCodes.Functions.XClientName((uint)oIvRopnKsh.FIELDGET(SymbolTable._oano), oIvMainDB, (byte)5));

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._ocode));

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._odesc));

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._odate));

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._oamt));

                // "RA" rows add their amount to nRefunds as they are read; e.g. two RA rows of 10
                // and 25 raise it by 35.
                if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(SymbolTable._otype), "RA"))
                {
                    nRefunds = (__Float)((__Usual)nRefunds + oIvRopnKsh.FIELDGET(SymbolTable._oamt));
                }

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._ocat));

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._otype));

                AAdd(aSubMemo, oIvRopnKsh.RecNo);

                AAdd(aSubMemo, 0);

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._ocr));

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._ocommnt));

                AAdd(aSubMemo, oIvRopnKsh.FIELDGET(SymbolTable._oplg));

                AAdd(aMemos, aSubMemo);

                oIvRopnKsh.Skip(1);
            }
        }

        oIvRopnKsh.SetOrder("FILE");

        return aMemos;
    }

    /// <summary>
    /// Returns a one-character code for the current client nClientNo, or a single space when no
    /// rule below applies.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GetCmteType(params __Usual[] x)
    {
        string cCmte = "";

        cCmte = Space(1);

        // When oIvMasSup has a row for the client, characters 15 to 17 of its candinfo field
        // decide the result, and cCandStr is overwritten with that field.
        if ((bool)oIvMasSup.Seek(nClientNo, false, false))
        {
            cCandStr = (string)oIvMasSup.FIELDGET(SymbolTable._fcandinfo);

            if (!Empty(SubStr3(cCandStr, 15, 3)))
            {
                // Instr tests whether the three characters occur inside "H  P  S  ", so "H  ", "P
                // " and "S  " give "F" and other non-blank values give "N".
                if (Instr(SubStr3(cCandStr, 15, 3), "H  P  S  "))
                {
                    cCmte = "F";
                }
                else
                {
                    cCmte = "N";
                }
            }
        }
        else
        {
            // Without that row, the inherited cKey decides. Text found inside "15" gives "I". "2"
            // takes the type field of whatever oIvMainDB row is current, or "P" if that field is
            // blank. "4" gives "C".
            if (Instr(cKey, "15"))
            {
                cCmte = "I";
            }
            else if (__StringEquals(cKey, "2"))
            {
                cCmte = (string)oIvMainDB.FIELDGET(SymbolTable._ftype);

                if (Empty(cCmte))
                {
                    cCmte = "P";
                }
            }
            else if (__StringEquals(cKey, "4"))
            {
                cCmte = "C";
            }
        }

        return cCmte;
    }

    /// <summary>
    /// Pads the code to 10 characters and reports whether any aMemberCode row has exactly that
    /// first element. The padded value is written back into the caller's argument array.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTemCod" })]
    public virtual __Usual IsMbrCode(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual cTemCod = nParams >= 1 ? x[0] : __Usual._NIL;
        try
        {
            bool lFound;

            cTemCod = PadR(cTemCod, 10, " ");

            lFound = AScan(aMemberCode, new CodeBlock(new ConvertValue<__Usual, __Usual>(aItem => (__Usual)(((__Array)aItem)[0] == cTemCod)), " { |x| x[1] == cTemCod }")) != 0;

            return lFound;
        }
        finally
        {
            if (nParams >= 1)
            {
                x[0] = cTemCod;
            }
        }
    }

    /// <summary>
    /// Takes a line type and returns NIL without reading it; PBLineCLEAR calls it with 0.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nLineType" })]
    public virtual __Usual LineSECTION1(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual nLineType = nParams >= 1 ? x[0] : __Usual._NIL;

        return __Usual._NIL;
    }

    /// <summary>
    /// Computes dExpDate, and under profile 2 also cMbrCode, from a code, a date and an amount; the
    /// branch taken depends on GLOnPROFILE and cTip. SaveRopnMemos reads both fields right after
    /// the call. When no branch matches, dExpDate keeps its earlier value.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cMember", "dTemDate", "nTemAmt" })]
    public virtual __Usual MbrUpdate(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual cMember = nParams >= 1 ? x[0] : __Usual._NIL;
        __Usual dTemDate = nParams >= 2 ? x[1] : __Usual._NIL;
        __Usual nTemAmt = nParams >= 3 ? x[2] : __Usual._NIL;
        try
        {
            string cNew = "";
            int nNewYear;

            // Codes are compared padded to 5 characters, so "A" becomes "A    ".
            cMember = PadR(cMember, 5, " ");

            nNewYear = (int)Year((__Date)dTemDate);

            if (ZipCodes.Functions.GLOnPROFILE == 2)
            {
                // Profile 2 first rounds the amount to two decimals, and the divisions below use
                // the rounded value.
                nTemAmt = Round(nTemAmt, 2);

                if (__Usual.__InexactEquals(cMember, "T    ") && __StringEquals(cTip, "V"))
                {
                    dExpDate = (__Date)dTemDate;
                }
                else if (Instr((string)cMember, "A    M    "))
                {
                    // "A    " and "M    " both match through Instr. The year advances by amount /
                    // 30 while the first six characters of the date text are kept; e.g. 60 on a
                    // date shown as 03/15/2024 gives 03/15/2026.
                    nNewYear += (int)(nTemAmt / 30);
                    cNew = SubStr3(DToC((__Date)dTemDate), 1, 6);
                    dExpDate = CToD(cNew + Str(nNewYear, 4));
                }
                else if (__Usual.__InexactEquals(cMember, "H    "))
                {
                    // The year advances by amount / 15, and the expiry is built as "12/31/" text,
                    // e.g. 30 on a 2024 date gives 12/31/2026. This text reads as December 31 only
                    // under a month-first date format.
                    nNewYear += (int)(nTemAmt / 15);
                    dExpDate = CToD("12/31/" + Str(nNewYear, 4));
                }
                else if (__Usual.__InexactEquals(cMember, "L "))
                {
                    // A blank 10-character string converts to an empty date for this code.
                    dExpDate = CToD(Space(10));
                }

                // cMbrCode keeps the padded code only when IsMbrCode finds it and is cleared
                // otherwise. SaveRopnMemos writes nothing when it is empty.
                if ((bool)IsMbrCode(cMember))
                {
                    cMbrCode = (string)cMember;
                }
                else
                {
                    cMbrCode = Space(0);
                }
            }
            else if (ZipCodes.Functions.GLOnPROFILE == 1)
            {
                // Profile 1 counts from today's year, not the payment date, and leaves cMbrCode
                // unchanged.
                nNewYear = (int)Year(ZipCodes.Functions.XDateToday());

                if (__Usual.__InexactEquals(cMember, "SUPP ") && __StringEquals(cTip, "C"))
                {
                    // A December payment expires at the end of the following year; e.g. today in
                    // 2024 with a December date gives 12/31/2025.
                    if (__StringEquals(CMonth((__Date)dTemDate), "December"))
                    {
                        nNewYear++;
                    }

                    dExpDate = CToD("12/31/" + Str(nNewYear, 4));
                }
                else if (__Usual.__InexactEquals(cMember, "FR   ") && __StringEquals(cTip, "C"))
                {
                    // Adds 91 days to the date, e.g. January 1 becomes April 2 in a non-leap year.
                    dExpDate = (__Date)(dTemDate + 91);
                }
            }

            return __Usual._NIL;
        }
        finally
        {
            // Writes the padded code and rounded amount back so a caller passing them by reference
            // sees them.
            if (nParams >= 1)
            {
                x[0] = cMember;

                if (nParams >= 3)
                {
                    x[2] = nTemAmt;
                }
            }
        }
    }

    /// <summary>
    /// Returns a fresh grid element {empty memo list, 0}, the shape that aGridArr and the save
    /// methods index into.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NewElement(params __Usual[] x)
    {
        __Array aNewElemt = new __Array(new __Usual[0]);

        AAdd(aNewElemt, new __Array(new __Usual[0]));

        AAdd(aNewElemt, 0);

        return aNewElemt;
    }

    /// <summary>
    /// Rolls back log changes and closes the window. Rows under each aLogDel code are recalled, and
    /// rows under each aLogNew code are deleted. One commit runs only if at least one seek matched.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBAbandon(params __Usual[] x)
    {
        ushort nX;

        string cPlgTran = "";

        bool lSucc = false;

        if (ALen(aLogDel) != 0)
        {
            oIvLogHis.SetOrder("PLG");

            for (nX = 1; nX <= ALen(aLogDel); nX++)
            {
                cPlgTran = (string)aLogDel[nX - 1];

                if ((bool)oIvLogHis.Seek(cPlgTran, false, false))
                {
                    lSucc = true;

                    while (__Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17plg), cPlgTran) && !(bool)oIvLogHis.EoF)
                    {
                        oIvLogHis.RecLock();

                        oIvLogHis.Recall();

                        oIvLogHis.RecUnLock();

                        oIvLogHis.Skip(1);
                    }
                }
            }
        }

        if (ALen(aLogNew) != 0)
        {
            oIvLogHis.SetOrder("PLG");

            for (nX = 1; nX <= ALen(aLogNew); nX++)
            {
                cPlgTran = (string)aLogNew[nX - 1];

                if ((bool)oIvLogHis.Seek(cPlgTran, false, false))
                {
                    lSucc = true;

                    while (__Usual.__InexactEquals(oIvLogHis.FIELDGET(SymbolTable._f17plg), cPlgTran) && !(bool)oIvLogHis.EoF)
                    {
                        oIvLogHis.LockDelete();

                        oIvLogHis.RecUnLock();

                        oIvLogHis.Skip(1);
                    }
                }
            }
        }

        if (lSucc)
        {
            oIvLogHis.Commit();
        }

        // Both inherited flags are set before XW_CloseWindowMessage is called.
        lConfirmWindowExit = false;

        lConfirmChildClose = true;

        XW_CloseWindowMessage();

        return __Usual._NIL;
    }

    /// <summary>
    /// Forwards to LineSECTION1 with line type 0 and returns NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLineCLEAR(params __Usual[] x)
    {
        LineSECTION1(0);

        return __Usual._NIL;
    }

    /// <summary>
    /// Writes the memo list of grid element nElement back to oIvEopnKsh under the transaction
    /// number on the grid's server row. It then deletes child rows that are no longer listed and
    /// renumbers the rest. The cTip argument shadows the field of the same name inside this method.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTip", "nElement", "oGrid" })]
    public virtual __Usual SaveEopnMemos(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual cTip = nParams >= 1 ? x[0] : __Usual._NIL;
        __Usual nElement = nParams >= 2 ? x[1] : __Usual._NIL;
        __Usual oGrid = nParams >= 3 ? x[2] : __Usual._NIL;

        __Array aSubMemo;

        uint nTemRec, nEopnTran;

        uint nTemRec2 = 0;

        ushort i, nCount;

        string cPlgTran = "";

        string cAnoKey = "";

        string cNewTran2 = "";

        // Works on a clone of the list; record numbers given to appended rows are stored in this
        // clone for the cleanup pass below.
        aSubMemo = AClone((__Array)aGridArr[(int)nElement - 1, 0]);

        // The pointer is saved because appends, GoTo and the TRANS walk all move it; it is
        // restored at the end.
        nTemRec = (uint)oIvEopnKsh.RecNo;

        nEopnTran = (uint)Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._btrans);

        for (i = 1; i <= ALen(aSubMemo); i++)
        {
            // Only new rows (record 0) and rows whose position-9 flag is 1 are written. Other rows
            // are left untouched but still count as listed.
            if (__Usual.__InexactEquals(aSubMemo[i - 1, 8], 0) || __Usual.__InexactEquals(aSubMemo[i - 1, 9], 1))
            {
                if (__Usual.__InexactEquals(aSubMemo[i - 1, 8], 0))
                {
                    oIvEopnKsh.LockAppend();
                }
                else
                {
                    oIvEopnKsh.GoTo(aSubMemo[i - 1, 8]);

                    oIvEopnKsh.RecLock();
                }

                oIvEopnKsh.FIELDPUT(SymbolTable._oano, aSubMemo[i - 1, 0]);

                oIvEopnKsh.FIELDPUT(SymbolTable._ocode, aSubMemo[i - 1, 2]);

                oIvEopnKsh.FIELDPUT(SymbolTable._odesc, aSubMemo[i - 1, 3]);

                oIvEopnKsh.FIELDPUT(SymbolTable._odate, aSubMemo[i - 1, 4]);

                oIvEopnKsh.FIELDPUT(SymbolTable._oamt, aSubMemo[i - 1, 5]);

                oIvEopnKsh.FIELDPUT(SymbolTable._occi, Space(0));

                oIvEopnKsh.FIELDPUT(SymbolTable._odr, aSubMemo[i - 1, 10]);

                oIvEopnKsh.FIELDPUT(SymbolTable._ocommnt, aSubMemo[i - 1, 11]);

                oIvEopnKsh.FIELDPUT(SymbolTable._oprog, aSubMemo[i - 1, 13]);

                oIvEopnKsh.FIELDPUT(SymbolTable._oplg, aSubMemo[i - 1, 12]);

                oIvEopnKsh.FIELDPUT(SymbolTable._otype, "M");

                oIvEopnKsh.FIELDPUT(SymbolTable._ochild, "X");

                // Child type, category and year come from the grid server's current row, so every
                // written memo takes them from the parent row.
                oIvEopnKsh.FIELDPUT(SymbolTable._ochtype, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._btype));

                oIvEopnKsh.FIELDPUT(SymbolTable._ocat, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bcat));

                oIvEopnKsh.FIELDPUT(SymbolTable._opgyr, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bpgyr));

                oIvEopnKsh.FIELDPUT(SymbolTable._oano2, nClientNo);

                oIvEopnKsh.FIELDPUT(SymbolTable._otrans, nEopnTran);

                // For "E", cr takes the server's dr value and the check field is copied as well.
                if (__Usual.__InexactEquals(cTip, "E"))
                {
                    oIvEopnKsh.FIELDPUT(SymbolTable._ocr, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bdr));

                    oIvEopnKsh.FIELDPUT(SymbolTable._ocheck, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bcheck));
                }

                // A new row gets XReplQ once, and its record number is stored at position 8;
                // without that number the cleanup pass would treat the row as unlisted and delete
                // it.
                if (__Usual.__InexactEquals(aSubMemo[i - 1, 8], 0))
                {
                    oIvEopnKsh.XReplQ();

                    aSubMemo[i - 1, 8] = oIvEopnKsh.RecNo;
                }

                oIvEopnKsh.XReplDT();

                oIvEopnKsh.RecUnLock();

                // When the row carries a PLG code, the log row for client plus code keeps its date
                // in step, and a change is broadcast to the owner as "LOGERB". If no log row
                // exists, the memo's plg field is blanked to 8 spaces.
                if (!Empty(aSubMemo[i - 1, 12]))
                {
                    oIvLogHis.SetOrder("LOG");

                    cAnoKey = Str2((__Float)aSubMemo[i - 1, 0], 7);

                    cPlgTran = (string)aSubMemo[i - 1, 12];

                    if ((bool)oIvLogHis.Seek(cAnoKey + cPlgTran, false, false))
                    {
                        if (__Usual.__InexactNotEquals(aSubMemo[i - 1, 4], oIvLogHis.FIELDGET(SymbolTable._f17date)))
                        {
                            oIvLogHis.RecLock();

                            oIvLogHis.FIELDPUT(SymbolTable._f17date, aSubMemo[i - 1, 4]);

                            oIvLogHis.RecUnLock();

                            Send(Owner, "BroadCastMessage", this, "LOGERB");
                        }
                    }
                    else
                    {
                        oIvEopnKsh.RecLock();

                        oIvEopnKsh.FIELDPUT(SymbolTable._oplg, Space(8));

                        oIvEopnKsh.RecUnLock();
                    }
                }
            }
        }

        // Cleanup pass: each child row of the transaction whose record number is absent from
        // position 8 of the list is deleted, and its log rows are removed through DeleteLog.
        oIvEopnKsh.SetOrder("TRANS");

        if ((bool)oIvEopnKsh.Seek(Str2((__Float)nEopnTran, 7) + "X", false, false))
        {
            nCount = 0;

            while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._otrans), nEopnTran) && __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(SymbolTable._ochild), "X") && !(bool)oIvEopnKsh.EoF)
            {
                nTemRec2 = (uint)oIvEopnKsh.RecNo;

                if (AScan(aSubMemo, new CodeBlock(new ConvertValue<__Usual, __Usual>(aItem => (__Usual)__Usual.__InexactEquals(((__Array)aItem)[8], nTemRec2)), " { |x| x[ M_REC ] = nTemRec2 }")) == 0)
                {
                    if (!Empty(oIvEopnKsh.FIELDGET(SymbolTable._oplg)))
                    {
                        DeleteLog(oIvEopnKsh.FIELDGET(SymbolTable._oano), oIvEopnKsh.FIELDGET(SymbolTable._oplg));
                    }

                    oIvEopnKsh.RecLock();

                    oIvEopnKsh.XReplDT();

                    oIvEopnKsh.Delete();

                    oIvEopnKsh.RecUnLock();
                }
                else
                {
                    // Kept rows get trans2 renumbered in index order as 4-digit zero-padded text,
                    // e.g. the third kept row gets "0003". The field is written only when its
                    // value differs.
                    nCount++;

                    cNewTran2 = PadL(LTrim(Str2((__Float)nCount, 4)), 4, "0");

                    if (__Usual.__InexactNotEquals(oIvEopnKsh.FIELDGET(SymbolTable._otrans2), cNewTran2))
                    {
                        oIvEopnKsh.RecLock();

                        oIvEopnKsh.XReplDT();

                        oIvEopnKsh.FIELDPUT(SymbolTable._otrans2, cNewTran2);

                        oIvEopnKsh.RecUnLock();
                    }
                }

                oIvEopnKsh.Skip(1);
            }
        }

        // Ends on the FILE order at the saved record, not on the order active at entry.
        oIvEopnKsh.SetOrder("FILE");

        oIvEopnKsh.GoTo(nTemRec);

        return __Usual._NIL;
    }

    /// <summary>
    /// Counterpart of SaveEopnMemos for oIvRopnKsh, with fields chosen by row type. When lMembers
    /// and lLastRec are both true, it also updates the expiry on oIvMainDB for each written row.
    /// Rows removed in the cleanup pass are deleted without calling DeleteLog.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nElement", "oGrid", "lLastRec" })]
    public virtual __Usual SaveRopnMemos(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual nElement = nParams >= 1 ? x[0] : __Usual._NIL;
        __Usual oGrid = nParams >= 2 ? x[1] : __Usual._NIL;
        __Usual lLastRec = nParams >= 3 ? x[2] : __Usual._NIL;

        __Array aSubMemo;

        uint nTrans, nTemRec;

        uint nTemRec2 = 0;

        ushort i, nCount;

        string cLastMbr = "";

        string cAno = "";

        string cNewTran2 = "";

        string cType18 = "";

        string cOldOrder = "";

        __Date dTemDate;

        // Under profile 2, oIvMainDB is switched to FILE for the client-number seek below, and its
        // previous order is restored at the end.
        bool lGpType = ZipCodes.Functions.GLOnPROFILE == 2;

        if (lGpType)
        {
            cOldOrder = (string)oIvMainDB.OrderInfo(DBOI_NAME);

            if (cOldOrder != "FILE")
            {
                oIvMainDB.SetOrder("FILE");
            }
        }

        aSubMemo = AClone((__Array)aGridArr[(int)nElement - 1, 0]);

        nTrans = (uint)Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._btrans);

        nTemRec = (uint)oIvRopnKsh.RecNo;

        for (i = 1; i <= ALen(aSubMemo); i++)
        {
            if (__Usual.__InexactEquals(aSubMemo[i - 1, 8], 0) || __Usual.__InexactEquals(aSubMemo[i - 1, 9], 1))
            {
                if (__Usual.__InexactEquals(aSubMemo[i - 1, 8], 0))
                {
                    oIvRopnKsh.LockAppend();
                }
                else
                {
                    oIvRopnKsh.GoTo(aSubMemo[i - 1, 8]);

                    oIvRopnKsh.RecLock();
                }

                // A server type of "EA" overrides the row's own type for every row in the list.
                if (__Usual.__InexactEquals(Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._btype), "EA"))
                {
                    cType18 = "EA";
                }
                else
                {
                    cType18 = (string)aSubMemo[i - 1, 7];
                }

                oIvRopnKsh.FIELDPUT(SymbolTable._oano, aSubMemo[i - 1, 0]);

                // Instr matches "RA", "PS" and "M " here. Code and desc come from the row only
                // under profile 2 with server code "DUES"; otherwise they come from the server. dr
                // and cr are blanked.
                if (Instr(cType18, "RA/PS/M "))
                {
                    if (ZipCodes.Functions.GLOnPROFILE == 2 && __Usual.__InexactEquals(Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bcode), "DUES"))
                    {
                        oIvRopnKsh.FIELDPUT(SymbolTable._ocode, aSubMemo[i - 1, 2]);

                        oIvRopnKsh.FIELDPUT(SymbolTable._odesc, aSubMemo[i - 1, 3]);
                    }
                    else
                    {
                        oIvRopnKsh.FIELDPUT(SymbolTable._ocode, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bcode));

                        oIvRopnKsh.FIELDPUT(SymbolTable._odesc, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bdesc));
                    }

                    oIvRopnKsh.FIELDPUT(SymbolTable._odr, Space(0));

                    oIvRopnKsh.FIELDPUT(SymbolTable._ocr, Space(0));
                }
                else if (__StringEquals(cType18, "EA"))
                {
                    oIvRopnKsh.FIELDPUT(SymbolTable._ocode, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bcode));

                    oIvRopnKsh.FIELDPUT(SymbolTable._odesc, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bdesc));

                    oIvRopnKsh.FIELDPUT(SymbolTable._odr, cDefDR);

                    oIvRopnKsh.FIELDPUT(SymbolTable._ocr, cDefCR);
                }

                // "PS" rows take the server's date instead of the row's; the chosen date is also
                // passed to MbrUpdate below.
                if (!__StringEquals(cType18, "PS"))
                {
                    dTemDate = (__Date)aSubMemo[i - 1, 4];
                }
                else
                {
                    dTemDate = (__Date)Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bdate);
                }

                oIvRopnKsh.FIELDPUT(SymbolTable._odate, dTemDate);

                oIvRopnKsh.FIELDPUT(SymbolTable._oamt, aSubMemo[i - 1, 5]);

                oIvRopnKsh.FIELDPUT(SymbolTable._ocat, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bcat));

                oIvRopnKsh.FIELDPUT(SymbolTable._ocommnt, aSubMemo[i - 1, 11]);

                oIvRopnKsh.FIELDPUT(SymbolTable._oplg, aSubMemo[i - 1, 12]);

                oIvRopnKsh.FIELDPUT(SymbolTable._ochild, "X");

                // "EA" rows are stored as type "PC" with cci "C" and child type "EA". Other rows
                // keep cType18 and take the server's type as their child type.
                if (__StringEquals(cType18, "EA"))
                {
                    oIvRopnKsh.FIELDPUT(SymbolTable._occi, "C");

                    oIvRopnKsh.FIELDPUT(SymbolTable._otype, "PC");

                    oIvRopnKsh.FIELDPUT(SymbolTable._ochtype, "EA");

                    oIvRopnKsh.FIELDPUT(SymbolTable._opgyr, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bpgyr));
                }
                else
                {
                    oIvRopnKsh.FIELDPUT(SymbolTable._occi, Space(0));

                    oIvRopnKsh.FIELDPUT(SymbolTable._otype, cType18);

                    oIvRopnKsh.FIELDPUT(SymbolTable._ochtype, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._btype));

                    oIvRopnKsh.FIELDPUT(SymbolTable._opgyr, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bpgyr));
                }

                oIvRopnKsh.FIELDPUT(SymbolTable._oano2, nClientNo);

                oIvRopnKsh.FIELDPUT(SymbolTable._ocheck, Send(IVarGet(__Usual.ToObject(oGrid), "Server"), "FIELDGET", SymbolTable._bcheck));

                oIvRopnKsh.FIELDPUT(SymbolTable._otrans, nTrans);

                // As in SaveEopnMemos, the new record number is stored so the cleanup pass keeps
                // this row.
                if (__Usual.__InexactEquals(aSubMemo[i - 1, 8], 0))
                {
                    oIvRopnKsh.XReplQ();

                    aSubMemo[i - 1, 8] = oIvRopnKsh.RecNo;
                }

                oIvRopnKsh.XReplDT();

                oIvRopnKsh.RecUnLock();

                // Log-date syncing and blanking of a missing log link work as in SaveEopnMemos.
                if (!Empty(aSubMemo[i - 1, 12]))
                {
                    oIvLogHis.SetOrder("LOG");

                    cAno = Str2((__Float)aSubMemo[i - 1, 0], 7);

                    cLastMbr = (string)aSubMemo[i - 1, 12];

                    if ((bool)oIvLogHis.Seek(cAno + cLastMbr, false, false))
                    {
                        if (__Usual.__InexactNotEquals(aSubMemo[i - 1, 4], oIvLogHis.FIELDGET(SymbolTable._f17date)))
                        {
                            oIvLogHis.RecLock();

                            oIvLogHis.FIELDPUT(SymbolTable._f17date, aSubMemo[i - 1, 4]);

                            oIvLogHis.RecUnLock();

                            Send(Owner, "BroadCastMessage", this, "LOGERB");
                        }
                    }
                    else
                    {
                        oIvRopnKsh.RecLock();

                        oIvRopnKsh.FIELDPUT(SymbolTable._oplg, Space(8));

                        oIvRopnKsh.RecUnLock();
                    }
                }

                // MbrUpdate receives the row's code, the date chosen above and the amount.
                if (lMembers && (bool)lLastRec)
                {
                    if ((bool)oIvMainDB.Seek(aSubMemo[i - 1, 0], false, false))
                    {
                        MbrUpdate(aSubMemo[i - 1, 2], dTemDate, aSubMemo[i - 1, 5]);

                        // The stored code and expiry are replaced only when the new expiry is
                        // later than fudef5 and a code was produced. An earlier result never
                        // shortens it; e.g. stored 12/31/2025 with computed 12/31/2024 leaves the
                        // row unchanged.
                        if (dExpDate > (__Date)oIvMainDB.FIELDGET(SymbolTable._fudef5) && !Empty(cMbrCode))
                        {
                            oIvMainDB.RecLock();

                            oIvMainDB.FIELDPUT(SymbolTable._fudef1, cMbrCode);

                            oIvMainDB.FIELDPUT(SymbolTable._fudef5, dExpDate);

                            oIvMainDB.XReplDT();

                            oIvMainDB.RecUnLock();
                        }
                    }
                    else
                    {
                        // A client missing from oIvMainDB produces a message naming the client
                        // number and the active order instead of an update.
                        ZipCodes.Functions.MsgBox((__Usual)("couldn't find " + Str2((__Float)aSubMemo[i - 1, 0], 7) + " order ") + oIvMainDB.OrderInfo(DBOI_NAME));
                    }
                }
            }
        }

        // Cleanup pass as in SaveEopnMemos, but unlisted rows are deleted without touching their
        // log rows.
        oIvRopnKsh.SetOrder("TRANS");

        if ((bool)oIvRopnKsh.Seek(Str2((__Float)nTrans, 7) + "X", false, false))
        {
            nCount = 0;

            while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(SymbolTable._otrans), nTrans) && __Usual.__InexactEquals(oIvRopnKsh.FIELDGET(SymbolTable._ochild), "X") && !(bool)oIvRopnKsh.EoF)
            {
                nTemRec2 = (uint)oIvRopnKsh.RecNo;

                if (AScan(aSubMemo, new CodeBlock(new ConvertValue<__Usual, __Usual>(aItem => (__Usual)__Usual.__InexactEquals(((__Array)aItem)[8], nTemRec2)), " { |x| x[ M_REC ] = nTemRec2 }")) == 0)
                {
                    oIvRopnKsh.RecLock();

                    oIvRopnKsh.XReplDT();

                    oIvRopnKsh.Delete();

                    oIvRopnKsh.RecUnLock();
                }
                else
                {
                    nCount++;

                    cNewTran2 = PadL(LTrim(Str2((__Float)nCount, 4)), 4, "0");

                    if (__Usual.__InexactNotEquals(oIvRopnKsh.FIELDGET(SymbolTable._otrans2), cNewTran2))
                    {
                        oIvRopnKsh.RecLock();

                        oIvRopnKsh.XReplDT();

                        oIvRopnKsh.FIELDPUT(SymbolTable._otrans2, cNewTran2);

                        oIvRopnKsh.RecUnLock();
                    }
                }

                oIvRopnKsh.Skip(1);
            }
        }

        // Uses the profile flag captured at entry, so the restore matches the switch made at the
        // start.
        if (lGpType)
        {
            if (cOldOrder != "FILE")
            {
                oIvMainDB.SetOrder(cOldOrder);
            }
        }

        oIvRopnKsh.SetOrder("FILE");

        oIvRopnKsh.GoTo(nTemRec);

        return __Usual._NIL;
    }

    /// <summary>
    /// Builds the window caption from cTip and the client. E.g. cTip "E" gives "Disbursements ... "
    /// followed by the trimmed cClient, " ... " and the trimmed lookup field, plus two spaces and
    /// cExtra when given. It also fills cKey and cCounty from the current oIvMainDB row when they
    /// are empty.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cExtra" })]
    public virtual __Usual SetCaption(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual cExtra = nParams >= 1 ? x[0] : __Usual._NIL;
        try
        {
            string cCustName = "";

            Default(ref cExtra, Space(0));

            cCustName = AllTrim((string)cClient) + " ... " + AllTrim((string)oIvMainDB.FIELDGET(SymbolTable._flookup));

            if (Empty(cKey))
            {
                cKey = (string)oIvMainDB.FIELDGET(SymbolTable._fkey);
            }

            if (Empty(cCounty))
            {
                cCounty = (string)oIvMainDB.FIELDGET(SymbolTable._fcounty);
            }

            if (__StringEquals(cTip, "C"))
            {
                Caption = "Receipts";
            }
            else if (__StringEquals(cTip, "E"))
            {
                Caption = "Disbursements";
            }
            else if (__StringEquals(cTip, "W"))
            {
                Caption = "Worker Entries";
            }
            else if (__StringEquals(cTip, "V"))
            {
                Caption = "Contacts";
            }
            else if (__StringEquals(cTip, "G"))
            {
                Caption = "List Entries";
            }
            else if (__StringEquals(cTip, "F"))
            {
                Caption = "Items";
            }

            // With a cTip not listed above, the existing caption is kept and the name is appended
            // to it.
            Caption = Caption + (__Usual)(" ... " + cCustName);

            if (!Empty(cExtra))
            {
                Caption = Caption + ((__Usual)Space(2) + cExtra);
            }

            return __Usual._NIL;
        }
        finally
        {
            if (nParams >= 1)
            {
                x[0] = cExtra;
            }
        }
    }

    /// <summary>
    /// Stores a clone of the given memo list in aMemoArr when it differs from the current one.
    /// cRChild and cRChType are set from whether the list is empty.
    /// </summary>
    [ClipperCallingConvention(new string[] { "aArray", "cChtype" })]
    public virtual __Usual UpdateMemo(params __Usual[] x)
    {
        int nParams = x != null ? x.Length : 0;
        __Usual aArray = nParams >= 1 ? x[0] : __Usual._NIL;
        __Usual cChtype = nParams >= 2 ? x[1] : __Usual._NIL;

        // ACompare skips the clone when the two lists already match.
        if (!ZipCodes.Functions.ACompare(aMemoArr, (__Array)aArray))
        {
            aMemoArr = AClone((__Array)aArray);
        }

        if (ALen((__Array)aArray) != 0)
        {
            cRChild = "P";

            cRChType = (string)cChtype;
        }
        else
        {
            cRChild = Space(1);

            cRChType = Space(2);
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// On exit, closes the log and oIvComKsh tables if they are open. For cTip "W", "V", "G" or
    /// "I", it tells the parent window that the matching list is closed and how many grid elements
    /// it had. It then asks the parent to update its search state and buttons.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        if (oIvComKsh != null)
        {
            oIvComKsh.Close();
        }

        if (oIvLogHis != null)
        {
            oIvLogHis.Close();
        }

        if (__StringEquals(cTip, "W"))
        {
            IVarPut(oParentWD, "WorkOpen", 0);
            IVarPut(oParentWD, "WorkCnt", (int)ALen(aGridArr));
        }
        else if (__StringEquals(cTip, "V"))
        {
            IVarPut(oParentWD, "VotrOpen", 0);
            IVarPut(oParentWD, "VotrCnt", (int)ALen(aGridArr));
        }
        else if (__StringEquals(cTip, "G"))
        {
            IVarPut(oParentWD, "ListOpen", 0);
            IVarPut(oParentWD, "ListCnt", (int)ALen(aGridArr));
        }
        else if (__StringEquals(cTip, "I"))
        {
            IVarPut(oParentWD, "ItemOpen", 0);
            IVarPut(oParentWD, "ItemCnt", (int)ALen(aGridArr));
        }

        Send(oParentWD, "EnableDisableSearch", 2);

        Send(oParentWD, "UpdateButtons");

        return __Usual._NIL;
    }

    /// <summary>
    /// String fields start as empty strings rather than null. PostInit runs here only when the
    /// object's exact type is EditHistory, not for derived types.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public EditHistory(params __Usual[] x) : base(x)
    {
        cCounty = cCounty ?? "";
        cTip = cTip ?? "";
        cState = cState ?? "";
        cMbrCode = cMbrCode ?? "";
        cRMbrCode = cRMbrCode ?? "";
        cCandStr = cCandStr ?? "";
        cDefCat = cDefCat ?? "";
        cDefCCI = cDefCCI ?? "";
        cDefPGYR = cDefPGYR ?? "";
        cDefCR = cDefCR ?? "";
        cDefDR = cDefDR ?? "";
        cLogCount = cLogCount ?? "";
        cCodeCat = cCodeCat ?? "";
        cRCode = cRCode ?? "";
        cRDesc = cRDesc ?? "";
        cRChild = cRChild ?? "";
        cRChType = cRChType ?? "";
        cProg = cProg ?? "";
        if (GetType() == typeof(EditHistory)) PostInit(x);
    }
}
#pragma warning restore 1591
