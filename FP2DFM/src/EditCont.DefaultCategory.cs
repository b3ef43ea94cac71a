/*
 * Keeps the entry window's dependent fields in step with its type and payment-method entries, and
 * picks a default category code for an entry. PostType reacts to a type change. It toggles the
 * payment-method field and reads the cash total before and after the change. It fills category
 * through GetDefaultCategory and fills PGYR, then passes both totals to PGYRUpdate, UpdateTotal
 * and UpdateYTD. Only after those calls does it store the new type in cRType. GetDefaultCategory
 * resolves a code from a type table, then cCodeCat, then cDefCat refined by committee-type and
 * state rules, while ShowHideCardCheck toggles card, check and wire controls from the
 * payment-method text.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class EditCont : EditHistory
{

/// <summary>
/// The first block runs on every call, even when the type is unchanged. Instr tests whether the
/// type text occurs inside the slash-separated list, so types such as RD or IK clear and lock the
/// payment-method, credit and debit fields. The rest runs only when the type differs from cRType,
/// the type handled last time.
/// </summary>
public virtual __Usual PostType(params __Usual[] args)
{
    if (__Usual.__InexactEquals(Instr(oDCTypeSLE.Buffer, "/RD/EA/DB/OT/IK/3P/FL"), true))
    {
        oDCCCISLE.Buffer = Space(0);
        oDCCCISLE.Disable();
        oDCCreditSLE.Buffer = Space(0);
        oDCDebitSLE.Buffer = Space(0);
    }
    else
    {
        oDCCCISLE.Enable();
    }
    if (__Usual.__InexactNotEquals(cRType, oDCTypeSLE.Buffer))
    {
        // The old total is read with cRType as the third argument, so it reflects the previous
        // type. It must be taken before cRType is overwritten below; otherwise the old and new
        // totals would match and the update calls would see no change.
        __Float nCashOldTot = (__Float)this.CashTot(__Usual._NIL, __Usual._NIL, cRType, __Usual._NIL);
        // Types OT, MR and MD carry no category or PGYR, so both are blanked. Any other type gets
        // a computed category and keeps a PGYR already typed, falling back to cDefPGYR only when
        // the field is empty.
        if (__Usual.__InexactEquals(Instr(oDCTypeSLE.Buffer, "OT/MR/MD"), true))
        {
            PgyrEdit.Buffer = Space(0);
            CategoryEdit.Buffer = Space(0);
        }
        else
        {
            CategoryEdit.Buffer = this.GetDefaultCategory(false, "PostType");
            if (XSharp.RT.Functions.Empty(PgyrEdit.Buffer))
            {
                PgyrEdit.Buffer = cDefPGYR;
            }
        }
        __Float nCashTot = (__Float)this.CashTot();
        // PGYRUpdate receives both totals plus the current PGYR and lastPgyr. lastPgyr still holds
        // the value from the previous type change because it is refreshed only at the end of this
        // block.
        this.PGYRUpdate(nCashTot, nCashOldTot, PgyrEdit.Buffer, lastPgyr);
        this.UpdateTotal(nCashTot, nCashOldTot);
        this.UpdateYTD(nCashTot, nCashOldTot);
        cRType = (string)oDCTypeSLE.Buffer;
        // Only RF enables the back-reference field. EA shows the earmark button and hides memo.
        // The "3P/FL" test matches only that exact string, and it and every other type show memo
        // and hide earmark.
        if (XSharp.RT.Functions.__StringEquals(cRType, "RF"))
        {
            oDCBackRefSLE.Enable();
        }
        else if (XSharp.RT.Functions.__StringEquals(cRType, "EA"))
        {
            oCCPBEarmark.Show();
            oCCPBMemo.Hide();
        }
        else if (XSharp.RT.Functions.__StringEquals(cRType, "3P/FL"))
        {
            oCCPBEarmark.Hide();
            oCCPBMemo.Show();
        }
        else
        {
            oCCPBEarmark.Hide();
            oCCPBMemo.Show();
        }
        // Stored after all update calls, so the next type change hands PGYRUpdate this call's PGYR
        // as the previous one.
        lastPgyr = (string)PgyrEdit.Buffer;
        lastCategory = (string)CategoryEdit.Buffer;
    }
    return __Usual._NIL;
}

/// <summary>
/// Acts only when the payment-method text differs from cRCCI. The three tests are independent:
/// Charge shows the card dialog, Check enables the check fields, and Wire shows the wire dialog.
/// Any other text hides the dialogs and disables the check fields. The null tests skip hiding a
/// dialog that does not exist.
/// </summary>
public virtual __Usual ShowHideCardCheck(params __Usual[] args)
{
    if (__Usual.__InexactNotEquals(cRCCI, oDCCCISLE.CurrentText))
    {
        if (__Usual.__InexactEquals(oDCCCISLE.CurrentText, "Charge"))
        {
            oCardInfoDiag.Show();
        }
        else if (oCardInfoDiag != null)
        {
            oCardInfoDiag.Hide();
        }
        if (__Usual.__InexactEquals(oDCCCISLE.CurrentText, "Check"))
        {
            oDCCheckSLE.Enable();
            oDCCheckFx.Enable();
        }
        else
        {
            oDCCheckSLE.Disable();
            // Blanking the check number keeps a value typed under Check from staying with another
            // payment method.
            oDCCheckSLE.Buffer = Space(0);
            oDCCheckFx.Disable();
        }
        if (__Usual.__InexactEquals(oDCCCISLE.CurrentText, "Wire"))
        {
            oWireInfoDiag.Show();
        }
        else if (oWireInfoDiag != null)
        {
            oWireInfoDiag.Hide();
        }
    }
    return __Usual._NIL;
}

/// <summary>
/// Returns an empty string for types OT, MR and MD. For other types it tries the aTypeArr row for
/// the type first, then cCodeCat, then cDefCat. The committee-type and state rules below may
/// replace cDefCat, and any branch that matches no rule leaves cDefCat as the result.
/// </summary>
public virtual __Usual GetDefaultCategory(params __Usual[] args)
{
    // Both arguments are optional; a missing one becomes NIL.
    int count = args is null ? 0 : args.Length;
    __Usual lAmtChanged = count < 1 ? __Usual._NIL : args[0];
    __Usual cCalling = count < 2 ? __Usual._NIL : args[1];
    string cCat = "";
    string cType = "";
    if (__Usual.__InexactEquals(Instr(oDCTypeSLE.Buffer, "OT/MR/MD"), true))
    {
        return Space(0);
    }
    else
    {
        cType = (string)oDCTypeSLE.Buffer;
        // AScan returns the one-based position of the first row whose element 0 equals the type,
        // or 0 when none does. That is why the index below subtracts one before reading column
        // index 3.
        UInt32 nAScan = AScan(aTypeArr, new CodeBlock(new ConvertValue<__Usual, __Usual>(x => x[0] == cType), " { |x| x[1] == cType }"));
        if (__Usual.__InexactNotEquals(nAScan, (int)0))
        {
            cCat = (string)aTypeArr[(int)nAScan - 1, 3];
        }
        if (XSharp.RT.Functions.Empty(cCat))
        {
            cCat = this.cCodeCat;
        }
        if (XSharp.RT.Functions.Empty(cCat))
        {
            cCat = this.cDefCat;
            // These rules apply when GLOcCMTETYPE occurs inside "FUMG". Throughout, GLOlPRESCAND
            // switches each code family, for example 11 to 17, 13 to 19 and 12 to 18.
            if (Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
            {
                if (Instr(oDCTypeSLE.Buffer, "PC/IK/RD/CT"))
                {
                    // For key 2 the code depends only on cCmteType: L gives the AI form and any
                    // other value gives the C form.
                    if (XSharp.RT.Functions.__StringEquals(cKey, "2"))
                    {
                        if (XSharp.RT.Functions.__StringEquals(cCmteType, "L"))
                        {
                            cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11AI" : "17AI";
                        }
                        else
                        {
                            cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11C" : "17C";
                        }
                    }
                    else if (XSharp.RT.Functions.__StringEquals(cKey, "1"))
                    {
                        // Starts from 11A/17A, then checks in order. A candidate's own entry,
                        // where nClientNo equals nCandAno while GLOlCANDIDATE is set, gets D. An
                        // amount over 200, or type RD, gets AI. Otherwise a selected, filled PGYR
                        // slot decides alone, so a slot holding 150 leaves 11A even when
                        // CalculateYtd exceeds 200. Only without such a slot does a year-to-date
                        // total over 200 give AI.
                        cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11A" : "17A";
                        if ((bool)(!ZipCodes.Functions.GLOlCANDIDATE) ? false : nClientNo == nCandAno)
                        {
                            cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11D" : "17D";
                        }
                        else if ((bool)(oDCAmountSLE.Buffer > 200) ? true : (bool)Instr(oDCTypeSLE.Buffer, "RA/RD"))
                        {
                            cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11AI" : "17AI";
                        }
                        else if ((pgyrElement > 0) ? !XSharp.RT.Functions.Empty(PgyrArray[(int)pgyrElement - 1, 0]) : false)
                        {
                            if (PgyrArray[(int)pgyrElement - 1, 1] > 200)
                            {
                                cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11AI" : "17AI";
                            }
                        }
                        else if (CalculateYtd() > 200)
                        {
                            cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11AI" : "17AI";
                        }
                        else
                        {
                            cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11A" : "17A";
                        }
                    }
                }
                else if (Instr(oDCTypeSLE.Buffer, "RA/EA"))
                {
                    cCat = !ZipCodes.Functions.GLOlPRESCAND ? "11AI" : "17AI";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    if ((bool)(ZipCodes.Functions.GLOlCANDIDATE) ? nClientNo == nCandAno : false)
                    {
                        cCat = !ZipCodes.Functions.GLOlPRESCAND ? "13A" : "19A";
                    }
                    else
                    {
                        // When GLOlCANDIDATE is false the result is 13 whatever GLOlPRESCAND
                        // holds. A candidate gets 13B, or 19B when presidential. The RF and IN
                        // rules below follow the same nested pattern.
                        cCat = !ZipCodes.Functions.GLOlCANDIDATE ? "13" : !ZipCodes.Functions.GLOlPRESCAND ? "13B" : "19B";
                    }
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "DB"))
                {
                    // DB deliberately yields an empty category, replacing cDefCat.
                    cCat = Space(0);
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "TI"))
                {
                    cCat = !ZipCodes.Functions.GLOlPRESCAND ? "12" : "18";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "RF"))
                {
                    cCat = !ZipCodes.Functions.GLOlCANDIDATE ? "15" : !ZipCodes.Functions.GLOlPRESCAND ? "14" : "20A";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IN"))
                {
                    cCat = !ZipCodes.Functions.GLOlCANDIDATE ? "17" : !ZipCodes.Functions.GLOlPRESCAND ? "15" : "21";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "AK"))
            {
                cCat = "INC";
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "CA"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK"))
                {
                    cCat = "C";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "FL"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "6B";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IN"))
                {
                    cCat = "6D";
                }
                else
                {
                    cCat = "6A";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "IN"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "D";
                }
                else if (XSharp.RT.Functions.__StringEquals(cKey, "1"))
                {
                    cCat = "A1";
                }
                else if (XSharp.RT.Functions.__StringEquals(cKey, "2"))
                {
                    if (XSharp.RT.Functions.__StringEquals(cCmteType, "C"))
                    {
                        cCat = "A2";
                    }
                    else if (XSharp.RT.Functions.__StringEquals(cCmteType, "T"))
                    {
                        cCat = "A3";
                    }
                    else if (XSharp.RT.Functions.__StringEquals(cCmteType, "P"))
                    {
                        cCat = "A4";
                    }
                    else
                    {
                        cCat = "A5";
                    }
                }
                else
                {
                    cCat = "A5";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "ID"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK"))
                {
                    cCat = "C";
                }
                else
                {
                    cCat = "A";
                }
            }
            else if (Instr(ZipCodes.Functions.GLOcBRNSTATE, "MD/DE"))
            {
                if ((bool)(__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK")) ? true : __Usual.__InexactEquals(oDCTypeSLE.Buffer, "RF"))
                {
                    cCat = "1B";
                }
                else
                {
                    cCat = "1";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "MS"))
            {
                cCat = "05";
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "NE"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "PC"))
                {
                    if (XSharp.RT.Functions.__StringEquals(cKey, "1"))
                    {
                        // With key 1, the client who is the candidate gets 2A and any other client
                        // gets 2B. Types other than PC, LO, IN and IK keep cDefCat.
                        cCat = nClientNo != nCandAno ? "2B" : "2A";
                    }
                    else
                    {
                        cCat = "2C";
                    }
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "3";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IN"))
                {
                    cCat = "4";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK"))
                {
                    if (XSharp.RT.Functions.__StringEquals(cKey, "1"))
                    {
                        cCat = nClientNo != nCandAno ? "7B" : "7A";
                    }
                    else
                    {
                        cCat = "7C";
                    }
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "NJ"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK"))
                {
                    // An amount over 300 alone qualifies. Otherwise ytdTotal over 300 counts only
                    // when the entry date falls in the current year, so an earlier-year entry of
                    // 50 with ytdTotal 400 gets UN. Codes here are padded with trailing spaces to
                    // four characters.
                    if ((bool)(oDCAmountSLE.Buffer > 300) ? true : (bool)((Year((__Date)oDCDateSLE.Buffer) == Year(Today())) ? ytdTotal > 300 : false))
                    {
                        cCat = "B   ";
                    }
                    else
                    {
                        cCat = "UN  ";
                    }
                }
                else if ((bool)(oDCAmountSLE.Buffer > 300) ? true : (bool)((Year((__Date)oDCDateSLE.Buffer) == Year(Today())) ? ytdTotal > 300 : false))
                {
                    cCat = "A   ";
                }
                else
                {
                    cCat = "UN  ";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "NY"))
            {
                // Starts from C, and the order of tests matters. A negative amount yields F before
                // the RF, committee-type and key tests are reached, so a negative RF gets F, not
                // L. Instr(cKey, "15") holds when cKey occurs inside "15".
                cCat = "C";
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "I";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IN"))
                {
                    cCat = "E";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK"))
                {
                    cCat = "D";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "TI"))
                {
                    cCat = "G";
                }
                else if (oDCAmountSLE.Buffer < 0)
                {
                    cCat = "F";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "RF"))
                {
                    cCat = "L";
                }
                else if (XSharp.RT.Functions.__StringEquals(cCmteType, "C"))
                {
                    cCat = "B";
                }
                else if ((bool)Instr(cKey, "15") ? true : XSharp.RT.Functions.__StringEquals(cCmteType, "L") ? true : XSharp.RT.Functions.__StringEquals(cCmteType, "I"))
                {
                    cCat = "A";
                }
                else
                {
                    cCat = "C";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "OH"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "31C";
                }
                else if (XSharp.RT.Functions.Empty(cCat))
                {
                    cCat = "31A";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "OK"))
            {
                // The base is A1 for key 2 and A otherwise, then overridden by type: LO gives B
                // and IK gives D.
                cCat = !XSharp.RT.Functions.__StringEquals(cKey, "2") ? "A" : "A1";
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "B";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK"))
                {
                    cCat = "D";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "PA"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK"))
                {
                    // Bands are up to 50, over 50 to 250, and over 250. An IK of 50 gets 2, 120
                    // gets 2F and 300 gets 2G. A PC of 120 gets 1A with key 2 and 1B with any
                    // other key. The PC code for 50 or less is space-padded.
                    if (oDCAmountSLE.Buffer <= 50)
                    {
                        cCat = "2";
                    }
                    else if ((bool)(oDCAmountSLE.Buffer > 50) ? oDCAmountSLE.Buffer <= 250 : false)
                    {
                        cCat = "2F";
                    }
                    else
                    {
                        cCat = "2G";
                    }
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "PC"))
                {
                    if (oDCAmountSLE.Buffer <= 50)
                    {
                        cCat = "1    ";
                    }
                    else if ((bool)(oDCAmountSLE.Buffer > 50) ? oDCAmountSLE.Buffer <= 250 : false)
                    {
                        cCat = cKey == "2" ? "1A" : "1B";
                    }
                    else
                    {
                        cCat = cKey == "2" ? "1C" : "1D";
                    }
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "4";
                }
                else
                {
                    cCat = "1E";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "TN"))
            {
                // The absolute amount is compared, so -150 gives A while 100 gives A1.
                cCat = XSharp.RT.Functions.Abs(oDCAmountSLE.Buffer) > 100 ? "A" : "A1";
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "TX"))
            {
                if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "E";
                }
                else if (__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IN"))
                {
                    cCat = "K";
                }
                else
                {
                    cCat = "A";
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcBRNSTATE, "VA"))
            {
                // Instr tests whether the type occurs inside "LO" or "IN/RF". IK over 100 gives B
                // and any other type over 100 gives A. An amount of 100 or less, IK included,
                // falls through to UN.
                if (Instr(oDCTypeSLE.Buffer, "LO"))
                {
                    cCat = "E";
                }
                else if (Instr(oDCTypeSLE.Buffer, "IN/RF"))
                {
                    cCat = "C";
                }
                else if ((bool)(__Usual.__InexactEquals(oDCTypeSLE.Buffer, "IK")) ? oDCAmountSLE.Buffer > 100 : false)
                {
                    cCat = "B";
                }
                else if (oDCAmountSLE.Buffer > 100)
                {
                    cCat = "A";
                }
                else
                {
                    cCat = "UN";
                }
            }
        }
        return cCat;
    }
}

/// <summary>
/// Only the first argument is read; a second one, such as the old total PostType passes, is
/// ignored. The new amount replaces nRAmount's share of the subtotal: with nSubtot 500, nRAmount
/// 100 and a new amount of 150, the subtotal becomes 550. nTotal is then the subtotal minus
/// nRefunds.
/// </summary>
public virtual __Usual UpdateTotal(params __Usual[] args)
{
    int count = args != null ? args.Length : 0;
    __Usual nNewAmount = count >= 1 ? args[0] : __Usual._NIL;
    nSubtot = (__Float)(nSubtot - nRAmount + nNewAmount);
    // Both fields show NtoC text built with the arguments 12 and 2. The subtotal is written before
    // nTotal is derived from it, so the two displays stay consistent.
    oDCFxSubtot.Buffer = ZipCodes.Functions.NtoC(nSubtot, 12, 2);
    nTotal = nSubtot - nRefunds;
    oDCFxTotal.Buffer = ZipCodes.Functions.NtoC(nTotal, 12, 2);
    return __Usual._NIL;
}

}
