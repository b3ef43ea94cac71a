/*
 * Builds itemized rows from one transaction record and appends them to DeclarationFile. FECItemize
 * reads fields from the oXopn server, looks up name and category data with FecDataArr, and reads
 * extra lookups from oMaster, oLogHis, ComFile and the ZipCodes code table. It adds the amount to
 * a running total, sets the memo, description, event and type values, and then appends one record.
 * A second record is appended for an in-kind receipt, and another for some log entries on the "D"
 * path. It also changes shared state: the totals, aH2Array, the ZipCodes C_EMPL and C_ZIP globals,
 * and the caller's argument array.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class FECPrintBase : XPrintBase
{
    #region Functions
    /// <summary>
    /// Takes up to eight positional arguments. nAmount and nAggregate are only read; nAmount2,
    /// cMemox, cMemoText and dParentDate act as in/out values, because the finally block writes
    /// them back into the argument array. cLoop picks the path: "D" is one path, and any other
    /// value counts as the receipt side for totals, while the "C" checks below are explicit. The
    /// method always returns NIL; all of its output goes into records and state.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oXopn", "cLoop", "nAmount", "nAmount2", "nAggregate", "cMemox", "cMemoText", "dParentDate" })]
    public virtual __Usual FECItemize(params __Usual[] x)
    {
        // A null array counts as zero arguments, so every parameter becomes NIL rather than
        // throwing on an index.
        int nArgs = x == null ? 0 : x.Length;
        var oXopn = nArgs < 1 ? __Usual._NIL : x[0];
        var cLoop = nArgs < 2 ? __Usual._NIL : x[1];
        var nAmount = nArgs < 3 ? __Usual._NIL : x[2];
        var nAmount2 = nArgs < 4 ? __Usual._NIL : x[3];
        var nAggregate = nArgs < 5 ? __Usual._NIL : x[4];
        var cMemox = nArgs < 6 ? __Usual._NIL : x[5];
        var cMemoText = nArgs < 7 ? __Usual._NIL : x[6];
        var dParentDate = nArgs < 8 ? __Usual._NIL : x[7];
        TemCodFilter oTemCod;
        string cDr, cRegNum, cDrRec, cName, cOccupation, cRectype, cCandMemo, cRptForm, cElection, cCode, cDesc, cCategory;
        string cTrans, cDR, cCR, cComplStr2, cEvent, cLogKey, cCandInfo, cMemox2, cChild, cType;
        uint nFileNum, nAno2, nRecord, nPos;
        __Date dItemDate;
        __Array aData;
        int nRecNo;
        bool lUseDesc;

        // Both helpers hide late-bound access. XopnField reads the current oXopn record, and Put
        // writes to whatever DeclarationFile record is current, which is the one most recently
        // appended by NoLockAppend.
        __Usual XopnField(__Usual symField) => __InternalSend(oXopn, "FIELDGET", new __Usual[] { symField });
        void Put(__Usual symField, __Usual uValue) => ((DataServer)DeclarationFile).FIELDPUT(symField, uValue);

        try
        {
            oTemCod = new TemCodFilter();

            cDr = "";
            cRegNum = cDrRec = cName = cOccupation = cRectype = cCandMemo = "";
            cRptForm = cElection = cCode = cDesc = cCategory = "";
            cTrans = cDR = cCR = cComplStr2 = cEvent = "";
            oTemCod.TemCod = "";
            cLogKey = cCandInfo = cMemox2 = cChild = cType = "";

            // A missing parent date becomes an empty date, missing memo values become empty
            // strings, and a missing nAmount2 becomes 0, so the Empty checks and string joins
            // below never see NIL.
            Default(ref dParentDate, CToD(Space(10u)));
            Default(ref cMemoText, Space(0u));
            Default(ref cMemox, Space(0u));
            Default(ref nAmount2, 0);
            // The file number keys the FecDataArr lookup and every oLogHis seek, where it is
            // formatted with Str2 as a 7-character right-aligned string before the log key.
            nFileNum = (uint)XopnField(FormSymbols._oano);

            // Keeps a running total for each side and shows it in the matching buffer, formatted
            // 10 wide with 2 decimals. A "D" call of 25.50 after a total of 100 gives a total of
            // 125.50. Totals change before any record is written, even if a later step throws.
            if (__Usual.__InexactEquals(cLoop, "D"))
            {
                this.nDTotal = (__Float)((__Usual)this.nDTotal + nAmount);
                this.oFxDisb.Buffer = Str3(nDTotal, 10u, 2u);
            }
            else
            {
                this.nCTotal = (__Float)((__Usual)this.nCTotal + nAmount);
                this.oFxRcpt.Buffer = Str3(nCTotal, 10u, 2u);
            }

            // The array's slots are used positionally: 0 name, 1 category, 2 occupation, 3
            // registration number, 4 candidate info.
            aData = (__Array)this.FecDataArr(nFileNum);

            // cDrRec is filled only when the master key is "2", and then holds the first 9
            // characters of _fstid. It is used later only to decide the "St/Local - Fed. Perm.
            // Funds" memo prefix.
            cDr = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fkey);
            if (__StringEquals(cDr, "2"))
                cDrRec = SubStr3((string)((DataServer)oMaster).FIELDGET(FormSymbols._fstid), 1u, 9u);
            else
                cDrRec = Space(0u);

            cName = (string)aData[0];
            cCategory = (string)aData[1];
            cOccupation = (string)aData[2];
            cRegNum = (string)aData[3];
            cCandInfo = (string)aData[4];

            // For a "P" memo the partner count is shown in the name. With nAmount2 = 3 the name
            // becomes "ABC (3 partners)" and the memo "3 partnership shares". With 1 it becomes
            // "ABC (one partner)" and the memo is unchanged. nAmount2 is then zeroed, which is
            // what a "D" call writes back; the "C" path later replaces it with nAggregate.
            if (__Usual.__InexactEquals(cMemox, "P"))
            {
                cName = cName + " (" + (!__Usual.__InexactEquals(nAmount2, 1) ? LTrim(Str2((__Float)nAmount2, 4u)) + " partners" : "one partner") + ")";
                if (nAmount2 > 1)
                    cMemoText = LTrim(Str2((__Float)nAmount2, 4u)) + " partnership shares";
                nAmount2 = 0;
            }

            cDesc = Space(0u);
            cRectype = (string)XopnField(FormSymbols._otype);
            dItemDate = (__Date)XopnField(FormSymbols._odate);
            cRptForm = (string)XopnField(FormSymbols._ocat);
            cElection = (string)XopnField(FormSymbols._opgyr);
            cCode = (string)XopnField(FormSymbols._ocode);
            cChild = (string)XopnField(FormSymbols._ochild);
            cLogKey = (string)XopnField(FormSymbols._oplg);
            // The source row's record number is stored in each appended record's _record field,
            // tying every output row back to its transaction.
            nRecord = (uint)IVarGet(__Usual.ToObject(oXopn), "RecNo");
            cTrans = LTrim(Str2((__Float)XopnField(FormSymbols._otrans), 7u));
            cComplStr2 = (string)XopnField(FormSymbols._otrans2);

            // This runs after the name change above, which left cMemox as "P", so both "P" steps
            // apply. Here the row is turned into a "PS" memo row with the "Partners" suffix, and
            // cMemox becomes "X", which is written out and returned to the caller.
            if (__Usual.__InexactEquals(cMemox, "P"))
            {
                cComplStr2 = "Partners";
                cMemox = "X";
                cRectype = "PS";
            }
            else if (__Usual.__InexactEquals(cMemox, "X") && __StringEquals(Upper((string)cMemoText), "REATTRIB") && nAmount < 0)
            {
                // Only a negative reattribution, with memo flag "X" and memo text "REATTRIB" in
                // any case, gets the "REATT" suffix. This suffix also makes the "C" path add
                // nAmount to the aggregate further down.
                cComplStr2 = "REATT";
            }
            if (!Empty(cComplStr2))
                cComplStr2 = "-" + cComplStr2;

            // The transaction number is zero-padded to 7 digits, and any suffix is appended with a
            // dash. For example, 42 with "REATT" becomes "0000042-REATT", and 42 with no suffix
            // becomes "0000042".
            cTrans = RTrim(PadL((__Usual)cTrans, 7, "0") + cComplStr2);

            cDR = (string)XopnField(FormSymbols._odr);
            cCR = (string)XopnField(FormSymbols._ocr);

            // The source description is used when the path is "D", when the _occi value is found
            // within "+-", or on the "C" path for line "15 " while GLOlCANDIDATE is set. Otherwise
            // it is used only on a "C" call whose nAmount is the negation of the row's _oamt, such
            // as a -50 call against a row amount of 50.
            if (!__Usual.__InexactEquals(cLoop, "D") && !Instr((string)XopnField(FormSymbols._occi), "+-")
                && (!__Usual.__InexactEquals(cLoop, "C") || !__StringEquals(cRptForm, "15 ") || !ZipCodes.Functions.GLOlCANDIDATE))
                lUseDesc = __Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(XopnField(FormSymbols._oamt), -nAmount);
            else
                lUseDesc = true;

            if (lUseDesc)
            {
                cDesc = (string)XopnField(FormSymbols._odesc);

                // A "D" row of type "IK" is forced to an "X" memo with text "IN-KIND". This
                // overrides any cMemox or memo text the caller passed.
                if (__Usual.__InexactEquals(cLoop, "D") && __Usual.__InexactEquals(XopnField(FormSymbols._otype), "IK"))
                {
                    cMemox = "X";
                    cMemoText = "IN-KIND";
                }
            }
            // On the "C" path a non-empty comment takes over from the description chosen above.
            // For "IK" it becomes "IN-KIND: " plus the comment. For types found within "M /RA/RD"
            // it is added to the memo after two spaces instead. Otherwise it becomes the
            // description unless it contains " Exp ", and in that case the description is cleared.
            if (!Empty(XopnField(FormSymbols._ocommnt)) && __Usual.__InexactEquals(cLoop, "C"))
            {
                if (__Usual.__InexactEquals(XopnField(FormSymbols._otype), "IK"))
                    cDesc = "IN-KIND: " + LTrim((string)XopnField(FormSymbols._ocommnt));

                else if (Instr((string)XopnField(FormSymbols._otype), "M /RA/RD"))
                    cMemoText = LTrim((string)((__Usual)(Trim((string)cMemoText) + Space(2u)) + XopnField(FormSymbols._ocommnt)));

                else if (!Instr(" Exp ", (string)XopnField(FormSymbols._ocommnt)))
                    cDesc = (string)XopnField(FormSymbols._ocommnt);

                else
                    cDesc = Space(0u);
            }

            // Some "C" memo rows on line "12 " with a _ochtype of "TI" and existing memo text have
            // that memo replaced. The new memo is "Joint Fundraiser - " plus the _flookup of the
            // master record whose key is _oano2, plus the comment in parentheses if there is one.
            if (__Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(XopnField(FormSymbols._otype), "M ") && __StringEquals(cRptForm, "12 ")
                && __Usual.__InexactEquals(XopnField(FormSymbols._ochtype), "TI") && !Empty(cMemoText))
            {
                cMemoText = "Joint Fundraiser - ";
                nAno2 = (uint)XopnField(FormSymbols._oano2);
                // The seek moves oMaster, so its record number is saved here and restored by GoTo.
                // This keeps the master record that supplied cDr and cDrRec current after this
                // method returns.
                nRecNo = (int)((DataServer)this.oMaster).RecNo;
                ((DataServer)this.oMaster).Seek(nAno2, false, false);
                cMemoText = cMemoText + (__Usual)RTrim((string)((DataServer)this.oMaster).FIELDGET(FormSymbols._flookup));
                if (!Empty(XopnField(FormSymbols._ocommnt)))
                    cMemoText = cMemoText + (__Usual)(" (" + AllTrim((string)XopnField(FormSymbols._ocommnt)) + ")");

                ((DataServer)this.oMaster).GoTo(nRecNo);
            }
            // A "D" row's event is its _oprog value. When that is empty on line "21A ", the item
            // code stands in as the event; otherwise the event is blank.
            if (__Usual.__InexactEquals(cLoop, "D"))
            {
                if (!Empty(XopnField(FormSymbols._oprog)))
                    cEvent = (string)XopnField(FormSymbols._oprog);

                else if (__StringEquals(cRptForm, "21A "))
                    cEvent = (string)XopnField(FormSymbols._ocode);

                else
                    cEvent = Space(0u);
            }
            cType = Space(2u);

            // On "D" line "21A " rows the schedule type comes from ComFile. The lookup tries "C"
            // plus the event first, then "E" plus the item code, and falls back to "AD". Every
            // other row keeps two spaces.
            if (__Usual.__InexactEquals(cLoop, "D") && __StringEquals(cRptForm, "21A "))
            {
                oTemCod.TemCod = (string)XopnField(FormSymbols._ocode);
                if (!Empty(cEvent) && (bool)((DataServer)ComFile).Seek("C" + cEvent))
                    cType = (string)((DataServer)ComFile).FIELDGET(FormSymbols._fstype);

                else if ((bool)((DataServer)ComFile).Seek("E" + oTemCod.TemCod))
                    cType = (string)((DataServer)ComFile).FIELDGET(FormSymbols._fstype);

                else
                    cType = "AD";
            }
            // On the "C" path the written aggregate always comes from nAggregate. A reattribution
            // adds its negative amount, so an aggregate of 500 with nAmount -100 stores 400.
            if (__Usual.__InexactEquals(cLoop, "C"))
            {
                nAmount2 = nAggregate;
                if (__StringEquals(cComplStr2, "-REATT"))
                    nAmount2 = nAmount2 + nAmount;

                // Loan rows on lines found within "13A  /19A  " that have a log key check their
                // log entry. If character 154 of _f17log is "Y", the description becomes
                // "Candidate's Personal Funds".
                if (Instr(cRptForm, "13A  /19A  ") && __StringEquals(cRectype, "LO") && !Empty(cLogKey))
                {
                    ((DbServer)oLogHis).SetOrder("LOG");
                    if ((bool)((DataServer)oLogHis).Seek(Str2((__Float)nFileNum, 7u) + cLogKey, false, false))
                    {
                        if (__StringEquals(SubStr3((string)((DataServer)oLogHis).FIELDGET(FormSymbols._f17log), 154u, 1u), "Y"))
                        {
                            cDesc = "Candidate's Personal Funds";
                            cCandMemo = SubStr3((string)((DataServer)oLogHis).FIELDGET(FormSymbols._f17log), 51u, 15u);
                            // Characters 51 to 65 are added to the description only when they are
                            // non-empty and their first 10 characters don't read as a date.
                            if (Empty(CToD(SubStr3(cCandMemo, 1u, 10u))) && !Empty(cCandMemo))
                                cDesc = cDesc + " - " + LTrim(cCandMemo);
                        }
                    }
                }
            }
            // Codes used on F3X "C" rows and "D" line "21A " rows are collected once each into
            // aH2Array. The match key is the event, or the item code when there is no event.
            if ((__Usual.__InexactEquals(cLoop, "C") && __StringEquals(cForm, "F3X")) || (__Usual.__InexactEquals(cLoop, "D") && __StringEquals(cRptForm, "21A ")))
            {
                oTemCod.TemCod = Empty(cEvent) ? cCode : cEvent;
                // Matching is done by MatchTemCod on oTemCod, which holds the key set just above.
                // The string argument is only the block's text form.
                nPos = AScan(aH2Array, new CodeBlock(new ValueConverter<__Usual, __Usual>(oTemCod.MatchTemCod), " { |x| x[1] == cTemCod }"));
                if (nPos == 0u)
                {
                    if ((bool)((DataServer)ZipCodes.Functions.GLOoIVCODES0).Seek("C" + oTemCod.TemCod))
                    {
                        if (__Usual.__InexactNotEquals(((DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET(FormSymbols._fshare), 0)
                            || !Empty(((DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET(FormSymbols._fstype)))
                        {
                            // A code from the table is added only if it has a non-zero share or a
                            // schedule type. Each row holds code, description cut to 38
                            // characters, schedule type, share, ratio code, trimmed _fq, and a
                            // final 0.
                            AAdd(aH2Array, new __Array(new __Usual[] {
                                ((DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET(FormSymbols._fcode),
                                RTrim(ZipCodes.Functions.XReduce((string)((DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET(FormSymbols._fdesc), 38u, true, false)),
                                ((DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET(FormSymbols._fstype),
                                ((DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET(FormSymbols._fshare),
                                ((DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET(FormSymbols._fratiocd),
                                RTrim((string)((DataServer)ZipCodes.Functions.GLOoIVCODES0).FIELDGET(FormSymbols._fq)),
                                0 }));
                            nPos = ALen(aH2Array);
                        }
                    }
                }
            }
            // F3X "C" rows on line "18  " are stored with the form line "X18  ", and every later
            // comparison of cRptForm sees the new value.
            if (__Usual.__InexactEquals(cLoop, "C") && __StringEquals(cForm, "F3X") && __StringEquals(cRptForm, "18  "))
            {
                cRptForm = "X18  ";
            }

            // A contributor whose occupation contains one of these words, or equals "NONE", gets
            // employer "None", but only if the employer is blank or "REQUESTED". This changes the
            // shared C_EMPL global, so later records and later calls see "None" too.
            if ((Instr("RETIRED", Upper(cOccupation)) || Instr("HOMEMAKER", Upper(cOccupation)) || Instr("HOUSEWIFE", Upper(cOccupation))
                || Instr("HOME MAKER", Upper(cOccupation)) || Instr("HOUSE WIFE", Upper(cOccupation)) || Instr("STUDENT", Upper(cOccupation))
                || Instr("DISABLED", Upper(cOccupation)) || Instr("UNEMPLOYED", Upper(cOccupation)) || __StringEquals(Upper(cOccupation), "NONE"))
                && (Empty(ZipCodes.Functions.C_EMPL) || __StringEquals(Upper(ZipCodes.Functions.C_EMPL), "REQUESTED")))
            {
                ZipCodes.Functions.C_EMPL = "None";
            }

            ((XDBServer)DeclarationFile).NoLockAppend();
            // The prefix is added only when there is no registration number and the master key was
            // "2", which is the only case where cDrRec is non-empty.
            if (Empty(cRegNum) && !Empty(cDrRec))
                cMemoText = "St/Local - Fed. Perm. Funds  " + LTrim((string)cMemoText);

            // Each Put from here on fills the record appended just above.
            Put(FormSymbols._key, cDr);
            Put(FormSymbols._filenum, Str2((__Float)nFileNum, 7u));
            Put(FormSymbols._regnum, cRegNum);
            Put(FormSymbols._name, cName);
            Put(FormSymbols._address1, ZipCodes.Functions.XReduce(ZipCodes.Functions.C_ADDR1, 34u, true, false));
            Put(FormSymbols._address2, ZipCodes.Functions.C_ADDR2);
            Put(FormSymbols._city, ZipCodes.Functions.C_CITY);
            Put(FormSymbols._state, ZipCodes.Functions.C_STATE);
            // The shared C_ZIP global is cut to 9 characters in place, so the in-kind copies
            // below, and later calls, also get the shortened value.
            if (SLen(ZipCodes.Functions.C_ZIP) > 9u)
                ZipCodes.Functions.C_ZIP = SubStr3(ZipCodes.Functions.C_ZIP, 1u, 9u);
            Put(FormSymbols._zip, ZipCodes.Functions.C_ZIP);
            Put(FormSymbols._occupation, cOccupation);
            Put(FormSymbols._employer, ZipCodes.Functions.C_EMPL);
            Put(FormSymbols._type, cRectype);
            // With a parent date, the parent's date becomes the item date and the row's own date
            // goes to _itemdate2. Line "24   " rows always keep their own date.
            if (!Empty(dParentDate) && cRptForm != "24   ")
            {
                Put(FormSymbols._itemdate, dParentDate);
                Put(FormSymbols._itemdate2, dItemDate);
            }
            else
            {
                Put(FormSymbols._itemdate, dItemDate);
            }
            Put(FormSymbols._amount, nAmount);
            Put(FormSymbols._amount2, nAmount2);
            Put(FormSymbols._rptform, cRptForm);
            Put(FormSymbols._election, cElection);
            Put(FormSymbols._event, cEvent);
            Put(FormSymbols._itemcode, cCode);
            Put(FormSymbols._purpose, cDesc);
            Put(FormSymbols._category, cCategory);
            Put(FormSymbols._record, nRecord);
            Put(FormSymbols._trans, cTrans);
            Put(FormSymbols._drcode, cDR);
            Put(FormSymbols._crcode, cCR);
            Put(FormSymbols._child, cChild);
            Put(FormSymbols._stype, cType);
            Put(FormSymbols._memox, cMemox);
            Put(FormSymbols._memotext, cMemoText);
            Put(FormSymbols._candinfo, cCandInfo);

            // An in-kind "C" row gets a second, companion record on another form line, except on
            // form F6. Its transaction number ends in "-IK" and its memo notes the in-kind
            // receipt. _itemdate2 and _memox are not written here.
            if (__Usual.__InexactEquals(cLoop, "C") && __StringEquals(cRectype, "IK") && cForm != "F6")
            {
                ((XDBServer)DeclarationFile).NoLockAppend();
                Put(FormSymbols._key, cDr);
                Put(FormSymbols._filenum, Str2((__Float)nFileNum, 7u));
                Put(FormSymbols._regnum, cRegNum);
                Put(FormSymbols._name, Trim(cName));
                Put(FormSymbols._address1, ZipCodes.Functions.XReduce(ZipCodes.Functions.C_ADDR1, 34u, true, false));
                Put(FormSymbols._address2, ZipCodes.Functions.C_ADDR2);
                Put(FormSymbols._city, ZipCodes.Functions.C_CITY);
                Put(FormSymbols._state, ZipCodes.Functions.C_STATE);
                Put(FormSymbols._zip, ZipCodes.Functions.C_ZIP);
                Put(FormSymbols._occupation, cOccupation);
                Put(FormSymbols._employer, ZipCodes.Functions.C_EMPL);
                Put(FormSymbols._type, cRectype);
                Put(FormSymbols._itemdate, dItemDate);
                Put(FormSymbols._amount, nAmount);
                Put(FormSymbols._amount2, nAmount2);
                // On F3X the companion goes on "21B", or on "29" when the row's line compares
                // equal to "17". On other forms it goes on "17 ", or on "23 " when GLOlPRESCAND is
                // set.
                if (__StringEquals(cForm, "F3X"))
                    Put(FormSymbols._rptform, !__StringEquals(cRptForm, "17") ? "21B" : "29");
                else
                    Put(FormSymbols._rptform, !ZipCodes.Functions.GLOlPRESCAND ? "17 " : "23 ");
                Put(FormSymbols._election, cElection);
                Put(FormSymbols._event, cEvent);
                Put(FormSymbols._itemcode, cCode);
                Put(FormSymbols._purpose, cDesc);
                Put(FormSymbols._category, cCategory);
                Put(FormSymbols._record, nRecord);
                Put(FormSymbols._trans, cTrans + "-IK");
                Put(FormSymbols._drcode, cDR);
                Put(FormSymbols._crcode, cCR);
                Put(FormSymbols._child, cChild);
                Put(FormSymbols._stype, cType);
                Put(FormSymbols._memotext, LTrim(AllTrim((string)cMemoText) + "  (contributor) In-Kind Received"));
                Put(FormSymbols._candinfo, cCandInfo);
            }

            // Any Put in this block writes to the record appended last. That can be the in-kind
            // companion instead of the main row.
            if (!Empty(cLogKey))
            {
                // For line "24 " on forms within "F3X/F24", or line "25 " when the committee type
                // is found within "OYSG", 54 characters of the log entry starting at character 18
                // become the candidate info.
                if ((__StringEquals(cRptForm, "24 ") && Instr(cForm, "F3X/F24")) || (__StringEquals(cRptForm, "25 ") && Instr(ZipCodes.Functions.GLOcCMTETYPE, "OYSG")))
                {
                    ((DbServer)oLogHis).SetOrder("LOG");
                    if ((bool)((DataServer)oLogHis).Seek(Str2((__Float)nFileNum, 7u) + cLogKey, false, false))
                    {
                        cCandInfo = SubStr3((string)((DataServer)oLogHis).FIELDGET(FormSymbols._f17log), 18u, 54u);
                        Put(FormSymbols._candinfo, cCandInfo);
                    }
                }
                else
                {
                    ((DbServer)oLogHis).SetOrder("LOG");
                    if ((bool)((DataServer)oLogHis).Seek(Str2((__Float)nFileNum, 7u) + cLogKey, false, false))
                    {
                        // A log entry starting "MEMOTEXT" adds up to 100 characters from character
                        // 41 to the memo, with carriage-return and line-feed pairs removed, after
                        // one space.
                        if (__Usual.__InexactEquals(((DataServer)oLogHis).FIELDGET(FormSymbols._f17log), "MEMOTEXT"))
                        {
                            cMemoText = LTrim(Trim((string)cMemoText) + " " + RTrim(StrTran(SubStr3((string)((DataServer)oLogHis).FIELDGET(FormSymbols._f17log), 41u, 100u), "\r\n")));
                            Put(FormSymbols._memotext, cMemoText);
                        }
                        else if (__Usual.__InexactEquals(cLoop, "D") && Instr(cRectype, "PD/M "))
                        {
                            // A "CANDINFO:" log entry on a "D" row whose type is within "PD/M "
                            // sets the candidate info. Outside F24 it also creates a matching
                            // in-kind record on the paired form line.
                            if (__Usual.__InexactEquals(((DataServer)oLogHis).FIELDGET(FormSymbols._f17log), "CANDINFO:"))
                            {
                                cCandInfo = SubStr3((string)((DataServer)oLogHis).FIELDGET(FormSymbols._f17log), 18u, 54u);
                                Put(FormSymbols._candinfo, cCandInfo);
                                if (cForm != "F24")
                                {
                                    // Rows already on a paired receiving line are just marked
                                    // "In-Kind". All others get the "-IK" suffix, an "X" memo flag
                                    // and a pointer to the matching Schedule B line.
                                    if (Instr(cRptForm, "23   18   ") || (ZipCodes.Functions.GLOlPRESCAND && __StringEquals(cRptForm, "24")))
                                    {
                                        Put(FormSymbols._memotext, "In-Kind");
                                    }
                                    else
                                    {
                                        Put(FormSymbols._trans, cTrans + "-IK");
                                        Put(FormSymbols._memotext, "In-Kind: See Schedule B, Line " + (__StringEquals(cForm, "F3X") ? "23" : (ZipCodes.Functions.GLOlPRESCAND ? "24" : "18")));
                                        Put(FormSymbols._memox, "X");
                                    }
                                    ((XDBServer)DeclarationFile).NoLockAppend();
                                    // After a new record is appended, the branch picks which line
                                    // it goes on. A row on a receiving-side line gets its
                                    // companion on the paired line with the "In-Kind" memo. Any
                                    // other row gets its companion on the receiving-side line,
                                    // with an "X" flag and a Schedule B reference.
                                    if (Instr(cRptForm, "21B  17   ") || (ZipCodes.Functions.GLOlPRESCAND && __StringEquals(cRptForm, "23")))
                                    {
                                        Put(FormSymbols._rptform, __StringEquals(cForm, "F3X") ? "23" : (ZipCodes.Functions.GLOlPRESCAND ? "24 " : "18"));
                                        Put(FormSymbols._memotext, "In-Kind");
                                        cMemox2 = Space(1u);
                                        // The amount is moved between line totals so it is not
                                        // counted on both lines. With nAmount 100 on "17 ", M17
                                        // and YtdLine17 drop by 100 and M18 and YtdLine18 rise by
                                        // 100.
                                        if (__StringEquals(cRptForm, "17 "))
                                        {
                                            M17 = (__Float)((__Usual)M17 - nAmount);
                                            YtdLine17 = (__Float)((__Usual)YtdLine17 - nAmount);
                                            M18 = (__Float)((__Usual)M18 + nAmount);
                                            YtdLine18 = (__Float)((__Usual)YtdLine18 + nAmount);
                                        }
                                        else if (__StringEquals(cRptForm, "21B "))
                                        {
                                            M21B = (__Float)((__Usual)M21B - nAmount);
                                            YtdLine21B = (__Float)((__Usual)YtdLine21B - nAmount);
                                            M23 = (__Float)((__Usual)M23 + nAmount);
                                            YtdLine23 = (__Float)((__Usual)YtdLine23 + nAmount);
                                        }
                                        else if (__StringEquals(cRptForm, "23  "))
                                        {
                                            M23 = (__Float)((__Usual)M23 - nAmount);
                                            YtdLine23 = (__Float)((__Usual)YtdLine23 - nAmount);
                                            M24 = (__Float)((__Usual)M24 + nAmount);
                                            YtdLine24 = (__Float)((__Usual)YtdLine24 + nAmount);
                                        }
                                    }
                                    else
                                    {
                                        // Here cTrans itself gets the "-IK" suffix, and that value
                                        // is written to this companion record below.
                                        Put(FormSymbols._rptform, __StringEquals(cForm, "F3X") ? "21B" : (ZipCodes.Functions.GLOlPRESCAND ? "23 " : "17"));
                                        Put(FormSymbols._memotext, "In-Kind: See Schedule B, Line " + (__StringEquals(cForm, "F3X") ? "23" : (ZipCodes.Functions.GLOlPRESCAND ? "24" : "18")));
                                        cMemox2 = "X";
                                        cTrans = cTrans + "-IK";
                                    }
                                    // The rest of the companion is copied from the row. _rptform
                                    // and _memotext were already set in the branch above and are
                                    // not overwritten here.
                                    Put(FormSymbols._key, cDr);
                                    Put(FormSymbols._filenum, Str2((__Float)nFileNum, 7u));
                                    Put(FormSymbols._regnum, cRegNum);
                                    Put(FormSymbols._name, Trim(cName));
                                    Put(FormSymbols._address1, ZipCodes.Functions.XReduce(ZipCodes.Functions.C_ADDR1, 34u, true, false));
                                    Put(FormSymbols._address2, ZipCodes.Functions.C_ADDR2);
                                    Put(FormSymbols._city, ZipCodes.Functions.C_CITY);
                                    Put(FormSymbols._state, ZipCodes.Functions.C_STATE);
                                    Put(FormSymbols._zip, ZipCodes.Functions.C_ZIP);
                                    Put(FormSymbols._occupation, cOccupation);
                                    Put(FormSymbols._employer, ZipCodes.Functions.C_EMPL);
                                    Put(FormSymbols._type, cRectype);
                                    // Unlike the main record, this date choice has no line "24"
                                    // exception.
                                    if (!Empty(dParentDate))
                                    {
                                        Put(FormSymbols._itemdate, dParentDate);
                                        Put(FormSymbols._itemdate2, dItemDate);
                                    }
                                    else
                                    {
                                        Put(FormSymbols._itemdate, dItemDate);
                                    }
                                    Put(FormSymbols._amount, nAmount);
                                    Put(FormSymbols._amount2, nAmount2);
                                    Put(FormSymbols._election, cElection);
                                    Put(FormSymbols._event, cEvent);
                                    Put(FormSymbols._itemcode, cCode);
                                    Put(FormSymbols._purpose, cDesc);
                                    Put(FormSymbols._category, cCategory);
                                    Put(FormSymbols._record, nRecord);
                                    Put(FormSymbols._trans, cTrans);
                                    Put(FormSymbols._drcode, cDR);
                                    Put(FormSymbols._crcode, cCR);
                                    Put(FormSymbols._child, cChild);
                                    Put(FormSymbols._stype, cType);
                                    Put(FormSymbols._memox, cMemox2);
                                    Put(FormSymbols._candinfo, cCandInfo);
                                }
                            }
                        }
                    }
                }
            }
        }
        finally
        {
            // The final values are written back into the argument array, but only into slots the
            // caller supplied. This way a caller reading the array sees the changed nAmount2, memo
            // flag, memo text and parent date. It runs even when an exception leaves the try
            // block.
            if (nArgs >= 4)
            {
                x[3] = nAmount2;
                if (nArgs >= 6)
                {
                    x[5] = cMemox;
                    if (nArgs >= 7)
                    {
                        x[6] = cMemoText;
                        if (nArgs >= 8)
                        {
                            x[7] = dParentDate;
                        }
                    }
                }
            }
        }
        // The method always returns NIL; its results are the appended records, the changed totals
        // and state, and the updated argument array.
        return __Usual._NIL;
    }
    #endregion
}
