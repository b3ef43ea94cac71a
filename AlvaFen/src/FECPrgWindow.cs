/*
 * Runs one chosen step on an FEC file: validating, printing or uploading it. The file can be
 * picked with a dialog or typed in, and there are buttons for the matching web utilities. PostInit
 * sets defaults, the Tip setter can then choose the mode, and XPreShow shapes the caption, help
 * text and buttons for that mode. PBRun checks the file name with XValidFields, then hands off to
 * RunFECFile. RunFECFile normalizes the extension, derives the message-file name and branches on
 * cTip. When PBRun succeeds, the prompt button is enabled for follow-up printing or validation
 * output.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Helpers = ZipCodes.Functions;
using Win32 = VOWin32APILibrary.Functions;

public partial class FECPrgWindow : FECDataWindow
{
	protected XPushButtonBold oCCPBCancel;
	protected XPushButtonBold oCCPBRun;
	protected XProgressBar oDCPrintBar;
	protected XHelpText oDCFxHelp;
	protected XTextSLE oDCFileNameSLE;
	protected XFixedText oDCPrnFileFx;
	protected XPushButton oCCPBSelect;
	protected XPushButtonBold oCCPBPrintValPrompt;
	protected XPushButton oCCPBFECValidate;
	protected XPushButton oCCPBFECPrint;
	protected XPushButton oCCPBFECUpload;
	protected XGroupBox oDCFECGB;
	/// <summary>
	/// Mode string compared exactly against "VALIDATE", "PRINT" or "UPLOAD" by XPreShow and
	/// RunFECFile; any other value skips every branch.
	/// </summary>
	protected string cTip;
	/// <summary>
	/// File extension without the dot, used to build the wildcard pattern, for example GLOcDCLPPATH
	/// + "*.FEC".
	/// </summary>
	protected string cExtension;
	protected string cProgExec;

	public virtual __Usual Tip
	{
		set { cTip = (string)value; }
	}

	private static __Usual Arg(__Usual[] args, int index)
	{
		// Missing trailing arguments become NIL, so the Clipper-style methods below can be called
		// with fewer arguments than they name.
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	private static unsafe void ShellOpen(string file, string directory)
	{
		// Every native string made for the call is recorded here and freed in the finally block,
		// even when ShellExecute fails.
		List<IntPtr> allocated = new List<IntPtr>();
		try
		{
			// A null directory passes an empty pointer, so the shell picks its own working
			// directory.
			__Psz dir = directory == null ? default(__Psz) : new __Psz(CompilerServices.String2Psz(directory, allocated));
			Win32.ShellExecute(null, OpenKeywords.OpenVerb, new __Psz(CompilerServices.String2Psz(file, allocated)), default(__Psz), dir, 1);
		}
		finally
		{
			CompilerServices.String2PszRelease(allocated);
		}
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		__Usual oEditFocusChangeEvent = Arg(args, 0);
		__Usual uRetVal;
		Control oControl;
		oControl = __Usual.ToObject(oEditFocusChangeEvent) == null ? null : (Control)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Control"));
		// The base handler runs first. The cached file name is updated only when the file-name
		// field loses focus.
		uRetVal = base.EditFocusChange(new __Usual[] { oEditFocusChangeEvent });
		if (!(bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			if ((__Symbol)oControl.NameSym == FormSymbols._filenamesle)
			{
				cFECFileName = Core.AllTrim((string)oDCFileNameSLE.TextValue);
			}
		}
		return uRetVal;
	}

	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = Arg(args, 0);
		// Zero disables Run. Any other value enables Run and returns focus to the file-name field.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			oCCPBRun.Disable();
		}
		else
		{
			oCCPBRun.Enable();
			oDCFileNameSLE.SetFocus();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PBCancel(params __Usual[] args)
	{
		// While printing is under way, Cancel asks the print window to abort instead of closing
		// this window.
		if (lStartPrn)
		{
			RT.IVarPut(oPrintWindow, "AbortPrint", true);
		}
		else
		{
			CloseWindow();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PBFECPrint(params __Usual[] args)
	{
		ShellOpen("https://efoservices.fec.gov/webprint/ ", null);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBFECUpload(params __Usual[] args)
	{
		ShellOpen("https://efoservices.fec.gov/webload/", null);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBFECValidate(params __Usual[] args)
	{
		ShellOpen("https://efoservices.fec.gov/webcheck/", null);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBPrintValPrompt(params __Usual[] args)
	{
		string cCommand, cProgDir;
		Clipboard oClip;
		cCommand = "";
		cProgDir = "";
		// In PRINT mode the command is handed to the user rather than run. For file "C:\A.FEC" the
		// clipboard gets "FECPrint C:\A.FEC", and a console opens in GLOcFECPPATH plus
		// "FECprint\".
		if (RT.__StringEquals(cTip, "PRINT"))
		{
			oClip = new Clipboard();
			oClip.Clear();
			cCommand = "FECPrint " + Core.AllTrim((string)oDCFileNameSLE.Buffer);
			oClip.Insert(cCommand);
			cProgDir = Helpers.GLOcFECPPATH + "FECprint\\";
			ShellOpen("cmd", cProgDir);
			oDCFxHelp.Buffer = "At the command prompt type:\r\n" +
				cCommand + "\r\n" +
				"or <Ctrl-V> to paste from the clipboard, and then <Enter>.";
		}
		else
		{
			// Other modes send their output to the display, using this window's progress bar and
			// help text.
			sOutDevice = FormSymbols._display;
			PrintValMsg(new __Usual(oDCPrintBar), new __Usual(oDCFxHelp));
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBRun(params __Usual[] args)
	{
		string cProgExec = "";
		string cFile = "";
		// When validation fails, the prompt button is disabled so that no stale result can be
		// printed.
		if (!(bool)XValidFields())
		{
			oCCPBPrintValPrompt.Disable();
			return false;
		}
		// Run is disabled before the step starts.
		EnableDisableControls(0);
		if ((bool)RunFECFile(cProgExec, cFile))
		{
			oCCPBPrintValPrompt.Enable();
		}
		else
		{
			oCCPBPrintValPrompt.Disable();
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] args)
	{
		OpenDialog oDlg;

		oDlg = new OpenDialog(new __Usual(this), Helpers.GLOcDCLPPATH + "*." + cExtension);
		oDlg.Show();
		oDCFileNameSLE.Buffer = oDlg.FileName;
		cFECFileName = Core.AllTrim((string)oDCFileNameSLE.Buffer);
		oDlg.Destroy();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		cExtension = "FEC";
		cTip = "PRINT";
		// PostInit resets cTip to PRINT, so a value set through Tip before PostInit runs is
		// replaced.
		lStartPrn = false;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cAssociatePath", "cProgExec" })]
	public virtual __Usual RunFECFile(params __Usual[] args)
	{
		__Usual cAssociatePath = Arg(args, 0);
		__Usual cProgExec = Arg(args, 1);
		bool lRetVal;

		// The demo block applies only when the second argument loosely equals "FECLOAD.EXE" and
		// the demo flag is set.
		if (__Usual.__InexactEquals(cProgExec, "FECLOAD.EXE") && Helpers.GLOlDEMO)
		{
			Helpers.MsgBox("The FEC UPLOAD program is not included in the demonstration program.", "Feature not available");
			return false;
		}
		lRetVal = true;
		// The match is case-insensitive and can fall anywhere in the name. "report" becomes
		// "report.FEC", but "x.fec.bak" is left unchanged.
		if (!Core.Instr(".FEC", Core.Upper(cFECFileName)))
		{
			cFECFileName = Core.RTrim(cFECFileName) + ".FEC";
		}

		// The message file sits beside the FEC file, upper-cased. For example, "report.FEC" gives
		// "REPORT.MSG".
		cMsgFileName = RT.StrTran(Core.Upper(cFECFileName), ".FEC", ".MSG");

		if (RT.__StringEquals(cTip, "VALIDATE"))
		{
			lRetVal = (bool)PBValidate();
		}
		else if (RT.__StringEquals(cTip, "PRINT"))
		{
			// The base's print step: this window's own PBFECPrint opens the FEC's web utility.
			lRetVal = (bool)base.PBFECPrint();
		}
		else if (RT.__StringEquals(cTip, "UPLOAD"))
		{
			lRetVal = (bool)PBUpload();
		}
		// An unrecognized mode returns true without running anything.
		return lRetVal;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		string cMsg;
		cMsg = "";
		cMsg = "   Choose the file to XX. The file displayed above should be the most recently-generated. Hit the <Search> button to browse and select.";
		cMsg = cMsg + "\r\n   If you're having trouble, you can process the file on the FEC website, using one of the three utilities below.";
		// The field is pre-filled with the most recent file that matches the extension pattern in
		// GLOcDCLPPATH.
		oDCFileNameSLE.Buffer = Helpers.XGetMostRecent(Helpers.GLOcDCLPPATH + "*." + cExtension);
		oDCFileNameSLE.ParentFx = new __Usual(oDCFxHelp);
		if (RT.__StringEquals(cTip, "VALIDATE"))
		{
			Caption = "Run FEC VALIDATE Program";
			oCCPBPrintValPrompt.Disable();
			// The "XX" placeholder in the help template is replaced by the verb for the mode.
			// VALIDATE also disables the prompt button, and UPLOAD leaves it unchanged.
			cMsg = RT.StrTran(cMsg, "XX", "validate");
		}
		else if (RT.__StringEquals(cTip, "PRINT"))
		{
			Caption = "Run FEC PRINT Program";
			oCCPBPrintValPrompt.Caption = "FECPrint Command Prompt";
			oCCPBPrintValPrompt.Show();
			cMsg = RT.StrTran(cMsg, "XX", "print");
		}
		else if (RT.__StringEquals(cTip, "UPLOAD"))
		{
			Caption = "Run FEC UPLOAD Program";
			cMsg = RT.StrTran(cMsg, "XX", "upload");
		}
		oDCFileNameSLE.ParentMs = cMsg;
		oDCFileNameSLE.SetFocus();
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args)
	{
		if (RT.Empty(oDCFileNameSLE.Buffer))
		{
			Helpers.MsgBox("You must enter a file name.", "Blank File Name");
			return false;
		}
		// The existence check runs only after the field is known to be non-empty, and the error
		// message uses the right-trimmed name.
		if (!Core.File((string)oDCFileNameSLE.Buffer))
		{
			Helpers.MsgBox(Core.RTrim((string)oDCFileNameSLE.Buffer) + " does not exist.  Please try again.", "Invalid File Name");
			return false;
		}
		return true;
	}
}
