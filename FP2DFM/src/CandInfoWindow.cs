/*
 * Lets the user pick a candidate client and edit that candidate's details, which are kept as one
 * fixed-width string. The string holds a 12-character ID, a 2-character state, 3-character office,
 * district and jurisdiction codes, a type flag (F or N), an oppose/support flag (O or S), and the
 * name from column 26 on. XPreShow opens the MASTER file and calls SetCandInfo to unpack the
 * string given to InitValues into the controls. Picking another client reloads the string from
 * GLOoIVMASSUP through SetCandInfo(true), while EnableDisableControls enables, disables or blanks
 * the fields. SaveEdits packs the fields back through SaveCandInfo, writes Candidate and CandStr
 * on the parent window and closes; XWindowAxit closes the file.
 */
using System;
using XSharp;
public partial class CandInfoWindow : XDataWindowModal
{
    protected XClientNameSLE oDCClientSLE = null;
    protected XTextSLE oDCCandFNameSLE = null;
    protected XTextSLE oDCCandMNameSLE = null;
    protected XTextSLE oDCCandLNameSLE = null;
    protected XTextSLE oDCCandSuffixSLE = null;
    protected XTextSLE oDCCandIDSLE = null;
    protected XCheckBox10Bold oDCFedCBX = null;
    protected XCheckBox10Bold oDCStateCBX = null;
    protected XArraySLE oDCOfficeSLE = null;
    protected XCheckBox10 oDCOpposeCBX = null;
    protected XArraySLE oDCJurisSLE = null;
    protected XStateSLE oDCCandStSLE = null;
    protected XTextSLE oDCDistrictSLE = null;
    protected XPushButton oCCPBCancel = null;
    protected XHelpText oDCFxHelp = null;
    protected XPushButton oCCPBSave = null;
    protected XFixedText10Bold oDCCandIDFx = null;
    protected XFixedText10Bold oDCOfficeFx = null;
    protected XFixedText10Bold oDCJurisFx = null;
    protected XFixedText10Bold oDCCandStFx = null;
    protected XFixedText10Bold oDCDistrictFx = null;
    protected XFixedText10Bold oDCCandRecFx = null;
    protected XFixedText10Bold oDCCCandidateFx = null;
    protected XFixedText10Bold oDCCandNameFx = null;
    protected XFixedText10 oDCFirstFx = null;
    protected XFixedText10 oDCMiddleFx = null;
    protected XFixedText10 oDCLastFx = null;
    protected XFixedText10 oDCSuffixFx = null;
    /// <summary>
    /// MASTER file opened in XPreShow and closed in XWindowAxit.
    /// </summary>
    private XUseFile oIvMaster;

    /// <summary>
    /// True once state mode has enabled the jurisdiction field and loaded its lists, so a second
    /// click on the state box does not reload them.
    /// </summary>
    private bool lStateCand = false;
    /// <summary>
    /// Set by InitValues; when true, XPreShow disables the client field so the candidate cannot be
    /// changed.
    /// </summary>
    private bool lDisableClient = false;
    private uint nCandidate = 0;
    /// <summary>
    /// Packed candidate string, rebuilt by SaveCandInfo and unpacked by SetCandInfo.
    /// </summary>
    private string cCandStr = "";
    /// <summary>
    /// State and type from the last SetCandInfo call, used to decide whether the office and
    /// jurisdiction lists must be reloaded.
    /// </summary>
    private string cRCandSt = "";
    private string cRCandType = "";
    /// <summary>
    /// Keeps the federal and state boxes mutually exclusive, then enables the fields if either box
    /// is checked, or blanks and disables everything if both are clear.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oControlEvent" })]
    public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] x)
    {
        int _x = x != null ? x.Length : 0;
        XSharp.__Usual oControlEvent = (_x >= 1) ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual _this = XSharp.__Usual.ToObject(oControlEvent) != null ? XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control") : default(XSharp.__Usual);
        VO.Control oControl = (VO.Control)XSharp.__Usual.ToObject(_this);
        base.ButtonClick(new XSharp.__Usual[] { oControlEvent });
        if ((bool)SkipEdit)
            return XSharp.__Usual._NIL;
        if (oControl.NameSym == SymbolTable._fedcbx)
        {
            if (XSharp.__Usual.__InexactEquals(oDCFedCBX.Checked, true))
            {
                // Federal mode turns off state mode and empties the jurisdiction, since that field
                // is only used for state candidates.
                oDCStateCBX.Checked = false;
                oDCJurisFx.Disable();
                oDCJurisSLE.Disable();
                oDCJurisSLE.Buffer = XSharp.Core.Functions.Space(0);
                lStateCand = false;
            }
        }
        else if (oControl.NameSym == SymbolTable._statecbx)
        {
            if (XSharp.__Usual.__InexactEquals(oDCStateCBX.Checked, true))
            {
                oDCFedCBX.Checked = false;
                // Lists are loaded only on the switch into state mode, using the state currently
                // typed, with type "N".
                if (!lStateCand)
                {
                    oDCJurisSLE.Enable();
                    oDCJurisFx.Enable();
                    ZipCodes.Functions.XSetJuris((string)oDCCandStSLE.Buffer, "N", oDCJurisSLE);
                    ZipCodes.Functions.XSetOffice((string)oDCCandStSLE.Buffer, "N", oDCOfficeSLE);
                }
                lStateCand = true;
            }
        }
        if (XSharp.__Usual.__InexactEquals(oDCFedCBX.Checked, true) || XSharp.__Usual.__InexactEquals(oDCStateCBX.Checked, true))
        {
            this.EnableDisableControls(1, false);
        }
        else
        {
            // Clearing both boxes blanks every field, the client included, and sets nCandidate to
            // 0, so SaveEdits will then write an empty candidate.
            this.EnableDisableControls(0, true);
        }
        return XSharp.__Usual._NIL;
    }
    /// <summary>
    /// When the client field changes, reads the candidate number from GLOoIVMASTER, shows it
    /// right-aligned in 7 characters and loads that candidate's stored info.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oControlEvent" })]
    public override XSharp.__Usual EditChange(params XSharp.__Usual[] x)
    {
        int _x = x != null ? x.Length : 0;
        XSharp.__Usual oControlEvent = (_x >= 1) ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual _this = XSharp.__Usual.ToObject(oControlEvent) != null ? XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control") : default(XSharp.__Usual);
        object oControl = XSharp.__Usual.ToObject(_this);
        base.EditChange(new XSharp.__Usual[] { oControlEvent });
        if (lSkipEdit)
            return XSharp.__Usual._NIL;
        if ((XSharp.__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._clientsle)
        {
            this.nCandidate = (uint)ZipCodes.Functions.GLOoIVMASTER.FIELDGET((XSharp.__Usual)SymbolTable._fano);
            oDCCCandidateFx.CurrentText = XSharp.RT.Functions.Str2(nCandidate, 7);
            // Runs before the blank check, so if the client text is empty the fields it just
            // filled are cleared again by EnableDisableControls(0, true).
            this.SetCandInfo(true);
            if (!XSharp.RT.Functions.Empty(oDCClientSLE.TextValue))
            {
                this.EnableDisableControls(1, false);
            }
            else
            {
                this.EnableDisableControls(0, true);
            }
        }
        return XSharp.__Usual._NIL;
    }
    /// <summary>
    /// Acts only when a field loses focus: a changed client reloads the candidate, and a changed
    /// state reloads the office and jurisdiction lists.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oEditFocusChangeEvent" })]
    public override XSharp.__Usual EditFocusChange(params XSharp.__Usual[] x)
    {
        int _x = x != null ? x.Length : 0;
        XSharp.__Usual oEditFocusChangeEvent = (_x >= 1) ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual _this = XSharp.__Usual.ToObject(oEditFocusChangeEvent) != null ? XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "Control") : default(XSharp.__Usual);
        VO.Control oControl = (VO.Control)XSharp.__Usual.ToObject(_this);
        base.EditFocusChange(new XSharp.__Usual[] { oEditFocusChangeEvent });
        if ((bool)(XSharp.__Usual)!XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            if (oControl.NameSym == SymbolTable._clientsle)
            {
                // Skips the reload when the same client is left, so edits in the other fields are
                // not overwritten.
                if (XSharp.__Usual.__InexactNotEquals(oDCClientSLE.ClientNo, nCandidate))
                {
                    nCandidate = (uint)oDCClientSLE.ClientNo;
                    if (!XSharp.RT.Functions.Empty(oDCClientSLE.TextValue))
                    {
                        EnableDisableControls(1, false);
                        SetCandInfo(true);
                    }
                    else
                    {
                        EnableDisableControls(0, true);
                    }
                }
            }
            else if (oControl.NameSym == SymbolTable._candstsle)
            {
                // Compares with the remembered state so the lists are rebuilt only when the state
                // actually changed; federal candidates keep their lists.
                if (XSharp.__Usual.__InexactNotEquals(cRCandSt, oDCCandStSLE.Buffer))
                {
                    cRCandSt = (string)oDCCandStSLE.Buffer;
                    if (lStateCand)
                    {
                        ZipCodes.Functions.XSetJuris((string)oDCCandStSLE.Buffer, "N", oDCJurisSLE);
                        ZipCodes.Functions.XSetOffice((string)oDCCandStSLE.Buffer, "N", oDCOfficeSLE);
                    }
                }
            }
        }
        return XSharp.__Usual._NIL;
    }
    /// <summary>
    /// nParAct 1 enables the candidate fields and any other value disables them; lBlank true first
    /// clears all fields, both boxes and nCandidate. The client field and oppose box are never
    /// enabled or disabled here.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "nParAct", "lBlank" })]
    public virtual XSharp.__Usual EnableDisableControls(params XSharp.__Usual[] x)
    {
        int _x = x != null ? x.Length : 0;
        XSharp.__Usual nParAct = (_x >= 1) ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual lBlank = (_x >= 2) ? x[1] : XSharp.__Usual._NIL;
        try
        {
            XSharp.RT.Functions.Default(ref lBlank, false);
            if (XSharp.__Usual.__InexactEquals(lBlank, true))
            {
                this.nCandidate = 0;
                oDCFedCBX.Checked = false;
                oDCStateCBX.Checked = false;
                oDCCandFNameSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCCandMNameSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCCandLNameSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCCandSuffixSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCCandIDSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCOfficeSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCJurisSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCDistrictSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCCandStSLE.Buffer = XSharp.Core.Functions.Space(0);
                // The client field is cleared too, so blanking also drops the selected candidate.
                oDCClientSLE.Buffer = XSharp.Core.Functions.Space(0);
            }
            if (XSharp.__Usual.__InexactEquals(nParAct, 1))
            {
                oDCFedCBX.Enable();
                oDCStateCBX.Enable();
                oDCCandFNameSLE.Enable();
                oDCCandMNameSLE.Enable();
                oDCCandLNameSLE.Enable();
                oDCCandSuffixSLE.Enable();
                oDCFirstFx.Enable();
                oDCMiddleFx.Enable();
                oDCLastFx.Enable();
                oDCSuffixFx.Enable();
                oDCCandIDSLE.Enable();
                oDCOfficeSLE.Enable();
                // Jurisdiction is enabled only in state mode; in federal mode it stays disabled.
                if (oDCStateCBX.Checked)
                {
                    oDCJurisSLE.Enable();
                    oDCJurisFx.Enable();
                }
                oDCDistrictSLE.Enable();
                oDCCandStSLE.Enable();
            }
            else
            {
                oDCFedCBX.Disable();
                oDCStateCBX.Disable();
                oDCCandFNameSLE.Disable();
                oDCCandMNameSLE.Disable();
                oDCCandLNameSLE.Disable();
                oDCCandSuffixSLE.Disable();
                oDCFirstFx.Disable();
                oDCMiddleFx.Disable();
                oDCLastFx.Disable();
                oDCSuffixFx.Disable();
                oDCCandIDSLE.Disable();
                oDCOfficeSLE.Disable();
                oDCJurisSLE.Disable();
                oDCDistrictSLE.Disable();
                oDCCandStSLE.Disable();
            }
        }
        finally
        {
            // Copies the possibly defaulted lBlank back into the caller's argument array, as a
            // by-reference parameter would be.
            if (_x >= 2)
                x[1] = lBlank;
        }
        return XSharp.__Usual._NIL;
    }
    /// <summary>
    /// Stores the candidate number, packed string and client-disable flag that XPreShow and
    /// SetCandInfo(false) read, so this has to run before XPreShow.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "nCandidate", "cCandStr", "lDisable" })]
    public virtual XSharp.__Usual InitValues(params XSharp.__Usual[] x)
    {
        int _x = x != null ? x.Length : 0;
        XSharp.__Usual nCandidate = (_x >= 1) ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual cCandStr = (_x >= 2) ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual lDisable = (_x >= 3) ? x[2] : XSharp.__Usual._NIL;
        try
        {
            XSharp.RT.Functions.Default(ref lDisable, false);
            this.nCandidate = (uint)nCandidate;
            this.cCandStr = (string)cCandStr;
            this.lDisableClient = (bool)lDisable;
            return XSharp.__Usual._NIL;
        }
        finally
        {
            if (_x >= 3)
                x[2] = lDisable;
        }
    }
    /// <summary>
    /// Routes help text for the client and name fields to the help control, and gives the client
    /// field its search hint.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        int _x = x != null ? x.Length : 0;
        XSharp.__Usual oWindow = (_x >= 1) ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Usual iCtlID = (_x >= 2) ? x[1] : XSharp.__Usual._NIL;
        XSharp.__Usual uExtra = (_x >= 3) ? x[2] : XSharp.__Usual._NIL;
        this.oDCClientSLE.ParentFx = this.oDCFxHelp;
        this.oDCClientSLE.ParentMs = "Enter the Candidate's name or committee.  <F3> to search or use the arrow keys.  NOTE: Candidates will not appear unless the Candidate Info section of their Vendor, PAC or individual record is filled out.";
        this.oDCCandFNameSLE.ParentFx = this.oDCFxHelp;
        this.oDCCandMNameSLE.ParentFx = this.oDCFxHelp;
        this.oDCCandLNameSLE.ParentFx = this.oDCFxHelp;
        this.oDCCandSuffixSLE.ParentFx = this.oDCFxHelp;
        return XSharp.__Usual._NIL;
    }
    /// <summary>
    /// Validates the name, then packs the fields into cCandStr in the layout SetCandInfo reads and
    /// hands Candidate and CandStr to the parent window; returns false to keep the window open.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual XSharp.__Usual SaveCandInfo(params XSharp.__Usual[] x)
    {
        ushort nArray;
        string cCandOff, cCandJur, cCandDist, cCandType, cCandOO, cName;
        cCandOff = cCandJur = cCandDist = cCandType = cCandOO = cName = "";

        // Names are optional, but once any part is typed both first and last are required; focus
        // goes to the missing one.
        if (!XSharp.RT.Functions.Empty(oDCCandFNameSLE.Buffer + oDCCandMNameSLE.Buffer + oDCCandLNameSLE.Buffer + oDCCandSuffixSLE.Buffer))
        {
            if (XSharp.RT.Functions.Empty(oDCCandLNameSLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("Enter the candidate's LAST name.", "Missing Candidate's Last Name");
                oDCCandLNameSLE.SetFocus();
                return false;
            }
            if (XSharp.RT.Functions.Empty(oDCCandFNameSLE.Buffer))
            {
                ZipCodes.Functions.MsgBox("Enter the candidate's FIRST name.", "Missing Candidate's First Name");
                oDCCandFNameSLE.SetFocus();
                return false;
            }
        }
        if (XSharp.__Usual.__InexactEquals(oDCFedCBX.Checked, true))
        {
            cCandType = "F";
        }
        else
        {
            cCandType = "N";
        }
        // ID padded to 12 and state to 2 fill columns 1 to 14, e.g. ID "A1" and state "XY" give
        // "A1" plus 10 spaces plus "XY".
        cCandStr = XSharp.RT.Functions.PadR(oDCCandIDSLE.Buffer, 12, " ") + XSharp.RT.Functions.PadR(oDCCandStSLE.Buffer, 2, " ");
        // Name built to a width of 25, then appended at column 26.
        cName = ZipCodes.Functions.XFECName("", (string)oDCCandFNameSLE.Buffer, (string)oDCCandMNameSLE.Buffer, (string)oDCCandLNameSLE.Buffer, (string)oDCCandSuffixSLE.Buffer, 25);
        // ArrayIdx is 1-based with 0 for no choice, so entry n is read from row n-1, column 0,
        // padded to 3.
        nArray = (ushort)oDCOfficeSLE.ArrayIdx;
        if (nArray > 0)
        {
            cCandOff = XSharp.RT.Functions.PadR(((__Array)oDCOfficeSLE.RefArray)[(int)(nArray) - 1, 0], 3, " ");
        }
        else
        {
            cCandOff = XSharp.Core.Functions.Space(3);
        }
        nArray = (ushort)oDCJurisSLE.ArrayIdx;
        if (nArray > 0)
        {
            cCandJur = XSharp.RT.Functions.PadR(((__Array)oDCJurisSLE.RefArray)[((int)nArray) - 1, 0], 3, " ");
        }
        else
        {
            // No jurisdiction chosen stores "OTH", while no office stores three spaces.
            cCandJur = "OTH";
        }
        cCandDist = XSharp.RT.Functions.PadR(oDCDistrictSLE.Buffer, 3, " ");
        if (XSharp.__Usual.__InexactEquals(oDCOpposeCBX.Checked, true))
        {
            cCandOO = "O";
        }
        else
        {
            cCandOO = "S";
        }
        // Order must match SetCandInfo: office at 15, district at 18, jurisdiction at 21, type at
        // 24, oppose flag at 25, name at 26.
        cCandStr = cCandStr + cCandOff + cCandDist + cCandJur + cCandType + cCandOO + cName;
        XSharp.RT.Functions.IVarPut(oParentWD, "Candidate", nCandidate);
        XSharp.RT.Functions.IVarPut(oParentWD, "CandStr", cCandStr);
        return true;
    }
    /// <summary>
    /// Saves candidate info only when a candidate is selected; otherwise sends the parent 0 and a
    /// blank 55-character string. Closes the window only when saving succeeds.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public override XSharp.__Usual SaveEdits(params XSharp.__Usual[] x)
    {
        if (this.nCandidate != 0)
        {
            if (! this.SaveCandInfo())
                return false;
        }
        else
        {
            XSharp.RT.Functions.IVarPut(oParentWD, "Candidate", 0);
            XSharp.RT.Functions.IVarPut(oParentWD, "CandStr", XSharp.Core.Functions.Space(55));
        }
        this.CloseWindow();
        return true;
    }
    /// <summary>
    /// With lFocusChange true, reloads cCandStr for nCandidate from GLOoIVMASSUP (blank if not
    /// found); otherwise unpacks the existing cCandStr. It then fills the boxes, lists and text
    /// fields.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "lFocusChange" })]
    public virtual XSharp.__Usual SetCandInfo(params XSharp.__Usual[] x)
    {
        int _x = x != null ? x.Length : 0;
        XSharp.__Usual lFocusChange = (_x >= 1) ? x[0] : XSharp.__Usual._NIL;
        try
        {
            string cCandFNm, cCandMNm, cCandLNm, cCandSuffix, cOffice, cJuris, cType, cOppose, cStateOff;
            XSharp.__Array aName;
            cCandFNm = cCandMNm = cCandLNm = cCandSuffix = cOffice = cJuris = cType = cOppose = cStateOff = "";
            XSharp.RT.Functions.Default(ref lFocusChange, false);
            if (XSharp.__Usual.__InexactEquals(lFocusChange, true))
            {
                if (ZipCodes.Functions.GLOoIVMASSUP.Seek(nCandidate, false, false))
                {
                    cCandStr = (string)ZipCodes.Functions.GLOoIVMASSUP.FIELDGET(SymbolTable._fcandinfo);
                }
                else
                {
                    cCandStr = XSharp.Core.Functions.Space(55);
                }
            }
            // cStateOff first holds the name tail from column 26 to split into name parts, and is
            // then reused for the 2-character state.
            cStateOff = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2(cCandStr, 26));
            aName = (XSharp.__Array)ZipCodes.Functions.XFEC2AName(cStateOff);
            cOppose = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(cCandStr, 25, 1));
            cType = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(cCandStr, 24, 1));
            cStateOff = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(cCandStr, 13, 2));
            cOffice = XSharp.Core.Functions.SubStr3(cCandStr, 15, 3);
            cJuris = XSharp.Core.Functions.SubStr3(cCandStr, 21, 3);
            // Type F sets federal mode and N sets state mode; any other value, such as a blank
            // string, leaves both boxes as they are.
            if (XSharp.RT.Functions.__StringEquals(cType, "F"))
            {
                this.oDCFedCBX.Checked = true;
                oDCStateCBX.Checked = false;
                oDCJurisFx.Disable();
                oDCJurisSLE.Disable();
                lStateCand = false;
            }
            else if (XSharp.RT.Functions.__StringEquals(cType, "N"))
            {
                oDCStateCBX.Checked = true;
                lStateCand = true;
            }
            // Lists are reloaded when the state changed, unless both the old and new type are F,
            // or when the state is the same but the type changed. Example: after XPreShow the
            // remembered values are "  " and " ", so a blank string unpacks to state "" and
            // reloads, while "XY"/F followed by "ZW"/F does not.
            if ((cRCandSt != cStateOff && !(XSharp.RT.Functions.__StringEquals(cRCandType, "F") && XSharp.RT.Functions.__StringEquals(cType, "F"))) || (XSharp.RT.Functions.__StringEquals(cRCandSt, cStateOff) && cRCandType != cType))
            {
                ZipCodes.Functions.XSetOffice(cStateOff, cType, oDCOfficeSLE);
                ZipCodes.Functions.XSetJuris(cStateOff, cType, oDCJurisSLE);
            }
            oDCCandIDSLE.CurrentText = (XSharp.__Usual)XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(cCandStr, 1, 12));
            // AScan returns the 1-based row whose first column matches the code, or 0 when none
            // does, which leaves no selection.
            oDCOfficeSLE.ArrayIdx = XSharp.RT.Functions.AScan((XSharp.__Array)oDCOfficeSLE.RefArray, new CodeBlock(new ConvertValue<XSharp.__Usual, XSharp.__Usual>((XSharp.__Usual row) => { return XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)row)[0], cOffice); }), " { |x| x[1] = cOffice }"));
            oDCDistrictSLE.CurrentText = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3(cCandStr, 18, 3));
            oDCJurisSLE.ArrayIdx = XSharp.RT.Functions.AScan((XSharp.__Array)oDCJurisSLE.RefArray, new CodeBlock(new ConvertValue<XSharp.__Usual, XSharp.__Usual>((XSharp.__Usual row) => { return XSharp.__Usual.__InexactEquals(((XSharp.IIndexer)row)[0], cJuris); }), " { |x| x[1] = cJuris }"));
            this.oDCOpposeCBX.Checked = XSharp.RT.Functions.__StringEquals(cOppose, "O");
            this.oDCCandStSLE.CurrentText = XSharp.Core.Functions.RTrim(cStateOff);
            this.oDCCandFNameSLE.CurrentText = aName[1];
            this.oDCCandMNameSLE.CurrentText = aName[2];
            this.oDCCandLNameSLE.CurrentText = aName[3];
            this.oDCCandSuffixSLE.CurrentText = aName[4];
            // Remembered here so the next call and EditFocusChange can compare against this
            // candidate.
            cRCandSt = cStateOff;
            cRCandType = cType;
            return XSharp.__Usual._NIL;
        }
        finally
        {
            if (_x >= 1)
                x[0] = lFocusChange;
        }
    }
    /// <summary>
    /// Opens the MASTER file; if it cannot be used, returns false and nothing is filled. Otherwise
    /// it shows the candidate passed to InitValues.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public override XSharp.__Usual XPreShow(params XSharp.__Usual[] x)
    {
        oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!oIvMaster.Used)
        {
            return false;
        }
        else
        {
            oIvMaster.SetOrder("FILE");
            oDCClientSLE.ClientNo = nCandidate;
            this.oDCCCandidateFx.CurrentText = XSharp.RT.Functions.Str2( nCandidate, 7 );
            // Seeds the remembered state and type with blanks so the first SetCandInfo call always
            // loads the office and jurisdiction lists.
            cRCandSt = XSharp.Core.Functions.Space(2);
            cRCandType = XSharp.Core.Functions.Space(1);
            // Passes false so the string from InitValues is used rather than being read from
            // GLOoIVMASSUP.
            SetCandInfo(false);
            if (!XSharp.RT.Functions.Empty(oDCClientSLE.TextValue))
            {
                // Fields start out as the form left them and are enabled only when a client is
                // shown; nothing is blanked here.
                EnableDisableControls(1, false);
            }
            if (lDisableClient)
            {
                oDCClientSLE.Disable();
            }
            return true;
        }
    }
    /// <summary>
    /// Closes the MASTER file opened by XPreShow, if XPreShow created it.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public override XSharp.__Usual XWindowAxit(params XSharp.__Usual[] x)
    {
        if (this.oIvMaster != null )
            this.oIvMaster.Close();
        return XSharp.__Usual._NIL;
    }
}
