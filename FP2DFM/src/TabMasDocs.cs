/*
 * Lets the user pick a folder, then browse it for PDF files and open the chosen one with the
 * shell. PBFolder fills the folder field from a folder dialog. EditChange turns the action button
 * on or off as that field gains or loses text. PBCreateShow reads the field, ends it with a
 * backslash, and opens a file dialog filtered to PDFs in that folder.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.RDD;
using VO;
using XSharp.RDD.Enums;
using VOInternetClasses;

using solreTor.bServer;
using solreTor.bBrowser;
#pragma warning disable 1591
using System.Windows.Forms;

public partial class TabMasDocs : XTabPage
{
	protected XPushButton oCCPBCreateShow;
	protected XTextSLE oDCFolderSLE;
	protected XPushButton oCCPBFolder;
	protected XFixedText oDCFolderFx;
	protected solreTor.bBrowser.bBrowser oDCbDocuments;

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oControlEvent" })]
	public override XSharp.__Usual EditChange(params XSharp.__Usual[] args)
	{
		// The event, when given, is the first argument; with no arguments it stays NIL and no
		// control is looked up from it.
		XSharp.__Usual oControlEvent = (args != null && args.Length >= 1) ? args[0] : XSharp.__Usual._NIL;
		object oControl;

		if (!XSharp.RT.Functions.IsNil(oControlEvent))
		{
			oControl = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control"));
		}
		else
		{
			oControl = XSharp.__Usual.ToObject(default(XSharp.__Usual));
		}

		// The base handler runs first even when lSkipEdit is set, so only this tab's own button
		// logic is skipped.
		base.EditChange(oControlEvent);
		if (lSkipEdit)
		{
			return XSharp.__Usual._NIL;
		}

		// Only edits in the folder field drive the button: any non-blank text enables it and sets
		// its caption, and a blank field disables it.
		if ((XSharp.__Symbol)XSharp.RT.Functions.IVarGet(oControl, "NameSym") == SymbolTable._foldersle)
		{
			if (!XSharp.RT.Functions.Empty(oDCFolderSLE.CurrentText))
			{
				oCCPBCreateShow.Enable();
				oCCPBCreateShow.Caption = (XSharp.__Usual)"Show Documents";
			}
			else
			{
				oCCPBCreateShow.Disable();
			}
		}
		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual unsafe XSharp.__Usual PBCreateShow(params XSharp.__Usual[] args)
	{
		// Holds the native strings made for the ShellExecute call; the finally block frees them on
		// every exit, including the early returns.
		List<IntPtr> pszList = new List<IntPtr>();
		VO.OpenDialog oFileDialog;
		string cMasterFolderPath;
		string cFileDialog;

		try
		{
			cMasterFolderPath = "";
			cFileDialog = "";

			cMasterFolderPath = XSharp.Core.Functions.RTrim((string)oDCFolderSLE.CurrentText);
			// The blank check uses the trimmed text, so a field holding only spaces counts as
			// missing.
			if (XSharp.RT.Functions.Empty((XSharp.__Usual)cMasterFolderPath))
			{
				ZipCodes.Functions.MsgBox((XSharp.__Usual)"Please select a folder name.", (XSharp.__Usual)"Missing Folder");
				return XSharp.__Usual._NIL;
			}
			// Compares the last character of the untrimmed text with a backslash; for example
			// C:\Docs becomes C:\Docs\, so the dialog filter reads C:\Docs\*.PDF.
			if (XSharp.Core.Functions.SubStr3((string)oDCFolderSLE.CurrentText, XSharp.Core.Functions.SLen((string)oDCFolderSLE.CurrentText), 1u) != "\\")
			{
				oDCFolderSLE.Buffer = (XSharp.__Usual)(XSharp.Core.Functions.RTrim((string)oDCFolderSLE.CurrentText) + "\\");
			}
			oFileDialog = new VO.OpenDialog(XSharp.__Usual.FromObject(this), (XSharp.__Usual)(XSharp.Core.Functions.RTrim((string)oDCFolderSLE.CurrentText) + "*.PDF"));
			oFileDialog.Show();
			// An empty or whitespace name means the dialog was closed without a choice.
			cFileDialog = (string)oFileDialog.FileName;
			if (string.IsNullOrWhiteSpace(cFileDialog))
			{
				return XSharp.__Usual._NIL;
			}

			// Only a chosen file name reaches the shell; a cancelled dialog returns above.
			VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, OpenNames.OpenName, new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz(XSharp.Core.Functions.RTrim(cFileDialog), pszList)), default(XSharp.__Psz), default(XSharp.__Psz), 1);
		}
		finally
		{
			XSharp.Internal.CompilerServices.String2PszRelease(pszList);
		}

		return XSharp.__Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual XSharp.__Usual PBFolder(params XSharp.__Usual[] args)
	{
		string cSelectedFolder = "";
		VO.StandardFolderDialog oFolderDialog;

		// The dialog starts at the root of drive C and is destroyed right after its folder name is
		// read.
		oFolderDialog = new VO.StandardFolderDialog(XSharp.__Usual.FromObject(this), (XSharp.__Usual)"Select Backup Folder", (XSharp.__Usual)"C:\\", (XSharp.__Usual)1);
		oFolderDialog.Show();
		cSelectedFolder = XSharp.Core.Functions.AllTrim((string)oFolderDialog.FolderName);
		oFolderDialog.Destroy();

		// Writing the buffer fills the folder field with the chosen folder; a cancelled dialog
		// returns no name and leaves the field as it was.
		if (!XSharp.RT.Functions.Empty(cSelectedFolder))
		{
			oDCFolderSLE.Buffer = (XSharp.__Usual)cSelectedFolder;
		}
		return XSharp.__Usual._NIL;
	}

	private XSharp.__Usual GetCreateShowPB()
	{
		return XSharp.__Usual.FromObject(oCCPBCreateShow);
	}

	private XSharp.__Usual GetFolderSLE()
	{
		return XSharp.__Usual.FromObject(oDCFolderSLE);
	}

	// Properties

	public virtual XSharp.__Usual CreateShowPB
	{
		get { return this.GetCreateShowPB(); }
	}

	public virtual XSharp.__Usual FolderSLE
	{
		get { return this.GetFolderSLE(); }
	}
}
