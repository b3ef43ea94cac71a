/*
 * Drives a numeric code-entry edit box bound to a data file. Keystrokes become index seeks on the
 * code order, and a matched record's code field is echoed back into the text. Buffer converts
 * between the typed text and the stored numeric value. Dispatch handles digits, arrows, Backspace
 * and Delete, and FocusChange re-seeks the text whenever focus moves. SeekNumber reports a hit (1)
 * or miss (2) and writes a not-found message to the paired description control, and
 * RefreshControls copies the matched record into that control or back from it.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class XDNumberSLE : XDCodeSLE
{
    /// <summary>
    /// 258 and 256 are the Windows WM_CHAR and WM_KEYDOWN message numbers: character messages carry
    /// the typed digit, and key-down messages carry the virtual-key codes below.
    /// </summary>
    private const int KEYBOARDMESSAGE = 258;
    private const int KEYDOWNMESSAGE = 256;
    private const short VK_BACK = 8;
    private const short VK_UP = 38;
    private const short VK_DOWN = 40;
    private const short VK_DELETE = 46;

    /// <summary>
    /// Reset to an empty date on every RefreshControls call, and filled from the _fbdate field only
    /// when the control name is BATCH and a record is matched.
    /// </summary>
    protected __Date dDeposit;

    public override __Usual Buffer
    {
        get
        {
            string cOrder = "";
            int nValue = 0;
            // Empty text means nothing is selected, so the file is moved to end of file and 0 is
            // returned without touching the order.
            if (RT.Empty(this.TextValue))
            {
                GotoEof();
                return 0;
            }
            // The active order is saved and put back before returning, so the lookup does not
            // change the order the file was in.
            cOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
            oCtrlFile.SetOrder(cCdxOrder);
            // Val makes the seek numeric, so text "0042" seeks 42. On a miss nValue stays 0
            // whether or not lEditable is set, and nRecordNo is cleared.
            if ((bool)oCtrlFile.Seek(RT.Val((string)this.TextValue), false, false))
            {
                nValue = (int)oCtrlFile.FIELDGET(sDatField);
                nRecordNo = (uint)oCtrlFile.RecNo;
            }
            else
            {
                nRecordNo = 0;
                if (!lEditable)
                {
                    nValue = 0;
                }
            }
            oCtrlFile.SetOrder(cOrder);
            return nValue;
        }
        set
        {
            string cOrder = "";
            if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
            {
                cOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                oCtrlFile.SetOrder(cCdxOrder);
                // Zero or negative values skip the seek and blank the text, which is how ResetOrd
                // clears the control. The shown text is the record's sDatField value rather than
                // the assigned number itself.
                if (value > 0 && (bool)oCtrlFile.Seek(value, false, false))
                {
                    nRecordNo = (uint)oCtrlFile.RecNo;
                    this.TextValue = Core.LTrim(RT.Str(oCtrlFile.FIELDGET(sDatField)));
                }
                else
                {
                    GotoEof();
                    this.TextValue = Core.Space(0);
                }
                oCtrlFile.SetOrder(cOrder);
                SYNCHRONIZE();
            }
            // Runs even when the file is closed, leaving the caret at the start.
            this.Selection = new __Usual(new Selection(0, 0));
        }
    }

    public virtual __Usual DepositDate
    {
        get { return dDeposit; }
    }

    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Dispatch(params __Usual[] args)
    {
        __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        short nC;
        uint nR;
        string cTemBuf = "";
        uint nTemRec;
        // Only digits are handled among character messages; other characters go on to
        // base.Dispatch.
        if (RT.IVarGet(__Usual.ToObject(oEvent), "Message") == KEYBOARDMESSAGE)
        {
            nC = (short)RT.IVarGet(__Usual.ToObject(oEvent), "wParam");
            cTemBuf = Core.Space(0);
            nR = (uint)RT.IVarGet(__Usual.ToObject(this.Selection), "start");
            // Once the caret reaches TextLimit, returning 1 swallows the key so the text cannot
            // grow past the limit.
            if ((__Usual)nR >= this.TextLimit)
            {
                return 1;
            }
            if (nC >= 48 && nC <= 57)
            {
                lF3Scroll = true;
                if (nR > 0)
                {
                    // The buffer is the text left of the caret plus the new digit, so anything
                    // right of the caret is dropped. Example: text "1234" with the caret at 2 and
                    // key '7' gives "127", which is then sought.
                    cTemBuf = Core.Upper(Core.LTrim(Core.SubStr3((string)this.TextValue, 1, nR)));
                }
                cTemBuf = Core.Upper(cTemBuf + Core.Chr((uint)nC));
                if (RT.Empty(cTemBuf))
                {
                    GotoEof();
                    this.TextValue = Core.Space(0);
                    SYNCHRONIZE();
                    this.Selection = new __Usual(new Selection(0, 0));
                }
                else
                {
                    oCtrlFile.SetOrder(cCdxOrder);
                    // The seek happens in cCdxOrder, and that order is left active, so later
                    // Up/Down steps walk it. On a hit the text becomes the record's code; on a
                    // miss the file goes to EoF but the typed buffer is kept so typing can
                    // continue.
                    nTemRec = (uint)SeekNumber(cTemBuf);
                    if (nTemRec == 1)
                    {
                        this.TextValue = Core.AllTrim(RT.Str(oCtrlFile.FIELDGET(sDatField)));
                        SYNCHRONIZE();
                        StatBar(1);
                    }
                    if (nTemRec == 2)
                    {
                        GotoEof();
                        this.TextValue = cTemBuf;
                        StatBar(0);
                    }
                    // The caret goes just past the typed digit in both the hit and miss cases,
                    // even when the found code is longer than the buffer.
                    this.Selection = new __Usual(new Selection(nR + 1, nR + 1));
                    return 1;
                }
            }
        }
        else if (RT.IVarGet(__Usual.ToObject(oEvent), "Message") == KEYDOWNMESSAGE)
        {
            nC = (short)RT.IVarGet(__Usual.ToObject(oEvent), "wParam");
            nR = (uint)RT.IVarGet(__Usual.ToObject(this.Selection), "start");
            if (nC == VK_UP)
            {
                // Up stays on the first record rather than moving before it, and Down steps back
                // if it passes the last record, so both leave a current record to display.
                if (!(bool)oCtrlFile.BoF)
                {
                    oCtrlFile.Skip(-1);
                }
                nRecordNo = (uint)oCtrlFile.RecNo;
                this.TextValue = Core.AllTrim(RT.Str(oCtrlFile.FIELDGET(sDatField)));
                SYNCHRONIZE();
                StatBar(1);
                this.Selection = new __Usual(new Selection(0, 0));
                lF3Scroll = true;
                return 1;
            }
            if (nC == VK_DOWN)
            {
                oCtrlFile.Skip(1);
                if ((bool)oCtrlFile.EoF)
                {
                    oCtrlFile.Skip(-1);
                }
                nRecordNo = (uint)oCtrlFile.RecNo;
                this.TextValue = Core.AllTrim(RT.Str(oCtrlFile.FIELDGET(sDatField)));
                SYNCHRONIZE();
                StatBar(1);
                this.Selection = new __Usual(new Selection(0, 0));
                lF3Scroll = true;
                return 1;
            }
            // Backspace truncates to the characters before the caret without a new seek. With the
            // caret at 1 the control is cleared and the file sent to EoF; with the caret at 0
            // nothing changes, but the key is still swallowed.
            if (nC == VK_BACK)
            {
                if (nR != 0)
                {
                    if (nR == 1)
                    {
                        GotoEof();
                        this.TextValue = Core.Space(0);
                        nR = 0;
                    }
                    else
                    {
                        nR = nR - 1;
                        this.TextValue = Core.AllTrim(Core.SubStr3((string)this.TextValue, 1, nR));
                    }
                    SYNCHRONIZE();
                    this.Selection = new __Usual(new Selection(nR, nR));
                }
                lF3Scroll = true;
                return 1;
            }
            if (nC == VK_DELETE)
            {
                // Delete keeps only the text before the character left of the caret, then re-seeks
                // like a digit key. Example: text "1234" with the caret at 3 gives buffer "12", nR
                // 2, a seek for 12, and the caret placed at 3.
                if (nR <= 1)
                {
                    cTemBuf = Core.Space(0);
                }
                else
                {
                    cTemBuf = Core.AllTrim(Core.SubStr3((string)this.TextValue, 1, nR - 1));
                }
                nR = Core.SLen(Core.AllTrim(cTemBuf));
                if (RT.Empty(cTemBuf))
                {
                    GotoEof();
                    this.TextValue = Core.Space(0);
                    SYNCHRONIZE();
                    this.Selection = new __Usual(new Selection(0, 0));
                }
                else
                {
                    oCtrlFile.SetOrder(cCdxOrder);
                    nTemRec = (uint)SeekNumber(cTemBuf);
                    if (nTemRec == 1)
                    {
                        this.TextValue = Core.AllTrim(RT.Str(oCtrlFile.FIELDGET(sDatField)));
                        SYNCHRONIZE();
                        StatBar(1);
                    }
                    if (nTemRec == 2)
                    {
                        GotoEof();
                        this.TextValue = cTemBuf;
                        StatBar(0);
                    }
                    this.Selection = new __Usual(new Selection(nR + 1, nR + 1));
                }
                lF3Scroll = true;
                return 1;
            }
        }
        // Messages not handled above reach the base control.
        return base.Dispatch(oEvent);
    }

    [ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
    public override __Usual FocusChange(params __Usual[] args)
    {
        __Usual oFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
        {
            // On gaining focus the code order is set and left active for key handling. The text is
            // then re-sought and replaced by the stored code, or cleared when empty or not found.
            if ((bool)RT.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
            {
                oCtrlFile.SetOrder(cCdxOrder);
                if (!RT.Empty(this.TextValue) && (bool)oCtrlFile.Seek(RT.Val((string)this.TextValue), false, false))
                {
                    nRecordNo = (uint)oCtrlFile.RecNo;
                    this.TextValue = Core.AllTrim(RT.Str(oCtrlFile.FIELDGET(sDatField)));
                }
                else
                {
                    GotoEof();
                    this.TextValue = Core.Space(0);
                }

                SYNCHRONIZE();
                this.Selection = new __Usual(new Selection(0, 0));
            }
            else
            {
                // On losing focus the current order and record are saved first and the text is
                // validated the same way. Both are then restored so the file is back where it was
                // before the lookup.
                this.cOrgOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                nOrgRecno = (uint)oCtrlFile.RecNo;
                oCtrlFile.SetOrder(cCdxOrder);
                if (!RT.Empty(this.TextValue) && (bool)oCtrlFile.Seek(RT.Val((string)this.TextValue), false, false))
                {
                    nRecordNo = (uint)oCtrlFile.RecNo;
                    this.TextValue = Core.AllTrim(RT.Str(oCtrlFile.FIELDGET(sDatField)));
                }
                else
                {
                    GotoEof();
                    this.TextValue = Core.Space(0);
                }
                StatBar(0);
                SYNCHRONIZE();
                oCtrlFile.SetOrder(cOrgOrder);
                oCtrlFile.GoTo(nOrgRecno);
            }
        }
        // Base handling runs in both focus directions and also when the file is closed.
        base.FocusChange(oFocusChangeEvent);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nTurn" })]
    public override __Usual RefreshControls(params __Usual[] args)
    {
        __Usual nTurn = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // CToD of blanks gives an empty date, so dDeposit is cleared before either branch may
        // refill it.
        dDeposit = RT.CToD(Core.Space(10));
        // nTurn 1 means the code side drives: the description control gets the current record's
        // description, or is blanked when the code is empty. nTurn 2 is the reverse, filling the
        // code from sCodField. Both branches read oCtrlFile at its current record.
        if (nTurn == 1)
        {
            if (RT.Empty(this.TextValue))
            {
                nRecordNo = 0;
                oDescCtrl.TextValue = Core.Space(0);
            }
            else
            {
                nRecordNo = (uint)oCtrlFile.RecNo;
                oDescCtrl.TextValue = Core.RTrim((string)oCtrlFile.FIELDGET(sDesField));
                if (RT.__StringEquals(cCtrlName, "BATCH"))
                {
                    dDeposit = (__Date)oCtrlFile.FIELDGET(FieldNames._fbdate);
                }
            }
        }
        if (nTurn == 2)
        {
            if (RT.Empty(oDescCtrl.TextValue))
            {
                nRecordNo = 0;
                this.TextValue = Core.Space(0);
            }
            else
            {
                nRecordNo = (uint)oCtrlFile.RecNo;
                this.TextValue = Core.AllTrim(RT.Str(oCtrlFile.FIELDGET(sCodField)));
                if (RT.__StringEquals(cCtrlName, "BATCH"))
                {
                    dDeposit = (__Date)oCtrlFile.FIELDGET(FieldNames._fbdate);
                }
            }
        }
        // Cleared on every call, whatever nTurn is.
        lInit = false;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cCodOrder", "cDesOrder", "cCtrlName" })]
    public override __Usual ResetOrd(params __Usual[] args)
    {
        __Usual cCodOrder = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual cDesOrder = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        __Usual cCtrlName = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
        this.cCodOrder = (string)cCodOrder;
        CdxOrder = cCodOrder;
        GotoEof();
        this.cDesOrder = (string)cDesOrder;
        oDescCtrl.CdxOrder = cDesOrder;
        this.CtrlName = cCtrlName;
        // The setter's non-positive path blanks the text and leaves the file at EoF under the new
        // code order.
        Buffer = 0;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cTemStr" })]
    public virtual __Usual SeekNumber(params __Usual[] args)
    {
        __Usual cTemStr = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // Seeks in whatever order is active, so callers set cCdxOrder first. It returns 1 on a hit
        // with nRecordNo updated and 2 on a miss.
        if ((bool)oCtrlFile.Seek(RT.Val((string)cTemStr), false, false))
        {
            nRecordNo = (uint)oCtrlFile.RecNo;
            return 1;
        }
        else
        {
            // On a miss the parent's DescCtrl shows the searched text followed by " Not Found",
            // for example "99 Not Found".
            RT.IVarPut(__Usual.ToObject(RT.IVarGet(oPControl, "DescCtrl")), "TextValue", cTemStr + " Not Found");
            nRecordNo = 0;
            return 2;
        }
    }

    #region ctrls
    /// <summary>
    /// The form, resource id, point and dimension arguments go unchanged to XDCodeSLE.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oForm", "oResID", "oPoint", "oDim" })]
    public XDNumberSLE(params __Usual[] args) : base(args)
    {
    }
    #endregion
}
