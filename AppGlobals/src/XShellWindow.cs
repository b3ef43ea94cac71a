// Members of XShellWindow (the main window's base) that its callers use and no file held: the
// background bitmap of the shell (a blank placeholder: the program's bitmaps are not here) and
// the cascading position of the child windows, and Success, which a dialog it opens (BackupWin)
// sets on it as on an XDataWindow.
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class XShellWindow
{
    protected string cShellBitmap = "";
    protected int nShellColor;
    protected int nCascade;
    protected bool lSuccess;

    public virtual __Usual Success
    {
        set { lSuccess = (bool)value; }
    }

    /// <summary>Shows the named bitmap resource on the shell's canvas, with nColor around it.</summary>
    [ClipperCallingConvention(new string[] { "cBitmap", "nColor" })]
    public virtual __Usual DrawShellBitmap(params __Usual[] args)
    {
        cShellBitmap = args != null && args.Length >= 1 && IsString(args[0]) ? (string)args[0] : "";
        nShellColor = args != null && args.Length >= 2 && IsNumeric(args[1]) ? (int)args[1] : 0;
        return true;
    }

    /// <summary>The left edge of the next child window: each one 20 pixels further, over ten steps.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GetCascadeWindowX(params __Usual[] args)
    {
        nCascade = (nCascade + 1) % 10;
        return nCascade * 20;
    }

    /// <summary>The offset from the top of the child window GetCascadeWindowX placed last.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GetCascadeWindowY(params __Usual[] args)
    {
        return nCascade * 20;
    }
}
