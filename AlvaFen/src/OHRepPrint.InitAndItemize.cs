/*
 * Builds the export rows for the "OH" state report. InitValues pads its arguments, calls the base
 * setup, then reads two end dates and a checkbox from the parent window. OHItemize takes the
 * current record of the transaction server passed to it and looks up the filer in oMaster and
 * oMasSup. It picks a category, address and name, sets the amount's sign from the pass letter and
 * report category, appends one row to oDclxxx, and adds the amount to one running total.
 * InitValues must run before OHItemize, because OHItemize reads nStyle and lPACNameEmpl.
 * OHDateFormat and OHDateSay are separate date-text helpers.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static ZipCodes.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class OHRepPrint : StateRepPrint
{
    /// <summary>
    /// The ten names give the positional order that callers must pass arguments in.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
    public override __Usual InitValues(params __Usual[] args)
    {
        // Copies args into a fixed array of ten. Missing positions become NIL and extra arguments
        // are dropped, so the base call always gets ten positional values.
        var parameters = new __Usual[10];
        for (int i = 0; i < parameters.Length; i++)
        {
            parameters[i] = args != null && i < args.Length ? args[i] : __Usual._NIL;
        }

        // The base call runs first, so the state-specific assignments below replace anything it
        // may have set in the same fields.
        base.InitValues(parameters);
        // nStyle is later passed to XMakeName when OHItemize formats an individual's name.
        nStyle = 4;
        cRptState = "OH";
        nNewLoans = 0;
        // Reads the Buffer of the two date controls on the parent window; the casts require that
        // those buffers hold dates.
        dEDate1 = (__Date)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "EDate1SLE")), "Buffer");
        dEDate2 = (__Date)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "EDate2SLE")), "Buffer");
        // The checkbox state is kept for OHItemize, which passes it to TreasAddr for committee
        // filers.
        lPACNameEmpl = (bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "PACNameEmplCBX")), "Checked");

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "dTemDate" })]
    public virtual __Usual OHDateFormat(params __Usual[] args)
    {
        __Usual dTemDate = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        string cReturn = "";

        // When the converted text is empty it is returned as is, so a blank date yields an empty
        // string rather than a pair of quotes.
        cReturn = XDtoC((__Date)dTemDate);
        if (!RT.Empty(cReturn))
        {
            cReturn = "\"" + cReturn + "\"";
        }

        return cReturn;
    }

    [ClipperCallingConvention(new string[] { "dTemDate" })]
    public virtual __Usual OHDateSay(params __Usual[] args)
    {
        __Usual dTemDate = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // Takes characters 1-2, 4-5 and 9-10 of the DToC text and joins them with spaces, so a
        // ten-character "mm/dd/yyyy" form becomes "mm dd yy".
        return Core.SubStr3(RT.DToC((__Date)dTemDate), 1, 2) + " " + Core.SubStr3(RT.DToC((__Date)dTemDate), 4, 2) + " " + Core.SubStr3(RT.DToC((__Date)dTemDate), 9, 2);
    }

    [ClipperCallingConvention(new string[] { "cLoop", "oXopn" })]
    public virtual __Usual OHItemize(params __Usual[] args)
    {
        // cLoop selects the pass; the code below only tests it against "C" and "D".
        __Usual cLoop = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual oXopn = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

        string cat, cTran, temName, type, cCan, idField, cType, cEvent, cOccupation;
        string cYear, cCode, cForm, cTra2, cDrCode, cCrCode, cPurpose, cPgrm;
        uint nFile;
        __Date nextDate, cDate2;
        __Float nAmount;
        string cWork = "";
        uint nRecno;

        nFile = (uint)RT.Send(oXopn, "FIELDGET", FormSymbols._oano);

        // idField is the filer's key letter. Only "I", "P" and "M" are handled; any other letter
        // leaves the name, category, registration and occupation empty and the address fields
        // blank.
        idField = ZipCodes.Functions.XGetOldKey(nFile, oMaster);

        temName = Core.Space(0);
        cWork = Core.Space(0);
        cCan = Core.Space(0);
        cOccupation = Core.Space(0);
        // cEvent is padded to 24 characters, so the later check of its 24th character still works
        // when oMasSup has no record for the filer.
        cEvent = Core.Space(24);

        // These shared fields are reset on every call, so a filer whose lookup fails does not
        // inherit the previous item's address or employer.
        C_EMPL = Core.Space(40);
        C_ADDR1 = Core.Space(34);
        C_ADDR2 = Core.Space(34);
        C_CITY = Core.Space(20);
        C_STATE = Core.Space(2);
        C_ZIP = Core.Space(10);

        if ((bool)((DataServer)oMasSup).Seek(nFile, false, false))
        {
            cEvent = (string)((DataServer)oMasSup).FIELDGET(FormSymbols._fcandinfo);
        }

        // An individual is "IND" by default and becomes "CAN" when the 24th character of the
        // oMasSup info is "N" or "F".
        if (RT.__StringEquals(idField, "I"))
        {
            cCan = "IND";
            if (!(bool)((DataServer)oMaster).Seek(nFile, false, false))
            {
                // Unlike the P and M branches, the number is not left-trimmed here, so it keeps
                // its seven-character padding.
                temName = idField + "-" + RT.Str2(nFile, 7) + "Not Found";
            }
            else
            {
                temName = ZipCodes.Functions.XMakeName((string)((DataServer)oMaster).FIELDGET(FormSymbols._fpref), (string)((DataServer)oMaster).FIELDGET(FormSymbols._ffirst),
                    (string)((DataServer)oMaster).FIELDGET(FormSymbols._fmiddle), (string)((DataServer)oMaster).FIELDGET(FormSymbols._flast), (string)((DataServer)oMaster).FIELDGET(FormSymbols._fsuff),
                    (byte)0, nStyle);
            }
            cType = Core.SubStr3(cEvent, 24, 1);
            if (RT.__StringEquals(cType, "N") || RT.__StringEquals(cType, "F"))
            {
                cCan = "CAN";
            }
            // After the address is loaded, if the employer matches the first address line,
            // ignoring case, the second line moves up so the employer is not repeated as an
            // address.
            ZipCodes.Functions.XCAddr(oMaster, "H");
            if (RT.__StringEquals(Core.Upper(C_EMPL), Core.Upper(C_ADDR1)))
            {
                C_ADDR1 = C_ADDR2;
                C_ADDR2 = Core.Space(0);
            }
            // In the "C" pass, a "PS" item takes its employer from the company on the record
            // numbered by oano2, and its occupation is fixed as "Partner".
            if (__Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(RT.Send(oXopn, "FIELDGET", FormSymbols._otype), "PS"))
            {
                nRecno = (uint)RT.Send(oXopn, "FIELDGET", FormSymbols._oano2);
                // This Seek moves oMaster off the filer's record; nothing after it in this branch
                // reads filer fields.
                if (!(bool)((DataServer)oMaster).Seek(nRecno, false, false))
                {
                    C_EMPL = " Partnership - " + Core.LTrim(RT.Str2(nRecno, 7)) + " Not Found";
                }
                else
                {
                    C_EMPL = Core.RTrim((string)((DataServer)oMaster).FIELDGET(FormSymbols._fcompany));
                }
                cOccupation = "Partner";
            }
            else
            {
                cOccupation = (string)((DataServer)oMaster).FIELDGET(FormSymbols._foccu);
            }
        }
        else if (RT.__StringEquals(idField, "P"))
        {
            if (!(bool)((DataServer)oMaster).Seek(nFile, false, false))
            {
                temName = idField + "-" + Core.LTrim(RT.Str2(nFile, 7)) + "Not Found";
            }
            else
            {
                temName = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcompany);
                TreasAddr(lPACNameEmpl);
            }
            // The registration number is the state id when present; otherwise it is the first 11
            // characters of the id info.
            if (!RT.Empty(((DataServer)oMaster).FIELDGET(FormSymbols._fstid)))
            {
                cWork = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fstid);
            }
            else
            {
                cWork = Core.SubStr3((string)((DataServer)oMaster).FIELDGET(FormSymbols._fidinfo), 1, 11);
            }
            type = (string)((DataServer)oMaster).FIELDGET(FormSymbols._ftype);
            // The checks run in order, and only the first match applies. "COM" also catches any
            // remaining type whose id info has text in its first 11 characters, so "ORG" is left
            // only for types with none.
            if (RT.__StringEquals(type, "N") || RT.__StringEquals(type, "F"))
            {
                cCan = "CAN";
            }
            else if (RT.__StringEquals(type, "O") || RT.__StringEquals(type, "Y") || RT.__StringEquals(type, "S") || RT.__StringEquals(type, "G"))
            {
                cCan = "PTY";
            }
            else if (RT.__StringEquals(type, "I"))
            {
                cCan = "IND";
            }
            else if (RT.__StringEquals(type, "M") || RT.__StringEquals(type, "P") || RT.__StringEquals(type, "M") || RT.__StringEquals(type, "K") || RT.__StringEquals(type, "U"))
            {
                cCan = "PAC";
            }
            else if (RT.__StringEquals(type, "B") || RT.__StringEquals(type, "Z") || !RT.Empty(Core.SubStr3((string)((DataServer)oMaster).FIELDGET(FormSymbols._fidinfo), 1, 11)))
            {
                cCan = "COM";
            }
            else
            {
                cCan = "ORG";
            }
            // Type "L" matches none of the lists above, so it ends up as "COM" or "ORG" and only
            // sets the occupation.
            if (RT.__StringEquals(type, "L"))
            {
                cOccupation = "Partnership";
            }
        }
        else if (RT.__StringEquals(idField, "M"))
        {
            // Committee filers default to "ORG". Their address is read straight from oMaster, so
            // the second address line stays blank.
            cCan = "ORG";
            if (!(bool)((DataServer)oMaster).Seek(nFile, false, false))
            {
                temName = idField + "-" + Core.LTrim(RT.Str2(nFile, 7)) + "Not Found";
            }
            else
            {
                cType = Core.SubStr3(cEvent, 24, 1);
                if (RT.__StringEquals(cType, "N") || RT.__StringEquals(cType, "F"))
                {
                    cCan = "CAN";
                }
                temName = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcompany);
                C_ADDR1 = (string)((DataServer)oMaster).FIELDGET(FormSymbols._faddr1);
                C_CITY = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fcity);
                C_STATE = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fstate);
                C_ZIP = (string)((DataServer)oMaster).FIELDGET(FormSymbols._fzip);
            }
        }

        // Strips hyphens from the ZIP, so "nnnnn-nnnn" is stored as nine digits.
        C_ZIP = (string)XStrTran(C_ZIP, "-", Core.Space(0));
        cType = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._otype);
        nextDate = (__Date)RT.Send(oXopn, "FIELDGET", FormSymbols._odate);
        cat = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._ocat);
        cYear = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._opgyr);
        cCode = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._ocode);
        cForm = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._occi);
        nAmount = (__Float)RT.Send(oXopn, "FIELDGET", FormSymbols._oamt);
        nRecno = (uint)RT.IVarGet(__Usual.ToObject(oXopn), "Recno");
        // The transaction number is left-trimmed, zero-padded to seven digits and followed by "-"
        // and the second part when that part is present. For example, 42 with "A" gives
        // "0000042-A".
        cTran = Core.LTrim(RT.Str2((__Float)RT.Send(oXopn, "FIELDGET", FormSymbols._otrans), 7));
        cTra2 = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._otrans2);
        if (!RT.Empty(cTra2))
        {
            cTra2 = "-" + cTra2;
        }
        cTran = Core.RTrim(RT.PadL(cTran, 7, "0") + cTra2);
        cDrCode = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._odr);
        cCrCode = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._ocr);
        // Instr tests whether its first argument occurs within its second. The comment is used
        // unless it is empty or the form code occurs within "VW"; in those cases the description
        // is used.
        if (!RT.Empty(RT.Send(oXopn, "FIELDGET", FormSymbols._ocommnt)) && !Core.Instr((string)RT.Send(oXopn, "FIELDGET", FormSymbols._occi), "VW"))
        {
            cPurpose = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._ocommnt);
        }
        else
        {
            cPurpose = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._odesc);
        }
        // The second date starts blank and stays blank unless a program code is found in
        // GLOoIVCODES0.
        cDate2 = RT.CToD(Core.Space(10));
        // The "D" pass looks up the item's program, except for category "31I ". The "C" pass looks
        // up the item code for "31E " items. Both search with "C" plus the code.
        if (__Usual.__InexactEquals(cLoop, "D") && !RT.__StringEquals(cat, "31I ") && !RT.Empty(RT.Send(oXopn, "FIELDGET", FormSymbols._oprog)))
        {
            cPgrm = (string)RT.Send(oXopn, "FIELDGET", FormSymbols._oprog);
            if ((bool)((DataServer)GLOoIVCODES0).Seek("C" + cPgrm, false, false))
            {
                cDate2 = (__Date)((DataServer)GLOoIVCODES0).FIELDGET(FormSymbols._fdate);
            }
        }
        else if (__Usual.__InexactEquals(cLoop, "C") && RT.__StringEquals(cat, "31E "))
        {
            cPgrm = cCode;
            if ((bool)((DataServer)GLOoIVCODES0).Seek("C" + cPgrm, false, false))
            {
                cDate2 = (__Date)((DataServer)GLOoIVCODES0).FIELDGET(FormSymbols._fdate);
            }
        }
        else
        {
            cPgrm = Core.Space(0);
        }
        // Moves a lone second address line up so the first line is never blank while the second
        // has text.
        if (RT.Empty(C_ADDR1) && !RT.Empty(C_ADDR2))
        {
            C_ADDR1 = C_ADDR2;
            C_ADDR2 = Core.Space(0);
        }
        // "31C " is remapped before the sign and total steps, so such items are treated and
        // totaled as "31A2 ".
        if (RT.__StringEquals(cat, "31C "))
        {
            cat = "31A2 ";
        }

        // The category lists hold codes padded to five characters, so cat must have that width to
        // match. For example, in the "D" pass an amount of 100 in "31A  " is stored as -100.
        if (__Usual.__InexactEquals(cLoop, "C") && Core.Instr(cat, "31B  31F  31J2 31M  31U  31I  "))
        {
            nAmount = -nAmount;
        }
        if (__Usual.__InexactEquals(cLoop, "D") && Core.Instr(cat, "31A  31A2 31CC 31E  31J1 31G  31T  31P  31R  "))
        {
            nAmount = -nAmount;
        }
        // Defaulting happens after the sign steps, so an item that arrives with no category keeps
        // its original sign.
        if (RT.Empty(cat))
        {
            cat = __Usual.__InexactEquals(cLoop, "C") ? "31A  " : "31B  ";
        }

        // Append

        ((XDBServer)oDclxxx).NoLockAppend();

        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._key, idField);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._filenum, RT.Str2(nFile, 7));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._regnum, RT.StrTran(cWork, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._name, temName);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._address1, RT.StrTran(C_ADDR1, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._address2, RT.StrTran(C_ADDR2, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._city, RT.StrTran(Core.SubStr3(C_CITY, 1, 20), ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._state, C_STATE);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._zip, C_ZIP);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._occupation, RT.StrTran(cOccupation, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._employer, RT.StrTran(C_EMPL, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._type, cType);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._form, cForm);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._itemdate, nextDate);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._itemdate2, cDate2);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._amount, nAmount);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._rptform, cat);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._election, cYear);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._event, RT.StrTran(cPgrm, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._itemcode, RT.StrTran(cCode, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._purpose, RT.StrTran(cPurpose, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._category, cCan);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._record, nRecno);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._trans, cTran);
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._drcode, RT.StrTran(cDrCode, ","));
        ((DataServer)oDclxxx).FIELDPUT(FormSymbols._crcode, RT.StrTran(cCrCode, ","));

        // The amount is added after any sign change, to the one total chosen by the final
        // category. "31K  " is totaled but never negated, and a category in none of these lists is
        // appended without changing any total.
        if (Core.Instr(cat, "31A  31CC 31E  31G  31T  31P  31R  "))
        {
            nTotCont += nAmount;
        }
        else if (RT.__StringEquals(cat, "31A2 "))
        {
            nTotOther += nAmount;
        }
        else if (RT.__StringEquals(cat, "31J1 "))
        {
            totalInKindReceived += nAmount;
        }
        else if (Core.Instr(cat, "31B  31F  31K  31M  31U  31I  "))
        {
            nTotExpd += nAmount;
        }
        else if (RT.__StringEquals(cat, "31J2 "))
        {
            totalInKindMade += nAmount;
        }

        return __Usual._NIL;
    }
}
