/*
 * Builds a precinct-by-party voter count report, printed as a paged monospace listing and
 * optionally also written to a comma-separated file. InitValues stores the setup passed in, and
 * PostPageHeader prints the column titles after each page header. PrinterExpose first fixes the
 * party columns, either the four defaults or those plus the largest third parties found in MASTER.
 * It then walks the precinct server county by county, matching MASTER records to each precinct.
 * Each party column has three counters: one per precinct, one per county and one for the whole
 * report.
 */
using System;
using ZipCodes;
using XSharp;

#pragma warning disable IDE1006

public class PrecinctPrint : SimpleCodePrintBase
{
    public PrecinctPrint(params __Usual[] x) : base(x)
    {
    }

    /// <summary>
    /// Unpacks up to eight positional arguments, using NIL for any that are missing, and passes
    /// them all to the base class in the same order.
    /// </summary>
    public override __Usual InitValues(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual oServer = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual oGroups = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual cCdxOrder = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual cCodeType = nArgs >= 4 ? x[3] : __Usual._NIL;
        __Usual cCodesTip = nArgs >= 5 ? x[4] : __Usual._NIL;
        __Usual sCaseLine = nArgs >= 6 ? x[5] : __Usual._NIL;
        __Usual oFxInfo = nArgs >= 7 ? x[6] : __Usual._NIL;
        __Usual oPrintBar = nArgs >= 8 ? x[7] : __Usual._NIL;
        base.InitValues(oServer, oGroups, cCdxOrder, cCodeType, cCodesTip, sCaseLine, oFxInfo, oPrintBar);
        // The parent window's CountySummary value is cast straight to bool. When it is true,
        // PrinterExpose prints only county and report totals and skips per-precinct lines.
        lCountySummary = (bool)XSharp.RT.Functions.IVarGet(oParentWD, "CountySummary");
        nFontNum = 32;
        return __Usual._NIL;
    }

    /// <summary>
    /// Prints the two-line column header after PageHeader. nWCol, nPCol, nTCol and nXCol are the
    /// column positions chosen in PrinterExpose. aColumns is the list of party column positions
    /// (aSumHold), and aParty gives one column for each entry.
    /// </summary>
    public override __Usual PostPageHeader(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual nWCol = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual nPCol = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual nTCol = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual nXCol = nArgs >= 4 ? x[3] : __Usual._NIL;
        __Usual aParty = nArgs >= 5 ? x[4] : __Usual._NIL;
        __Usual aColumns = nArgs >= 6 ? x[5] : __Usual._NIL;

        // column headers
        AddLine(1);
        // Column 14 for the municipality is fixed, while ward, precinct and total use the
        // positions passed in.
        FcSay(nLineNo, nBegCol, "Code", __Usual._NIL, 1, true, false, 32);

        FcSay(nLineNo, 14, "Municipality/Twp", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, nWCol + 1, "Ward", __Usual._NIL, 2, true, false, 32);

        FcSay(nLineNo, nPCol, "Precinct", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, nTCol, "Total", __Usual._NIL, 2, true, false, 32);
        uint nCols = XSharp.RT.Functions.ALen((__Array)aParty);
        for (uint i = 1; i <= nCols; i++)
        {
            // An empty party code is the no-party column. Its title is split across the current
            // and the previous line, because "No Party" is too wide for one narrow column.
            if (XSharp.RT.Functions.Empty(((__Array)aParty)[(int)i - 1, 0]))
            {
                FcSay(nLineNo - 1, ((IIndexer)aColumns)[(int)i - 1], "No", __Usual._NIL, 2, true, false, 32);
                FcSay(nLineNo, ((IIndexer)aColumns)[(int)i - 1], "Party", __Usual._NIL, 2, true, false, 32);
            }
            else if (i == nCols)
            {
                // The last column also collects every party code that matches no column, so it is
                // titled "Other" rather than by its code.
                FcSay(nLineNo, ((IIndexer)aColumns)[(int)i - 1], "Other", __Usual._NIL, 2, true, false, 32);
            }
            else
            {
                // Any other column is titled by its party code, not by its description.
                FcSay(nLineNo, ((IIndexer)aColumns)[(int)i - 1], ((__Array)aParty)[(int)i - 1, 0], __Usual._NIL, 2, true, false, 32);
            }
        }

        // The Nixies title is shown only when the include-nixies box is ticked, which matches the
        // numbers PrinterExpose prints in that column.
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "NixieIncludeCBX")), "Checked"), true))
        {
            FcSay(nLineNo, nXCol, "Nixies", __Usual._NIL, 2, true, false, 32);
        }

        FcSay(nLineNo, nXCol + 2, "Location", __Usual._NIL, 1, true, false, 32);
        AddLine(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the whole report and returns lSomethingPrinted. The steps run in this order: choose the
    /// party columns, open the CSV file, compute column positions, then loop over counties and
    /// precincts, print county totals, and finally print the report total and footer.
    /// </summary>
    public override __Usual PrinterExpose(params __Usual[] x)
    {
        IntPtr hXlsFile = IntPtr.Zero;
        XUseFile oFile, oFilename;
        string cCounty = "";
        string cMuni = "";
        string cWard = "";
        string cPct = "";
        string cncMuniHold = "";
        string ddCty = "";
        string cncPrec_code = "";
        string cParty = "";
        string cnLocation = "";
        int nRepTot, nRepPctTot, nRepNixTot;
        int nTemot, nTremot, nTenixot;
        int nMunTot, nPctTot, nNixies;
        bool lxlsNix, lThird, lNixie;
        string cWxlList = "";
        uint i, k;
        int lnTot, nWCol, nPCol, nTCol, nXCol;
        __Array aParty = new __Array(new __Usual[0]);
        __Array aTempCol = new __Array(new __Usual[0]);
        __Array aColumns = new __Array(new __Usual[0]);
        __Array aCounts = new __Array(new __Usual[0]);
        __Array aSumHold = new __Array(new __Usual[0]);

        oServer.SetOrder(cCdxOrder);
        oServer.GoTop();
        // nRemaining is loaded from the number of keys in the active order.
        nRemaining = (__Float)oServer.OrderKeyCount(cCdxOrder);
        // get precinct count by party

        nRepTot = 0;
        // nRepTot is used twice. It first holds the count of mailable third-party voters, used for
        // the 5% cut. It is then reset and used as the report-wide voter total.
        nRepPctTot = 0;
        nRepNixTot = 0;

        // COM supplies party descriptions through its CODE order, and MASTER holds the voter
        // records, searched through its COUNTY order.
        oFile = new XUseFile("COM", "COM", true, false, 7);
        oFile.SetOrder("CODE");
        oFilename = new XUseFile("MASTER", "MASTER", true, false, 7);
        oFilename.SetOrder("COUNTY");

        // These checkboxes are read once, so changing them during the run has no effect.
        lxlsNix = XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "ExcelCBX")), "Checked");
        lThird = XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "ThirdPartyCBX")), "Checked");
        lNixie = XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "NixieIncludeCBX")), "Checked");
        cWxlList = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "FileNameSLE")), "Buffer");
        // Each party entry is {code, count, description}. Element 2 starts at zero, so a cloned
        // copy serves as a fresh set of counters.
        aParty = new __Array(new __Usual[] {
            new __Array(new __Usual[] { "D ", 0, "Democrat" }),
            new __Array(new __Usual[] { "R ", 0, "Republican" }),
            new __Array(new __Usual[] { XSharp.Core.Functions.Space(2), 0, "No Party" }),
            new __Array(new __Usual[] { "X ", 0, "Other" }) });

        // This branch adds up to five more columns for the third parties with the most voters. It
        // only counts records whose FPARTY is not empty and whose FMAIL is not "N".
        if (lThird)
        {
            XSharp.RT.Functions.IVarPut(oFxInfo, "Buffer", "Counting File");
            oFilename.SetFilter(__Usual._NIL, "!EMPTY(FPARTY)");
            lnTot = (int)oFilename.Count();
            XSharp.RT.Functions.Send(oPrintBar, "InitShow", lnTot);
            oFilename.GoTop();
            while (!oFilename.EoF)
            {
                if (!__Usual.__InexactEquals(oFilename.FIELDGET(SymbolTable._fmail), "N"))
                {
                    cParty = (string)oFilename.FIELDGET(SymbolTable._fparty);
                    if (cParty == "D ")
                    {
                        i = 1;
                    }
                    else if (cParty == "R ")
                    {
                        i = 2;
                    }
                    else
                    {
                        // D and R are given indexes 1 and 2 without a search. Any other code is
                        // searched for in aCounts, which at this point holds only third parties.
                        i = XSharp.RT.Functions.AScan(aCounts, new CodeBlock(new ConvertValue<__Usual, __Usual>(aRow => __Usual.__InexactEquals(((IIndexer)aRow)[0], cParty)), " { |x| x[1] = cParty }"));
                    }
                    // A code not yet in the list is added with a count of 1. For D and R the index
                    // is non-zero and the code is excluded, so aCounts never gets entries for
                    // them.
                    if (i == 0)
                    {
                        XSharp.RT.Functions.AAdd(aCounts, new __Array(new __Usual[] { cParty, 1 }));
                    }
                    else if (cParty != "D " && cParty != "R ")
                    {
                        aCounts[(int)i - 1, 1] += 1;
                    }
                    nRepTot++;
                }
                XSharp.RT.Functions.Send(oPrintBar, "Advance", 1);
                oFilename.Skip(1);
            }
            oFilename.ClearFilter();
            XSharp.RT.Functions.IVarPut(oFxInfo, "Buffer", "Building party array");
            // Sorts third parties by count, largest first, so that the loop below takes them from
            // the top.
            XSharp.RT.Functions.ASort(aCounts, __Usual._NIL, __Usual._NIL, new CodeBlock3(new CombineValues<__Usual, __Usual, __Usual>((aLeft, aRight) => ((IIndexer)aLeft)[1] >= ((IIndexer)aRight)[1]), " { |x,y| x[2] >= y[2] }"));
            for (i = 1; (__Usual)i <= XSharp.RT.Functions.Min(5, XSharp.RT.Functions.ALen(aCounts)); i++)
            {
                // The first two entries are always added. A later entry stops the loop if it has
                // under 5% of the counted voters. For example, with nRepTot 1000 the cut is 50, so
                // a third entry with 40 voters stops the loop.
                if (i > 2 && aCounts[(int)i - 1, 1] < (__Usual)(nRepTot * 0.05))
                {
                    break;
                }
                cParty = (string)aCounts[(int)i - 1, 0];
                // The description is read from COM under the key "Y" plus the party code, with
                // trailing spaces removed.
                oFile.Seek("Y" + cParty, false, false);
                XSharp.RT.Functions.AAdd(aParty, new __Array(new __Usual[] { cParty, 0, XSharp.Core.Functions.RTrim((string)oFile.FIELDGET(SymbolTable._fdesc)) }));
            }
            // Orders the columns by party code. This decides which column comes last and so
            // catches unmatched codes.
            XSharp.RT.Functions.ASort(aParty, __Usual._NIL, __Usual._NIL, new CodeBlock3(new CombineValues<__Usual, __Usual, __Usual>((aLeft, aRight) => ((IIndexer)aLeft)[0] <= ((IIndexer)aRight)[0]), " { |x,y| x[1] <= y[1] }"));
        }
        // k is the final number of party columns. It is used for every column loop below, and as
        // the fallback column index.
        k = XSharp.RT.Functions.ALen(aParty);

        if (lxlsNix)
        {
            cWxlList = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "FileNameSLE")), "Buffer");
            // The CSV header has an unnamed second column because each data row writes the county
            // code and then the county name.
            hXlsFile = XSharp.Core.Functions.FCreate(cWxlList, 0);
            XSharp.Core.Functions.FWrite(hXlsFile, "County,,MunTwp,Ward,Precinct,Total");
            for (i = 1; i <= k; i++)
            {
                XSharp.Core.Functions.FWrite(hXlsFile, (string)((__Usual)"," + aParty[(int)i - 1, 2]));
            }
            if (lNixie)
            {
                XSharp.Core.Functions.FWrite(hXlsFile, ",Nixie");
            }
            XSharp.Core.Functions.FWrite(hXlsFile, ",Location\r\n");
        }

        ReCalc(128); // monospace
        // These fixed character positions assume the monospace font set just above.
        nWCol = 34;
        nPCol = 38;
        nTCol = 60;
        nXCol = 90;
        if (lNixie)
        {
            // The space from the total column to the nixie column (or to the location column) is
            // divided evenly between the party columns using integer division. For example, with k
            // 4 and nixies shown, (90-8-60)/4 is 5, so the columns sit at 65, 70, 75 and 80.
            // Without nixies, 30/4 is 7, giving 67, 74, 81 and 88.
            nInterval = (nXCol - 8 - nTCol) / (int)k;
        }
        else
        {
            nInterval = (nXCol - nTCol) / (int)k;
        }
        for (i = 1; i <= k; i++)
        {
            XSharp.RT.Functions.AAdd(aSumHold, nTCol + nInterval * (int)i);
        }

        XSharp.RT.Functions.IVarPut(oFxInfo, "Buffer", "Counting within Precincts");
        lnTot = (int)oServer.Count();
        XSharp.RT.Functions.Send(oPrintBar, "InitShow", lnTot);
        oServer.GoTop();
        nRepTot = 0;
        // aCounts is reused here as the report-wide counter per party column, in the same order as
        // aParty.
        aCounts = XSharp.RT.Functions.AClone(aParty);

        // get the report totals
        while (!oServer.EoF)
        {
            // A new page is started before the first line, or once the current line reaches the
            // last usable line.
            if (nPageNo == 0 || nLineNo >= nLastLine)
            {
                PageHeader("Precinct Count");
                PostPageHeader(nWCol, nPCol, nTCol, nXCol, aParty, aSumHold);
            }
            cCounty = (string)oServer.FIELDGET(SymbolTable._fcounty);
            // aColumns is cloned again for each county, so it holds only this county's per-party
            // totals.
            aColumns = XSharp.RT.Functions.AClone(aParty);
            ddCty = ZipCodes.Functions.SayCounty(cCounty, ZipCodes.Functions.GLOcBRNSTATE, 0);
            nTemot = 0;
            nTremot = 0;
            nTenixot = 0;
            if (!lCountySummary)
            {
                // A county name that already contains " CITY" is printed as is. Any other name has
                // " County" appended.
                FcSay(nLineNo, nBegCol, XSharp.Core.Functions.Instr(" CITY", XSharp.Core.Functions.Upper(ddCty)) ? ddCty : ddCty + " County", __Usual._NIL, 1, true, false, nFontNum);
                AddLine(1);
            }
            while (__Usual.__InexactEquals(oServer.FIELDGET(SymbolTable._fcounty), cCounty) && !oServer.EoF)
            {
                // When the print is aborted, the CSV handle and MASTER are closed and the report
                // returns early, with no totals printed.
                if (PrintAbortCheck() == true)
                {
                    XSharp.Core.Functions.FClose(hXlsFile);
                    oFilename.Close();
                    return lSomethingPrinted;
                }
                if (nPageNo == 0 || nLineNo >= nLastLine)
                {
                    PageHeader("Precinct Count");
                    PostPageHeader(nWCol, nPCol, nTCol, nXCol, aParty, aSumHold);
                }

                // MASTER records are grouped by the municipality, ward and precinct fields joined
                // together, with the county code in front.
                cncMuniHold = (string)(oServer.FIELDGET(SymbolTable._fmuntwp) + oServer.FIELDGET(SymbolTable._fward) +
                    oServer.FIELDGET(SymbolTable._fpct));
                cMuni = (string)oServer.FIELDGET(SymbolTable._fmuntwp);
                cWard = (string)oServer.FIELDGET(SymbolTable._fward);
                cPct = (string)oServer.FIELDGET(SymbolTable._fpct);
                cncPrec_code = (string)oServer.FIELDGET(SymbolTable._prec_code);
                cnLocation = ZipCodes.Functions.CommaStr((string)oServer.FIELDGET(SymbolTable._flocation));
                // aTempCol holds this precinct's counts only. It is added into aColumns and
                // aCounts in the same step.
                aTempCol = XSharp.RT.Functions.AClone(aParty);
                nMunTot = 0;
                nPctTot = 0;
                nNixies = 0;
                // Positions MASTER at the first record for this county and precinct group. The
                // loop below reads forward while both the county and the group key still match.
                oFilename.Seek(cCounty + cncMuniHold, false, false);
                XSharp.RT.Functions.IVarPut(oFxInfo, "Buffer", ddCty + XSharp.Core.Functions.Space(2) + cncMuniHold);
                while (__Usual.__InexactEquals(oFilename.FIELDGET(SymbolTable._fcounty), cCounty)
                    && __Usual.__InexactEquals(oFilename.FIELDGET(SymbolTable._fmuntwp) +
                        oFilename.FIELDGET(SymbolTable._fward) +
                        oFilename.FIELDGET(SymbolTable._fpct), cncMuniHold)
                    && !oFilename.EoF)
                {
                    // Only records whose precinct code equals the server's precinct code are
                    // counted. Other records in the same group are skipped.
                    if (__Usual.__InexactEquals(oFilename.FIELDGET(SymbolTable._fpctcode), cncPrec_code))
                    {
                        // A voter whose FMAIL is "N" is counted as a nixie. It is included in the
                        // totals and party columns only when nixies are included; otherwise it
                        // adds to nNixies alone.
                        if (lNixie || !__Usual.__InexactEquals(oFilename.FIELDGET(SymbolTable._fmail), "N"))
                        {
                            nMunTot++;
                            if (__Usual.__InexactEquals(oFilename.FIELDGET(SymbolTable._fmail), "N"))
                            {
                                nNixies++;
                            }
                            cParty = (string)oFilename.FIELDGET(SymbolTable._fparty);
                            // Here the column search uses exact equality. A code with no column is
                            // put in the last column k.
                            i = XSharp.RT.Functions.AScan(aTempCol, new CodeBlock(new ConvertValue<__Usual, __Usual>(aRow => ((IIndexer)aRow)[0] == cParty), " { |x| x[1] == cParty }"));
                            if (i == 0)
                            {
                                i = k;
                            }
                            aTempCol[(int)i - 1, 1] += 1;
                            aColumns[(int)i - 1, 1] += 1;
                            aCounts[(int)i - 1, 1] += 1;
                        }
                        else
                        {
                            nNixies++;
                        }
                    }
                    oFilename.Skip(1);
                }

                // The precinct line and its CSV row are written only in detail mode. In summary
                // mode, the CSV gets one row per county instead.
                if (!lCountySummary)
                {
                    FcSay(nLineNo, nBegCol, oServer.FIELDGET(SymbolTable._prec_code), __Usual._NIL, 1, false, false, nFontNum);
                    FcSay(nLineNo, 14, oServer.FIELDGET(SymbolTable._fmuntwp), __Usual._NIL, 1, false, false, nFontNum);
                    FcSay(nLineNo, nWCol, oServer.FIELDGET(SymbolTable._fward), __Usual._NIL, 1, false, false, nFontNum);
                    FcSay(nLineNo, nPCol, oServer.FIELDGET(SymbolTable._fpct), __Usual._NIL, 1, false, false, nFontNum);
                    FnSay(nLineNo, nTCol, nMunTot, "99,999,999", 2, false, false, nFontNum);

                    for (i = 1; i <= k; i++)
                    {
                        FnSay(nLineNo, aSumHold[(int)i - 1], aTempCol[(int)i - 1, 1], "99,999,999", 2, false, false, nFontNum);
                    }
                    if (lNixie)
                    {
                        FnSay(nLineNo, nXCol, nNixies, "99,999,999", 2, false, false, nFontNum);
                    }
                    FcSay(nLineNo, nXCol + 2, oServer.FIELDGET(SymbolTable._flocation), __Usual._NIL, 1, false, false, nFontNum);
                    if (lxlsNix)
                    {
                        // The total is left-trimmed in the CSV. The party counts below keep Str2's
                        // width of 8, so they carry leading spaces.
                        XSharp.Core.Functions.FWrite(hXlsFile, XSharp.Core.Functions.RTrim(cCounty) + "," + ddCty + "," +
                            XSharp.Core.Functions.RTrim(cMuni) + "," + XSharp.Core.Functions.RTrim(cWard) + "," + XSharp.Core.Functions.RTrim(cPct) + "," +
                            XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nMunTot, 8)));

                        for (i = 1; i <= k; i++)
                        {
                            XSharp.Core.Functions.FWrite(hXlsFile, "," + XSharp.RT.Functions.Str2((__Float)aTempCol[(int)i - 1, 1], 8));
                        }

                        if (lNixie)
                        {
                            XSharp.Core.Functions.FWrite(hXlsFile, "," + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nNixies, 8)));
                        }
                        XSharp.Core.Functions.FWrite(hXlsFile, "," + cnLocation + "\r\n");
                    }
                    AddLine(1);
                }
                nTemot = nTemot + nMunTot;
                // nPctTot is never changed after being set to zero, so nTremot and nRepPctTot stay
                // zero.
                nTremot = nTremot + nPctTot;
                nTenixot = nTenixot + nNixies;
                XSharp.RT.Functions.Send(oPrintBar, "Advance", 1);
                oServer.Skip(1);
            }
            // print totals
            if (!lCountySummary)
            {
                Midline(0.5);
            }
            // Two lines of space are kept for the total line, so a county total is not split from
            // the end of the page.
            if (nPageNo == 0 || nLineNo >= nLastLine - 2)
            {
                PageHeader("Precinct Count");
                PostPageHeader(nWCol, nPCol, nTCol, nXCol, aParty, aSumHold);
            }
            // In summary mode, the county line has no "Total " prefix and is not bold, because it
            // is the only line printed for that county.
            FcSay(nLineNo, 12, (lCountySummary ? XSharp.Core.Functions.Space(0) : "Total ") + (XSharp.Core.Functions.Instr(" CITY", XSharp.Core.Functions.Upper(ddCty)) ? ddCty : ddCty + " County"), __Usual._NIL, 1, !lCountySummary, false, nFontNum);
            FnSay(nLineNo, nTCol, nTemot, "99,999,999", 2, true, false, nFontNum);
            for (i = 1; i <= k; i++)
            {
                FnSay(nLineNo, aSumHold[(int)i - 1], aColumns[(int)i - 1, 1], "99,999,999", 2, false, false, nFontNum);
            }
            if (lNixie)
            {
                FnSay(nLineNo, nXCol, nTenixot, "99,999,999", 2, false, false, nFontNum);
            }
            if (lxlsNix && lCountySummary)
            {
                XSharp.Core.Functions.FWrite(hXlsFile, XSharp.Core.Functions.RTrim(cCounty) + "," + ddCty + ",,,," +
                    XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nTemot, 8)));
                for (i = 1; i <= k; i++)
                {
                    XSharp.Core.Functions.FWrite(hXlsFile, "," + XSharp.RT.Functions.Str2((__Float)aColumns[(int)i - 1, 1], 8));
                }
                if (lNixie)
                {
                    XSharp.Core.Functions.FWrite(hXlsFile, "," + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(nTenixot, 8)));
                }
                XSharp.Core.Functions.FWrite(hXlsFile, "\r\n");
            }

            // The county sums are added into the report totals, and two lines are left before the
            // next county.
            nRepTot = nRepTot + nTemot;
            nRepPctTot = nRepPctTot + nTremot;
            nRepNixTot = nRepNixTot + nTenixot;
            AddLine(2);
        }

        Midline(1);
        if (nPageNo == 0 || nLineNo >= nLastLine - 2)
        {
            PageHeader("Precinct Count");
            PostPageHeader(nWCol, nPCol, nTCol, nXCol, aParty, aSumHold);
        }
        FcSay(nLineNo, 12, "REPORT TOTAL", __Usual._NIL, 1, true, false, nFontNum);
        FnSay(nLineNo, nTCol, nRepTot, "99,999,999", 2, true, false, nFontNum);
        // The report-level party numbers come from aCounts, which has gathered every counted
        // record since its clone from aParty.
        for (i = 1; i <= k; i++)
        {
            FnSay(nLineNo, aSumHold[(int)i - 1], aCounts[(int)i - 1, 1], "99,999,999", 2, false, false, nFontNum);
        }
        if (lNixie)
        {
            FnSay(nLineNo, nXCol, nRepNixTot, "99,999,999", 2, false, false, nFontNum);
        }

        // The CSV file is closed only when it was opened for this run.
        if (lxlsNix)
        {
            XSharp.Core.Functions.FClose(hXlsFile);
        }
        oFilename.Close();

        XSharp.RT.Functions.IVarPut(oFxInfo, "Buffer", XSharp.Core.Functions.Space(0));
        // The status text is cleared before the footer, so the progress window does not keep
        // showing the last precinct.
        PageFooter("End of List");
        return lSomethingPrinted;
    }
}
