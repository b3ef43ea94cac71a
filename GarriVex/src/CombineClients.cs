/*
 * Runs a window that merges two client records: the number typed in the first box is kept, and the
 * number in the second box is removed. Load1 fills the plain-named controls on three tab pages
 * with the kept record, from the MASTER, MASSUP and MASTR2 tables. Load2 and Load3 fill the
 * Fx-prefixed controls with the removed record in the same way, and FindNextDup proposes a likely
 * duplicate for the second box. PBStart validates the pair and may check itemization totals. It
 * then calls SaveEdits, which writes the merged screen values and record 2's stored fields into
 * record 1 and deletes record 2's rows, and after that DoCombine0 renumbers the rows of the tables
 * it lists from the removed number to the kept one. The fields nAccno1 and nAccno2, and their
 * width-7 string forms cAccno1 and cAccno2, carry the two numbers between these steps. The table
 * handles that XPreShow opens through OpenFiles stay open until XWindowAxit closes them.
 */
using XSharp;
using XSharp.Internal;
using XCore = XSharp.Core.Functions;
using XRT = XSharp.RT.Functions;

public partial class CombineClients : DupWindow
{
    protected XTabControl oDCTabControl1;
    /// <summary>
    /// Tab pages holding the paired fields: Load1 fills the plain-named controls with the kept
    /// record, and Load3 fills the Fx-prefixed controls with the removed record, so each page shows
    /// the two records side by side.
    /// </summary>
    protected TabComb1 oTPTABCOMB1;
    protected TabComb2 oTPTABCOMB2;
    protected TabComb3 oTPTABCOMB3;
    /// <summary>
    /// Entry box for the number to keep. Load1 parses its TextValue into nAccno1, and FindNextDup
    /// scans MASTER in the order named by its LNameOrd.
    /// </summary>
    protected XMainSLE oDCAcc1SLE;
    protected XLookupCtrl oDCName1SLE;
    /// <summary>
    /// Entry box for the number to remove. Load2 and EditChange parse its TextValue into nAccno2,
    /// and Load1 sets its ClientNo from FindNextDup's result.
    /// </summary>
    protected XMainSLE oDCAcc2SLE;
    protected XLookupCtrl oDCName2SLE;
    protected XPushButtonBold oCCPBStart;
    protected XPushButtonBold oCCPBCancel;
    /// <summary>
    /// Status text: each Combine variant writes the file name of the table it is processing here,
    /// and the entry boxes use it as their ParentFx.
    /// </summary>
    protected XHelpText oDCFxHelp;
    /// <summary>
    /// Shown only while a merge runs. EnableDisableControls resets it, and each Combine call and
    /// the end of DoCombine0 advance it one unit.
    /// </summary>
    protected XProgressBar oDCProgressBar;
    protected XPushButtonBold oCCPBEdit;
    protected XGroupBox oDCKeepGB;
    protected VO.PushButton oCCPBLast;
    /// <summary>
    /// FindNextDup writes into this caption either the padded number of the duplicate it found or
    /// one of the markers "0", "1" or "2".
    /// </summary>
    protected XGroupBox oDCRemoveGB;

    /// <summary>
    /// Table handles opened by OpenFiles, recreated by OpenFiles2 when an index is rebuilt, and
    /// closed by XWindowAxit. FindNextDup uses the global master handle instead of oIvMaster.
    /// </summary>
    private XUseFile oIvMaster;
    private XUseFile oIvMastr2;
    private XUseFile oIvMasSup;
    private XUseFile oIvCregKsh;
    private XUseFile oIvEopnKsh;
    private XUseFile oIvGopnKsh;
    private XUseFile oIvLogHis;
    private XUseFile oIvNoteKsh;
    private XUseFile oIvRopnKsh;
    private XUseFile oIvVopnKsh;
    private XUseFile oIvWopnKsh;
    /// <summary>
    /// Number of the record to keep; zero means none is chosen. Load1 sets it from the first box,
    /// and every merge step reads it.
    /// </summary>
    private uint nAccno1;
    /// <summary>
    /// Number of the record to remove; zero means none is chosen. Load2 and EditChange set it, and
    /// after a merge its rows in the listed tables point at nAccno1.
    /// </summary>
    private uint nAccno2;
    /// <summary>
    /// Str2(n, 7) form of nAccno1, used to seek and write orders keyed on a seven-character string.
    /// For example, 1234 becomes "   1234". Load1 sets it to an empty string when no record is
    /// loaded.
    /// </summary>
    private string cAccno1;
    /// <summary>
    /// Str2(n, 7) form of nAccno2. Load2, Load3 and DoCombine0 rebuild it, so it follows nAccno2
    /// before each seek that uses it.
    /// </summary>
    private string cAccno2;
    /// <summary>
    /// The last nonzero number that Load1 loaded. PBLast puts it back into the first box after a
    /// merge has cleared that box.
    /// </summary>
    private uint nLast;

    /// <summary>
    /// Reads positional argument index from the Clipper-style argument array. It gives NIL when the
    /// caller passed fewer arguments, so trailing parameters can be left out.
    /// </summary>
    private static __Usual Param(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>
    /// Late-bound read of a named property. The tab page members are reached as usual values, so
    /// every control read on those pages goes through IVarGet.
    /// </summary>
    private static __Usual GetProp(__Usual control, string name)
    {
        return XRT.IVarGet(__Usual.ToObject(control), name);
    }

    /// <summary>
    /// Late-bound write of a named property, the counterpart of GetProp. Every Buffer and
    /// CurrentText assignment on the tab pages goes through it.
    /// </summary>
    private static void SetProp(__Usual control, string name, __Usual value)
    {
        XRT.IVarPut(__Usual.ToObject(control), name, value);
    }

    /// <summary>
    /// Rewrites every record in oServer whose key under cOrder is "M" followed by the padded
    /// removed number, storing cAccno1 into field sClient. For example, nAccno2 1234 seeks "M
    /// 1234".
    /// </summary>
    [ClipperCallingConvention(new string[] { "sClient", "oServer", "cOrder", "nCounter", "oFxCount" })]
    public virtual __Usual Combine1(params __Usual[] x)
    {
        __Usual sClient = Param(x, 0);
        __Usual oServer = Param(x, 1);
        __Usual cOrder = Param(x, 2);
        bool lAddnew = false;

        // The order must be set first, because Seek matches against the active order's key.
        XRT.Send(oServer, "SetOrder", cOrder);
        // Shows which table is being processed while the merge runs.
        oDCFxHelp.Buffer = GetProp(GetProp(oServer, "FileSpec"), "FileName");
        // Each pass seeks again from the top. The FIELDPUT below changes the key, so the found
        // record leaves the "M"+cAccno2 key, and the loop ends once no record carries that key.
        // The order passed in must index the field being written, or the same record would be
        // found again on every pass.
        while ((bool)XRT.Send(oServer, "Seek", "M" + cAccno2, false, false))
        {
            XRT.Send(oServer, "FIELDPUT", sClient, cAccno1);
            XRT.Send(oServer, "xReplDT");
            // Becomes true after at least one record has been rewritten; if the first seek fails
            // it stays false.
            lAddnew = true;
        }
        // Advances one unit per table, however many records changed in it.
        oDCProgressBar.Advance(1);
        return lAddnew;
    }

    /// <summary>
    /// Same loop as Combine1, but it seeks the numeric nAccno2 and writes the numeric nAccno1, for
    /// tables whose key and field both hold numbers.
    /// </summary>
    [ClipperCallingConvention(new string[] { "sClient", "oServer", "cOrder", "nCounter", "oFxCount" })]
    public virtual __Usual Combine2(params __Usual[] x)
    {
        __Usual sClient = Param(x, 0);
        __Usual oServer = Param(x, 1);
        __Usual cOrder = Param(x, 2);
        bool lAddnew = false;

        XRT.Send(oServer, "SetOrder", cOrder);
        oDCFxHelp.Buffer = GetProp(GetProp(oServer, "FileSpec"), "FileName");
        // Ends when the written number has moved every match off the nAccno2 key under cOrder.
        while ((bool)XRT.Send(oServer, "Seek", nAccno2, false, false))
        {
            XRT.Send(oServer, "FIELDPUT", sClient, nAccno1);
            XRT.Send(oServer, "xReplDT");
            lAddnew = true;
        }
        oDCProgressBar.Advance(1);
        return lAddnew;
    }

    /// <summary>
    /// Same loop as Combine1, but it seeks the padded string cAccno2 and writes the numeric nAccno1
    /// into sClient.
    /// </summary>
    [ClipperCallingConvention(new string[] { "sClient", "oServer", "cOrder", "nCounter", "oFxCount" })]
    public virtual __Usual Combine3(params __Usual[] x)
    {
        __Usual sClient = Param(x, 0);
        __Usual oServer = Param(x, 1);
        __Usual cOrder = Param(x, 2);
        bool lAddnew = false;

        XRT.Send(oServer, "SetOrder", cOrder);
        oDCFxHelp.Buffer = GetProp(GetProp(oServer, "FileSpec"), "FileName");
        while ((bool)XRT.Send(oServer, "Seek", cAccno2, false, false))
        {
            XRT.Send(oServer, "FIELDPUT", sClient, nAccno1);
            XRT.Send(oServer, "xReplDT");
            lAddnew = true;
        }
        oDCProgressBar.Advance(1);
        return lAddnew;
    }

    /// <summary>
    /// Same loop as Combine1, but it seeks cAccno2 and writes cAccno1, so both the key and the
    /// written value are padded strings.
    /// </summary>
    [ClipperCallingConvention(new string[] { "sClient", "oServer", "cOrder", "nCounter", "oFxCount" })]
    public virtual __Usual Combine4(params __Usual[] x)
    {
        __Usual sClient = Param(x, 0);
        __Usual oServer = Param(x, 1);
        __Usual cOrder = Param(x, 2);
        bool lAddnew = false;

        XRT.Send(oServer, "SetOrder", cOrder);
        oDCFxHelp.Buffer = GetProp(GetProp(oServer, "FileSpec"), "FileName");
        while ((bool)XRT.Send(oServer, "Seek", cAccno2, false, false))
        {
            XRT.Send(oServer, "FIELDPUT", sClient, cAccno1);
            XRT.Send(oServer, "xReplDT");
            lAddnew = true;
        }
        oDCProgressBar.Advance(1);
        return lAddnew;
    }

    /// <summary>
    /// Moves the rows linked to nAccno2 in each table it lists over to nAccno1. It must run after
    /// SaveEdits, which PBStart ensures by calling it only when SaveEdits returns true.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DoCombine0(params __Usual[] x)
    {
        // The padded forms are rebuilt here so the Combine variants that seek or write strings use
        // the current numbers; for example, 56 becomes "     56".
        cAccno1 = XRT.Str2((__Float)nAccno1, 7);
        cAccno2 = XRT.Str2((__Float)nAccno2, 7);
        // These counters are passed as the nCounter argument of each Combine call, and nothing
        // here changes them.
        ushort lnCT = 0;
        ushort lnET = 0;
        ushort lnGT = 0;
        ushort lnLT = 0;
        ushort lnNT = 0;
        ushort lnRT = 0;
        ushort lnVT = 0;
        ushort lnBT = 0;
        ushort lnWT = 0;
        ushort lnTNET = 0;
        ushort lnET2 = 0;
        ushort lnRT2 = 0;
        ushort lnXT = 0;

        // If either number is zero, the message shows both padded forms joined together and the
        // application ends with _Quit instead of returning.
        if (nAccno1 == 0 || nAccno2 == 0)
        {
            ZipCodes.Functions.MsgBox("File number is zero: " + cAccno1 + cAccno2);
            XCore._Quit();
        }
        // CREG is searched by its VENDOR order, and both the seek and the written value are
        // strings.
        Combine4(FieldSymbols._filenum, oIvCregKsh, "VENDOR", lnCT);
        // EOPN, GOPN, ROPN, VOPN, WOPN and LOGHIS use a string seek under FILE with a numeric
        // write, while NOTE uses the "M"-prefixed key.
        Combine3(FieldSymbols._oano, oIvEopnKsh, "FILE", lnET);
        Combine3(FieldSymbols._oano, oIvGopnKsh, "FILE", lnGT);
        Combine3(FieldSymbols._f17ano, oIvLogHis, "FILE", lnLT);
        Combine1(FieldSymbols._nano, oIvNoteKsh, "FILE", lnNT);
        Combine3(FieldSymbols._oano, oIvRopnKsh, "FILE", lnRT);
        Combine3(FieldSymbols._oano, oIvVopnKsh, "FILE", lnVT);
        // EOPN and ROPN are visited a second time under FILE2 for their second number field.
        // OpenFiles2 builds that order when it is missing.
        Combine2(FieldSymbols._oano2, oIvEopnKsh, "FILE2", lnET2);
        Combine2(FieldSymbols._oano2, oIvRopnKsh, "FILE2", lnRT2);
        // MASTR2 and MASTER are searched by the numeric key under FILE, and their fano field is
        // rewritten with nAccno1.
        Combine2(FieldSymbols._fano, oIvMastr2, "FILE", lnBT);
        Combine3(FieldSymbols._oano, oIvWopnKsh, "FILE", lnWT);
        Combine2(FieldSymbols._fano, oIvMaster, "FILE", lnXT);
        // For cKey "1" only, MASTER records whose fhano holds the removed number are given the
        // kept number, found through the RELATED order.
        if (XRT.__StringEquals(cKey, "1"))
        {
            Combine2(FieldSymbols._fhano, oIvMaster, "RELATED", lnTNET);
        }
        // One more unit after the last table, on top of the one each Combine call adds.
        oDCProgressBar.Advance(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Refreshes the removed record's side on each edit change in the second number box or name
    /// box, so the Fx fields follow what is typed.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] x)
    {
        __Usual oControlEvent = Param(x, 0);
        // A null event leaves uControl as NIL, so GetProp is never called on a missing object.
        __Usual uControl = __Usual.ToObject(oControlEvent) != null ? GetProp(oControlEvent, "Control") : default(__Usual);
        object oControl = __Usual.ToObject(uControl);

        // The base handler runs first, before this window reads the edited control.
        base.EditChange(oControlEvent);
        if ((__Symbol)XRT.IVarGet(oControl, "NameSym") == FieldSymbols._acc2sle || (__Symbol)XRT.IVarGet(oControl, "NameSym") == FieldSymbols._name2sle)
        {
            // Val parses the box text; for example, "1234" gives 1234, and text that is not a
            // number gives 0, in which case Load3 only blanks FxCount2.
            nAccno2 = (uint)XRT.Val((string)oDCAcc2SLE.TextValue);
            // Load3 seeks oIvMaster under whatever order is active; Load1 and Load2 both leave it
            // on FILE.
            Load3();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Reloads one side when focus leaves that side's number box or name box. Gaining focus does
    /// nothing beyond the base handler.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = Param(x, 0);
        __Usual uControl = __Usual.ToObject(oEditFocusChangeEvent) != null ? GetProp(oEditFocusChangeEvent, "Control") : default(__Usual);
        VO.Control oControl = (VO.Control)__Usual.ToObject(uControl);

        base.EditFocusChange(oEditFocusChangeEvent);

        // Only the lost-focus case is handled; GotFocus true falls through to the return.
        if (!(bool)GetProp(oEditFocusChangeEvent, "GotFocus"))
        {
            if ((__Symbol)oControl.NameSym == FieldSymbols._acc1sle || (__Symbol)oControl.NameSym == FieldSymbols._name1sle)
            {
                // With nLoading 0, Load1 also runs FindNextDup when the number has changed, and it
                // skips all work when the number is unchanged.
                Load1(0);
            }
            else if ((__Symbol)oControl.NameSym == FieldSymbols._acc2sle || (__Symbol)oControl.NameSym == FieldSymbols._name2sle)
            {
                // With nLoading 0, Load2 returns at once if the box still holds nAccno2.
                Load2(0);
            }
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// A value of 0 puts the window in running mode: it hides Start, disables Cancel, sets StartUtl
    /// and shows the progress bar reset to position 1. Any other value restores the idle state and
    /// hides the bar.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        __Usual nParact = Param(x, 0);
        // Upper bound of the progress range, which runs from 1 to this value, one unit per Advance
        // call.
        int nParactValue = 23;

        if (__Usual.__InexactEquals(nParact, 0))
        {
            oCCPBStart.Hide();
            oCCPBCancel.Disable();
            StartUtl = true;
            // UnitSize 1 makes each Advance(1) move exactly one step of the range.
            oDCProgressBar.UnitSize = 1;
            oDCProgressBar.Range32 = new VO.Range(1, nParactValue);
            oDCProgressBar.Position = 1;
            oDCProgressBar.Show();
        }
        else
        {
            oCCPBStart.Show();
            oCCPBCancel.Enable();
            StartUtl = false;
            oDCProgressBar.Hide();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cString", "cCompare" })]
    public virtual __Usual FillInEmail(params __Usual[] x)
    {
        __Usual cString = Param(x, 0);
        __Usual cCompare = Param(x, 1);

        // cCompare arrives already upper-cased from PhoneEmailFill, so the address is upper-cased
        // here to make the test ignore case.
        if (!XCore.Instr(XCore.Upper((string)cString), (string)cCompare))
        {
            // EMail1SLE is tried first; if both boxes already hold text, the address is not placed
            // anywhere.
            if (XRT.Empty(GetProp(oTPTABCOMB3.EMail1SLE, "CurrentText")))
            {
                SetProp(oTPTABCOMB3.EMail1SLE, "Buffer", cString);
            }
            else if (XRT.Empty(GetProp(oTPTABCOMB3.EMail2SLE, "CurrentText")))
            {
                SetProp(oTPTABCOMB3.EMail2SLE, "Buffer", cString);
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Places a phone number, with its description and extension, into the kept record's phone
    /// slots. nStart is the slot the number held on the removed record. That slot is used if it is
    /// empty; otherwise the number goes to the first empty slot of 1 to 3, and if all three are
    /// filled it is dropped.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nStart", "cCompare", "cString", "cDesc", "cExt" })]
    public virtual __Usual FillInPhones(params __Usual[] x)
    {
        __Usual nStart = Param(x, 0);
        __Usual cCompare = Param(x, 1);
        __Usual cString = Param(x, 2);
        __Usual cDesc = Param(x, 3);
        __Usual cExt = Param(x, 4);

        // Skips numbers that already occur in cCompare, the slash-joined list of the kept record's
        // phones and fax. Neither side is upper-cased here, so unlike FillInEmail the test is
        // case-sensitive.
        if (!XCore.Instr((string)cString, (string)cCompare))
        {
            // Records whether the preferred slot took the number, so the fallback scan below runs
            // only when it did not.
            bool lInserted = false;
            if (__Usual.__InexactEquals(nStart, 1) && XRT.Empty(GetProp(oTPTABCOMB3.Phone1SLE, "CurrentText")))
            {
                SetProp(oTPTABCOMB3.Phone1SLE, "Buffer", cString);
                SetProp(oTPTABCOMB3.Ph1DescSLE, "Buffer", cDesc);
                SetProp(oTPTABCOMB3.Ph1ExtSLE, "Buffer", cExt);
                lInserted = true;
            }
            else if (__Usual.__InexactEquals(nStart, 2) && XRT.Empty(GetProp(oTPTABCOMB3.Phone2SLE, "CurrentText")))
            {
                SetProp(oTPTABCOMB3.Phone2SLE, "Buffer", cString);
                SetProp(oTPTABCOMB3.Ph2DescSLE, "Buffer", cDesc);
                SetProp(oTPTABCOMB3.Ph2ExtSLE, "Buffer", cExt);
                lInserted = true;
            }
            else if (__Usual.__InexactEquals(nStart, 3) && XRT.Empty(GetProp(oTPTABCOMB3.Phone3SLE, "CurrentText")))
            {
                SetProp(oTPTABCOMB3.Phone3SLE, "Buffer", cString);
                SetProp(oTPTABCOMB3.Ph3DescSLE, "Buffer", cDesc);
                SetProp(oTPTABCOMB3.Ph3ExtSLE, "Buffer", cExt);
                lInserted = true;
            }
            // Fallback example: with nStart 2, slot 2 filled and slot 1 empty, the number,
            // description and extension all go to slot 1.
            if (!lInserted)
            {
                if (XRT.Empty(GetProp(oTPTABCOMB3.Phone1SLE, "CurrentText")))
                {
                    SetProp(oTPTABCOMB3.Phone1SLE, "Buffer", cString);
                    SetProp(oTPTABCOMB3.Ph1DescSLE, "Buffer", cDesc);
                    SetProp(oTPTABCOMB3.Ph1ExtSLE, "Buffer", cExt);
                }
                else if (XRT.Empty(GetProp(oTPTABCOMB3.Phone2SLE, "CurrentText")))
                {
                    SetProp(oTPTABCOMB3.Phone2SLE, "Buffer", cString);
                    SetProp(oTPTABCOMB3.Ph2DescSLE, "Buffer", cDesc);
                    SetProp(oTPTABCOMB3.Ph2ExtSLE, "Buffer", cExt);
                }
                else if (XRT.Empty(GetProp(oTPTABCOMB3.Phone3SLE, "CurrentText")))
                {
                    SetProp(oTPTABCOMB3.Phone3SLE, "Buffer", cString);
                    SetProp(oTPTABCOMB3.Ph3DescSLE, "Buffer", cDesc);
                    SetProp(oTPTABCOMB3.Ph3ExtSLE, "Buffer", cExt);
                }
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Looks for another MASTER record that seems to be the same client as nAccno1 and returns its
    /// number, or 0. It reads the name and zip prefix of nAccno1, then scans that record's
    /// neighbours in the first box's name order, forward and then backward, while the name still
    /// matches. It takes the first neighbour whose zip prefix matches. The result, or a marker, is
    /// written to oDCRemoveGB, and the master handle's order and record position are restored.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FindNextDup(params __Usual[] x)
    {
        uint nRec = 0;
        string cOldOrd = "";
        string cFirst = "";
        string cLast = "";
        string cLookup = "";
        string cZip = "";
        uint nRetval = 0;
        // This is the global master handle, not oIvMaster, which is why its order and position are
        // saved and restored.
        XUseFile oMaster = ZipCodes.Functions.GLOoIVMASTER;

        if (nAccno1 != 0)
        {
            // The saved order value is compared with "FILE" and restored at the end, so callers
            // find the handle as they left it.
            cOldOrd = (string)oMaster.OrderInfo(5);
            // Saved before the seek, so the GoTo at the end restores the position even when
            // nAccno1 is not found.
            nRec = (uint)oMaster.RecNo;
            if (cOldOrd != "FILE")
            {
                oMaster.SetOrder("FILE");
            }
            if ((bool)oMaster.Seek(nAccno1, false, false))
            {
                // The last name is trimmed and upper-cased so it can be compared against
                // upper-cased field values during the scan.
                cLast = XCore.Upper(XCore.RTrim((string)oMaster.FIELDGET(FieldSymbols._flast)));
                // Only the first letter of the first name is kept; for example, "Robert" gives
                // "R".
                cFirst = XCore.Upper(XCore.SubStr3((string)oMaster.FIELDGET(FieldSymbols._ffirst), 1, 1));
                cLookup = XCore.Upper(XCore.RTrim((string)oMaster.FIELDGET(FieldSymbols._flookup)));
                // The first three zip characters are the only address test; for example, "48103"
                // gives "481".
                cZip = XCore.SubStr3((string)oMaster.FIELDGET(FieldSymbols._fzip), 1, 3);
                // The position is saved again after the seek, so the scans and the final restore
                // return to nAccno1's record.
                nRec = (uint)oMaster.RecNo;
                if ((bool)oMaster.Seek(nAccno1, false, false))
                {
                    // Switches to the name order, and GoTo then places the cursor on nAccno1's
                    // record within that order, so Skip(1) lands on the next name neighbour rather
                    // than the next number.
                    oMaster.SetOrder(oDCAcc1SLE.LNameOrd);
                    oMaster.GoTo(nRec);
                    oMaster.Skip(1);
                    nRetval = 0;
                    // Instr makes this true when cKey is "1", "5" or "15". Those keys compare the
                    // last name plus the first initial; any other key compares the lookup field.
                    if (XCore.Instr(cKey, "15"))
                    {
                        // The whole first-name field is compared against the one-letter cFirst,
                        // and the trimmed cLast against the untrimmed field, so matching rests on
                        // the runtime's string equality rule for unequal lengths.
                        while (XRT.__StringEquals(XCore.Upper((string)oMaster.FIELDGET(FieldSymbols._flast)), cLast)
                            && XRT.__StringEquals(XCore.Upper((string)oMaster.FIELDGET(FieldSymbols._ffirst)), cFirst)
                            && !(bool)oMaster.EoF)
                        {
                            if (XRT.__StringEquals(XCore.SubStr3((string)oMaster.FIELDGET(FieldSymbols._fzip), 1, 3), cZip))
                            {
                                nRetval = (uint)oMaster.FIELDGET(FieldSymbols._fano);
                                break;
                            }
                            oMaster.Skip(1);
                        }
                        // The backward scan runs only when the forward scan found nothing, so a
                        // match after the record wins over one before it.
                        if (nRetval == 0)
                        {
                            // The scan restarts from nAccno1's own record and steps back, so that
                            // record is never taken as its own duplicate.
                            oMaster.GoTo(nRec);
                            oMaster.Skip(-1);
                            while (XRT.__StringEquals(XCore.Upper((string)oMaster.FIELDGET(FieldSymbols._flast)), cLast)
                                && XRT.__StringEquals(XCore.Upper((string)oMaster.FIELDGET(FieldSymbols._ffirst)), cFirst)
                                && !(bool)oMaster.BoF)
                            {
                                if (XRT.__StringEquals(XCore.SubStr3((string)oMaster.FIELDGET(FieldSymbols._fzip), 1, 3), cZip))
                                {
                                    nRetval = (uint)oMaster.FIELDGET(FieldSymbols._fano);
                                    break;
                                }
                                oMaster.Skip(-1);
                            }
                            if (nRetval == 0)
                            {
                                // Both scans failed for a name-keyed search.
                                oDCRemoveGB.Caption = "2";
                            }
                        }
                    }
                    else
                    {
                        // Entities keyed by the lookup field are scanned the same way, forward
                        // then backward, matching the upper-cased lookup and the zip prefix.
                        while (XRT.__StringEquals(XCore.Upper((string)oMaster.FIELDGET(FieldSymbols._flookup)), cLookup)
                            && !(bool)oMaster.EoF)
                        {
                            if (XRT.__StringEquals(XCore.SubStr3((string)oMaster.FIELDGET(FieldSymbols._fzip), 1, 3), cZip))
                            {
                                nRetval = (uint)oMaster.FIELDGET(FieldSymbols._fano);
                                break;
                            }
                            oMaster.Skip(1);
                        }
                        if (nRetval == 0)
                        {
                            oMaster.GoTo(nRec);
                            oMaster.Skip(-1);
                            while (XRT.__StringEquals(XCore.Upper((string)oMaster.FIELDGET(FieldSymbols._flookup)), cLookup)
                                && !(bool)oMaster.BoF)
                            {
                                if (XRT.__StringEquals(XCore.SubStr3((string)oMaster.FIELDGET(FieldSymbols._fzip), 1, 3), cZip))
                                {
                                    nRetval = (uint)oMaster.FIELDGET(FieldSymbols._fano);
                                    break;
                                }
                                oMaster.Skip(-1);
                            }
                            if (nRetval == 0)
                            {
                                oDCRemoveGB.Caption = "2";
                            }
                        }
                    }
                }
                else
                {
                    // The second seek for nAccno1 failed.
                    oDCRemoveGB.Caption = "1";
                }
            }
            // The order is put back only if it was changed, and the record position is always put
            // back.
            if (cOldOrd != "FILE")
            {
                oMaster.SetOrder(cOldOrd);
            }
            oMaster.GoTo(nRec);
        }
        else
        {
            // No first number is loaded, so no search is made.
            oDCRemoveGB.Caption = "0";
        }

        if (nRetval != 0)
        {
            // A found number replaces any marker, padded to seven characters.
            oDCRemoveGB.Caption = XRT.Str2((__Float)nRetval, 7);
        }
        return nRetval;
    }

    /// <summary>
    /// Fills the kept record's side from MASTER, MASSUP and MASTR2 and counts its ROPN rows. It
    /// returns false and does nothing when the box still holds the number already loaded. nLoading
    /// 1 clears the side instead of loading it, and nLoading 0 also proposes a duplicate through
    /// FindNextDup.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nLoading" })]
    public virtual __Usual Load1(params __Usual[] x)
    {
        __Usual nLoading = Param(x, 0);
        ushort nCounter = 0;

        // A missing argument becomes 0, so the focus-change path loads and searches for a
        // duplicate.
        XRT.Default(ref nLoading, 0);
        // This check applies whatever nLoading is. After PBStart sets the box to 0, Val gives 0,
        // which differs from any loaded nonzero nAccno1, so the clearing branch runs.
        if (__Usual.__InexactEquals(XRT.Val((string)oDCAcc1SLE.TextValue), nAccno1))
        {
            return false;
        }
        nAccno1 = (uint)XRT.Val((string)oDCAcc1SLE.TextValue);
        // A zero number and the explicit clear request share the branch that blanks every
        // kept-side control, including the ROPN count.
        if (nAccno1 == 0 || __Usual.__InexactEquals(nLoading, 1))
        {
            cAccno1 = XCore.Space(0);
            SetProp(oTPTABCOMB1.FxCount1, "CurrentText", XCore.Space(0));
            SetProp(oTPTABCOMB1.PrefixSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FNameSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.MNameSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.LNameSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.SuffixSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.SpouseSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.GreetingSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.PrimaryHWSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.Addr1SLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.Addr2SLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.CitySLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.StateSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.ZipSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.EmployerSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.LookupSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.SecondaryHWSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxUpdate, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.EmpAddr1SLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.EmpAddr2SLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.EmpCitySLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.EmpStateSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.EmpZipSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.TitleSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.OccuSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.OccuDSLE, "Buffer", XCore.Space(0));
            // RelatedSLE holds a number, so it is cleared to 0 rather than to an empty string.
            SetProp(oTPTABCOMB2.RelatedSLE, "Buffer", 0);
            SetProp(oTPTABCOMB1.MonthSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.DaySLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.YearSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxRelName, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.OpWarnSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Ph1DescSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Ph2DescSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Ph3DescSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Phone1SLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Phone2SLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Phone3SLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FaxSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Ph1ExtSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Ph2ExtSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.Ph3ExtSLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.EMail1SLE, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.EMail2SLE, "Buffer", XCore.Space(0));
        }
        else
        {
            // The padded form is needed for the string seek on ROPN below.
            cAccno1 = XRT.Str2((__Float)nAccno1, 7);
            // Remembers this number so PBLast can restore it after a merge clears the box.
            nLast = nAccno1;
            // The FILE order must be set before seeking, because Seek uses the active order.
            oIvMaster.SetOrder("FILE");
            if ((bool)oIvMaster.Seek(nAccno1, false, false))
            {
                SetProp(oTPTABCOMB1.FNameSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ffirst)));
                SetProp(oTPTABCOMB1.PrefixSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fpref)));
                SetProp(oTPTABCOMB1.MNameSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fmiddle)));
                SetProp(oTPTABCOMB1.LNameSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._flast)));
                SetProp(oTPTABCOMB1.SuffixSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fsuff)));
                SetProp(oTPTABCOMB1.SpouseSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fspouse)));
                SetProp(oTPTABCOMB1.GreetingSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fgreeting)));
                SetProp(oTPTABCOMB1.Addr1SLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._faddr1)));
                SetProp(oTPTABCOMB1.Addr2SLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._faddr2)));
                SetProp(oTPTABCOMB1.CitySLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fcity)));
                SetProp(oTPTABCOMB1.StateSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fstate)));
                SetProp(oTPTABCOMB1.ZipSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fzip)));
                // DToC turns the stored update date into text, and SaveEdits parses it back with
                // CToD when it chooses the later date.
                SetProp(oTPTABCOMB1.FxUpdate, "Buffer", XRT.DToC((__Date)oIvMaster.FIELDGET(FieldSymbols._fupdate)));
                SetProp(oTPTABCOMB1.EmployerSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fcompany)));
                SetProp(oTPTABCOMB1.LookupSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._flookup)));
                SetProp(oTPTABCOMB2.TitleSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ftitle)));
                SetProp(oTPTABCOMB2.OccuSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._focc)));
                SetProp(oTPTABCOMB2.OccuDSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._foccu)));
                // The raw fhano number goes into RelatedSLE, and SaveEdits writes that buffer back
                // to fhano unchanged.
                SetProp(oTPTABCOMB2.RelatedSLE, "Buffer", oIvMaster.FIELDGET(FieldSymbols._fhano));
                SetProp(oTPTABCOMB3.Phone1SLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft1)));
                SetProp(oTPTABCOMB3.Phone2SLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft2)));
                SetProp(oTPTABCOMB3.Phone3SLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft3)));
                SetProp(oTPTABCOMB3.Ph1DescSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft1desc)));
                SetProp(oTPTABCOMB3.Ph2DescSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft2desc)));
                SetProp(oTPTABCOMB3.Ph3DescSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft3desc)));
                SetProp(oTPTABCOMB3.FaxSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ffax)));
                SetProp(oTPTABCOMB3.CellSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fcell)));
                SetProp(oTPTABCOMB3.CarrierSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fcarrier)));
                SetProp(oTPTABCOMB3.Ph1ExtSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft1ext)));
                SetProp(oTPTABCOMB3.Ph2ExtSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft2ext)));
                SetProp(oTPTABCOMB3.Ph3ExtSLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft3ext)));
                SetProp(oTPTABCOMB3.EMail1SLE, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._femail)));
                // The one-letter code is shown as a word. SaveEdits stores only the first letter
                // back, so "Home" returns to "H", and any other code is shown blank.
                if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fahw), "H"))
                {
                    SetProp(oTPTABCOMB1.PrimaryHWSLE, "Buffer", "Home");
                }
                else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fahw), "W"))
                {
                    SetProp(oTPTABCOMB1.PrimaryHWSLE, "Buffer", "Work");
                }
                else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fahw), "M"))
                {
                    SetProp(oTPTABCOMB1.PrimaryHWSLE, "Buffer", "Mail");
                }
                else
                {
                    SetProp(oTPTABCOMB1.PrimaryHWSLE, "Buffer", XCore.Space(0));
                }
                if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fehw), "H"))
                {
                    SetProp(oTPTABCOMB2.SecondaryHWSLE, "Buffer", "Home");
                }
                else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fehw), "W"))
                {
                    SetProp(oTPTABCOMB2.SecondaryHWSLE, "Buffer", "Work");
                }
                else if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fehw), "M"))
                {
                    SetProp(oTPTABCOMB2.SecondaryHWSLE, "Buffer", "Mail");
                }
                else
                {
                    SetProp(oTPTABCOMB2.SecondaryHWSLE, "Buffer", XCore.Space(0));
                }
                // fdob holds the date as text laid out year, month, day. For example, "19850312"
                // gives year "1985", month "03", which is passed to XNum2Month, and day "12".
                SetProp(oTPTABCOMB1.DaySLE, "Buffer", XCore.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fdob), 7, 2));
                SetProp(oTPTABCOMB1.MonthSLE, "Buffer", ZipCodes.Functions.XNum2Month(XCore.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fdob), 5, 2), true));
                SetProp(oTPTABCOMB1.YearSLE, "Buffer", XCore.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fdob), 1, 4));
                // The related person's name is looked up only when fhano is positive; a zero value
                // leaves it blank.
                SetProp(oTPTABCOMB2.FxRelName, "Buffer", oIvMaster.FIELDGET(FieldSymbols._fhano) > 0 ? ZipCodes.Functions.XPersonName((uint)oIvMaster.FIELDGET(FieldSymbols._fhano), oIvMaster, (byte)1) : XCore.Space(0));
                if (__Usual.__InexactEquals(nLoading, 0))
                {
                    // Runs only on the interactive path (nLoading 0), so the second box receives a
                    // suggested duplicate each time a new kept number is loaded.
                    oDCAcc2SLE.ClientNo = FindNextDup();
                }
            }
            else
            {
                // The number is not in MASTER, so the MASTER-backed controls are blanked here; the
                // MASSUP, MASTR2 and ROPN steps below still run.
                SetProp(oTPTABCOMB1.PrefixSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FNameSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.MNameSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.LNameSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.SuffixSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.SpouseSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.GreetingSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.PrimaryHWSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.Addr1SLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.Addr2SLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.CitySLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.StateSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.ZipSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.EmployerSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.LookupSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.MonthSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.DaySLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.YearSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.RelatedSLE, "Buffer", 0);
                SetProp(oTPTABCOMB2.FxRelName, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.SecondaryHWSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.TitleSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.OccuSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.OccuDSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.Phone1SLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.Phone2SLE, "Buffer", XCore.Space(0));
            }
            // MASSUP supplies the OpWarnSLE text; when no row exists the box is blanked.
            oIvMasSup.SetOrder("FILE");
            if ((bool)oIvMasSup.Seek(nAccno1, false, false))
            {
                SetProp(oTPTABCOMB2.OpWarnSLE, "Buffer", XCore.RTrim((string)oIvMasSup.FIELDGET(FieldSymbols._fopwarn)));
            }
            else
            {
                SetProp(oTPTABCOMB2.OpWarnSLE, "Buffer", XCore.Space(0));
            }
            // MASTR2 supplies the employer address and the second e-mail; when no row exists those
            // boxes are blanked.
            oIvMastr2.SetOrder("FILE");
            if ((bool)oIvMastr2.Seek(nAccno1, false, false))
            {
                SetProp(oTPTABCOMB2.EmpAddr1SLE, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._faddr1)));
                SetProp(oTPTABCOMB2.EmpAddr2SLE, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._faddr2)));
                SetProp(oTPTABCOMB2.EmpCitySLE, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._fcity)));
                SetProp(oTPTABCOMB2.EmpStateSLE, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._fstate)));
                SetProp(oTPTABCOMB2.EmpZipSLE, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._fzip)));
                SetProp(oTPTABCOMB3.EMail2SLE, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._femail)));
            }
            else
            {
                SetProp(oTPTABCOMB2.EmpAddr1SLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.EmpAddr2SLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.EmpCitySLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.EmpStateSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.EmpZipSLE, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.EMail2SLE, "Buffer", XCore.Space(0));
            }
            // Counts the consecutive ROPN rows whose oano equals nAccno1. This relies on
            // oIvRopnKsh being on its FILE order, which XPreShow and PBStart set before calling
            // Load1.
            oIvRopnKsh.Seek(cAccno1, false, false);
            while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldSymbols._oano), nAccno1) && !(bool)oIvRopnKsh.EoF)
            {
                nCounter += 1;
                oIvRopnKsh.Skip(1);
            }
            // The count is shown trimmed; for example, 3 formats as "   3" with Str2 and becomes
            // "3".
            SetProp(oTPTABCOMB1.FxCount1, "CurrentText", XCore.AllTrim(XRT.Str2((__Float)nCounter, 4)));
        }
        return true;
    }

    /// <summary>
    /// Fills the removed record's side. Unlike Load1, the unchanged-number shortcut applies only
    /// when nLoading is 0, so nLoading 1 always re-reads the box and clears the side first.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nLoading" })]
    public virtual __Usual Load2(params __Usual[] x)
    {
        __Usual nLoading = Param(x, 0);
        ushort nCounter = 0;

        XRT.Default(ref nLoading, 0);
        if (__Usual.__InexactEquals(nLoading, 0) && __Usual.__InexactEquals(XRT.Val((string)oDCAcc2SLE.TextValue), nAccno2))
        {
            return false;
        }
        nAccno2 = (uint)XRT.Val((string)oDCAcc2SLE.TextValue);
        // The padded form is rebuilt here for the ROPN string seek below and for Load3.
        cAccno2 = XRT.Str2((__Float)nAccno2, 7);
        // A zero number, or the clear request, blanks every Fx control. A nonzero number is then
        // reloaded by the block that follows.
        if (nAccno2 == 0 || __Usual.__InexactEquals(nLoading, 1))
        {
            SetProp(oTPTABCOMB1.FxCount2, "CurrentText", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxPrefix, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxFName, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxMName, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxLName, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxSuffix, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxSpouse, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxGreeting, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxAddr1, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxAddr2, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxCity, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxState, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxZip, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxEmployer, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxLookup, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxRelated, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxRelName1, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB1.FxUpdate1, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxOpWarn, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPhone1, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPhone2, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxEmpAddr1, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxEmpAddr2, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxEmpCity, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxEmpState, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxEmpZip, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxTitle, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxOccu, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB2.FxOccuD, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPh1Desc, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPh2Desc, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPh3Desc, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPhone3, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxFax, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPh1Ext, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPh2Ext, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxPh3Ext, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxEmail1, "Buffer", XCore.Space(0));
            SetProp(oTPTABCOMB3.FxEmail2, "Buffer", XCore.Space(0));
        }
        // Even after a clear request, a nonzero number in the box is loaded again through Load3.
        if (nAccno2 != 0)
        {
            // Sets the order Load3 needs, since Load3 seeks oIvMaster without setting it.
            oIvMaster.SetOrder("FILE");
            Load3();

            // Load3 has already counted ROPN rows; this recount sets the FILE order explicitly and
            // overwrites FxCount2 with its own result.
            nCounter = 0;
            oIvRopnKsh.SetOrder("FILE");
            oIvRopnKsh.Seek(cAccno2, false, false);
            while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldSymbols._oano), nAccno2) && !(bool)oIvRopnKsh.EoF)
            {
                nCounter += 1;
                oIvRopnKsh.Skip(1);
            }
            SetProp(oTPTABCOMB1.FxCount2, "CurrentText", XCore.AllTrim(XRT.Str2((__Float)nCounter, 4)));
        }
        else
        {
            SetProp(oTPTABCOMB1.FxCount2, "CurrentText", XCore.Space(0));
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Fills the Fx controls for nAccno2 from MASTER, MASSUP and MASTR2 and counts its ROPN rows,
    /// without changing any order. Callers set oIvMaster to FILE first. The MASSUP and MASTR2 seeks
    /// use whatever order those handles hold, which Load1 sets to FILE.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Load3(params __Usual[] x)
    {
        if (nAccno2 != 0)
        {
            // Rebuilds the padded form so the ROPN string seek uses the current nAccno2 even when
            // EditChange called in directly.
            cAccno2 = XRT.Str2((__Float)nAccno2, 7);
            if ((bool)oIvMaster.Seek(nAccno2, false, false))
            {
                SetProp(oTPTABCOMB1.FxPrefix, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fpref)));
                SetProp(oTPTABCOMB1.FxFName, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ffirst)));
                SetProp(oTPTABCOMB1.FxMName, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fmiddle)));
                SetProp(oTPTABCOMB1.FxLName, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._flast)));
                SetProp(oTPTABCOMB1.FxSuffix, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fsuff)));
                SetProp(oTPTABCOMB1.FxSpouse, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fspouse)));
                SetProp(oTPTABCOMB1.FxGreeting, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fgreeting)));
                SetProp(oTPTABCOMB1.FxAddr1, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._faddr1)));
                SetProp(oTPTABCOMB1.FxAddr2, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._faddr2)));
                SetProp(oTPTABCOMB1.FxCity, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fcity)));
                SetProp(oTPTABCOMB1.FxState, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fstate)));
                SetProp(oTPTABCOMB1.FxZip, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fzip)));
                // The related number is shown as padded text here, while Load1 puts the raw number
                // into RelatedSLE.
                SetProp(oTPTABCOMB2.FxRelated, "Buffer", XRT.Str2((__Float)oIvMaster.FIELDGET(FieldSymbols._fhano), 7));
                SetProp(oTPTABCOMB1.FxUpdate1, "Buffer", XRT.DToC((__Date)oIvMaster.FIELDGET(FieldSymbols._fupdate)));
                SetProp(oTPTABCOMB3.FxPhone1, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft1)));
                SetProp(oTPTABCOMB3.FxPhone2, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft2)));
                SetProp(oTPTABCOMB3.FxPhone3, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft3)));
                SetProp(oTPTABCOMB3.FxFax, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ffax)));
                SetProp(oTPTABCOMB3.FxCell, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fcell)));
                SetProp(oTPTABCOMB3.FxCarrier, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fcarrier)));
                SetProp(oTPTABCOMB3.FxPh1Desc, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft1desc)));
                SetProp(oTPTABCOMB3.FxPh2Desc, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft2desc)));
                SetProp(oTPTABCOMB3.FxPh3Desc, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft3desc)));
                SetProp(oTPTABCOMB3.FxPh1Ext, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft1ext)));
                SetProp(oTPTABCOMB3.FxPh2Ext, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft2ext)));
                SetProp(oTPTABCOMB3.FxPh3Ext, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ft3ext)));
                SetProp(oTPTABCOMB3.FxEmail1, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._femail)));
                SetProp(oTPTABCOMB1.FxEmployer, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._fcompany)));
                SetProp(oTPTABCOMB1.FxLookup, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._flookup)));
                SetProp(oTPTABCOMB2.FxTitle, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._ftitle)));
                // The same year, month and day split as in Load1, using fdob positions 1 to 4, 5
                // to 6 and 7 to 8.
                SetProp(oTPTABCOMB1.FxDay, "Buffer", XCore.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fdob), 7, 2));
                SetProp(oTPTABCOMB1.FxMonth, "Buffer", ZipCodes.Functions.XNum2Month(XCore.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fdob), 5, 2), true));
                SetProp(oTPTABCOMB1.FxYear, "Buffer", XCore.SubStr3((string)oIvMaster.FIELDGET(FieldSymbols._fdob), 1, 4));
                SetProp(oTPTABCOMB2.FxRelName1, "Buffer", ZipCodes.Functions.XPersonName((uint)oIvMaster.FIELDGET(FieldSymbols._fhano), oIvMaster, (byte)1));
                SetProp(oTPTABCOMB2.FxOccu, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._focc)));
                SetProp(oTPTABCOMB2.FxOccuD, "Buffer", XCore.RTrim((string)oIvMaster.FIELDGET(FieldSymbols._foccu)));
            }
            else
            {
                SetProp(oTPTABCOMB1.FxPrefix, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxFName, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxMName, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxLName, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxSuffix, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxSpouse, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxGreeting, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxAddr1, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxAddr2, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxCity, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxState, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxZip, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxRelated, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxRelName1, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxUpdate1, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPhone1, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPhone2, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPh1Desc, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPh2Desc, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPh3Desc, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPhone3, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxFax, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxCell, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxCarrier, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPh1Ext, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPh2Ext, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxPh3Ext, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxEmail1, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxEmployer, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB1.FxLookup, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxTitle, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxOccu, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxOccuD, "Buffer", XCore.Space(0));
            }
            // A missing MASSUP row blanks FxOpWarn, so text from a previously loaded record does
            // not stay on screen.
            if ((bool)oIvMasSup.Seek(nAccno2, false, false))
            {
                SetProp(oTPTABCOMB2.FxOpWarn, "Buffer", XCore.RTrim((string)oIvMasSup.FIELDGET(FieldSymbols._fopwarn)));
            }
            else
            {
                SetProp(oTPTABCOMB2.FxOpWarn, "Buffer", XCore.Space(0));
            }
            // A missing MASTR2 row blanks the employer address and second e-mail controls in the
            // same way.
            if ((bool)oIvMastr2.Seek(nAccno2, false, false))
            {
                SetProp(oTPTABCOMB2.FxEmpAddr1, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._faddr1)));
                SetProp(oTPTABCOMB2.FxEmpAddr2, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._faddr2)));
                SetProp(oTPTABCOMB2.FxEmpCity, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._fcity)));
                SetProp(oTPTABCOMB2.FxEmpState, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._fstate)));
                SetProp(oTPTABCOMB2.FxEmpZip, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._fzip)));
                SetProp(oTPTABCOMB3.FxEmail2, "Buffer", XCore.RTrim((string)oIvMastr2.FIELDGET(FieldSymbols._femail)));
            }
            else
            {
                SetProp(oTPTABCOMB2.FxEmpAddr1, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxEmpAddr2, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxEmpCity, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxEmpState, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB2.FxEmpZip, "Buffer", XCore.Space(0));
                SetProp(oTPTABCOMB3.FxEmail2, "Buffer", XCore.Space(0));
            }
            // Counts the consecutive ROPN rows whose oano equals nAccno2, starting from the padded
            // string seek.
            int nCounter = 0;
            oIvRopnKsh.Seek(cAccno2, false, false);
            while (__Usual.__InexactEquals(oIvRopnKsh.FIELDGET(FieldSymbols._oano), nAccno2) && !(bool)oIvRopnKsh.EoF)
            {
                nCounter += 1;
                oIvRopnKsh.Skip(1);
            }
            SetProp(oTPTABCOMB1.FxCount2, "CurrentText", XCore.AllTrim(XRT.Str2((__Float)nCounter, 4)));
        }
        else
        {
            // No number is loaded, so only the count is blanked, and the other Fx controls keep
            // their current text.
            SetProp(oTPTABCOMB1.FxCount2, "CurrentText", "");
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Opens the eleven tables into this window's handles in a fixed order and stops at the first
    /// one that fails, returning false. Handles opened before the failure stay assigned, so
    /// XWindowAxit can close them.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual OpenFiles(params __Usual[] x)
    {
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!(bool)oIvMaster.Used)
        {
            // The failed handle is closed here before false is returned, so it does not stay
            // half-open.
            oIvMaster.Close();
            return false;
        }
        oIvMasSup = new XUseFile("MASSUP", "MASSUP", true, false, 7);
        if (!(bool)oIvMasSup.Used)
        {
            oIvMasSup.Close();
            return false;
        }
        oIvCregKsh = new XUseFile("CREG", "CREG", true, false, 7);
        if (!(bool)oIvCregKsh.Used)
        {
            oIvCregKsh.Close();
            return false;
        }
        oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
        if (!(bool)oIvEopnKsh.Used)
        {
            oIvEopnKsh.Close();
            return false;
        }
        oIvGopnKsh = new XUseFile("GOPN", "GOPN", true, false, 7);
        if (!(bool)oIvGopnKsh.Used)
        {
            oIvGopnKsh.Close();
            return false;
        }
        oIvLogHis = new XUseFile("LOGHIS", "LOGHIS", true, false, 7);
        if (!(bool)oIvLogHis.Used)
        {
            oIvLogHis.Close();
            return false;
        }
        oIvNoteKsh = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!(bool)oIvNoteKsh.Used)
        {
            oIvNoteKsh.Close();
            return false;
        }
        oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        if (!(bool)oIvRopnKsh.Used)
        {
            oIvRopnKsh.Close();
            return false;
        }
        oIvVopnKsh = new XUseFile("VOPN", "VOPN", true, false, 7);
        if (!(bool)oIvVopnKsh.Used)
        {
            oIvVopnKsh.Close();
            return false;
        }
        oIvMastr2 = new XUseFile("MASTR2", "MASTR2", true, false, 7);
        if (!(bool)oIvMastr2.Used)
        {
            oIvMastr2.Close();
            return false;
        }
        oIvWopnKsh = new XUseFile("WOPN", "WOPN", true, false, 7);
        if (!(bool)oIvWopnKsh.Used)
        {
            oIvWopnKsh.Close();
            return false;
        }
        // Runs only after all eleven handles are open, since it reads and may recreate the ROPN
        // and EOPN handles.
        OpenFiles2();
        return true;
    }

    /// <summary>
    /// Makes sure ROPN and EOPN have the FILE2 order that DoCombine0's second-number passes use.
    /// When XOrderNo reports 0, the table is closed, XCdxfile rebuilds its index, and the table is
    /// reopened.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual OpenFiles2(params __Usual[] x)
    {
        if (__Usual.__InexactEquals(oIvRopnKsh.XOrderNo("FILE2"), 0))
        {
            oIvRopnKsh.Close();
            // The global ROPN handle opens the same file, so it is closed before the rebuild and
            // replaced with a fresh handle afterwards.
            ZipCodes.Functions.GLOoIVROPNKSH.Close();
            ZipCodes.Functions.XCdxfile("ROPN", (byte)3);
            ZipCodes.Functions.GLOoIVROPNKSH = new XUseFile("ROPN", "ROPN", true, false, 7);
            oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
        }
        if (__Usual.__InexactEquals(oIvEopnKsh.XOrderNo("FILE2"), 0))
        {
            oIvEopnKsh.Close();
            ZipCodes.Functions.XCdxfile("EOPN", (byte)3);
            oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
        }
        return true;
    }

    /// <summary>
    /// Only sets the first box's text to the last kept number; nothing here reloads the side.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLast(params __Usual[] x)
    {
        oDCAcc1SLE.Buffer = nLast;
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs a merge: validate, optionally check itemization, save the merged master data, renumber
    /// the dependent rows, then clear both sides. The controls switch to running mode for the
    /// duration and are restored on every path after validation.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] x)
    {
        // On failed validation focus returns to the first box, and the controls were never
        // switched to running mode.
        if (!(bool)XValidFields())
        {
            oDCAcc1SLE.SetFocus();
            return __Usual._NIL;
        }
        EnableDisableControls(0);
        if (lItemization)
        {
            // XPTD is computed separately for each number over the current cycle, and the results
            // are compared against nItemLevel below.
            __Float r1 = ZipCodes.Functions.XPTD(nAccno1, dCycleStart, ZipCodes.Functions.GLOdCLOSDATE, aCategories, cRefundExp, oIvRopnKsh, oIvEopnKsh);
            __Float r2 = ZipCodes.Functions.XPTD(nAccno2, dCycleStart, ZipCodes.Functions.GLOdCLOSDATE, aCategories, cRefundExp, oIvRopnKsh, oIvEopnKsh);
            // Blocks a merge that would carry a total across nItemLevel. For example, with
            // nItemLevel 200, r1 150 and r2 100, r1 lies between 0 and 200 and the sum of 250
            // reaches 200, so the merge is refused; with r1 250 and r2 0 it is allowed.
            if (((r1 > (__Float)0 && r1 < nItemLevel) || (r2 > (__Float)0 && r2 < nItemLevel)) && r1 + r2 >= nItemLevel)
            {
                ZipCodes.Functions.MsgBox("MERGE DISALLOWED. Cannot change the itemization from before the closing date.\r\n" +
                    XCore.LTrim(XRT.Str2((__Float)nAccno1, 7)) + ":" + XRT.Str3(r1, 12, 2) + "\r\n" +
                    XCore.LTrim(XRT.Str2((__Float)nAccno2, 7)) + ":" + XRT.Str3(r2, 12, 2), "Itemization Change");
                // The controls are restored before leaving, because running mode was already
                // entered.
                EnableDisableControls(1);
                return __Usual._NIL;
            }
        }
        // The writes in SaveEdits and DoCombine0 run between CannotCloseWindow and CanCloseWindow.
        CannotCloseWindow();
        // DoCombine0 runs only when SaveEdits returns true, so when either MASTER record is
        // missing the dependent tables are left unchanged.
        if ((bool)SaveEdits())
        {
            DoCombine0();
        }
        CanCloseWindow();
        // Restores the FILE order on ROPN, because Load1 counts rows under it and a FILE2 pass in
        // DoCombine0 may have left the handle on another order.
        oIvRopnKsh.SetOrder("FILE");
        // Both boxes are zeroed first, so Load1 sees a changed value and Load2 with 1 clears
        // unconditionally, leaving both sides blank.
        oDCAcc1SLE.Buffer = 0;
        oDCAcc2SLE.Buffer = 0;
        Load1(1);
        Load2(1);
        EnableDisableControls(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Before saving, copies the removed record's e-mails, phones, fax and cell into the kept
    /// record's boxes wherever they are empty. FillInEmail and FillInPhones do the placing.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PhoneEmailFill(params __Usual[] x)
    {
        string cDefault = "";

        cDefault = XCore.Upper(XCore.AllTrim((string)GetProp(oTPTABCOMB3.EMail1SLE, "CurrentText")) + "/" + XCore.AllTrim((string)GetProp(oTPTABCOMB3.EMail2SLE, "CurrentText")));

        if (!XRT.Empty(GetProp(oTPTABCOMB3.FxEmail1, "CurrentText")))
        {
            FillInEmail(XCore.AllTrim((string)GetProp(oTPTABCOMB3.FxEmail1, "CurrentText")), cDefault);
        }

        if (!XRT.Empty(GetProp(oTPTABCOMB3.FxEmail2, "CurrentText")))
        {
            FillInEmail(XCore.AllTrim((string)GetProp(oTPTABCOMB3.FxEmail2, "CurrentText")), cDefault);
        }

        // This phone list is built once, before any fill, so it holds only the kept record's own
        // phones and fax, and numbers placed by the calls below are not added to it.
        cDefault = XCore.AllTrim((string)GetProp(oTPTABCOMB3.Phone1SLE, "CurrentText")) + "/" + XCore.AllTrim((string)GetProp(oTPTABCOMB3.Phone2SLE, "CurrentText")) + "/" + XCore.AllTrim((string)GetProp(oTPTABCOMB3.Phone3SLE, "CurrentText")) + "/" + XCore.AllTrim((string)GetProp(oTPTABCOMB3.FaxSLE, "CurrentText"));

        if (!XRT.Empty(GetProp(oTPTABCOMB3.FxPhone1, "CurrentText")))
        {
            // The slot number passed tells FillInPhones which kept slot to try first.
            FillInPhones(1, cDefault, XCore.AllTrim((string)GetProp(oTPTABCOMB3.FxPhone1, "CurrentText")), GetProp(oTPTABCOMB3.FxPh1Desc, "CurrentText"), GetProp(oTPTABCOMB3.FxPh1Ext, "CurrentText"));
        }

        if (!XRT.Empty(GetProp(oTPTABCOMB3.FxPhone2, "CurrentText")))
        {
            FillInPhones(2, cDefault, XCore.AllTrim((string)GetProp(oTPTABCOMB3.FxPhone2, "CurrentText")), GetProp(oTPTABCOMB3.FxPh2Desc, "CurrentText"), GetProp(oTPTABCOMB3.FxPh2Ext, "CurrentText"));
        }

        if (!XRT.Empty(GetProp(oTPTABCOMB3.FxPhone3, "CurrentText")))
        {
            FillInPhones(3, cDefault, XCore.AllTrim((string)GetProp(oTPTABCOMB3.FxPhone3, "CurrentText")), GetProp(oTPTABCOMB3.FxPh3Desc, "CurrentText"), GetProp(oTPTABCOMB3.FxPh3Ext, "CurrentText"));
        }

        // The removed record's fax is copied only when the kept fax box is empty.
        if (XRT.Empty(GetProp(oTPTABCOMB3.FaxSLE, "CurrentText")) && !XRT.Empty(GetProp(oTPTABCOMB3.FxFax, "CurrentText")))
        {
            SetProp(oTPTABCOMB3.FaxSLE, "Buffer", GetProp(oTPTABCOMB3.FxFax, "Buffer"));
        }

        // Cell and carrier move together, so the carrier shown always belongs to the cell number
        // beside it.
        if (XRT.Empty(GetProp(oTPTABCOMB3.CellSLE, "CurrentText")) && !XRT.Empty(GetProp(oTPTABCOMB3.FxCell, "CurrentText")))
        {
            SetProp(oTPTABCOMB3.CellSLE, "Buffer", GetProp(oTPTABCOMB3.FxCell, "Buffer"));
            SetProp(oTPTABCOMB3.CarrierSLE, "Buffer", GetProp(oTPTABCOMB3.FxCarrier, "Buffer"));
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        return __Usual._NIL;
    }

    /// <summary>
    /// Merges record 2 into record 1. Record 2's MASTER fields are saved and the record is deleted
    /// first. Then record 1 takes the screen values and keeps its own non-empty stored fields, and
    /// it fills only the empty ones from record 2. It returns false if either record is not found.
    /// If record 1 is missing, record 2 is left in place.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] x)
    {
        bool lRemove;
        __Array caAddress;
        string cSex = "";
        string cOptions = "";
        string cParty = "";
        string cPctCode = "";
        string cCounty = "";
        string cMuntwp = "";
        string cWard = "";
        string cPct = "";
        string cTract = "";
        string cBlock = "";
        ushort nCong, nSenate, nHouse;
        string cSSN = "";
        string cCandInfo = "";
        string cIDInfo = "";
        string cStId = "";
        string cVotes = "";
        string cPoll = "";

        // Both seeks need the FILE order, and the later seek of record 1 relies on it as well.
        oIvMaster.SetOrder("FILE");
        if (!(bool)oIvMaster.Seek(nAccno1, false, false))
        {
            return false;
        }
        if (!(bool)oIvMaster.Seek(nAccno2, false, false))
        {
            return false;
        }
        // These reads must come before the Delete below, since record 2 is not looked up again
        // after that.
        cSex = (string)oIvMaster.FIELDGET(FieldSymbols._fsex);
        cOptions = (string)oIvMaster.FIELDGET(FieldSymbols._foptions);
        cParty = (string)oIvMaster.FIELDGET(FieldSymbols._fparty);
        cPctCode = (string)oIvMaster.FIELDGET(FieldSymbols._fpctcode);
        cCounty = (string)oIvMaster.FIELDGET(FieldSymbols._fcounty);
        cMuntwp = (string)oIvMaster.FIELDGET(FieldSymbols._fmuntwp);
        cWard = (string)oIvMaster.FIELDGET(FieldSymbols._fward);
        cPct = (string)oIvMaster.FIELDGET(FieldSymbols._fpct);
        cTract = (string)oIvMaster.FIELDGET(FieldSymbols._ftract);
        cBlock = (string)oIvMaster.FIELDGET(FieldSymbols._fblock);
        nCong = (ushort)oIvMaster.FIELDGET(FieldSymbols._fcong);
        nSenate = (ushort)oIvMaster.FIELDGET(FieldSymbols._fsenate);
        nHouse = (ushort)oIvMaster.FIELDGET(FieldSymbols._fhouse);
        cSSN = (string)oIvMaster.FIELDGET(FieldSymbols._fssn);
        cIDInfo = (string)oIvMaster.FIELDGET(FieldSymbols._fidinfo);
        cStId = (string)oIvMaster.FIELDGET(FieldSymbols._fstid);
        cVotes = (string)oIvMaster.FIELDGET(FieldSymbols._fvotes);
        cPoll = (string)oIvMaster.FIELDGET(FieldSymbols._fpoll);
        __Date dRegDate = (__Date)oIvMaster.FIELDGET(FieldSymbols._fregdate);
        __Date dEDate = (__Date)oIvMaster.FIELDGET(FieldSymbols._fedate);
        __Usual uDef1 = oIvMaster.FIELDGET(FieldSymbols._fudef1);
        __Usual uDef2 = oIvMaster.FIELDGET(FieldSymbols._fudef2);
        __Usual uDef3 = oIvMaster.FIELDGET(FieldSymbols._fudef3);
        __Usual uDef4 = oIvMaster.FIELDGET(FieldSymbols._fudef4);
        __Usual uDef5 = oIvMaster.FIELDGET(FieldSymbols._fudef5);

        // Record 2 is locked, deleted and committed before record 1 is locked, so at most one
        // MASTER record is held locked at a time.
        oIvMaster.RecLock();
        oIvMaster.Delete();
        oIvMaster.XReplDT();
        oIvMaster.RecUnLockCommit();

        if (!(bool)oIvMaster.Seek(nAccno1, false, false))
        {
            return false;
        }

        // Record 1 stays locked through every FIELDPUT, including those in SavePhones, until the
        // RecUnLockCommit that follows them.
        oIvMaster.RecLock();

        // Combine stuff

        if (XRT.Empty(GetProp(oTPTABCOMB2.OccuSLE, "Buffer") + GetProp(oTPTABCOMB2.OccuDSLE, "Buffer")))
        {
            // Occupation and its description move as a pair, and only when both kept boxes are
            // empty.
            SetProp(oTPTABCOMB2.OccuSLE, "Buffer", GetProp(oTPTABCOMB2.FxOccu, "Buffer"));
            SetProp(oTPTABCOMB2.OccuDSLE, "Buffer", GetProp(oTPTABCOMB2.FxOccuD, "Buffer"));
        }

        if (XRT.Empty(GetProp(oTPTABCOMB1.EmployerSLE, "Buffer")))
        {
            SetProp(oTPTABCOMB1.EmployerSLE, "Buffer", GetProp(oTPTABCOMB1.FxEmployer, "Buffer"));
        }

        // Must run before SavePhones, so that the merged phone and e-mail boxes are the values
        // written.
        PhoneEmailFill();

        // True only when all five employer-address boxes and EMail2SLE are blank; it decides
        // whether record 1 keeps a MASTR2 row further down.
        lRemove = XRT.Empty(GetProp(oTPTABCOMB2.EmpAddr1SLE, "Buffer") + GetProp(oTPTABCOMB2.EmpAddr2SLE, "Buffer") + GetProp(oTPTABCOMB2.EmpCitySLE, "Buffer")
            + GetProp(oTPTABCOMB2.EmpStateSLE, "Buffer") + GetProp(oTPTABCOMB2.EmpZipSLE, "Buffer") + GetProp(oTPTABCOMB3.EMail2SLE, "Buffer"));

        // For cKey "1", "5" or "15", the lookup field is rebuilt from the name parts with
        // XMakeName. For "2", "4" or "24", it takes the typed lookup text. Other keys leave it
        // unchanged.
        if (XCore.Instr(cKey, "15"))
        {
            oIvMaster.FIELDPUT(FieldSymbols._flookup, ZipCodes.Functions.XMakeName((string)GetProp(oTPTABCOMB1.PrefixSLE, "Buffer"), (string)GetProp(oTPTABCOMB1.FNameSLE, "Buffer"), (string)GetProp(oTPTABCOMB1.MNameSLE, "Buffer"), (string)GetProp(oTPTABCOMB1.LNameSLE, "Buffer"), (string)GetProp(oTPTABCOMB1.SuffixSLE, "Buffer"), (byte)40, (byte)5));
        }
        else if (XCore.Instr(cKey, "24"))
        {
            oIvMaster.FIELDPUT(FieldSymbols._flookup, GetProp(oTPTABCOMB1.LookupSLE, "Buffer"));
        }

        oIvMaster.FIELDPUT(FieldSymbols._fpref, GetProp(oTPTABCOMB1.PrefixSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._ffirst, GetProp(oTPTABCOMB1.FNameSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fmiddle, GetProp(oTPTABCOMB1.MNameSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._flast, GetProp(oTPTABCOMB1.LNameSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fsuff, GetProp(oTPTABCOMB1.SuffixSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fspouse, GetProp(oTPTABCOMB1.SpouseSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fgreeting, GetProp(oTPTABCOMB1.GreetingSLE, "Buffer"));
        // Only the first letter of the shown word is stored, so "Work" becomes "W".
        oIvMaster.FIELDPUT(FieldSymbols._fahw, XCore.SubStr3((string)GetProp(oTPTABCOMB1.PrimaryHWSLE, "Buffer"), 1, 1));
        oIvMaster.FIELDPUT(FieldSymbols._fehw, XCore.SubStr3((string)GetProp(oTPTABCOMB2.SecondaryHWSLE, "Buffer"), 1, 1));
        oIvMaster.FIELDPUT(FieldSymbols._faddr1, GetProp(oTPTABCOMB1.Addr1SLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._faddr2, GetProp(oTPTABCOMB1.Addr2SLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fzip, GetProp(oTPTABCOMB1.ZipSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fcity, GetProp(oTPTABCOMB1.CitySLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fstate, GetProp(oTPTABCOMB1.StateSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fcompany, GetProp(oTPTABCOMB1.EmployerSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._ftitle, GetProp(oTPTABCOMB2.TitleSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._focc, GetProp(oTPTABCOMB2.OccuSLE, "TextValue"));
        oIvMaster.FIELDPUT(FieldSymbols._foccu, GetProp(oTPTABCOMB2.OccuDSLE, "TextValue"));
        oIvMaster.FIELDPUT(FieldSymbols._fhano, GetProp(oTPTABCOMB2.RelatedSLE, "Buffer"));
        // Rebuilds fdob as year, then month number, then day, which is the layout Load1 reads back
        // by position, so the month part must occupy two characters.
        oIvMaster.FIELDPUT(FieldSymbols._fdob, GetProp(oTPTABCOMB1.YearSLE, "Buffer") + (__Usual)ZipCodes.Functions.XMonth2Num((string)GetProp(oTPTABCOMB1.MonthSLE, "Buffer")) + GetProp(oTPTABCOMB1.DaySLE, "Buffer"));

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fsex)) && !XRT.Empty(cSex))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fsex, cSex);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._foptions)) && !XRT.Empty(cOptions))
        {
            oIvMaster.FIELDPUT(FieldSymbols._foptions, cOptions);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fparty)) && !XRT.Empty(cParty))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fparty, cParty);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fcounty)) && !XRT.Empty(cCounty))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fcounty, cCounty);
        }

        // Precinct code, municipality, ward and precinct are copied as one group, and only when
        // all four are blank on record 1 while record 2 has at least one.
        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fpctcode) + oIvMaster.FIELDGET(FieldSymbols._fmuntwp) + oIvMaster.FIELDGET(FieldSymbols._fward) + oIvMaster.FIELDGET(FieldSymbols._fpct))
            && !XRT.Empty(cPctCode + cMuntwp + cWard + cPct))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fpctcode, cPctCode);
            oIvMaster.FIELDPUT(FieldSymbols._fmuntwp, cMuntwp);
            oIvMaster.FIELDPUT(FieldSymbols._fward, cWard);
            oIvMaster.FIELDPUT(FieldSymbols._fpct, cPct);
        }

        // Tract and block are copied as a pair under the same all-blank rule.
        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._ftract) + oIvMaster.FIELDGET(FieldSymbols._fblock)) && !XRT.Empty(cTract + cBlock))
        {
            oIvMaster.FIELDPUT(FieldSymbols._ftract, cTract);
            oIvMaster.FIELDPUT(FieldSymbols._fblock, cBlock);
        }

        // The sum tests for all three numbers being zero. For example, record 1 with 0, 0, 0 and
        // record 2 with 12, 5, 0 copies all three values.
        if (__Usual.__InexactEquals(oIvMaster.FIELDGET(FieldSymbols._fcong) + oIvMaster.FIELDGET(FieldSymbols._fsenate) + oIvMaster.FIELDGET(FieldSymbols._fhouse), 0)
            && nCong + nSenate + nHouse != 0)
        {
            oIvMaster.FIELDPUT(FieldSymbols._fcong, nCong);
            oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSenate);
            oIvMaster.FIELDPUT(FieldSymbols._fhouse, nHouse);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fssn)) && !XRT.Empty(cSSN))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fssn, cSSN);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fidinfo)) && !XRT.Empty(cIDInfo))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fidinfo, cIDInfo);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fstid)) && !XRT.Empty(cStId))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fstid, cStId);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fvotes)) && !XRT.Empty(cVotes))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fvotes, cVotes);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fpoll)) && !XRT.Empty(cPoll))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fpoll, cPoll);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fregdate)) && !XRT.Empty(dRegDate))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fregdate, dRegDate);
        }

        // Keeps the earlier non-empty date. For example, record 1 with a later date and record 2
        // with an earlier one ends with record 2's date, and an empty date on record 1 takes
        // record 2's.
        if (!XRT.Empty(dEDate) && (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fedate)) || dEDate < (__Date)oIvMaster.FIELDGET(FieldSymbols._fedate)))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fedate, dEDate);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fudef1)) && !XRT.Empty(uDef1))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fudef1, uDef1);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fudef2)) && !XRT.Empty(uDef2))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fudef2, uDef2);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fudef3)) && !XRT.Empty(uDef3))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fudef3, uDef3);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fudef4)) && !XRT.Empty(uDef4))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fudef4, uDef4);
        }

        if (XRT.Empty(oIvMaster.FIELDGET(FieldSymbols._fudef5)) && !XRT.Empty(uDef5))
        {
            oIvMaster.FIELDPUT(FieldSymbols._fudef5, uDef5);
        }

        // The address is parsed into seven parts and stored upper-cased, and only when at least
        // one address line has text. With both lines blank, the parsed fields keep their old
        // values.
        if (!XRT.Empty(GetProp(oTPTABCOMB1.Addr1SLE, "Buffer") + GetProp(oTPTABCOMB1.Addr2SLE, "Buffer")))
        {
            caAddress = ZipCodes.Functions.SepAddr((string)GetProp(oTPTABCOMB1.Addr1SLE, "Buffer"), (string)GetProp(oTPTABCOMB1.Addr2SLE, "Buffer"));
            oIvMaster.FIELDPUT(FieldSymbols._fhousenum, XCore.Upper((string)caAddress[0]));
            oIvMaster.FIELDPUT(FieldSymbols._fhsuffix, XCore.Upper((string)caAddress[1]));
            oIvMaster.FIELDPUT(FieldSymbols._fstrdir, XCore.Upper((string)caAddress[2]));
            oIvMaster.FIELDPUT(FieldSymbols._fstreet, XCore.Upper((string)caAddress[3]));
            oIvMaster.FIELDPUT(FieldSymbols._fstrtype, XCore.Upper((string)caAddress[4]));
            oIvMaster.FIELDPUT(FieldSymbols._fstrpost, XCore.Upper((string)caAddress[5]));
            oIvMaster.FIELDPUT(FieldSymbols._fapt, XCore.Upper((string)caAddress[6]));
        }

        // Stores the later of the two shown update dates, each parsed back from the text that
        // Load1 and Load3 produced with DToC.
        oIvMaster.FIELDPUT(FieldSymbols._fupdate, XRT.Max(XRT.CToD((string)GetProp(oTPTABCOMB1.FxUpdate, "Buffer")), XRT.CToD((string)GetProp(oTPTABCOMB1.FxUpdate1, "Buffer"))));

        SavePhones();

        oIvMaster.RecUnLockCommit();

        oIvMasSup.SetOrder("FILE");
        // Record 2's candidate info is kept so it can fill record 1's blank field, and then record
        // 2's MASSUP row is deleted.
        if ((bool)oIvMasSup.Seek(nAccno2, false, false))
        {
            cCandInfo = (string)oIvMasSup.FIELDGET(FieldSymbols._fcandinfo);
            oIvMasSup.RecLock();
            oIvMasSup.Delete();
            oIvMasSup.XReplDT();
            oIvMasSup.RecUnLockCommit();
        }

        if ((bool)oIvMasSup.Seek(nAccno1, false, false))
        {
            oIvMasSup.RecLock();
            // The values are joined as strings, so the result is empty only when the warning, the
            // carried candidate info and the three stored MASSUP fields are all blank; in that
            // case the row is deleted.
            if (XRT.Empty(GetProp(oTPTABCOMB2.OpWarnSLE, "Buffer") + (__Usual)cCandInfo + oIvMasSup.FIELDGET(FieldSymbols._fsponsor) + oIvMasSup.FIELDGET(FieldSymbols._fwebsite) + oIvMasSup.FIELDGET(FieldSymbols._femailoe)))
            {
                oIvMasSup.Delete();
            }
            else
            {
                oIvMasSup.FIELDPUT(FieldSymbols._fopwarn, GetProp(oTPTABCOMB2.OpWarnSLE, "Buffer"));
                if (XRT.Empty(oIvMasSup.FIELDGET(FieldSymbols._fcandinfo)) && !XRT.Empty(cCandInfo))
                {
                    oIvMasSup.FIELDPUT(FieldSymbols._fcandinfo, cCandInfo);
                }
            }
            oIvMasSup.XReplDT();
            oIvMasSup.RecUnLockCommit();
        }
        else if (!XRT.Empty(GetProp(oTPTABCOMB2.OpWarnSLE, "Buffer") + (__Usual)cCandInfo))
        {
            oIvMasSup.LockAppend();
            oIvMasSup.FIELDPUT(FieldSymbols._fano, nAccno1);
            oIvMasSup.XReplQ();
            oIvMasSup.FIELDPUT(FieldSymbols._fopwarn, GetProp(oTPTABCOMB2.OpWarnSLE, "Buffer"));
            oIvMasSup.FIELDPUT(FieldSymbols._fcandinfo, cCandInfo);
            oIvMasSup.XReplDT();
            oIvMasSup.RecUnLockCommit();
        }

        // A second seek deletes a MASSUP row for record 2 if one is still found at this point.
        if ((bool)oIvMasSup.Seek(nAccno2, false, false))
        {
            oIvMasSup.RecLock();
            oIvMasSup.Delete();
            oIvMasSup.XReplDT();
            oIvMasSup.RecUnLockCommit();
        }

        // If the row is found and lRemove is false, it stays locked and the block below writes and
        // commits it.
        if ((bool)oIvMastr2.Seek(nAccno1, false, false))
        {
            oIvMastr2.RecLock();
            if (lRemove)
            {
                oIvMastr2.Delete();
                oIvMastr2.XReplDT();
                oIvMastr2.RecUnLockCommit();
            }
        }
        else
        {
            // With no MASTR2 row and employer data present, a row keyed by nAccno1 is appended,
            // and the block below fills it.
            if (!lRemove)
            {
                oIvMastr2.LockAppend();
                oIvMastr2.FIELDPUT(FieldSymbols._fano, nAccno1);
                oIvMastr2.XReplQ();
            }
        }

        // Shared by the found and the appended cases; it writes the employer address and second
        // e-mail, then commits.
        if (!lRemove)
        {
            oIvMastr2.FIELDPUT(FieldSymbols._faddr1, GetProp(oTPTABCOMB2.EmpAddr1SLE, "Buffer"));
            oIvMastr2.FIELDPUT(FieldSymbols._faddr2, GetProp(oTPTABCOMB2.EmpAddr2SLE, "Buffer"));
            oIvMastr2.FIELDPUT(FieldSymbols._fcity, GetProp(oTPTABCOMB2.EmpCitySLE, "Buffer"));
            oIvMastr2.FIELDPUT(FieldSymbols._fstate, GetProp(oTPTABCOMB2.EmpStateSLE, "Buffer"));
            oIvMastr2.FIELDPUT(FieldSymbols._fzip, GetProp(oTPTABCOMB2.EmpZipSLE, "Buffer"));
            oIvMastr2.FIELDPUT(FieldSymbols._femail, GetProp(oTPTABCOMB3.EMail2SLE, "Buffer"));
            oIvMastr2.XReplDT();
            oIvMastr2.RecUnLockCommit();
        }

        // The removed record's MASTR2 row is deleted last, after its values have already been
        // shown on screen and merged.
        if ((bool)oIvMastr2.Seek(nAccno2, false, false))
        {
            oIvMastr2.RecLock();
            oIvMastr2.Delete();
            oIvMastr2.XReplDT();
            oIvMastr2.RecUnLockCommit();
        }

        return true;
    }

    /// <summary>
    /// Writes the phone, fax, cell, carrier and first e-mail boxes into oIvMaster's current record.
    /// The caller must have that record positioned and locked, as SaveEdits does. Description and
    /// extension are stored only for a slot that has a number; a blank number blanks both.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SavePhones(params __Usual[] x)
    {
        oIvMaster.FIELDPUT(FieldSymbols._ft1, GetProp(oTPTABCOMB3.Phone1SLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._ft2, GetProp(oTPTABCOMB3.Phone2SLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._ft3, GetProp(oTPTABCOMB3.Phone3SLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._ffax, GetProp(oTPTABCOMB3.FaxSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fcell, GetProp(oTPTABCOMB3.CellSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._fcarrier, GetProp(oTPTABCOMB3.CarrierSLE, "Buffer"));
        oIvMaster.FIELDPUT(FieldSymbols._femail, GetProp(oTPTABCOMB3.EMail1SLE, "Buffer"));
        if (!XRT.Empty(GetProp(oTPTABCOMB3.Phone1SLE, "Buffer")))
        {
            oIvMaster.FIELDPUT(FieldSymbols._ft1desc, GetProp(oTPTABCOMB3.Ph1DescSLE, "Buffer"));
            oIvMaster.FIELDPUT(FieldSymbols._ft1ext, GetProp(oTPTABCOMB3.Ph1ExtSLE, "Buffer"));
        }
        else
        {
            oIvMaster.FIELDPUT(FieldSymbols._ft1desc, XCore.Space(0));
            oIvMaster.FIELDPUT(FieldSymbols._ft1ext, XCore.Space(0));
        }
        if (!XRT.Empty(GetProp(oTPTABCOMB3.Phone2SLE, "Buffer")))
        {
            oIvMaster.FIELDPUT(FieldSymbols._ft2desc, GetProp(oTPTABCOMB3.Ph2DescSLE, "Buffer"));
            oIvMaster.FIELDPUT(FieldSymbols._ft2ext, GetProp(oTPTABCOMB3.Ph2ExtSLE, "Buffer"));
        }
        else
        {
            oIvMaster.FIELDPUT(FieldSymbols._ft2desc, XCore.Space(0));
            oIvMaster.FIELDPUT(FieldSymbols._ft2ext, XCore.Space(0));
        }
        if (!XRT.Empty(GetProp(oTPTABCOMB3.Phone3SLE, "Buffer")))
        {
            oIvMaster.FIELDPUT(FieldSymbols._ft3desc, GetProp(oTPTABCOMB3.Ph3DescSLE, "Buffer"));
            oIvMaster.FIELDPUT(FieldSymbols._ft3ext, GetProp(oTPTABCOMB3.Ph3ExtSLE, "Buffer"));
        }
        else
        {
            oIvMaster.FIELDPUT(FieldSymbols._ft3desc, XCore.Space(0));
            oIvMaster.FIELDPUT(FieldSymbols._ft3ext, XCore.Space(0));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Prepares the window before it is shown. It returns false with a message on a failed password
    /// check, when other windows are open, or when a table fails to open. Otherwise it resets the
    /// state, reads the itemization setting, clears both sides and shows the controls for the
    /// current key.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        if (!ZipCodes.Functions.XPassWord(this, 74))
        {
            ZipCodes.Functions.MsgBox("Couldn't process password");
            return false;
        }
        if (CheckOpenWindows() == false)
        {
            ZipCodes.Functions.MsgBox("Open windows");
            return false;
        }
        if (!(bool)OpenFiles())
        {
            ZipCodes.Functions.MsgBox("Couldn't open some of the files");
            return false;
        }
        this.Pointer = new VO.Pointer(5);
        this.Caption = "Combine " + ZipCodes.Functions.XSayKey(cKey) + " Records";
        oDCAcc1SLE.Tip = cKey;
        oDCAcc1SLE.DescCtrl = oDCName1SLE;
        oDCAcc1SLE.ClientNo = 0;
        oDCAcc2SLE.Tip = cKey;
        oDCAcc2SLE.DescCtrl = oDCName2SLE;
        oDCAcc2SLE.ClientNo = 0;
        // Resets both numbers and their string forms, so no record from an earlier use of the
        // window stays loaded.
        nLast = 0;
        nAccno1 = 0;
        nAccno2 = 0;
        cAccno1 = XCore.Space(0);
        cAccno2 = XCore.Space(0);
        oDCFxHelp.Buffer = "";
        oDCProgressBar.Hide();
        // Every entry box reports into the same help text control.
        oDCAcc1SLE.ParentFx = oDCFxHelp;
        oDCName1SLE.ParentFx = oDCFxHelp;
        oDCAcc2SLE.ParentFx = oDCFxHelp;
        oDCName2SLE.ParentFx = oDCFxHelp;

        // True when the character at position 154 of the branch setting field is "Y" or "N",
        // because Instr tests that the character occurs in "YN".
        this.lItemization = XCore.Instr(XCore.SubStr3((string)ZipCodes.Functions.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20mscdef), 154, 1), "YN");
        InitItemize();
        dCycleStart = ZipCodes.Functions.XCycleStart(ZipCodes.Functions.XDateToday());
        // Sets the order that Load1 uses when it counts ROPN rows.
        oIvRopnKsh.SetOrder("FILE");
        // nAccno1 was just zeroed, so Load1 stops at its unchanged-number check unless the box
        // already holds a nonzero number; Load2 with 1 always re-reads its box and clears the
        // side.
        Load1(1);
        Load2(1);
        // Key "1" shows the birth date controls on both sides and relabels the employer box.
        if (XRT.__StringEquals(cKey, "1"))
        {
            SetProp(oTPTABCOMB1.EmployerFx, "Caption", "Employer");
            SetProp(oTPTABCOMB1.EmployerSLE, "TextLimit", 40);
            SetProp(oTPTABCOMB1.EmployerSLE, "ParentMs", "Enter the Employer");
            XRT.Send(oTPTABCOMB1.MonthSLE, "Show");
            XRT.Send(oTPTABCOMB1.DaySLE, "Show");
            XRT.Send(oTPTABCOMB1.YearSLE, "Show");
            XRT.Send(oTPTABCOMB1.FxMonth, "Show");
            XRT.Send(oTPTABCOMB1.FxDay, "Show");
            XRT.Send(oTPTABCOMB1.FxYear, "Show");
            XRT.Send(oTPTABCOMB1.BirthdayPB, "Show");
        }
        // Key "2" relabels the employer box as the company and shows the lookup controls on both
        // sides.
        if (XRT.__StringEquals(cKey, "2"))
        {
            SetProp(oTPTABCOMB1.EmployerFx, "Caption", "Company");
            SetProp(oTPTABCOMB1.EmployerSLE, "ParentMs", "Enter the Organization name");
            XRT.Send(oTPTABCOMB1.LookupFx, "Show");
            XRT.Send(oTPTABCOMB1.FxLookup, "Show");
            XRT.Send(oTPTABCOMB1.LookupPB, "Show");
            XRT.Send(oTPTABCOMB1.LookupSLE, "Show");
        }
        this.Pointer = new VO.Pointer(6);
        oDCName1SLE.SetFocus();
        return true;
    }

    /// <summary>
    /// Checks the pair before a merge: the numbers must differ and both must be nonzero. Key "1"
    /// also requires matching last names, and key "2" asks the user to confirm.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] x)
    {
        string cMessage = "";

        // Equality is tested first, so two zero numbers produce the "must be different" message
        // rather than the zero message.
        if (nAccno2 == nAccno1)
        {
            ZipCodes.Functions.MsgBox("File numbers must be different ....", this.Caption, 16u);
            return false;
        }
        else if (nAccno1 == 0 || nAccno2 == 0)
        {
            ZipCodes.Functions.MsgBox("You can only combine TWO valid accounts ....", this.Caption, 16u);
            return false;
        }
        if (XRT.__StringEquals(cKey, "1"))
        {
            // The names are compared upper-cased and trimmed, so "Smith " and "SMITH" match.
            if (XCore.Upper(XCore.RTrim((string)GetProp(oTPTABCOMB1.LNameSLE, "Currenttext"))) != XCore.Upper(XCore.RTrim((string)GetProp(oTPTABCOMB1.FxLName, "Currenttext"))))
            {
                ZipCodes.Functions.MsgBox("Cannot combine two records with different last names.  (" + XCore.RTrim(XCore.Upper((string)GetProp(oTPTABCOMB1.LNameSLE, "Currenttext"))) + "-" + XCore.RTrim(XCore.Upper((string)GetProp(oTPTABCOMB1.FxLName, "Currenttext"))) + ")  This could be a mistake.  Either make the last names match or try again.", "Possible error");
                return false;
            }
        }
        if (XRT.__StringEquals(cKey, "2"))
        {
            // Shows both names from the lookup controls, so the user confirms which record is kept
            // and which is removed.
            cMessage = "KEEP: " + XCore.RTrim((string)oDCName1SLE.Buffer) + "\r\nREMOVE: " + XCore.RTrim((string)oDCName2SLE.Buffer);
            cMessage += "\r\n\r\nAre you sure you want to combine these two?";
            if (!ZipCodes.Functions.YesNoBox(cMessage))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Closes every handle that OpenFiles assigned. The null checks cover an open that stopped
    /// partway, where later handles were never created.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        if (oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }
        if (oIvCregKsh != null)
        {
            oIvCregKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvGopnKsh != null)
        {
            oIvGopnKsh.Close();
        }
        if (oIvLogHis != null)
        {
            oIvLogHis.Close();
        }
        if (oIvNoteKsh != null)
        {
            oIvNoteKsh.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }
        if (oIvWopnKsh != null)
        {
            oIvWopnKsh.Close();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Exposes the help text and the tab pages as usual values for callers that use late binding.
    /// </summary>
    public virtual __Usual FxHelp
    {
        get { return oDCFxHelp; }
    }

    public virtual __Usual TabComb1
    {
        get { return oTPTABCOMB1; }
    }

    public virtual __Usual TabComb2
    {
        get { return oTPTABCOMB2; }
    }

    public virtual __Usual TabComb3
    {
        get { return oTPTABCOMB3; }
    }
}
