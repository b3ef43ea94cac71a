/*
 * Turns one parsed import row (aTemArr, a 1-based array of columns) into database records. AddDCF1
 * appends a name and address record to oServer and picks its fields by cKey. It then keeps the
 * company and occupation fields on oIvMaster and the candidate text on oIvMasSup up to date.
 * AddDCF2 appends a transaction record whose category, payment type, debit/credit accounts and
 * check number depend on the schedule and row values. Both write through Column and PutField, and
 * each sends NoLockAppend before any field is put, so every value lands on the new record.
 */
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;
using Cols = WindowCommands.Functions;

public partial class MergeFrom : MergeImport
{
    /// <summary>
    /// Arguments arrive as a Clipper-style params array, and a missing position becomes NIL. The
    /// five name arguments are copied back into args in the finally block, so the caller's array
    /// sees their defaulted or lowercased values.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oServer", "cKey", "aTemArr", "cLName", "cFName", "cMName", "cPrefix", "cSuffix" })]
    public virtual __Usual AddDCF1(params __Usual[] args)
    {
        // A null args array counts as zero arguments, which leaves every local NIL.
        int nArgs = args != null ? args.Length : 0;
        __Usual oServer = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cKey = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual aTemArr = nArgs >= 3 ? args[2] : __Usual._NIL;
        __Usual cLName = nArgs >= 4 ? args[3] : __Usual._NIL;
        __Usual cFName = nArgs >= 5 ? args[4] : __Usual._NIL;
        __Usual cMName = nArgs >= 6 ? args[5] : __Usual._NIL;
        __Usual cPrefix = nArgs >= 7 ? args[6] : __Usual._NIL;
        __Usual cSuffix = nArgs >= 8 ? args[7] : __Usual._NIL;
        try
        {
            int nFile;
            string cName = "";
            string cOccu = "";
            string cOcc = "";
            string cEmp = "";
            string cCounty = "";
            ushort nCong, nSenate, nHouse;
            __Array aSDArray;
            string cAdd1 = "";
            string cAdd2 = "";
            string cCity = "";
            string cAOI = "";

            // Default replaces only NIL with an empty string; cLName gets no default here.
            RT.Default(ref cFName, Core.Space(0));
            RT.Default(ref cMName, Core.Space(0));
            RT.Default(ref cPrefix, Core.Space(0));
            RT.Default(ref cSuffix, Core.Space(0));
            cEmp = Core.RTrim((string)Column(aTemArr, Cols.A_EMPLOYER));
            cOcc = Core.RTrim((string)Column(aTemArr, Cols.A_OCCUPATION));
            ((DbServer)oIvComKsh).SetOrder("OccuDesc");
            // Occupation descriptions are looked up in upper case through the OccuDesc order to
            // find their code. A miss leaves the code empty, and the order is set back to CODE
            // right after.
            if ((bool)((DataServer)oIvComKsh).Seek(Core.Upper(cOcc), false, false))
            {
                cOccu = Core.RTrim((string)((DataServer)oIvComKsh).FIELDGET(FieldSymbols._fcode));
            }
            else
            {
                cOccu = Core.Space(0);
            }
            ((DbServer)oIvComKsh).SetOrder("CODE");
            // Reset up front so rows from other states, or ZIPs that AZipFind does not find, write
            // zero districts and an empty county.
            nCong = 0;
            nSenate = 0;
            nHouse = 0;
            cCounty = Core.Space(0);
            // Only rows whose state matches GLOcBRNSTATE under inexact comparison get the ZIP
            // lookup.
            if (__Usual.__InexactEquals(Column(aTemArr, Cols.A_RSTATE), Helpers.GLOcBRNSTATE))
            {
                // Only the first five characters of the ZIP are used, e.g. "12345-6789" gives
                // "12345".
                aSDArray = Helpers.AZipFind(Core.SubStr3((string)Column(aTemArr, Cols.A_ZIP5), 1, 5));
                if (!RT.Empty(aSDArray))
                {
                    // Elements 2, 4, 5 and 6 of the lookup result fill county, congress, senate
                    // and house; an empty result keeps the zeros.
                    cCounty = (string)aSDArray[2];
                    nCong = (ushort)aSDArray[4];
                    nSenate = (ushort)aSDArray[5];
                    nHouse = (ushort)aSDArray[6];
                }
            }
            cAdd1 = (string)Column(aTemArr, Cols.A_ADDRESS1);
            cAdd2 = (string)Column(aTemArr, Cols.A_ADDRESS2);
            cCity = (string)Column(aTemArr, Cols.A_RCITY);
            // When lCllC is set, the values are packed into an array for LowCaseFields and read
            // back by position. Slot 5 is a placeholder that is never read back, and cName is
            // still empty at this point.
            if (lCllC)
            {
                __Usual[] aFields = new __Usual[] { cPrefix, cFName, cMName, cLName, cSuffix, Core.Space(0), cName, cAdd1, cAdd2, cCity, cOcc, cEmp };
                LowCaseFields(aFields);
                cPrefix = aFields[0];
                cFName = aFields[1];
                cMName = aFields[2];
                cLName = aFields[3];
                cSuffix = aFields[4];
                cName = (string)aFields[6];
                cAdd1 = (string)aFields[7];
                cAdd2 = (string)aFields[8];
                cCity = (string)aFields[9];
                cOcc = (string)aFields[10];
                cEmp = (string)aFields[11];
            }
            // The file number is trimmed and converted with Val, e.g. " 123 " gives 123.
            nFile = (int)RT.Val(Core.AllTrim((string)Column(aTemArr, Cols.A_FILENUM)));
            // The append must come first; every PutField below writes to the record this creates.
            RT.Send(oServer, "NoLockAppend");
            PutField(oServer, FieldSymbols._fkey, cKey);
            // Key "1" is an individual: the name parts go into separate fields, the lookup is
            // built by XMakeName, and county and districts are stored.
            if (__Usual.__InexactEquals(cKey, "1"))
            {
                // Individual
                PutField(oServer, FieldSymbols._fano, nFile);
                PutField(oServer, FieldSymbols._flookup, Helpers.XMakeName((string)cPrefix, (string)cFName, (string)cMName, (string)cLName, (string)cSuffix, 0, 5));
                PutField(oServer, FieldSymbols._fpref, cPrefix);
                PutField(oServer, FieldSymbols._ffirst, cFName);
                PutField(oServer, FieldSymbols._fmiddle, cMName);
                PutField(oServer, FieldSymbols._flast, cLName);
                PutField(oServer, FieldSymbols._fsuff, cSuffix);
                PutField(oServer, FieldSymbols._faddr1, cAdd1);
                PutField(oServer, FieldSymbols._faddr2, cAdd2);
                PutField(oServer, FieldSymbols._fcity, cCity);
                PutField(oServer, FieldSymbols._fstate, Column(aTemArr, Cols.A_RSTATE));
                PutField(oServer, FieldSymbols._fzip, Column(aTemArr, Cols.A_ZIP5));
                PutField(oServer, FieldSymbols._fcounty, cCounty);
                PutField(oServer, FieldSymbols._fedate, Helpers.XDateToday());
                PutField(oServer, FieldSymbols._fhouse, nHouse);
                PutField(oServer, FieldSymbols._fsenate, nSenate);
                PutField(oServer, FieldSymbols._fcong, nCong);
            }
            else if (__Usual.__InexactEquals(cKey, "4"))
            {
                // Key "4" stores cLName as both company and lookup, with no county, districts or
                // type.
                PutField(oServer, FieldSymbols._fano, nFile);
                PutField(oServer, FieldSymbols._fcompany, cLName);
                PutField(oServer, FieldSymbols._flookup, cLName);
                PutField(oServer, FieldSymbols._faddr1, cAdd1);
                PutField(oServer, FieldSymbols._faddr2, cAdd2);
                PutField(oServer, FieldSymbols._fcity, cCity);
                PutField(oServer, FieldSymbols._fstate, Column(aTemArr, Cols.A_RSTATE));
                PutField(oServer, FieldSymbols._fzip, Column(aTemArr, Cols.A_ZIP5));
                PutField(oServer, FieldSymbols._fedate, Helpers.XDateToday());
            }
            else
            {
                // Any other key is stored like "4" but adds the county and a type letter taken
                // from the entity column.
                PutField(oServer, FieldSymbols._fano, nFile);
                PutField(oServer, FieldSymbols._fcompany, cLName);
                PutField(oServer, FieldSymbols._flookup, cLName);
                PutField(oServer, FieldSymbols._faddr1, cAdd1);
                PutField(oServer, FieldSymbols._faddr2, cAdd2);
                PutField(oServer, FieldSymbols._fcity, cCity);
                PutField(oServer, FieldSymbols._fstate, Column(aTemArr, Cols.A_RSTATE));
                PutField(oServer, FieldSymbols._fzip, Column(aTemArr, Cols.A_ZIP5));
                PutField(oServer, FieldSymbols._fcounty, cCounty);
                PutField(oServer, FieldSymbols._fedate, Helpers.XDateToday());
                // Entity codes map CCM to F, PAC to P and PTY to O; anything else becomes M.
                if (__Usual.__InexactEquals(Column(aTemArr, Cols.A_ENTITY), "CCM"))
                {
                    PutField(oServer, FieldSymbols._ftype, "F");
                }
                else if (__Usual.__InexactEquals(Column(aTemArr, Cols.A_ENTITY), "PAC"))
                {
                    PutField(oServer, FieldSymbols._ftype, "P");
                }
                else if (__Usual.__InexactEquals(Column(aTemArr, Cols.A_ENTITY), "PTY"))
                {
                    PutField(oServer, FieldSymbols._ftype, "O");
                }
                else
                {
                    PutField(oServer, FieldSymbols._ftype, "M");
                }
                // The FEC ID column is read only when the row is long enough to contain it, so
                // shorter rows never index past the end.
                if (RT.ALen((__Array)aTemArr) >= Cols.A_FECID)
                {
                    PutField(oServer, FieldSymbols._fidinfo, Column(aTemArr, Cols.A_FECID));
                }
            }
            // xReplQ is sent only after all fields of the new record are filled.
            RT.Send(oServer, "xReplQ");
            // Employer applies only to individuals and is written to oIvMaster's company only when
            // it is non-empty and differs.
            if (__Usual.__InexactEquals(cKey, "1") && !RT.Empty(cEmp))
            {
                if (__Usual.__InexactNotEquals(((DataServer)oIvMaster).FIELDGET(FieldSymbols._fcompany), cEmp) && !RT.Empty(cEmp))
                {
                    ((DataServer)oIvMaster).FIELDPUT(FieldSymbols._fcompany, cEmp);
                    oIvMaster.XReplDT();
                }
            }
            // The occupation block runs when either the code or the description is non-empty.
            if (!RT.Empty(cOccu + cOcc))
            {
                if (__Usual.__InexactNotEquals(((DataServer)oIvMaster).FIELDGET(FieldSymbols._focc), cOccu) && !RT.Empty(cOccu))
                {
                    ((DataServer)oIvMaster).FIELDPUT(FieldSymbols._focc, cOccu);
                    oIvMaster.XReplDT();
                }
                // A changed description is stored. If no code was found earlier, the description
                // is sought again through OccuDesc; on a hit the code is stored too, and the order
                // is restored to CODE afterwards.
                if (__Usual.__InexactNotEquals(((DataServer)oIvMaster).FIELDGET(FieldSymbols._foccu), cOcc) && !RT.Empty(cOcc))
                {
                    // If no occupation code assigned find the corresponding description and assign that one
                    if (RT.Empty(cOccu))
                    {
                        ((DbServer)oIvComKsh).SetOrder("OccuDesc");
                        if ((bool)((DataServer)oIvComKsh).Seek(Core.Upper(cOcc), false, false))
                        {
                            cOccu = (string)((DataServer)oIvComKsh).FIELDGET(FieldSymbols._fcode);
                            ((DataServer)oIvMaster).FIELDPUT(FieldSymbols._focc, cOccu);
                        }
                        ((DbServer)oIvComKsh).SetOrder("CODE");
                    }
                    ((DataServer)oIvMaster).FIELDPUT(FieldSymbols._foccu, cOcc);
                    oIvMaster.XReplDT();
                }
            }
            // Columns 1, A_CANDST and 3 are right-padded to 12, 2 and 3 characters. Column 4 is
            // trimmed and left-padded to 3, e.g. "7" becomes "  7", for a 20-character value.
            cAOI = RT.PadR(Column(aTemArr, 1), 12, " ") + RT.PadR(Column(aTemArr, Cols.A_CANDST), 2, " ") +
                RT.PadR(Column(aTemArr, 3), 3, " ") + RT.PadL(Core.AllTrim((string)Column(aTemArr, 4)), 3, " ");
            if (!RT.Empty(cAOI))
            {
                // Without a support record for this file number, one is appended with the file
                // number and the fq value copied from oIvMaster before the candidate text is
                // written.
                if (!(bool)((DataServer)oIvMasSup).Seek(nFile, false, false))
                {
                    ((XDBServer)oIvMasSup).NoLockAppend();
                    ((DataServer)oIvMasSup).FIELDPUT(FieldSymbols._fano, nFile);
                    ((DataServer)oIvMasSup).FIELDPUT(FieldSymbols._fq, ((DataServer)oIvMaster).FIELDGET(FieldSymbols._fq));
                }
                ((DataServer)oIvMasSup).FIELDPUT(FieldSymbols._fcandinfo, cAOI);
                oIvMasSup.XReplDT();
            }
            ((XFixedText)HelpText).Buffer = cLName;
            // Always returns NIL; the finally block still writes the name values back.
            return __Usual._NIL;
        }
        finally
        {
            // Write-back only touches positions the caller actually passed, so a short args array
            // is never indexed past its end.
            if (nArgs >= 4) args[3] = cLName;
            if (nArgs >= 5) args[4] = cFName;
            if (nArgs >= 6) args[5] = cMName;
            if (nArgs >= 7) args[6] = cPrefix;
            if (nArgs >= 8) args[7] = cSuffix;
        }
    }

    /// <summary>
    /// Appends one transaction to oServer. A cSchedule of "SA" is treated as a receipt and anything
    /// else as a disbursement.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oServer", "cSchedule", "aTemArr" })]
    public virtual __Usual AddDCF2(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual oServer = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cSchedule = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual aTemArr = nArgs >= 3 ? args[2] : __Usual._NIL;
        string cType;
        string cChk;
        int nAno;
        string cCat;
        // Parentheses are removed and the category uppercased, e.g. "(11a)" gives "11A". 11A with
        // an amount above 200 becomes "11AI"; exactly 200 stays "11A".
        cCat = Core.Upper(Core.AllTrim(RT.StrTran(Column(aTemArr, Cols.A_FECCAT), ")")));
        cCat = RT.StrTran(cCat, "(");
        if (cCat == "11A" && RT.Val((string)Column(aTemArr, Cols.A_AMOUNT)) > 200)
        {
            cCat = "11AI";
        }
        // Payment type defaults to C. CASH gives $, ACH/DC gives + for SA and - otherwise, and
        // VISA gives V. Only leading blanks are trimmed from the check text.
        cType = "C";
        cChk = Core.Upper(Core.LTrim((string)Column(aTemArr, Cols.A_CHECK)));
        if (RT.__StringEquals(cChk, "CASH"))
        {
            cType = "$";
        }
        else if (Core.Instr(cChk, "ACH/DC"))
        {
            if (__Usual.__InexactEquals(cSchedule, "SA"))
            {
                cType = "+";
            }
            else
            {
                cType = "-";
            }
        }
        else if (RT.__StringEquals(cChk, "VISA"))
        {
            cType = "V";
        }
        // Val handles the untrimmed file number.
        nAno = (int)RT.Val((string)Column(aTemArr, Cols.A_FILENUM));
        RT.Send(oServer, "NoLockAppend");
        PutField(oServer, FieldSymbols._oano, nAno);
        // A split value other than "0" that contains a space marks the record as a child with P
        // and M.
        if (__Usual.__InexactNotEquals(Column(aTemArr, Cols.A_SPLIT), "0"))
        {
            uint n = Core.At(" ", (string)Column(aTemArr, Cols.A_SPLIT));
            if (n != 0)
            {
                PutField(oServer, FieldSymbols._ochild, "P");
                PutField(oServer, FieldSymbols._ochtype, "M");
            }
        }
        // A blank description falls back to the default code and description for the schedule: the
        // C defaults for SA, the E defaults otherwise.
        if (!RT.Empty(Column(aTemArr, Cols.A_ODESC)))
        {
            PutField(oServer, FieldSymbols._odesc, Column(aTemArr, Cols.A_ODESC));
        }
        else
        {
            PutField(oServer, FieldSymbols._ocode, __Usual.__InexactEquals(cSchedule, "SA") ? cDefCCode : cDefECode);
            PutField(oServer, FieldSymbols._odesc, __Usual.__InexactEquals(cSchedule, "SA") ? cDefCDesc : cDefEDesc);
        }
        // SToD reads the date column as a yyyymmdd string.
        PutField(oServer, FieldSymbols._odate, RT.SToD((string)Column(aTemArr, Cols.A_DATE)));
        PutField(oServer, FieldSymbols._oamt, RT.Val((string)Column(aTemArr, Cols.A_AMOUNT)));
        PutField(oServer, FieldSymbols._otrans, RT.Val((string)Column(aTemArr, Cols.A_TRANS)));
        PutField(oServer, FieldSymbols._ocat, cCat);
        // The program year is the two year columns joined.
        PutField(oServer, FieldSymbols._opgyr, Column(aTemArr, Cols.A_PGYR) + Column(aTemArr, Cols.A_PGYRD));
        if (__Usual.__InexactEquals(cSchedule, "SA"))
        {
            // For receipts, an "IN-KIND - " description keeps the text after those 10 characters
            // as the comment and sets type IK. Other receipts get the default check and revenue
            // accounts, the payment type and type PC.
            if (RT.__StringEquals(Core.Upper((string)Column(aTemArr, Cols.A_ODESC)), "IN-KIND - "))
            {
                PutField(oServer, FieldSymbols._ocommnt, Core.SubStr2((string)Column(aTemArr, Cols.A_ODESC), 11));
                PutField(oServer, FieldSymbols._otype, "IK");
            }
            else
            {
                // An all-zero comment column is not copied.
                if (__Usual.__InexactNotEquals(Column(aTemArr, Cols.A_COMMNT), "00000000"))
                {
                    PutField(oServer, FieldSymbols._ocommnt, Column(aTemArr, Cols.A_COMMNT));
                }
                PutField(oServer, FieldSymbols._odr, cDefChk);
                PutField(oServer, FieldSymbols._ocr, cDefRev);
                PutField(oServer, FieldSymbols._occi, cType);
                PutField(oServer, FieldSymbols._otype, "PC");
            }
        }
        else
        {
            // Disbursements reverse the sides: credit is the check account, debit the expense
            // account, and the type is PD.
            PutField(oServer, FieldSymbols._ocr, cDefChk);
            PutField(oServer, FieldSymbols._odr, cDefExp);
            PutField(oServer, FieldSymbols._otype, "PD");
            PutField(oServer, FieldSymbols._occi, cType);
            // Check values below 1,000,000 are stored as numbers, so text such as "CASH" stores 0.
            // Larger values are stored as raw text only when the server's Name is "ROPN";
            // otherwise no check number is written.
            if (RT.Val((string)Column(aTemArr, Cols.A_CHECK)) < 1000000)
            {
                PutField(oServer, FieldSymbols._ocheck, RT.Val((string)Column(aTemArr, Cols.A_CHECK)));
            }
            else if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(oServer), "Name"), "ROPN"))
            {
                PutField(oServer, FieldSymbols._ocheck, Column(aTemArr, Cols.A_CHECK));
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Converts a 1-based column number to the indexer's 0-based position, so column 1 reads index
    /// 0.
    /// </summary>
    private static __Usual Column(__Usual aRow, int nColumn)
    {
        return ((IIndexer)aRow)[nColumn - 1];
    }

    /// <summary>
    /// Sends FIELDPUT late-bound, so oServer can be any object that answers that message.
    /// </summary>
    private static void PutField(__Usual oServer, __Usual uField, __Usual uValue)
    {
        RT.Send(oServer, "FIELDPUT", uField, uValue);
    }
}
