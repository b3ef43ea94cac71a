/*
 * Extends the progress bar with a 32-bit range and a one-call setup. InitShow sets a unit size of
 * 1 and a range from 1 to nRange, then puts the bar at position 1 and shows it; for example,
 * InitShow(250) gives a 1..250 bar starting at 1.
 */
using System;
using XSharp;
using VO;

public class XProgressBar : ProgressBar
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XProgressBar(params XSharp.__Usual[] args) : base(args) { oParentWD = args != null && args.Length >= 1 ? XSharp.__Usual.ToObject(args[0]) : null; }

    private const uint PBM_SETRANGE32 = 0x0406;

    protected object oParentWD;

    public virtual __Usual ParentWD
    {
        get { return new __Usual(oParentWD); }
    }

    public virtual unsafe __Usual Range32
    {
        get { return oRange; }
        set
        {
            // Min is read as uint and Max as int to fit PBM_SETRANGE32's wParam and lParam, which
            // carry full 32-bit bounds. The Range is stored only after the message is sent.
            uint nMin = (uint)XSharp.RT.Functions.IVarGet(__Usual.ToObject(value), "Min");
            int nMax = (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(value), "Max");
            VOWin32APILibrary.Functions.SendMessage(this.Handle(), PBM_SETRANGE32, nMin, nMax);
            oRange = (Range)__Usual.ToObject(value);
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "nRange" })]
    public virtual __Usual InitShow(params __Usual[] args)
    {
        __Usual nRange = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        UnitSize = 1;
        this.Range32 = new Range(1, nRange);
        Position = 1;
        this.Show();
        return __Usual._NIL;
    }
}
