// EnableConditionalControls of OKRepWindow and TNRepWindow, which their XPreShow calls with 1
// before the saved entries are loaded, worked out from EnableDisableControls and ButtonClick beside
// them: the controls whose state follows another control. 1 sets them by that control, any other
// value disables them.
using XSharp;
using XSharp.Internal;

public partial class TNRepWindow
{
    /// <summary>The export file name and its Select button follow the Excel export check box.</summary>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableConditionalControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (__Usual.__InexactEquals(nParAct, 1) && __Usual.__InexactEquals(oDCExcelCBX.Checked, true))
        {
            oDCFileNameSLE.Enable();
            oCCPBSelect.Enable();
        }
        else
        {
            oDCFileNameSLE.Disable();
            oCCPBSelect.Disable();
        }
        return __Usual._NIL;
    }
}

public partial class OKRepWindow
{
    /// <summary>The column labels check box is offered while the report can be started (the Display button enabled).</summary>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableConditionalControls(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        EnableDisableControls(nParAct);
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            oDCColumnLabelsCBX.Enable();
        }
        else
        {
            oDCColumnLabelsCBX.Disable();
        }
        return __Usual._NIL;
    }
}
