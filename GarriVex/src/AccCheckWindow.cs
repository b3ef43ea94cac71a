/*
 * Runs a cancellable consistency pass over two transaction files, ROPN and EOPN, which TransCheck
 * calls receipts ("C") and disbursements ("E"). It fixes fields in place and appends the records
 * it will not fix to the IVTEM000 file. PBStart drives it: it calls XCloseTheGlobals, opens the
 * files and seeds the shared transaction counter (f70tno in GLOoIVNUMBER) with the highest otrans
 * of both files. It then runs DupTrans1 for each file, DupTrans2, and TransCheck for each file,
 * stopping early when a step returns false or lAbortWindow is set. DupTrans1 and DupTrans2 draw
 * fresh numbers from that counter, and every record they or TransCheck change gets a tag in olog
 * naming the rule that changed it.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;


public partial class AccCheckWindow : XDialogWindow
{

    // Fields
    protected XPushButton oCCPBStart;
    protected XPushButton oCCPBCancelAbort;
    protected XProgressBar oDCProgressBar;
    protected XFixedText HelpText;
    protected XFixedText oDCFixedFx;
    protected XFixedText oDCCheckedFx;
    /// <summary>
    /// Counter displays: PBStart passes the Ropn and Eopn check/fix pairs to DupTrans1, the
    /// DupTrans pair to DupTrans2 and the RTrans and ETrans pairs to TransCheck, which write
    /// running totals into each Buffer.
    /// </summary>
    protected XFixedText oDCFxEopnCheck;
    protected XFixedText oDCFxRopnCheck;
    protected XFixedText RopnFixText;
    protected XFixedText EopnFixText;
    protected XFixedText oDCFxDupTransChange;
    protected XFixedText oDCFxDupTransCheck;
    protected XFixedText oDCFxRTransCheck;
    protected XFixedText oDCFxRTransChange;
    protected FixedText oDCFixedText11;
    protected FixedText oDCFixedText12;
    protected FixedText oDCFixedText13;
    protected FixedText oDCFixedText14;
    protected XFixedText oDCFxETransChange;
    protected XFixedText oDCFxETransCheck;
    protected FixedText oDCFixedText15;
    /// <summary>
    /// Servers opened by PBStart and closed in XWindowAxit; oIvTemxxx gets one appended row,
    /// through CopyToTempFile, for each problem TransCheck reports.
    /// </summary>
    private XUseFile oIvComKsh;
    private XUseFile oIvGlaKsh;
    private XUseFile oIvRopnKsh;
    private XUseFile oIvEopnKsh;
    private XUseFile oIvTemxxx;

    // Methods
    [ClipperCallingConvention(new string[] { "cLoop", "oXopn", "oChecked", "oFixed" })]
    public virtual __Usual DupTrans1(params __Usual[] par)
    {


        // Arguments come in a Clipper-style params array and any missing one becomes NIL. The
        // method walks oXopn from the top in its current order (PBStart sets TRANS) and treats
        // each run of records with equal otrans as one transaction. The first record keeps the
        // number and records flagged "X" in ochild stay with it. Any other record that repeats the
        // number gets a fresh one. It returns false as soon as lAbortWindow is set and true at end
        // of file.
        var cLoop = par?.Length >= 1 ? par[0] : __Usual._NIL;

        var oXopn = par?.Length >= 2 ? par[1] : __Usual._NIL;

        var oChecked = par?.Length >= 3 ? par[2] : __Usual._NIL;

        var oFixed = par?.Length >= 4 ? par[3] : __Usual._NIL;



        uint cLocalTransNum;
        uint nCNum;
        uint cCurRecNum = 0;
        int xCounter;
        int xFixed;
        xCounter = xFixed = 0;

        // nCNum continues from the counter PBStart seeded. Each renumber increments it and writes
        // it back, so DupTrans2, which rereads the counter, does not hand out the same value
        // again.
        nCNum = (uint) ((DataServer) ZipCodes.Functions.GLOoIVNUMBER).FIELDGET(FieldSymbols._f70tno);


        _ = __InternalSend(oXopn, "GoTop");
        // Records with zero amount and zero number, or with a blank date, are deleted, but only as
        // a leading run from the top: the loop stops at the first record that does not qualify.
        // Because && binds tighter than ||, LASTREC > 0 only guards the blank-date test.
        if ((__Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._oamt), 0) && __Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._otrans), 0)) || __Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._odate), CToD(Space(10))) && IVarGet(__Usual.ToObject(oXopn), "LASTREC") > 0)
        {
            while (((__Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._oamt), 0) && __Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._otrans), 0)) || __Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._odate), CToD(Space(10)))) && !(bool) IVarGet(__Usual.ToObject(oXopn), "Eof"))
            {
                _ = __InternalSend(oXopn, "DELETE");
                _ = __InternalSend(oXopn, "Skip", 1);
            }
        }

        cLocalTransNum = (uint) __InternalSend(oXopn, "FIELDGET", FieldSymbols._otrans);

        // The first remaining record opens the first group. If it carries a child flag, every
        // following record with the same number and a non-blank ochild is accepted as-is;
        // otherwise only the record itself is. cCurRecNum ends on the last accepted record.
        if (!Empty(__InternalSend(oXopn, "FIELDGET", FieldSymbols._ochild)))
        {
            while (__Usual.__InexactEquals(cLocalTransNum, __InternalSend(oXopn, "FIELDGET", FieldSymbols._otrans)) && !Empty(__InternalSend(oXopn, "FIELDGET", FieldSymbols._ochild)) && !(bool) IVarGet(__Usual.ToObject(oXopn), "Eof"))
            {
                cCurRecNum = (uint) IVarGet(__Usual.ToObject(oXopn), "RECNO");
                _ = __InternalSend(oXopn, "Skip", 1);
            }
        }
        else
        {
            cCurRecNum = (uint) IVarGet(__Usual.ToObject(oXopn), "RECNO");
            _ = __InternalSend(oXopn, "Skip", 1);
        }

        // Each record falls into one of three cases: same number and not "X" (renumbered), same
        // number and "X" (kept), or a new number (starts a new group). Example: a run numbered 5
        // with ochild P, X, X, P keeps the first three records, and the last P gets 901 if the
        // counter stood at 900.
        while (!(bool) IVarGet(__Usual.ToObject(oXopn), "Eof"))
        {
            // DoEvents keeps the window responsive between records, and lAbortWindow is checked
            // right after it. Returning false makes PBStart skip the remaining checks.
            DoEvents();
            if (lAbortWindow)
            {
                return false;
            }

            if (__Usual.__InexactEquals(cLocalTransNum, __InternalSend(oXopn, "FIELDGET", FieldSymbols._otrans)))
            {

                if (__Usual.__InexactNotEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._ochild), "X"))
                {

                    while (__Usual.__InexactEquals(cLocalTransNum, __InternalSend(oXopn, "FIELDGET", FieldSymbols._otrans)) && __Usual.__InexactNotEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._ochild), "X") && !(bool) IVarGet(__Usual.ToObject(oXopn), "Eof"))
                    {
                        // checked throws OverflowException instead of wrapping past the uint
                        // maximum. The counter record is locked, written and committed before the
                        // record takes the number.
                        nCNum = checked(nCNum + 1);

                        _ = ((XDBServer) ZipCodes.Functions.GLOoIVNUMBER).RecLock();

                        _ = ((DataServer) ZipCodes.Functions.GLOoIVNUMBER).FIELDPUT(FieldSymbols._f70tno, nCNum);

                        _ = ((XDBServer) ZipCodes.Functions.GLOoIVNUMBER).RecUnLockCommit();

                        // Record that this step changed it.
                        _ = __InternalSend(oXopn, "FIELDPUT", FieldSymbols._otrans, nCNum);

                        _ = __InternalSend(oXopn, "FIELDPUT", FieldSymbols._olog, "DupTrans1");

                        IVarPut(__Usual.ToObject(oChecked), "Buffer", Transform((__Float) (++xCounter), "9,999,999"));

                        IVarPut(__Usual.ToObject(oFixed), "Buffer", Transform((__Float) (++xFixed), "9,999,999"));



                        // Changing otrans can move the record within the active order, so the scan
                        // resumes from cCurRecNum, the last record kept in the group, and skips
                        // one. cCurRecNum is not advanced here, so successive renumbers all resume
                        // from the same anchor.
                        _ = __InternalSend(oXopn, "GOTO", cCurRecNum);

                        _ = __InternalSend(oXopn, "Skip", 1);

                    }
                }

                else
                {

                    // "X" children keep the group number. cCurRecNum follows them so a later
                    // renumber resumes after the last child.
                    while (__Usual.__InexactEquals(cLocalTransNum, __InternalSend(oXopn, "FIELDGET", FieldSymbols._otrans)) && __Usual.__InexactEquals(__InternalSend(oXopn, "FIELDGET", FieldSymbols._ochild), "X") && !(bool) IVarGet(__Usual.ToObject(oXopn), "Eof"))
                    {
                        IVarPut(__Usual.ToObject(oChecked), "Buffer", Transform((__Float) (++xCounter), "9,999,999"));

                        cCurRecNum = (uint) IVarGet(__Usual.ToObject(oXopn), "RECNO");

                        _ = __InternalSend(oXopn, "Skip", 1);
                    }
                }
            }

            else
            {

                // A different number starts a new group, and its first record is kept whatever its
                // child flag is.
                cLocalTransNum = (uint) __InternalSend(oXopn, "FIELDGET", FieldSymbols._otrans);

                cCurRecNum = (uint) IVarGet(__Usual.ToObject(oXopn), "RECNO");

                IVarPut(__Usual.ToObject(oChecked), "Buffer", Transform((__Float) (++xCounter), "9,999,999"));

                _ = __InternalSend(oXopn, "Skip", 1);
            }

        }

        return true;
    }

    [ClipperCallingConvention(new string[] { "oChecked", "oChanged" })]
    public virtual __Usual DupTrans2(params __Usual[] par)
    {

        // For each EOPN record in FILE order, seeks the same number in ROPN under the TRANS order
        // PBStart left there. A ROPN match whose oano differs from this record's oano2 counts as a
        // collision, and the EOPN side gets a fresh number. It always returns NIL and only breaks
        // out on lAbortWindow; PBStart checks the flag afterwards.
        var oChecked = par?.Length >= 1 ? par[0] : __Usual._NIL;

        var oChanged = par?.Length >= 2 ? par[1] : __Usual._NIL;



        uint oTcXcstatus;

        int oRcxcstatus;



        int xCheked;

        int xChanged;
        string cEopnOtrans = "";
        uint cLocalOtrans;

        HelpText.Buffer = "Checking for Duplicate Transactions";

        cLocalOtrans = (uint) ((DataServer) ZipCodes.Functions.GLOoIVNUMBER).FIELDGET(FieldSymbols._f70tno);

        xCheked = xChanged = 0;
        _ = ((DbServer) oIvEopnKsh).SetOrder("FILE");
        _ = ((DataServer) oIvEopnKsh).GoTop();
        while (!(bool) ((DataServer) oIvEopnKsh).EoF)
        {
            DoEvents();
            if (lAbortWindow)
            {
                break;
            }
            // The number is formatted to width 7 as the seek key; the same string is used below to
            // find records under EOPN's TRANS order.
            cEopnOtrans = Str2((__Float) ((DataServer) oIvEopnKsh).FIELDGET(FieldSymbols._otrans), 7);

            oRcxcstatus = (int) ((DataServer) oIvEopnKsh).FIELDGET(FieldSymbols._oano2);
            if ((bool) ((DataServer) oIvRopnKsh).Seek(cEopnOtrans, false, false) && __Usual.__InexactNotEquals(((DataServer) oIvRopnKsh).FIELDGET(FieldSymbols._oano), oRcxcstatus))
            {

                // Same counter handling as DupTrans1: an overflow-checked increment, then lock,
                // store and commit before the number is used.
                cLocalOtrans = checked(cLocalOtrans + 1);
                _ = ((XDBServer) ZipCodes.Functions.GLOoIVNUMBER).RecLock();
                _ = ((DataServer) ZipCodes.Functions.GLOoIVNUMBER).FIELDPUT(FieldSymbols._f70tno, cLocalOtrans);
                _ = ((XDBServer) ZipCodes.Functions.GLOoIVNUMBER).RecUnLockCommit();
                // A record with a child flag belongs to a multi-record transaction, so every EOPN
                // record with the old number moves to the new one.
                if (!Empty(((DataServer) oIvEopnKsh).FIELDGET(FieldSymbols._ochild)))
                {
                    // The record number is saved, and the FILE order is restored afterwards, so
                    // the outer scan continues from the same record.
                    oTcXcstatus = (uint) ((DataServer) oIvEopnKsh).RecNo;
                    _ = ((DbServer) oIvEopnKsh).SetOrder("TRANS");
                    while (true)
                    {

                        // Each Seek finds a record still carrying the old number. Renumbering it
                        // stops it matching, so the loop ends when none is left. olog keeps the
                        // old number after "TRANS3:".
                        if (!(bool) ((DataServer) oIvEopnKsh).Seek(cEopnOtrans, false, false))
                        {
                            break;
                        }

                        _ = ((DataServer) oIvEopnKsh).FIELDPUT(FieldSymbols._otrans, cLocalOtrans);
                        _ = ((DataServer) oIvEopnKsh).FIELDPUT(FieldSymbols._olog, "TRANS3:" + cEopnOtrans);
                        IVarPut(__Usual.ToObject(oChecked), "Buffer", Transform((__Float) (++xCheked), "9,999,999"));
                        IVarPut(__Usual.ToObject(oChanged), "Buffer", Transform((__Float) (++xChanged), "9,999,999"));
                    }
                    _ = ((DbServer) oIvEopnKsh).SetOrder("FILE");

                    _ = ((DataServer) oIvEopnKsh).GoTo(oTcXcstatus);
                }
                else
                {
                    // Without a child flag, only this record is renumbered.
                    IVarPut(__Usual.ToObject(oChecked), "Buffer", Transform((__Float) (++xCheked), "9,999,999"));
                    _ = ((DataServer) oIvEopnKsh).FIELDPUT(FieldSymbols._otrans, cLocalOtrans);
                    _ = ((DataServer) oIvEopnKsh).FIELDPUT(FieldSymbols._olog, "DUPTRANS4");
                    IVarPut(__Usual.ToObject(oChanged), "Buffer", Transform((__Float) (++xChanged), "9,999,999"));
                }
            }
            else
            {
                IVarPut(__Usual.ToObject(oChecked), "Buffer", Transform((__Float) (++xCheked), "9,999,999"));
            }

            _ = ((DataServer) oIvEopnKsh).Skip(1);
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cLoop", "oServer" })]
    public virtual __Usual CopyToTempFile(params __Usual[] par)
    {


        // Appends a new record to the temporary file and copies the current oServer record into
        // it, storing the source record number in trec so the row points back to its record. The
        // appended record stays current, which is why callers write tdesc right after the call.
        // cLoop "E" or "C" adds file-specific fields; any other value copies only the common ones
        // and leaves tcheck blank.
        var cLoop = par?.Length >= 1 ? par[0] : __Usual._NIL;

        var oServer = par?.Length >= 2 ? par[1] : __Usual._NIL;



        uint cNumber = (uint) __InternalSend(oServer, "FIELDGET", FieldSymbols._oano);

        string cCode = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ocode);

        string cDescript = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._odesc);

        __Date dDate = (__Date) __InternalSend(oServer, "FIELDGET", FieldSymbols._odate);

        __Float nAmount = (__Float) __InternalSend(oServer, "FIELDGET", FieldSymbols._oamt);

        string cDr = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._odr);

        string cCr = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ocr);

        string cAccountProj = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ocat);

        string cPQRater = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._opgyr);

        string cRater = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._occi);

        string cComments = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ocommnt);

        string cType = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._otype);

        int cTypeNumber = (int) __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans);

        string cChildType = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ochild);

        string cCheckchild = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ochtype);

        uint cAccount = (uint) __InternalSend(oServer, "FIELDGET", FieldSymbols._oano2);

        string cLog = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._olog);

        int cCurRec = (int) IVarGet(__Usual.ToObject(oServer), "RECNO");

        string cReference = "";
        string cLocationCode = "";
        string cCounty = "";
        string cLetteredTitleReport = "";
        string cCheck = "";
        __Date dAsOfDate = default;
        int nInvoiceNumber = 0;
        // The two files hold ocheck differently: for "E" it is read as a number and formatted to
        // width 10, for "C" it is read as a string.
        if (__Usual.__InexactEquals(cLoop, "E"))
        {
            cReference = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._oprog);
            cCheck = Str2((__Float) __InternalSend(oServer, "FIELDGET", FieldSymbols._ocheck), 10);
        }
        else if (__Usual.__InexactEquals(cLoop, "C"))
        {
            cLocationCode = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._olcode);
            cCounty = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ocounty);
            cLetteredTitleReport = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._oltr);
            dAsOfDate = (__Date) __InternalSend(oServer, "FIELDGET", FieldSymbols._omail);
            nInvoiceNumber = (int) __InternalSend(oServer, "FIELDGET", FieldSymbols._oinv);
            cCheck = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ocheck);
        }

        // The record is appended first, and every FIELDPUT below writes into it.
        _ = ((XDBServer) oIvTemxxx).NoLockAppend();

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tano, cNumber);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tcode, cCode);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tdesc, cDescript);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tdate, dDate);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tamt, nAmount);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tdr, cDr);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tcr, cCr);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tcat, cAccountProj);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tpgyr, cPQRater);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tcci, cRater);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tcommnt, cComments);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._trdtype, cType);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._ttrans, cTypeNumber);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tchild, cChildType);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tchtype, cCheckchild);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tano2, cAccount);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tlog, cLog);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._trec, cCurRec);

        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tcheck, cCheck);

        // tlcode receives oprog for "E" but olcode for "C". County, ltr, mail date and invoice
        // number are copied only for "C".
        if (__Usual.__InexactEquals(cLoop, "E"))
        {
            _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tlcode, cReference);

        }
        else if (__Usual.__InexactEquals(cLoop, "C"))
        {
            _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tlcode, cLocationCode);

            _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tcounty, cCounty);

            _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tltr, cLetteredTitleReport);

            _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tmail, dAsOfDate);

            _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tinv, nInvoiceNumber);
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cLoop", "oServer", "oChecked", "oChanged" })]
    public virtual __Usual TransCheck(params __Usual[] par)
    {


        // Checks every transaction in oServer under TRANS order. Each outer pass takes one record
        // as the lead and applies single-record fixes. It then walks the following records with
        // the same otrans as children: it numbers them, copies lead values into them and sums
        // their amounts. Finally it either marks the lead as parent "P" or compares the sum with
        // the lead's amount. It returns false when interrupted, otherwise true.
        var cLoop = par?.Length >= 1 ? par[0] : __Usual._NIL;

        var oServer = par?.Length >= 2 ? par[1] : __Usual._NIL;

        var oChecked = par?.Length >= 3 ? par[2] : __Usual._NIL;

        var oChanged = par?.Length >= 4 ? par[3] : __Usual._NIL;



        var lCentralError = false;

        string cOldType = "";

        var cChild = "";
        __Date dDate;
        string cChildLog = "";
        string cKey = "";
        uint nKeyVal;
        int nRecNo;
        uint cCurRec;



        int cChanged;

        int oRcIndex;

        int cParentRec;

        int cNewTrans = 0;

        int cOldtrans = 0;

        int cChildCR;

        string cRaterOp;
        __Float nLocalDiff = (__Float) 0;


        cParentRec = 0;
        cChanged = 0;

        cRaterOp = Space(0);

        // The displays and counters restart for each call, so each pair of fields shows counts for
        // one file only.
        IVarPut(__Usual.ToObject(oChecked), "Buffer", Space(0));

        IVarPut(__Usual.ToObject(oChanged), "Buffer", Space(0));

        cChanged = 0;
        cParentRec = 0;

        _ = __InternalSend(oServer, "SetOrder", "TRANS");

        _ = __InternalSend(oServer, "GoTop");

        HelpText.Buffer = "Checking  " + (__Usual.__InexactEquals(cLoop, "C") ? "receipts" : "disbursements");

        while (!(bool) IVarGet(__Usual.ToObject(oServer), "EOF"))
        {
            DoEvents();
            if (lAbortWindow)
            {
                return false;
            }

            // oRcIndex is the changed flag for the current record and cChildLog its olog tag. When
            // several fixes apply, the last one's tag ends up in olog.
            cChildLog = Space(0);

            oRcIndex = 0;

            // Instr tests whether the first string occurs in the second, so this matches an occi
            // value that is part of "C$WV+-OP", such as "C" or "OP". Such a lead with a blank type
            // becomes "PC" on receipts or "PD" on disbursements.
            if (Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._otype)) && Instr((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._occi), "C$WV+-OP"))
            {

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._otype, __Usual.__InexactEquals(cLoop, "C") ? "PC" : "PD");

                cChildLog = "TRANSTYPE";

                oRcIndex = 1;
            }


            // Records of type "IK" must have blank ocr and odr.
            if (__Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._otype), "IK") && (!Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._ocr)) || !Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._odr))))
            {

                oRcIndex = 1;

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ocr, "");

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._odr, "");

                cChildLog = "TRANSIK";
            }


            // A record without a child flag must not point elsewhere through oano2, so oano2 and
            // ochtype are cleared.
            if (Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochild)) && __Usual.__InexactNotEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._oano2), 0))
            {

                oRcIndex = 1;

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._oano2, 0);

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ochtype, "");

                cChildLog = "TRANSCH";
            }


            // Matches an ochild that is part of " P", which covers a parent "P". Such records must
            // have a blank otrans2, since sequence numbers are only given to "X" children below.
            if (Instr((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ochild), " P") && !Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2)))
            {


                oRcIndex = 1;

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._otrans2, "");

                cChildLog = "TRANS21";
            }


            // A changed lead gets XReplDT, its olog tag and a bump of the changed counter. The
            // otrans2 clean-up just below writes olog only.
            if (oRcIndex == 1)
            {

                _ = __InternalSend(oServer, "XReplDT");

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._olog, cChildLog);

                IVarPut(__Usual.ToObject(oChanged), "Buffer", Transform((__Float) (++cChanged), "9,999,999"));
            }

            // The lead's values are captured before skipping, because the children are compared
            // with and filled from them.
            nKeyVal = (uint) __InternalSend(oServer, "FIELDGET", FieldSymbols._oano);

            cOldType = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._otype);

            dDate = (__Date) __InternalSend(oServer, "FIELDGET", FieldSymbols._odate);

            cNewTrans = (int) __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans);

            // cOldtrans starts at the lead's otrans2 and is raised to the highest child otrans2 in
            // the first pass, so new sequence numbers continue after the largest one in use.
            cOldtrans = (int) Val((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2));

            // A non-blank otrans2 that Val reads as 0 is not a usable sequence number, so it is
            // blanked.
            if (__Usual.__InexactEquals(Val((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2)), 0) && !Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2)))
            {

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._otrans2, "");

                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._olog, "TRANS22");
            }

            // cChildCR counts the lead plus each child visited in the second pass. 0 means the
            // lead was turned into a child; more than 1 means children were checked.
            cChildCR = 1;

            nRecNo = (int) IVarGet(__Usual.ToObject(oServer), "RECNO");

            cChild = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ochild);

            cRaterOp = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._odr);

            __Float nRaterOpAmount = (__Float) __InternalSend(oServer, "FIELDGET", FieldSymbols._oamt);

            // lCentralError records that a child of this lead was reported, which suppresses both
            // the parent marking and the balance check. nLocalDiff sums the amounts of accepted
            // children.
            nLocalDiff = (__Float) 0;

            lCentralError = false;

            // The record reached after this skip decides whether the lead has children.
            _ = __InternalSend(oServer, "SKIP", 1);

            IVarPut(__Usual.ToObject(oChecked), "Buffer", Transform((__Float) (++cParentRec), "9,999,999"));

            if (__Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._otrans), cNewTrans) && !(bool) IVarGet(__Usual.ToObject(oServer), "EOF"))
            {

                // The children are walked twice. The first pass only blanks invalid otrans2 values
                // and finds the highest sequence; then the cursor returns to the first child for
                // the fixing pass.
                cCurRec = (uint) IVarGet(__Usual.ToObject(oServer), "RECNO");

                while (__Usual.__InexactEquals(cNewTrans, __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans)) && !(bool) IVarGet(__Usual.ToObject(oServer), "EOF"))
                {

                    if (__Usual.__InexactEquals(Val((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2)), 0) && !Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2)))
                    {

                        _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._otrans2, "");

                        cChildLog = "TRANS201";
                    }

                    if (Val((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2)) > cOldtrans) cOldtrans = (int) Val((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2));

                    _ = __InternalSend(oServer, "SKIP", 1);
                }
                _ = __InternalSend(oServer, "GOTO", cCurRec);

                while (__Usual.__InexactEquals(cNewTrans, __InternalSend(oServer, "FIELDGET", FieldSymbols._otrans)) && !(bool) IVarGet(__Usual.ToObject(oServer), "EOF"))
                {
                    cChildCR = checked(cChildCR + 1);
                    oRcIndex = 0;
                    cCurRec = (uint) IVarGet(__Usual.ToObject(oServer), "RECNO");

                    // A "P" after an unflagged lead means the lead belongs under that parent. The
                    // lead is flagged "X" and logged, cChildCR = 0 skips the final checks, and the
                    // outer loop resumes at this "P" record as the next lead.
                    if (__Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochild), "P") && Empty(cChild))
                    {

                        cChildCR = 0;

                        _ = __InternalSend(oServer, "GOTO", nRecNo);

                        _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ochild, "X");

                        _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._olog, "TRANSCHX");

                        _ = __InternalSend(oServer, "GOTO", cCurRec);

                        IVarPut(__Usual.ToObject(oChanged), "Buffer", Transform((__Float) (++cChanged), "9,999,999"));


                        break;
                    }

                    // An "X" child keeps occi only if the value occurs in "C$VW+-OP "; anything
                    // else is blanked.
                    if (__Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochild), "X") && !Instr((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._occi), "C$VW+-OP "))
                    {

                        _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._occi, "");

                        cChildLog = "TRANSCCI";

                        oRcIndex = 1;
                    }

                    // A child without a date takes the lead's date.
                    if (Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._odate)))
                    {

                        _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._odate, dDate);

                        cChildLog = "TRANSDATE";

                        oRcIndex = 1;
                    }

                    // After that clean-up, an "X" child still holding occi is accepted only if its
                    // ochtype is "EA"; otherwise it is reported, not fixed.
                    if (!Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._occi))
                        && __Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochild), "X")
                        && __Usual.__InexactNotEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochtype), "EA"))
                    {

                        lCentralError = true;

                        CopyToTempFile(cLoop, oServer);

                        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tdesc, "INVALID OCCI: " + (string) ((DataServer) oIvTemxxx).FIELDGET(FieldSymbols._tcci));
                    }
                    else if (Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochild))
                             && Instr((string) __InternalSend(oServer, "FIELDGET", FieldSymbols._occi), "C$VW+-OP"))
                    {

                        lCentralError = true;

                        CopyToTempFile(cLoop, oServer);

                        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tdesc, "Possible duplicate transaction");
                    }

                    else
                    {
                        // Only children that pass both tests add to the sum and receive the lead's
                        // values.
                        nLocalDiff = (__Float) ((__Usual) nLocalDiff + __InternalSend(oServer, "FIELDGET", FieldSymbols._oamt));

                        // On receipts, a "PC" child without occi gets "O" when its ocode matches
                        // the one listed code or its ochtype is "EA", and "C" otherwise.
                        if (__Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._otype), "PC") &&
                            Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._occi)))
                        {

                            if (__Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ocode), "WINRED")
                                || __Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochtype), "EA"))
                            {

                                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._occi, "O");
                            }
                            else
                            {

                                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._occi, "C");
                            }

                            cChildLog = "TRANSCCI2";

                            oRcIndex = 1;
                        }


                        // The child is made to agree with the lead: ocr with the lead's odr, oano2
                        // with the lead's oano, and ochtype with the lead's otype.
                        if (__Usual.__InexactNotEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ocr), cRaterOp))
                        {

                            _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ocr, cRaterOp);

                            cChildLog = "TRANSCR";

                            oRcIndex = 1;
                        }

                        if (__Usual.__InexactNotEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._oano2), nKeyVal))
                        {

                            _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._oano2, nKeyVal);

                            cChildLog = "TRANSKEY2";

                            oRcIndex = 1;
                        }


                        if (__Usual.__InexactNotEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochtype), cOldType))
                        {

                            _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ochtype, cOldType);

                            cChildLog = "TRANSCHTYPE";

                            oRcIndex = 1;
                        }
                    }

                    // An "X" child without a sequence gets the next one, zero-padded to four
                    // digits. With cOldtrans at 7 the child gets "0008" and cOldtrans becomes 8.
                    // cChildLog is not changed here, so olog gets the last tag assigned.
                    if (Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._otrans2)) && __Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochild), "X"))
                    {

                        _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._otrans2, PadL(LTrim(Str2((__Float) (++cOldtrans), 4)), 4, "0"));

                        oRcIndex = 1;
                    }

                    if (oRcIndex == 1)
                    {

                        _ = __InternalSend(oServer, "XReplDT");

                        _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._olog, cChildLog);

                        IVarPut(__Usual.ToObject(oChanged), "Buffer", Transform((__Float) (++cChanged), "9,999,999"));
                    }

                    IVarPut(__Usual.ToObject(oChecked), "Buffer", Transform((__Float) (++cParentRec), "9,999,999"));

                    _ = __InternalSend(oServer, "SKIP", 1);
                }

                //check balances and mark the parent if necessary
                if (cChildCR > 1)
                {

                    // An unflagged lead whose children raised no report becomes parent "P" and
                    // loses otrans2. Its ochtype becomes the children's common ochtype, or a
                    // single space if they differ. Its balance is not compared in this pass.
                    if (Empty(cChild) && !lCentralError)
                    {

                        // cCurRec now holds the record after the group, where the outer loop
                        // continues after the GOTO below.
                        cCurRec = (uint) IVarGet(__Usual.ToObject(oServer), "RECNO");

                        _ = __InternalSend(oServer, "GOTO", nRecNo);

                        if (Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochild)))
                        {

                            _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ochild, "P");

                            _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._otrans2, "");

                            _ = __InternalSend(oServer, "SKIP", 1);

                            if (__Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._otrans), cNewTrans))
                            {

                                cOldType = (string) __InternalSend(oServer, "FIELDGET", FieldSymbols._ochtype);

                                _ = __InternalSend(oServer, "SKIP", 1);

                                while (__Usual.__InexactEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._otrans), cNewTrans) && !(bool) IVarGet(__Usual.ToObject(oServer), "EOF"))
                                {

                                    if (__Usual.__InexactNotEquals(__InternalSend(oServer, "FIELDGET", FieldSymbols._ochtype), cOldType))
                                    {

                                        cOldType = Space(1);
                                    }

                                    _ = __InternalSend(oServer, "SKIP", 1);
                                }

                                _ = __InternalSend(oServer, "GOTO", nRecNo);

                                _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ochtype, cOldType);

                                _ = __InternalSend(oServer, "XReplDT");

                                IVarPut(__Usual.ToObject(oChanged), "Buffer", Transform((__Float) (++cChanged), "9,999,999"));
                            }
                        }

                        else
                        {

                            // This runs when the lead's ochild is no longer blank on re-reading.
                            // The last record of the group, one before cCurRec, is reported
                            // instead.
                            _ = __InternalSend(oServer, "GOTO", cCurRec);

                            _ = __InternalSend(oServer, "SKIP", -1);

                            CopyToTempFile(cLoop, oServer);

                            _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tdesc, "No Parent record in transaction");
                        }

                        _ = __InternalSend(oServer, "GOTO", cCurRec);
                    }

                    else if (Str3(nRaterOpAmount, 12, 2) != Str3(nLocalDiff, 12, 2) && !lCentralError)
                    {

                        // A lead that already had a flag is balance-checked. Its amount and the
                        // child sum are compared as Str3 strings with 2 decimals, so they must
                        // agree to the cent. Example: a lead of 100.00 with children of 60.00 and
                        // 30.00 reports the last child as "Unbalanced: 100.00, 90.00". SKIP -1
                        // steps back to that child and SKIP 1 returns.
                        _ = __InternalSend(oServer, "SKIP", -1);

                        CopyToTempFile(cLoop, oServer);

                        _ = ((DataServer) oIvTemxxx).FIELDPUT(FieldSymbols._tdesc, "Unbalanced: " + LTrim(Str3(nRaterOpAmount, 12, 2)) + ", " + LTrim(Str3(nLocalDiff, 12, 2)));

                        _ = __InternalSend(oServer, "SKIP", 1);
                    }
                }
            }
            else
            {

                // A lone record flagged "P" has no children in its own file. On receipts it stays
                // a parent only if EOPN holds an "X" record with the same 7-wide number; otherwise
                // ochild and ochtype are cleared and it is logged as TRANSNOP.
                if (__StringEquals(cChild, "P"))
                {

                    if (__Usual.__InexactEquals(cLoop, "C"))
                    {

                        // The value from OrderInfo(5) is compared with "TRANS" and passed back to
                        // SetOrder afterwards, so EOPN's order changes only for this seek.
                        cKey = (string) ((DbServer) oIvEopnKsh).OrderInfo(5);

                        if (cKey != "TRANS")
                        {

                            _ = ((DbServer) oIvEopnKsh).SetOrder("TRANS");
                        }

                        if (!(bool) ((DataServer) oIvEopnKsh).Seek(Str2((__Float) cNewTrans, 7) + "X", false, false))
                        {

                            // The cursor has already moved past the lone record, so it steps back
                            // to change it and then returns.
                            _ = __InternalSend(oServer, "Skip", -1);

                            _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ochild, "");

                            _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._ochtype, "");

                            _ = __InternalSend(oServer, "XReplDT");

                            _ = __InternalSend(oServer, "FIELDPUT", FieldSymbols._olog, "TRANSNOP");

                            IVarPut(__Usual.ToObject(oChanged), "Buffer", Transform((__Float) (++cChanged), "9,999,999"));

                            _ = __InternalSend(oServer, "Skip", 1);
                        }

                        if (cKey != "TRANS")
                        {

                            _ = ((DbServer) oIvEopnKsh).SetOrder(cKey);
                        }
                    }
                }
            }
        }
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] par)
    {



        HelpText.Buffer = "This program may be interruped at any time.  It checks your accounting files to make sure everything is stored properly.  This is a good program to run if you're experiencing accounting problems.";

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] par)
    {


        // Closes whichever of the five servers PBStart created. On a window closed before Start,
        // all are still null and nothing is closed. This is also where the temporary file gets
        // closed, since PBStart leaves it open.
        if (oIvComKsh != null)
        {
            _ = ((DataServer) oIvComKsh).Close();
        }

        if (oIvGlaKsh != null)
        {
            _ = ((DataServer) oIvGlaKsh).Close();
        }

        if (oIvRopnKsh != null)
        {
            _ = ((DataServer) oIvRopnKsh).Close();
        }

        if (oIvEopnKsh != null)
        {
            _ = ((DataServer) oIvEopnKsh).Close();
        }

        if (oIvTemxxx != null)
        {
            _ = ((DataServer) oIvTemxxx).Close();
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] par)
    {

        ((Control) oCCPBStart).Disable();
        // Start is disabled for the rest of the window's life. If XCloseTheGlobals returns false,
        // the window closes before any file is opened.
        if (!ZipCodes.Functions.XCloseTheGlobals(true, (byte) 1))
        {
            CloseWindow();
            return __Usual._NIL;
        }


        HelpText.Buffer = "Rebuilding indexes";

        oIvTemxxx = new XUseFile("IVTEM000", "IVTEM000", false, false, 0);

        // Each of the four data files goes through XCdxfile before XUseFile opens it.
        ZipCodes.Functions.XCdxfile("COM", (byte) 1);
        oIvComKsh = new XUseFile("COM", "COM", false, false, 3);

        ZipCodes.Functions.XCdxfile("GLA", (byte) 1);
        oIvGlaKsh = new XUseFile("GLA", "GLA", false, false, 3);

        ZipCodes.Functions.XCdxfile("ROPN", (byte) 1);
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", false, false, 3);

        ZipCodes.Functions.XCdxfile("EOPN", (byte) 1);
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", false, false, 3);


        HelpText.Buffer = "This process can be interrupted anytime by clicking <Cancel>.";


        // The counter seed is the larger of the last otrans in ROPN and in EOPN under their TRANS
        // orders. Example: 1200 and 1350 give 1350, so the first fresh number is 1351.
        _ = ((DbServer) oIvRopnKsh).SetOrder("TRANS");

        _ = ((DataServer) oIvRopnKsh).GoBottom();

        uint xTemp = (uint) ((DataServer) oIvRopnKsh).FIELDGET(FieldSymbols._otrans);

        _ = ((DbServer) oIvEopnKsh).SetOrder("TRANS");

        _ = ((DataServer) oIvEopnKsh).GoBottom();

        if (xTemp < ((DataServer) oIvEopnKsh).FIELDGET(FieldSymbols._otrans))
        {

            xTemp = (uint) ((DataServer) oIvEopnKsh).FIELDGET(FieldSymbols._otrans);
        }

        _ = ((XDBServer) ZipCodes.Functions.GLOoIVNUMBER).RecLock();

        _ = ((DataServer) ZipCodes.Functions.GLOoIVNUMBER).FIELDPUT(FieldSymbols._f70tno, xTemp);

        _ = ((XDBServer) ZipCodes.Functions.GLOoIVNUMBER).RecUnLockCommit();


        // DupTrans1 runs on receipts, then on disbursements, then DupTrans2, each only if the
        // previous one returned true. TransCheck runs only while lAbortWindow is clear, and the
        // disbursement pass only if the receipts pass returned true.
        if ((bool) DupTrans1("C", new __Usual(oIvRopnKsh), new __Usual(oDCFxRopnCheck), new __Usual(RopnFixText)))
        {


            if ((bool) DupTrans1("E", new __Usual(oIvEopnKsh), new __Usual(oDCFxEopnCheck), new __Usual(EopnFixText)))
            {

                _ = DupTrans2(new __Usual(oDCFxDupTransCheck), new __Usual(oDCFxDupTransChange));
            }
        }


        if (!lAbortWindow)
        {


            if ((bool) TransCheck("C", new __Usual(oIvRopnKsh), new __Usual(oDCFxRTransCheck), new __Usual(oDCFxRTransChange)))
            {

                _ = TransCheck("E", new __Usual(oIvEopnKsh), new __Usual(oDCFxETransCheck), new __Usual(oDCFxETransChange));
            }
        }


        // The four data files are closed and the globals reopened whether or not the run was
        // interrupted.
        HelpText.Buffer = "Closing Files";
        _ = ((DataServer) oIvComKsh).Close();

        _ = ((DataServer) oIvGlaKsh).Close();

        _ = ((DataServer) oIvRopnKsh).Close();

        _ = ((DataServer) oIvEopnKsh).Close();


        HelpText.Buffer = "Opening Globals";

        _ = ZipCodes.Functions.XOpenTheGlobals((byte) 1);

        lStartSea = false;
        if (lAbortWindow)
        {
            HelpText.Buffer = "**Interrupted **";
        }

        else
        {

            // Only a finished run relabels the Cancel button as CLOSE.
            HelpText.Buffer = "... FINISHED ...";

            ((Control) oCCPBCancelAbort).Caption = "CLOSE";
        }

        return __Usual._NIL;
    }

}
