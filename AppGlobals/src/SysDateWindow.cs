/*
 * Shows a live clock dialog with the weekday, the date and the time. PostInit fills in the current
 * year on the setup record when it reads as zero, paints the fields once and starts timer 9.
 * Dispatch redraws on each tick of that timer, and PBOK stops it before closing.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class SysDateWindow : XSDialogWindow
{
    private const int WM_TIMER = 0x0113;

    protected XFixedTextBold oDCFxHead;
    protected XFixedTextBold oDCFxDate;
    protected XPushButton OkButton;
    protected XFixedTextBold oDCFxTime;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DiplayDateTime(params __Usual[] args)
    {
        oDCFxHead.Buffer = AllTrim(CDoW(Today()));
        oDCFxDate.Buffer = AllTrim(CMonth(Today()) + "   " + AllTrim(Str2(Day(XDateToday()), 2)) + "   " + Str2(Year(XDateToday()), 4));
        oDCFxTime.Buffer = Time();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Dispatch(params __Usual[] args)
    {
        __Usual oEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;

        // Only WM_TIMER for timer id 9 is handled here, returning 1; all other messages go to the
        // base window.
        if (IVarGet(__Usual.ToObject(oEvent), "Message") == WM_TIMER && IVarGet(__Usual.ToObject(oEvent), "wParam") == 9)
        {
            DiplayDateTime();
            return 1;
        }

        return base.Dispatch(oEvent);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual PBOK(params __Usual[] args)
    {
        // The timer is killed before the window closes so no further ticks reach this window.
        VOWin32APILibrary.Functions.KillTimer(Handle(0), 9);
        CloseWindow();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override unsafe __Usual PostInit(params __Usual[] args)
    {
        DataServer oSetSys = GLOoIVSETSYS;

        if (XCurrentYear() == 0)
        {
            // The setup record is locked around the write, and the change is committed on unlock.
            GLOoIVSETSYS.RecLock();
            oSetSys.FIELDPUT(FieldNames._fcuryear, Year(Today()));
            GLOoIVSETSYS.RecUnLockCommit();
        }
        oDCFxTime.TextColor = new __Usual(new Color(70, 80, 90));

        DiplayDateTime();
        // Timer 9 fires every 989 milliseconds on this window's handle, the same id that Dispatch
        // checks and PBOK kills.
        VOWin32APILibrary.Functions.SetTimer(Handle(0), 9, 989, null);
        return __Usual._NIL;
    }
}
