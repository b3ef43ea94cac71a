/*
 * Edits two fixed-width description fields of the settings record in GLOoIVSETSYS, one for debit
 * codes and one for credit codes, each split into six 20-character slices. XPreShow runs when the
 * window is shown. It checks a password and copies each slice into its own edit control. SaveEdits
 * rebuilds each field from the first four edits plus a fixed 40-character tail, then writes both
 * fields under a record lock.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class SetTransaction : XDataWindow
{
    /// <summary>
    /// Each edit holds one 20-character slice of the debit field: part N covers positions
    /// 20*(N-1)+1 to 20*N, so part 3 is positions 41-60.
    /// </summary>
    protected XTextSLE DebitCodePart1Edit;
    protected XTextSLE DebitCodePart2Edit;
    protected XTextSLE DebitCodePart3Edit;
    protected XTextSLE DebitCodePart4Edit;
    protected XTextSLE DebitCodePart5Edit;
    protected XTextSLE DebitCodePart6Edit;

    protected XTextSLE CreditCodePart1Edit;
    protected XTextSLE CreditCodePart2Edit;
    protected XTextSLE CreditCodePart3Edit;
    protected XTextSLE CreditCodePart4Edit;
    protected XTextSLE CreditCodePart5Edit;
    protected XTextSLE CreditCodePart6Edit;

    protected XPushButton oCCPBSAVE;

    protected XPushButton oCCPBCANCEL;

    protected XFixedText HelpText;

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] args)
    {
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cBuffer;
        string cBuffer1;
        // Parts 5 and 6 are not read back here: positions 81-120 are always rewritten with the
        // literal, which is two 20-character texts. The fixed offsets used by XPreShow only line
        // up if each of the four buffers is exactly 20 characters long.
        cBuffer = DebitCodePart1Edit.Buffer + DebitCodePart2Edit.Buffer +
                  DebitCodePart3Edit.Buffer + DebitCodePart4Edit.Buffer +
                  "Balance write off   Beginning Balance   ";
        cBuffer1 = CreditCodePart1Edit.Buffer + CreditCodePart2Edit.Buffer +
                   CreditCodePart3Edit.Buffer + CreditCodePart4Edit.Buffer +
                   "Balance write off   Beginning Balance   ";

        // The window is kept from closing while the record is locked and written, and
        // CanCloseWindow below releases it again.
        CannotCloseWindow();
        ZipCodes.Functions.GLOoIVSETSYS.RecLock();
        ZipCodes.Functions.GLOoIVSETSYS.FIELDPUT(SymbolTable._fdebcode, cBuffer);
        ZipCodes.Functions.GLOoIVSETSYS.FIELDPUT(SymbolTable._fcrecode, cBuffer1);

        ZipCodes.Functions.GLOoIVSETSYS.RecUnLockCommit();
        CanCloseWindow();
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // If the password check fails, false is returned before any control is filled.
        if (!ZipCodes.Functions.XPassWord(this, 20))
        {
            return false;
        }
        HelpText.Buffer = "Once you start using the debit and credit types;  Avoid changing the defined description.";

        // SubStr3 positions are 1-based, so the six calls read positions 1-20, 21-40, 41-60,
        // 61-80, 81-100 and 101-120 of the field.
        DebitCodePart1Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fdebcode), 1, 20);
        DebitCodePart2Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fdebcode), 21, 20);
        DebitCodePart3Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fdebcode), 41, 20);
        DebitCodePart4Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fdebcode), 61, 20);
        DebitCodePart5Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fdebcode), 81, 20);
        DebitCodePart6Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fdebcode), 101, 20);

        CreditCodePart1Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fcrecode), 1, 20);
        CreditCodePart2Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fcrecode), 21, 20);
        CreditCodePart3Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fcrecode), 41, 20);
        CreditCodePart4Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fcrecode), 61, 20);
        CreditCodePart5Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fcrecode), 81, 20);
        CreditCodePart6Edit.Buffer = SubStr3(ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(SymbolTable._fcrecode), 101, 20);

        return true;
    }
}
