/*
 * Loads the grid's current record into the edit window's controls, builds member and memo arrays
 * from the open data servers, writes a changed log number back to the grid's server, and stores
 * setup values passed in by the caller. FillFromGrid reads every field through the grid's server
 * and routes the card field to the card dialog or the wire dialog, depending on the CCI text.
 * FillMemberCode switches oIvComKsh to the ContCode order for the seeks in FillMemberCode2, then
 * puts the earlier order back. InitValues sets oIvRopnKsh, which FillMemArray reads.
 */
using XSharp;
using XSharp.Internal;

public partial class EditCont : EditHistory
{
    /// <summary>
    /// Copies the grid server's current record into the window's controls and instance fields.
    /// Every value comes from the record the grid's server is positioned on, so the grid must be on
    /// the wanted row before this runs.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual FillFromGrid(params XSharp.__Usual[] args)
    {
        // Late-bound FIELDGET on the grid's server, so every read below takes the current record
        // of the same server.
        XSharp.__Usual GridField(XSharp.__Usual field) =>
            XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] { field });

        // Holds the back-reference number for the AScan codeblock further down; nBackRef must be
        // set before that scan runs.
        BackRefFilter filter = new BackRefFilter();

        ((XSingleLineEdit)oDCItemCSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bcode);
        ((XSingleLineEdit)oDCDescSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bdesc);
        ((XSingleLineEdit)oDCDateSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bdate);
        ((XSingleLineEdit)oDCAmountSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bamt);
        ((XSingleLineEdit)oDCCCISLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bcci);
        ((XSingleLineEdit)oDCTypeSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._btype);
        ((XSingleLineEdit)oDCDebitSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bdr);
        ((XSingleLineEdit)oDCCreditSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bcr);
        ((XSingleLineEdit)CategoryEdit).Buffer = GridField((XSharp.__Usual)SymbolTable._bcat);
        ((XSingleLineEdit)PgyrEdit).Buffer = GridField((XSharp.__Usual)SymbolTable._bpgyr);

        // The test reads the CCI control's text, which the assignment above has just filled from
        // the record. Compare is inexact, not exact equality.
        if (XSharp.__Usual.__InexactEquals(((VO.TextControl)oDCCCISLE).CurrentText, "Charge"))
        {
            // One fixed-width field holds the card data: characters 1-20 are the number, 21 the
            // card type, 22-25 the expiry and 31 onward the authorization text.
            string card = (string)GridField((XSharp.__Usual)SymbolTable._bcrd);
            // Character 21 goes to the card type box through its Ref2Buffer method, with 1 as the
            // second argument.
            XSharp.RT.Functions.__InternalSend(oCardInfoDiag.CardTypeSLE, "Ref2Buffer",
                new XSharp.__Usual[] { (XSharp.__Usual)XSharp.Core.Functions.SubStr3(card, 21u, 1u), (XSharp.__Usual)1 });
            // Trailing blanks are trimmed from the 20-character number slice.
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oCardInfoDiag.CardNumSLE), "Buffer",
                (XSharp.__Usual)XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(card, 1u, 20u)));
            // The expiry box is filled only when those four characters are not blank, so a blank
            // expiry clears that box.
            if (!XSharp.RT.Functions.Empty(XSharp.Core.Functions.SubStr3(card, 22u, 4u)))
            {
                // The four expiry characters are shown as two, a slash, then two, so "1226"
                // becomes "12/26".
                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oCardInfoDiag.ExpSLE), "Buffer",
                    (XSharp.__Usual)XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(card, 22u, 2u) + "/" + XSharp.Core.Functions.SubStr3(card, 24u, 2u)));
            }
            else
            {
                // Without this branch the expiry box would keep the text of the last record that
                // had one.
                XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oCardInfoDiag.ExpSLE), "Buffer", (XSharp.__Usual)XSharp.Core.Functions.Space(0u));
            }
            // Everything from character 31 to the end, right-trimmed, is shown as the
            // authorization.
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oCardInfoDiag.AuthSLE), "Buffer",
                (XSharp.__Usual)XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(card, 31u)));
        }
        else
        {
            // For any other payment type all four card boxes are blanked, so no card data is left
            // from an earlier record.
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oCardInfoDiag.CardTypeSLE), "Buffer", (XSharp.__Usual)XSharp.Core.Functions.Space(0u));
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oCardInfoDiag.CardNumSLE), "Buffer", (XSharp.__Usual)XSharp.Core.Functions.Space(0u));
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oCardInfoDiag.ExpSLE), "Buffer", (XSharp.__Usual)XSharp.Core.Functions.Space(0u));
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oCardInfoDiag.AuthSLE), "Buffer", (XSharp.__Usual)XSharp.Core.Functions.Space(0u));
        }

        // The wire dialog reads the same card field as the card dialog, but takes the whole field
        // right-trimmed.
        if (XSharp.__Usual.__InexactEquals(((VO.TextControl)oDCCCISLE).CurrentText, "Wire"))
        {
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oWireInfoDiag.WireInfoSLE), "Buffer",
                (XSharp.__Usual)XSharp.Core.Functions.RTrim((string)GridField((XSharp.__Usual)SymbolTable._bcrd)));
        }
        else
        {
            // Blanked when the type is not Wire, for the same reason as the card boxes.
            XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(oWireInfoDiag.WireInfoSLE), "Buffer", (XSharp.__Usual)XSharp.Core.Functions.Space(0u));
        }

        ((XSingleLineEdit)oDCCommentSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bcommnt);
        ((XSingleLineEdit)oDCLetterSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._blcode);
        ((XSingleLineEdit)oDCCheckSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bcheck);
        ((XSingleLineEdit)oDCBatchSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bbatch);
        ((VO.CheckBox)oDCMailedCBX).Checked = (XSharp.__Usual)!XSharp.RT.Functions.Empty(GridField((XSharp.__Usual)SymbolTable._bltr));
        ((XSingleLineEdit)oDCMailDateSLE).Buffer = GridField((XSharp.__Usual)SymbolTable._bmail);

        // These fields are kept for later use by the window rather than shown in controls.
        cLogCount = (string)GridField((XSharp.__Usual)SymbolTable._bplg);
        nTrans = (uint)GridField((XSharp.__Usual)SymbolTable._btrans);
        // The zero test below treats 0 as "no back reference".
        filter.nBackRef = (uint)GridField((XSharp.__Usual)SymbolTable._bbackref);

        if (filter.nBackRef != 0u)
        {
            // AScan returns the 1-based position of the first RefArray row whose first element
            // equals nBackRef, or 0 when none matches.
            uint position = XSharp.RT.Functions.AScan((XSharp.__Array)((XArraySLE)oDCBackRefSLE).RefArray,
                XSharp.__Usual.FromObject(new CodeBlock(new ConvertValue<XSharp.__Usual, XSharp.__Usual>(filter.MatchesBackRef), " { |x| x[1] == nBackRef }")));
            ((XArraySLE)oDCBackRefSLE).ArrayIdx = (XSharp.__Usual)(position > 0u ? position : 1u);
        }
        else
        {
            ((XArraySLE)oDCBackRefSLE).ArrayIdx = (XSharp.__Usual)1;
        }

        // nCurrEle is 1-based, hence the minus one. AClone makes aMemoArr a separate array, so
        // edits to it do not alter the grid's array.
        aMemoArr = XSharp.RT.Functions.AClone((XSharp.__Array)aGridArr[nCurrEle - 1, 0]);
        cRChild = (string)GridField((XSharp.__Usual)SymbolTable._bchild);
        cRChType = (string)GridField((XSharp.__Usual)SymbolTable._bchtype);
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Returns an array of memo rows for the current oIvRopnKsh record, or an empty array when that
    /// record's child flag is not "P".
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual FillMemArray(params XSharp.__Usual[] args)
    {
        // Starts empty so the early return below yields an empty array, not NIL.
        XSharp.__Array memArray = new XSharp.__Array(new XSharp.__Usual[0]);
        VO.DataServer ropn = (VO.DataServer)oIvRopnKsh;
        if (XSharp.__Usual.__InexactNotEquals(ropn.FIELDGET((XSharp.__Usual)SymbolTable._ochild), "P"))
        {
            return (XSharp.__Usual)memArray;
        }

        uint trans = (uint)ropn.FIELDGET((XSharp.__Usual)SymbolTable._otrans);
        // Instr is true when GLOcCMTETYPE occurs within "FUMG". Type IK records take the Eopn path
        // unless the global type is in "FUMG" and the client is not the candidate.
        if (XSharp.__Usual.__InexactEquals(ropn.FIELDGET((XSharp.__Usual)SymbolTable._otype), "IK")
            && (!XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") || nClientNo == nCandAno))
        {
            memArray = XSharp.RT.Functions.AClone((XSharp.__Array)FillEopnMemArray((XSharp.__Usual)trans));
        }
        else
        {
            // The record number is saved around FillRopnMemArray and restored by GoTo, so the
            // caller finds oIvRopnKsh on the same record afterwards.
            uint recNo = (uint)ropn.RecNo;
            memArray = XSharp.RT.Functions.AClone((XSharp.__Array)FillRopnMemArray((XSharp.__Usual)trans));
            ropn.GoTo((XSharp.__Usual)recNo);
        }
        return (XSharp.__Usual)memArray;
    }

    /// <summary>
    /// Rebuilds aMemberCode from the branch's member field and sets lMembers to show whether any
    /// entry was found.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual FillMemberCode(params XSharp.__Usual[] args)
    {
        // The current order name is saved so it can be restored at the end; FillMemberCode2 seeks
        // by member code and needs the ContCode order.
        string order = (string)((VO.DbServer)oIvComKsh).OrderInfo(XSharp.RT.Functions.DBOI_NAME);
        if (order != "ContCode")
        {
            ((VO.DbServer)oIvComKsh).SetOrder((XSharp.__Usual)"ContCode");
        }

        // Reset each call, so entries from an earlier call are dropped.
        aMemberCode = new XSharp.__Array(new XSharp.__Usual[0]);
        VO.DataServer branch = (VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH;
        if (!XSharp.RT.Functions.Empty(branch.FIELDGET((XSharp.__Usual)SymbolTable._f20member)))
        {
            // The member field is read as four 55-character slices: 1-55, 56-110, 111-165 and
            // 166-220. Anything past 220 is ignored.
            string members = (string)branch.FIELDGET((XSharp.__Usual)SymbolTable._f20member);
            FillMemberCode2((XSharp.__Usual)XSharp.Core.Functions.SubStr3(members, 1u, 55u));
            FillMemberCode2((XSharp.__Usual)XSharp.Core.Functions.SubStr3(members, 56u, 55u));
            FillMemberCode2((XSharp.__Usual)XSharp.Core.Functions.SubStr3(members, 111u, 55u));
            FillMemberCode2((XSharp.__Usual)XSharp.Core.Functions.SubStr3(members, 166u, 55u));
        }
        // True only if at least one slice had a code that FillMemberCode2 found.
        lMembers = !XSharp.RT.Functions.Empty((XSharp.__Usual)aMemberCode);

        // Only restores the order when it was changed above, to the name saved at the start.
        if (order != "ContCode")
        {
            ((VO.DbServer)oIvComKsh).SetOrder((XSharp.__Usual)order);
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Parses one 55-character member slice. Only characters 1-19 are used, and an entry is added
    /// only when the 10-character code is not blank and is found in oIvComKsh.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cMember" })]
    public virtual XSharp.__Usual FillMemberCode2(params XSharp.__Usual[] args)
    {
        XSharp.__Usual cMember = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
        string code = XSharp.Core.Functions.SubStr3((string)cMember, 1u, 10u);
        if (!XSharp.RT.Functions.Empty((XSharp.__Usual)code))
        {
            if ((bool)((VO.DataServer)oIvComKsh).Seek((XSharp.__Usual)code, (XSharp.__Usual)false, (XSharp.__Usual)false))
            {
                // Entry layout: code, the numeric value of characters 11-14, a four-character
                // string from 15-18, and character 19.
                XSharp.__Array entry = new XSharp.__Array(new XSharp.__Usual[0]);
                XSharp.RT.Functions.AAdd(entry, (XSharp.__Usual)code);
                XSharp.RT.Functions.AAdd(entry, XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3((string)cMember, 11u, 4u)));
                // Each two-character part is trimmed and left-padded with "0", so "3 " and "7 "
                // give "03" and "07", joined as "0307".
                string first = XSharp.RT.Functions.PadL((XSharp.__Usual)XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3((string)cMember, 15u, 2u)), 2, "0");
                string second = XSharp.RT.Functions.PadL((XSharp.__Usual)XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3((string)cMember, 17u, 2u)), 2, "0");
                XSharp.RT.Functions.AAdd(entry, (XSharp.__Usual)(first + second));
                XSharp.RT.Functions.AAdd(entry, (XSharp.__Usual)XSharp.Core.Functions.SubStr3((string)cMember, 19u, 1u));
                XSharp.RT.Functions.AAdd(aMemberCode, (XSharp.__Usual)entry);
            }
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Always stores the log number in cLogCount, but writes it to the grid's server only in mode
    /// 1, and only when it differs from the stored value.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cParPlg" })]
    public virtual XSharp.__Usual GetPlgNumber(params XSharp.__Usual[] args)
    {
        XSharp.__Usual cParPlg = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;
        cLogCount = (string)cParPlg;
        if (nNewOrEdit == 1)
        {
            XSharp.__Usual server = ((VO.Control)oDCbGrid).Server;
            if (XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(server, "FIELDGET", new XSharp.__Usual[] { (XSharp.__Usual)SymbolTable._bplg }), cParPlg))
            {
                XSharp.RT.Functions.__InternalSend(server, "FIELDPUT", new XSharp.__Usual[] { (XSharp.__Usual)SymbolTable._bplg, cParPlg });
                // The "X" in the changed field marks the record as modified, and is written only
                // together with a real change to the log number.
                XSharp.RT.Functions.__InternalSend(server, "FIELDPUT", new XSharp.__Usual[] { (XSharp.__Usual)SymbolTable._bchanged, (XSharp.__Usual)"X" });
            }
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Takes up to seven positional arguments in the order of the attribute's names; any missing
    /// argument is read as NIL before the casts.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cKey", "cCounty", "cState", "oIvMainDB", "oIvRopnKsh", "oIvEopnKsh", "oIvMasSup" })]
    public virtual XSharp.__Usual InitValues(params XSharp.__Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        XSharp.__Usual keyArg = count >= 1 ? args[0] : XSharp.__Usual._NIL;
        XSharp.__Usual countyArg = count >= 2 ? args[1] : XSharp.__Usual._NIL;
        XSharp.__Usual stateArg = count >= 3 ? args[2] : XSharp.__Usual._NIL;
        XSharp.__Usual mainDbArg = count >= 4 ? args[3] : XSharp.__Usual._NIL;
        XSharp.__Usual ropnArg = count >= 5 ? args[4] : XSharp.__Usual._NIL;
        XSharp.__Usual eopnArg = count >= 6 ? args[5] : XSharp.__Usual._NIL;
        XSharp.__Usual masSupArg = count >= 7 ? args[6] : XSharp.__Usual._NIL;

        cKey = (string)keyArg;
        cCounty = (string)countyArg;
        cState = (string)stateArg;
        oIvMainDB = (XUseFile)XSharp.__Usual.ToObject(mainDbArg);
        oIvRopnKsh = (XUseFile)XSharp.__Usual.ToObject(ropnArg);
        oIvEopnKsh = (XUseFile)XSharp.__Usual.ToObject(eopnArg);
        oIvMasSup = (XUseFile)XSharp.__Usual.ToObject(masSupArg);
        // Runs after all the fields above are assigned.
        cCmteType = (string)GetCmteType();
        return XSharp.__Usual._NIL;
    }
}
