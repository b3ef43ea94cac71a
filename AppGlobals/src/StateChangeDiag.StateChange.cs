/*
 * Rebuilds a dialog's state-dependent lookup data after the state in cState changes.
 * SaveDefaultCats picks two endorsement codes and writes them into the branch setup field.
 * StateChange reloads the county list and the type "C" categories in CpgFile. In demo mode it also
 * moves every master record onto the new state's demo cities and copies each client's county into
 * four order tables. STDemoUtil reassigns order categories by account, type and amount.
 */
#pragma warning disable 105
using XSharp;
using VO;

public partial class StateChangeDiag : XDialogWindow
{
    public virtual __Usual SaveDefaultCats(params __Usual[] _args)
    {
        // cTemp holds the whole setup string, so that only columns 8 to 17 are replaced and the
        // text around them is written back unchanged.
        string cTemp = "";
        string cEndorsC = "";
        string cEndorsD = "";
        cTemp = (string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FieldNames._f20setup);
        cEndorsC = cEndorsD = XSharp.Core.Functions.Space(0);
        // Instr tests whether GLOcCMTETYPE occurs within "FUMG". When it does, the committee-type
        // codes win over every state-specific pair below.
        if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
        {
            cEndorsC = "11A";
            // The debit code depends on GLOlCANDIDATE: "17" when it is true, "21B" when it is
            // false.
            cEndorsD = ZipCodes.Functions.GLOlCANDIDATE ? "17" : "21B";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "AK"))
        {
            cEndorsC = "INC ";
            cEndorsD = "EXP ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "AZ"))
        {
            cEndorsC = "A   ";
            cEndorsD = "D   ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "CA"))
        {
            cEndorsC = "A";
            cEndorsD = "E";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "FL"))
        {
            cEndorsC = "6A ";
            cEndorsD = "7A ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "ID"))
        {
            cEndorsC = "A  ";
            cEndorsD = "B  ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "IL"))
        {
            cEndorsC = "A1  ";
            cEndorsD = "B   ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "IN"))
        {
            cEndorsC = "A1  ";
            cEndorsD = "B   ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "MD"))
        {
            cEndorsC = "1   ";
            cEndorsD = "2   ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "NE"))
        {
            cEndorsC = "2B   ";
            cEndorsD = "14   ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "NJ"))
        {
            cEndorsC = "UN  ";
            cEndorsD = "1D  ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "PA"))
        {
            cEndorsC = "1.A ";
            cEndorsD = "II  ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "OH"))
        {
            cEndorsC = "31A ";
            cEndorsD = "31B ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "OR"))
        {
            cEndorsC = "C";
            cEndorsD = "E";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "OK"))
        {
            cEndorsC = "A ";
            cEndorsD = "E ";
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "VA"))
        {
            cEndorsC = "A   ";
            cEndorsD = "D   ";
        }
        else
        {
            cEndorsC = "A   ";
            cEndorsD = "D   ";
        }
        // The new value keeps characters 1 to 7, puts each code in a 5-wide slot, and keeps
        // everything from position 18 onward. PadR also cuts longer codes, so the slots stay 5
        // wide. For example, "A1  " becomes "A1   ", and "2B   " is already 5 wide and stays as
        // is.
        if (!XSharp.RT.Functions.Empty(cEndorsC + cEndorsD))
        {
            ((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDPUT(FieldNames._f20setup,
                XSharp.Core.Functions.SubStr3(cTemp, 1, 7) + XSharp.RT.Functions.PadR(cEndorsC, 5, " ") + XSharp.RT.Functions.PadR(cEndorsD, 5, " ") + XSharp.Core.Functions.SubStr2(cTemp, 18));
        }
        return __Usual._NIL;
    }

    /// <param name="_args">
    /// [ cOldState, lChangeMaster ]
    /// </param>
    /// <returns>
    /// lOK
    /// </returns>
    public virtual __Usual StateChange(params __Usual[] _args)
    {
        // The arguments are read positionally, so either one may be left out and it then stays
        // NIL.
        int nArgs = _args == null ? 0 : _args.Length;
        __Usual cOldState = nArgs < 1 ? __Usual._NIL : _args[0];
        __Usual lChangeMaster = nArgs < 2 ? __Usual._NIL : _args[1];
        try
        {
            KeyMatchFilter keyFilter = new KeyMatchFilter();
            int count = 0;
            string cCity2 = "";
            string cZip2 = "";
            string cEndor2 = "";
            string cCityAbbr = "";
            string cCounAbbr = "";
            string cEndor = "";
            string cCounty = "";
            uint nAno = 0;
            uint nCong = 0;
            uint nSen = 0;
            uint nHouse = 0;
            keyFilter.cZip = "";
            // If lChangeMaster was not supplied, it takes the demo flag. The finally block copies
            // the resolved value back into _args[1] for the caller.
            XSharp.RT.Functions.Default(ref lChangeMaster, ZipCodes.Functions.GLOlDEMO);

            // Get states county/city list for DataWindow selection
            __Array countyArr = ZipCodes.Functions.CountyArr(cState);
            // The county table is emptied first, so it holds only the new state's rows. Each
            // CountyArr entry adds one row of code, description and fips, in array order.
            oIvCounty.Zap();
            for (count = 1; count <= XSharp.RT.Functions.ALen(countyArr); count++)
            {
                oIvCounty.NoLockAppend();
                oIvCounty.FIELDPUT(FieldNames._fcode, countyArr[count - 1, 0]);
                oIvCounty.FIELDPUT(FieldNames._fdesc, countyArr[count - 1, 1]);
                oIvCounty.FIELDPUT(FieldNames._fips, countyArr[count - 1, 2]);
            }

            // This removes every existing type "C" category, whichever state it came from. Pack
            // then drops the deleted rows physically before the new set is appended.
            CpgFile.GoTop();
            while (CpgFile.EoF == false)
            {
                if (__Usual.__InexactEquals(CpgFile.FIELDGET(FieldNames._ftype), "C"))
                {
                    CpgFile.Delete();
                }
                CpgFile.Skip(1);
            }
            CpgFile.Pack();

            __Array aStateCats = (__Array)XStateCat();
            // Add a type "C" row for each of the new state's report categories
            for (count = 1; count <= XSharp.RT.Functions.ALen(aStateCats); count++)
            {
                CpgFile.NoLockAppend();
                CpgFile.FIELDPUT(FieldNames._ftype, "C");
                CpgFile.FIELDPUT(FieldNames._fcode, aStateCats[count - 1, 0]);
                CpgFile.FIELDPUT(FieldNames._fdesc, aStateCats[count - 1, 1]);
                CpgFile.XReplQ();
                CpgFile.XReplDT();
            }

            // Outside demo mode, or when lChangeMaster is explicitly false, only the lookup tables
            // change. The method returns true and leaves the master records untouched.
            if (!ZipCodes.Functions.GLOlDEMO || __Usual.__InexactEquals(lChangeMaster, false))
                return true;
            // When the old and new states are equal, the demo records are left as they are and the
            // method returns false.
            if (cOldState == cState)
                return false;

            __Array cOldDemoCity = (__Array)DemoCity(cOldState);
            __Array cDemoCity = (__Array)DemoCity(cState);
            // This extends each row of the new state's demo list with three more columns. Their
            // values come from positions 5, 6 and 7 of the AZipFind result for that row's zip. The
            // rows then hold zip, city, county, endorsement, congress, senate and house, in that
            // order.
            for (count = 1; count <= XSharp.RT.Functions.ALen(cDemoCity); count++)
            {
                keyFilter.cZip = (string)cDemoCity[count - 1, 0];
                __Array zipInfo = ZipCodes.Functions.AZipFind(keyFilter.cZip);
                nCong = (uint)zipInfo[4];
                nSen = (uint)zipInfo[5];
                nHouse = (uint)zipInfo[6];
                XSharp.RT.Functions.AAdd((__Array)cDemoCity[count - 1], nCong);
                XSharp.RT.Functions.AAdd((__Array)cDemoCity[count - 1], nSen);
                XSharp.RT.Functions.AAdd((__Array)cDemoCity[count - 1], nHouse);
            }

            // No GoTop comes before this loop, so it walks oIvMaster from its current record to
            // end of file.
            while (oIvMaster.EoF == false)
            {
                nAno = (uint)oIvMaster.FIELDGET(FieldNames._fano);
                keyFilter.cZip = XSharp.Core.Functions.SubStr3((string)oIvMaster.FIELDGET(FieldNames._fzip), 1, 5);
                // The codeblock calls keyFilter, which reads the cZip set on the previous line, so
                // cZip must be assigned before each AScan. The match is found in the old state's
                // list, but its position is used to index the new state's list. Row n of one state
                // therefore maps to row n of the other.
                count = (int)XSharp.RT.Functions.AScan(cOldDemoCity, __Usual.FromObject(new CodeBlock(new OneArgDelegate<__Usual, __Usual>(keyFilter.MatchesFirstKey), " {|x| X[1] == cZip }")));
                if (count == 0)
                {
                    // A zip with no match in the old list falls back to the second demo city. The
                    // new state's list therefore needs at least two rows.
                    count = 2;
                }
                cCounAbbr = (string)cDemoCity[count - 1, 0];
                cCityAbbr = (string)cDemoCity[count - 1, 1];
                cCounty = (string)cDemoCity[count - 1, 2];
                // cEndor wraps the fourth column in parentheses. It replaces the first five
                // characters of the phone-style fields below.
                cEndor = (string)((__Usual)"(" + cDemoCity[count - 1, 3] + ")");
                nCong = (uint)cDemoCity[count - 1, 4];
                nSen = (uint)cDemoCity[count - 1, 5];
                nHouse = (uint)cDemoCity[count - 1, 6];
                // When there is no oIvMastr2 record, or its zip is empty, the second set of fields
                // uses the primary endorsement.
                cEndor2 = cEndor;
                // This looks up the matching oIvMastr2 record by account number. A matched
                // secondary address is moved to its own demo row, with the first demo city as the
                // fallback.
                if (oIvMastr2.Seek(nAno, false, false))
                {
                    keyFilter.cZip = XSharp.Core.Functions.SubStr3((string)oIvMastr2.FIELDGET(FieldNames._fzip), 1, 5);
                    if (!XSharp.RT.Functions.Empty(keyFilter.cZip))
                    {
                        count = (int)XSharp.RT.Functions.AScan(cOldDemoCity, __Usual.FromObject(new CodeBlock(new OneArgDelegate<__Usual, __Usual>(keyFilter.MatchesSecondKey), " {|x| X[1] == cZip }")));
                        if (count == 0)
                        {
                            count = 1;
                        }
                        cZip2 = (string)cDemoCity[count - 1, 0];
                        cCity2 = (string)cDemoCity[count - 1, 1];
                        cEndor2 = (string)((__Usual)"(" + cDemoCity[count - 1, 3] + ")");
                        oIvMastr2.FIELDPUT(FieldNames._fzip, cZip2);
                        oIvMastr2.FIELDPUT(FieldNames._fcity, cCity2);
                        oIvMastr2.FIELDPUT(FieldNames._fstate, cState);
                    }
                }
                oIvMaster.FIELDPUT(FieldNames._fcity, cCityAbbr);
                oIvMaster.FIELDPUT(FieldNames._fstate, cState);
                // The zip field receives the demo row's zip (column one), not the client's
                // original zip.
                oIvMaster.FIELDPUT(FieldNames._fzip, cCounAbbr);
                oIvMaster.FIELDPUT(FieldNames._fcounty, cCounty);
                oIvMaster.FIELDPUT(FieldNames._fcong, nCong);
                oIvMaster.FIELDPUT(FieldNames._fsenate, nSen);
                oIvMaster.FIELDPUT(FieldNames._fhouse, nHouse);
                oIvMaster.FIELDPUT(FieldNames._fmuntwp, XSharp.Core.Functions.Upper(cCityAbbr));
                // Each number field is rewritten only when it is non-empty. Its first five
                // characters are replaced and the rest, from position 6 on, is kept. t1 and cell
                // use the primary endorsement; t2 and fax use the secondary one.
                if (!XSharp.RT.Functions.Empty(oIvMaster.FIELDGET(FieldNames._ft1)))
                {
                    oIvMaster.FIELDPUT(FieldNames._ft1, cEndor + XSharp.Core.Functions.SubStr2((string)oIvMaster.FIELDGET(FieldNames._ft1), 6));
                }
                if (!XSharp.RT.Functions.Empty(oIvMaster.FIELDGET(FieldNames._ft2)))
                {
                    oIvMaster.FIELDPUT(FieldNames._ft2, cEndor2 + XSharp.Core.Functions.SubStr2((string)oIvMaster.FIELDGET(FieldNames._ft2), 6));
                }
                if (!XSharp.RT.Functions.Empty(oIvMaster.FIELDGET(FieldNames._fcell)))
                {
                    oIvMaster.FIELDPUT(FieldNames._fcell, cEndor + XSharp.Core.Functions.SubStr2((string)oIvMaster.FIELDGET(FieldNames._fcell), 6));
                }
                if (!XSharp.RT.Functions.Empty(oIvMaster.FIELDGET(FieldNames._ffax)))
                {
                    oIvMaster.FIELDPUT(FieldNames._ffax, cEndor2 + XSharp.Core.Functions.SubStr2((string)oIvMaster.FIELDGET(FieldNames._ffax), 6));
                }
                oIvMaster.Skip(1);
            }

            // The second pass restarts at the top. It copies each master record's new county into
            // the four order files, keyed by account number.
            oIvMaster.GoTop();
            while (oIvMaster.EoF == false)
            {
                nAno = (uint)oIvMaster.FIELDGET(FieldNames._fano);
                cCounty = (string)oIvMaster.FIELDGET(FieldNames._fcounty);
                // Str2 right-justifies the account number in 7 characters, so 42 becomes "
                // 42", to match the index key. Each order file scans forward while the client
                // number still equals nAno, stopping at end of file.
                if (oIvRopnKsh.Seek(XSharp.RT.Functions.Str2((__Float)nAno, 7), false, false))
                {
                    while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames.OrderClientNo), nAno) && oIvRopnKsh.EoF == false)
                    {
                        oIvRopnKsh.FIELDPUT(FieldNames._ocounty, cCounty);
                        oIvRopnKsh.Skip(1);
                    }
                }
                if (oIvWopnKsh.Seek(XSharp.RT.Functions.Str2((__Float)nAno, 7), false, false))
                {
                    while (__Usual.__InexactEquals(oIvWopnKsh.FIELDGET(FieldNames.OrderClientNo), nAno) && oIvWopnKsh.EoF == false)
                    {
                        oIvWopnKsh.FIELDPUT(FieldNames._ocounty, cCounty);
                        oIvWopnKsh.Skip(1);
                    }
                }
                if (GopnFile.Seek(XSharp.RT.Functions.Str2((__Float)nAno, 7), false, false))
                {
                    while (__Usual.__InexactEquals(GopnFile.FIELDGET(FieldNames.OrderClientNo), nAno) && GopnFile.EoF == false)
                    {
                        GopnFile.FIELDPUT(FieldNames._ocounty, cCounty);
                        GopnFile.Skip(1);
                    }
                }
                if (VopnFile.Seek(XSharp.RT.Functions.Str2((__Float)nAno, 7), false, false))
                {
                    while (__Usual.__InexactEquals(VopnFile.FIELDGET(FieldNames.OrderClientNo), nAno) && VopnFile.EoF == false)
                    {
                        VopnFile.FIELDPUT(FieldNames._ocounty, cCounty);
                        VopnFile.Skip(1);
                    }
                }
                oIvMaster.Skip(1);
            }
            return true;
        }
        finally
        {
            if (nArgs >= 2)
            {
                _args[1] = lChangeMaster;
            }
        }
    }

    /// <summary>
    /// Sets the category of each open item from the first record to the end of file. The tests
    /// run in order, so the account matches win over the type and amount rules.
    /// </summary>
    public virtual __Usual STDemoUtil(params __Usual[] _args)
    {
        string cCat = "";
        oIvRopnKsh.GoTop();
        while (oIvRopnKsh.EoF == false)
        {
            // The two account matches are tested first. A row on cLoanAcct gets "C" and a row on
            // cIntAcct gets "A", whatever its type or amount.
            if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cLoanAcct))
            {
                cCat = "C";
            }
            else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._ocr), cIntAcct))
            {
                cCat = "A";
            }
            else if (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldNames._otype), "IK"))
            {
                cCat = "E";
            }
            else if (oIvRopnKsh.FIELDGET(FieldNames.OrderAmount) > 25)
            {
                cCat = "A";
            }
            else if (oIvRopnKsh.FIELDGET(FieldNames.OrderAmount) <= 25)
            {
                cCat = "A1";
            }
            else
            {
                cCat = XSharp.Core.Functions.Space(5);
            }
            // Each record is overwritten unconditionally, so categories set earlier by other code
            // are lost for the whole file.
            oIvRopnKsh.FIELDPUT(FieldNames.OrderCategory, cCat);
            oIvRopnKsh.Skip(1);
        }
        return __Usual._NIL;
    }
}
