/*
 * Menu handlers on the main shell window that keep one window per menu item. Each handler looks up
 * an existing window by the current MenuID. If it finds one, it restores the window when minimized
 * or focuses it otherwise, and returns. Only when nothing is found does it build a new window
 * owned by the shell and show it. The two count handlers and the two summary handlers set a Tip of
 * "V" or "W" before Show, and the vendor handler also sets Key and WindowID. Every handler ignores
 * its arguments and returns NIL.
 */
using XSharp;
using XSharp.Internal;

/// <summary>
/// Menu commands whose items the main menu holds but whose methods no file of the program held,
/// written after their siblings: each opens its window once per menu item (looked up by MenuID) or
/// brings the open one forward.
/// </summary>
public partial class MainShellWindow
{
    /// <summary>Data File Maintenance, Vendors: the master file window on vendor records (key "4").</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadVenAccountMain(params __Usual[] args)
    {
        ClientAccountMain oDLG;
        // MenuID is read once, so the lookup and the WindowID stored on a new window use the same
        // value.
        var dwMID = MenuID;

        // Unlike the handlers below, this one searches with FindLevelOneWindows. The direct cast
        // throws if a window of another class comes back, and a null result means a new window is
        // built.
        oDLG = (ClientAccountMain)__Usual.ToObject(FindLevelOneWindows(dwMID));
        if (oDLG != null)
        {
            // A minimized window is shown again; otherwise it only gets focus. Either way no
            // second copy is made.
            if ((bool)oDLG.IsIconic())
                oDLG.Show();
            else
                oDLG.SetFocus();
            return __Usual._NIL;
        }
        oDLG = new ClientAccountMain(new __Usual(this));
        // Key "4" and WindowID are set before Show, so both are in place when the window first
        // appears.
        oDLG.Key = "4";
        oDLG.WindowID = dwMID;
        oDLG.Show();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadWorkerCodes(params __Usual[] args)
    {
        // Only this MenuID lookup stops a second copy from opening; the new window gets no Key,
        // Tip or WindowID before Show.
        WorkerCodeWindow oWindow = (WorkerCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new WorkerCodeWindow(new __Usual(this));
            oWindow.Show();
        }
        else if ((bool)oWindow.IsIconic())
            oWindow.Show();
        else
            oWindow.SetFocus();
        return __Usual._NIL;
    }

    /// <summary>Reports, Counts, Contacts.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadVotrCodeCountWin(params __Usual[] args)
    {
        VotrCodeCountWin oWindow = (VotrCodeCountWin)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new VotrCodeCountWin(this);
            // Tip "V" is set before Show. LoadWorkCodeCountWin repeats the same steps with "W".
            oWindow.Tip = "V";
            oWindow.Show();
        }
        else if ((bool)oWindow.IsIconic())
            oWindow.Show();
        else
            oWindow.SetFocus();
        return __Usual._NIL;
    }

    /// <summary>Reports, Counts, Worker Entries.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadWorkCodeCountWin(params __Usual[] args)
    {
        WorkCodeCountWin oWindow = (WorkCodeCountWin)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new WorkCodeCountWin(this);
            oWindow.Tip = "W";
            oWindow.Show();
        }
        else if ((bool)oWindow.IsIconic())
            oWindow.Show();
        else
            oWindow.SetFocus();
        return __Usual._NIL;
    }

    /// <summary>Reports, Counts, Summaries by Date, Contacts.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadVotrCodeSumDateWin(params __Usual[] args)
    {
        // The contacts and workers summary items both build CodeSumDateWin and differ only in Tip.
        // Each lookup uses the MenuID current when its handler runs.
        CodeSumDateWin oWindow = (CodeSumDateWin)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new CodeSumDateWin(this);
            oWindow.Tip = "V";
            oWindow.Show();
        }
        else if ((bool)oWindow.IsIconic())
            oWindow.Show();
        else
            oWindow.SetFocus();
        return __Usual._NIL;
    }

    /// <summary>Reports, Counts, Summaries by Date, Workers.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadWorkCodeSumDateWin(params __Usual[] args)
    {
        CodeSumDateWin oWindow = (CodeSumDateWin)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new CodeSumDateWin(this);
            oWindow.Tip = "W";
            oWindow.Show();
        }
        else if ((bool)oWindow.IsIconic())
            oWindow.Show();
        else
            oWindow.SetFocus();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadVoterFileImport(params __Usual[] args)
    {
        // Same find-or-create steps as LoadWorkerCodes, with nothing set on the window before
        // Show.
        VoterFileImport oWindow = (VoterFileImport)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new VoterFileImport(new __Usual(this));
            oWindow.Show();
        }
        else if ((bool)oWindow.IsIconic())
            oWindow.Show();
        else
            oWindow.SetFocus();
        return __Usual._NIL;
    }

    /// <summary>Import, Import Website Donations.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadWebImport(params __Usual[] args)
    {
        // Same find-or-create steps; the new window is owned by the shell and shown at once.
        WebImport oWindow = (WebImport)__Usual.ToObject(FindChildWindows(MenuID));
        if (oWindow == null)
        {
            oWindow = new WebImport(new __Usual(this));
            oWindow.Show();
        }
        else if ((bool)oWindow.IsIconic())
            oWindow.Show();
        else
            oWindow.SetFocus();
        return __Usual._NIL;
    }
}
