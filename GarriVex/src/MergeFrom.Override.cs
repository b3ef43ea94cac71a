/*
 * Helpers for the MergeFrom dialog that switch its controls between setup mode and running mode,
 * load a saved setup from ReportFile into the parameter and structure tab pages, and build fixed
 * lookup and field-structure arrays. MakeMemo turns the current record of a caller-supplied server
 * into a memo child and flags a parent record for the same transaction, restoring the server's
 * order afterwards through the OrderName field. The tab-page controls under oTPTABPARAMS are
 * reached through late-bound RT.Send and RT.IVarGet calls rather than typed members.
 */
using XSharp;
using System.IO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class MergeFrom
{
    #region Override/Helper methods
    /// <summary>
    /// Passing 1 puts the dialog in setup mode (inputs enabled, progress counters hidden); any
    /// other value, including no argument at all (NIL never equals 1), puts it in running mode
    /// (inputs locked, counters shown).
    /// </summary>
    public virtual __Usual EnableDisableControls(params __Usual[] uPara)
    {
        var nParact = uPara != null && uPara.Length >= 1 ? uPara[0] : __Usual._NIL;

        if (nParact == 1)
        {
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();

            RT.Send(oTPTABPARAMS.CapsCBX, "Enable");
            RT.Send(oTPTABPARAMS.MultipleCBX, "Enable");
            RT.Send(oTPTABPARAMS.WorkAddrCBX, "Enable");
            RT.Send(oTPTABPARAMS.AbsenteeCBX, "Enable");
            RT.Send(oTPTABPARAMS.UpdateOnlyCBX, "Enable");
            RT.Send(oTPTABPARAMS.CCISLE, "Enable");
            RT.Send(oTPTABPARAMS.DateSLE, "Enable");
            RT.Send(oTPTABPARAMS.ContribRBG, "Enable");
            // Saving unmatched records is offered only in update-only mode, as TabParams keeps it.
            if (RT.IVarGet(__Usual.ToObject(oTPTABPARAMS.UpdateOnlyCBX), "Checked") == true)
            {
                RT.Send(oTPTABPARAMS.SaveUnmatchedCBX, "Enable");
            }
            if (RT.IVarGet(__Usual.ToObject(oTPTABPARAMS.SaveUnmatchedCBX), "Checked") == true)
            {
                RT.Send(oTPTABPARAMS.SaveUnmatchedSLE, "Enable");
                RT.Send(oTPTABPARAMS.SelectPB, "Enable");
            }

            oDCGlobalTypeSLE.Enable();
            oDCGlobalCodeSLE.Enable();
            GlobalGroup.Enable();
            // cTip is compared as text, not as a number, so "4" sorts below "99" by its first
            // character and reaches the else-if branch that enables only the contribution code.
            if (RT.__StringCompare(cTip, "99") > 0)
            {
                oDCContCodeSLE.Enable();
                oDCDisbCodeSLE.Enable();
                oDCListCodeSLE.Enable();
                oDCVotrCodeSLE.Enable();
                oDCWorkCodeSLE.Enable();
                oDCDefaultCodeGB.Enable();
                oDCNixieCodeSLE.Enable();
                oDCLocCodeSLE.Enable();
                oDCAllCodesGB.Enable();
            }
            else if (RT.__StringEquals(cTip, "4"))
            {
                oDCContCodeSLE.Enable();
            }

            // enable control buttons
            oCCPBInfo.Enable();
            oCCPBStart.Enable();
            oCCPBCancel.Enable();

            // hide reports
            oDCPrintBar.Hide();
            oDCInFileFx.Hide();
            oDCFxInFile.Hide();
            oDCProcessedFx.Hide();
            oDCFxProcessed.Hide();
            oDCAddedFx.Hide();
            oDCFxAdded.Hide();
            oDCSkippedFx.Hide();
            oDCFxSkipped.Hide();
            oDCUpdatedFx.Hide();
            oDCFxUpdated.Hide();
            oDCFxCurrent.Hide();

            oDCFileNameSLE.SetFocus();
        }
        else
        {
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();

            RT.Send(oTPTABPARAMS.CapsCBX, "Disable");
            RT.Send(oTPTABPARAMS.MultipleCBX, "Disable");
            RT.Send(oTPTABPARAMS.WorkAddrCBX, "Disable");
            RT.Send(oTPTABPARAMS.AbsenteeCBX, "Disable");
            RT.Send(oTPTABPARAMS.UpdateOnlyCBX, "Disable");
            RT.Send(oTPTABPARAMS.CCISLE, "Disable");
            RT.Send(oTPTABPARAMS.DateSLE, "Disable");
            RT.Send(oTPTABPARAMS.ContribRBG, "Disable");
            RT.Send(oTPTABPARAMS.SaveUnmatchedCBX, "Disable");
            RT.Send(oTPTABPARAMS.SaveUnmatchedSLE, "Disable");
            RT.Send(oTPTABPARAMS.SelectPB, "Disable");

            oDCGlobalTypeSLE.Disable();
            oDCGlobalCodeSLE.Disable();
            GlobalGroup.Disable();
            oDCContCodeSLE.Disable();
            oDCDisbCodeSLE.Disable();
            oDCListCodeSLE.Disable();
            oDCVotrCodeSLE.Disable();
            oDCWorkCodeSLE.Disable();
            oDCDefaultCodeGB.Disable();
            oDCNixieCodeSLE.Disable();
            oDCLocCodeSLE.Disable();
            oDCAllCodesGB.Disable();

            // Cancel is left enabled here and receives focus below, so it stays usable while a
            // merge runs.
            oCCPBInfo.Disable();
            oCCPBStart.Disable();

            // show reports
            oDCInFileFx.Show();
            oDCFxInFile.Show();
            oDCProcessedFx.Show();
            oDCFxProcessed.Show();
            oDCAddedFx.Show();
            oDCFxAdded.Show();
            oDCSkippedFx.Show();
            oDCFxSkipped.Show();
            oDCUpdatedFx.Show();
            oDCFxUpdated.Show();
            oDCFxCurrent.Show();

            oCCPBCancel.SetFocus();
        }

        return __Usual._NIL;
    }

    public virtual __Usual FillControls(params __Usual[] uPara)
    {
        // With no argument cSeek is NIL, and the string casts below depend on the caller passing
        // the key.
        var cSeek = uPara != null && uPara.Length >= 1 ? uPara[0] : __Usual._NIL;
        string cStruct = "", cImport = "";

        // Seek searches the active order, so DESC must be selected first; the key is upper-cased
        // to match it.
        ReportFile.SetOrder("DESC");

        if (!(bool)ReportFile.Seek(Core.Upper((string)cSeek), false, false))
        {
            ZipCodes.Functions.MsgBox("Cannot Find " + Core.RTrim((string)cSeek), "Missing Record");
            // Returns false, after a message, when no record matches, and leaves both tab pages
            // unchanged.
            return false;
        }
        // The stored parameter field goes to FillParams as read, without trimming.
        oTPTABPARAMS.FillParams(ReportFile.FIELDGET(FieldSymbols._fparams));
        // The structure text is spread over four fields; each part is right-trimmed before joining
        // so field padding does not land between parts, e.g. "AB  " and "CD  " give "ABCD".
        // Trailing spaces inside a part are therefore lost.
        cStruct = Core.RTrim((string)ReportFile.FIELDGET(FieldSymbols._fstruct1));
        cStruct += Core.RTrim((string)ReportFile.FIELDGET(FieldSymbols._fstruct2));
        cStruct += Core.RTrim((string)ReportFile.FIELDGET(FieldSymbols._fstruct3));
        cStruct = Core.AllTrim(cStruct + (string)ReportFile.FIELDGET(FieldSymbols._fstruct4));
        // Same joining for the import text, which is stored in three fields.
        cImport = Core.RTrim((string)ReportFile.FIELDGET(FieldSymbols._fimport1));
        cImport += Core.RTrim((string)ReportFile.FIELDGET(FieldSymbols._fimport2));
        cImport = Core.AllTrim(cImport + (string)ReportFile.FIELDGET(FieldSymbols._fimport3));
        oTPTABSTRUCT.FillStruct(cStruct, cImport);

        return true;
    }

    /// <summary>
    /// Returns eleven {label, code} pairs, label first, in the order added here rather than sorted
    /// by label.
    /// </summary>
    public virtual __Usual FillFecTypes(params __Usual[] uPara)
    {
        var aFecTypes = new __Array(new __Usual[0]);

        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "Cand Master", "CAND" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "Cmte Master", "CMTE" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "DCF File", "DCF" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "FEC Form 1", "F1FORMS" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "FEC Form 3", "F3FORM" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "FEC Headers", "FHEADERS" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "Form 1 Filers", "F1FILERS" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "Form 2 Filers", "F2FILERS" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "Leadership PACs", "LPAC" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "Cand summary", "SUMCAND" }));
        RT.AAdd(aFecTypes, new __Array(new __Usual[] { "Cmte Summary", "SUMCMTE" }));

        return aFecTypes;
    }

    /// <summary>
    /// Arguments are positional (type, server, transaction, parent account, ano2, child type,
    /// second transaction); any not passed are NIL. The server's current record is changed first,
    /// then the server is repositioned while the parent is searched for.
    /// </summary>
    public virtual __Usual MakeMemo(params __Usual[] uPara)
    {
        int nCount = uPara != null ? uPara.Length : 0;
        var cType = nCount >= 1 ? uPara[0] : __Usual._NIL;
        var oServer = nCount >= 2 ? uPara[1] : __Usual._NIL;
        var nTrans = nCount >= 3 ? uPara[2] : __Usual._NIL;
        var cParentAcct = nCount >= 4 ? uPara[3] : __Usual._NIL;
        var nAno2 = nCount >= 5 ? uPara[4] : __Usual._NIL;
        var cCHType = nCount >= 6 ? uPara[5] : __Usual._NIL;
        var nTrans2 = nCount >= 7 ? uPara[6] : __Usual._NIL;

        RT.Send(oServer, "FIELDPUT", FieldSymbols._oano2, nAno2);
        RT.Send(oServer, "FIELDPUT", FieldSymbols._ochtype, cCHType);
        RT.Send(oServer, "FIELDPUT", FieldSymbols._ochild, "X");
        // The second transaction number becomes a four-digit zero-padded string: 12 gives "  12",
        // then "12", then "0012".
        RT.Send(oServer, "FIELDPUT", FieldSymbols._otrans2, RT.PadL(Core.LTrim(RT.Str2((__Float)nTrans2, 4)), 4, "0"));
        RT.Send(oServer, "FIELDPUT", FieldSymbols._occi, Core.Space(1));
        RT.Send(oServer, "FIELDPUT", FieldSymbols._otype, "M");
        if (__Usual.__InexactEquals(cType, "E"))
        {
            // The old debit must be copied into credit before debit is overwritten with the parent
            // account; in the other branch the order is mirrored. Type "E" is matched with the
            // runtime's inexact string comparison.
            RT.Send(oServer, "FIELDPUT", FieldSymbols._ocr, RT.Send(oServer, "FIELDGET", FieldSymbols._odr));
            RT.Send(oServer, "FIELDPUT", FieldSymbols._odr, cParentAcct);
        }
        else
        {
            RT.Send(oServer, "FIELDPUT", FieldSymbols._odr, RT.Send(oServer, "FIELDGET", FieldSymbols._ocr));
            RT.Send(oServer, "FIELDPUT", FieldSymbols._ocr, cParentAcct);
        }

        OrderName = (string)RT.Send(oServer, "OrderInfo", 5);
        RT.Send(oServer, "SetOrder", "TRANS");
        // Seeks the transaction number right-justified in seven characters with "P" appended, e.g.
        // 123 gives "    123P"; when that key is found nothing more is changed.
        if (!(bool)RT.Send(oServer, "Seek", RT.Str2((__Float)nTrans, 7) + "P", false, false))
        {
            // Otherwise the scan starts at the first record with the bare transaction number.
            RT.Send(oServer, "Seek", RT.Str2((__Float)nTrans, 7), false, false);

            // Stops at the first record with a different transaction number or at end of file. The
            // record changed above already has child "X", so it is never the one chosen.
            while (RT.Send(oServer, "FIELDGET", FieldSymbols._otrans) == nTrans && !(bool)RT.IVarGet(__Usual.ToObject(oServer), "Eof"))
            {
                if (RT.Empty(RT.Send(oServer, "FIELDGET", FieldSymbols._ochild)))
                {
                    // Only the first record in the transaction with an empty child field is
                    // flagged as parent "P" with child type "M".
                    RT.Send(oServer, "FIELDPUT", FieldSymbols._ochild, "P");
                    RT.Send(oServer, "FIELDPUT", FieldSymbols._ochtype, "M");
                    break;
                }
                RT.Send(oServer, "Skip", 1);
            }
        }
        RT.Send(oServer, "SetOrder", OrderName);

        return __Usual._NIL;
    }

    /// <summary>
    /// Returns a field structure of fifteen rows, each {name padded to ten characters, type,
    /// length, decimals}, with character fields except three numeric district fields.
    /// </summary>
    public virtual __Usual Merge2Struct(params __Usual[] uPara)
    {
        var aStruct = new __Array(new __Usual[0]);
        RT.AAdd(aStruct, new __Array(new __Usual[] { "NAME      ", "C", 36, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "ADDRESS1  ", "C", 49, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "ADDRESS2  ", "C", 37, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "ADDRESS3  ", "C", 33, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "CITY      ", "C", 25, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "STATE     ", "C", 2, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "ZIP       ", "C", 8, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "ZIP4      ", "C", 4, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "DELIVERY_P", "C", 0, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "COUNTRY   ", "C", 19, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "FOREIGN_PO", "C", 9, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "CONGRESS  ", "N", 2, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "HOUSE     ", "N", 3, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "SENATE    ", "N", 2, 0 }));
        RT.AAdd(aStruct, new __Array(new __Usual[] { "FIPS      ", "C", 3, 0 }));
        return aStruct;
    }
    #endregion
}
