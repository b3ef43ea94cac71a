// MergeFrom: the start of the window and of a run, which no file held (the Start button calls
// PBStart, PBFolder calls it too), worked out from the siblings (SpecialImport.PBStart,
// WebImport.PBStart), from what the import routines expect to be set before they run, and from
// the tips the menu gives the window: "F" the program's tables (MergeImport1), "M" merge files
// (MergeImport), "U" a user's CSV laid out in the browse window (CheckUserCSV), "2" mailing
// lists (MergeImport2), "E" FEC files by the type chosen (MergeImportDCF, MergeFHeaders,
// MergeImportFEC, MergeImportF3H).
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Globals = WindowCommands.Functions;
using Helpers = ZipCodes.Functions;

public partial class MergeFrom
{
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		cOperator = Helpers.GLOcOPERATOR;
		dToday = Helpers.XDateToday();
		oDCGlobalTypeSLE.TheArray = new __Array(new __Usual[] { Space(0), "List", "Contact", "Worker" });
		oDCGlobalTypeSLE.Editable = false;
		EnableDisableControls(1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual PBStart(params __Usual[] args)
	{
		string cFile = AllTrim((string)oDCFileNameSLE.Buffer);
		string cFecType = IsString(oDCFECTypeCMB.Value) ? AllTrim((string)oDCFECTypeCMB.Value) : "";
		bool lGot = false;
		IntPtr hFile;

		if (Empty(cFile) || (!lFolders && !File(cFile)))
		{
			Helpers.MsgBox("Couldn't open " + cFile + ".  Check to see if the file is correctly named.", "File Open Error");
			oDCFileNameSLE.SetFocus();
			return false;
		}

		// A user's own layout is matched to the master fields in the browse window first; the
		// next Start imports the file by the columns matched there.
		if (cTip == "U" && oMergeBrowseWin == null)
		{
			hFile = FOpen2(cFile, FO_READ);
			if (hFile == F_ERROR)
			{
				Helpers.MsgBox("Couldn't open " + cFile, "File Open Error");
				return false;
			}
			Globals.pIMPORT = (void*)hFile;
			return CheckUserCSV();
		}

		// The codes of the window: the global code with its description, and the default codes
		// a row gets when the file carries none.
		cGlobalCode = AllTrim(AsString(oDCGlobalCodeSLE.Buffer));
		cGlobalDesc = AllTrim(AsString(oDCGlobalDSLE.Buffer));
		cDefCCode = AllTrim(AsString(oDCContCodeSLE.Buffer));
		cDefCDesc = AllTrim(AsString(oDCContDSLE.Buffer));
		cDefECode = AllTrim(AsString(oDCDisbCodeSLE.Buffer));
		cDefEDesc = AllTrim(AsString(oDCDisbDSLE.Buffer));
		cDefGCode = AllTrim(AsString(oDCListCodeSLE.Buffer));
		cDefGDesc = AllTrim(AsString(oDCListDSLE.Buffer));
		cDefVCode = AllTrim(AsString(oDCVotrCodeSLE.Buffer));
		cDefVDesc = AllTrim(AsString(oDCVotrDSLE.Buffer));
		cDefWCode = AllTrim(AsString(oDCWorkCodeSLE.Buffer));
		cDefWDesc = AllTrim(AsString(oDCWorkDSLE.Buffer));
		dToday = Helpers.XDateToday();
		dDefDate = dToday;
		SetDefaults();
		cDefCType = AsString(IVarGet(__Usual.ToObject(oTPTABPARAMS.ContribRBG), "Value"));

		HelpText.Buffer = "Closing Global Files";
		if (!Helpers.XCloseTheGlobals(false, 1))
		{
			Helpers.MsgBox("Cannot close all global files", "File Sharing Error");
			return false;
		}
		HelpText.Buffer = "Opening Files";
		OpenFiles();
		oIvMasSup = new XUseFile("MASSUP", "MASSUP", false, false, 7);
		oIvIopnKsh = new XUseFile("IOPN", "IOPN", false, false, 7);
		oIvCounty = new XUseFile("COUNTY", "COUNTY", false, false, 7);
		oIvCounty.SetOrder("CODE");
		nCntyLen = (int)SLen(RTrim(AsString(oIvCounty.FIELDGET(FieldSymbols._fcode))));
		nAdded = 0;
		nChanged = 0;
		nSkipped = 0;
		HistoryStart();

		if (cTip == "E")
		{
			if (cFecType == "DCF")
			{
				lGot = (bool)MergeImportDCF();
			}
			else if (cFecType == "FHEADERS")
			{
				lGot = (bool)MergeFHeaders();
			}
			else if (Instr(cFecType, "CAND/CMTE/SUMCMTE/SUMCAND/F1FILERS/F2FILERS/LPAC"))
			{
				lGot = (bool)MergeImportFEC();
			}
			else
			{
				lGot = (bool)MergeImportF3H();
			}
		}
		else if (cTip == "2")
		{
			lGot = (bool)MergeImport2();
		}
		else if (cTip == "F" || (cTip == "M" && Instr(".DBF", Upper(cFile))))
		{
			lIsCSV = false;
			Globals.oIMPORT = new XUseFile(cFile, __Usual._NIL, false, false, 7);
			if (!(bool)Globals.oIMPORT.Used)
			{
				Helpers.MsgBox("Couldn't open " + cFile + ".  Check to see if the file is correctly named, and that it is a standard FoxPro DBF file.", "File Open Error");
			}
			else
			{
				nRecords = (uint)Globals.oIMPORT.RecCount;
				if (cTip == "M")
				{
					__Array aNames = new __Array(new __Usual[0]);
					for (uint i = 1; i <= (uint)Globals.oIMPORT.FCount; i++)
					{
						AAdd(aNames, Globals.oIMPORT.FieldName(i));
					}
					MergeElements(aNames);
				}
				lGot = cTip == "F" ? (bool)MergeImport1() : (bool)MergeImport();
				Globals.oIMPORT.Close();
			}
		}
		else if (cTip == "M")
		{
			// A merge file is counted first; its lines are padded to the columns of its first line.
			lIsCSV = true;
			hFile = FOpen2(cFile, FO_READ);
			Globals.pIMPORT = (void*)hFile;
			if (hFile != F_ERROR && (bool)CheckImportCSV(new __Usual((object)HelpText), new __Usual((object)oDCFxInFile)))
			{
				__Array aHeader = Helpers.XComma2Array(FReadLine(hFile, 2048), false, 0);
				FClose(hFile);
				MergeElements(aHeader);
				lGot = (bool)MergeImport(ALen(aHeader) + 1);
			}
			else
			{
				if (hFile != F_ERROR)
				{
					FClose(hFile);
				}
				Helpers.MsgBox("Couldn't open " + cFile, "File Open Error");
			}
		}
		else if (cTip == "U")
		{
			// Each column of the file is named by the master field matched to it.
			object oMatched = __Usual.ToObject(IVarGet(__Usual.ToObject(oTPTABSTRUCT.bFilpac), "Server"));
			__Array aNames = AFill(ArrayNew(ALen((__Array)oTPTABSTRUCT.IData)), "");
			Send(oMatched, "GoTop");
			while (!(bool)IVarGet(oMatched, "EoF"))
			{
				int nColumn = (int)Send(oMatched, "FIELDGET", FieldSymbols._b2element);
				if (nColumn > 0 && nColumn <= (int)ALen(aNames))
				{
					aNames[nColumn - 1] = AllTrim((string)Send(oMatched, "FIELDGET", FieldSymbols._bfield));
				}
				Send(oMatched, "Skip", 1);
			}
			lIsCSV = true;
			MergeElements(aNames);
			lGot = (bool)MergeImport(ALen(aNames) + 1);
		}
		else
		{
			Helpers.MsgBox("Nothing to do!", "Import " + cTip);
		}
		if (lGot)
		{
			HistoryFinish(cFile);
		}

		HelpText.Buffer = "Opening Global Files";
		XWindowAxit();
		Helpers.XOpenTheGlobals(1);
		EnableDisableControls(1);
		if (lGot)
		{
			Helpers.MsgBox("Finished: " + LTrim(Str2(nAdded, 7)) + " added, " + LTrim(Str2(nChanged, 7)) + " updated.", "Import " + cTip);
		}
		return lGot;
	}

	/// <summary>
	/// Sends cFile (nSize bytes) over the open FTP session into the current remote folder under
	/// its own name, showing the progress in oFxStatus and oStatusBar: true when it was sent.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cFile", "nSize", "oFxStatus", "oStatusBar" })]
	public virtual bool PutLowLevel(params __Usual[] args)
	{
		string cFile = (string)args[0];
		object oFxStatus = args.Length >= 3 ? __Usual.ToObject(args[2]) : null;
		object oStatusBar = args.Length >= 4 ? __Usual.ToObject(args[3]) : null;
		string cName = SubStr2(cFile, RAt("\\", cFile) + 1);
		bool lOk;

		if (oFxStatus != null)
		{
			IVarPut(oFxStatus, "Buffer", "Sending " + cName + " ...");
		}
		lOk = oFTP != null && (bool)oFTP.PutFile(cFile, cName);
		if (oFxStatus != null)
		{
			IVarPut(oFxStatus, "Buffer", lOk ? cName + " sent" : "Transfer failed");
		}
		if (oStatusBar != null)
		{
			IVarPut(oStatusBar, "Position", lOk ? 100 : 0);
		}
		return lOk;
	}

	/// <summary>
	/// The columns of the program's merge file are named by its first line (a table: by its fields)
	/// with the names of the merge fields (XMergeFields: FILENUM, KEY, PREFIX, FIRSTNAME, ...);
	/// the import reads them through the A_ positions (and a table's fields through the s…
	/// symbols), set here from those names. A column the file lacks points one past its last
	/// column, which the reading pads with an empty value.
	/// </summary>
	[ClipperCallingConvention(new string[] { "aNames" })]
	public virtual __Usual MergeElements(params __Usual[] args)
	{
		__Array aNames = (__Array)args[0];
		uint nLen = ALen(aNames);

		byte Pos(string cName)
		{
			for (uint i = 1; i <= nLen; i++)
			{
				if (Upper(AllTrim(AsString(aNames[(int)i - 1]))) == cName)
				{
					return (byte)i;
				}
			}
			return (byte)(nLen + 1);
		}

		Globals.A_FILENUM = Pos("FILENUM");
		Globals.A_KEY = Pos("KEY");
		Globals.A_PREFIX = Pos("PREFIX");
		Globals.A_FIRSTNAME = Pos("FIRSTNAME");
		Globals.A_MNAME = Pos("MNAME");
		Globals.A_LASTNAME = Pos("LASTNAME");
		Globals.A_SUFFIX = Pos("SUFFIX");
		Globals.A_TITLE = Pos("TITLE");
		Globals.A_PERSONAL = Pos("GREETING");
		Globals.A_COMPANY = Pos("COMPANY");
		Globals.A_ADDRESS1 = Pos("ADDRESS1");
		Globals.A_ADDRESS2 = Pos("ADDRESS2");
		Globals.A_RCITY = Pos("CITY");
		Globals.A_RSTATE = Pos("STATE");
		Globals.A_ZIP5 = Pos("ZIP");
		Globals.A_AMOUNT = Pos("AMOUNT");
		Globals.A_TYPE = Pos("TYPE");
		Globals.A_ITEMCODE = Pos("ITEMCODE");
		Globals.A_DESC = Pos("DESC");
		Globals.A_ITEMDATE = Pos("ITEMDATE");
		Globals.A_EMPLOYER = Pos("EMPLOYER");
		Globals.A_OCCUPATION = Pos("OCC");
		Globals.A_PHONE1 = Pos("PHONE1");
		Globals.A_PHONE2 = Pos("PHONE2");
		Globals.A_PHONE3 = Pos("PHONE3");
		Globals.A_FAX = Pos("FAX");
		Globals.A_EMAILADDR = Pos("EMAIL1");
		Globals.A_RCOUNTY = Pos("COUNTY");
		Globals.A_GEO1 = Pos("GEO1");
		Globals.A_GEO2 = Pos("GEO2");
		Globals.A_GEO3 = Pos("GEO3");

		// The table path reads the names and address by field.
		Globals.sFNAME = new __Symbol("FIRSTNAME");
		Globals.sMNAME = new __Symbol("MNAME");
		Globals.sLNAME = new __Symbol("LASTNAME");
		Globals.sSUFF = new __Symbol("SUFFIX");
		Globals.sADDR1 = new __Symbol("ADDRESS1");
		Globals.sCITY = new __Symbol("CITY");
		Globals.sSTATE = new __Symbol("STATE");
		Globals.sZIP = new __Symbol("ZIP");
		Globals.sCOMPANY = new __Symbol("COMPANY");
		return __Usual._NIL;
	}
}
