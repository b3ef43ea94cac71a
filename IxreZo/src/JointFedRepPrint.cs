/*
 * Builds a joint federal/non-federal reconciliation report over disbursements in a date range.
 * PrinterExpose walks the date-ordered source file between the parent window's two dates and asks
 * H4Select for each record's amount. It appends each qualifying row to a temp file through
 * JointFedSrch. JointFedPrn then reads that temp file, splits each amount into a federal share and
 * a non-federal remainder, and prints detail rows, grand totals and per-event totals, optionally
 * mirroring detail rows to a comma-separated file. InitValues must run before PrinterExpose, since
 * it supplies every work area, the progress bar, the help text and the output file handle.
 * PostPageHeader prints the headings whose column positions match the constants used in
 * JointFedPrn.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

using VO;

using static ZipCodes.Functions;

public class JointFedRepPrint : XPrintBase {
    private bool lExcel; // Are we also pushing to Excel file?
    /// <summary>
    /// Path for the comma-separated output; InitValues opens it only when lExcel is true.
    /// </summary>
    private string cFileName;
    /// <summary>
    /// oIvTemxxx is the work file that JointFedSrch fills and JointFedPrn reads back; oIvEopnKsh is
    /// the source scanned by DATE and TRANS orders; oIvComKsh is searched with C- or E-prefixed
    /// codes; oIvMaster is passed to XClientName.
    /// </summary>
    private XUseFile oIvMaster, oIvRopnKsh, oIvEopnKsh, oIvTemxxx, oIvComKsh;
    private XProgressBar oPrintBar;
    private XFixedText oFxHelp;
    /// <summary>
    /// File handle from FCreate in InitValues; JointFedPrn writes every CSV line through it and
    /// closes it at the end of the report.
    /// </summary>
    private IntPtr pHandle;
    /// <summary>
    /// Positional arguments are handed unchanged to XPrintBase, which sets up the window, job name,
    /// output device and orientation used by the inherited printing members.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public JointFedRepPrint(params __Usual[] _args) : base(_args) {
        // Gives the field a non-null value until InitValues assigns the real name.
        cFileName = cFileName ?? "";
    }
    // Initialize the Report
    // [ cFileName | Name of excel file for output ]
    [ClipperCallingConvention(new string[] { "lExcel", "cFileName", "oMaster", "oRopnKsh", "oEopnKsh", "oComKsh", "oTemxxx", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] args)  {
        // Any argument not passed becomes NIL, so a short argument list still reaches the casts
        // below.
        int nArgs = args != null ? args.Length : 0;
        __Usual _Excel = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual _cFileName = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual _oMaster = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual _oRopnKsh = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual _oEopnKsh = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual _oComKsh = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual _oTemxxx = nArgs >= 7 ? args[6] : __Usual._NIL;
        __Usual _oPrintBar = nArgs >= 8 ? args[7] : __Usual._NIL;
        __Usual _oFxHelp = nArgs >= 9 ? args[8] : __Usual._NIL;
        // The casts turn the loosely typed arguments into the typed fields that the other methods
        // use directly, with no further checks.
        lExcel = (bool)_Excel;
        cFileName = (string)_cFileName;
        oIvMaster = (XUseFile)__Usual.ToObject(_oMaster);
        oIvRopnKsh = (XUseFile)__Usual.ToObject(_oRopnKsh);
        oIvEopnKsh = (XUseFile)__Usual.ToObject(_oEopnKsh);
        oIvComKsh = (XUseFile)__Usual.ToObject(_oComKsh);
        oIvTemxxx = (XUseFile)__Usual.ToObject(_oTemxxx);
        oPrintBar = (XProgressBar)__Usual.ToObject(_oPrintBar);
        oFxHelp = (XFixedText)__Usual.ToObject(_oFxHelp);
        if (lExcel) {
            // The file is created here but written only inside JointFedPrn, which first writes the
            // two header lines and then one line per dollar-format detail row.
            pHandle = FCreate((string)_cFileName, 0);
        }
        return __Usual._NIL;
    }
    // Print the joint federal/non-federal reconciliation report
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual JointFedPrn(params __Usual[] args)  {
        string cSeek = "";
        __Array aFIGroup, aFund, aDetails;
        // Running totals: nAmtTotal sums gross amounts, nNonFedTot sums the non-federal
        // remainders, and the other six sum the federal share of each fund column.
        __Float nChkAmt, nFedAmt, nNFAmt, nAmtTotal, nNonFedTot, nRaisTotal, nAdmTotal, nDirTotal, nExmTotal, nVotTotal, nCommTotal;
        string cFrm = "";
        nChkAmt = 0;
        nFedAmt = 0;
        nNFAmt = 0;
        nAmtTotal = 0;
        nNonFedTot = 0;
        nRaisTotal = 0;
        nAdmTotal = 0;
        nDirTotal = 0;
        nExmTotal = 0;
        nVotTotal = 0;
        nCommTotal = 0;
        ushort nFedCol, nPosAdm, nPosDir, nPosRai, nPosExm, nPosVot, nPosCom;
        uint nPos;
        bool lDollar;
        // Print columns for the six federal categories; PostPageHeader hard-codes the same
        // positions (108 to 158), so a change here must be made there too.
        nPosAdm = 108;
        nPosDir = 118;
        nPosRai = 128;
        nPosExm = 138;
        nPosVot = 148;
        nPosCom = 158;
        aDetails = new __Array(new __Usual[0]);
        // Detail rows, printed and CSV, appear only when the parent's FormatRBG value equals "D";
        // otherwise only the totals and event totals are printed.
        lDollar = __Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FormatRBG")), "Value"), "D");
        if (lExcel) {
            // Header of 14 CSV columns; each detail row below writes exactly 14 fields in the same
            // order.
            FWrite(pHandle, "Expense,,Event,,,,,,,Fund-,,Generic,Political\r\n");
            FWrite(pHandle, "Code,Payee,Code,Type,Date,Amount,Memo,Admin,Direct,Raising,Exempt,Voter,Comm.,Non-Fed\r\n");
        }
        cTitle = "Joint Federal/Non-Federal Reconciliation";
        oFxHelp.Buffer = "Generating Report";
        oPrintBar.UnitSize = 1;
        // Progress runs over every temp record, since the loop advances the bar once per record
        // whatever the format.
        oPrintBar.Range32 = new __Usual(new VO.Range(1, oIvTemxxx.RecCount));
        oPrintBar.Position = 1;
        oPrintBar.Show();
        aFIGroup = XFillShares();
        oIvTemxxx.GoTop();
        // The CODE order is required before FedShare and the Seek below look up cSeek keys in this
        // file.
        oIvComKsh.SetOrder("CODE");
        PageHeader();
        PostPageHeader();
        while (!(bool)oIvTemxxx.EoF) {
            if (lAbortPrint)
                break;
            // A new page is started when fewer than two lines remain; otherwise a thin rule
            // separates rows, skipped before the first record because nPageCnt is still zero.
            if (nLineNo>=nMaxLin-2) {
                PageHeader();
                PostPageHeader();
            } else if (nPageCnt>0) {
                DrawLineUnder(nLineNo,nBegCol,nLineNo,nEndCol,0.5);
                AddLine(1);
            }
            // Records with an event code are keyed "C"+event code; all others fall back to
            // "E"+expense code.
            if (!Empty(oIvTemxxx.FIELDGET(FormFieldSymbols._tlcode)))
                cSeek = (string)("C" + oIvTemxxx.FIELDGET(FormFieldSymbols._tlcode));
            else
                cSeek = (string)("E" + oIvTemxxx.FIELDGET(FormFieldSymbols._tcode));
            nChkAmt = (__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._tamt);
            // FedShare returns a two-element array: element 0 is the form code choosing the
            // federal column, element 1 is the federal share ratio.
            aFund = FedShare(aFIGroup,cSeek,oIvComKsh);
            cFrm = (string)aFund[0];
            // The federal part goes through a 9-wide, 2-decimal string and back, then is rounded;
            // e.g. 200.00 at ratio 0.25 gives 50.00 federal and 150.00 non-federal.
            nFedAmt = (__Float)Round(Val(Str3(nChkAmt*(__Float)aFund[1],9,2)),2);
            // Taking the remainder by subtraction keeps federal plus non-federal equal to the
            // gross amount on every row.
            nNFAmt = nChkAmt - nFedAmt;
            nAmtTotal += nChkAmt;
            nNonFedTot = nNonFedTot + nNFAmt;
            // Event totals are kept only when the key has text after its one-letter prefix.
            if (!Empty(SubStr2(cSeek,2))) {
                // The match uses the code without its C/E prefix, so "C12" and "E12" collect into
                // one row; AScan returns a 1-based position, or 0 when no row matches.
                nPos = AScan(aDetails, new __Usual(new CodeBlock(new Projector<__Usual, __Usual>(x => __Usual.__InexactEquals(((__Array)x)[0], SubStr2(cSeek,2))), " { |x| x[1] = SubStr2( cSeek, 2) }")));
                if (nPos == 0) {
                    // A new row holds code, description, gross total, six federal columns (Admin,
                    // Direct, Raising, Exempt, Voter, Comm.) and non-federal total, all starting
                    // at zero.
                    AAdd(aDetails, new __Array(new __Usual[] {SubStr2(cSeek,2),"* Not Found *",0,0,0,0,0,0,0,0}));
                    nPos = ALen(aDetails);
                    // The description stays "* Not Found *" unless the full prefixed key is found
                    // in oIvComKsh.
                    if ((bool)oIvComKsh.Seek(cSeek, false, false)) {
                        aDetails[(int)nPos-1,1] = RTrim((string)oIvComKsh.FIELDGET(FormFieldSymbols._fdesc));
                    }
                }
                // nPos is 1-based from AScan or ALen, hence the -1 when indexing the zero-based
                // array.
                aDetails[(int)nPos-1,2] = aDetails[(int)nPos-1,2] + nChkAmt;
                // Form codes map to slots 4 to 8 as DC, DF, EA, GV, PC; any other code, including
                // empty, counts as Admin in slot 3.
                if (__StringEquals(cFrm, "DC"))
                    aDetails[(int)nPos-1,4] = aDetails[(int)nPos-1,4] + nFedAmt;
                else if (__StringEquals(cFrm, "DF"))
                    aDetails[(int)nPos-1,5] = aDetails[(int)nPos-1,5] + nFedAmt;
                else if (__StringEquals(cFrm, "EA"))
                    aDetails[(int)nPos-1,6] = aDetails[(int)nPos-1,6] + nFedAmt;
                else if (__StringEquals(cFrm, "GV"))
                    aDetails[(int)nPos-1,7] = aDetails[(int)nPos-1,7] + nFedAmt;
                else if (__StringEquals(cFrm, "PC"))
                    aDetails[(int)nPos-1,8] = aDetails[(int)nPos-1,8] + nFedAmt;
                else
                    aDetails[(int)nPos-1,3] = aDetails[(int)nPos-1,3] + nFedAmt;
                aDetails[(int)nPos-1,9] = aDetails[(int)nPos-1,9] + nNFAmt;
            }
            // Same mapping for the grand totals, which also picks the print column for this row's
            // federal amount.
            if (__StringEquals(cFrm, "DF")) {
                nRaisTotal += nFedAmt;
                nFedCol = nPosRai;
            } else if (__StringEquals(cFrm, "DC")) {
                nDirTotal += nFedAmt;
                nFedCol = nPosDir;
            } else if (__StringEquals(cFrm, "EA")) {
                nExmTotal += nFedAmt;
                nFedCol = nPosExm;
            } else if (__StringEquals(cFrm, "GV")) {
                nVotTotal += nFedAmt;
                nFedCol = nPosVot;
            } else if (__StringEquals(cFrm, "PC")) {
                nCommTotal += nFedAmt;
                nFedCol = nPosCom;
            } else {
                nAdmTotal += nFedAmt;
                nFedCol = nPosAdm;
            }
            if (lDollar) {
                FcSay(nLineNo, nBegCol, oIvTemxxx.FIELDGET(FormFieldSymbols._tcode), __Usual._NIL, 1, false, false, 32);
                // The payee is reduced to fit before the event column; e.g. nBegCol of 2 gives a
                // width of 40-12 = 28.
                FcSay(nLineNo, nBegCol+10, XReduce((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tdesc), (uint)(40-(nBegCol+10)), true, false), __Usual._NIL, 1, false, false, 32);
                FcSay(nLineNo, 42, oIvTemxxx.FIELDGET(FormFieldSymbols._tlcode), __Usual._NIL, 1, false, false, 32);
                // Memo rows print the word "Memo" and skip the CCI column; other rows show the
                // original amount in parentheses when the temp amount differs from it.
                if (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype), "M ")) {
                    FcSay(nLineNo, 88, "Memo", __Usual._NIL, 1, false, false, 32);
                } else {
                    FcSay(nLineNo, 52, XSayCCI((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcci), false, 8), __Usual._NIL, 1, false, false, 32);
                    if (__Usual.__InexactNotEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt), oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2)))
                        FcSay(nLineNo, 88, "(" + XSharp.Core.Functions.LTrim(NtoC((__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2),10,2)) + ")", __Usual._NIL, 1, false, false, 32);
                }
                FcSay(nLineNo, 60, XSharp.RT.Functions.DToC((__Date)oIvTemxxx.FIELDGET(FormFieldSymbols._tdate)), __Usual._NIL, 1, false, false, 32);
                FnSay(nLineNo, 80, oIvTemxxx.FIELDGET(FormFieldSymbols._tamt), "9,999,999.99", 2, false, false, 32);
                // Guards the share column against dividing by a zero amount; the printed value is
                // a ratio such as 0.25, not a percentage.
                if (__Usual.__InexactNotEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt), 0))
                { 
                    FnSay(nLineNo,86, Round((__Usual)(nFedAmt / (__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._tamt)), 2), "99.99",2, false, false, 32);
                }
                FnSay(nLineNo,nFedCol,nFedAmt,"9,999,999.99",2, false, false, 32);
                FnSay(nLineNo,nEndCol,nNFAmt,"9,999,999.99",2, false, false, 32);
                // The CSV row mirrors the printed row, but the payee goes through CommaStr and the
                // CCI is widened to 10.
                if (lExcel) {
                    FWrite(pHandle, RTrim((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcode)) + ",");
                    FWrite(pHandle, RTrim(CommaStr((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tdesc))) + ",");
                    FWrite(pHandle, RTrim((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tlcode)) + ",");
                    FWrite(pHandle, RTrim(XSayCCI((string)oIvTemxxx.FIELDGET(FormFieldSymbols._tcci),false,10)) + ",");
                    FWrite(pHandle, XSharp.RT.Functions.DToC((__Date)oIvTemxxx.FIELDGET(FormFieldSymbols._tdate)) + ",");
                    FWrite(pHandle, XSharp.Core.Functions.LTrim(NtoC((__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._tamt),10,2)) + ",");
                    if (__Usual.__InexactEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._trdtype), "M ")) {
                        FWrite(pHandle, "Memo");
                    } else {
                        if (__Usual.__InexactNotEquals(oIvTemxxx.FIELDGET(FormFieldSymbols._tamt), oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2)))
                            FWrite(pHandle, "(" + XSharp.Core.Functions.LTrim(NtoC((__Float)oIvTemxxx.FIELDGET(FormFieldSymbols._tamt2),10,2)) + ")");
                    }
                    FWrite(pHandle, ",");
                    // The leading and trailing commas put the federal amount in exactly one of the
                    // six fund columns; e.g. DF writes two empty fields, the amount in Raising,
                    // then four empty fields.
                    if (__StringEquals(cFrm, "DC"))
                        FWrite(pHandle, "," + XSharp.Core.Functions.LTrim(NtoC(nFedAmt,10,2)) + ",,,,,");
                    else if (__StringEquals(cFrm, "DF"))
                        FWrite(pHandle, ",," + XSharp.Core.Functions.LTrim(NtoC(nFedAmt,10,2)) + ",,,,");
                    else if (__StringEquals(cFrm, "EA"))
                        FWrite(pHandle, ",,," + XSharp.Core.Functions.LTrim(NtoC(nFedAmt,10,2)) + ",,,");
                    else if (__StringEquals(cFrm, "GV"))
                        FWrite(pHandle, ",,,," + XSharp.Core.Functions.LTrim(NtoC(nFedAmt,10,2)) + ",,");
                    else if (__StringEquals(cFrm, "PC"))
                        FWrite(pHandle, ",,,,," + XSharp.Core.Functions.LTrim(NtoC(nFedAmt,10,2)) + ",");
                    else
                        FWrite(pHandle, XSharp.Core.Functions.LTrim(NtoC(nFedAmt,10,2)) + ",,,,,,");
                    FWrite(pHandle, XSharp.Core.Functions.LTrim(NtoC(nNFAmt,10,2)) + "\r\n");
                }
            }
            // Counts processed records; the separator test at the top of the loop relies on it.
            nPageCnt++;
            oPrintBar.Advance(1);
            oIvTemxxx.Skip(1);
        }
        // After an abort, no totals or event totals are printed, only an INTERRUPTED marker.
        if (!lAbortPrint) {
            if (nLineNo>=nMaxLin-2) {
                PageHeader();
                PostPageHeader();
            } else {
                AddLine(1);
                Midline(1);
            }
            FcSay(nLineNo, nBegCol, "TOTALS", __Usual._NIL, 1, true, false, 32);
            // The totals amount sits at column 84, while detail amounts print at 80.
            FnSay(nLineNo, 84, nAmtTotal,"9,999,999.99",2, true, false, 32);
            FnSay(nLineNo, nPosAdm, nAdmTotal, "9,999,999.99",2, true, false, 32);
            FnSay(nLineNo, nPosDir, nDirTotal, "9,999,999.99",2, true, false, 32);
            FnSay(nLineNo, nPosRai, nRaisTotal, "9,999,999.99",2, true, false, 32);
            FnSay(nLineNo, nPosExm, nExmTotal, "9,999,999.99",2, true, false, 32);
            FnSay(nLineNo, nPosVot, nVotTotal, "9,999,999.99",2, true, false, 32);
            FnSay(nLineNo, nPosCom, nCommTotal, "9,999,999.99",2, true, false, 32);
            FnSay(nLineNo, nEndCol, nNonFedTot, "9,999,999.99",2, true, false, 32);
            AddLine(1);
            Midline(1);
            AddLine(1);
            if (ALen(aDetails)!=0) {
                // Five lines are reserved so the "Event Totals" heading is not left alone at the
                // foot of a page.
                if (nLineNo>=nMaxLin-5) {
                    PageHeader();
                    PostPageHeader();
                }
                FcSay(nLineNo, nBegCol, "Event Totals", __Usual._NIL, 1, true, false, 3);
                AddLine(1);
                // Event rows print in first-seen order, as they were added during the scan.
                for (uint i=1; i <= ALen(aDetails); i++) {
                    if (nLineNo>=nMaxLin-2) {
                        PageHeader();
                        PostPageHeader();
                    }
                    FcSay(nLineNo, nBegCol, aDetails[(int)i-1,1], __Usual._NIL, 1, false, false, 32);
                    FcSay(nLineNo, 32, aDetails[(int)i-1,0], __Usual._NIL, 1, false, false, 32);
                    FnSay(nLineNo, 84, aDetails[(int)i-1,2], "9,999,999.99",2, false, false, 32);
                    FnSay(nLineNo, nPosAdm, aDetails[(int)i-1,3], "9,999,999.99",2, false, false, 32);
                    FnSay(nLineNo, nPosDir, aDetails[(int)i-1,4], "9,999,999.99",2, false, false, 32);
                    FnSay(nLineNo, nPosRai, aDetails[(int)i-1,5], "9,999,999.99",2, false, false, 32);
                    FnSay(nLineNo, nPosExm, aDetails[(int)i-1,6], "9,999,999.99",2, false, false, 32);
                    FnSay(nLineNo, nPosVot, aDetails[(int)i-1,7], "9,999,999.99",2, false, false, 32);
                    FnSay(nLineNo, nPosCom, aDetails[(int)i-1,8], "9,999,999.99",2, false, false, 32);
                    FnSay(nLineNo, nEndCol, aDetails[(int)i-1,9], "9,999,999.99",2, false, false, 32);
                    AddLine(1);
                }
                Midline(1);
            }
        } else {
            AddLine(1);
            FcSay(nLineNo, 10, "INTERRUPTED", __Usual._NIL, 2, true, false, 3);
        }
        // The footer and file close run on both normal and aborted runs.
        PageFooter("End of Report");
        if (lExcel)
            FClose(pHandle);
        return lSomethingPrinted;
    }
    // Update temp file
    // [ nTemAMt | New amount ]
    [ClipperCallingConvention(new string[] { "nTemAmt" })]
    public virtual __Usual JointFedSrch(params __Usual[] args)  {
        // Copies the current oIvEopnKsh record into a new temp record, so the caller must position
        // that file first.
        int nArgs = args != null ? args.Length : 0;
        __Usual nTemAMt = nArgs >= 1 ? args[0] : __Usual._NIL;
        string cDescr = "";
        // The payee name comes from the master file by account number.
        cDescr = XClientName((uint)oIvEopnKsh.FIELDGET(FormFieldSymbols._oano),oIvMaster,5);
        oIvTemxxx.NoLockAppend();
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tano, oIvEopnKsh.FIELDGET(FormFieldSymbols._oano));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tcode, oIvEopnKsh.FIELDGET(FormFieldSymbols._ocode));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tdate, oIvEopnKsh.FIELDGET(FormFieldSymbols._odate));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tcci, oIvEopnKsh.FIELDGET(FormFieldSymbols._occi));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tcat, oIvEopnKsh.FIELDGET(FormFieldSymbols._ocat));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tcr, oIvEopnKsh.FIELDGET(FormFieldSymbols._ocr));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tpgyr, oIvEopnKsh.FIELDGET(FormFieldSymbols._opgyr));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._trec, oIvEopnKsh.RecNo);
        oIvTemxxx.FIELDPUT(FormFieldSymbols._ttrans, oIvEopnKsh.FIELDGET(FormFieldSymbols._otrans));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tcheck, Str2((__Float)oIvEopnKsh.FIELDGET(FormFieldSymbols._ocheck),7));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tcommnt, oIvEopnKsh.FIELDGET(FormFieldSymbols._ocommnt));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tdesc, cDescr);
        // The temp amount is the amount passed by the caller, while the source record's own amount
        // goes to _tamt2; JointFedPrn compares the two to show the original in parentheses.
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tamt, nTemAMt);
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tamt2, oIvEopnKsh.FIELDGET(FormFieldSymbols._oamt));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._trdtype, oIvEopnKsh.FIELDGET(FormFieldSymbols._otype));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tchtype, oIvEopnKsh.FIELDGET(FormFieldSymbols._ochtype));
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tlcode, oIvEopnKsh.FIELDGET(FormFieldSymbols._oprog));
        // Stores the same C/E choice that JointFedPrn later makes when it builds cSeek.
        oIvTemxxx.FIELDPUT(FormFieldSymbols._tltr, (!Empty(oIvEopnKsh.FIELDGET(FormFieldSymbols._oprog)) ? "C" : "E"));
        return __Usual._NIL;
    }
    // Print post page header information
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PostPageHeader(params __Usual[] args)  {
        // The date-range line appears on the first page only; later pages start straight with the
        // column headings.
        if (nPageNo == 1) {
            FcSay(nLineNo, nBegCol, "Dates:", __Usual._NIL, 1, true, false, 34);
            FcSay(nLineNo, nBegCol+7, XDateSpell((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer"),true,false)+" to "+XDateSpell((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer"),true,false), __Usual._NIL, 1, false, false, 34);
            AddLine(1);
            Midline(1);
        }
        // Heading columns must line up with those written in JointFedPrn: 42 event, 60 date, 80
        // amount, 88 memo, 108 to 158 the fund columns, nEndCol non-federal.
        FcSay(nLineNo, nBegCol, "Expense", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 42, "Event", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 128, "Fund-", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 148, "Generic", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 158, "Political", __Usual._NIL, 2, true, false, 32);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "Code", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, nBegCol+10, "Payee", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 42, "Code", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 60, "Date", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 80, "Amount", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 88, "Memo", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 108, "Admin", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 118, "Direct", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 128, "Raising", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 138, "Exempt", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 148, "Voter", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, 158, "Comm.", __Usual._NIL, 2, true, false, 32);
        FcSay(nLineNo, nEndCol, "Non-Fed", __Usual._NIL, 2, true, false, 32);
        AddLine(1);
        Midline(1);
        return __Usual._NIL;
    }
    // Collect the disbursements within the selected dates and print the report
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] args)  {
        __Float z, nTmpVal;
        uint n;
        uint nTrnUniq, nSvePos, nExcOrig;
        // Share groups and joint-federal settings are loaded once and passed to H4Select for every
        // record.
        __Array aFIGroup = XFillShares();
        __Array aJointFeds = XJointFedArray(false);
        GLOoIVCODES0.SetOrder("CODE");
        ReCalc(168);
        oIvEopnKsh.SetOrder("DATE");
        // An empty start or end date is filled from the first or last record in date order, so the
        // scan then covers the whole file on that side.
        if (Empty(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer"))) {
            oIvEopnKsh.GoTop();
            IVarPut(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer", oIvEopnKsh.FIELDGET(FormFieldSymbols._odate));
        }
        if (Empty(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer"))) {
            oIvEopnKsh.GoBottom();
            IVarPut(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer", oIvEopnKsh.FIELDGET(FormFieldSymbols._odate));
        }
        // A soft seek on the start date leaves the pointer on the first record dated on or after
        // it; its key position and record number are kept for the progress range and to return
        // here.
        oIvEopnKsh.Seek(DToS((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer")),true,false);
        nExcOrig = (uint)oIvEopnKsh.OrderKeyNo();
        nSvePos = (uint)oIvEopnKsh.RecNo;
        // Soft seek with the last flag set on the end date; unless the key position matches the
        // start, the pointer steps back one record.
        oIvEopnKsh.Seek(DToS((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer")),true,true);
        if (__Usual.__InexactNotEquals(oIvEopnKsh.OrderKeyNo(), (__Usual)nExcOrig))
            oIvEopnKsh.Skip(-1);
        oPrintBar.UnitSize = 1;
        // Progress range is the key count between the two positions, inclusive; e.g. start key 10
        // and end key 24 give 1 to 15.
        oPrintBar.Range32 = new __Usual(new VO.Range(1, oIvEopnKsh.OrderKeyNo()-(__Usual)nExcOrig+1));
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oFxHelp.Buffer = "This report will include all DISBURSEMENTS for Line 21A within the above dates.";
        // Returns to the first in-range record before the scan.
        oIvEopnKsh.GoTo(nSvePos);
        n = 0;
        nTmpVal = 0;
        // Ends at the first record past the end date or at end of file, whichever comes first.
        while (oIvEopnKsh.FIELDGET(FormFieldSymbols._odate) <= IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer") && !(bool)oIvEopnKsh.EoF) {
            if (PrintAbortCheck() == true)
                break;
            // A non-zero result is the amount to report for this record; zero means the record is
            // skipped.
            z = H4Select((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer"),(__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer"),oIvEopnKsh,oIvComKsh,aJointFeds,aFIGroup);
            if (z!=0) {
                n++;
                nTmpVal += z;
                // The parent window's record count and running total are refreshed after each hit.
                IVarPut(__Usual.ToObject(IVarGet(oParentWD, "FxRecords")), "Buffer", Str2((__Float)n, 7));
                IVarPut(__Usual.ToObject(IVarGet(oParentWD, "FxTotal")), "Buffer", Str3(nTmpVal,10,2));
                JointFedSrch(z);
            }
            // For "P" records, the scan also collects related records sharing the same transaction
            // number.
            if (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._ochild), "P")) {
                nTrnUniq = (uint)oIvEopnKsh.FIELDGET(FormFieldSymbols._otrans);
                nSvePos = (uint)oIvEopnKsh.RecNo;
                oIvEopnKsh.SetOrder("TRANS");
                // Exact seek on the TRANS order; if nothing matches, the pointer goes to end of
                // file and the inner loop does not run.
                oIvEopnKsh.Seek(Str2((__Float)nTrnUniq,7)+"X", false, false);
                while (__Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._otrans), (__Usual)nTrnUniq) && !(bool)oIvEopnKsh.EoF) {
                    // Only related records dated before the start date and with category "21A "
                    // are added, using their own amount.
                    if (oIvEopnKsh.FIELDGET(FormFieldSymbols._odate) < IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer") && __Usual.__InexactEquals(oIvEopnKsh.FIELDGET(FormFieldSymbols._ocat), "21A ")) {
                        JointFedSrch(oIvEopnKsh.FIELDGET(FormFieldSymbols._oamt));
                    }
                    oIvEopnKsh.Skip(1);
                }
                // The DATE order must be restored before returning to the saved record, because
                // the outer Skip follows the current order.
                oIvEopnKsh.SetOrder("DATE");
                oIvEopnKsh.GoTo(nSvePos);
            }
            oPrintBar.Advance(1);
            oIvEopnKsh.Skip(1);
        }
        // n counts only H4Select hits, so rows added through the related-record scan alone still
        // lead to the "Nothing Found" message and a false result.
        if (n==0) {
            ZipCodes.Functions.MsgBox(new __Usual[] {"Nothing found for the period "+XSharp.RT.Functions.DToC((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer")) + " to " + XSharp.RT.Functions.DToC((__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer")),"Nothing Found"});
            return false;
        } else {
            // Printing starts only when the temp file has rows, and the result is whether anything
            // reached the output.
            JointFedPrn();
            return lSomethingPrinted;
        }
    }
}
