/*
 * Edits the per-user options stored in the GLOoIVOPERID record numbered GLOnUSERRECN, spread over
 * a user tab and an e-mail tab. XPreShow calls FillControls. In demo mode FillControls blanks the
 * e-mail controls and removes their tab. When the record number is positive, it moves to that
 * record and unpacks its packed flag and e-mail parameter strings into controls. SaveEdits first
 * runs XValidFields, which also sets the global help-file path, then packs the controls back into
 * the same character positions and writes them under a record lock.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class SetUser : XDataWindow
{
    protected XPushButton oCCPBSAVE;

    protected XPushButton oCCPBCANCEL;

    protected XTabControl oDCTabControl;

    protected TabUser oTPTABUSER;

    protected TABEMAIL oTPTABEMAIL;

    protected XFixedText HelpText;

    /// <summary>
    /// An argument of 0 disables the five e-mail text controls and the save button; any other value
    /// enables them.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        __Usual nActivate = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nActivate, 0)) // Disable
        {
            Send(oTPTABEMAIL.NameSLE, "Disable");
            Send(oTPTABEMAIL.FromSLE, "Disable");
            Send(oTPTABEMAIL.ReplySLE, "Disable");
            Send(oTPTABEMAIL.SmtpSLE, "Disable");
            Send(oTPTABEMAIL.SignMLE, "Disable");
            oCCPBSAVE.Disable();
        }
        else
        {
            Send(oTPTABEMAIL.NameSLE, "Enable");
            Send(oTPTABEMAIL.FromSLE, "Enable");
            Send(oTPTABEMAIL.ReplySLE, "Enable");
            Send(oTPTABEMAIL.SmtpSLE, "Enable");
            Send(oTPTABEMAIL.SignMLE, "Enable");
            oCCPBSAVE.Enable();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillControls(params __Usual[] args)
    {
        if (ZipCodes.Functions.GLOlDEMO)
        {
            // Demo mode clears every e-mail control, sets the port to 0 and unchecks the secure
            // box, then deletes the tab, so no stored e-mail data is shown.
            IVarPut(__Usual.ToObject(oTPTABEMAIL.NameSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABEMAIL.FromSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABEMAIL.ReplySLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABEMAIL.SmtpSLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABEMAIL.SignMLE), "Buffer", Space(0));
            IVarPut(__Usual.ToObject(oTPTABEMAIL.PortSLE), "Buffer", 0);
            IVarPut(__Usual.ToObject(oTPTABEMAIL.SecureCBX), "Checked", false);
            IVarPut(__Usual.ToObject(oTPTABEMAIL.AccountSLE), "Buffer", Space(0));
            oDCTabControl.DeleteTab(SymbolTable._tabemail);
        }
        // With no positive record number nothing is loaded, and the controls keep what they had.
        if (ZipCodes.Functions.GLOnUSERRECN > 0)
        {
            ZipCodes.Functions.GLOoIVOPERID.GoTo(ZipCodes.Functions.GLOnUSERRECN);
            // Each flag is one character of the params field, and a box is checked when that
            // character is Y or X. Positions 4-6 and 11 onward have no control here; SaveEdits
            // carries them over unchanged.
            IVarPut(__Usual.ToObject(oTPTABUSER.ElimDupsCBX), "Checked", Instr(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 1, 1), "YX"));
            IVarPut(__Usual.ToObject(oTPTABUSER.RelatedCBX), "Checked", Instr(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 2, 1), "YX"));
            IVarPut(__Usual.ToObject(oTPTABUSER.CombineCBX), "Checked", Instr(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 3, 1), "YX"));
            IVarPut(__Usual.ToObject(oTPTABUSER.ClipperKeysCBX), "Checked", Instr(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 7, 1), "YX"));
            IVarPut(__Usual.ToObject(oTPTABUSER.GreetingCBX), "Checked", Instr(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 8, 1), "YX"));
            IVarPut(__Usual.ToObject(oTPTABUSER.BirthdateCBX), "Checked", Instr(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 9, 1), "YX"));
            IVarPut(__Usual.ToObject(oTPTABUSER.DeceasedCBX), "Checked", Instr(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 10, 1), "YX"));
            IVarPut(__Usual.ToObject(oTPTABUSER.FileNameSLE), "Buffer", RTrim(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43help)));

            if (!ZipCodes.Functions.GLOlDEMO)
            {
                IVarPut(__Usual.ToObject(oTPTABEMAIL.NameSLE), "Buffer", RTrim(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._fename)));
                IVarPut(__Usual.ToObject(oTPTABEMAIL.FromSLE), "Buffer", RTrim(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._fefrom)));
                IVarPut(__Usual.ToObject(oTPTABEMAIL.ReplySLE), "Buffer", RTrim(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._fereply)));
                IVarPut(__Usual.ToObject(oTPTABEMAIL.SmtpSLE), "Buffer", RTrim(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._fesmtp)));
                IVarPut(__Usual.ToObject(oTPTABEMAIL.SignMLE), "Buffer", RTrim(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._fesign)));
                // The e-mail params field packs position 1 as a Y/N secure flag, positions 2-6 as
                // the port number and positions 11-50 as the account name, matching how SaveEdits
                // builds it.
                IVarPut(__Usual.ToObject(oTPTABEMAIL.PortSLE), "Buffer", Val(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._feparams), 2, 5)));
                IVarPut(__Usual.ToObject(oTPTABEMAIL.SecureCBX), "Checked", SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._feparams), 1, 1) == "Y");
                IVarPut(__Usual.ToObject(oTPTABEMAIL.AccountSLE), "Buffer", RTrim(SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._feparams), 11, 40)));
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cBuffer;
        // Validation must pass before anything is written. It also updates GLOcHELPFILE, even when
        // no record is then saved.
        if (!XValidFields())
        {
            return false;
        }
        if (ZipCodes.Functions.GLOnUSERRECN > 0)
        {
            ZipCodes.Functions.GLOoIVOPERID.GoTo(ZipCodes.Functions.GLOnUSERRECN);
            // Rebuilds the params string in field order: positions 1-3 from boxes, 4-6 copied from
            // the record, 7 as Y/N, 8-10 from boxes, and 11 onward copied. For example, with only
            // Related and ClipperKeys checked and old positions 4-6 of "abc", the result is " X
            // abcY   " followed by the old tail. FillControls accepts both Y and X, so position 7
            // round-trips like the others.
            cBuffer = IVarGet(__Usual.ToObject(oTPTABUSER.ElimDupsCBX), "Checked") ? "X" : Space(1);
            cBuffer += IVarGet(__Usual.ToObject(oTPTABUSER.RelatedCBX), "Checked") ? "X" : Space(1);
            cBuffer += IVarGet(__Usual.ToObject(oTPTABUSER.CombineCBX), "Checked") ? "X" : Space(1);
            cBuffer += SubStr3(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 4, 3);
            cBuffer += IVarGet(__Usual.ToObject(oTPTABUSER.ClipperKeysCBX), "Checked") ? "Y" : "N";
            cBuffer += IVarGet(__Usual.ToObject(oTPTABUSER.GreetingCBX), "Checked") ? "X" : Space(1);
            cBuffer += IVarGet(__Usual.ToObject(oTPTABUSER.BirthdateCBX), "Checked") ? "X" : Space(1);
            cBuffer += IVarGet(__Usual.ToObject(oTPTABUSER.DeceasedCBX), "Checked") ? "X" : Space(1);
            cBuffer += SubStr2(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(SymbolTable._f43params), 11);
            ZipCodes.Functions.GLOlGREETINGFIX = IVarGet(__Usual.ToObject(oTPTABUSER.GreetingCBX), "Checked");

            // The record was positioned by GoTo above. The lock is held from here until
            // RecUnLockCommit, so every FIELDPUT lands in one committed update.
            ZipCodes.Functions.GLOoIVOPERID.RecLock();
            ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(SymbolTable._f43help, LTrim(IVarGet(__Usual.ToObject(oTPTABUSER.FileNameSLE), "Buffer")));
            ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(SymbolTable._f43params, cBuffer);

            // In demo mode the e-mail fields were blanked and their tab removed, so they are not
            // saved and the stored e-mail settings are kept.
            if (!ZipCodes.Functions.GLOlDEMO)
            {
                HelpText.Buffer = "Saving Email Info";
                ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(SymbolTable._fename, IVarGet(__Usual.ToObject(oTPTABEMAIL.NameSLE), "Buffer"));
                ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(SymbolTable._fefrom, IVarGet(__Usual.ToObject(oTPTABEMAIL.FromSLE), "Buffer"));
                ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(SymbolTable._fereply, IVarGet(__Usual.ToObject(oTPTABEMAIL.ReplySLE), "Buffer"));
                ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(SymbolTable._fesmtp, IVarGet(__Usual.ToObject(oTPTABEMAIL.SmtpSLE), "Buffer"));
                ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(SymbolTable._fesign, IVarGet(__Usual.ToObject(oTPTABEMAIL.SignMLE), "Buffer"));
                // Builds the layout FillControls reads back: port 587 with Secure checked gives
                // "Y" + "  587" + four spaces, so the account name starts at position 11.
                cBuffer = IVarGet(__Usual.ToObject(oTPTABEMAIL.SecureCBX), "Checked") == true ? "Y" : "N";
                cBuffer += Str2((__Float)IVarGet(__Usual.ToObject(oTPTABEMAIL.PortSLE), "Buffer"), 5);
                cBuffer += Space(4) + IVarGet(__Usual.ToObject(oTPTABEMAIL.AccountSLE), "Buffer");
                ZipCodes.Functions.GLOoIVOPERID.FIELDPUT(SymbolTable._feparams, cBuffer);
            }
            ZipCodes.Functions.GLOoIVOPERID.RecUnLockCommit();
        }
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        FillControls();
        return true;
    }

    public virtual __Usual FxHelp
    {
        // Wrapped in __Usual so that late-bound code can reach these controls by property name.
        get { return new __Usual((object)HelpText); }
    }

    public virtual __Usual TabEmail
    {
        get { return new __Usual((object)oTPTABEMAIL); }
    }

    public virtual __Usual TabUser
    {
        get { return new __Usual((object)oTPTABUSER); }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] args)
    {
        string cBuffer;
        // A non-empty name must point to an existing file; a blank entry falls back to filpac.chm
        // in the program path.
        cBuffer = AllTrim(IVarGet(__Usual.ToObject(oTPTABUSER.FileNameSLE), "Buffer"));
        if (!Empty(cBuffer))
        {
            if (!File(cBuffer))
            {
                ZipCodes.Functions.MsgBox(cBuffer + " doesn't exist.  Enter the correct file name or leave blank to accept the default.", "File Not Found");
                // Focus returns to the file name box so the user can correct it, and the false
                // result stops SaveEdits.
                Send(oTPTABUSER.FileNameSLE, "SetFocus");
                return false;
            }
            ZipCodes.Functions.GLOcHELPFILE = cBuffer;
        }
        else
        {
            ZipCodes.Functions.GLOcHELPFILE = ZipCodes.Functions.GLOcPROGPATH + "filpac.chm";
        }
        return true;
    }
}
