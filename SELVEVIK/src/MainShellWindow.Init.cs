using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;

/// <summary>
/// The main window's constructor and the members its code uses that no file of the program held:
/// the window gets its menu (with the tool bar), its name and its status bar, then PostInit sets the rest up. The
/// shell keeps the list of the windows opened from it: a window registers itself when first shown
/// (XDataWindow.Show sends XW_AddChildWindows to its owner) and is stamped with the id of the menu
/// command being run, so that the command's Load… method finds it again (FindChildWindows(MenuID)).
/// </summary>
public partial class MainShellWindow
{
    /// <summary>1 while the tool bar is shown (ToggleToolBar switches it).</summary>
    protected int ToolBarOnOff;

    /// <summary>The id of the menu item being run (0 outside a menu command).</summary>
    protected int nMenuID;

    /// <summary>The windows opened from the shell that are still open.</summary>
    protected __Array aChildWindows = new __Array();

    /// <summary>Set by the state dialog when a state was chosen; read by the start (XAPP.StartInitWindows).</summary>
    public virtual __Usual StateChanged { get; set; } = false;

    [ClipperCallingConvention(new string[] { "oOwner" })]
    public MainShellWindow(params __Usual[] args) : base(args)
    {
        this.Menu = new MainShellMenu(this);
        this.HyperLabel = new VO.HyperLabel(WindowSymbols._mainshellwindow, ZipCodes.Functions.GLOcPROGNAME);
        // PostInit adds the status bar's parts (login, user, date) and its clock.
        this.EnableStatusBar(true);
        this.PostInit(args != null && args.Length >= 1 ? args[0] : __Usual._NIL);
    }

    public virtual __Usual MenuID
    {
        get { return nMenuID; }
        set { nMenuID = (int)value; }
    }

    public virtual __Usual ChildWindows
    {
        get { return aChildWindows; }
    }

    /// <summary>Runs the chosen item's command with MenuID set to the item's id.</summary>
    [ClipperCallingConvention(new string[] { "oMenuCommandEvent" })]
    public override __Usual MenuCommand(params __Usual[] args)
    {
        int nOld = nMenuID;
        if (args != null && args.Length >= 1 && __Usual.ToObject(args[0]) is VO.MenuCommandEvent e)
        {
            nMenuID = (int)e.ItemID;
        }
        try
        {
            return base.MenuCommand(args);
        }
        finally
        {
            nMenuID = nOld;
        }
    }

    [ClipperCallingConvention(new string[] { "oChildWin" })]
    public virtual __Usual XW_AddChildWindows(params __Usual[] args)
    {
        __Usual oChildWin = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        if (nMenuID > 0 && IsAccess(__Usual.ToObject(oChildWin), "MenuID"))
        {
            IVarPut(__Usual.ToObject(oChildWin), "MenuID", nMenuID);
        }
        AAdd(aChildWindows, oChildWin);
        return ALen(aChildWindows);
    }

    [ClipperCallingConvention(new string[] { "oChildWin" })]
    public virtual __Usual XW_DelChildWindows(params __Usual[] args)
    {
        __Usual oChildWin = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        uint n = AScan(aChildWindows, oChildWin);
        if (n > 0)
        {
            ADel(aChildWindows, n);
            ASize(aChildWindows, ALen(aChildWindows) - 1);
        }
        return ALen(aChildWindows);
    }

    /// <summary>True when a window besides the data window being opened (it registers itself first) is open.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ChildWindowsExistDat(params __Usual[] args)
    {
        return ALen(aChildWindows) > 1;
    }

    /// <summary>True when a window opened from the shell is open (a dialog window does not register itself).</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ChildWindowsExistDia(params __Usual[] args)
    {
        return ALen(aChildWindows) > 0;
    }

    /// <summary>The open window stamped with the menu id nMenuID, or NIL.</summary>
    [ClipperCallingConvention(new string[] { "nMenuID" })]
    public virtual __Usual FindChildWindows(params __Usual[] args)
    {
        return FindByAccess("MenuID", args);
    }

    /// <summary>The open window whose WindowID is nWindowID, or NIL.</summary>
    [ClipperCallingConvention(new string[] { "nWindowID" })]
    public virtual __Usual FindLevelOneWindows(params __Usual[] args)
    {
        return FindByAccess("WindowID", args);
    }

    private __Usual FindByAccess(string cAccess, __Usual[] args)
    {
        __Usual nID = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        uint nCount = ALen(aChildWindows);
        for (uint n = 1; n <= nCount; n++)
        {
            object oChild = __Usual.ToObject(aChildWindows[(int)n - 1]);
            if (IsAccess(oChild, cAccess) && __Usual.__InexactEquals(IVarGet(oChild, cAccess), nID))
            {
                return aChildWindows[(int)n - 1];
            }
        }
        return __Usual._NIL;
    }

    /// <summary>File, Exit: the windows close (each may refuse), then the application closes the files and ends (XAPP.XQuit).</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ShellProgramExit(params __Usual[] args)
    {
        this.EndWindow();
        if (lDestroyed)
        {
            Send(Owner, "XQuit");
        }
        return __Usual._NIL;
    }

    /// <summary>Window, Cascade.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual WindowCascade(params __Usual[] args)
    {
        Form?.LayoutMdi(WF.MdiLayout.Cascade);
        return __Usual._NIL;
    }

    /// <summary>Window, Tile.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual WindowTile(params __Usual[] args)
    {
        Form?.LayoutMdi(WF.MdiLayout.TileHorizontal);
        return __Usual._NIL;
    }
}
