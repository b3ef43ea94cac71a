/*
 * Lets an operator confirm an operator id and, when the system settings ask for it, a password,
 * with the outcome reported through RetCode. XPreShow fills the id field from the shared
 * ZipCodes.Functions.GLOcOPERATOR value. It also reads characters 2 and 3 of the settings field
 * _fsetopid to decide whether the password controls are shown and whether a password is always
 * required. EditChange keeps GLOcOPERATOR and the OK button in step with the id field, and for a
 * changed id it looks the id up in the operator table to set nCheckPw. PBOK then checks the
 * password against that table's _f43pas field, allowing three attempts counted in nTimeOut.
 */
using System;
using XSharp;
using XSharp.RT;
using XSharp.Internal;
using VO;
using XSharp.RDD;
#pragma warning disable 1591
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 162
#pragma warning disable 649
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class OperIdWindow : XSDialogWindow
{
    protected XTextSLE oDCIdSLE;

    protected XTextSLE oDCPwSLE;

    protected XPushButtonBold oCCPBOK;

    protected XPushButtonBold oCCPBCANCEL;

    protected XFixedText10Bold oDCFxPass;

    protected XFixedText10Bold oDCFxOpid;

    protected XFixedText10 oDCFxInfo;

    /// <summary>
    /// Id shown when the dialog opened; EditChange repeats the operator lookup only once the typed
    /// id differs from it.
    /// </summary>
    protected string cCurOpid;

    /// <summary>
    /// 1 when PBOK must verify a password against the operator table, 0 when any non-empty id is
    /// accepted.
    /// </summary>
    protected byte nCheckPw;

    /// <summary>
    /// PBOK sets 1 on acceptance and leaves 0 when a password is rejected; PBCANCEL sets 2.
    /// </summary>
    protected byte nRetCode;

    /// <summary>
    /// Counts OK presses that got past the empty-id check; PostInit resets it to 0.
    /// </summary>
    protected byte nTimeOut;

    public virtual __Usual RetCode
    {
        get
        {
            return nRetCode;
        }
        set
        {
            var uValue = value;
            byte tmp = nRetCode = (byte)uValue;
        }
    }
    
    [ClipperCallingConvention(new string[] { "oControlEvent" })] 
    public override __Usual EditChange(params __Usual[] args)
    {
        var oControlEvent = args == null || args.Length < 1 ? __Usual._NIL : args[0];
        var oControl = (Control)__Usual.ToObject(__Usual.ToObject(oControlEvent) != null ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));
        base.EditChange(oControlEvent);
        // When SkipEdit is set, the change has already gone to the base class and nothing else is
        // updated.
        if (this.SkipEdit == (__Usual)true)
        {
            return __Usual._NIL;
        }
        if ((__Symbol)oControl.NameSym == FieldNames._idsle)
        {
            // Empty is true for an all-blank string, so a buffer such as Space(5) keeps OK
            // disabled.
            if (Empty(this.oDCIdSLE.Buffer))
            {
                oCCPBOK.Disable();
            }
            else
            {
                oCCPBOK.Enable();
            }
            // The shared operator id follows every edit, not only a confirmed one.
            ZipCodes.Functions.GLOcOPERATOR = (string)this.oDCIdSLE.Buffer;
            var tmp = ZipCodes.Functions.GLOoIVSETSYS;
            if (SubStr3((string)tmp.FIELDGET(FieldNames._fsetopid), 2, 1) == "Y")
            {
                // With password checking on, an id found in the operator table enables and
                // requires the password, while an unknown id disables both OK and the password
                // field.
                if (__Usual.__InexactNotEquals(this.cCurOpid, this.oDCIdSLE.Buffer))
                {
                    ZipCodes.Functions.GLOoIVOPERID.SetOrder("USER");
                    if ((bool)ZipCodes.Functions.GLOoIVOPERID.Seek(this.oDCIdSLE.Buffer,false,false))
                    {
                        this.oDCPwSLE.Enable();
                        this.nCheckPw = 1;
                    }
                    else
                    {
                        this.oCCPBOK.Disable();
                        this.oDCPwSLE.Disable();
                        this.nCheckPw = 0;
                    }
                }
            }
        }
        return __Usual._NIL;
    }    
    
    [ClipperCallingConvention(new string[] { "nParAct" })] 
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        var nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // 0 disables both buttons and any other value, including NIL, enables them; PBOK uses this
        // to block input during its two-second messages.
        if (__Usual.__InexactEquals(nParAct, 0))
        {
            this.oCCPBOK.Disable();
            this.oCCPBCANCEL.Disable();
        }
        else
        {
            this.oCCPBOK.Enable();
            this.oCCPBCANCEL.Enable();
        }
        return __Usual._NIL;
    }    
    
    [ClipperCallingConvention(new string[] { })] 
    public virtual __Usual PBCANCEL(params __Usual[] args)
    {
        ZipCodes.Functions.GLOcOPERATOR = Space(5);
        this.nRetCode = 2;
        this.CloseWindow();
        return __Usual._NIL;
    }    
    
    [ClipperCallingConvention(new string[] { })] 
    public virtual __Usual PBOK(params __Usual[] args)
    {
        // An empty id is not counted as an attempt: the message shows for two seconds with the
        // buttons disabled, then focus returns to the id.
        if (Empty(this.oDCIdSLE.Buffer))
        {
            ZipCodes.Functions.ShortBeep();
            this.EnableDisableControls(0);
            (this.oDCFxInfo).Buffer = @"Operator Id must be entered";
            ZipCodes.Functions.XDelayBySeconds(2);
            this.EnableDisableControls(1);
            (this.oDCFxInfo).Buffer = Space(0);
            this.oDCIdSLE.SetFocus();
            return __Usual._NIL;
        }
        ++this.nTimeOut;
        this.nRetCode = 0;
        if (this.nCheckPw == 1)
        {
            ZipCodes.Functions.GLOoIVOPERID.SetOrder("USER");
            if ((bool)ZipCodes.Functions.GLOoIVOPERID.Seek(this.oDCIdSLE.Buffer,false,false))
            {
                // The typed password is upper-cased before it is compared with _f43pas; an unknown
                // id leaves nRetCode at 0.
                if ((__Usual)Upper((string)this.oDCPwSLE.Buffer) == ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._f43pas))
                {
                    this.nRetCode = 1;
                }
            }
        }
        else
        {
            this.nRetCode = 1;
        }
        if (this.nRetCode == 1)
        {
            this.CloseWindow();
            return __Usual._NIL;
        }
        if (this.nRetCode == 0)
        {
            // nTimeOut was already incremented, so attempts 1 and 2 clear the password and retry,
            // and the third closes the dialog with RetCode 0.
            if (this.nTimeOut < 3)
            {
                ZipCodes.Functions.ShortBeep();
                this.EnableDisableControls(0);
                (this.oDCFxInfo).Buffer = @"Incorrect Password .. Try Again";
                ZipCodes.Functions.XDelayBySeconds(2);
                this.EnableDisableControls(1);
                (this.oDCFxInfo).Buffer = Space(0);
                (this.oDCPwSLE).Buffer = Space(0);
                this.oDCPwSLE.SetFocus();
            }
            else
            {
                ZipCodes.Functions.ShortBeep();
                this.EnableDisableControls(0);
                (this.oDCFxInfo).Buffer = @"Operator Id not Accepted";
                ZipCodes.Functions.XDelayBySeconds(2);
                this.CloseWindow();
                return __Usual._NIL;
            }
        }
        return __Usual._NIL;
    }    
    
    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })] 
    public override __Usual PostInit(params __Usual[] args)
    {
        var oParent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        var uExtra = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        this.nTimeOut = 0;
        return __Usual._NIL;
    }    
    
    [ClipperCallingConvention(new string[] { })] 
    public override __Usual XPreShow(params __Usual[] args)
    {
        (this.oDCIdSLE).Buffer = ZipCodes.Functions.GLOcOPERATOR;
        this.oDCPwSLE.Disable();
        
        // When character 2 of _fsetopid is not "Y", no password is asked for, so the password and
        // info controls are hidden.
        if (SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldNames._fsetopid),2,1) != "Y")
        {
            this.oDCPwSLE.Hide();
            this.oDCFxPass.Hide();
            this.oDCFxInfo.Hide();
        }
        
        // Character 3 of "Y" forces a fresh entry: the pre-filled id and the shared operator id
        // are cleared and a password is required.
        if (SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET(FieldNames._fsetopid),3,1) == "Y")
        {
            this.nCheckPw = 1;
            (this.oDCIdSLE).Buffer = Space(0);
            ZipCodes.Functions.GLOcOPERATOR = Space(5);
        }
        else
        {
            this.nCheckPw = 0;
        }
        // Captured after any clearing above, so EditChange compares later edits with the id
        // actually displayed.
        this.cCurOpid = (string)(this.oDCIdSLE).Buffer;
        if (Empty(this.oDCIdSLE.Buffer))
        {
            this.oCCPBOK.Disable();
        }
        
        this.oDCIdSLE.SetFocus();
        return true;
    }    
}
