using XSharp;
using XSharp.Internal;

/// <summary>
/// The main window's constructor and the members its code uses that no file of the program held:
/// the window gets its menu (with the tool bar) and its name, then PostInit sets the rest up.
/// </summary>
public partial class MainShellWindow
{
    /// <summary>1 while the tool bar is shown (ToggleToolBar switches it).</summary>
    protected int ToolBarOnOff;

    /// <summary>Set by the state dialog when a state was chosen; read by the start (XAPP.StartInitWindows).</summary>
    public virtual __Usual StateChanged { get; set; } = false;

    [ClipperCallingConvention(new string[] { "oOwner" })]
    public MainShellWindow(params __Usual[] args) : base(args)
    {
        this.Menu = new MainShellMenu(this);
        this.HyperLabel = new VO.HyperLabel(WindowSymbols._mainshellwindow, ZipCodes.Functions.GLOcPROGNAME);
        this.PostInit(args != null && args.Length >= 1 ? args[0] : __Usual._NIL);
    }
}
