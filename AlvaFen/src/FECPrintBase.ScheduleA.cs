/*
 * Writes one line to the open output file for the current declaration-file record: fields are
 * joined by the U+001C separator and the line ends with CRLF. Most values come straight from the
 * declaration file, while the earmark category, the candidate check and the 15E payee block come
 * from seeks on oRopnKsh, oMaster and oMastr2, which move those tables' record pointers. Each
 * branch writes the same number of separators as its alternative, so later columns stay at fixed
 * positions whichever branch runs.
 */
using System;
using XSharp;
using static AlvaFen.Functions;
using static ZipCodes.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class FECPrintBase : XPrintBase
{
    public virtual unsafe __Usual WriteScheduleA(params __Usual[] x)
    {
        int y, nn;
        string cCategory, CFK = "", COAT = "";
        bool lOK;

        string CName, CAdd1, CAdd2, CCity, CState, CZip;
        __Array aXName, aCandInfo;
        uint uResult;
        string cAnd;

        IntPtr handle = (IntPtr)pHandle;
        string fs = "\u001C";

        // Local readers for the current records; the two oMaster/oMastr2 readers right-trim text
        // so blank fields become empty strings.
        __Usual Decl(__Usual field) => DeclarationFile.FIELDGET(field);
        string MasterText(__Usual field) => Core.RTrim((string)oMaster.FIELDGET(field));
        string Mastr2Text(__Usual field) => Core.RTrim((string)oMastr2.FIELDGET(field));

        // Record number in oRopnKsh, used later by GoTo for the 15E lookup.
        y = (int)Decl(FormSymbols._record);

        cCategory = (string)Decl(FormSymbols._category);

        // Form 17AI is written as "SA17A"; any other form code is right-trimmed and given the same
        // "SA" prefix.
        if (__Usual.__InexactEquals(Decl(FormSymbols._rptform), "17AI"))
        {
            Core.FWrite(handle, "SA17A" + fs);
        }
        else
        {
            Core.FWrite(handle, "SA" + Core.RTrim((string)Decl(FormSymbols._rptform)) + fs);
        }

        Core.FWrite(handle, cCommID + fs);

        Core.FWrite(handle, Core.Trim((string)Decl(FormSymbols._trans)) + fs);

        // Earmarked memo lines write the parent transaction id and that transaction's category;
        // otherwise two empty fields keep the count at two separators.
        if (__Usual.__InexactEquals(Decl(FormSymbols._memox), "X") && RT.__StringEquals(Core.Upper((string)Decl(FormSymbols._memotext)), "EARMARKED THROUGH"))
        {
            // At is 1-based and returns 0 when absent, e.g. "123-4" gives 4, so SubStr3 keeps
            // "123".
            uResult = Core.At("-", (string)Decl(FormSymbols._trans));
            if (uResult != 0)
            {
                cAnd = Core.SubStr3((string)Decl(FormSymbols._trans), 1, uResult - 1);
            }
            else
            {
                cAnd = (string)Decl(FormSymbols._trans);
            }
            // Switches to the TRANS order only when it is not already the current order, since the
            // Seek below depends on it.
            if (__Usual.__InexactNotEquals(oRopnKsh.OrderInfo(5), "TRANS"))
            {
                oRopnKsh.SetOrder("TRANS");
            }
            // Val/Str turns "123" into the number right-aligned in seven characters, the key form
            // the Seek is given.
            oRopnKsh.Seek(RT.Str(RT.Val(cAnd), 7), false, false);

            Core.FWrite(handle, cAnd + fs + "SA" + Core.RTrim((string)oRopnKsh.FIELDGET(FormSymbols._ocat)) + fs);
        }
        else
        {
            Core.FWrite(handle, Core.Replicate(fs, 2));
        }

        Core.FWrite(handle, cCategory + fs);

        // Instr is true when the category occurs inside "IND/CAN", e.g. "IND" or "CAN"; those
        // names are split into parts, others go whole into the first slot with six separators.
        if (!Core.Instr(cCategory, "IND/CAN"))
        {
            Core.FWrite(handle, FECStr((string)Decl(FormSymbols._name)) +
                   Core.Replicate(fs, 6));
        }
        else
        {
            aXName = XFEC2AName(Core.RTrim((string)Decl(FormSymbols._name)));
            // XFEC2AName parts are written in the order 3, 1, 2, 0, 4; this branch also writes six
            // separators.
            Core.FWrite(handle, fs + FECStr((string)aXName[3]) + fs);
            Core.FWrite(handle, FECStr((string)aXName[1]) + fs);
            Core.FWrite(handle, FECStr((string)aXName[2]) + fs);
            Core.FWrite(handle, FECStr((string)aXName[0]) + fs);
            Core.FWrite(handle, FECStr((string)aXName[4]) + fs);
        }

        Core.FWrite(handle, FECStr((string)Decl(FormSymbols._address1)) + fs);

        Core.FWrite(handle, FECStr((string)Decl(FormSymbols._address2)) + fs);

        // City is cut to its first 18 characters.
        Core.FWrite(handle, FECStr(Core.SubStr3((string)Decl(FormSymbols._city), 1, 18)) + fs);

        Core.FWrite(handle, (string)Decl(FormSymbols._state) + fs);

        Core.FWrite(handle, Core.AllTrim((string)Decl(FormSymbols._zip)) + fs);

        // No separator is appended after this value here.
        Core.FWrite(handle, (string)FECElectSay());

        // The second item date is used when present, else the first; DToS gives YYYYMMDD.
        if (!RT.Empty(Decl(FormSymbols._itemdate2)))
        {
            Core.FWrite(handle, RT.DToS((__Date)Decl(FormSymbols._itemdate2)) + fs);
        }
        else
        {
            Core.FWrite(handle, RT.DToS((__Date)Decl(FormSymbols._itemdate)) + fs);
        }

        // Width 10 with 2 decimals, then left-trimmed, e.g. 1234.5 is written as "1234.50".
        Core.FWrite(handle, Core.LTrim(RT.Str3((__Float)Decl(FormSymbols._amount), 10, 2)) + fs);

        Core.FWrite(handle, Core.LTrim(RT.Str3((__Float)Decl(FormSymbols._amount2), 10, 2)) + fs);

        Core.FWrite(handle, FECStr(XReduce((string)Decl(FormSymbols._purpose), 40, true, false)) + fs);

        Core.FWrite(handle, FECStr(XReduce((string)Decl(FormSymbols._employer), 38, true, false)) + fs);

        Core.FWrite(handle, FECStr((string)Decl(FormSymbols._occupation)) + fs);

        // A registration number, or a category inside "CCM/PAC/PTY", writes the number and repeats
        // the name; otherwise two empty fields.
        if (!RT.Empty(Decl(FormSymbols._regnum)) || Core.Instr(cCategory, "CCM/PAC/PTY"))
        {
            Core.FWrite(handle, ZipCodes.Functions.XStrip2PlainText((string)Decl(FormSymbols._regnum)) + fs);
            Core.FWrite(handle, FECStr((string)Decl(FormSymbols._name)) + fs);
        }
        else
        {
            Core.FWrite(handle, fs + fs);
        }

        // lOK decides whether the nine candidate fields are filled; it can only become true for
        // CAN or CCM categories.
        lOK = false;
        if (__Usual.__InexactEquals(Decl(FormSymbols._category), "CAN") || __Usual.__InexactEquals(Decl(FormSymbols._category), "CCM"))
        {
            CFK = (string)Decl(FormSymbols._key);
            nn = (int)RT.Val((string)Decl(FormSymbols._filenum));
            COAT = (string)Decl(FormSymbols._candinfo);
            // For keys found inside "24", the candidate status comes from oMaster's file type,
            // found by the filing number; other keys read character 24 of the candinfo text.
            if (Core.Instr(CFK, "24"))
            {
                if ((bool)oMaster.Seek(nn, false, false))
                {
                    if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "F"))
                    {
                        lOK = true;
                    }
                }
            }
            else if (RT.__StringEquals(Core.SubStr3(COAT, 24, 1), "F"))
            {
                lOK = true;
            }
        }

        if (lOK)
        {
            // The candinfo text is parsed once; element 0 is written first, and the name is taken
            // from its characters 26 to 55.
            aCandInfo = ZipCodes.Functions.XCandInfoArr(COAT);
            Core.FWrite(handle, Core.AllTrim((string)aCandInfo[0]) + fs);
            aXName = XFEC2AName(Core.RTrim(Core.SubStr3(COAT, 26, 30)));
            Core.FWrite(handle, FECStr((string)aXName[3]) + fs);
            Core.FWrite(handle, FECStr((string)aXName[1]) + fs);
            Core.FWrite(handle, FECStr((string)aXName[2]) + fs);
            Core.FWrite(handle, FECStr((string)aXName[0]) + fs);
            Core.FWrite(handle, FECStr((string)aXName[4]) + fs);
            // Instr is true when element 2 occurs inside "HSP"; otherwise that column stays empty.
            if (Core.Instr((string)aCandInfo[2], "HSP"))
            {
                Core.FWrite(handle, (string)aCandInfo[2] + fs);
            }
            else
            {
                Core.FWrite(handle, fs);
            }
            Core.FWrite(handle, (string)aCandInfo[1] + fs);
            // Element 3 is left-padded with zeros to two characters, e.g. "5" becomes "05".
            Core.FWrite(handle, RT.PadL(Core.AllTrim((string)aCandInfo[3]), 2, "0") + fs);
        }
        else
        {
            // Nine empty fields match the nine separators of the filled branch.
            Core.FWrite(handle, Core.Replicate(fs, 9));
        }

        // For form 15E the payee block is looked up; all six values start empty so a failed seek
        // still writes six empty fields.
        if (__Usual.__InexactEquals(Decl(FormSymbols._form), "15E"))
        {
            CName = Core.Space(0);
            CAdd1 = Core.Space(0);
            CAdd2 = Core.Space(0);
            CCity = Core.Space(0);
            CState = Core.Space(0);
            CZip = Core.Space(0);

            oRopnKsh.GoTo(y);
            // The oano2 field of the oRopnKsh record at position y is the key into oMaster and
            // oMastr2.
            nn = (int)oRopnKsh.FIELDGET(FormSymbols._oano2);
            if ((bool)oMaster.Seek(nn, false, false))
            {
                CFK = (string)oMaster.FIELDGET(FormSymbols._fkey);
                // The key type chooses the name source: company name for "2" and "M", a built name
                // for keys found inside "15".
                if (RT.__StringEquals(CFK, "2"))
                {
                    CName = MasterText(FormSymbols._fcompany);
                    CAdd1 = MasterText(FormSymbols._faddr1);
                    CAdd2 = MasterText(FormSymbols._faddr2);
                    CCity = MasterText(FormSymbols._fcity);
                    CState = MasterText(FormSymbols._fstate);
                    CZip = MasterText(FormSymbols._fzip);
                    // When all five address parts are blank, the address comes from oMastr2 by the
                    // same key while the name is kept from oMaster.
                    if (RT.Empty(CAdd1 + CAdd2 + CCity + CState + CZip))
                    {
                        if ((bool)oMastr2.Seek(nn, false, false))
                        {
                            CAdd1 = Mastr2Text(FormSymbols._faddr1);
                            CAdd2 = Mastr2Text(FormSymbols._faddr2);
                            CCity = Mastr2Text(FormSymbols._fcity);
                            CState = Mastr2Text(FormSymbols._fstate);
                            CZip = Mastr2Text(FormSymbols._fzip);
                        }
                    }
                }
                else if (Core.Instr(CFK, "15"))
                {
                    CName = XMakeName("", (string)oMaster.FIELDGET(FormSymbols._ffirst), (string)oMaster.FIELDGET(FormSymbols._fmiddle), (string)oMaster.FIELDGET(FormSymbols._flast), (string)oMaster.FIELDGET(FormSymbols._fsuff), 38, 2);
                    CAdd1 = MasterText(FormSymbols._faddr1);
                    CAdd2 = MasterText(FormSymbols._faddr2);
                    CCity = MasterText(FormSymbols._fcity);
                    CState = MasterText(FormSymbols._fstate);
                    CZip = MasterText(FormSymbols._fzip);
                    if (RT.Empty(CAdd1 + CAdd2 + CCity + CState + CZip))
                    {
                        if ((bool)oMastr2.Seek(nn, false, false))
                        {
                            if ((bool)oMaster.Seek(nn, false, false))
                            {
                                CAdd1 = Mastr2Text(FormSymbols._faddr1);
                                CAdd2 = Mastr2Text(FormSymbols._faddr2);
                                CCity = Mastr2Text(FormSymbols._fcity);
                                CState = Mastr2Text(FormSymbols._fstate);
                                CZip = Mastr2Text(FormSymbols._fzip);
                            }
                        }
                    }
                }
                else if (RT.__StringEquals(CFK, "M"))
                {
                    // This branch leaves the second address line empty.
                    CName = MasterText(FormSymbols._fcompany);
                    CAdd1 = MasterText(FormSymbols._faddr1);
                    CCity = MasterText(FormSymbols._fcity);
                    CState = MasterText(FormSymbols._fstate);
                    CZip = MasterText(FormSymbols._fzip);
                }
            }

            Core.FWrite(handle, FECStr(CName) + fs);
            Core.FWrite(handle, FECStr(CAdd1) + fs);
            Core.FWrite(handle, FECStr(CAdd2) + fs);
            Core.FWrite(handle, FECStr(CCity) + fs);
            Core.FWrite(handle, FECStr(CState) + fs);
            Core.FWrite(handle, FECStr(CZip) + fs);
        }
        else
        {
            Core.FWrite(handle, Core.Replicate(fs, 6));
        }

        // Memo flag and memo text close the record, and CRLF ends the line.
        Core.FWrite(handle, Core.Trim((string)Decl(FormSymbols._memox)) + fs);
        Core.FWrite(handle, FECStr((string)Decl(FormSymbols._memotext)) + fs);
        Core.FWrite(handle, "\r\n");

        return __Usual._NIL;
    }
}
