/*
 * Menu handlers on the shell window each open one kind of child window, or bring an already-open
 * one forward. Most of them read the current MenuID, look for an open child window under that ID,
 * and cast what they find to the handler's window type. If nothing is found they build the window
 * with this shell as owner and show it; otherwise they restore it when minimized or focus it, so
 * repeated menu picks reuse one instance. LoadPacAccountMain instead uses a fixed ID and the
 * level-one lookup, LoadPrinterSetup runs a printer dialog that writes a shared global string, and
 * LoadSetCompany first replaces the shell's pointer. Every handler returns NIL and ignores its
 * arguments.
 */
using XSharp.VO;
using XSharp;
using XSharp.RT;

public partial class MainShellWindow : XShellWindow
{
    /// <summary>
    /// Opens the OK report window, or reuses the instance already open for the current menu ID.
    /// </summary>
    public virtual __Usual LoadOKRepWindow(params __Usual[] args)
    {
        OKRepWindow oDLG;
        // MenuID is read once at entry and used as the lookup key, so two menu entries with
        // different IDs can each hold their own instance.
        var dwMID = MenuID;

        // The cast assumes that any window found under this ID is an OKRepWindow. A null result is
        // the only case that leads to creating a new window.
        oDLG = (OKRepWindow)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            // The new window gets this shell, wrapped as a usual, as its owner. Show is called
            // only on this branch, because an existing window is already shown.
            oDLG = new OKRepWindow(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            // IsIconic returns a usual and is converted to bool. A minimized window is restored
            // with Show, because SetFocus alone would leave it minimized.
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        // NIL is returned on both branches, so callers cannot tell whether a window was created or
        // reused.
        return __Usual._NIL;
    }

    /// <summary>
    /// Follows the same find-or-create steps as LoadOKRepWindow, for the OR report window.
    /// </summary>
    public virtual __Usual LoadORRepWindow(params __Usual[] args)
    {
        ORRepWindow oDLG;
        var dwMID = MenuID;

        oDLG = (ORRepWindow)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new ORRepWindow(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for MaxLimitWin, reached through the overlimit menu entry.
    /// </summary>
    public virtual __Usual LoadOverlimitWin(params __Usual[] args)
    {
        MaxLimitWin oDlg;
        var dwMID = MenuID;

        oDlg = (MaxLimitWin)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDlg == null)
        {
            // The NIL second argument and the literal "O" are passed only when the window is
            // built. A reused window keeps whatever it was built with.
            oDlg = new MaxLimitWin(new __Usual(this), __Usual._NIL, "O");
            oDlg.Show();
        }
        else
        {
            if ((bool)oDlg.IsIconic())
                oDlg.Show();
            else
                oDlg.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Unlike the other handlers, this one ignores MenuID. Every caller shares the window stored
    /// under ID 2.
    /// </summary>
    public virtual __Usual LoadPacAccountMain(params __Usual[] args)
    {
        ClientAccountMain oDLG;
        uint dwMID = 2;

        // This uses FindLevelOneWindows rather than FindChildWindows, so the search differs from
        // that of the MenuID-based handlers.
        oDLG = (ClientAccountMain)__Usual.ToObject(FindLevelOneWindows(dwMID));
        // An existing window is restored or focused, and the method returns early without building
        // a second one.
        if (oDLG != null)
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
            return __Usual._NIL;
        }
        oDLG = new ClientAccountMain(new __Usual(this));
        // Key and WindowID are set before Show. WindowID gets the same value, 2, that the lookup
        // above searches for.
        oDLG.Key = "2";
        oDLG.WindowID = dwMID;
        oDLG.Show();
        return __Usual._NIL;
    }

    /// <summary>
    /// Follows the same find-or-create steps for PARepWindow.
    /// </summary>
    public virtual __Usual LoadPARepWindow(params __Usual[] args)
    {
        PARepWindow oDLG;
        var dwMID = MenuID;

        oDLG = (PARepWindow)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new PARepWindow(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for PctCountWin. The local is named as a report, but the steps match the
    /// dialog handlers.
    /// </summary>
    public virtual __Usual LoadPctCountWin(params __Usual[] args)
    {
        PctCountWin oRpt;
        var dwMID = MenuID;

        oRpt = (PctCountWin)__Usual.ToObject(FindChildWindows(dwMID));
        if (oRpt == null)
        {
            oRpt = new PctCountWin(new __Usual(this));
            oRpt.Show();
        }
        else
        {
            if ((bool)oRpt.IsIconic())
                oRpt.Show();
            else
                oRpt.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The poll-count menu entry opens an ElectCountWin.
    /// </summary>
    public virtual __Usual LoadPollCountWin(params __Usual[] args)
    {
        ElectCountWin oRpt;
        var dwMID = MenuID;

        oRpt = (ElectCountWin)__Usual.ToObject(FindChildWindows(dwMID));
        if (oRpt == null)
        {
            oRpt = new ElectCountWin(new __Usual(this));
            // Tip is set to "Q" only when the window is created, and before Show, so the window
            // has it when first displayed.
            oRpt.Tip = "Q";
            oRpt.Show();
        }
        else
        {
            if ((bool)oRpt.IsIconic())
                oRpt.Show();
            else
                oRpt.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for the postal import window.
    /// </summary>
    public virtual __Usual LoadPostalImport(params __Usual[] args)
    {
        PostalImport oDLG;
        var dwMID = MenuID;

        oDLG = (PostalImport)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new PostalImport(new __Usual(this));
            // Tip "P" is assigned only to a new instance. Refocusing an open one does not reset
            // it.
            oDLG.Tip = "P";
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for the precinct code window.
    /// </summary>
    public virtual __Usual LoadPrecinctCodes(params __Usual[] args)
    {
        PrecinctCodeWindow oRpt;
        var dwMID = MenuID;

        oRpt = (PrecinctCodeWindow)__Usual.ToObject(FindChildWindows(dwMID));
        if (oRpt == null)
        {
            oRpt = new PrecinctCodeWindow(new __Usual(this));
            oRpt.Show();
        }
        else
        {
            if ((bool)oRpt.IsIconic())
                oRpt.Show();
            else
                oRpt.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// The precinct rebuild entry opens a StreetFileFix window.
    /// </summary>
    public virtual __Usual LoadPrecinctRebuild(params __Usual[] args)
    {
        StreetFileFix oRpt;
        var dwMID = MenuID;

        oRpt = (StreetFileFix)__Usual.ToObject(FindChildWindows(dwMID));
        if (oRpt == null)
        {
            oRpt = new StreetFileFix(new __Usual(this));
            // Tip takes the precinct symbol before Show, and only on the create branch.
            oRpt.Tip = WindowSymbols._precinct;
            oRpt.Show();
        }
        else
        {
            if ((bool)oRpt.IsIconic())
                oRpt.Show();
            else
                oRpt.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the printer setup dialog and keeps no window open afterwards.
    /// </summary>
    public virtual __Usual LoadPrinterSetup(params __Usual[] args)
    {
        VO.PrintingDevice oPrt;

        oPrt = new VO.PrintingDevice();
        // The global is updated only when SetUp reports success. On failure the previous printer
        // string is left unchanged.
        if ((bool)oPrt.SetUp())
        {
            // The three parts are joined with commas, for example device A, driver B and port C
            // give "A,B,C". This string is shared through ZipCodes.Functions.
            ZipCodes.Functions.GLOcPRINTER = (string)(oPrt.Device + "," + oPrt.Driver + "," + oPrt.Port);
        }

        // Destroy runs whether or not SetUp succeeded, so the device is released on both paths.
        oPrt.Destroy();
        if (!XSharp.RT.Functions.InCollect())
        {
            oPrt = null;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for RelatedWindow.
    /// </summary>
    public virtual __Usual LoadRelatedWindow(params __Usual[] args)
    {
        RelatedWindow oDLG;
        var dwMID = MenuID;

        oDLG = (RelatedWindow)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new RelatedWindow(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for RemoveOldNewWin.
    /// </summary>
    public virtual __Usual LoadRemoveOldNewWin(params __Usual[] args)
    {
        RemoveOldNewWin oDLG;
        var dwMID = MenuID;

        oDLG = (RemoveOldNewWin)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new RemoveOldNewWin(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for RemoveTempWin.
    /// </summary>
    public virtual __Usual LoadRemoveTempWin(params __Usual[] args)
    {
        RemoveTempWin oDLG;
        var dwMID = MenuID;

        oDLG = (RemoveTempWin)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new RemoveTempWin(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for RemUncodedWin.
    /// </summary>
    public virtual __Usual LoadRemUncodedWin(params __Usual[] args)
    {
        RemUncodedWin oDLG;
        var dwMID = MenuID;

        oDLG = (RemUncodedWin)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new RemUncodedWin(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for the SetClient settings window.
    /// </summary>
    public virtual __Usual LoadSetClient(params __Usual[] args)
    {
        SetClient oDLG;
        var dwMID = MenuID;

        oDLG = (SetClient)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new SetClient(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadSetCompany(params __Usual[] args)
    {
        SetCompany oDLG;
        // The shell's Pointer is replaced on every call, even when an existing window is only
        // refocused. Nothing in this method restores it.
        this.Pointer = new __Usual(new VO.Pointer(5));
        var dwMID = MenuID;
        oDLG = (SetCompany)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new SetCompany(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for the SetGeneral settings window.
    /// </summary>
    public virtual __Usual LoadSetGeneral(params __Usual[] args)
    {
        SetGeneral oDLG;
        var dwMID = MenuID;

        oDLG = (SetGeneral)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new SetGeneral(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for SetPassDefault.
    /// </summary>
    public virtual __Usual LoadSetPassDefault(params __Usual[] args)
    {
        SetPassDefault oDLG;
        var dwMID = MenuID;

        oDLG = (SetPassDefault)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new SetPassDefault(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for SetPassUser.
    /// </summary>
    public virtual __Usual LoadSetPassUser(params __Usual[] args)
    {
        SetPassUser oDLG;
        var dwMID = MenuID;

        oDLG = (SetPassUser)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new SetPassUser(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for SetTransaction.
    /// </summary>
    public virtual __Usual LoadSetTransaction(params __Usual[] args)
    {
        SetTransaction oDLG;
        var dwMID = MenuID;

        oDLG = (SetTransaction)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new SetTransaction(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for SetUser.
    /// </summary>
    public virtual __Usual LoadSetUser(params __Usual[] args)
    {
        SetUser oDLG;
        var dwMID = MenuID;

        oDLG = (SetUser)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new SetUser(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Find-or-create for SnapshotWin, using the current MenuID as the lookup key like most
    /// handlers here.
    /// </summary>
    public virtual __Usual LoadSnapshotWin(params __Usual[] args)
    {
        SnapshotWin oDLG;
        var dwMID = MenuID;

        oDLG = (SnapshotWin)__Usual.ToObject(FindChildWindows(dwMID));
        if (oDLG == null)
        {
            oDLG = new SnapshotWin(new __Usual(this));
            oDLG.Show();
        }
        else
        {
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
        }
        return __Usual._NIL;
    }
}
