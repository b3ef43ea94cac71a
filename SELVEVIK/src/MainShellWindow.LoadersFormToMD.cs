/*
 * Opens the shell's child windows from menu commands and reuses an already open one instead of
 * creating a second. Most loaders ask FindChildWindows(MenuID) for an existing window and cast it
 * to the expected type. If none is found, they construct one with this shell as the argument and
 * show it. If one is found, they call Show when it is minimized and SetFocus otherwise. A few
 * loaders set Tip, Key or WindowID on a new window before Show, and LoadHelpManual opens a help
 * file or falls back to web help; every loader returns NIL.
 */
using System;
using System.Collections.Generic;

using XSharp;
using XSharp.Internal;

using static XSharp.Core.Functions;
using static VOWin32APILibrary.Functions;
using static ZipCodes.Functions;

public partial class MainShellWindow : XShellWindow
{

	// Window Load Section
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadFormSchRepWin(params __Usual[] i)
	{
		// Local Declarations
		FormSchRepWin oWindow;

		// The cast expects the lookup for MenuID to yield nothing or a FormSchRepWin. A window of
		// another type found under the same MenuID would make the cast throw InvalidCastException,
		// while a null result leads to creation below.
		oWindow = (FormSchRepWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			// The shell passes itself, wrapped in a __Usual, as the constructor's only argument.
			oWindow = new FormSchRepWin(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			// IsIconic returns a __Usual that is cast to bool. A minimized window gets Show and
			// any other gets SetFocus, so choosing the menu item again here never constructs a
			// second instance.
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		// The __Usual return type is filled with NIL, so callers get no value to use.
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadFTPWindow(params __Usual[] i)
	{
		// Local Declarations
		FTPWindow oWindow;

		oWindow = (FTPWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new FTPWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadGroupCodeCountWin(params __Usual[] i)
	{
		// Local Declarations
		GroupCodeCountWin oWindow;

		oWindow = (GroupCodeCountWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new GroupCodeCountWin(new __Usual((object)this));
			// Tip is set before Show so the window has it when first displayed. The reuse branch
			// never touches Tip, so an existing window keeps whatever it was created with.
			oWindow.Tip = "T";
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadGroupCodes(params __Usual[] i)
	{
		// Local Declarations
		GroupCodeWindow oWindow;

		oWindow = (GroupCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new GroupCodeWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual LoadHelpManual(params __Usual[] i)
	{
		// String2Psz allocates unmanaged strings and records them in pszList. The finally block
		// releases them all once the help call returns or throws, so either branch can convert the
		// path without leaving buffers behind.
		List<IntPtr> pszList = new List<IntPtr>();
		try
		{
			// File checks that GLOcHELPFILE exists; when it does not, neither help API is called
			// and OpenWebHelp runs instead.
			if (File(GLOcHELPFILE))
			{
				// The test upper-cases the path and looks for ".CHM" anywhere in it. "Manual.chm"
				// becomes "MANUAL.CHM", matches, and goes to HTMLHelp; "Manual.hlp" has no match
				// and goes to WinHelp. A ".chm" inside a folder name would also match.
				if (Instr(".CHM", Upper(GLOcHELPFILE)))
					HTMLHelp(Handle(), new __Psz(CompilerServices.String2Psz(GLOcHELPFILE, pszList)), 1, 0);
				else
					WinHelp(Handle(), new __Psz(CompilerServices.String2Psz(GLOcHELPFILE, pszList)), 11u, 0u);
			}
			else
			{
				OpenWebHelp();
			}
			// The return is inside try, so the finally release still runs after the value is
			// produced.
			return __Usual._NIL;
		}
		finally
		{
			CompilerServices.String2PszRelease(pszList);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadIDRepWindow(params __Usual[] i)
	{
		// Local Declarations
		IDRepWindow oWindow;

		oWindow = (IDRepWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new IDRepWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadImportRewindWin(params __Usual[] i)
	{
		// Local Declarations
		ImportRewindWin oWindow;

		oWindow = (ImportRewindWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new ImportRewindWin(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadImpTrnWindow(params __Usual[] i)
	{
		// Local Declarations
		ImpTrnWindow oWindow;

		oWindow = (ImpTrnWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new ImpTrnWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadINRepWindow(params __Usual[] i)
	{
		// Local Declarations
		INRepWindow oWindow;

		oWindow = (INRepWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new INRepWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadItemCodeCountWin(params __Usual[] i)
	{
		// Local Declarations
		ItemCodeCountWin oWindow;

		oWindow = (ItemCodeCountWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new ItemCodeCountWin(new __Usual((object)this));
			// ItemCodeCountWin gets Tip "F" on the new-window branch only, set the same way as in
			// the group and list count loaders.
			oWindow.Tip = "F";
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadItemCodes(params __Usual[] i)
	{
		// Local Declarations
		ItemCodeWindow oWindow;

		oWindow = (ItemCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new ItemCodeWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadItemCodeSumDateWin(params __Usual[] i)
	{
		// Local Declarations
		CodeSumDateWin oWindow;

		// CodeSumDateWin is also opened by LoadListCodeSumDateWin with Tip "G". Since Tip is
		// assigned only when a window is created, a window found by the MenuID lookup is shown or
		// focused with the Tip it already has.
		oWindow = (CodeSumDateWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new CodeSumDateWin(new __Usual((object)this));
			oWindow.Tip = "F";
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadJointFedRepWin(params __Usual[] i)
	{
		// Local Declarations
		JointFedRepWin oWindow;

		oWindow = (JointFedRepWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new JointFedRepWin(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadKeyChangeWindow(params __Usual[] i)
	{
		// Local Declarations
		KeyChangeWindow oWindow;

		oWindow = (KeyChangeWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new KeyChangeWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadKSH2SQLWin(params __Usual[] i)
	{
		// Local Declarations
		KSH2SQLWin oWindow;

		oWindow = (KSH2SQLWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new KSH2SQLWin(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadLetterCodes(params __Usual[] i)
	{
		// Local Declarations
		LetterCodeWindow oWindow;

		oWindow = (LetterCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new LetterCodeWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadListCodeCountWin(params __Usual[] i)
	{
		// Local Declarations
		ListCodeCountWin oWindow;

		oWindow = (ListCodeCountWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new ListCodeCountWin(new __Usual((object)this));
			oWindow.Tip = "G";
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadListCodes(params __Usual[] i)
	{
		// Local Declarations
		ListCodeWindow oWindow;

		oWindow = (ListCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new ListCodeWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadListCodeSumDateWin(params __Usual[] i)
	{
		// Local Declarations
		CodeSumDateWin oWindow;

		oWindow = (CodeSumDateWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new CodeSumDateWin(new __Usual((object)this));
			// Same class and lookup as LoadItemCodeSumDateWin; only the Tip assigned to a new
			// window differs.
			oWindow.Tip = "G";
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadLocationCodes(params __Usual[] i)
	{
		// Local Declarations
		LocationCodeWindow oWindow;

		oWindow = (LocationCodeWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new LocationCodeWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadMasAccountMain(params __Usual[] i)
	{
		// Local Declarations
		ClientAccountMain oWindow;
		// The lookup key is the constant 1 rather than MenuID, so this loader finds the same
		// ClientAccountMain no matter which menu item calls it.
		uint wID = 1;

		// FindLevelOneWindows is used here instead of FindChildWindows, the only loader in this
		// file that searches that way.
		oWindow = (ClientAccountMain)__Usual.ToObject(FindLevelOneWindows(wID));

		if (oWindow == null)
		{
			oWindow = new ClientAccountMain(new __Usual((object)this));
			// Key and WindowID are both set before Show; WindowID receives the same value 1 that
			// the lookup above searched for.
			oWindow.Key = "1";
			oWindow.WindowID = wID;
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadMasterBrowseWin(params __Usual[] i)
	{
		// Local Declarations
		MasterBrowseWin oWindow;

		oWindow = (MasterBrowseWin)__Usual.ToObject(FindChildWindows(MenuID));

		// When GLOlISXSHARP is true, nothing is created, shown or focused. The lookup above still
		// runs, but its result goes unused and NIL is returned either way.
		if (!GLOlISXSHARP)
		{
			if (oWindow == null)
			{
				oWindow = new MasterBrowseWin(new __Usual((object)this));
				oWindow.Show();
			}
			else
			{
				if ((bool)oWindow.IsIconic())
					oWindow.Show();
				else
					oWindow.SetFocus();
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadMaxOutWin(params __Usual[] i)
	{
		// Local Declarations
		MaxLimitWin oWindow;

		oWindow = (MaxLimitWin)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			// Unlike the other loaders, MaxLimitWin is built with three arguments: the shell, NIL,
			// and "M".
			oWindow = new MaxLimitWin(new __Usual((object)this), __Usual._NIL, "M");
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LoadMDRepWindow(params __Usual[] i)
	{
		// Local Declarations
		MDRepWindow oWindow;

		// Same reuse-or-create sequence as the other single-argument loaders: find by MenuID,
		// construct and show when absent, otherwise Show if minimized or SetFocus.
		oWindow = (MDRepWindow)__Usual.ToObject(FindChildWindows(MenuID));

		if (oWindow == null)
		{
			oWindow = new MDRepWindow(new __Usual((object)this));
			oWindow.Show();
		}
		else
		{
			if ((bool)oWindow.IsIconic())
				oWindow.Show();
			else
				oWindow.SetFocus();
		}
		// NIL is returned on both branches, so callers cannot tell whether a window was created or
		// reused.
		return __Usual._NIL;
	}
}
