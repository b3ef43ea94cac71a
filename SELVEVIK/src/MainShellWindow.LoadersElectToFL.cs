/*
 * Each public method opens one kind of child window for the shell, or brings back the one already
 * open. Every method follows the same path. It casts the object from FindChildWindows(MenuID) to
 * the wanted window class. If that is null, it constructs the window with this shell and shows it.
 * If the window is minimized, it shows it again; otherwise it only gives it focus. Some window
 * classes are opened by several methods, which tell their instances apart by the Tip string set
 * before the first Show. Every method ignores its args and returns NIL.
 */
using VO;
using XSharp;
using ZipCodes;

public partial class MainShellWindow : XShellWindow
{
    /// <summary>
    /// The lookup uses MenuID, not the window class, so what is found depends on MenuID's value at
    /// call time. Because the cast is explicit, a found object of another class raises
    /// InvalidCastException instead of giving null.
    /// </summary>
    public virtual __Usual LoadElectCountWin(params __Usual[] args)
    {
        ElectCountWin oWindow = (ElectCountWin)__Usual.ToObject(FindChildWindows(MenuID));
        // Null is the only case that builds a new window; any non-null result is reused as is.
        if (oWindow == null)
        {
            // The shell passes itself to the constructor, the same way in every loader below.
            oWindow = new ElectCountWin(this);
            // Show comes straight after construction here because ElectCountWin needs no setup;
            // loaders that set Tip put it between these two steps.
            oWindow.Show();
        }
        else
        {
            // IsIconic selects between restoring a minimized window with Show and just moving
            // focus to a visible one.
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        // NIL is returned on all three branches, so a caller cannot tell whether a window was
        // created, restored or only focused.
        return __Usual._NIL;
    }

    public virtual __Usual LoadElectPeriodCodes(params __Usual[] args)
    {
        // Same three-way pattern, with ElectPeriodWin as the class cast to and built.
        ElectPeriodWin oWindow = (ElectPeriodWin)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new ElectPeriodWin(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadElectPeriodFixWin(params __Usual[] args)
    {
        // ElectPeriodFixWin gets no Tip, so each new instance depends only on its constructor.
        ElectPeriodFixWin oWindow = (ElectPeriodFixWin)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new ElectPeriodFixWin(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadErrorWindow(params __Usual[] args)
    {
        // ErrorWindow is reached through the same MenuID lookup as the others, with no special
        // handling.
        ErrorWindow oWindow = (ErrorWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new ErrorWindow(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadExpCodeSumDateWin(params __Usual[] args)
    {
        // CodeSumDateWin is built only by this loader, and always with Tip "E".
        CodeSumDateWin oWindow = (CodeSumDateWin)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new CodeSumDateWin(this);
            // Tip is assigned before Show so the window has its mode when it first appears.
            oWindow.Tip = "E";
            oWindow.Show();
        }
        else
        {
            // Tip is only assigned in the null branch, so a found window keeps whatever Tip it was
            // created with.
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadExpCsvWindow(params __Usual[] args)
    {
        // LoadExpCsvWindow, LoadExpSuperWindow and LoadExpTrnWindow all build ExpTrnWindow and
        // differ only in the Tip they assign: "CSV", "SUPER" or "TRN".
        ExpTrnWindow oWindow = (ExpTrnWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new ExpTrnWindow(this);
            oWindow.Tip = "CSV";
            oWindow.Show();
        }
        else
        {
            // A reused ExpTrnWindow is not given the "CSV" Tip here; it is restored or focused
            // with its existing value.
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadExpdCodes(params __Usual[] args)
    {
        // ExpdCodeWindow takes no Tip and follows the plain create, restore or focus path.
        ExpdCodeWindow oWindow = (ExpdCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new ExpdCodeWindow(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadExpSuperWindow(params __Usual[] args)
    {
        // Suppose the lookup finds an ExpTrnWindow first opened by LoadExpCsvWindow. This loader
        // then restores or focuses it, and its Tip stays "CSV", not "SUPER".
        ExpTrnWindow oWindow = (ExpTrnWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new ExpTrnWindow(this);
            oWindow.Tip = "SUPER";
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadExpTrnWindow(params __Usual[] args)
    {
        ExpTrnWindow oWindow = (ExpTrnWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            // A new window from this loader carries Tip "TRN", the third of the three ExpTrnWindow
            // modes set in this file.
            oWindow = new ExpTrnWindow(this);
            oWindow.Tip = "TRN";
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECForm1MWin(params __Usual[] args)
    {
        // The FEC form loaders from here to LoadFECForm99Win each build their own window class and
        // set no Tip.
        FECForm1MWin oWindow = (FECForm1MWin)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECForm1MWin(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECForm1Win(params __Usual[] args)
    {
        FECForm1Win oWindow = (FECForm1Win)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECForm1Win(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECForm24Win(params __Usual[] args)
    {
        // FECForm24Win is handled exactly like the other form windows; only the class differs.
        FECForm24Win oWindow = (FECForm24Win)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECForm24Win(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECForm2Win(params __Usual[] args)
    {
        FECForm2Win oWindow = (FECForm2Win)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECForm2Win(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECForm6Win(params __Usual[] args)
    {
        // As with every loader, a second call while the window exists never creates a second
        // instance through this method.
        FECForm6Win oWindow = (FECForm6Win)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECForm6Win(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECForm99Win(params __Usual[] args)
    {
        FECForm99Win oWindow = (FECForm99Win)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECForm99Win(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECheck6(params __Usual[] args)
    {
        // LoadFECheck6, LoadFECLoad and LoadFECPrn all build FECPrgWindow, with Tip "VALIDATE",
        // "UPLOAD" or "PRINT".
        FECPrgWindow oWindow = (FECPrgWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECPrgWindow(this);
            // The method name and the Tip differ here: LoadFECheck6 sets "VALIDATE".
            oWindow.Tip = "VALIDATE";
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECLoad(params __Usual[] args)
    {
        FECPrgWindow oWindow = (FECPrgWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECPrgWindow(this);
            // "UPLOAD" is assigned only when the window is new; an existing FECPrgWindow keeps the
            // mode it was opened with.
            oWindow.Tip = "UPLOAD";
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECMerge(params __Usual[] args)
    {
        // MergeFrom uses the same Tip string "E" as CodeSumDateWin, but on a different class, so
        // the two values are set independently.
        MergeFrom oWindow = (MergeFrom)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new MergeFrom(this);
            oWindow.Tip = "E";
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECMsgDisplay(params __Usual[] args)
    {
        // FecMsgDisplay follows the plain pattern with no Tip.
        FecMsgDisplay oWindow = (FecMsgDisplay)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FecMsgDisplay(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECPrn(params __Usual[] args)
    {
        FECPrgWindow oWindow = (FECPrgWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECPrgWindow(this);
            // "PRINT" is the last of the three FECPrgWindow modes, set before the first Show like
            // the others.
            oWindow.Tip = "PRINT";
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFECRepWindow(params __Usual[] args)
    {
        // FECRepWindow is built with the shell and shown with no further setup.
        FECRepWindow oWindow = (FECRepWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FECRepWindow(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFieldReplWindow(params __Usual[] args)
    {
        // FieldReplWindow is reused whenever the MenuID lookup returns it.
        FieldReplWindow oWindow = (FieldReplWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FieldReplWindow(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFileSearch(params __Usual[] args)
    {
        // The shell's Pointer is replaced on every call, before the lookup, whether the window is
        // then created, restored or only focused. Nothing in this method sets it back afterwards.
        this.Pointer = new VO.Pointer(5);
        FileSearch oWindow = (FileSearch)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            // Only the creation branch differs from the other loaders in ordering. Here the
            // Pointer change has already happened before the window is constructed.
            oWindow = new FileSearch(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }

    public virtual __Usual LoadFLRepWindow(params __Usual[] args)
    {
        // FLRepWindow is the last loader and uses the same create, restore or focus path,
        // returning NIL.
        FLRepWindow oWindow = (FLRepWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new FLRepWindow(this);
            oWindow.Show();
        }
        else
        {
            if (oWindow.IsIconic())
            {
                oWindow.Show();
            }
            else
            {
                oWindow.SetFocus();
            }
        }
        return __Usual._NIL;
    }
}
