/*
 * Holds the shared state of a partial print class and two methods that total amount fields from
 * database servers. AddPayDraw seeks a server by back-reference and sums amounts for the records
 * in that key group that fall in a date range, match the current branch and pass a type filter.
 * CandYTD scans every record of oLogHis, picks candidate entries by a tag cut from a log field,
 * and for each one seeks refundsFile and sums that group's matching amounts. On a normal return
 * both methods put back the order and record number they found on the searched server, so the
 * caller's position is kept. AddPayDraw reads dDate2, so that field must be set before it is
 * called.
 */
using solreTor.bBrowser;
using solreTor.bServer;
using ZipCodes;
using VO;
using VORDDClasses;
using XSharp;
using XSharp.VO;

public partial class FECPrintBase : XPrintBase {
    protected __Date dDate1;



    /// <summary>
    /// Inclusive upper bound on the _odate field in AddPayDraw; dDate1 is not read by the methods
    /// here.
    /// </summary>
    protected __Date dDate2;



    protected string cCycle;



    protected __Date dElDate;



    protected string cElCode;



    protected __Float nBegBal;



    protected __Float nYrBegBal;



    protected unsafe void* pHandle;



    protected bool lAudit;



    protected bool lMillionaire;



    protected string cPrimary;



    protected string cGeneral;



    protected string cRefundExp;



    protected __Float nPGross;



    protected __Float nGGross;



    protected __Float nPCand;



    protected __Float nGCand;



    protected __Float nExpItemize;



    protected __Float nContItemize;



    protected XUseFile oMaster;



    protected XUseFile SupplementFile;



    protected XUseFile oRopnKsh;



    /// <summary>
    /// Searched by CandYTD under the "FILE" order, using a key built from a number padded to seven
    /// characters.
    /// </summary>
    protected XUseFile refundsFile;



    protected XUseFile ComFile;



    protected XUseFile oMastr2;



    protected XUseFile DeclarationFile;



    /// <summary>
    /// Walked from top to end by CandYTD, which leaves it at end of file afterward.
    /// </summary>
    protected XUseFile oLogHis;



    protected XUseFile oGlaKsh;



    protected XFixedText oFxHelp;



    protected XProgressBar oPrintBar;



    protected __Date dJanuary1;



    protected __Date dCycleStart;



    protected __Date dCycleEnd;



    protected string cForm;



    protected __Array aFedShare;



    protected __Array aF3ZArray;



    protected __Array aH2Array;



    protected __Array aSchCArray;



    protected __Array aSchDArray;



    protected __Array a21Tally;



    protected __Array aActivity;



    protected __Float nPTotal;



    protected __Float nGTotal;



    protected string cCommID;



    protected __Float nDebtsBy;



    protected __Float nDebtsTo;



    protected __Float nDTotal;



    protected __Float nCTotal;



    protected XFixedText oFxRcpt;



    protected XFixedText oFxDisb;



    protected __Float TCONTS;



    protected __Float TDISB;



    protected __Float YCONTS;



    protected __Float YDISB;



    protected __Float YECONTS;



    protected __Float YEDISB;



    protected __Float M11AI;



    protected __Float M11A;



    protected __Float M11B;



    protected __Float M11C;



    protected __Float M11D;



    protected __Float M12;



    protected __Float M13;



    protected __Float M13A;



    protected __Float M13B;



    protected __Float M14;



    protected __Float M15;



    protected __Float M16;



    protected __Float M17;



    protected __Float M18;



    protected __Float M19A;



    protected __Float M19B;



    protected __Float M20A;



    protected __Float M20B;



    protected __Float M20C;



    protected __Float M21;



    protected __Float M18A;



    protected __Float M21AI;



    protected __Float M21AII;



    protected __Float M21B;



    protected __Float M22;



    protected __Float M23;



    protected __Float M24;



    protected __Float M25;



    protected __Float M26;



    protected __Float M27;



    protected __Float M28A;



    protected __Float M28B;



    protected __Float M28C;



    protected __Float M29;



    protected __Float M30AI;



    protected __Float M30AII;



    protected __Float M30B;



    protected __Float Y11AI;



    protected __Float Y11A;



    protected __Float Y11B;



    protected __Float Y11C;



    protected __Float Y11D;



    protected __Float Y12;



    protected __Float Y13;



    protected __Float Y13A;



    protected __Float Y13B;



    protected __Float Y14;



    protected __Float Y15;



    protected __Float Y16;



    protected __Float YtdLine17;



    protected __Float YtdLine18;



    protected __Float Y19A;



    protected __Float Y19B;



    protected __Float Y20A;



    protected __Float Y20B;



    protected __Float Y20C;



    protected __Float Y21;



    protected bool lElSplit;



    protected __Float Total11AI;



    protected __Float Total11A;



    protected __Float Total11B;



    protected __Float Total11C;



    protected __Float Total11D;



    protected __Float Total12;



    protected __Float Total13;



    protected __Float Total13A;



    protected __Float Total13B;



    protected __Float Total14;



    protected __Float Total15;



    protected __Float Total16;



    protected __Float Total17;



    protected __Float Total18;



    protected __Float Total19A;



    protected __Float Total19B;



    protected __Float Total20A;



    protected __Float Total20B;



    protected __Float Total20C;



    protected __Float Total21;



    protected __Float Y18A;



    protected __Float Y21AI;



    protected __Float Y21AII;



    protected __Float YtdLine21B;



    protected __Float Y22;



    protected __Float YtdLine23;



    protected __Float YtdLine24;



    protected __Float Y25;



    protected __Float Y26;



    protected __Float Y27;



    protected __Float Y28A;



    protected __Float Y28B;



    protected __Float Y28C;



    protected __Float Y29;



    protected __Float Y30AI;



    protected __Float Y30AII;



    protected __Float Y30B;



    protected __Float M17AI;



    protected __Float M17A;



    protected __Float M17B;



    protected __Float M17C;



    protected __Float M17D;



    protected __Float M27A;


    
    
    protected __Float M27B;



    protected __Float Y17AI;



    protected __Float Y17A;



    protected __Float Y17B;



    protected __Float Y17C;



    protected __Float Y17D;



    protected __Float Y27A;



    protected __Float Y27B;



    protected __Float MLBegin;



    protected __Float MonthLine1;



    protected __Float MonthLine1A;



    protected __Float MonthLine2;



    protected __Float MonthLine4A;



    protected __Float ML4B;



    protected __Float MonthLine4C;



    protected __Float MonthLine4D;



    protected __Float MonthLine5;



    protected __Float YLBegin;



    protected __Float YtdLine1;



    protected __Float YtdLine1A;



    protected __Float YtdLine2;



    protected __Float YL4A;



    protected __Float YL4B;



    protected __Float YL4C;



    protected __Float YtdLine4D;



    protected __Float YtdLine5;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nBackRef", "dStart", "oServer", "cType" })]
    public virtual __Usual AddPayDraw(params __Usual[] x)
    {
        // Clipper calling convention: missing trailing arguments become NIL rather than raising an
        // error.
        int nArgs = x != null ? x.Length : 0;
        var nBackRef = nArgs >= 1 ? x[0] : __Usual._NIL;
        var dStart = nArgs >= 2 ? x[1] : __Usual._NIL;
        var oServer = nArgs >= 3 ? x[2] : __Usual._NIL;
        var cType = nArgs >= 4 ? x[3] : __Usual._NIL;
        try {
            uint nSavRecno;
            string cSavIndex = "";
            // A NIL cType becomes two spaces, which Empty treats as empty, so the type test below
            // falls back to accepting records with a non-empty _occi field.
            XSharp.RT.Functions.Default(ref cType, (__Usual)XSharp.Core.Functions.Space(2));
            // Record number and order are saved here and restored after the scan, because
            // switching to BACKREF and skipping moves the caller's server.
            nSavRecno = (uint)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Recno");
            cSavIndex = (string)XSharp.RT.Functions.Send(oServer, "OrderInfo", (__Usual)5);
            XSharp.RT.Functions.Send(oServer, "SetOrder", (__Usual)"BACKREF");
            __Float xAmount = 0;
            // Seek is called with soft seek off, so nothing is summed unless an exact key match
            // exists; xAmount then stays 0.
            if ((bool)XSharp.RT.Functions.Send(oServer, "Seek", nBackRef, (__Usual)false, (__Usual)false)) {
                // Under the BACKREF order, records with equal keys sit next to each other, so the
                // loop stops at the first record whose back-reference differs or at end of file.
                while ((__Usual.__InexactEquals(XSharp.RT.Functions.Send(oServer, "FIELDGET", (__Usual)FormSymbols._obackref), nBackRef)) && !(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oServer), "Eof")) {
                    // Dates are inclusive at both ends, from dStart through dDate2, and only
                    // records whose branch equals GLOnBRANCHNO count.
                    if ((XSharp.RT.Functions.Send(oServer, "FIELDGET", (__Usual)FormSymbols._odate) >= dStart) && ((__Date)XSharp.RT.Functions.Send(oServer, "FIELDGET", (__Usual)FormSymbols._odate) <= dDate2) && __Usual.__InexactEquals(XSharp.RT.Functions.Send(oServer, "FIELDGET", (__Usual)FormSymbols._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO)) {
                        // && binds tighter than ||: a record counts when its type equals cType, or
                        // when cType is empty and _occi is non-empty.
                        if (__Usual.__InexactEquals(XSharp.RT.Functions.Send(oServer, "FIELDGET", (__Usual)FormSymbols._otype), cType) || XSharp.RT.Functions.Empty(cType) && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.Send(oServer, "FIELDGET", (__Usual)FormSymbols._occi))) {
                            xAmount = (__Float)((__Usual)xAmount + XSharp.RT.Functions.Send(oServer, "FIELDGET", (__Usual)FormSymbols._oamt));
                        }
                    }
                    // The skip is outside the filters, so rejected records are still stepped over
                    // and the loop cannot stall.
                    XSharp.RT.Functions.Send(oServer, "Skip", (__Usual)1);
                }
            }
            XSharp.RT.Functions.Send(oServer, "SetOrder", (__Usual)cSavIndex);
            XSharp.RT.Functions.Send(oServer, "Goto", (__Usual)nSavRecno);
            // The sum goes through XFixFloat with argument 2 before it is returned, unlike
            // CandYTD, which returns its raw total.
            return ZipCodes.Functions.XFixFloat(xAmount, 2);
        }
        finally {
            // The finally block writes cType back into the argument array, so a by-reference
            // caller sees the two-space default when it passed NIL.
            if (nArgs >= 4) x[3] = cType;
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCandID", "cElection", "dTransDate" })]
    public virtual __Usual CandYTD(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        var cCandID = nArgs >= 1 ? x[0] : __Usual._NIL;
        var cElection = nArgs >= 2 ? x[1] : __Usual._NIL;
        var dTransDate = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Float xAmount;
        string cTag = "";
        string cSaveOrder = "";
        int nRecno;
        string cEarAno = "";
        xAmount = 0;
        // The current order and record are saved so refundsFile can be put back after seeking
        // under the "FILE" order.
        cSaveOrder = (string)refundsFile.OrderInfo((__Usual)5);
        nRecno = (int)refundsFile.RecNo;
        // The order is switched only when it differs, and the same test decides the restore at the
        // end.
        if (cSaveOrder != "FILE") {
            refundsFile.SetOrder((__Usual)"FILE");
        }
        oLogHis.GoTop();
        while (!(bool)oLogHis.EoF) {
            // Takes nine characters starting at position 18 (1-based) of the _f17log field as the
            // candidate tag.
            cTag = XSharp.Core.Functions.SubStr3((string)oLogHis.FIELDGET((__Usual)FormSymbols._f17log),18,9);
            // Only log records of tip "E" whose tag matches cCandID lead to a lookup.
            if (__Usual.__InexactEquals(oLogHis.FIELDGET((__Usual)FormSymbols._f17tip),"E") && __Usual.__InexactEquals(cTag,cCandID)) {
                __Float nLannoIn = (__Float)oLogHis.FIELDGET((__Usual)FormSymbols._f17ano);
                cEarAno = (string)oLogHis.FIELDGET((__Usual)FormSymbols._f17plg);
                // The key is the number right-aligned in seven characters, so 42 becomes five
                // spaces followed by "42".
                if ((bool)refundsFile.Seek(XSharp.RT.Functions.Str2(nLannoIn,7),false,false)) {
                    // Walks the contiguous run of records whose _oano equals the log number,
                    // stopping at a different number or end of file.
                    while ((__Usual.__InexactEquals(refundsFile.FIELDGET((__Usual)FormSymbols._oano), nLannoIn)) && !(bool)refundsFile.EoF) {
                        // A record counts only if its _oplg matches the log's _f17plg, its date is
                        // in the same calendar year as dTransDate and not after it, and its _opgyr
                        // equals cElection, giving a year-to-date figure.
                        if (__Usual.__InexactEquals(refundsFile.FIELDGET((__Usual)FormSymbols._oplg),cEarAno) && (XSharp.RT.Functions.Year((__Date)refundsFile.FIELDGET((__Usual)FormSymbols._odate)) == XSharp.RT.Functions.Year((__Date)dTransDate)) && (refundsFile.FIELDGET((__Usual)FormSymbols._odate) <= dTransDate) && __Usual.__InexactEquals(refundsFile.FIELDGET((__Usual)FormSymbols._opgyr),cElection)) {
                            // Within those records, amounts are added when _occi is non-empty or
                            // the type is "DB".
                            if ((!XSharp.RT.Functions.Empty(refundsFile.FIELDGET((__Usual)FormSymbols._occi))) || __Usual.__InexactEquals(refundsFile.FIELDGET((__Usual)FormSymbols._otype),"DB")) {
                                xAmount += (__Float)refundsFile.FIELDGET((__Usual)FormSymbols._oamt);
                            }
                        }
                        refundsFile.Skip((__Usual)1);
                    }
                }
                else {
                    // A failed seek shows a message box and the scan goes on; the number and the
                    // words are joined with no space between them.
                    ZipCodes.Functions.MsgBox((__Usual)((XSharp.RT.Functions.Str2(nLannoIn,7) + "not found")));
                }
            }
            oLogHis.Skip((__Usual)1);
        }
        if (cSaveOrder != "FILE") {
            refundsFile.SetOrder((__Usual)cSaveOrder);
        }
        // The saved record is restored after the order so the caller lands on the same row it
        // started from.
        refundsFile.GoTo((__Usual)nRecno);
        return (__Usual)xAmount;
    }
}
