/*
 * Builds an FEC answer file and fills it from two passes over the ledger tables. It first names
 * the output file from the amendment flag, election code and period end date, then erases and
 * recreates it and writes a header line. Pass one walks oRopnKsh as receipts (cOr "C") and pass
 * two walks refundsFile as disbursements (cOr "D"), both in DATE order. Each record in the branch
 * is either summarised through CatSum or itemised through FECItemize, and its children are reached
 * by switching to TRANS or FILE order and then returning to the saved record with GoTo. Some
 * records are rewritten in place along the way. Loan checks, titles and schedules are written
 * last, and the shared handle pHandle is closed on every exit path.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class FECForm3Print : FECPrintBase
{
    // Spooler routine for all FEC answer file printouts
    public override unsafe __Usual PrinterExpose(params __Usual[] x)
    {
        int nO3No = 0;
        __Float nSum = 0;
        // Points at the table of the current pass: oRopnKsh first, then refundsFile.
        XUseFile oCurTab;
        byte nED;
        int nO3Rec;
        int nOa;
        // Record number of the last parent ("P") row, so the DATE walk can return to it after its
        // children are read in TRANS order.
        int nCi = 0;
        __Date dO3Date;
        __Date dSDate = default(__Date);
        int nMyRec;
        int nO3Trans;
        int nODT;
        // "C" during the receipts pass and "D" during the disbursements pass; most branches below
        // test it.
        string cOr = "";
        string cTmp = "";
        string cPGYR = "";
        bool lSch;
        string cFFullNam = "";
        string cIY = "";
        string cRcD = "";
        string cMemo = "";
        bool lHld;
        bool lRec;
        __Float lAmt;
        ushort iItem;
        __Float nLo;
        __Float nLo2;
        __Float nCcI;
        string cCat = "";
        string cAK = "";
        string cTE = "";
        __Array aFed;
        __Float nPTD;

        GLOoIVPGYR.SetOrder("PGYRCode");

        // Amended filings take the "A" prefix, two characters of the DToS text of dDate2 starting
        // at position 3, and AmendSeq padded to two digits with "0". For example, AmendSeq 3
        // becomes "03".
        if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FECTab1")), "Amendment"), "A"))
        {
            cFFullNam = GLOcDCLPPATH + "A" + cElCode + SubStr3(DToS(dDate2), 3, 2)
                + PadL(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FECTab1")), "AmendSeq"), 2, "0") + ".FEC";
        }
        else
        {
            // Original filings take the "F" prefix and the first four characters of the DToS text
            // of dDate2.
            cFFullNam = GLOcDCLPPATH + "F" + cElCode + SubStr3(DToS(dDate2), 1, 4) + ".FEC";
        }

        // The old file is erased so that FCreate starts empty. The parent window then gets the FEC
        // name and a matching ".MSG" name for later use.
        FErase(cFFullNam);
        IVarPut(oParentWD, "FECFileName", cFFullNam);
        IVarPut(oParentWD, "MsgFileName", StrTran(cFFullNam, ".FEC", ".MSG"));

        pHandle = (void*)FCreate(cFFullNam, 0);

        FWrite((IntPtr)pHandle, GLOcPROGNAME + "\u001C" + GLOcVERSION + " R" + LTrim(Str2(GLOnBUILDNUM, 4)) + "\u001C");
        FWrite((IntPtr)pHandle, Trim((string)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FECTab1")), "OriginalFEC")) + "\u001C");
        FWrite((IntPtr)pHandle, (string)(IVarGet(__Usual.ToObject(IVarGet(oParentWD, "FECTab1")), "AmendSeq") + "\u001C"));
        FWrite((IntPtr)pHandle, "\r\n");

        this.ReCalc(96);

        cOr = "C";
        oCurTab = oRopnKsh;
        // refundsFile is used for in-kind lookups during pass one and becomes the walked table in
        // pass two, where the DATE order is set again.
        refundsFile.SetOrder("FILE");
        nED = 1;

        // First pass: receipts, second pass: disbursements
        while (nED <= 2)
        {
            // Use Date index for speed
            oCurTab.SetOrder("DATE");
            // A soft seek to the earlier of dDate1 and dCycleStart, so rows from the cycle start
            // that fall before the period are walked too. Several branches below treat rows dated
            // before dDate1 differently.
            oCurTab.Seek(Min(DToS(dDate1), DToS(dCycleStart)), true, false);
            nOa = (int)oCurTab.OrderKeyNo();
            // Seeks the day after dDate2. If the key number moved, stepping back one lands on the
            // last row inside the period. For example, nOa 100 and a seek landing on key 151 give
            // key 150 and a progress range of 1 to 51.
            oCurTab.Seek(DToS(dDate2 + 1), true, false);

            if ((int)oCurTab.OrderKeyNo() != nOa)
            {
                oCurTab.Skip(-1);
            }

            oPrintBar.UnitSize = 1;
            oPrintBar.Range32 = new __Usual(new VO.Range(1, oCurTab.OrderKeyNo() - nOa + 1));
            oPrintBar.Position = 1;
            oPrintBar.Show();

            // Repositions to the start of the range, because the range calculation above moved the
            // pointer.
            oCurTab.Seek(Min(DToS(dDate1), DToS(dCycleStart)), true, false);
            oFxHelp.CurrentText = "Searching " + (cOr != "C" ? "Disbursements" : "Receipts") + " File.";

            while ((__Date)oCurTab.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oCurTab.EoF)
            {
                // An abort closes the file without FCommit or DeclarationFile.Close, so a partial
                // file is left behind.
                if (__Usual.__InexactEquals(PrintAbortCheck(), true))
                {
                    FClose((IntPtr)pHandle);
                    return lSomethingPrinted;
                }

                // Rows flagged with occi "M" are rewritten permanently to type "M" with a blank
                // occi and chtype "PD" before any test below reads them.
                if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._occi), "M"))
                {
                    oCurTab.RecLock();
                    oCurTab.FIELDPUT(FormSymbols._otype, "M");
                    oCurTab.FIELDPUT(FormSymbols._occi, Space(1));
                    oCurTab.FIELDPUT(FormSymbols._ochtype, "PD");
                    oCurTab.UnLock();
                }

                lRec = false;
                // lRec can only become true for rows whose fbranch equals GLOnBRANCHNO. Other rows
                // only advance the progress bar.
                if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO))
                {
                    // On the receipts pass, a row of category "11A  " with an amount above 200 and
                    // a date after GLOdCLOSDATE is recategorised to "11AI" and stamped. An amount
                    // of 250 qualifies, but exactly 200 does not.
                    if (nED == 1
                        && __Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ocat), "11A  ")
                        && oCurTab.FIELDGET(FormSymbols._oamt) > 200
                        && (__Date)oCurTab.FIELDGET(FormSymbols._odate) > GLOdCLOSDATE)
                    {
                        oCurTab.RecLock();
                        oCurTab.FIELDPUT(FormSymbols._ocat, "11AI");
                        oCurTab.FIELDPUT(FormSymbols._fdt, DToS(Today()) + Time24());
                        oCurTab.FIELDPUT(FormSymbols._olog, "Form3Print");
                        oCurTab.RecUnLock();
                    }

                    // Instr tests whether otype occurs in the slash-separated list. Types outside
                    // the list are recorded. Of the listed types, only "DB" with category "24 " is
                    // recorded.
                    if (!Instr((string)oCurTab.FIELDGET(FormSymbols._otype), "RA/M /PL/PS/DB/"))
                    {
                        lRec = true;
                    }
                    else
                    {
                        if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ocat), "24 ")
                            && __Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "DB"))
                        {
                            lRec = true;
                        }
                    }

                    // Reattributions
                    if (cOr == "C"
                        && __Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "RA")
                        && (__Date)oCurTab.FIELDGET(FormSymbols._odate) >= dDate1)
                    {
                        // The position and values are saved first because the TRANS lookup below
                        // moves the pointer.
                        nMyRec = (int)oCurTab.RecNo;
                        lAmt = (__Float)oCurTab.FIELDGET(FormSymbols._oamt);
                        dO3Date = (__Date)oCurTab.FIELDGET(FormSymbols._odate);
                        nO3Trans = (int)oCurTab.FIELDGET(FormSymbols._otrans);

                        oCurTab.SetOrder("TRANS");

                        // Looks for the "P" parent of the same transaction, keyed by the
                        // transaction number padded to 7 characters. When that parent predates the
                        // period, a +lAmt and a -lAmt entry are itemised against it, and lRec
                        // marks the RA row itself for itemisation.
                        if ((bool)oCurTab.Seek(Str2(nO3Trans, 7) + "P", false, false))
                        {
                            if ((__Date)oCurTab.FIELDGET(FormSymbols._odate) < dDate1)
                            {
                                nPTD = (__Float)CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));

                                this.FECItemize(new __Usual(oCurTab), "C", lAmt, 0, nPTD, "X", "Reattribution below", dO3Date);
                                this.FECItemize(new __Usual(oCurTab), "C", -lAmt, 0, nPTD, "X", "Reattributed below", dO3Date);
                                lRec = true;
                            }
                        }

                        // Returns to the DATE walk at the RA row. Clearing lRec afterwards stops
                        // the row from also reaching the general lRec block.
                        oCurTab.SetOrder("DATE");
                        oCurTab.GoTo(nMyRec);

                        if (lRec)
                        {
                            nPTD = (__Float)CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));

                            this.FECItemize(new __Usual(oCurTab), "C", lAmt, 0, nPTD, "X", "Reattributed");
                            lRec = false;
                        }
                    }

                    // Redesignations
                    if (cOr == "C"
                        && __Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "RD")
                        && oCurTab.FIELDGET(FormSymbols._oamt) < 0
                        && (__Date)oCurTab.FIELDGET(FormSymbols._odate) >= dDate1)
                    {
                        // For a negative RD row, the walk steps backwards in FILE order while oano
                        // still matches. The first earlier row with the same opgyr and branch, and
                        // either type "RA" or a non-empty occi, ends the search.
                        nO3No = (int)oCurTab.FIELDGET(FormSymbols._oano);
                        nMyRec = (int)oCurTab.RecNo;
                        cPGYR = (string)oCurTab.FIELDGET(FormSymbols._opgyr);
                        lAmt = (__Float)oCurTab.FIELDGET(FormSymbols._oamt);
                        dO3Date = (__Date)oCurTab.FIELDGET(FormSymbols._odate);
                        lSch = false;

                        oCurTab.SetOrder("FILE");
                        oCurTab.GoTo(nMyRec);
                        oCurTab.Skip(-1);

                        while (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._oano), nO3No) && !(bool)oCurTab.BoF)
                        {
                            if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._opgyr), cPGYR)
                                && __Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO)
                                && (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "RA")
                                    || !Empty(oCurTab.FIELDGET(FormSymbols._occi))))
                            {
                                // The matched row is itemised only if it predates the period. Its
                                // date replaces dO3Date, so the CatSum text below names the
                                // earlier receipt's date.
                                if ((__Date)oCurTab.FIELDGET(FormSymbols._odate) < dDate1)
                                {
                                    lSch = true;  // Remember this for just below
                                    dO3Date = (__Date)oCurTab.FIELDGET(FormSymbols._odate);
                                    nPTD = (__Float)CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));
                                    cMemo = "Receipt previously reported.  Redesignated below";
                                    this.FECItemize(new __Usual(oCurTab), "C", oCurTab.FIELDGET(FormSymbols._oamt), 0, nPTD, "X", cMemo);
                                }
                                break;
                            }

                            oCurTab.Skip(-1);
                        }

                        // Restores the DATE order and the RD row. A CatSum entry is written only
                        // when an earlier receipt was itemised.
                        oCurTab.SetOrder("DATE");
                        oCurTab.GoTo(nMyRec);

                        if (lSch)
                        {
                            nPTD = (__Float)CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));
                            this.CatSum(cOr, new __Usual(oCurTab), "Redesignation of previously-reported " + XDateSpell(dO3Date, false, false) + " receipt.", nPTD);
                            lRec = false;
                        }
                    }

                    // Conduit contributions
                    if (cOr == "C"
                        && __Usual.__InexactNotEquals(oCurTab.FIELDGET(FormSymbols._ochild), "P")
                        && __Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ochtype), "CT"))
                    {
                        // Conduit child rows never reach the general lRec block, whatever their
                        // date. Only rows inside the period are itemised.
                        lRec = false;

                        if ((__Date)oCurTab.FIELDGET(FormSymbols._odate) >= dDate1)
                        {
                            lRec = false;

                            // The memo names the client found under oano2 and is cut to 100
                            // characters by XReduce.
                            cMemo = XReduce("Conduit via " + XClientName((uint)oCurTab.FIELDGET(FormSymbols._oano2), oMaster, 5), 100, true, false);

                            nPTD = (__Float)CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));

                            // When XGetOldKey returns "I", the category is reset from the cycle
                            // total. For example, a total of 250 gives "11AI " and a total of 150
                            // gives "11A  ". The row is written only if the category differs.
                            if (__StringEquals(XGetOldKey((uint)oCurTab.FIELDGET(FormSymbols._oano), oMaster), "I")
                                && __Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ocat), "11"))
                            {
                                cTmp = nPTD > 200 ? "11AI " : "11A  ";

                                if (__Usual.__InexactNotEquals(oCurTab.FIELDGET(FormSymbols._ocat), cTmp))
                                {
                                    oCurTab.RecLock();
                                    oCurTab.FIELDPUT(FormSymbols._ocat, cTmp);
                                    oCurTab.XReplDT();
                                    oCurTab.RecUnLockCommit();
                                }
                            }

                            this.FECItemize(new __Usual(oCurTab), "C", oCurTab.FIELDGET(FormSymbols._oamt), 0, nPTD, "X", cMemo);
                        }
                    }
                }  // if fbranch = BranchNo

                // Parent rows ("P") get a memo and a summary line, and may then have their
                // children itemised. Other recorded rows only get a CatSum line.
                if (lRec)
                {
                    cIY = Space(1);
                    cRcD = Space(1);
                    nSum = 0;

                    if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ochild), "P"))
                    {
                        // nCi and dSDate are kept so the child loops below can return to the
                        // parent and date their entries with its date.
                        nCi = (int)oCurTab.RecNo;
                        dSDate = (__Date)oCurTab.FIELDGET(FormSymbols._odate);

                        // The memo is chosen by the first match in this order: type IK, then
                        // chtype RA, then chtype PS, then type CT, and otherwise the generic text.
                        if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "IK"))
                        {
                            cRcD = "IN KIND";
                        }
                        else if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ochtype), "RA"))
                        {
                            cRcD = "Reattribution below";
                        }
                        else if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ochtype), "PS"))
                        {
                            cRcD = "SEE ATTRIBUTION BELOW";
                        }
                        else if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "CT"))
                        {
                            cRcD = "CONDUIT.  ITEMIZATION BELOW";
                        }
                        else
                        {
                            cRcD = "ITEMIZATION BELOW";
                        }

                        // Disbursement totals come from ExpYTD on refundsFile, which is the walked
                        // table in pass two. Receipt totals come from the contributor's cycle
                        // total.
                        if (cOr != "C")
                        {
                            nSum = (__Float)this.ExpYTD("D", new __Usual(refundsFile));
                        }
                        else
                        {
                            nSum = (__Float)this.CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));
                        }

                        // CatSum's result decides whether the children are itemised below.
                        lHld = (bool)this.CatSum(cOr, new __Usual(oCurTab), cRcD, nSum);

                        // For in-kind receipts, the matching disbursement rows are found by
                        // transaction number plus "X" in refundsFile. Any row not already in
                        // category "17" or "21B" is forced to one of them according to
                        // GLOlCANDIDATE. A row is itemised only when its ExpYTD reaches
                        // nExpItemize.
                        if (lHld && cOr == "C"
                            && __Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "IK"))
                        {
                            iItem = 0;
                            nODT = (int)oCurTab.FIELDGET(FormSymbols._otrans);
                            refundsFile.SetOrder("TRANS");
                            refundsFile.Seek(Str(nODT, 7) + "X", false, false);

                            while (__Usual.__InexactEquals(refundsFile.FIELDGET(FormSymbols._otrans), nODT) && !(bool)refundsFile.EoF)
                            {
                                if (!Instr((string)refundsFile.FIELDGET(FormSymbols._ocat), "17   21B  "))
                                {
                                    refundsFile.RecLock();
                                    refundsFile.FIELDPUT(FormSymbols._ocat, GLOlCANDIDATE ? "17" : "21B");
                                    refundsFile.RecUnLockCommit();
                                }

                                nPTD = (__Float)this.ExpYTD("D", new __Usual(refundsFile));

                                if (nPTD >= nExpItemize)
                                {
                                    this.FECItemize(new __Usual(refundsFile), "D", refundsFile.FIELDGET(FormSymbols._oamt), 0, nPTD, "X", cRcD, dSDate);
                                    iItem++;
                                }

                                refundsFile.Skip(1);
                            }

                            // When no row was itemised, the text is appended to the memo of the
                            // current DeclarationFile record.
                            if (iItem == 0)
                            {
                                DeclarationFile.FIELDPUT(FormSymbols._memotext, RTrim((string)DeclarationFile.FIELDGET(FormSymbols._memotext)) + " - ITEMIZATION NOT REQUIRED");
                            }
                        }
                        else if (lHld && __Usual.__InexactNotEquals(oCurTab.FIELDGET(FormSymbols._otype), "EA"))
                        {
                            iItem = 0;
                            nODT = (int)oCurTab.FIELDGET(FormSymbols._otrans);

                            // On the disbursements pass, the parent's oprog is kept so the
                            // credit-card split below can use it ahead of each child's own
                            // program.
                            cTE = cOr != "D" ? Space(0) : (string)oCurTab.FIELDGET(FormSymbols._oprog);

                            oCurTab.SetOrder("TRANS");
                            oCurTab.Seek(Str(nODT, 7) + "X", false, false);

                            while (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otrans), nODT) && !(bool)oCurTab.EoF)
                            {
                                if (__Usual.__InexactEquals(PrintAbortCheck(), true))
                                {
                                    FClose((IntPtr)pHandle);
                                    return lSomethingPrinted;
                                }

                                // Only "X" child rows are considered, and lHld is recomputed for
                                // each of them.
                                if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ochild), "X"))
                                {
                                    nO3Rec = (int)oCurTab.RecNo;

                                    // A reattributed child writes a negating entry on the parent.
                                    // The second amount is nPTD - lAmt, and the pointer then
                                    // returns to the child.
                                    if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "RA"))
                                    {
                                        lAmt = (__Float)oCurTab.FIELDGET(FormSymbols._oamt);
                                        oCurTab.GoTo(nCi);
                                        nPTD = (__Float)CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));
                                        this.FECItemize(new __Usual(oCurTab), cOr, -lAmt, nPTD - lAmt, nPTD, "X", "Reattributed below");
                                        oCurTab.GoTo(nO3Rec);
                                        cRcD = "Reattributed";
                                        lHld = true;
                                    }
                                    else if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._otype), "PS"))
                                    {
                                        cRcD = "Partnership Share";
                                        lHld = (__Float)this.FECYTD(oCurTab.FIELDGET(FormSymbols._oano)) >= nContItemize;
                                    }
                                    else
                                    {
                                        cRcD = "MEMO";
                                        // Memo children are itemised except for disbursements in
                                        // category 17 or 21B whose ExpYTD is below nExpItemize.
                                        lHld = !(cOr == "D"
                                            && Instr((string)oCurTab.FIELDGET(FormSymbols._ocat), "17   21B  ")
                                            && (__Float)this.ExpYTD(cOr, new __Usual(oCurTab)) < nExpItemize);
                                    }

                                    if (lHld)
                                    {
                                        iItem++;
                                        nLo = (__Float)oCurTab.FIELDGET(FormSymbols._oamt);
                                        nLo2 = 0;
                                        cIY = "X";

                                        if (cOr != "D")
                                        {
                                            nPTD = (__Float)CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));
                                        }
                                        else
                                        {
                                            nPTD = (__Float)this.ExpYTD(cOr, new __Usual(oCurTab));
                                        }

                                        // Paid by credit card: split into the federal share and the rest
                                        if (__Usual.__InexactEquals(oCurTab.FIELDGET(FormSymbols._ocat), "21A  ") && cOr == "D")
                                        {
                                            // The split key is "C" plus the parent's program, or
                                            // "C" plus the child's program, or "E" plus the
                                            // child's code. If FedShare's result has an empty
                                            // first element, the first entry of aFedShare is
                                            // cloned instead.
                                            nCcI = (__Float)oCurTab.FIELDGET(FormSymbols._oamt);

                                            if (!Empty(cTE))
                                            {
                                                cCat = cTE;
                                                cAK = "C";
                                            }
                                            else if (!Empty(oCurTab.FIELDGET(FormSymbols._oprog)))
                                            {
                                                cCat = (string)oCurTab.FIELDGET(FormSymbols._oprog);
                                                cAK = "C";
                                            }
                                            else
                                            {
                                                cCat = (string)oCurTab.FIELDGET(FormSymbols._ocode);
                                                cAK = "E";
                                            }

                                            aFed = FedShare(aFedShare, cAK + cCat, ComFile);

                                            if (Empty(aFed[0]))
                                            {
                                                aFed = AClone((__Array)aFedShare[0]);
                                            }

                                            // The federal part is the amount times the share
                                            // factor, rounded to 2 decimals, and the remainder
                                            // goes to nLo2. For example, 100.00 at 0.35 gives
                                            // 35.00 and 65.00.
                                            nLo = (__Float)Round(Val(Str3(nCcI * (__Float)aFed[1], 9, 2)), 2);
                                            nLo2 = nCcI - nLo;
                                            cRcD = "Paid by credit card";
                                        }

                                        this.FECItemize(new __Usual(oCurTab), cOr, nLo, nLo2, nPTD, cIY, cRcD, dSDate);
                                    }
                                }

                                oCurTab.Skip(1);
                            }

                            // Restores the DATE order and returns to the parent, so the Skip below
                            // continues the date walk after it rather than inside the TRANS range.
                            oCurTab.SetOrder("DATE");
                            oCurTab.GoTo(nCi);

                            // Instr here looks for either phrase inside the upper-cased memo. When
                            // nothing was itemised, the memo is replaced outright.
                            if (iItem == 0
                                && (Instr("ATTRIBUTION BELOW", Upper((string)DeclarationFile.FIELDGET(FormSymbols._memotext)))
                                    || Instr("ITEMIZATION BELOW", Upper((string)DeclarationFile.FIELDGET(FormSymbols._memotext)))))
                            {
                                DeclarationFile.FIELDPUT(FormSymbols._memotext, "ITEMIZATION NOT REQUIRED");
                            }
                        }
                    }
                    else
                    {
                        // Rows dated before the period still reach CatSum, but with a total of 0.
                        if ((__Date)oCurTab.FIELDGET(FormSymbols._odate) >= dDate1)
                        {
                            if (cOr != "D")
                            {
                                nSum = (__Float)CalculateCycleTotal(oCurTab.FIELDGET(FormSymbols._oano));
                            }
                            else
                            {
                                nSum = (__Float)this.ExpYTD(cOr, new __Usual(oCurTab));
                            }
                        }
                        else
                        {
                            nSum = 0;
                        }

                        this.CatSum(cOr, new __Usual(oCurTab), Space(0), nSum);
                    }
                }  // lRec

                // Each walked row advances the bar by one unit, matching the range set before the
                // loop.
                oPrintBar.Advance(1);
                oCurTab.Skip(1);
            }

            // Switches the state for the disbursements pass. After nED reaches 3 the loop ends.
            cOr = "D";
            oCurTab = refundsFile;

            nED++;
        }

        oFxHelp.CurrentText = "Checking for Loans";

        LoanCheck();

        // The FECF3ZCheck step runs only when lMillionaire is set.
        if (lMillionaire)
        {
            FECF3ZCheck();
        }

        oFxHelp.CurrentText = "GENERATING OUTPUT FILE " + cFFullNam;

        this.FECTitle(cFFullNam);
        FECSchedules();

        // The FECSchH1, FECSchH2 and WriteScheduleL steps are written only for form "F3X".
        if (__StringEquals(cForm, "F3X"))
        {
            FECSchH1();
            FECSchH2();
            WriteScheduleL();
        }

        // The file is flushed and closed only on this normal path. Both abort returns skip the
        // commit and leave DeclarationFile open.
        FCommit((IntPtr)pHandle);
        FClose((IntPtr)pHandle);

        DeclarationFile.Close();

        return lSomethingPrinted;
    }
}
