/*
 * Keeps a merge/import dialog's dependent controls in step with what the user types or selects.
 * EditChange runs on every edit and branches on the changed control's NameSym. A global type text
 * of List, Contact or Worker becomes a one-letter code for EditChange2, which sets the lookup
 * prefix and label for the global code field. The file name and nixie code branches compare
 * against cached values (cRFileName, cRNixie) so that repeated events with unchanged text do
 * nothing. EditFocusChange acts when focus leaves the FEC type combo, presetting file names and
 * codes for the listed types.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Helpers = ZipCodes.Functions;

public partial class MergeFrom : MergeImport
{
    public override __Usual EditChange(params __Usual[] args)
    {
        // The event arrives as the first optional argument; with no arguments it is NIL and
        // oControl becomes null.
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        object oControl = RT.IsNil(oControlEvent)
            ? null
            : __Usual.ToObject(RT.IVarGet(__Usual.ToObject(oControlEvent), "Control"));

        // The base handler runs first on every event, even when lSkipEdit later blocks the
        // dependent updates below.
        base.EditChange(oControlEvent);

        // While lSkipEdit is set, none of the branches below run, so programmatic changes to
        // fields do not cascade.
        if (!lSkipEdit)
        {
            if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._globaltypesle)
            {
                // Clearing the global type blanks the code to ten spaces, resets cGlobalType to a
                // single space and disables the code field until a type is entered again.
                if (RT.Empty(oDCGlobalTypeSLE.CurrentText))
                {
                    oDCGlobalCodeSLE.Buffer = Core.Space(10);
                    cGlobalType = Core.Space(1);
                    oDCGlobalCodeSLE.Disable();
                }
                else
                {
                    // Each match hands a one-letter code to EditChange2; text matching none of the
                    // three leaves cGlobalType and the code field as they were.
                    if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "List"))
                    {
                        this.EditChange2("G");
                    }
                    else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Contact"))
                    {
                        this.EditChange2("V");
                    }
                    else if (__Usual.__InexactEquals(oDCGlobalTypeSLE.CurrentText, "Worker"))
                    {
                        this.EditChange2("W");
                    }
                }
            }
            else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._filenamesle)
            {
                // The comparison is with the cached name, so only a real change of text hides the
                // field list and rechecks the file.
                if (__Usual.__InexactNotEquals(oDCFileNameSLE.CurrentText, cRFileName))
                {
                    // The import field list is hidden on any name change, since its fields
                    // belonged to the previous file.
                    RT.__InternalSend(oTPTABSTRUCT.bImportFields, "Hide", new __Usual[0]);
                    // The trimmed text is cached, and that trimmed value is what the existence
                    // checks below use.
                    cRFileName = Core.AllTrim((string)oDCFileNameSLE.CurrentText);
                    if (!RT.Empty(cRFileName))
                    {
                        // The check button appears only for a file that exists; an empty name
                        // skips this block and leaves the button as it was.
                        if (Core.File(cRFileName))
                        {
                            oCCPBFileCheck.Show();
                            oCCPBFileCheck.Enable();
                        }
                        else
                        {
                            oCCPBFileCheck.Hide();
                        }
                    }

                    // The browse window is optional; its field-name combo is handled only when it
                    // is open.
                    if (oMergeBrowseWin != null)
                    {
                        // The combo is hidden first and shown again only for an existing file, so
                        // an empty or missing name leaves it hidden.
                        RT.__InternalSend(oMergeBrowseWin.FieldNamesCBX, "Hide", new __Usual[0]);
                        if (!RT.Empty(cRFileName))
                        {
                            if (Core.File(cRFileName))
                            {
                                RT.__InternalSend(oMergeBrowseWin.FieldNamesCBX, "Show", new __Usual[0]);
                            }
                            else
                            {
                                RT.__InternalSend(oMergeBrowseWin.FieldNamesCBX, "Hide", new __Usual[0]);
                            }
                        }
                    }
                }
            }
            else if ((__Symbol)RT.IVarGet(oControl, "NameSym") == FieldSymbols._nixiecodesle
                || RT.__StringEquals(Core.Upper((string)RT.IVarGet(oControl, "Name")), "NIXIECODESLE"))
            {
                // cRNixie is stored padded to five characters, so text that differs only in
                // trailing spaces does not rerun this block.
                if (__Usual.__InexactNotEquals(oDCNixieCodeSLE.CurrentText, cRNixie))
                {
                    // A non-empty nixie code locks the dialog into a fixed configuration: every
                    // folder, type and code control is disabled and then forced to set values.
                    if (!RT.Empty(oDCNixieCodeSLE.CurrentText))
                    {
                        oDCFolderCBX.Disable();
                        oDCFECTypeCMB.Disable();
                        oDCF3HCBX.Disable();
                        oDCGlobalTypeSLE.Disable();
                        oDCGlobalCodeSLE.Disable();
                        oDCContCodeSLE.Disable();
                        oDCDisbCodeSLE.Disable();
                        oDCListCodeSLE.Disable();
                        oDCVotrCodeSLE.Disable();
                        oDCWorkCodeSLE.Disable();
                        oCCPBFolder.Disable();

                        // The folder box is forced on and all type and code fields are emptied, so
                        // no per-record or global code can carry over into this mode.
                        oDCFolderCBX.Checked = true;
                        oDCFECTypeCMB.Value = Core.Space(0);
                        oDCF3HCBX.Checked = false;
                        oDCGlobalTypeSLE.CurrentText = Core.Space(0);
                        oDCGlobalCodeSLE.CurrentText = Core.Space(0);
                        oDCContCodeSLE.CurrentText = Core.Space(0);
                        oDCDisbCodeSLE.CurrentText = Core.Space(0);
                        oDCListCodeSLE.CurrentText = Core.Space(0);
                        oDCVotrCodeSLE.CurrentText = Core.Space(0);
                        oDCWorkCodeSLE.CurrentText = Core.Space(0);

                        // The parameter tab's controls are reached by late-bound property sets;
                        // update-only and save-unmatched are forced on, the other options off.
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.CapsCBX), "Checked", false);
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.MultipleCBX), "Checked", false);
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.WorkAddrCBX), "Checked", false);
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.AbsenteeCBX), "Checked", false);
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.UpdateOnlyCBX), "Checked", true);
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.SaveUnmatchedCBX), "Checked", true);
                        // The output path is GLOcTRANPATH + "Nixie" + four-digit year + XNum2Month
                        // of the two-digit month + ".csv". For month 3, Str2 gives " 3", AllTrim
                        // gives "3" and PadL gives "03" before it goes to XNum2Month.
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.SaveUnmatchedSLE), "Buffer",
                            string.Concat(Helpers.GLOcTRANPATH,
                                "Nixie",
                                RT.Str2((__Float)RT.Year(Helpers.XDateToday()), 4),
                                Helpers.XNum2Month(RT.PadL(Core.AllTrim(RT.Str2((__Float)RT.Month(Helpers.XDateToday()), 2)), 2, "0"), true),
                                ".csv"));

                        // The options are frozen at the values just set; only the select button
                        // and the path field stay usable, so the user can still pick where
                        // unmatched rows go.
                        RT.__InternalSend(oTPTABPARAMS.CapsCBX, "Disable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.MultipleCBX, "Disable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.ContribRBG, "Disable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.WorkAddrCBX, "Disable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.AbsenteeCBX, "Disable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.UpdateOnlyCBX, "Disable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.SaveUnmatchedCBX, "Disable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.SelectPB, "Enable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.SaveUnmatchedSLE, "Enable", new __Usual[0]);
                    }
                    else
                    {
                        // An emptied nixie code reverses the lock. The global code field is not
                        // enabled here; EditChange2 enables it once a global type is chosen.
                        oDCFolderCBX.Enable();
                        oDCFECTypeCMB.Enable();
                        oDCF3HCBX.Enable();
                        oDCGlobalTypeSLE.Enable();
                        oDCContCodeSLE.Enable();
                        oDCContDSLE.Enable();
                        oDCDisbCodeSLE.Enable();
                        oDCDisbDSLE.Enable();
                        oDCListCodeSLE.Enable();
                        oDCListDSLE.Enable();
                        oDCVotrCodeSLE.Enable();
                        oDCVotrDSLE.Enable();
                        oDCWorkCodeSLE.Enable();
                        oDCWorkDSLE.Enable();
                        oCCPBFolder.Enable();

                        RT.__InternalSend(oTPTABPARAMS.CapsCBX, "Enable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.MultipleCBX, "Enable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.ContribRBG, "Enable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.WorkAddrCBX, "Enable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.AbsenteeCBX, "Enable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.UpdateOnlyCBX, "Enable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.SaveUnmatchedCBX, "Enable", new __Usual[0]);
                        // Update-only and save-unmatched go back to unchecked and the path is
                        // cleared, so the preset from the nixie branch does not linger.
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.UpdateOnlyCBX), "Checked", false);
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.SaveUnmatchedCBX), "Checked", false);
                        RT.IVarPut(__Usual.ToObject(oTPTABPARAMS.SaveUnmatchedSLE), "Buffer", Core.Space(0));

                        RT.__InternalSend(oTPTABPARAMS.SelectPB, "Disable", new __Usual[0]);
                        RT.__InternalSend(oTPTABPARAMS.SaveUnmatchedSLE, "Disable", new __Usual[0]);
                    }

                    //Hold on to the value to avoid needless code executions
                    cRNixie = RT.PadR(oDCNixieCodeSLE.CurrentText, 5, " ");
                }
            }
        }
        // Always returns NIL; the work is done through side effects on the controls.
        return __Usual._NIL;
    }

    /// <summary>
    /// Maps a one-letter type (G, V or W) to the field prefix and label used by the global code
    /// lookup, and records the letter in cGlobalType.
    /// </summary>
    public virtual __Usual EditChange2(params __Usual[] args)
    {
        __Usual cType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // The letter is stored before the checks, so even an unrecognised value replaces
        // cGlobalType.
        cGlobalType = (string)cType;

        // An unrecognised letter keeps the previous prefix and label, and the lookup below is
        // still reset with them.
        if (__Usual.__InexactEquals(cType, "G"))
        {
            GlobalCodePrefix = "List";
            GlobalCodeLabel = "LIST";
        }
        else if (__Usual.__InexactEquals(cType, "V"))
        {
            GlobalCodePrefix = "Votr";
            GlobalCodeLabel = "CONTACT";
        }
        else if (__Usual.__InexactEquals(cType, "W"))
        {
            GlobalCodePrefix = "Work";
            GlobalCodeLabel = "WORKER";
        }

        // For "G" this passes "ListCode", "ListDesc" and "LIST", pointing the code field's lookup
        // at the list code and description fields.
        oDCGlobalCodeSLE.ResetOrd(new __Usual[] { GlobalCodePrefix + "Code", GlobalCodePrefix + "Desc", GlobalCodeLabel });

        oDCGlobalCodeSLE.Enable();
        // The help texts embed the label, such as "Enter the LIST code ...", so they match the
        // selected type.
        oDCGlobalCodeSLE.ParentMs = "Enter the " + GlobalCodeLabel + " code to be applied to all imported records.  Hit <F3> to Search.";
        oDCGlobalDSLE.ParentMs = "Enter the description of the " + GlobalCodeLabel + " code to be applied to all imported records.  Hit <F3> to Search.";
        return __Usual._NIL;
    }

    /// <summary>
    /// Reacts when focus leaves the FEC type combo, applying the choice only once the selection is
    /// final rather than on each change.
    /// </summary>
    public override __Usual EditFocusChange(params __Usual[] args)
    {
        __Usual oEditFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        VO.Control oControl = RT.IsNil(oEditFocusChangeEvent)
            ? null
            : (VO.Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));

        base.EditFocusChange(oEditFocusChangeEvent);

        // Only the loss of focus matters; gaining focus falls through to return NIL.
        if (!(bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == FieldSymbols._fectypecmb)
            {
                // Eight type values make up the preset group; any other value, including empty,
                // takes the else branch.
                if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "F1FORMS") || __Usual.__InexactEquals(oDCFECTypeCMB.Value, "F1FILERS")
                    || __Usual.__InexactEquals(oDCFECTypeCMB.Value, "F2FILERS") || __Usual.__InexactEquals(oDCFECTypeCMB.Value, "LPAC")
                    || __Usual.__InexactEquals(oDCFECTypeCMB.Value, "CAND") || __Usual.__InexactEquals(oDCFECTypeCMB.Value, "CMTE")
                    || __Usual.__InexactEquals(oDCFECTypeCMB.Value, "SUMCAND") || __Usual.__InexactEquals(oDCFECTypeCMB.Value, "SUMCMTE"))
                {
                    // These types do not use the F3 option, so it is unchecked and disabled.
                    oDCF3HCBX.Checked = false;
                    oDCF3HCBX.Disable();
                    // The per-record code fields are blanked to ten spaces and disabled, so only
                    // the presets below can supply codes.
                    oDCContCodeSLE.Buffer = Core.Space(10);
                    oDCDisbCodeSLE.Buffer = Core.Space(10);
                    oDCWorkCodeSLE.Buffer = Core.Space(10);
                    oDCListCodeSLE.Buffer = Core.Space(10);
                    oDCVotrCodeSLE.Buffer = Core.Space(10);

                    oDCContCodeSLE.Disable();
                    oDCDisbCodeSLE.Disable();
                    oDCWorkCodeSLE.Disable();
                    oDCListCodeSLE.Disable();
                    oDCVotrCodeSLE.Disable();

                    // Each type presets the file name, the global list type and code, or both;
                    // F1FORMS sets only the global fields and leaves the file name untouched.
                    if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "F2FILERS"))
                    {
                        //FECFilers
                        oDCFileNameSLE.Buffer = "C:\\filpac\\fecweb\\Form2Filer_2024.csv";
                    }
                    else if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "F1FORMS"))
                    {
                        //FECForms
                        oDCGlobalTypeSLE.Buffer = "List";
                        // The global type and code buffers are written directly and nothing here
                        // calls EditChange2, so cGlobalType and the lookup prefix are not updated
                        // at this point.
                        oDCGlobalCodeSLE.Buffer = "F1";
                    }
                    else if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "F1FILERS"))
                    {
                        //FEC
                        oDCFileNameSLE.Buffer = "C:\\filpac\\fecweb\\Form1Filer_2024.csv";
                        oDCGlobalTypeSLE.Buffer = "List";
                        oDCGlobalCodeSLE.Buffer = "F1";
                    }
                    else if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "LPAC"))
                    {
                        //LPAC
                        oDCFileNameSLE.Buffer = "C:\\filpac\\fecweb\\leadership2022.csv";
                        oDCGlobalTypeSLE.Buffer = "List";
                        oDCGlobalCodeSLE.Buffer = "LPAC";
                    }
                    else if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "CAND"))
                    {
                        //CandMast
                        oDCFileNameSLE.Buffer = "C:\\filpac\\fecweb\\cn.txt";
                    }
                    else if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "CMTE"))
                    {
                        //CommMast
                        oDCFileNameSLE.Buffer = "C:\\filpac\\fecweb\\cm.txt";
                    }
                    else if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "SUMCAND"))
                    {
                        //CsumMast
                        oDCFileNameSLE.Buffer = "C:\\filpac\\fecweb\\weball24.txt";
                    }
                    else if (__Usual.__InexactEquals(oDCFECTypeCMB.Value, "SUMCMTE"))
                    {
                        //SsumMast
                        oDCFileNameSLE.Buffer = "C:\\filpac\\fecweb\\webk24.txt";
                    }
                }
                else
                {
                    // For other types the controls become editable again, but codes blanked
                    // earlier stay blank.
                    oDCF3HCBX.Enable();
                    oDCContCodeSLE.Enable();
                    oDCDisbCodeSLE.Enable();
                    oDCWorkCodeSLE.Enable();
                    oDCListCodeSLE.Enable();
                    oDCVotrCodeSLE.Enable();
                }
            }
        }

        // Returns NIL whether or not anything changed.
        return __Usual._NIL;
    }
}
