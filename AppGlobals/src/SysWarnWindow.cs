/*
 * Holds a warning dialog with seven warning text lines, a bottom line and one OK button, whose
 * handler only closes the window.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class SysWarnWindow : XSDialogWindow
{
    protected XPushButtonBold OkButton;
    protected XFixedText10 WarnText1;
    protected XFixedText10 WarnText2;
    protected XFixedText10 WarnText3;
    protected XFixedText10 WarnText4;
    protected XFixedText10 WarnText5;
    protected XFixedText10 WarnText6;
    protected XFixedText10 WarnText7;
    protected XFixedText10 BottomText;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBOK(params __Usual[] args)
    {
        CloseWindow();

        return __Usual._NIL;
    }
}
