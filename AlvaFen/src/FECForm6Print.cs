/*
 * Builds a 48-hour notice of receipts as a report and as a delimited output file. InitValues must
 * run first, because it sets the date range, the one-letter amount condition and the bounds.
 * PrinterExpose then creates the file and writes a header record. It makes two passes over the
 * receipts in the date range: the first sums the amounts per contributor number among records that
 * Form6Select accepts, and the second keeps only contributors whose total meets the condition and
 * passes their receipts to CatSum. FECTitle then prints the report, calling FECF6 to write the
 * form record. Fields are separated by character 28 (the ASCII file separator), and records end
 * with CRLF.
 */
using System;
using XSharp;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;
using Fp1 = ZipCodes.Functions;

public class FECForm6Print : FECPrintBase
{
    /// <summary>
    /// Single or lower bound for a contributor's total; nAmount2 is the upper bound and is read
    /// only by the "R" condition.
    /// </summary>
    private __Float nAmount1;
    private __Float nAmount2;
    /// <summary>
    /// One-letter condition code: G, L, E and R filter by amount, and any other value, including
    /// empty, applies no amount filter.
    /// </summary>
    private string cGLER = "";

    private static VO.DataServer Branch
    {
        get { return (VO.DataServer)Fp1.GLOoIVBRANCH; }
    }

    private VO.DataServer Declarations
    {
        get { return (VO.DataServer)DeclarationFile; }
    }

    private VO.DbServer Receipts
    {
        get { return oRopnKsh; }
    }

    /// <summary>
    /// Returns NIL when args is null or too short, so a missing argument becomes NIL instead of
    /// throwing.
    /// </summary>
    private static __Usual ArgAt(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>
    /// Writes one form record to pHandle, so the file must already be open; the record type is F6A
    /// when the Amended box is checked and F6N otherwise.
    /// </summary>
    public virtual unsafe __Usual FECF6(params __Usual[] args)
    {
        Core.FWrite((IntPtr)pHandle,
            (__Usual.__InexactEquals(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "AmendedCBX")), "Checked"), true) ? "F6A" : "F6N") + "\u001C");
        Core.FWrite((IntPtr)pHandle, cCommID + "\u001C");
        // The original filing date is written only for an amendment; otherwise the field stays
        // empty but its separator is still written.
        Core.FWrite((IntPtr)pHandle, (__Usual.__InexactEquals(Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "AmendedCBX")), "Checked"), true) ? Rt.DToS((__Date)Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oParentWD, "OriginalDateSLE")), "Buffer")) : Core.Space(0)) + "\u001C");

        Core.FWrite((IntPtr)pHandle, Fp1.CommaStr((string)Branch.FIELDGET(FormSymbols._f20brn)) + "\u001C");
        // Two separators follow the street, leaving an empty field before the city.
        Core.FWrite((IntPtr)pHandle, Fp1.CommaStr((string)Branch.FIELDGET(FormSymbols._f20street)) + "\u001C" + "\u001C");
        Core.FWrite((IntPtr)pHandle, Fp1.CommaStr((string)Branch.FIELDGET(FormSymbols._f20city)) + "\u001C");
        Core.FWrite((IntPtr)pHandle, (string)(Branch.FIELDGET(FormSymbols._f20st) + "\u001C"));
        // Hyphens are removed and blanks trimmed, so "12345-6789 " becomes "123456789".
        Core.FWrite((IntPtr)pHandle, Core.AllTrim((string)Fp1.XStrTran(Branch.FIELDGET(FormSymbols._f20zip), "-", Core.Space(0))) + "\u001C");
        Core.FWrite((IntPtr)pHandle, Core.AllTrim((string)Branch.FIELDGET(FormSymbols._fcandid)) + "\u001C");
        __Array aName = Fp1.XFEC2AName((string)Branch.FIELDGET(FormSymbols._fcandname));
        // The name parts from XFEC2AName are written in the order 3, 1, 2, 0, 4, not in index
        // order.
        Core.FWrite((IntPtr)pHandle, (string)(aName[3] + "\u001C"));
        Core.FWrite((IntPtr)pHandle, (string)(aName[1] + "\u001C"));
        Core.FWrite((IntPtr)pHandle, (string)(aName[2] + "\u001C"));
        Core.FWrite((IntPtr)pHandle, (string)(aName[0] + "\u001C"));
        Core.FWrite((IntPtr)pHandle, (string)(aName[4] + "\u001C"));
        // Only the first character of the office code is written.
        Core.FWrite((IntPtr)pHandle, Core.SubStr3((string)Branch.FIELDGET(FormSymbols._fofccode), 1, 1) + "\u001C");
        Core.FWrite((IntPtr)pHandle, (string)(Branch.FIELDGET(FormSymbols._f20st) + "\u001C"));
        // The district is left-padded with zeros to two characters, so "7" becomes "07".
        Core.FWrite((IntPtr)pHandle, Rt.PadL(Core.AllTrim((string)Branch.FIELDGET(FormSymbols._fdistrict)), 2, "0") + "\u001C");
        // Falls back to _fatreas when _ftreas is empty, and writes the same five name parts in the
        // same order as the candidate.
        if (!Rt.Empty(Branch.FIELDGET(FormSymbols._ftreas)))
        {
            aName = Fp1.XFEC2AName((string)Branch.FIELDGET(FormSymbols._ftreas));
        }
        else
        {
            aName = Fp1.XFEC2AName((string)Branch.FIELDGET(FormSymbols._fatreas));
        }
        Core.FWrite((IntPtr)pHandle, (string)(aName[3] + "\u001C"));
        Core.FWrite((IntPtr)pHandle, (string)(aName[1] + "\u001C"));
        Core.FWrite((IntPtr)pHandle, (string)(aName[2] + "\u001C"));
        Core.FWrite((IntPtr)pHandle, (string)(aName[0] + "\u001C"));
        Core.FWrite((IntPtr)pHandle, (string)(aName[4] + "\u001C"));
        // Today's date closes the record with CRLF.
        Core.FWrite((IntPtr)pHandle, Rt.DToS(Rt.Today()) + "\r\n");
        return __Usual._NIL;
    }

    /// <summary>
    /// Prints the committee and candidate block and the column headings, writes the form record
    /// through FECF6, then lists each Declarations record with a running number and totals the
    /// amounts.
    /// </summary>
    public virtual __Usual FECTitle(params __Usual[] args)
    {
        __Usual cFECFileName = ArgAt(args, 0);
        ushort nByte = 0;
        __Float nIndX = 0;
        PageHeader();
        FcSay(nLineNo, 5, "Committee Name:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 18, Branch.FIELDGET(FormSymbols._f20brn), __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 5, "Committee ID:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 18, cCommID, __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        // When dDate2 is not after dDate1, only dDate1 is shown.
        if (dDate2 > dDate1)
        {
            // date range report
            FcSay(nLineNo, 5, "Dates:", __Usual._NIL, 1, true, false, 2);
            FcSay(nLineNo, 18, Fp1.XDateSpell(dDate1, true, false) + " to " + Fp1.XDateSpell(dDate2, true, false), __Usual._NIL, 1, false, false, 2);
        }
        else
        {
            // single date
            FcSay(nLineNo, 5, "Date:", __Usual._NIL, 1, true, false, 2);
            FcSay(nLineNo, 18, Fp1.XDateSpell(dDate1, true, true), __Usual._NIL, 1, false, false, 2);
        }
        AddLine(1);
        FcSay(nLineNo, 5, "Election:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 18, cElCode, __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        __Array aName = Fp1.XFEC2AName(Core.RTrim((string)Branch.FIELDGET(FormSymbols._fcandname)));
        FcSay(nLineNo, 5, "Candidate Name:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 18, Fp1.XMakeName((string)aName[0], (string)aName[1], (string)aName[2], (string)aName[3], (string)aName[4], 0, 1), __Usual._NIL, 1, false, false, 2);
        FcSay(nLineNo, 48, "Office Sought:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 60, Fp1.XSayOffice(Core.SubStr3((string)Branch.FIELDGET(FormSymbols._fofccode), 1, 1), "FED"), __Usual._NIL, 1, false, false, 2);
        FcSay(nLineNo, 70, "State:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 76, Branch.FIELDGET(FormSymbols._f20st), __Usual._NIL, 1, false, false, 2);
        FcSay(nLineNo, 80, "District:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 96, Branch.FIELDGET(FormSymbols._fdistrict), __Usual._NIL, 2, false, false, 2);
        AddLine(1);
        Midline(1);

        PostPageHeader();
        FECF6();
        Declarations.GoTop();
        while ((bool)!Declarations.EoF)
        {
            // Starts a new page with headings when fewer than three lines remain before nMaxLin.
            if (nLineNo > this.nMaxLin - 3)
            {
                PageHeader();
                PostPageHeader();
            }

            // nByte numbers the listed lines from 1.
            FcSay(nLineNo, 5, Rt.Str2((__Float)(++nByte), 3) + ".", __Usual._NIL, 1, false, false, 2);
            FcSay(nLineNo, 10, FECNameSay(Core.Trim((string)Declarations.FIELDGET(FormSymbols._name))), __Usual._NIL, 1, false, false, 2);
            FcSay(nLineNo, 63, Declarations.FIELDGET(FormSymbols._rptform), __Usual._NIL, 1, false, false, 2);
            FcSay(nLineNo, 70, Declarations.FIELDGET(FormSymbols._election), __Usual._NIL, 1, false, false, 2);
            FcSay(nLineNo, 77, Rt.DToC((__Date)Declarations.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 1, false, false, 2);
            FcSay(nLineNo, this.nMaxUnt, Fp1.NtoC((__Float)Declarations.FIELDGET(FormSymbols._amount), 10, 2), __Usual._NIL, 2, false, false, 2);
            // Records whose type is "M " are listed but left out of the total.
            if (__Usual.__InexactNotEquals(Declarations.FIELDGET(FormSymbols._type), "M "))
            {
                nIndX = (__Float)((__Usual)nIndX + Declarations.FIELDGET(FormSymbols._amount));
            }
            AddLine(1);
            Declarations.Skip(1);
        }
        AddLine(1);
        // The total line gets the same page-break check, so it is never printed in the last three
        // lines.
        if (nLineNo > this.nMaxLin - 3)
        {
            PageHeader();
            PostPageHeader();
        }
        FcSay(nLineNo, 63, "Total", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, this.nMaxUnt, Fp1.NtoC(nIndX, 10, 2), __Usual._NIL, 2, true, false, 2);
        FECTitleBot(cFECFileName);
        return __Usual._NIL;
    }

    /// <summary>
    /// Rejects receipts from another branch; a receipt with an empty _occi is kept only when its
    /// _otype text occurs inside "IK/RA", while a receipt with a non-empty _occi skips the type
    /// test.
    /// </summary>
    public virtual __Usual Form6Select(params __Usual[] args)
    {
        bool lAcceptRecord = true;
        if (__Usual.__InexactNotEquals(Receipts.FIELDGET(FormSymbols._fbranch), Fp1.GLOnBRANCHNO))
        {
            lAcceptRecord = false;
        }

        if (lAcceptRecord && Rt.Empty(Receipts.FIELDGET(FormSymbols._occi)))
        {
            if (!Core.Instr((string)Receipts.FIELDGET(FormSymbols._otype), "IK/RA"))
            {
                lAcceptRecord = false;
            }
        }

        return lAcceptRecord;
    }

    /// <summary>
    /// Argument order: start date, end date, condition code, lower amount, upper amount, then the
    /// receipt, disbursement and help texts and the progress bar.
    /// </summary>
    public virtual __Usual InitValues(params __Usual[] args)
    {
        dDate1 = (__Date)ArgAt(args, 0);
        dDate2 = (__Date)ArgAt(args, 1);
        nAmount1 = (__Float)ArgAt(args, 3);
        nAmount2 = (__Float)ArgAt(args, 4);
        cGLER = (string)ArgAt(args, 2);
        oFxRcpt = (XFixedText)__Usual.ToObject(ArgAt(args, 5));
        oFxDisb = (XFixedText)__Usual.ToObject(ArgAt(args, 6));
        oFxHelp = (XFixedText)__Usual.ToObject(ArgAt(args, 7));
        oPrintBar = (XProgressBar)__Usual.ToObject(ArgAt(args, 8));
        cForm = "F6";
        cTitle = "FEC Form 6: 48-Hour Notice of Receipts";
        return __Usual._NIL;
    }

    /// <summary>
    /// Column positions match those of the detail lines in FECTitle, so headings sit above their
    /// values.
    /// </summary>
    public virtual __Usual PostPageHeader(params __Usual[] args)
    {
        FcSay(nLineNo, 10, "Contributor", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 63, "Line #", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 70, "Election", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 79, "Date", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, this.nMaxUnt, "Amount", __Usual._NIL, 2, true, false, 2);
        AddLine(1);
        Midline(1);
        return __Usual._NIL;
    }

    public override unsafe __Usual PrinterExpose(params __Usual[] args)
    {
        uint nCnt;
        int nByte;
        __Float nTmp;
        uint nClient = 0;
        bool lSelect;
        __Array aNames;
        string cFilename = "";

        // DToS gives yyyymmdd, so characters 5 to 8 are month and day: an end date of 20240315
        // gives "F480315.FEC"; any existing file of that name is erased first.
        cFilename = Fp1.GLOcDCLPPATH + "F48" + Core.SubStr3(Rt.DToS(dDate2), 5, 4) + ".FEC";
        Core.FErase(cFilename);
        pHandle = (void*)Core.FCreate(cFilename, 0);

        // Header record: an empty field, the program name, the version with " R" and the build
        // number, the original filing id and the amendment sequence.
        Core.FWrite((IntPtr)pHandle,
            "" + "\u001C" +
            Fp1.GLOcPROGNAME + "\u001C" +
            Fp1.GLOcVERSION + " R" + Core.LTrim(Rt.Str2((__Float)Fp1.GLOnBUILDNUM, 4)) + "\u001C");
        Core.FWrite((IntPtr)pHandle, Core.Trim((string)Rt.IVarGet(oParentWD, "OriginalFEC")) + "\u001C");
        Core.FWrite((IntPtr)pHandle, (string)(Rt.IVarGet(oParentWD, "AmendSeq") + "\r\n"));
        // Stores the file name on the parent window so it can use it later.
        Rt.IVarPut(oParentWD, "FECFileName", cFilename);
        ReCalc(96);
        // Find start of our data
        Receipts.SetOrder("DATE");
        // A soft seek lands on the first key at or after the start date, and its key position
        // marks the start of the range.
        Receipts.Seek(Rt.DToS(dDate1), true, false);
        nByte = (int)Receipts.OrderKeyNo();

        // Position past end of date range
        Receipts.Seek(Rt.DToS(dDate2 + 1), true, false);
        // Stepping back from the first record after the end date leaves the pointer on the last
        // record in range, so the key difference counts the records.
        if (__Usual.__InexactNotEquals(Receipts.OrderKeyNo(), nByte))
        {
            Receipts.Skip(-1);
        }

        // Setup Progress Bar
        ((VO.ProgressBar)oPrintBar).UnitSize = 1;
        // The range is doubled because both passes advance the bar once per record: key positions
        // 10 and 24 give 15 records and a range of 1 to 30.
        oPrintBar.Range32 = new __Usual((object)new VO.Range(1, (Receipts.OrderKeyNo() - nByte + 1) * 2));
        ((VO.ProgressBar)oPrintBar).Position = 1;
        ((VO.Control)oPrintBar).Show();

        Receipts.Seek(Rt.DToS(dDate1), true, false);
        // Each entry is {contributor number, summed amount, type of that contributor's first
        // receipt}.
        aNames = new __Array(new __Usual[0]);
        ((VO.TextControl)oFxHelp).CurrentText = "Checking Contribution Totals";
        // Each pass stops at the first record after dDate2 or at end of file; an abort closes the
        // file and returns at once.
        while ((__Date)Receipts.FIELDGET(FormSymbols._odate) <= dDate2 && (bool)!Receipts.EoF)
        {
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                Core.FClose((IntPtr)pHandle);
                return lSomethingPrinted;
            }

            if ((bool)Form6Select())
            {
                nClient = (uint)Receipts.FIELDGET(FormSymbols._oano);
                // AScan returns a 1-based position, or 0 when not found, hence the nCnt - 1 index.
                nCnt = Rt.AScan(aNames, new __Usual((object)new CodeBlock(new ValueConverter<__Usual, __Usual>(x => __Usual.__InexactEquals(((IIndexer)x)[0], nClient)), " { |x| x[1] = nClient }")));
                if (nCnt == 0)
                {
                    Rt.AAdd(aNames, new __Array(new __Usual[] { nClient, Receipts.FIELDGET(FormSymbols._oamt), Receipts.FIELDGET(FormSymbols._otype) }));
                }
                else
                {
                    // Receipts of 600 and 500 from contributor 42 leave one entry totalling 1100.
                    aNames[(int)nCnt - 1, 1] = aNames[(int)nCnt - 1, 1] + Receipts.FIELDGET(FormSymbols._oamt);
                }
            }

            ((VO.ProgressBar)oPrintBar).Advance(1);
            Receipts.Skip(1);
        }

        ((VO.TextControl)oFxHelp).CurrentText = "Searching Receipts File";
        // The second pass starts again at the first record of the range.
        Receipts.Seek(Rt.DToS(dDate1), true, false);
        // Search contributions list
        while ((__Date)Receipts.FIELDGET(FormSymbols._odate) <= dDate2 && (bool)!Receipts.EoF)
        {
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                Core.FClose((IntPtr)pHandle);
                return lSomethingPrinted;
            }

            lSelect = (bool)Form6Select();
            if (lSelect) // If we don't select client to be printed, don't bother checking below
            {
                nClient = (uint)Receipts.FIELDGET(FormSymbols._oano);
                nCnt = Rt.AScan(aNames, new __Usual((object)new CodeBlock(new ValueConverter<__Usual, __Usual>(x => __Usual.__InexactEquals(((IIndexer)x)[0], nClient)), " { |x| x[1] = nClient }")));
                if (nCnt != 0)
                {
                    // The test uses the contributor's total for the whole range, so all of that
                    // contributor's receipts are kept or dropped together.
                    nTmp = (__Float)aNames[(int)nCnt - 1, 1];

                    if (Rt.__StringEquals(cGLER, "G"))
                    {
                        // "G" keeps totals at or above nAmount1: with 1000, a total of 1100 is
                        // kept and 900 is dropped.
                        if (nAmount1 > nTmp)
                        {
                            lSelect = false;
                        }
                    }
                    else if (Rt.__StringEquals(cGLER, "L"))
                    {
                        // "L" keeps totals at or below nAmount1.
                        if (nAmount1 < nTmp)
                        {
                            lSelect = false;
                        }
                    }
                    else if (Rt.__StringEquals(cGLER, "E"))
                    {
                        // "E" keeps only totals exactly equal to nAmount1.
                        if (nAmount1 != nTmp)
                        {
                            lSelect = false;
                        }
                    }
                    else if (Rt.__StringEquals(cGLER, "R"))
                    {
                        // "R" keeps totals between the two bounds inclusive: 500 to 1000 keeps 700
                        // and drops 1200.
                        if (nAmount1 > nTmp || nAmount2 < nTmp)
                        {
                            lSelect = false;
                        }
                    }
                }
            }

            if (lSelect)
            {
                // Each kept receipt is passed to CatSum under "C", with the receipts server as the
                // source.
                CatSum("C", new __Usual((object)oRopnKsh), Core.Space(0), 0);
            }

            ((VO.ProgressBar)oPrintBar).Advance(1);
            Receipts.Skip(1);
        }

        ((VO.TextControl)oFxHelp).CurrentText = "GENERATING OUTPUT FILE " + cFilename;
        // The form record and the report come after both passes; the schedules follow.
        FECTitle(cFilename);
        FECSchedules();

        // The file is closed here on a normal finish, and inside the loops on an abort.
        Core.FClose((IntPtr)pHandle);
        return lSomethingPrinted;
    }

    public FECForm6Print(params __Usual[] args) : base(args)
    {
    }
}
