/*
 * Merges one imported row, held in the array aTemArr, into a record of oServer. When nAdd is 0 it
 * appends a new record; otherwise it updates the record oServer is currently positioned on,
 * keeping stored name parts unless the incoming ones are fuller. Along the way it looks up an
 * occupation code through oIvComKsh and county and district numbers from the zip code, and builds
 * a fixed-layout candidate string for oIvMasSup. It also updates lookup and occupation fields on
 * oIvMaster, hands the replacement work to ReplSuppt3, and commits oServer through XReplDT. The
 * merged name parts are written back into the caller's argument array.
 */
using XSharp;
using XSharp.Internal;

public partial class MergeFrom : MergeImport
{
    /// <summary>
    /// Arguments are positional in this order and travel in one params array. A caller that passes
    /// fewer than ten leaves the trailing parameters NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nAdd", "oServer", "cType", "cKey", "aTemArr", "cLName", "cFName", "cMName", "cPrefix", "cSuffix" })]
    public virtual XSharp.__Usual AddChangeF3([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] x)
    {
        // A null array counts as zero arguments, so every parameter then starts as NIL.
        int ParamCount__ = x != null ? x.Length : 0;
        XSharp.__Usual nAdd = ParamCount__ >= 1 ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual oServer = ParamCount__ >= 2 ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual cType = ParamCount__ >= 3 ? x[2] : XSharp.__Usual._NIL;
        XSharp.__Usual cKey = ParamCount__ >= 4 ? x[3] : XSharp.__Usual._NIL;
        XSharp.__Usual aTemArr = ParamCount__ >= 5 ? x[4] : XSharp.__Usual._NIL;
        XSharp.__Usual cLName = ParamCount__ >= 6 ? x[5] : XSharp.__Usual._NIL;
        XSharp.__Usual cFName = ParamCount__ >= 7 ? x[6] : XSharp.__Usual._NIL;
        XSharp.__Usual cMName = ParamCount__ >= 8 ? x[7] : XSharp.__Usual._NIL;
        XSharp.__Usual cPrefix = ParamCount__ >= 9 ? x[8] : XSharp.__Usual._NIL;
        XSharp.__Usual cSuffix = ParamCount__ >= 10 ? x[9] : XSharp.__Usual._NIL;
        uint nOrd;
        string cOcc;
        string cOccu;
        string cCompany;
        ushort nCong = 0;
        ushort nSenate = 0;
        ushort nHouse = 0;
        XSharp.__Date cUpdate;
        bool lUpdMast = false;
        int nReplCnt;
        XSharp.__Array aDbfOrg = null;
        XSharp.__Array aDbFldArr;
        cOcc = "";
        cOccu = "";
        cCompany = "";
        XSharp.__Array aZipMatch;
        string cSaveAddr1 = "";
        string cSaveAddr2 = "";
        string cSaveCity = "";
        string cSaveCompany = "";
        string cZipCounty = "";
        string cCandInfo = "";
        XSharp.__Usual[] args;
        try
        {
            #region Default  Parameters
            // Default replaces only NIL with an empty string, so these four name parts are always
            // strings below. cLName gets no default and stays NIL when it is not passed.
            XSharp.RT.Functions.Default(ref cSuffix, XSharp.Core.Functions.Space(0));
            XSharp.RT.Functions.Default(ref cPrefix, XSharp.Core.Functions.Space(0));
            XSharp.RT.Functions.Default(ref cMName, XSharp.Core.Functions.Space(0));
            XSharp.RT.Functions.Default(ref cFName, XSharp.Core.Functions.Space(0));
            #endregion
            // Only when cType matches "C" are the employer and occupation taken from the row. Any
            // other type leaves all three values empty.
            if (XSharp.__Usual.__InexactEquals(cType, "C"))
            {
                // Row fields are read with the A_ constant minus one, so the constants count from
                // one while the indexer counts from zero.
                cCompany = XSharp.Core.Functions.RTrim((string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_EMPLOYER - 1]);
                cOccu = XSharp.Core.Functions.RTrim((string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_OCCUPATION - 1]);
                ((VO.DbServer)oIvComKsh).SetOrder("OccuDesc");
                // oIvComKsh is switched to the "OccuDesc" order to look up the code by the
                // upper-cased occupation text, then set back to "CODE" after the lookup. A miss
                // leaves the code empty.
                if ((bool)((VO.DataServer)oIvComKsh).Seek(XSharp.Core.Functions.Upper(cOccu), false, false))
                    cOcc = XSharp.Core.Functions.RTrim((string)((VO.DataServer)oIvComKsh).FIELDGET(FieldSymbols._fcode));
                else
                    cOcc = XSharp.Core.Functions.Space(0);

                ((VO.DbServer)oIvComKsh).SetOrder("CODE");
            }
            else
            {
                cCompany = XSharp.Core.Functions.Space(0);
                cOccu = XSharp.Core.Functions.Space(0);
                cOcc = XSharp.Core.Functions.Space(0);
            }

            // Instr tests whether cKey occurs inside "12", so keys "1" and "2" take this branch
            // and a key such as "4" does not.
            if (XSharp.Core.Functions.Instr((string)cKey, "12"))
            {
                nCong = 0;
                nSenate = 0;
                nHouse = 0;
                cZipCounty = XSharp.Core.Functions.Space(0);
                // The zip lookup runs only for rows whose resident state matches GLOcBRNSTATE. For
                // any other state the three district numbers stay 0 and the county stays empty.
                if (XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_RSTATE - 1], ZipCodes.Functions.GLOcBRNSTATE))
                {
                    // Only the first five characters of the zip field are looked up. An empty
                    // result leaves the defaults above untouched.
                    aZipMatch = ZipCodes.Functions.AZipFind(XSharp.Core.Functions.SubStr3((string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_ZIP5 - 1], 1, 5));
                    if (!XSharp.RT.Functions.Empty(aZipMatch))
                    {
                        // The county and the three district numbers come from the match array at
                        // indexes 2, 4, 5 and 6.
                        cZipCounty = (string)aZipMatch[2];
                        nCong = (ushort)aZipMatch[4];
                        nSenate = (ushort)aZipMatch[5];
                        nHouse = (ushort)aZipMatch[6];
                    }

                }

            }

            // SToD turns the row's yyyymmdd date text into a date, which is later written to the
            // record's update field.
            cUpdate = XSharp.RT.Functions.SToD((string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_DATE - 1]);
            cSaveAddr1 = (string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_ADDRESS1 - 1];
            cSaveAddr2 = (string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_ADDRESS2 - 1];
            cSaveCity = (string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_RCITY - 1];

            // When lCllC is set, the text values go through LowCaseFields in one array and are
            // read back from the same slots. Slot 5 is a blank placeholder that is not read back.
            if (lCllC)
            {
                args = new XSharp.__Usual[] { cPrefix, cFName, cMName, cLName, cSuffix, XSharp.Core.Functions.Space(0), cSaveCompany, cSaveAddr1, cSaveAddr2, cSaveCity, cOccu, cCompany };
                LowCaseFields(args);
                cPrefix = args[0]; cFName = args[1]; cMName = args[2]; cLName = args[3]; cSuffix = args[4]; cSaveCompany = (string)args[6]; cSaveAddr1 = (string)args[7]; cSaveAddr2 = (string)args[8]; cSaveCity = (string)args[9]; cOccu = (string)args[10]; cCompany = (string)args[11];
            }
            // Builds a fixed 24-character prefix: the first row element padded to 12, the
            // candidate state to 2, element 2 to 3, element 3 left-padded to 3, plus four spaces.
            cCandInfo = XSharp.RT.Functions.PadR(((XSharp.IIndexer)aTemArr)[0], 12, " ") + XSharp.RT.Functions.PadR(((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_CANDST - 1], 2, " ") + XSharp.RT.Functions.PadR(((XSharp.IIndexer)aTemArr)[2], 3, " ") + XSharp.RT.Functions.PadL(((XSharp.IIndexer)aTemArr)[3], 3, " ") + XSharp.Core.Functions.Space(4);

            // The candidate's formatted name is appended and the whole string right-trimmed.
            cCandInfo = XSharp.Core.Functions.RTrim(cCandInfo + ZipCodes.Functions.XFECName((string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_CANDPREF - 1], (string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_CANDFNAME - 1], (string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_CANDMNAME - 1], (string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_CANDLNAME - 1], (string)((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_CANDSUFF - 1], 25));

            // Because the prefix is 24 characters, a non-empty name keeps the prefix intact, and
            // the string survives only if the name adds at least 6 characters. For example,
            // "SMITH" gives 29 and the string is cleared, while "SMITHS" gives 30 and it is kept.
            if (XSharp.Core.Functions.SLen(cCandInfo) < 30)
                cCandInfo = XSharp.Core.Functions.Space(0);

            // nAdd 0 appends a new record. Any other value updates the current record of oServer.
            if (XSharp.__Usual.__InexactEquals(nAdd, 0))
            {
                // The new number is one more than the number on the last record in the "FILE"
                // order. For example, a last record holding 1041 gives 1042.
                XSharp.RT.Functions.__InternalSend(oServer, "SetOrder", "FILE");
                XSharp.RT.Functions.__InternalSend(oServer, "GoBottom");
                nOrd = (uint)(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fano) + 1);
                // NoLockAppend adds a blank record, and every following FIELDPUT fills that new
                // record.
                XSharp.RT.Functions.__InternalSend(oServer, "NoLockAppend");
                XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fkey, cKey);
                XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fano, nOrd);

                // Key "1" writes a person: name parts, address, county, dates and districts. It
                // also sets lUpdMast so the lookup name on oIvMaster is rebuilt further down.
                if (XSharp.__Usual.__InexactEquals(cKey, "1"))
                {
                    lUpdMast = true;
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fpref, cPrefix);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._ffirst, cFName);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fmiddle, cMName);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._flast, cLName);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fsuff, cSuffix);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._faddr1, cSaveAddr1);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._faddr2, cSaveAddr2);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fcity, cSaveCity);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fstate, ((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_RSTATE - 1]);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fzip, ((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_ZIP5 - 1]);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fcounty, cZipCounty);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fupdate, cUpdate);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fedate, ZipCodes.Functions.XDateToday());
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fhouse, nHouse);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fsenate, nSenate);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fcong, nCong);
                }
                else
                {
                    // For keys other than "1", cLName carries the organisation name into both the
                    // company and lookup fields.
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fano, nOrd);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fcompany, cLName);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._flookup, cLName);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._faddr1, cSaveAddr1);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._faddr2, cSaveAddr2);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fcity, cSaveCity);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fstate, ((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_RSTATE - 1]);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fzip, ((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_ZIP5 - 1]);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fupdate, cUpdate);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fcounty, cZipCounty);
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fedate, ZipCodes.Functions.XDateToday());

                    // The entity code maps to a one-letter type: "CCM" gives F, "PAC" gives P,
                    // "PTY" gives O, and anything else gives M.
                    if (XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_ENTITY - 1], "CCM"))
                        XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._ftype, "F");
                    else if (XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_ENTITY - 1], "PAC"))
                        XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._ftype, "P");
                    else if (XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_ENTITY - 1], "PTY"))
                        XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._ftype, "O");
                    else
                        XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._ftype, "M");

                    // The id field is written only when the row is long enough to hold A_FECID, so
                    // shorter rows still merge.
                    if (!(XSharp.RT.Functions.ALen((XSharp.__Array)aTemArr) < WindowCommands.Functions.A_FECID))
                        XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fidinfo, ((XSharp.IIndexer)aTemArr)[WindowCommands.Functions.A_FECID - 1]);

                }

                // xReplQ runs after all fields of the new record are filled.
                XSharp.RT.Functions.__InternalSend(oServer, "xReplQ");
            }
            else
            {
                // Takes a snapshot of the record's field values before any change. The nAdd 1
                // check at the end compares against it.
                aDbfOrg = ZipCodes.Functions.dbFldArr((XUseFile)XSharp.__Usual.ToObject(oServer));
                lUpdMast = false;
                // In the update branch the record keeps its existing number, which also keys the
                // oIvMasSup lookup further down.
                nOrd = (uint)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fano);
                if (XSharp.Core.Functions.Instr((string)cKey, "12"))
                {
                    // An existing county is kept and copied into cZipCounty. Only an empty stored
                    // county is filled from the zip lookup, even if that lookup also came back
                    // empty.
                    if (!XSharp.RT.Functions.Empty(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fcounty)))
                        cZipCounty = (string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fcounty);
                    else
                        XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fcounty, cZipCounty);

                    // The update date only moves forward. An older or equal incoming date leaves
                    // the stored one.
                    if (cUpdate > (XSharp.__Date)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fupdate))
                    {
                        XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fupdate, cUpdate);
                    }
                    // Name merge for key "1": the stored last name always wins. The else branches
                    // reload the locals from the record, so the lookup name built later uses
                    // whichever value was kept.
                    if (XSharp.__Usual.__InexactEquals(cKey, "1"))
                    {
                        cLName = XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._flast));
                        // The middle name is replaced only when the trimmed incoming value is
                        // longer. For example, stored "J" and incoming "JAMES" gives "JAMES", and
                        // lUpdMast is set.
                        if (XSharp.RT.Functions.Len(XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fmiddle))) < XSharp.RT.Functions.Len(XSharp.Core.Functions.RTrim((string)cMName)))
                        {
                            XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fmiddle, cMName);
                            lUpdMast = true;
                        }
                        else
                        {
                            cMName = XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fmiddle));
                        }

                        // A prefix is written only when the record has none and the incoming one
                        // is not empty.
                        if (XSharp.RT.Functions.Empty(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fpref)) && !XSharp.RT.Functions.Empty(cPrefix))
                        {
                            XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fpref, cPrefix);
                            lUpdMast = true;
                        }
                        else
                        {
                            cPrefix = XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fpref));
                        }

                        // As with the middle name, the longer trimmed first name wins.
                        if (XSharp.Core.Functions.SLen(XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._ffirst))) < XSharp.Core.Functions.SLen(XSharp.Core.Functions.RTrim((string)cFName)))
                        {
                            XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._ffirst, cFName);
                            lUpdMast = true;
                        }
                        else
                        {
                            cFName = XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._ffirst));
                        }

                        // Any empty stored suffix is overwritten with cSuffix, even when cSuffix
                        // is itself empty, and lUpdMast is set in either case.
                        if (XSharp.RT.Functions.Empty(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fsuff)))
                        {
                            XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fsuff, cSuffix);
                            lUpdMast = true;
                        }
                        else
                        {
                            cSuffix = XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fsuff));
                        }
                    }
                }

                // Instr matches keys "1" and "4" here.
                if (XSharp.Core.Functions.Instr((string)cKey, "14"))
                {
                    cSaveCompany = XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fcompany));
                }
            }

            // The lookup name on oIvMaster is rebuilt from the five merged name parts whenever a
            // new person was added or a name part changed.
            if (lUpdMast)
            {
                ((VO.DataServer)oIvMaster).FIELDPUT(FieldSymbols._flookup, ZipCodes.Functions.XMakeName((string)cPrefix, (string)cFName, (string)cMName, (string)cLName, (string)cSuffix, 50, 5));
            }

            // Runs only for key "1" when an employer came from the row, which requires cType "C".
            if (XSharp.__Usual.__InexactEquals(cKey, "1") && !XSharp.RT.Functions.Empty(cCompany))
            {
                if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fcompany), cCompany) && !XSharp.RT.Functions.Empty(cCompany))
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fcompany, cCompany);

                // With lWorkAddr set, the address flag becomes "W" only when neither of the two
                // flag fields already holds a "W".
                if (lWorkAddr && !XSharp.Core.Functions.Instr("W",
                (string)(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fahw) + XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._fehw))))
                    XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._fahw, "W");
            }

            // A second address line that repeats the first, ignoring case, is blanked.
            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._faddr1)), XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FieldSymbols._faddr2))))
                XSharp.RT.Functions.__InternalSend(oServer, "FIELDPUT", FieldSymbols._faddr2, XSharp.Core.Functions.Space(0));

            // Both occupation values are empty unless cType was "C", so this block runs only for
            // such rows.
            if (!XSharp.RT.Functions.Empty(cOcc + cOccu))
            {
                // The occupation code on oIvMaster changes only to a different, non-empty code.
                if (XSharp.__Usual.__InexactNotEquals(((VO.DataServer)oIvMaster).FIELDGET(FieldSymbols._focc), cOcc) && !XSharp.RT.Functions.Empty(cOcc))
                {
                    ((VO.DataServer)oIvMaster).FIELDPUT(FieldSymbols._focc, cOcc);
                }

                if (XSharp.__Usual.__InexactNotEquals(((VO.DataServer)oIvMaster).FIELDGET(FieldSymbols._foccu), cOccu) && !XSharp.RT.Functions.Empty(cOccu))
                {
                    // When the earlier lookup found no code, the code is sought again by
                    // description and written with the text. The order of oIvComKsh is set back to
                    // "CODE" afterwards.
                    if (XSharp.RT.Functions.Empty(cOcc))
                    {
                        ((VO.DbServer)oIvComKsh).SetOrder("OccuDesc");
                        if ((bool)((VO.DataServer)oIvComKsh).Seek(XSharp.Core.Functions.Upper(cOccu), false, false))
                        {
                            cOcc = (string)((VO.DataServer)oIvComKsh).FIELDGET(FieldSymbols._fcode);
                            ((VO.DataServer)oIvMaster).FIELDPUT(FieldSymbols._focc, cOcc);
                        }

                        ((VO.DbServer)oIvComKsh).SetOrder("CODE");
                    }

                    ((VO.DataServer)oIvMaster).FIELDPUT(FieldSymbols._foccu, cOccu);
                }
            }

            // ReplSuppt3 receives its inputs in one array and returns its count in slot 3, which
            // is read back right after the call.
            nReplCnt = 0;
            args = new XSharp.__Usual[] { cType, nOrd, cZipCounty, nReplCnt, aTemArr };
            ReplSuppt3(args);
            nReplCnt = (int)args[3];
            // Candidate info goes to oIvMasSup under the record number. A missing oIvMasSup record
            // is appended and committed with XReplQ before the field is written.
            if (!XSharp.RT.Functions.Empty(cCandInfo))
            {
                if (!(bool)((VO.DataServer)oIvMasSup).Seek(nOrd, false, false))
                {
                    ((XDBServer)oIvMasSup).NoLockAppend();
                    ((VO.DataServer)oIvMasSup).FIELDPUT(FieldSymbols._fano, nOrd);
                    oIvMasSup.XReplQ();
                }

                ((VO.DataServer)oIvMasSup).FIELDPUT(FieldSymbols._fcandinfo, cCandInfo);
            }

            // The count reaches oIvMaster only when it is positive, so a zero leaves any earlier
            // stored value.
            if (nReplCnt > 0)
                ((VO.DataServer)oIvMaster).FIELDPUT(FieldSymbols._frecpt, nReplCnt);

            // For nAdd 1, XReplDT runs only if some field differs from the snapshot. For nAdd 0 or
            // any other value it always runs.
            if (XSharp.__Usual.__InexactEquals(nAdd, 1))
            {
                aDbFldArr = ZipCodes.Functions.dbFldArr((XUseFile)XSharp.__Usual.ToObject(oServer));
                if (!ZipCodes.Functions.ACompare(aDbfOrg, aDbFldArr))
                {
                    XSharp.RT.Functions.__InternalSend(oServer, "XReplDT");
                }
            }
            else
            {
                XSharp.RT.Functions.__InternalSend(oServer, "XReplDT");
            }

            // The method always returns NIL. Its results are the record changes and the
            // written-back name parts.
            return XSharp.__Usual._NIL;
        }
        finally
        {
            // This runs in finally, so even on an exception the merged name parts go back into the
            // caller's array, but only for positions the caller actually passed.
            if (ParamCount__ >= 6)
                x[5] = cLName;
            if (ParamCount__ >= 7)
                x[6] = cFName;
            if (ParamCount__ >= 8)
                x[7] = cMName;
            if (ParamCount__ >= 9)
                x[8] = cPrefix;
            if (ParamCount__ >= 10)
                x[9] = cSuffix;
        }
    }
}
