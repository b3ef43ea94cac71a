/*
 * Builds state-specific report rows: transactions from two transaction servers and contact files
 * are turned into records appended to the oDclxxx work file. InitValues must run first; it stores
 * the file handles, the reporting period from the parent window and branch details that the other
 * methods read. LoanCheck scans loans and debts on both servers and totals linked draws and
 * payments through AddPayDraw. It fills aLoanArray and aDebtArray and accumulates balance fields,
 * and LoanItemize later turns one loan row into an oDclxxx record. Itemize, Fed2StateCat and
 * StateYTD each work on one transaction record supplied by the caller, and all of these methods
 * share the GL.C_* address globals.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using Rt = XSharp.RT.Functions;
using CoreFn = XSharp.Core.Functions;
using GL = ZipCodes.Functions;

public partial class StateRepPrint : XPrintBase
{
    /// <summary>
    /// Passed to OrderInfo to ask for the name of the active order. AddPayDraw saves that name so
    /// it can restore the order, and StateYTD uses it to skip a needless SetOrder.
    /// </summary>
    private const int DBOI_NAME = 5;

    /// <summary>
    /// Two-letter state code that switches the formatting and category rules in Fed2StateCat and
    /// Itemize, such as NY, ID, NE, MS, IN and PA.
    /// </summary>
    protected string cRptState;
    protected string cLoanCat;
    /// <summary>
    /// Ten characters taken from position 45 of the branch record's _f20mscdef field in InitValues.
    /// </summary>
    protected string cRefundExp;
    protected unsafe void* pHandle;
    protected string cFilename;
    protected string cTreasurer;
    protected string cTreasTitle;
    protected string cCandName;
    protected string cCandOffice;
    /// <summary>
    /// Trimmed _f20cid value of the branch record, loaded in InitValues.
    /// </summary>
    protected string cCmteID;
    /// <summary>
    /// True when the committee type code is found within 'FUMG', for example 'M'.
    /// </summary>
    protected bool lFedCmte;
    /// <summary>
    /// Handles set by InitValues in argument order. Itemize, LoanItemize and TreasAddr seek oMaster
    /// by account number and read contact fields from it, with oMastr2 as the fallback record.
    /// </summary>
    protected XUseFile oMaster;
    protected XUseFile oMastr2;
    protected XUseFile oMasSup;
    /// <summary>
    /// Output work file; each Itemize and LoanItemize call appends to it without locking.
    /// </summary>
    protected XUseFile oDclxxx;
    /// <summary>
    /// LoanCheck pairs this server with tip 'C'. LoanCheck3 also adds its payments when it scans
    /// the server named EOPN.
    /// </summary>
    protected XUseFile oRopnKsh;
    /// <summary>
    /// LoanCheck pairs this server with tip 'E'. LoanCheck2 takes payments from it for every loan,
    /// whatever tip it is scanning.
    /// </summary>
    protected XUseFile oEopnKsh;
    /// <summary>
    /// Log history keyed by a seven-wide account number plus a cPlg value. Its text lines are
    /// joined and read at fixed positions for loan details and memo text.
    /// </summary>
    protected XUseFile oLogHis;
    protected XUseFile oCpgKsh;
    protected XUseFile oComKsh;
    /// <summary>
    /// Name-format style passed to XMakeName; InitValues sets it to 4.
    /// </summary>
    protected byte nStyle;
    /// <summary>
    /// Start of the reporting period, read from the parent window's Date1SLE buffer. AddPayDraw
    /// callers pass it as the lower date bound for in-period amounts.
    /// </summary>
    protected __Date dDate1;
    /// <summary>
    /// End of the reporting period, read from Date2SLE. It is the upper bound in AddPayDraw,
    /// LoanCheck2 and LoanCheck3, and it sets the year in StateYTD.
    /// </summary>
    protected __Date dDate2;
    protected __Date dCycle1;
    protected __Date dCycle2;
    protected __Date dElectDate;
    protected string cRptType;

    protected bool lAmendment;
    /// <summary>
    /// True when the branch field character at position 156 is Y or X. It lets TreasAddr take the
    /// oMastr2 address even when that record's title lacks TREAS.
    /// </summary>
    protected bool lSecondary;
    protected XProgressBar oPrintBar;
    protected XFixedText oFxHelp;
    protected XFixedText oFxReceipts;
    protected XFixedText oFxDisb;
    protected __Float nAmtFwd;
    protected __Float nDisbTotal;
    protected __Float nRcptTotal;
    protected __Float nInkTotal;
    /// <summary>
    /// Outstanding amounts summed by the loan and debt scans. nLoansTo comes from tip 'C' loans and
    /// nDebtsTo from other-tip loans and non-E debts. nDebtsBy comes from tip 'E' debts.
    /// </summary>
    protected __Float nLoansTo;
    protected __Float nDebtsBy;
    protected __Float nDebtsTo;
    /// <summary>
    /// Rows built by LoanCheck2, each with 28 elements, or 48 when the repayment flag is Y.
    /// LoanCheck sorts them by their first element.
    /// </summary>
    protected __Array aLoanArray;
    /// <summary>
    /// Twelve-element rows built by LoanCheck3; LoanCheck sorts them by their first element.
    /// </summary>
    protected __Array aDebtArray;
    protected int nCandidate;
    /// <summary>
    /// Opening balance, in-period incurred amount and in-period payments, summed over tip 'C' loans
    /// in LoanCheck2. The nM* fields below hold the same for other tips, and InitValues zeroes only
    /// the nL* trio.
    /// </summary>
    protected __Float nLBegBal;
    protected __Float nLIncurred;
    protected __Float nLPayments;
    protected __Float nMBegBal;
    protected __Float nMIncurred;
    protected __Float nMPayments;
    /// <summary>
    /// Print columns derived in InitValues, two units inside the base class's begin column and
    /// maximum width.
    /// </summary>
    protected int nLeftCol;
    protected int nRightCol;

    /// <summary>
    /// Sums the amounts of records whose back-reference equals nBackRef, dated from dStart through
    /// dDate2 and belonging to the current branch. It then puts the server back on its original
    /// order and record, so a caller walking the same server in another order can carry on. A
    /// record counts if its type is neither cType nor IK, or if cType is empty and its _occi is
    /// not. An empty dStart sets no lower date bound.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nBackRef", "dStart", "oServer", "cType" })]
    public virtual __Usual AddPayDraw(params __Usual[] args)
    {
        // Missing arguments arrive as NIL.
        int nArgs = args != null ? args.Length : 0;
        __Usual nBackRef = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual dStart = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual oServer = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cType = nArgs >= 4 ? args[3] : __Usual._NIL;
        try
        {
            uint nRecno;
            string cOrder;
            __Float nSum;

            // cType defaults to two spaces, which Empty treats as empty, so callers that omit it
            // get the _occi clause of the filter.
            Rt.Default(ref cType, CoreFn.Space(2));
            // Position and order are saved before switching to BACKREF, because the Seek and Skip
            // calls below move the cursor.
            nRecno = (uint)Rt.IVarGet(__Usual.ToObject(oServer), "Recno");
            cOrder = (string)Rt.Send(oServer, "OrderInfo", DBOI_NAME);
            Rt.Send(oServer, "SetOrder", "BACKREF");
            nSum = (__Float)0;
            // Seek lands on the first record with this back-reference. The loop then reads
            // consecutive records until the back-reference changes or the file ends.
            if ((bool)Rt.Send(oServer, "Seek", nBackRef, false, false))
            {
                while (__Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._obackref), nBackRef) && !(bool)Rt.IVarGet(__Usual.ToObject(oServer), "Eof"))
                {
                    if (Rt.Send(oServer, "FIELDGET", FormSymbols._odate) >= dStart && (__Date)Rt.Send(oServer, "FIELDGET", FormSymbols._odate) <= dDate2 && __Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._fbranch), GL.GLOnBRANCHNO))
                    {
                        // Example: with cType LO, a linked record of type LO or IK is left out,
                        // while a linked record of any other type inside the date range is added.
                        if ((!__Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._otype), cType) && !__Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._otype), "IK")) || (Rt.Empty(cType) && !Rt.Empty(Rt.Send(oServer, "FIELDGET", FormSymbols._occi))))
                        {
                            nSum = (__Float)((__Usual)nSum + Rt.Send(oServer, "FIELDGET", FormSymbols._oamt));
                        }
                    }
                    // Skip runs for every record, matched or not, so the loop advances each pass.
                    Rt.Send(oServer, "Skip", 1);
                }
            }
            // Order and record are restored even when Seek found nothing.
            Rt.Send(oServer, "SetOrder", cOrder);
            Rt.Send(oServer, "Goto", nRecno);
            return nSum;
        }
        finally
        {
            // Writes the defaulted cType back into the argument array, so a caller holding that
            // array sees it as it would see a by-reference parameter.
            if (nArgs >= 4)
                args[3] = cType;
        }
    }

    /// <summary>
    /// Looks up client nClient in oMaster and returns its trimmed city, a space and its state. If
    /// the client is found but both parts are blank (Empty ignores the separating space), the
    /// method tries oMastr2 for the same client. With no oMaster record the result stays an empty
    /// string.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClient" })]
    public virtual __Usual BusCitySt(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual nClient = nArgs >= 1 ? args[0] : __Usual._NIL;
        string cRetVal = "";
        string cCurState = "";

        cRetVal = CoreFn.Space(0);
        if ((bool)oMaster.Seek(nClient, false, false))
        {
            // The master key is kept for the fallback branch, which checks whether it lies within
            // '15'.
            cCurState = (string)oMaster.FIELDGET(FormSymbols._fkey);
            cRetVal = CoreFn.RTrim((string)oMaster.FIELDGET(FormSymbols._fcity)) + " " + (string)oMaster.FIELDGET(FormSymbols._fstate);
            if (Rt.Empty(cRetVal) && (bool)oMastr2.Seek(nClient, false, false))
            {
                cRetVal = CoreFn.RTrim((string)oMastr2.FIELDGET(FormSymbols._fcity)) + " " + (string)oMastr2.FIELDGET(FormSymbols._fstate);
            }
            else if (CoreFn.Instr(cCurState, "15") && __Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._fehw), "W") && Rt.Empty(cRetVal))
            {
                if ((bool)oMastr2.Seek(nClient, false, false))
                {
                    cRetVal = CoreFn.RTrim((string)oMastr2.FIELDGET(FormSymbols._fcity)) + " " + (string)oMastr2.FIELDGET(FormSymbols._fstate);
                }
            }
        }
        return cRetVal;
    }

    /// <summary>
    /// Maps oXopn's current record to a one-letter report category, but only when cRptState is NY;
    /// every other state gets an empty string. Types TI, TO and LO, and IK inside the C loop, get
    /// fixed letters. Category 11 is split by the contact's master key and type. Some other
    /// categories get letters only when GL.GLOlCANDIDATE is false, and whatever is still unmapped
    /// becomes E in the C loop and F otherwise.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cLoop", "oXopn" })]
    public virtual __Usual Fed2StateCat(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL;
        string cRetVal = "";
        // The category code is read before the state test, but only the NY branch uses it.
        string cTempCcd = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ocat);

        cRetVal = CoreFn.Space(0);
        if (Rt.__StringEquals(cRptState, "NY"))
        {
            if (__Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._otype), "TI"))
            {
                cRetVal = "G";
            }
            else if (__Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._otype), "TO"))
            {
                cRetVal = "H";
            }
            else if (__Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._otype), "IK") && __Usual.__InexactEquals(cLoop, "C"))
            {
                cRetVal = "D";
            }
            else if (__Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._otype), "LO"))
            {
                cRetVal = "I";
            }
            else if (Rt.__StringEquals(cTempCcd, "11"))
            {
                int nClient = (int)Rt.Send(oXopn, "FIELDGET", FormSymbols._oano);
                oMaster.Seek(nClient, false, false);
                if (CoreFn.Instr((string)oMaster.FIELDGET(FormSymbols._fkey), "15") || __Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "L") || __Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "I"))
                {
                    cRetVal = "A";
                }
                else if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "C"))
                {
                    cRetVal = "B";
                }
                else
                {
                    cRetVal = "C";
                }
            }
            else if (!GL.GLOlCANDIDATE)
            {
                if (Rt.__StringEquals(cTempCcd, "12"))
                {
                    cRetVal = "G";
                }
                else if (Rt.__StringEquals(cTempCcd, "13"))
                {
                    cRetVal = "I";
                }
                else if (Rt.__StringEquals(cTempCcd, "16"))
                {
                    cRetVal = "L";
                }
                else if (Rt.__StringEquals(cTempCcd, "22"))
                {
                    cRetVal = "H";
                }
                else if (Rt.__StringEquals(cTempCcd, "26"))
                {
                    cRetVal = "J";
                }
                else if (Rt.__StringEquals(cTempCcd, "28"))
                {
                    cRetVal = "M";
                }
            }
            // Example: an IK record outside the C loop with category 99 matches none of the tests
            // above, reaches here empty and returns F.
            if (Rt.Empty(cRetVal))
            {
                cRetVal = __Usual.__InexactEquals(cLoop, "C") ? "E" : "F";
            }
        }
        return cRetVal;
    }

    /// <summary>
    /// Stores the two text controls passed by the caller and nothing else.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oFxReceipts", "oFxDisb" })]
    public virtual __Usual InitCounters(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oReceipts = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oDisb = nArgs >= 2 ? args[1] : __Usual._NIL;
        oFxReceipts = (XFixedText)__Usual.ToObject(oReceipts);
        oFxDisb = (XFixedText)__Usual.ToObject(oDisb);
        return __Usual._NIL;
    }

    /// <summary>
    /// Must run before the other methods. It stores the ten file and control handles in argument
    /// order and reads the reporting period from the parent window. It also zeroes the receipt,
    /// disbursement and tip 'C' loan totals, empties both result arrays, and loads committee,
    /// treasurer and candidate details from GL.GLOoIVBRANCH.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oMasterArg = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oMastr2Arg = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual oMasSupArg = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual oDclxxxArg = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual oRopnKshArg = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual oEopnKshArg = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual oLogHisArg = nArgs >= 7 ? args[6] : __Usual._NIL;
        __Usual oComKshArg = nArgs >= 8 ? args[7] : __Usual._NIL;
        __Usual oPrintBarArg = nArgs >= 9 ? args[8] : __Usual._NIL;
        __Usual oFxHelpArg = nArgs >= 10 ? args[9] : __Usual._NIL;

        this.oMaster = (XUseFile)__Usual.ToObject(oMasterArg);
        this.oMastr2 = (XUseFile)__Usual.ToObject(oMastr2Arg);
        this.oMasSup = (XUseFile)__Usual.ToObject(oMasSupArg);
        this.oDclxxx = (XUseFile)__Usual.ToObject(oDclxxxArg);
        this.oRopnKsh = (XUseFile)__Usual.ToObject(oRopnKshArg);
        this.oEopnKsh = (XUseFile)__Usual.ToObject(oEopnKshArg);
        this.oLogHis = (XUseFile)__Usual.ToObject(oLogHisArg);
        this.oComKsh = (XUseFile)__Usual.ToObject(oComKshArg);
        this.oPrintBar = (XProgressBar)__Usual.ToObject(oPrintBarArg);
        this.oFxHelp = (XFixedText)__Usual.ToObject(oFxHelpArg);
        // Both dates come from the Buffer of a control on the parent window, so that window must
        // already hold valid dates.
        dDate1 = (__Date)Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "Date1SLE")), "Buffer");
        dDate2 = (__Date)Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "Date2SLE")), "Buffer");
        nStyle = 4;
        this.lFedCmte = CoreFn.Instr(GL.GLOcCMTETYPE, "FUMG");
        nDisbTotal = (__Float)0;
        nRcptTotal = (__Float)0;
        // Five blanks; LoanItemize copies this value into every row's report-form column.
        cLoanCat = CoreFn.Space(5);
        cRefundExp = CoreFn.SubStr3((string)GL.GLOoIVBRANCH.FIELDGET(FormSymbols._f20mscdef), 45, 10);
        cCmteID = CoreFn.AllTrim((string)GL.GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid));
        // Fresh empty arrays, so a new InitValues call discards rows from an earlier scan.
        aLoanArray = new __Array(new __Usual[0]);
        aDebtArray = new __Array(new __Usual[0]);
        nLBegBal = (__Float)0;
        nLIncurred = (__Float)0;
        nLPayments = (__Float)0;
        // nBegCol and nMaxUnt come from the base class.
        nLeftCol = nBegCol + 2;
        nRightCol = this.nMaxUnt - 2;
        // Single character at position 156 of the same branch field; Y or X turns on lSecondary.
        lSecondary = CoreFn.Instr(CoreFn.SubStr3((string)GL.GLOoIVBRANCH.FIELDGET(FormSymbols._f20mscdef), 156, 1), "YX");
        // The treasurer comes from _ftreas when that is filled, otherwise from _fatreas with the
        // matching title. When neither is filled, name and title both stay empty.
        if (!Rt.Empty(GL.GLOoIVBRANCH.FIELDGET(FormSymbols._ftreas)))
        {
            cTreasurer = CoreFn.RTrim(GL.XFEC2StrName(CoreFn.RTrim((string)GL.GLOoIVBRANCH.FIELDGET(FormSymbols._ftreas)), 0x00, 0x02));
            cTreasTitle = "Treasurer";
        }
        else if (!Rt.Empty(GL.GLOoIVBRANCH.FIELDGET(FormSymbols._fatreas)))
        {
            cTreasurer = CoreFn.RTrim(GL.XFEC2StrName(CoreFn.RTrim((string)GL.GLOoIVBRANCH.FIELDGET(FormSymbols._fatreas)), 0x00, 0x02));
            cTreasTitle = "Assistant Treasurer";
        }
        else
        {
            cTreasurer = CoreFn.Space(0);
            cTreasTitle = CoreFn.Space(0);
        }
        cCandName = GL.XFEC2StrName(CoreFn.RTrim((string)GL.GLOoIVBRANCH.FIELDGET(FormSymbols._fcandname)), 0x00, 0x02);
        cCandOffice = CoreFn.AllTrim((string)GL.GLOoIVBRANCH.FIELDGET(FormSymbols._fofcdesc));
        return __Usual._NIL;
    }

    /// <summary>
    /// Appends one oDclxxx row for oXopn's current record, combining transaction fields with
    /// contact details looked up by account number in oMasSup, oMaster and oLogHis. cLoop (C or D)
    /// goes into the row's util column. A non-empty cCat replaces the record's own category, and
    /// nAmount2 is copied as the second amount. An in-kind C-loop record outside ID and PA gets a
    /// second row. Only fields of oXopn are read; its cursor does not move.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cLoop", "oXopn", "cCat", "nAmount2" })]
    public virtual __Usual Itemize(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cLoop = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cCat = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual nAmount2 = nArgs >= 4 ? args[3] : __Usual._NIL;
        try
        {
            string cFType = "";
            string cKey = "";
            uint nFileNo;
            string cRegNO = "";
            string cName = "";
            string cOccupation = "";
            string cType = "";
            string cForm = "";
            __Date wTransDate;
            string cPgYr = "";
            string cCCode = "";
            string cPlg = "";
            string cPurp = "";
            string cRelation = "";
            uint nRecno;
            int nRefNo;
            string cTrans = "";
            string cDRef = "";
            string cCRef = "";
            string cTrans2 = "";
            string cMemoX = "";
            string cChild = "";
            string cMemotext = "";
            string cEvent = "";
            string cCandInf = "";

            // Defaults are a five-blank category and a zero second amount; an empty category then
            // falls back to the record's _ocat.
            Rt.Default(ref cCat, CoreFn.Space(5));
            Rt.Default(ref nAmount2, 0);
            nFileNo = (uint)Rt.Send(oXopn, "FIELDGET", FormSymbols._oano);
            cType = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._otype);
            wTransDate = (__Date)Rt.Send(oXopn, "FIELDGET", FormSymbols._odate);
            if (Rt.Empty(cCat))
            {
                cCat = Rt.Send(oXopn, "FIELDGET", FormSymbols._ocat);
            }
            // NY must use check number not CCI #
            if (Rt.__StringEquals(cRptState, "NY") && __Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._occi), "C"))
            {
                // In the C loop the check field is copied as it is. Otherwise it is printed as a
                // number in seven columns and left-trimmed, so 502 becomes '502'.
                cForm = (string)(__Usual.__InexactEquals(cLoop, "C") ? Rt.Send(oXopn, "FIELDGET", FormSymbols._ocheck) : (__Usual)CoreFn.LTrim(Rt.Str2((__Float)Rt.Send(oXopn, "FIELDGET", FormSymbols._ocheck), 7)));
            }
            else
            {
                // Every other record shows the _occi code as returned by XSayCCI with width 8.
                cForm = GL.XSayCCI((string)Rt.Send(oXopn, "FIELDGET", FormSymbols._occi), true, 8);
            }
            __Float nAmount = (__Float)Rt.Send(oXopn, "FIELDGET", FormSymbols._oamt);
            nRecno = (uint)Rt.IVarGet(__Usual.ToObject(oXopn), "Recno");
            nRefNo = (int)Rt.Send(oXopn, "FIELDGET", FormSymbols._obackref);
            cPgYr = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._opgyr);
            cCCode = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ocode);
            cChild = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ochild);
            if (Rt.__StringEquals(cRptState, "NY"))
            {
                // The NY transaction id is a six-digit zero-padded number followed by the
                // four-digit zero-padded _otrans2. For example, trans 1234 and trans2 '5' give
                // '0012340005'.
                cTrans2 = Rt.PadL(CoreFn.AllTrim((string)Rt.Send(oXopn, "FIELDGET", FormSymbols._otrans2)), 4, "0");
                cTrans = Rt.PadL(CoreFn.LTrim(Rt.Str2((__Float)Rt.Send(oXopn, "FIELDGET", FormSymbols._otrans), 6)), 6, "0");
                cTrans += cTrans2;
            }
            else
            {
                // Other states use a seven-digit zero-padded number, then a dash and _otrans2 when
                // present, with trailing blanks trimmed. For example, 1234 with 'A' gives
                // '0001234-A', and 1234 with a blank _otrans2 gives '0001234'.
                cTrans2 = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._otrans2);
                cTrans = CoreFn.LTrim(Rt.Str2((__Float)Rt.Send(oXopn, "FIELDGET", FormSymbols._otrans), 7));
                if (!Rt.Empty(cTrans2))
                {
                    cTrans2 = "-" + cTrans2;
                }
                cTrans = CoreFn.RTrim(Rt.PadL(cTrans, 7, "0") + cTrans2);
            }
            cDRef = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._odr);
            cCRef = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ocr);
            // Purpose is the description in the D loop or when _occi is + or -. A non-empty
            // comment replaces it unless _occi is V or W.
            if (__Usual.__InexactEquals(cLoop, "D") || CoreFn.Instr((string)Rt.Send(oXopn, "FIELDGET", FormSymbols._occi), "+-"))
            {
                cPurp = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._odesc);
            }
            if (!Rt.Empty(Rt.Send(oXopn, "FIELDGET", FormSymbols._ocommnt)))
            {
                if (!CoreFn.Instr((string)Rt.Send(oXopn, "FIELDGET", FormSymbols._occi), "VW"))
                {
                    cPurp = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ocommnt);
                }
            }

            // Row outputs start blank, with 24 spaces of candidate info so the read at position 24
            // below returns a blank when oMasSup has no match.
            cRelation = CoreFn.Space(0);
            cRegNO = CoreFn.Space(0);
            cName = CoreFn.Space(0);
            cOccupation = CoreFn.Space(0);
            cCandInf = CoreFn.Space(24);
            cMemoX = CoreFn.Space(0);
            cMemotext = CoreFn.Space(0);
            // The event comes from OPROG only in the D loop and only when the server has that
            // field.
            if (__Usual.__InexactEquals(cLoop, "D") && Rt.Send(oXopn, "FieldPos", "OPROG") > 0)
            {
                cEvent = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._oprog);
            }
            else
            {
                cEvent = CoreFn.Space(0);
            }
            // An _ochtype of 'M ' sets the memo text and an _otype of 'M ' sets the X marker; both
            // can apply to one record.
            if (__Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._ochtype), "M "))
            {
                cMemotext = "(SEE ITEMIZATION BELOW)";
            }
            if (__Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._otype), "M "))
            {
                cMemoX = "X";
            }
            // A non-empty _oplg looks up oLogHis by the seven-wide account number plus that value.
            // When the found line starts with MEMOTEXT (inexact compare), the text from position
            // 41 becomes the memo. A miss shows a message box with the key and the log's order
            // name.
            if (!Rt.Empty(Rt.Send(oXopn, "FIELDGET", FormSymbols._oplg)))
            {
                // Indirect Lender
                cPlg = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._oplg);
                if ((bool)oLogHis.Seek(Rt.Str2((__Float)nFileNo, 7) + cPlg, false, false))
                {
                    if (__Usual.__InexactEquals(oLogHis.FIELDGET(FormSymbols._f17log), "MEMOTEXT"))
                    {
                        cMemotext = CoreFn.AllTrim(CoreFn.SubStr2((string)oLogHis.FIELDGET(FormSymbols._f17log), 41));
                    }
                }
                else
                {
                    GL.MsgBox(Rt.Str2((__Float)nFileNo, 7) + cPlg + " not found", oLogHis.OrderInfo(DBOI_NAME));
                }
            }
            // GL.C_* are shared globals filled by XCAddr. Clearing them first keeps the previous
            // row's address out of this one when the contact has no address or is not found.
            GL.C_EMPL = CoreFn.Space(34);
            GL.C_ADDR1 = CoreFn.Space(34);
            GL.C_ADDR2 = CoreFn.Space(34);
            GL.C_CITY = CoreFn.Space(20);
            GL.C_STATE = CoreFn.Space(2);
            GL.C_ZIP = CoreFn.Space(10);
            if ((bool)oMasSup.Seek(nFileNo, false, false))
            {
                cCandInf = (string)oMasSup.FIELDGET(FormSymbols._fcandinfo);
            }
            // An unknown account gets its number plus 'Not Found' as the name, so 57 gives '57Not
            // Found'. Position 24 of the candidate info can still mark it CAN.
            if (!(bool)oMaster.Seek(nFileNo, false, false))
            {
                cName = CoreFn.LTrim(Rt.Str2((__Float)nFileNo, 7)) + "Not Found";
                cFType = CoreFn.SubStr3(cCandInf, 24, 1);
                if (Rt.__StringEquals(cFType, "N") || Rt.__StringEquals(cFType, "F"))
                {
                    cRelation = "CAN";
                }
            }
            else
            {
                cKey = (string)oMaster.FIELDGET(FormSymbols._fkey);
                // A master key within '15', such as 1 or 5, takes the composed personal name, the
                // 'H' address from XCAddr and the occupation field.
                if (CoreFn.Instr(cKey, "15"))
                {
                    cRelation = "IND";
                    cName = GL.XMakeName((string)oMaster.FIELDGET(FormSymbols._fpref), (string)oMaster.FIELDGET(FormSymbols._ffirst), (string)oMaster.FIELDGET(FormSymbols._fmiddle), (string)oMaster.FIELDGET(FormSymbols._flast), (string)oMaster.FIELDGET(FormSymbols._fsuff), 0, nStyle);
                    GL.XCAddr(oMaster, "H");
                    cOccupation = (string)oMaster.FIELDGET(FormSymbols._foccu);
                }
                else if (Rt.__StringEquals(cKey, "2"))
                {
                    // organization or committee
                    cName = (string)oMaster.FIELDGET(FormSymbols._fcompany);
                    GL.XCAddr(oMaster, "T");
                    cRegNO = GL.XGetFedID(oMaster);
                    cFType = (string)oMaster.FIELDGET(FormSymbols._ftype);
                    if (Rt.__StringEquals(cFType, "N") || Rt.__StringEquals(cFType, "F"))
                    {
                        cRelation = "CAN";
                    }
                    else if (Rt.__StringEquals(cFType, "O") || Rt.__StringEquals(cFType, "Y") || Rt.__StringEquals(cFType, "S") || Rt.__StringEquals(cFType, "G"))
                    {
                        cRelation = "PTY";
                    }
                    else if (Rt.__StringEquals(cFType, "I"))
                    {
                        cRelation = "IND";
                    }
                    else if (Rt.__StringEquals(cFType, "M") || Rt.__StringEquals(cFType, "P") || Rt.__StringEquals(cFType, "M") || Rt.__StringEquals(cFType, "K") || Rt.__StringEquals(cFType, "U"))
                    {
                        cRelation = "PAC";
                    }
                    else if (Rt.__StringEquals(cFType, "B") || Rt.__StringEquals(cFType, "Z") || !Rt.Empty(cRegNO))
                    {
                        cRelation = "COM";
                    }
                    else
                    {
                        cRelation = "ORG";
                    }
                    // Type L gets 'Partnership' as its occupation in every state, and NY also
                    // relabels it PART.
                    if (Rt.__StringEquals(cFType, "L"))
                    {
                        if (Rt.__StringEquals(cRptState, "NY"))
                        {
                            cRelation = "PART";
                        }
                        cOccupation = "Partnership";
                    }
                    // NY keeps only relations found in its list. Otherwise type C becomes CORP,
                    // PTY becomes PART, and anything else, such as PAC or ORG, goes blank. For
                    // example, type C with no id starts as ORG and ends as CORP for NY.
                    if (Rt.__StringEquals(cRptState, "NY") && !CoreFn.Instr(cRelation, "CAN/FAM/CORP/IND/PART/COM"))
                    {
                        if (Rt.__StringEquals(cFType, "C"))
                        {
                            cRelation = "CORP";
                        }
                        else if (Rt.__StringEquals(cRelation, "PTY"))
                        {
                            cRelation = "PART";
                        }
                        else
                        {
                            cRelation = CoreFn.Space(0);
                        }
                    }
                }
                else
                {
                    // Any other key gets ORG, or CAN from the candidate info. Its company name and
                    // raw address fields are copied straight from oMaster without XCAddr.
                    cRelation = "ORG";
                    cFType = CoreFn.SubStr3(cCandInf, 24, 1);
                    if (Rt.__StringEquals(cFType, "N") || Rt.__StringEquals(cFType, "F"))
                    {
                        cRelation = "CAN";
                    }
                    cName = (string)oMaster.FIELDGET(FormSymbols._fcompany);
                    GL.C_ADDR1 = (string)oMaster.FIELDGET(FormSymbols._faddr1);
                    GL.C_ADDR2 = (string)oMaster.FIELDGET(FormSymbols._faddr2);
                    GL.C_CITY = (string)oMaster.FIELDGET(FormSymbols._fcity);
                    GL.C_STATE = (string)oMaster.FIELDGET(FormSymbols._fstate);
                    GL.C_ZIP = (string)oMaster.FIELDGET(FormSymbols._fzip);
                }
            }
            // Dashes are removed from the ZIP, so '12345-6789' becomes '123456789'. Then an empty
            // first address line takes the second line's value.
            GL.C_ZIP = (string)GL.XStrTran(GL.C_ZIP, "-", CoreFn.Space(0));
            if (Rt.Empty(GL.C_ADDR1) && !Rt.Empty(GL.C_ADDR2))
            {
                GL.C_ADDR1 = GL.C_ADDR2;
                GL.C_ADDR2 = CoreFn.Space(0);
            }
            // For ID, unless the category is one of the blank-padded codes A, B or C, in-kind
            // records (by type or _ochtype) get C. The rest get A in the C loop and B otherwise.
            if (Rt.__StringEquals(cRptState, "ID") && !CoreFn.Instr((string)cCat, "A    B    C    "))
            {
                if (Rt.__StringEquals(cType, "IK") || __Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._ochtype), "IK"))
                {
                    cCat = "C";
                }
                else
                {
                    cCat = __Usual.__InexactEquals(cLoop, "C") ? "A" : "B";
                }
            }
            // The record is appended without a lock and every column is written; rptform receives
            // the final category, after the ID remapping above.
            oDclxxx.NoLockAppend();
            oDclxxx.FIELDPUT(FormSymbols._key, cKey);
            oDclxxx.FIELDPUT(FormSymbols._filenum, Rt.Str2((__Float)nFileNo, 7));
            oDclxxx.FIELDPUT(FormSymbols._regnum, cRegNO);
            oDclxxx.FIELDPUT(FormSymbols._name, cName);
            oDclxxx.FIELDPUT(FormSymbols._address1, GL.C_ADDR1);
            oDclxxx.FIELDPUT(FormSymbols._address2, GL.C_ADDR2);
            oDclxxx.FIELDPUT(FormSymbols._city, GL.C_CITY);
            oDclxxx.FIELDPUT(FormSymbols._state, GL.C_STATE);
            oDclxxx.FIELDPUT(FormSymbols._zip, GL.C_ZIP);
            oDclxxx.FIELDPUT(FormSymbols._occupation, cOccupation);
            oDclxxx.FIELDPUT(FormSymbols._employer, GL.C_EMPL);
            oDclxxx.FIELDPUT(FormSymbols._type, cType);
            oDclxxx.FIELDPUT(FormSymbols._form, cForm);
            oDclxxx.FIELDPUT(FormSymbols._itemdate, wTransDate);
            oDclxxx.FIELDPUT(FormSymbols._amount, nAmount);
            oDclxxx.FIELDPUT(FormSymbols._amount2, nAmount2);
            oDclxxx.FIELDPUT(FormSymbols._util, cLoop);
            oDclxxx.FIELDPUT(FormSymbols._rptform, cCat);
            oDclxxx.FIELDPUT(FormSymbols._election, cPgYr);
            oDclxxx.FIELDPUT(FormSymbols._event, cEvent);
            oDclxxx.FIELDPUT(FormSymbols._itemcode, cCCode);
            oDclxxx.FIELDPUT(FormSymbols._purpose, cPurp);
            oDclxxx.FIELDPUT(FormSymbols._category, cRelation);
            oDclxxx.FIELDPUT(FormSymbols._record, nRecno);
            oDclxxx.FIELDPUT(FormSymbols._trans, cTrans);
            oDclxxx.FIELDPUT(FormSymbols._backref, nRefNo);
            oDclxxx.FIELDPUT(FormSymbols._child, cChild);
            oDclxxx.FIELDPUT(FormSymbols._drcode, cDRef);
            oDclxxx.FIELDPUT(FormSymbols._crcode, cCRef);
            oDclxxx.FIELDPUT(FormSymbols._memox, cMemoX);
            oDclxxx.FIELDPUT(FormSymbols._memotext, cMemotext);
            // A C-loop in-kind record outside ID and PA gets a matching D-loop row with the same
            // contact and amounts. Its category is 15 for NE, 06 for MS, B for IN and unchanged
            // elsewhere. The transaction id gets an '-IK' suffix and the memo a fixed text;
            // backref and memox are not written on this row.
            if (__Usual.__InexactEquals(cLoop, "C") && Rt.__StringEquals(cType, "IK") && !CoreFn.Instr(cRptState, "ID/PA"))
            {
                if (Rt.__StringEquals(cRptState, "NE"))
                {
                    cCat = "15";
                }
                else if (Rt.__StringEquals(cRptState, "MS"))
                {
                    cCat = "06";
                }
                else if (Rt.__StringEquals(cRptState, "IN"))
                {
                    cCat = "B";
                }
                oDclxxx.NoLockAppend();
                oDclxxx.FIELDPUT(FormSymbols._key, cKey);
                oDclxxx.FIELDPUT(FormSymbols._filenum, Rt.Str2((__Float)nFileNo, 7));
                oDclxxx.FIELDPUT(FormSymbols._regnum, cRegNO);
                oDclxxx.FIELDPUT(FormSymbols._name, CoreFn.Trim(cName));
                oDclxxx.FIELDPUT(FormSymbols._address1, GL.C_ADDR1);
                oDclxxx.FIELDPUT(FormSymbols._address2, GL.C_ADDR2);
                oDclxxx.FIELDPUT(FormSymbols._city, GL.C_CITY);
                oDclxxx.FIELDPUT(FormSymbols._state, GL.C_STATE);
                oDclxxx.FIELDPUT(FormSymbols._zip, GL.C_ZIP);
                oDclxxx.FIELDPUT(FormSymbols._occupation, cOccupation);
                oDclxxx.FIELDPUT(FormSymbols._employer, GL.C_EMPL);
                oDclxxx.FIELDPUT(FormSymbols._type, cType);
                oDclxxx.FIELDPUT(FormSymbols._form, cForm);
                oDclxxx.FIELDPUT(FormSymbols._itemdate, wTransDate);
                oDclxxx.FIELDPUT(FormSymbols._amount, nAmount);
                oDclxxx.FIELDPUT(FormSymbols._amount2, nAmount2);
                oDclxxx.FIELDPUT(FormSymbols._util, "D");
                oDclxxx.FIELDPUT(FormSymbols._rptform, cCat);
                oDclxxx.FIELDPUT(FormSymbols._election, cPgYr);
                oDclxxx.FIELDPUT(FormSymbols._event, cEvent);
                oDclxxx.FIELDPUT(FormSymbols._itemcode, cCCode);
                oDclxxx.FIELDPUT(FormSymbols._purpose, cPurp);
                oDclxxx.FIELDPUT(FormSymbols._category, cRelation);
                oDclxxx.FIELDPUT(FormSymbols._record, nRecno);
                oDclxxx.FIELDPUT(FormSymbols._trans, cTrans + "-IK");
                oDclxxx.FIELDPUT(FormSymbols._child, cChild);
                oDclxxx.FIELDPUT(FormSymbols._drcode, cDRef);
                oDclxxx.FIELDPUT(FormSymbols._crcode, cCRef);
                oDclxxx.FIELDPUT(FormSymbols._memotext, "(contributor) In-Kind Received");
            }
            return __Usual._NIL;
        }
        finally
        {
            // Writes the final cCat and the defaulted nAmount2 back into the argument array.
            if (nArgs >= 3)
            {
                args[2] = cCat;
                if (nArgs >= 4)
                    args[3] = nAmount2;
            }
        }
    }

    /// <summary>
    /// Runs the loan scan and then the debt scan on both servers, tip C with oRopnKsh and tip E
    /// with oEopnKsh, and then sorts each result array. Both scans add to running totals and append
    /// rows, so a second call without InitValues duplicates rows and adds to the totals again.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoanCheck(params __Usual[] args)
    {
        this.LoanCheck2("C", oRopnKsh);
        this.LoanCheck2("E", oEopnKsh);
        this.LoanCheck3("C", oRopnKsh);
        this.LoanCheck3("E", oEopnKsh);
        if (!Rt.Empty(aLoanArray))
        {
            // The comparer reads element 0 through the zero-based indexer, which is element 1 in
            // the quoted block text. Ascending order puts 'LOANS BY' rows before 'LOANS TO' rows,
            // and likewise 'DEBTS BY' before 'DEBTS TO'.
            Rt.ASort(aLoanArray, __Usual._NIL, __Usual._NIL, new CodeBlock2(new BinaryFunc<__Usual, __Usual, __Usual>((x, y) => ((IIndexer)__Usual.ToObject(x))[0] < ((IIndexer)__Usual.ToObject(y))[0]), " { |x,y| x[1] < y[1] }"));
        }
        if (!Rt.Empty(aDebtArray))
        {
            Rt.ASort(aDebtArray, __Usual._NIL, __Usual._NIL, new CodeBlock2(new BinaryFunc<__Usual, __Usual, __Usual>((x, y) => ((IIndexer)__Usual.ToObject(x))[0] < ((IIndexer)__Usual.ToObject(y))[0]), " { |x,y| x[1] < y[1] }"));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Scans type LO records in oServer up to dDate2 in the current branch. For each top-level loan
    /// (back-reference 0) it works out total and in-period amounts incurred and paid, using
    /// AddPayDraw on oServer for draws and on oEopnKsh for payments. Loans with activity or a
    /// balance get a row in aLoanArray holding these amounts and fixed-position slices of their
    /// oLogHis text. Tip C adds to the nL* fields and nLoansTo, any other tip to the nM* fields and
    /// nDebtsTo.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTip", "oServer" })]
    public virtual __Usual LoanCheck2(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cTip = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oServer = nArgs >= 2 ? args[1] : __Usual._NIL;
        int nFileNo;
        __Array aWinInfo;
        __Float nTransAmt;
        __Date dTransDate;
        uint nTransNo;
        __Float nTotalIncurred, nAmtIncurred, nAmtPaid, nPayment, nAmtBal, nOutstanding;
        string cPlg = "";
        string cInfo = "";
        string cPgYr = "";
        string cCat = "";
        bool ldForgiveLoan;
        __Date dForgiveEffDate;

        oFxHelp.CurrentText = "Checking for Loans";
        Rt.Send(oServer, "SetOrder", "TYPE");
        // TYPE order groups records by _otype, so after seeking LO the loop stops at the first
        // non-LO record. AddPayDraw switches oServer's order internally but restores order and
        // record, which keeps this walk intact.
        if ((bool)Rt.Send(oServer, "Seek", "LO", false, false))
        {
            while (__Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._otype), "LO") && !(bool)Rt.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                if ((__Date)Rt.Send(oServer, "FIELDGET", FormSymbols._odate) <= dDate2 && __Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._fbranch), GL.GLOnBRANCHNO))
                {
                    if (__Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._obackref), 0))
                    {
                        nFileNo = (int)Rt.Send(oServer, "FIELDGET", FormSymbols._oano);
                        nTransNo = (uint)Rt.Send(oServer, "FIELDGET", FormSymbols._otrans);
                        nTransAmt = (__Float)Rt.Send(oServer, "FIELDGET", FormSymbols._oamt);
                        dTransDate = (__Date)Rt.Send(oServer, "FIELDGET", FormSymbols._odate);
                        cPlg = (string)Rt.Send(oServer, "FIELDGET", FormSymbols._oplg);
                        cPgYr = (string)Rt.Send(oServer, "FIELDGET", FormSymbols._opgyr);
                        cCat = (string)Rt.Send(oServer, "FIELDGET", FormSymbols._ocat);
                        // Total incurred is the loan amount plus all linked draws through dDate2,
                        // using an empty start date. In-period incurred is the linked draws from
                        // dDate1, plus the loan itself when its own date falls in the period.
                        nTotalIncurred = (__Float)(nTransAmt + this.AddPayDraw(nTransNo, Rt.CToD(CoreFn.Space(10)), oServer, "LO"));
                        nAmtIncurred = (__Float)this.AddPayDraw(nTransNo, dDate1, oServer, "LO");
                        if (dTransDate >= dDate1 && dTransDate <= dDate2)
                        {
                            nAmtIncurred = nAmtIncurred + nTransAmt;
                        }
                        // Payments come from oEopnKsh with the default type filter, once over all
                        // time and once for the period only.
                        nAmtPaid = (__Float)this.AddPayDraw(nTransNo, Rt.CToD(CoreFn.Space(10)), oEopnKsh);
                        nPayment = (__Float)this.AddPayDraw(nTransNo, dDate1, oEopnKsh);
                        // Paid is capped at incurred and the excess comes off the in-period
                        // payment. For example, total 1000, paid 1200 and in-period 300 give paid
                        // 1000 and payment 100; with no in-period payment only the cap applies.
                        if (nAmtPaid > nTotalIncurred)
                        {
                            if (nPayment != (__Float)0)
                            {
                                nPayment = nPayment - (nAmtPaid - nTotalIncurred);
                            }
                            nAmtPaid = nTotalIncurred;
                        }
                        // The opening balance is what was incurred before the period minus what
                        // was paid before it. For example, total 1000, in-period 200, and paid 600
                        // of which 100 fell in the period give 1000-200-500 = 300.
                        nAmtBal = nTotalIncurred - nAmtIncurred - (nAmtPaid - nPayment);
                        // These period sums are added before the activity test below, so they
                        // include loans that later get no row.
                        if (__Usual.__InexactEquals(cTip, "C"))
                        {
                            nLBegBal = nLBegBal + nAmtBal;
                            nLIncurred = nLIncurred + nAmtIncurred;
                            nLPayments = nLPayments + nPayment;
                        }
                        else
                        {
                            nMBegBal = nMBegBal + nAmtBal;
                            nMIncurred = nMIncurred + nAmtIncurred;
                            nMPayments = nMPayments + nPayment;
                        }
                        // Outstanding uses the capped paid amount, before the forgiveness check
                        // can set it to zero.
                        nOutstanding = nTotalIncurred - nAmtPaid;
                        // A loan with no in-period activity and nothing outstanding gets no row
                        // and adds nothing to nLoansTo or nDebtsTo.
                        if (nAmtIncurred != (__Float)0 || nPayment != (__Float)0 || nOutstanding != (__Float)0)
                        {
                            // All oLogHis lines for this account and cPlg are joined in order, so
                            // the fixed positions below can span line boundaries. With no match
                            // cInfo is 600 spaces, so every slice reads blank and both flags are
                            // off.
                            if ((bool)oLogHis.Seek(Rt.Str2((__Float)nFileNo, 7) + cPlg, false, false))
                            {
                                cInfo = (string)oLogHis.FIELDGET(FormSymbols._f17log);
                                oLogHis.Skip(1);
                                while (__Usual.__InexactEquals(oLogHis.FIELDGET(FormSymbols._f17ano), nFileNo) && __Usual.__InexactEquals(oLogHis.FIELDGET(FormSymbols._f17plg), cPlg) && !(bool)oLogHis.EoF)
                                {
                                    cInfo += (string)oLogHis.FIELDGET(FormSymbols._f17log);
                                    oLogHis.Skip(1);
                                }
                            }
                            else
                            {
                                cInfo = CoreFn.Space(600);
                            }
                            // Position 155 holding Y marks the loan forgiven, and positions 156 to
                            // 163 are read with SToD, which expects YYYYMMDD.
                            ldForgiveLoan = Rt.__StringEquals(CoreFn.SubStr3(cInfo, 155, 1), "Y");
                            dForgiveEffDate = Rt.SToD(CoreFn.SubStr3(cInfo, 156, 8));
                            if (ldForgiveLoan)
                            {
                                nOutstanding = (__Float)0;
                            }
                            // A forgiven loan is still listed, with zero outstanding, unless its
                            // forgiveness date is before dDate1; in that case it is dropped.
                            if (!ldForgiveLoan || !(dForgiveEffDate < dDate1))
                            {
                                aWinInfo = new __Array(new __Usual[0]);
                                // The row starts with the label (LOANS TO for tip C, LOANS BY
                                // otherwise), a blank key, the account and the tip. The amount,
                                // date, paid, remaining balance, in-period incurred and payment
                                // follow. LoanItemize reads element 1 as the key, 2 as the account
                                // and 13 as the transaction label.
                                Rt.AAdd(aWinInfo, !__Usual.__InexactEquals(cTip, "C") ? "LOANS BY" : "LOANS TO");
                                Rt.AAdd(aWinInfo, "");
                                Rt.AAdd(aWinInfo, nFileNo);
                                Rt.AAdd(aWinInfo, cTip);
                                Rt.AAdd(aWinInfo, nTransAmt);
                                Rt.AAdd(aWinInfo, dTransDate);
                                Rt.AAdd(aWinInfo, nAmtPaid);
                                Rt.AAdd(aWinInfo, nTotalIncurred - nAmtPaid);
                                Rt.AAdd(aWinInfo, nAmtIncurred);
                                Rt.AAdd(aWinInfo, nPayment);
                                Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 51, 15));
                                Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 66, 15));
                                Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 81, 1));
                                // The transaction label joins the number and cPlg, so 1234 with
                                // 'A' gives '1234-A'.
                                Rt.AAdd(aWinInfo, CoreFn.LTrim(Rt.Str2((__Float)nTransNo, 7)) + "-" + CoreFn.AllTrim(cPlg));
                                Rt.AAdd(aWinInfo, cPgYr);
                                Rt.AAdd(aWinInfo, cCat);
                                // Eight numbers parsed from positions 82 through 153, alternating
                                // widths 6 and 12.
                                Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 82, 6)));
                                Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 88, 12)));
                                Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 100, 6)));
                                Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 106, 12)));
                                Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 118, 6)));
                                Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 124, 12)));
                                Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 136, 6)));
                                Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 142, 12)));
                                // The character at position 154 defaults to N when blank.
                                Rt.AAdd(aWinInfo, !Rt.Empty(CoreFn.SubStr3(cInfo, 154, 1)) ? CoreFn.SubStr3(cInfo, 154, 1) : "N");
                                Rt.AAdd(aWinInfo, GL.XLtoC(ldForgiveLoan));
                                Rt.AAdd(aWinInfo, dForgiveEffDate);
                                // repayment schedule
                                Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 200, 1));
                                // When position 200 is Y, twenty more fields follow. They include
                                // two SToD dates, the loan amount, and that amount plus in-period
                                // incurred minus paid.
                                if (Rt.__StringEquals(CoreFn.SubStr3(cInfo, 200, 1), "Y"))
                                {
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 201, 7));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 208, 38));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 246, 20));
                                    Rt.AAdd(aWinInfo, Rt.SToD(CoreFn.SubStr3(cInfo, 266, 8)));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 274, 15));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 289, 15));
                                    Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 304, 10)));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 314, 1));
                                    Rt.AAdd(aWinInfo, Rt.SToD(CoreFn.SubStr3(cInfo, 315, 8)));
                                    Rt.AAdd(aWinInfo, nTransAmt);
                                    Rt.AAdd(aWinInfo, nTransAmt + nAmtIncurred - nAmtPaid);
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 343, 38));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 381, 1));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 382, 100));
                                    Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 482, 10)));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 492, 1));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 493, 100));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 593, 1));
                                    Rt.AAdd(aWinInfo, Rt.Val(CoreFn.SubStr3(cInfo, 594, 10)));
                                    Rt.AAdd(aWinInfo, CoreFn.SubStr3(cInfo, 604, 100));
                                }
                                Rt.AAdd(aLoanArray, aWinInfo);
                                // Forgiven loans are listed but add nothing to the outstanding
                                // totals.
                                if (!ldForgiveLoan)
                                {
                                    if (__Usual.__InexactEquals(cTip, "C"))
                                    {
                                        nLoansTo = nLoansTo + nOutstanding;
                                    }
                                    else
                                    {
                                        nDebtsTo = nDebtsTo + nOutstanding;
                                    }
                                }
                            }
                        }
                    }
                }
                Rt.Send(oServer, "Skip", 1);
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Scans type DB records in oServer up to dDate2 in the current branch, like the loan scan.
    /// Payments come from oServer itself with the default AddPayDraw filter; there is no cap, no
    /// forgiveness and no log text. Debts with activity or a balance get a twelve-element row in
    /// aDebtArray. Tip E adds their outstanding amount to nDebtsBy, any other tip to nDebtsTo.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTip", "oServer" })]
    public virtual __Usual LoanCheck3(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cTip = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oServer = nArgs >= 2 ? args[1] : __Usual._NIL;
        uint nFileNo;
        string cDesc = "";
        __Array aWinInfo;
        __Float nTransAmt;
        __Date dTransDate;
        uint nTransNo;
        __Float nTotalIncurred, nAmtIncurred, nAmtPaid, nPayment, nAmtBal, nOutstanding;

        oFxHelp.CurrentText = "Checking for Debts";
        Rt.Send(oServer, "SetOrder", "TYPE");
        if ((bool)Rt.Send(oServer, "Seek", "DB", false, false))
        {
            while (__Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._otype), "DB") && !(bool)Rt.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                if ((__Date)Rt.Send(oServer, "FIELDGET", FormSymbols._odate) <= dDate2 && __Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._fbranch), GL.GLOnBRANCHNO))
                {
                    if (__Usual.__InexactEquals(Rt.Send(oServer, "FIELDGET", FormSymbols._obackref), 0))
                    {
                        nFileNo = (uint)Rt.Send(oServer, "FIELDGET", FormSymbols._oano);
                        nTransNo = (uint)Rt.Send(oServer, "FIELDGET", FormSymbols._otrans);
                        nTransAmt = (__Float)Rt.Send(oServer, "FIELDGET", FormSymbols._oamt);
                        cDesc = (string)Rt.Send(oServer, "FIELDGET", FormSymbols._odesc);
                        dTransDate = (__Date)Rt.Send(oServer, "FIELDGET", FormSymbols._odate);
                        // Incurred totals follow the loan rules: the debt amount plus linked
                        // DB-filtered draws, with in-period amounts from dDate1.
                        nTotalIncurred = (__Float)(nTransAmt + this.AddPayDraw(nTransNo, Rt.CToD(CoreFn.Space(10)), oServer, "DB"));
                        nAmtIncurred = (__Float)this.AddPayDraw(nTransNo, dDate1, oServer, "DB");
                        if (dTransDate >= dDate1 && dTransDate <= dDate2)
                        {
                            nAmtIncurred = nAmtIncurred + nTransAmt;
                        }
                        nAmtPaid = (__Float)this.AddPayDraw(nTransNo, Rt.CToD(CoreFn.Space(10)), oServer);
                        nPayment = (__Float)this.AddPayDraw(nTransNo, dDate1, oServer);
                        // When scanning the server named EOPN with tip E, payments on oRopnKsh
                        // against the same transaction number are added as well.
                        if (__Usual.__InexactEquals(Rt.IVarGet(__Usual.ToObject(oServer), "Name"), "EOPN") && __Usual.__InexactEquals(cTip, "E"))
                        {
                            nAmtPaid = nAmtPaid + (__Float)this.AddPayDraw(nTransNo, Rt.CToD(CoreFn.Space(10)), oRopnKsh);
                            nPayment = nPayment + (__Float)this.AddPayDraw(nTransNo, dDate1, oRopnKsh);
                        }
                        // Opening balance and outstanding are worked out as for loans. For
                        // example, total 500, in-period incurred 0, and paid 300 of which 100 fell
                        // in the period give an opening balance of 300 and 200 outstanding.
                        nAmtBal = nTotalIncurred - nAmtIncurred - (nAmtPaid - nPayment);
                        nOutstanding = nTotalIncurred - nAmtPaid;
                        if (nAmtIncurred != (__Float)0 || nPayment != (__Float)0 || nOutstanding != (__Float)0)
                        {
                            aWinInfo = new __Array(new __Usual[0]);
                            // The label is DEBTS BY for tip E and DEBTS TO otherwise; element 6 is
                            // the opening balance and element 9 the outstanding amount.
                            Rt.AAdd(aWinInfo, !__Usual.__InexactEquals(cTip, "E") ? "DEBTS TO" : "DEBTS BY");
                            Rt.AAdd(aWinInfo, CoreFn.Space(1));
                            Rt.AAdd(aWinInfo, nFileNo);
                            Rt.AAdd(aWinInfo, cTip);
                            Rt.AAdd(aWinInfo, cDesc);
                            Rt.AAdd(aWinInfo, nTransAmt);
                            Rt.AAdd(aWinInfo, nAmtBal);
                            Rt.AAdd(aWinInfo, nAmtIncurred);
                            Rt.AAdd(aWinInfo, nPayment);
                            Rt.AAdd(aWinInfo, nOutstanding);
                            // The suffix is read from oLogHis on whatever record that file is
                            // positioned at, since this method does not seek it.
                            Rt.AAdd(aWinInfo, CoreFn.LTrim(Rt.Str2((__Float)nTransNo, 7)) + "-" + CoreFn.AllTrim((string)oLogHis.FIELDGET(FormSymbols._f17plg)));
                            Rt.AAdd(aWinInfo, dTransDate);
                            Rt.AAdd(aDebtArray, aWinInfo);
                            if (__Usual.__InexactEquals(cTip, "E"))
                            {
                                nDebtsBy = nDebtsBy + nOutstanding;
                            }
                            else
                            {
                                nDebtsTo = nDebtsTo + nOutstanding;
                            }
                        }
                    }
                }
                Rt.Send(oServer, "Skip", 1);
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Appends one oDclxxx row for a loan row built by LoanCheck2, re-reading the loan's
    /// transaction from oXopn and its contact from oMasSup and oMaster. Unlike Itemize, it prefers
    /// a state id over the federal id for organisations and uses cLoanCat as the report form. It
    /// also removes commas from most text columns.
    /// </summary>
    [ClipperCallingConvention(new string[] { "aTemArr", "oXopn" })]
    public virtual __Usual LoanItemize(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual aTemArr = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual oXopn = nArgs >= 2 ? args[1] : __Usual._NIL;
        string cFType = "";
        string cKey = "";
        int nFileNo;
        string cRegNO = "";
        string cName = "";
        string cOcc = "";
        string cType = "";
        string cForm = "";
        __Date wTransDate = default;
        string cRptForm = "";
        string cPgYr = "";
        string cCCode = "";
        string cPurp = "";
        string cRelation = "";
        uint nRecno = default, nDash;
        string cTrans = "";
        string cDRef = "";
        string cCRef = "";
        string cChild = "";
        string cCandInf = "";

        // Element 1, which is blank in LoanCheck2 rows, is the starting key and is replaced by the
        // master key when the account is found. Element 2 is the account number.
        cKey = (string)((__Array)aTemArr)[1];
        nFileNo = (int)((__Array)aTemArr)[2];
        cRelation = CoreFn.Space(0);
        cRegNO = CoreFn.Space(0);
        cName = CoreFn.Space(0);
        cOcc = CoreFn.Space(0);
        cCandInf = CoreFn.Space(24);
        // The shared address globals are cleared first, with the employer width at 40 here rather
        // than 34.
        GL.C_EMPL = CoreFn.Space(40);
        GL.C_ADDR1 = CoreFn.Space(34);
        GL.C_ADDR2 = CoreFn.Space(34);
        GL.C_CITY = CoreFn.Space(20);
        GL.C_STATE = CoreFn.Space(2);
        GL.C_ZIP = CoreFn.Space(10);
        if ((bool)oMasSup.Seek(nFileNo, false, false))
        {
            cCandInf = (string)oMasSup.FIELDGET(FormSymbols._fcandinfo);
        }
        if (!(bool)oMaster.Seek(nFileNo, false, false))
        {
            cName = CoreFn.LTrim(Rt.Str2((__Float)nFileNo, 7)) + "Not Found";
        }
        else
        {
            cKey = (string)oMaster.FIELDGET(FormSymbols._fkey);
            if (CoreFn.Instr(cKey, "15"))
            {
                cRelation = "IND";
                cName = GL.XMakeName((string)oMaster.FIELDGET(FormSymbols._fpref), (string)oMaster.FIELDGET(FormSymbols._ffirst), (string)oMaster.FIELDGET(FormSymbols._fmiddle), (string)oMaster.FIELDGET(FormSymbols._flast), (string)oMaster.FIELDGET(FormSymbols._fsuff), 0, nStyle);
                cFType = CoreFn.SubStr3(cCandInf, 24, 1);
                if (Rt.__StringEquals(cFType, "N") || Rt.__StringEquals(cFType, "F"))
                {
                    cRelation = "CAN";
                }
                // After the home address is loaded, a first address line equal to the employer
                // text (ignoring case) is replaced by the second line.
                GL.XCAddr(oMaster, "H");
                if (Rt.__StringEquals(CoreFn.Upper(GL.C_EMPL), CoreFn.Upper(GL.C_ADDR1)))
                {
                    GL.C_ADDR1 = GL.C_ADDR2;
                    GL.C_ADDR2 = CoreFn.Space(0);
                }
                cOcc = (string)oMaster.FIELDGET(FormSymbols._foccu);
            }
            else if (Rt.__StringEquals(cKey, "2"))
            {
                // organization or committee
                cName = (string)oMaster.FIELDGET(FormSymbols._fcompany);
                GL.XCAddr(oMaster, "T");
                // The state id is tried first and the federal id only when it is empty. A
                // non-empty id then makes an otherwise unmapped type COM.
                cRegNO = GL.XGetStateID(oMaster);
                if (Rt.Empty(cRegNO))
                {
                    cRegNO = GL.XGetFedID(oMaster);
                }
                cFType = (string)oMaster.FIELDGET(FormSymbols._ftype);
                if (Rt.__StringEquals(cFType, "N") || Rt.__StringEquals(cFType, "F"))
                {
                    cRelation = "CAN";
                }
                else if (Rt.__StringEquals(cFType, "O") || Rt.__StringEquals(cFType, "Y") || Rt.__StringEquals(cFType, "S") || Rt.__StringEquals(cFType, "G"))
                {
                    cRelation = "PTY";
                }
                else if (Rt.__StringEquals(cFType, "I"))
                {
                    cRelation = "IND";
                }
                else if (Rt.__StringEquals(cFType, "M") || Rt.__StringEquals(cFType, "P") || Rt.__StringEquals(cFType, "M") || Rt.__StringEquals(cFType, "K") || Rt.__StringEquals(cFType, "U"))
                {
                    cRelation = "PAC";
                }
                else if (Rt.__StringEquals(cFType, "B") || Rt.__StringEquals(cFType, "Z") || !Rt.Empty(cRegNO))
                {
                    cRelation = "COM";
                }
                else
                {
                    cRelation = "ORG";
                }
                if (Rt.__StringEquals(cFType, "L"))
                {
                    cOcc = "Partnership";
                }
            }
            else
            {
                cRelation = "ORG";
                cFType = CoreFn.SubStr3(cCandInf, 24, 1);
                if (Rt.__StringEquals(cFType, "N") || Rt.__StringEquals(cFType, "F"))
                {
                    cRelation = "CAN";
                }
                cName = (string)oMaster.FIELDGET(FormSymbols._flookup);
                GL.C_ADDR1 = (string)oMaster.FIELDGET(FormSymbols._faddr1);
                GL.C_CITY = (string)oMaster.FIELDGET(FormSymbols._fcity);
                GL.C_STATE = (string)oMaster.FIELDGET(FormSymbols._fstate);
                GL.C_ZIP = (string)oMaster.FIELDGET(FormSymbols._fzip);
            }
        }
        GL.C_ZIP = (string)GL.XStrTran(GL.C_ZIP, "-", CoreFn.Space(0));
        // Element 13 holds 'number-cPlg'. The part before the first dash is padded to seven
        // columns with spaces to form the Seek key, so '1234-A' becomes '   1234'.
        cTrans = (string)((__Array)aTemArr)[13];
        nDash = CoreFn.At2("-", cTrans);
        if (nDash != 0)
        {
            cTrans = Rt.PadL(CoreFn.SubStr3((string)((__Array)aTemArr)[13], 1, nDash - 1), 7, " ");
        }
        __Float nTransVal = default;
        // Seek uses oXopn's current order. On a miss, type and form stay empty, date, amount and
        // record number keep their default values, and a message box names the transaction and the
        // server.
        if ((bool)Rt.Send(oXopn, "Seek", cTrans, false, false))
        {
            cType = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._otype);
            wTransDate = (__Date)Rt.Send(oXopn, "FIELDGET", FormSymbols._odate);
            cRptForm = cLoanCat;
            cPgYr = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._opgyr);
            cCCode = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ocode);
            cForm = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._occi);
            nTransVal = (__Float)Rt.Send(oXopn, "FIELDGET", FormSymbols._oamt);
            nRecno = (uint)Rt.IVarGet(__Usual.ToObject(oXopn), "Recno");
        }
        else
        {
            GL.MsgBox("Can't find Transaction " + cTrans, (__Usual)"Loan Itemize: " + Rt.IVarGet(__Usual.ToObject(oXopn), "Name"));
        }
        // _otrans2 and the fields after it are read from wherever the Seek left oXopn.
        cChild = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._otrans2);
        if (!Rt.Empty(cChild))
        {
            cChild = "-" + cChild;
        }
        cTrans = CoreFn.RTrim(Rt.PadL(cTrans, 7, "0") + cChild);
        cDRef = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._odr);
        cCRef = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ocr);
        cPurp = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._odesc);
        if (!Rt.Empty(Rt.Send(oXopn, "FIELDGET", FormSymbols._ocommnt)))
        {
            if (!CoreFn.Instr((string)Rt.Send(oXopn, "FIELDGET", FormSymbols._occi), "VW"))
            {
                cPurp = (string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ocommnt);
            }
        }
        if (Rt.Empty(GL.C_ADDR1) && !Rt.Empty(GL.C_ADDR2))
        {
            GL.C_ADDR1 = GL.C_ADDR2;
            GL.C_ADDR2 = CoreFn.Space(0);
        }
        oDclxxx.NoLockAppend();
        oDclxxx.FIELDPUT(FormSymbols._key, cKey);
        oDclxxx.FIELDPUT(FormSymbols._filenum, Rt.Str2((__Float)nFileNo, 7));
        // StrTran with two arguments deletes every comma, so 'Main St, Suite 2' becomes 'Main St
        // Suite 2'.
        oDclxxx.FIELDPUT(FormSymbols._regnum, Rt.StrTran(cRegNO, ","));
        oDclxxx.FIELDPUT(FormSymbols._name, Rt.StrTran(cName, ","));
        oDclxxx.FIELDPUT(FormSymbols._address1, Rt.StrTran(GL.C_ADDR1, ","));
        oDclxxx.FIELDPUT(FormSymbols._address2, Rt.StrTran(GL.C_ADDR2, ","));
        oDclxxx.FIELDPUT(FormSymbols._city, Rt.StrTran(GL.C_CITY, ","));
        oDclxxx.FIELDPUT(FormSymbols._state, GL.C_STATE);
        oDclxxx.FIELDPUT(FormSymbols._zip, GL.C_ZIP);
        oDclxxx.FIELDPUT(FormSymbols._occupation, Rt.StrTran(cOcc, ","));
        oDclxxx.FIELDPUT(FormSymbols._employer, Rt.StrTran(GL.C_EMPL, ","));
        oDclxxx.FIELDPUT(FormSymbols._type, cType);
        oDclxxx.FIELDPUT(FormSymbols._form, cForm);
        oDclxxx.FIELDPUT(FormSymbols._itemdate, wTransDate);
        oDclxxx.FIELDPUT(FormSymbols._amount, nTransVal);
        oDclxxx.FIELDPUT(FormSymbols._rptform, cRptForm);
        oDclxxx.FIELDPUT(FormSymbols._election, cPgYr);
        oDclxxx.FIELDPUT(FormSymbols._itemcode, Rt.StrTran(cCCode, ","));
        oDclxxx.FIELDPUT(FormSymbols._purpose, Rt.StrTran(cPurp, ","));
        oDclxxx.FIELDPUT(FormSymbols._category, cRelation);
        oDclxxx.FIELDPUT(FormSymbols._record, nRecno);
        oDclxxx.FIELDPUT(FormSymbols._trans, cTrans);
        oDclxxx.FIELDPUT(FormSymbols._drcode, Rt.StrTran(cDRef, ","));
        oDclxxx.FIELDPUT(FormSymbols._crcode, Rt.StrTran(cCRef, ","));
        return __Usual._NIL;
    }

    /// <summary>
    /// Sums the amounts of records for the account on oXopn's current record, in the current branch
    /// and dated in the same calendar year as dDate2. It walks FILE order from the account's first
    /// record up to and including the current record, then sets DATE order and returns to the
    /// starting record.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oXopn" })]
    public virtual __Usual StateYTD(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oXopn = nArgs >= 1 ? args[0] : __Usual._NIL;
        uint sAno;
        string cOrder = "";
        int nRecno;
        __Float nSum = (__Float)0;
        bool lWriteIt;

        cOrder = (string)Rt.Send(oXopn, "OrderInfo", DBOI_NAME);
        // The starting record number marks where the walk stops and where the cursor returns.
        nRecno = (int)Rt.IVarGet(__Usual.ToObject(oXopn), "Recno");
        sAno = (uint)Rt.Send(oXopn, "FIELDGET", FormSymbols._oano);

        // The order is switched only when it is not already FILE.
        if (cOrder != "FILE")
        {
            Rt.Send(oXopn, "SetOrder", "FILE");
        }

        // The Seek key is the account number in seven columns, so 57 becomes '     57'.
        if ((bool)Rt.Send(oXopn, "Seek", Rt.Str2((__Float)sAno, 7), false, false))
        {
            while (__Usual.__InexactEquals(sAno, Rt.Send(oXopn, "FIELDGET", FormSymbols._oano)) && !(bool)Rt.IVarGet(__Usual.ToObject(oXopn), "EoF"))
            {
                if (__Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._fbranch), GL.GLOnBRANCHNO) && Rt.Year((__Date)Rt.Send(oXopn, "FIELDGET", FormSymbols._odate)) == Rt.Year(dDate2))
                {
                    lWriteIt = true;
                    // Excluded are child P records whose _ochtype is PS or RA, types found within
                    // '/M /PL/EA' such as 'M ', 'PL' or 'EA', and records with no category.
                    if (__Usual.__InexactEquals(Rt.Send(oXopn, "FIELDGET", FormSymbols._ochild), "P") && CoreFn.Instr((string)Rt.Send(oXopn, "FIELDGET", FormSymbols._ochtype), "PS/RA"))
                    {
                        lWriteIt = false;
                    }
                    else if (CoreFn.Instr((string)Rt.Send(oXopn, "FIELDGET", FormSymbols._otype), "/M /PL/EA"))
                    {
                        lWriteIt = false;
                    }
                    else if (Rt.Empty(Rt.Send(oXopn, "FIELDGET", FormSymbols._ocat)))
                    {
                        lWriteIt = false;
                    }
                    if (lWriteIt)
                    {
                        nSum = (__Float)((__Usual)nSum + Rt.Send(oXopn, "FIELDGET", FormSymbols._oamt));
                    }
                }
                // The stop test comes after the sum, so the starting record is counted before the
                // loop ends. If that record is not reached, the walk ends when the account changes
                // or the file ends.
                if (__Usual.__InexactEquals(nRecno, Rt.IVarGet(__Usual.ToObject(oXopn), "Recno")))
                {
                    break;
                }
                Rt.Send(oXopn, "Skip", 1);
            }
        }
        // The saved cOrder is used only for the check above; the server ends on DATE order.
        Rt.Send(oXopn, "SetOrder", "DATE");
        Rt.Send(oXopn, "GoTo", nRecno);
        return nSum;
    }

    /// <summary>
    /// Loads the trimmed address of oMaster's current record into the GL.C_* globals, and, when
    /// lPACNameEmpl is true, the composed name into GL.C_EMPL. If that record's title lacks TREAS,
    /// it seeks oMastr2 by the record's _fano value. It switches to that record's name and address
    /// when lSecondary is set or its title contains TREAS, provided one of its address fields is
    /// non-blank. The caller must position oMaster first.
    /// </summary>
    [ClipperCallingConvention(new string[] { "lPACNameEmpl" })]
    public virtual __Usual TreasAddr(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual lPACNameEmpl = nArgs >= 1 ? args[0] : __Usual._NIL;
        try
        {
            Rt.Default(ref lPACNameEmpl, false);
            int nMasterRecno;

            nMasterRecno = (int)oMaster.FIELDGET(FormSymbols._fano);
            if ((bool)lPACNameEmpl)
            {
                GL.C_EMPL = GL.XMakeName((string)oMaster.FIELDGET(FormSymbols._fpref), (string)oMaster.FIELDGET(FormSymbols._ffirst), (string)oMaster.FIELDGET(FormSymbols._fmiddle), (string)oMaster.FIELDGET(FormSymbols._flast), (string)oMaster.FIELDGET(FormSymbols._fsuff), 40, 0x02);
            }

            GL.C_ADDR1 = CoreFn.AllTrim((string)oMaster.FIELDGET(FormSymbols._faddr1));
            GL.C_ADDR2 = CoreFn.AllTrim((string)oMaster.FIELDGET(FormSymbols._faddr2));
            GL.C_CITY = CoreFn.AllTrim((string)oMaster.FIELDGET(FormSymbols._fcity));
            GL.C_STATE = CoreFn.AllTrim((string)oMaster.FIELDGET(FormSymbols._fstate));
            GL.C_ZIP = CoreFn.AllTrim((string)oMaster.FIELDGET(FormSymbols._fzip));
            if (!CoreFn.Instr("TREAS", CoreFn.Upper((string)oMaster.FIELDGET(FormSymbols._ftitle))))
            {
                if ((bool)oMastr2.Seek(nMasterRecno, false, false))
                {
                    // Concatenating the five fields and testing Empty means a secondary record
                    // with every address field blank is ignored.
                    if ((lSecondary || CoreFn.Instr("TREAS", CoreFn.Upper((string)oMastr2.FIELDGET(FormSymbols._ftitle))))
                        && !Rt.Empty(oMastr2.FIELDGET(FormSymbols._faddr1) + oMastr2.FIELDGET(FormSymbols._faddr2) + oMastr2.FIELDGET(FormSymbols._fcity) + oMastr2.FIELDGET(FormSymbols._fstate) + oMastr2.FIELDGET(FormSymbols._fzip)))
                    {
                        if ((bool)lPACNameEmpl)
                        {
                            GL.C_EMPL = GL.XMakeName((string)oMastr2.FIELDGET(FormSymbols._fpref), (string)oMastr2.FIELDGET(FormSymbols._ffirst), (string)oMastr2.FIELDGET(FormSymbols._fmiddle), (string)oMastr2.FIELDGET(FormSymbols._flast), (string)oMastr2.FIELDGET(FormSymbols._fsuff), 40, 0x02);
                        }
                        GL.C_ADDR1 = CoreFn.AllTrim((string)oMastr2.FIELDGET(FormSymbols._faddr1));
                        GL.C_ADDR2 = CoreFn.AllTrim((string)oMastr2.FIELDGET(FormSymbols._faddr2));
                        GL.C_CITY = CoreFn.AllTrim((string)oMastr2.FIELDGET(FormSymbols._fcity));
                        GL.C_STATE = CoreFn.AllTrim((string)oMastr2.FIELDGET(FormSymbols._fstate));
                        GL.C_ZIP = CoreFn.AllTrim((string)oMastr2.FIELDGET(FormSymbols._fzip));
                    }
                }
            }
            return __Usual._NIL;
        }
        finally
        {
            // Writes the defaulted flag back into the argument array.
            if (nArgs >= 1)
                args[0] = lPACNameEmpl;
        }
    }
}
