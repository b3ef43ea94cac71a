/*
 * Opens or brings forward the shell's child windows, with one public method per window type, and
 * each method returns NIL on every path. Most methods follow one pattern. They look up a child
 * window by the MenuID value in scope and cast it to the expected type. If none is found, they
 * create a new window owned by this shell and show it; otherwise they restore it with Show when it
 * is minimized, or give it focus with SetFocus when it is not. A few methods set a property or
 * constructor argument on the new window before Show, and LoadClientAccountMain searches through
 * FindLevelOneWindows under a fixed id of 7. LoadBrnSeleDiag works differently: it runs a branch
 * selection dialog and then refreshes the caption and global state.
 */
using System;
using XSharp;
using XSharp.Internal;

public partial class MainShellWindow : XShellWindow
{
	// <SUMMARY> 
	// Shows / Set focus to the LoadAbsEarlyWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAbsEarlyWindow(params __Usual[] args)
	{
		// The lookup returns a usual, and the explicit cast needs any window found under MenuID to
		// be an AbsEarlyWindow; an object of another type makes the cast throw instead of giving
		// null.
		AbsEarlyWindow lv_Wind;
		lv_Wind = (AbsEarlyWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		// Casting to object makes this a plain reference comparison, so no equality operator
		// defined on the window type takes part.
		if ((object)lv_Wind == null)
		{
			// Only this branch constructs a window; repeated calls reuse whatever the lookup finds
			// instead of opening another one.
			lv_Wind = new AbsEarlyWindow(this);
			lv_Wind.Show();
		}
		else
		{
			// A minimized window is restored through Show, while one already on screen only needs
			// focus.
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAbsenteeImport Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAbsenteeImport(params __Usual[] args)
	{
		AbsenteeImport lv_Wind;
		string lc_Tip = "";
		// lc_Tip carries the value given to the new window's Tip, which ends up as "12".
		lc_Tip = "12";
		lv_Wind = (AbsenteeImport)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new AbsenteeImport(this);
			// Tip is assigned between construction and Show, and only on this creation path; a
			// window found by the lookup keeps the Tip it was created with.
			lv_Wind.Tip = lc_Tip;
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAbsReportWin Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAbsReportWin(params __Usual[] args)
	{
		AbsReportWin lv_Wind;
		// The same type appears in the cast and in the constructor below, because one lookup both
		// finds the window and decides whether to build a new one.
		lv_Wind = (AbsReportWin)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new AbsReportWin(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAccCheckWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAccCheckWindow(params __Usual[] args)
	{
		AccCheckWindow lv_Wind;
		lv_Wind = (AccCheckWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new AccCheckWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAccountCodes Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAccountCodes(params __Usual[] args)
	{
		AccountCodeWindow lv_Wind;
		lv_Wind = (AccountCodeWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new AccountCodeWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAddAccumWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAddAccumWindow(params __Usual[] args)
	{
		// LoadAddAccumWindow, LoadAddHighestWindow and LoadAddLastWindow all open a
		// MergeUtilWindow and differ only in the Tip set on creation: "C", "H" and "L".
		MergeUtilWindow lv_Wind;
		lv_Wind = (MergeUtilWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new MergeUtilWindow(this);
			// Because Tip is set only when creating, if any of the three methods finds an existing
			// MergeUtilWindow through the lookup, it only shows or focuses it and leaves its
			// earlier Tip unchanged.
			lv_Wind.Tip = "C";
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAddHighestWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAddHighestWindow(params __Usual[] args)
	{
		MergeUtilWindow lv_Wind;
		lv_Wind = (MergeUtilWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new MergeUtilWindow(this);
			lv_Wind.Tip = "H";
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAddLastWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAddLastWindow(params __Usual[] args)
	{
		MergeUtilWindow lv_Wind;
		lv_Wind = (MergeUtilWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new MergeUtilWindow(this);
			lv_Wind.Tip = "L";
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAKRepWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAKRepWindow(params __Usual[] args)
	{
		AKRepWindow lv_Wind;
		// Like the other loaders, this one passes the shell itself as owner to the constructor.
		lv_Wind = (AKRepWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new AKRepWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadAutoScrubWin Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadAutoScrubWin(params __Usual[] args)
	{
		AutoScrubWin lv_Wind;
		lv_Wind = (AutoScrubWin)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new AutoScrubWin(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadBackupWin Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadBackupWin(params __Usual[] args)
	{
		BackupWin lv_Wind;
		lv_Wind = (BackupWin)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			// BackupWin takes a second constructor argument, the fixed string ".KSH", which is
			// supplied only when the window is first built.
			lv_Wind = new BackupWin(this, ".KSH");
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadBadOccWin Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadBadOccWin(params __Usual[] args)
	{
		BadOccWin lv_Wind;
		lv_Wind = (BadOccWin)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new BadOccWin(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadBalRecalcWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadBalRecalcWindow(params __Usual[] args)
	{
		BalRecalcWindow lv_Wind;
		// The lookup happens before any construction, so a BalRecalcWindow is built only when none
		// is found.
		lv_Wind = (BalRecalcWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new BalRecalcWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadBatchCodes Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadBatchCodes(params __Usual[] args)
	{
		BatchCodeWindow lv_Wind;
		lv_Wind = (BatchCodeWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new BatchCodeWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Lets the user pick a branch and then reloads branch-dependent state. A multi-branch system
	/// shows SysBranWindow, then rewrites the shell caption, reruns XBranchGlobals and
	/// XInitGlobalArrays, and opens StateChangeDiag when GLOcBRNSTATE is empty. A single-branch
	/// system only shows a message box.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadBrnSeleDiag(params __Usual[] args)
	{
		// When XBranchSingle() reports true, the else branch returns early, so the caption,
		// globals and state check below are all skipped.
		if (!ZipCodes.Functions.XBranchSingle())
		{
			SysBranWindow oDlg;
			// Unlike the window loaders, this dialog gets oParent wrapped in a __Usual rather than
			// this, and Destroy runs as soon as Show returns.
			oDlg = new SysBranWindow(new __Usual(oParent)); oDlg.Show();
			oDlg.Destroy();
			// The local reference is cleared only when XSharp.RT.Functions.InCollect() returns
			// false.
			if (!XSharp.RT.Functions.InCollect())
			{
				oDlg = null;
			}
		}
		else
		{
			ZipCodes.Functions.MsgBox("This is a single-committee system.  No need to change.", "Single-Committee System");
			return __Usual._NIL;
		}

		// This runs after the dialog whatever the user did in it. For example, with GLOcPROGNAME
		// "Prog" and XBranchName() returning "East   ", RTrim gives "East" and the caption becomes
		// "Prog", six spaces, "East".
		string lv_CommName = XSharp.Core.Functions.RTrim(ZipCodes.Functions.XBranchName());
		ZipCodes.Functions.GLOoSHELLWIN.Caption = ZipCodes.Functions.GLOcPROGNAME + XSharp.Core.Functions.Space(6) + lv_CommName;

		// XBranchGlobals and then XInitGlobalArrays run after the caption is set, and GLOcBRNSTATE
		// is tested only after both, so the test sees whatever they leave.
		ZipCodes.Functions.XBranchGlobals();
		ZipCodes.Functions.XInitGlobalArrays();
		if (XSharp.RT.Functions.Empty(ZipCodes.Functions.GLOcBRNSTATE))
		{
			// Check the state still
			ZipCodes.Functions.GLOlDEMO = true;
			// GLOlDEMO is already true when this dialog is built, and this dialog is also
			// destroyed directly after Show returns.
			StateChangeDiag oDlg;
			oDlg = new StateChangeDiag(new __Usual(oParent), true); oDlg.Show();
			oDlg.Destroy();
			if (!XSharp.RT.Functions.InCollect())
			{
				oDlg = null;
			}
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadBrowseMergeWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadBrowseMergeWindow(params __Usual[] args)
	{
		BrowseMergeWindow lv_Wind;
		lv_Wind = (BrowseMergeWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new BrowseMergeWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadBudgetRepWin Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadBudgetRepWin(params __Usual[] args)
	{
		BudgetRepWin lv_Wind;
		// The lookup uses the same MenuID as the other child-window loaders; only the cast target
		// and constructor change.
		lv_Wind = (BudgetRepWin)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new BudgetRepWin(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadCalF460Window Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadCalF460Window(params __Usual[] args)
	{
		CalF460Win lv_Wind;
		lv_Wind = (CalF460Win)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new CalF460Win(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadCatCodes Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadCatCodes(params __Usual[] args)
	{
		CatCodeWindow lv_Wind;
		lv_Wind = (CatCodeWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new CatCodeWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadCheckPrintWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadCheckPrintWindow(params __Usual[] args)
	{
		CheckPrintWindow lv_Wind;
		// A minimized CheckPrintWindow is brought back through Show rather than recreated.
		lv_Wind = (CheckPrintWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new CheckPrintWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadChkRegBuildWin Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadChkRegBuildWin(params __Usual[] args)
	{
		ChkRegBuildWin lv_Wind;
		lv_Wind = (ChkRegBuildWin)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new ChkRegBuildWin(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadClientAccountMain Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadClientAccountMain(params __Usual[] args)
	{
		ClientAccountMain lv_Wind;
		// This local MenuID hides the one the other loaders use, so this method always searches
		// with 7, and through FindLevelOneWindows rather than FindChildWindows.
		uint MenuID = 7;
		lv_Wind = (ClientAccountMain)__Usual.ToObject(this.FindLevelOneWindows(MenuID));

		// The branches are in the reverse order of the other loaders, but the behaviour matches:
		// restore or focus when found, create otherwise.
		if ((object)lv_Wind != null)
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		else
		{
			lv_Wind = new ClientAccountMain(this);
			// The new window gets a one-space Key and WindowID 7, the same id passed to the
			// lookup, and both are set before Show.
			lv_Wind.Key = XSharp.Core.Functions.Space(1);
			lv_Wind.WindowID = MenuID;
			lv_Wind.Show();
		}
		return __Usual._NIL;
	}

	// <SUMMARY> 
	// Shows / Set focus to the LoadCodeChangeWindow Window
	// </SUMMARY>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadCodeChangeWindow(params __Usual[] args)
	{
		CodeChangeWindow lv_Wind;
		// The cast expects a CodeChangeWindow; as in every loader here, another type found under
		// MenuID makes it throw.
		lv_Wind = (CodeChangeWindow)__Usual.ToObject(this.FindChildWindows(MenuID));

		if ((object)lv_Wind == null)
		{
			lv_Wind = new CodeChangeWindow(this);
			lv_Wind.Show();
		}
		else
		{
			if (lv_Wind.IsIconic())
				lv_Wind.Show();
			else
				lv_Wind.SetFocus();
		}
		// NIL is returned on both paths, so callers cannot tell whether a window was created or
		// reused.
		return __Usual._NIL;
	}
}
