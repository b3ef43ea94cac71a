/*
 * Scans the records of oRopnKsh dated from dDate1 to dDate2 for the current branch and collects
 * clients for a report. For each kept record, the client is looked up in oMaster, filtered by key,
 * period codes and cash total, and checked against a threshold using AggrContrib's per-client sum.
 * A client stays in the list if its name is too short or its upper-cased employer plus occupation
 * is found in oFECEOKsh. Matches go into aSelects, one row per client, which is then sorted by
 * name and printed. InitValues must run before PrinterExpose because it sets every field the scan
 * reads and clears aSelects.
 */
using System;
using System.IO;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public class BadOccPrint : XPrintBase
{
    #region DataMembers
    /// <summary>
    /// dADate1 and dADate2 bound the window that AggrContrib sums over; dDate1 and dDate2 bound the
    /// records PrinterExpose scans.
    /// </summary>
    private __Date dADate2;
    private __Date dADate1;
    private __Date dDate2;
    private __Date dDate1;
    /// <summary>
    /// Compared first with a single record's amount and then, if needed, with the client's summed
    /// amount; when above zero it is also printed in the header.
    /// </summary>
    private __Float nThreshold;
    /// <summary>
    /// Each code is padded to 5 characters and joined, so {"A","B"} becomes "A    B    ", which is
    /// then searched for a record's code.
    /// </summary>
    private __Array aPGYR;
    /// <summary>
    /// Each row is {client number, name, summed amount, contribution date, employer, occupation};
    /// the date element is overwritten when the same client is matched again.
    /// </summary>
    private __Array aSelects;
    private XFixedText oFxChecked;
    private XFixedText oFxCounted;
    private XFixedText oFxHelp;
    private XProgressBar oPrintBar;
    private XUseFile oMaster;
    private XUseFile oRopnKsh;
    /// <summary>
    /// Seeked with the upper-cased 80-character employer and occupation joined together.
    /// </summary>
    private XUseFile oFECEOKsh;
    #endregion
    #region  New Properties

    /// <summary>
    /// Rows are only filled after PrinterExpose has run.
    /// </summary>
    public virtual __Usual SelectArray
    { 
        get
        {
            return aSelects;
        }
    }
    #endregion

    #region Methods
    [ClipperCallingConvention(new string[] { "cPGYRStr" })]
    public virtual __Usual AggrContrib(params __Usual[] x)
    {
        // A NIL or empty string disables the period-code filter below.
        var cPGYRStr= x != null && x.Length>=1 ? x[0] : __Usual._NIL; // __VarType.Character
        __Float nTotal;
        // The client number comes from the current record, and its record number is saved so the
        // cursor can be restored for the caller's loop.
        uint nWas=(uint)oRopnKsh.FIELDGET(FormFieldSymbols._oano);
        uint nRec=(uint)oRopnKsh.RecNo;
        ((DbServer)(oRopnKsh)).SetOrder("FILE");
        // The client number is formatted right-aligned in 7 characters to match the key, so client
        // 42 seeks "     42".
        oRopnKsh.Seek(Str2((__Float)nWas, 7), false, false);
        nTotal = 0;
        // The loop ends at the first record of another client, at one dated after dADate2, or at
        // end of file.
        while (((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._oano) == nWas && (__Date)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._odate) <= dADate2 && !((DataServer)(oRopnKsh)).EoF)
        {
            // Records dated before dADate1, from another branch, or whose type appears in the
            // slash-separated list are skipped, but the loop still steps past them.
            if ((__Date)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._odate) >= dADate1 && ((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._fbranch) == GLOnBRANCHNO && !(Instr((string)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._otype), "PL/LO/DB/EA")))
            // Must be in the period, only Reg/Ops Ded or Employer Cont.
            {
                bool lInc=true;
                // The record's period code must appear within the padded list passed in.
                if (!(Empty(cPGYRStr)) && !(Instr((string)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._opgyr), (string)cPGYRStr)))
                {
                    lInc = false;
                }
                if (lInc)
                {
                    nTotal = nTotal+(__Float)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._oamt);
                }
            }
            oRopnKsh.Skip(1);
        }
        ((DbServer)(oRopnKsh)).SetOrder("DATE");
        oRopnKsh.GoTo(nRec); // Return the User to Where they were
        // The result is 0 when no record qualifies.
        return nTotal;
    }
    [ClipperCallingConvention(new string[] { "dADate1", "dADate2", "dDate1", "dDate2", "nThreshold", "aPGYR", "oMaster", "oRopnKsh", "oFECEOKsh", "oFxChecked", "oFxCounted", "oPrintBar", "oFxHelp" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        var dADate1= x != null && x.Length>=1 ? x[0] : __Usual._NIL; // __VarType.Date
        var dADate2= x != null && x.Length>=2 ? x[1] : __Usual._NIL; // __VarType.Date
        var dDate1= x != null && x.Length>=3 ? x[2] : __Usual._NIL; // __VarType.Date
        var dDate2= x != null && x.Length>=4 ? x[3] : __Usual._NIL; // __VarType.Date
        var nThreshold= x != null && x.Length>=5 ? x[4] : __Usual._NIL; // __VarType.Float
        var aPGYR= x != null && x.Length>=6 ? x[5] : __Usual._NIL; // __VarType.Array
        var oMaster= x != null && x.Length>=7 ? x[6] : __Usual._NIL; // __VarType.Object
        var oRopnKsh= x != null && x.Length>=8 ? x[7] : __Usual._NIL; // __VarType.Object
        var oFECEOKsh= x != null && x.Length>=9 ? x[8] : __Usual._NIL; // __VarType.Object
        var oFxChecked= x != null && x.Length>=10 ? x[9] : __Usual._NIL; // __VarType.Object
        var oFxCounted= x != null && x.Length>=11 ? x[10] : __Usual._NIL; // __VarType.Object
        var oPrintBar= x != null && x.Length>=12 ? x[11] : __Usual._NIL; // __VarType.Object
        var oFxHelp= x != null && x.Length>=13 ? x[12] : __Usual._NIL; // __VarType.Object
        // Arguments are positional; any that are missing stay NIL.
        this.dADate1 = dADate1;
        this.dADate2 = dADate2;
        this.dDate1 = dDate1;
        this.dDate2 = dDate2;
        this.nThreshold = nThreshold;
        this.aPGYR = aPGYR;
        this.oMaster = (XUseFile)__Usual.ToObject(oMaster);
        this.oRopnKsh = (XUseFile)__Usual.ToObject(oRopnKsh);
        this.oFECEOKsh = (XUseFile)__Usual.ToObject(oFECEOKsh);
        this.oFxChecked = (XFixedText)__Usual.ToObject(oFxChecked);
        this.oFxCounted = (XFixedText)__Usual.ToObject(oFxCounted);
        this.oPrintBar = (XProgressBar)__Usual.ToObject(oPrintBar);
        this.oFxHelp = (XFixedText)__Usual.ToObject(oFxHelp);
        // Each call starts a fresh result list.
        aSelects = new __Array(new __Usual[]{});
        return __Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PostPageHeader(params __Usual[] x)
    {
        // These column positions match the detail line positions used in PrinterExpose.
        FcSay(nLineNo, 11, "File", __Usual._NIL, 2, true, false, 1);
        FcSay(nLineNo, 14, "Name", __Usual._NIL, 1, true, false, 1);
        FcSay(nLineNo, 40, "Aggregate", __Usual._NIL, 2, true, false, 1);
        FcSay(nLineNo, 43, "Employer", __Usual._NIL, 1, true, false, 1);
        FcSay(nLineNo, 72, "Occupation", __Usual._NIL, 1, true, false, 1);
        AddLine(1);
        Midline(1);
        return __Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        int nCheck = 0; // __VarType.Numeric
        int nCount = 0; // __VarType.Numeric
        bool lCont; // __VarType.Logical
        bool lBadName; // __VarType.Logical
        uint nClient; // __VarType.Numeric
        uint nEval; // __VarType.Numeric
        uint nRecord; // __VarType.Numeric
        uint nFound; // __VarType.Numeric
        __Date dDate; // __VarType.Date
        __Float nCheckAmt; // __VarType.Float
        string cKey = ""; // __VarType.Character
        string cOccu = ""; // __VarType.Character
        string cName = ""; // __VarType.Character
        string cEmployer = ""; // __VarType.Character
        string cPGYRList; // __VarType.Character
        string cFirst; // __VarType.Character
        string cMiddle; // __VarType.Character
        string cLast; // __VarType.Character

        oRopnKsh.SetOrder("DATE");
        // The soft seek lands on the first record dated on or after dDate1, and its record number
        // and key position are kept.
        oRopnKsh.Seek(DToS(dDate1), true, false);
        nRecord =(uint) oRopnKsh.RecNo;
        nEval =(uint) ((DbServer)(oRopnKsh)).OrderKeyNo();
        // The soft seek on the day after dDate2 lands past the range, so one step back gives the
        // last record in range. For example, if the range holds key positions 100 to 149 and the
        // seek lands on 150, it steps back to 149. If nothing moved, no step is taken.
        oRopnKsh.Seek(DToS(dDate2+1), true, false);
        if (((DbServer)(oRopnKsh)).OrderKeyNo() != nEval)
        {
            oRopnKsh.Skip(-1);
        }
        // Setting up thermometer
        oPrintBar.UnitSize = 1;
        // The number of records in the range, here 149 - 100 + 1 = 50; an empty range still gives
        // 1..1.
        oPrintBar.Range32 = new __Usual(new Range(1, (((DbServer)(oRopnKsh)).OrderKeyNo() - nEval) + 1));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        oRopnKsh.GoTo(nRecord);
        cPGYRList=Space(0);
        for (int nCount2 = 1; nCount2 <=ALen(aPGYR); nCount2++)
        {
            cPGYRList = cPGYRList+PadR(aPGYR[nCount2-1], 5, " ");
        }
        oFxHelp.Buffer = "Checking for bad employers and occupations";
        while((__Date)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._odate) <= dDate2 && !((DataServer)(oRopnKsh)).EoF)
        {
            // Letting window events run is what allows lAbortPrint to be set during the scan;
            // after a break, whatever is already in aSelects is still printed.
            DoEvents();
            if (lAbortPrint)
            {
                break;
            }
            if (((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._fbranch) == GLOnBRANCHNO)
            {
                lCont = true;
                nCheckAmt = 0; // For reporting on the amount included in aggregate below the threshold amount.
                nClient = (uint)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._oano);
                dDate = (__Date)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._odate);
                // A client missing from oMaster is excluded.
                if (!(oMaster.Seek(nClient, false, false)))
                {
                    lCont = false;
                }
                else
                {
                    cKey = (string)((DataServer)(oMaster)).FIELDGET(FormFieldSymbols._fkey);
                    cEmployer = PadR((__Usual)AllTrim((string)((DataServer)(oMaster)).FIELDGET(FormFieldSymbols._fcompany)), 40, " ");
                    cOccu = PadR((__Usual)AllTrim((string)((DataServer)(oMaster)).FIELDGET(FormFieldSymbols._foccu)), 40, " ");
                }
                // Only clients whose key contains "15" go through the checks below.
                if (Instr(cKey, "15"))
                {
                    if (!(Empty(cPGYRList)) && !(Instr((string)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._opgyr), cPGYRList)))
                    {
                        lCont = false;
                    }
                    if (XCashTot(oRopnKsh, false) == 0)
                    {
                        lCont = false;
                    }
                    if (lCont)
                    {
                        // If the single amount is below the threshold, the client's summed amount
                        // must reach it. With a threshold of 200 and an amount of 50, a sum of 250
                        // keeps the client and a sum of 150 drops it. Otherwise the sum is still
                        // computed for the report column.
                        if ((__Usual)((DataServer)(oRopnKsh)).FIELDGET(FormFieldSymbols._oamt) < nThreshold)
                        {
                            nCheckAmt = AggrContrib(cPGYRList);
                            if (nThreshold > nCheckAmt)
                            {
                                lCont = false;
                            }
                        }
                        else
                        {
                            nCheckAmt = AggrContrib(cPGYRList);
                        }
                    }
                    if (lCont)
                    {
                        cFirst = AllTrim((string)((DataServer)(oMaster)).FIELDGET(FormFieldSymbols._ffirst));
                        cMiddle = AllTrim((string)((DataServer)(oMaster)).FIELDGET(FormFieldSymbols._fmiddle));
                        cLast = AllTrim((string)((DataServer)(oMaster)).FIELDGET(FormFieldSymbols._flast));
                        // Dots are removed before measuring. A name is bad when both first and
                        // middle have fewer than 2 characters, or when last does; "J." with an
                        // empty middle is bad even with a full last name.
                        lBadName = (SLen(StrTran(cFirst, ".")) < 2 && SLen(StrTran(cMiddle, ".")) < 2) || SLen(StrTran(cLast, ".")) < 2;
                        // Now to check the Employer and Occupation
                        if (lBadName)
                        {
                            // Bad names are listed without the employer lookup; other clients are
                            // listed only if the lookup finds a match.
                            lCont = true;
                        }
                        else
                        {
                            lCont = oFECEOKsh.Seek(Upper(cEmployer+cOccu), false, false);
                        }
                        if (lCont)
                        {
                            // AScan returns the 1-based position of the client's existing row, or
                            // 0 if there is none.
                            nFound = AScan(aSelects, new __Usual(new CodeBlock(new Projector<__Usual, __Usual>(aItem => (__Usual)(((IIndexer)aItem)[0] == (__Usual)nClient)), " { |x| x[1] == nClient }")));
                            if (nFound != 0)
                            {
                                // Element 3 is the date. Records are read in date order, so this
                                // ends as the latest matching date, while the summed amount keeps
                                // its first value.
                                aSelects[(int)nFound-1, 3] = dDate; // Update Contribution Date for this.
                            }
                            else
                            {
                                cName = XClientName(nClient, oMaster, 5);
                                if (lBadName)
                                {
                                    cName = cName+" (invalid name)";
                                }

                                AAdd(aSelects, new __Array(new __Usual[]{nClient, cName, nCheckAmt, dDate, cEmployer, cOccu}));
                                // nCount counts distinct clients added, not matching records.
                                oFxCounted.Buffer = Transform(++nCount, "9,999,999");
                            }
                        }
                    }
                }
            }
            // nCheck counts every scanned record, including those from other branches.
            oFxChecked.Buffer = Transform(++nCheck, "9,999,999");
            oRopnKsh.Skip(1);
            oPrintBar.Advance(1);
        }

        cTitle = "Bad Occupations";
        ReCalc(96);
        PageHeader();


        FcSay(nLineNo, nBegCol, "Contribution Dates: ", __Usual._NIL, 1, true, false, 1);
        FcSay(nLineNo, 20, DToC(dDate1)+" to "+DToC(dDate2), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        if (ALen(aPGYR) != 0)
        {
            cPGYRList=Space(0);
            // Joins all codes but the last with ", " and then appends the last, so {"A","B","C"}
            // prints "A, B, C".
            for (int i = 1; i <=ALen(aPGYR)-1; i++)
            {
                cPGYRList = cPGYRList+RTrim((string)aPGYR[i-1])+", ";
            }
            cPGYRList = cPGYRList+RTrim((string)aPGYR[(int)ALen(aPGYR)-1]);
            FcSay(nLineNo, nBegCol, ALen(aPGYR) != 1?"Election Periods:" : "Election Period:", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 20, cPGYRList, __Usual._NIL, 1, false, false, 2);
            AddLine(1);
        }
        if (nThreshold > 0)
        {
            FcSay(nLineNo, nBegCol, "Threshold Amount: ", __Usual._NIL, 1, true, false, 1);
            FnSay(nLineNo, 25, nThreshold, "$999,999.99", 2, false, false, 2);
            AddLine(1);
        }

        Midline(1);
        PostPageHeader();
        // Rows are ordered by upper-cased name, element 1, ascending.
        ASort(aSelects, __Usual._NIL, __Usual._NIL, new __Usual(new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((aFirst, aSecond) => (__Usual)(__StringCompare(Upper((string)((IIndexer)aFirst)[1]), Upper((string)((IIndexer)aSecond)[1])) < 0)), " { |x,y| Upper( x[2] ) < Upper( y[2] ) }")));
        for (int i = 1; i <=ALen(aSelects); i++)
        {
            // A new page starts when fewer than 5 lines remain; otherwise a rule separates entries
            // while nPageCnt is above zero.
            if (nLineNo > nMaxLin-5)
            {
                PageHeader();
                PostPageHeader();
            }
            else if (nPageCnt > 0)
            {
                DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
                AddLine(1);
            }
            nPageCnt = nPageCnt+1;
            nClient = (uint)aSelects[i-1, 0];
            // The running number is printed with a trailing dot, for example "1.".
            FcSay(nLineNo, nBegCol, LTrim(Str2((__Float)i, 7))+".", __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 11, nClient, "9999999", 2, false, false, 2);
            FcSay(nLineNo, 14, aSelects[i-1, 1], __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 40, aSelects[i-1, 2], "999,999.99", 2, false, false, 2);
            // Employer and occupation padded only with spaces count as empty and are left blank.
            if (!(Empty(aSelects[i-1, 4])))
            {
                FcSay(nLineNo, 43, aSelects[i-1, 4], __Usual._NIL, 1, false, false, 2); //Employer
            }
            if (!(Empty(aSelects[i-1, 5])))
            {
                FcSay(nLineNo, 72, aSelects[i-1, 5], __Usual._NIL, 1, false, false, 2); //Occupation
            }
        }
        // A closing rule is drawn under the last entry.
        if (nPageCnt > 0)
        {
            DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.5);
        }
        PageFooter("End of Report");
        // Returns the base class flag lSomethingPrinted rather than a count.
        return lSomethingPrinted;
    }
    #endregion
    #region XSharp
    /// <summary>
    /// All constructor arguments are handed to XPrintBase unchanged.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public BadOccPrint(params __Usual[] x) : base(x)
    {
    }
    #endregion
}
