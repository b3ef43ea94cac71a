/*
 * Checks the unique ID field FQ in every *.KSH data file, filling in blank IDs and replacing
 * repeated ones. PBInfo asks for confirmation, and PBStart then runs XUnique on each file with the
 * global files closed. Each file gets a temporary index on FQ; records with a blank ID, or with an
 * ID already seen, are queued and then rewritten. The lStartPrn and lAbortSearch flags tie the
 * Cancel button to a running pass: XUnique polls the abort flag and throws, and PBStart catches
 * that. oIvMaster holds the MASTER file open across XUnique calls so that blank IDs can be copied
 * from it.
 */
using System;
using XSharp;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

#pragma warning disable RK0436

public partial class UniqueIDWindow : XDataWindow {
	protected XPushButton oCCPBInfo;
	protected XPushButton oCCPBStart;
	protected VO.PushButton oCCPBCancel;
	protected XFixedText HelpText;
	protected XProgressBar oDCPrintBar;
	protected XFixedText oDCInFileFx;
	protected XFixedText oDCCheckedFx;
	protected XFixedText oDCFixedFx;
	protected XFixedText oDCFxInfo;
	protected XFixedText oDCFxInFile;
	protected XFixedText oDCFxChecked;
	protected XFixedText oDCFxFixed;
	private XUseFile oIvMaster;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] args)
	{
		__Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// A value of 0 switches to the running layout: it clears the counters, disables Info and
		// Start, and shows the progress controls. Other values restore the idle layout.
		if (__Usual.__InexactEquals(nParAct, 0))
		{
			lAbortSearch      = false;
			lStartPrn         = true;
			oDCFxInfo.Buffer  = Space(0);
			oDCFxFixed.Buffer = Space(0);
			oDCFxChecked.Buffer = Space(0);
			oDCFxInFile.Buffer  = Space(0);
			oCCPBInfo.Disable();
			oCCPBStart.Disable();
			oDCPrintBar.Show();
			oDCInFileFx.Show();
			oDCCheckedFx.Show();
			oDCFixedFx.Show();
			oDCFxInfo.Show();
			oDCFxInFile.Show();
			oDCFxChecked.Show();
			oDCFxFixed.Show();
		}
		else
		{
			lAbortSearch      = false;
			lStartPrn         = false;
			oCCPBInfo.Enable();
			oCCPBStart.Enable();
			oDCPrintBar.Hide();
			oDCInFileFx.Hide();
			oDCCheckedFx.Hide();
			oDCFixedFx.Hide();
			oDCFxInfo.Hide();
			oDCFxInFile.Hide();
			oDCFxChecked.Hide();
			oDCFxFixed.Hide();
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PBCancel(params __Usual[] args)
	{
		// lStartPrn is true only between EnableDisableControls(0) and (1). During a pass, Cancel
		// just requests an abort; otherwise it closes the window.
		if (lStartPrn)
		{
			lAbortSearch      = true;
		}
		else
		{
			lAbortWindow       = true;
			lConfirmWindowExit = false;
			lConfirmChildClose = true;
			XW_CloseWindowMessage();
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBInfo(params __Usual[] args)
	{
		string cStr;
		bool lConfirmed;
		cStr = "";
		cStr += "This program goes through your files and checks the unique IDs, which are used to synch your database with remote Filpac systems.  It will first fill in blank IDs, and then it will check for duplicate IDs.";
		cStr += "\r\n\r\nIs this what you want to do?";
		lConfirmed = ZipCodes.Functions.YesNoBox(cStr, "What this program does");
		if (lConfirmed)
		{
			lConfirmed = ZipCodes.Functions.YesNoBox("This program makes permanent changes to your system.  HAVE YOU BACKED UP YOUR FILPAC DATABASE?  (Those would be all the files in your " + ZipCodes.Functions.GLOcDATAPATH + " folder with the extension *.KSH)", "What about a Backup?");
			if (!lConfirmed)
			{
				ZipCodes.Functions.MsgBox("THEN DO IT NOW !", "Backup First");
			}
		}
		// lConfirmed ends up false if either question is answered No, and the window then closes.
		if (!lConfirmed)
		{
			CloseWindow();
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] args)
	{
		__Array aDir;

		// The running layout is set before the globals are closed. The globals are reopened only
		// after every file has been processed or an abort or error has occurred.
		EnableDisableControls(0);
		ZipCodes.Functions.XCloseTheGlobals(true, 1);
		aDir = Directory(ZipCodes.Functions.GLOcDATAPATH + "*.KSH", __Usual._NIL);
		try
		{
			for (int cb = 1; cb <= ALen(aDir); cb++)
			{
				// The directory array is walked 1-based, but indexed from zero; column 0 holds the
				// file name.
				XUnique(AllTrim((string)aDir[cb - 1, 0]));
			}
			HelpText.Buffer = "FINISHED";
		}
		catch (Exception e)
		{
			// An abort reaches here as an exception thrown by XUnique, so no error box is shown
			// for it.
			if (!lAbortSearch)
			{
				ZipCodes.Functions.MsgBox(e.Message, "Error");
			}
		}
		if (lAbortSearch)
		{
			HelpText.Buffer = "** INTERRUPTED **";
		}
		ZipCodes.Functions.XOpenTheGlobals(1);
		EnableDisableControls(1);

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		EnableDisableControls(1);

		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cFile" })]
	public virtual __Usual XUnique(params __Usual[] args)
	{
		__Usual cFile = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		uint cb;
		uint cSelDB = 0;
		__Array aRecords;
		string cTest;
		XOrderSpec oOrderSpec;
		XUseFile oTestFile;
		uint nFileNo;

		if (__StringEquals(Upper((string)cFile), "IV"))
		{
			return false;
		}
		oTestFile = new XUseFile(cFile, __Usual._NIL, false, false, 5);
		// Files that have no FQ field are skipped.
		if (__Usual.__InexactEquals(oTestFile.FieldPos(FieldSymbols._fq), 0))
		{
			oTestFile.Close();
			return false;
		}
		oDCFixedFx.Buffer = "Found";
		// MASTER's own lookup handle is closed before MASTER itself is processed. A name found
		// within "MASTR2/MASSUP" opens that handle if it is not already open, and it then stays
		// open for later files.
		if (__Usual.__InexactEquals(cFile, "MASTER") && oIvMaster != null)
		{
			oIvMaster.Close();
			oIvMaster = null;
		}
		else
		{
			if (Instr((string)cFile, "MASTR2/MASSUP") && oIvMaster == null)
			{
				oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
				oIvMaster.SetOrder("FILE");
			}
		}
		oDCFxInfo.Buffer = "Indexing " + cFile;
		// The temporary order ID, in bag UNIQUE, sorts records by FQ, so blank values come first
		// and equal values are adjacent.
		oOrderSpec = new XOrderSpec("ID", "UNIQUE", "FQ",
			new CodeBlock3(new ResultFactory<__Usual>(() => __FieldGet("FQ")), " { || _FIELD->FQ }"));
		oOrderSpec.FileDesc = (string)oTestFile.Name;
		oOrderSpec.OrderDesc = "Unique ID";
		oTestFile.OrderListAdd(oOrderSpec);
		oTestFile.IndexWindow = new IndexFileWindow();
		oTestFile.CreateOrder();
		oTestFile.Close();
		oTestFile = new XUseFile(cFile, "UNIQUE", false, false);
		oTestFile.SetOrder("ID");
		oTestFile.GoTop();
		oDCPrintBar.InitShow(oTestFile.RecCount);
		oDCFxInFile.Buffer = Transform(oTestFile.RecCount, "9,999,999");
		oDCFxInfo.Buffer = "Checking " + cFile;
		oDCFxFixed.Buffer	= Space(0);
		cb	= 0;
		aRecords	= new __Array(new __Usual[0]);

		// Example: FQ values "", "", "A", "A", "B" queue the two blank records here. cTest then
		// becomes "A", the second "A" is queued, and "B" differs. Three records are queued, and
		// the first record of each value keeps its ID.
		while (!(bool)oTestFile.EoF && Empty(oTestFile.FIELDGET(FieldSymbols._fq)))
		{
			AAdd(aRecords, oTestFile.RecNo);
			oTestFile.Skip(1);
			oDCPrintBar.Advance(1);
			oDCFxFixed.CurrentText	= Transform(++cb, "9,999,999");
			oDCFxChecked.CurrentText = Transform(++cSelDB, "9,999,999");
		}
		// After the blanks, cTest holds the first non-blank ID, which is kept and skipped.
		cTest = (string)oTestFile.FIELDGET(FieldSymbols._fq);
		if (!(bool)oTestFile.EoF)
		{
			oTestFile.Skip(1);
			oDCPrintBar.Advance(1);
			oDCFxChecked.CurrentText = Transform(++cSelDB, "9,999,999");
		}
		while (!(bool)oTestFile.EoF)
		{
			DoEvents();
			if (lAbortSearch)
			{
				break;
			}
			if (__Usual.__InexactEquals(oTestFile.FIELDGET(FieldSymbols._fq), cTest))
			{
				AAdd(aRecords, oTestFile.RecNo);
				oDCFxFixed.CurrentText = Transform(++cb, "9,999,999");
			}
			else
			{
				cTest = (string)oTestFile.FIELDGET(FieldSymbols._fq);
			}
			oTestFile.Skip(1);
			oDCPrintBar.Advance(1);
			oDCFxChecked.CurrentText = Transform(++cSelDB, "9,999,999");
		}
		uint nFixed;
		nFixed = ALen(aRecords);
		if (nFixed != 0)
		{
			oDCFixedFx.Buffer = "Fixed";
			oDCPrintBar.InitShow(nFixed);
			cb	= 1;
			while (cb <= nFixed)
			{
				oTestFile.GoTo(aRecords[(int)cb - 1]);
				// A blank ID in a MASTR2/MASSUP file is copied from the MASTER record found by its
				// FANO value, if one is found. All other queued records go through XReplQ.
				if (Empty(oTestFile.FIELDGET(FieldSymbols._fq)))
				{
					if (Instr((string)cFile, "MASTR2/MASSUP"))
					{
						nFileNo = (uint)oTestFile.FIELDGET(FieldSymbols._fano);
						if ((bool)oIvMaster.Seek(nFileNo, false, false))
						{
							oTestFile.FIELDPUT(FieldSymbols._fq, oIvMaster.FIELDGET(FieldSymbols._fq));
						}
						else
						{
							oTestFile.XReplQ(true, false);
						}
					}
					else
					{
						oTestFile.XReplQ(true, false);
					}
				}
				else
				{
					oTestFile.XReplQ(true, false);
				}
				oDCPrintBar.Advance(1);
				oDCFxFixed.CurrentText = Transform(cb++, "9,999,999");
			}
		}
		oTestFile.Close();
		// Removes the temporary UNIQUE index files.
		FErase("UNIQUE.??X");
		if (lAbortSearch)
		{
			// Throws only after the file is closed and the index removed, so PBStart stops
			// processing the remaining files.
			throw new XSharp.Internal.WrappedException(__Usual._NIL);
		}
		return true;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// Releases the MASTER lookup handle if a pass left it open.
		if (oIvMaster != null)
		{
			oIvMaster.Close();
		}
		return __Usual._NIL;
	}
}
