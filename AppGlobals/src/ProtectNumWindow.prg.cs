/*
 * Shows a number taken from the time of day and accepts the dialog only if the user enters a value
 * derived from it. Show stores and displays the number, PBOk compares the entry and closes the
 * dialog either way, and RetCode reports 1 for a match and 0 otherwise.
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

public partial class ProtectNumWindow : XSDialogWindow
{
    protected XNumberSLE oDCNumSLE;

    protected XPushButton oCCPBOK;

    protected XFixedText oDCFxNum;

    protected GroupBox oDCGroupBox;

    protected __Float nNumShown;

    protected __Float nNumEnter;

    protected byte nRetCode;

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
    
    [ClipperCallingConvention(new string[] { })] 
    public virtual __Usual PBOk(params __Usual[] args)
    {
        this.nNumEnter = (__Float)(int)this.oDCNumSLE.Buffer;
        // Worked example: a shown value of 5069 gives (5069 - 1969) / 3.1 + 52.25 = 1052.25,
        // converted to the integer 1052, which the entry must equal.
        this.nNumShown = (__Float)(int)Abs((__Usual)((this.nNumShown - (__Float)1969) / (__Float)3.1 + (__Float)52.25));
        if (this.nNumShown == this.nNumEnter)
        {
            this.nRetCode = 1;
        }
        this.CloseWindow();
        return __Usual._NIL;
    }    
    
    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })] 
    public override __Usual PostInit(params __Usual[] args)
    {
        var oParent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        var uExtra = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        this.nRetCode = 0;
        return __Usual._NIL;
    }    
    
    [ClipperCallingConvention(new string[] { "kShowState" })] 
    public override __Usual Show(params __Usual[] args)
    {
        var kShowState = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // Seconds() counts seconds since midnight, so the number changes each time the dialog is
        // shown.
        this.nNumShown = (__Float)Seconds();
        (this.oDCFxNum).Buffer = Str((int)(double)this.nNumShown);
        base.Show(kShowState);
        return __Usual._NIL;
    }    
}
