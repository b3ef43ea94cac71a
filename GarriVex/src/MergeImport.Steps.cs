// MergeImport, the shared steps its import windows call and no file held, worked out from their
// callers (MergeFrom, AbsenteeImport, SpecialImport, WebImport), their names and comments, and the
// sibling routines beside them (Add2Gopn, AddChCSV, ReplSuppt, CheckImportCSV of VoterFileImport).
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Globals = WindowCommands.Functions;
using Helpers = ZipCodes.Functions;

public partial class MergeImport
{
	/// <summary>The open mode of FOpen2 for reading only.</summary>
	protected const uint FO_READ = 0;

	/// <summary>
	/// Puts the global code of the window (nWhich 1: cGlobalCode/cGlobalDesc, 2: the second pair)
	/// on client nFile in the list file oOpn (GOPN, VOPN or WOPN). With lCheck a client that
	/// already holds the code gets no second row; without it only a row with the same code and
	/// date is taken as already there. Returns true when a row was added.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nFile", "cCounty", "oOpn", "nWhich", "lCheck", "dDate" })]
	public virtual __Usual AddGlobalCode(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		int nFile = nArgs >= 1 ? (int)args[0] : 0;
		string cCounty = nArgs >= 2 && IsString(args[1]) ? (string)args[1] : "";
		XUseFile oOpn = nArgs >= 3 ? (XUseFile)__Usual.ToObject(args[2]) : null;
		int nWhich = nArgs >= 4 && !IsNil(args[3]) ? (int)args[3] : 1;
		bool lCheck = nArgs >= 5 && IsLogic(args[4]) && (bool)args[4];
		__Date dDate = nArgs >= 6 && IsDate(args[5]) ? (__Date)args[5] : dToday;
		string cCode = nWhich == 2 ? cGlobalCode2 : cGlobalCode;
		string cDesc = nWhich == 2 ? cGlobalDesc2 : cGlobalDesc;

		if (oOpn == null || nFile <= 0 || Empty(cCode))
		{
			return false;
		}
		oOpn.SetOrder("FILE");
		if ((bool)oOpn.Seek(Str2(nFile, 7), false, false))
		{
			while (!(bool)oOpn.EoF && __Usual.__InexactEquals(oOpn.FIELDGET(FieldSymbols._oano), nFile))
			{
				if (__Usual.__InexactEquals(oOpn.FIELDGET(FieldSymbols._ocode), cCode)
					&& (lCheck || __Usual.__InexactEquals(oOpn.FIELDGET(FieldSymbols._odate), dDate)))
				{
					return false;
				}
				oOpn.Skip(1);
			}
		}
		oOpn.NoLockAppend();
		oOpn.FIELDPUT(FieldSymbols._oano, nFile);
		oOpn.FIELDPUT(FieldSymbols._ocode, cCode);
		oOpn.FIELDPUT(FieldSymbols._odesc, cDesc);
		oOpn.FIELDPUT(FieldSymbols._odate, dDate);
		oOpn.FIELDPUT(FieldSymbols._ocounty, cCounty);
		oOpn.FIELDPUT(FieldSymbols._olog, Helpers.GLOcOPERATOR);
		oOpn.XReplQ();
		oOpn.XReplDT();
		return true;
	}

	/// <summary>
	/// Makes sure code cCode of type cType (C contribution, E expense, G group, V voter, W
	/// worker) stands in the code table oIvComKsh. Returns true when it was there, with the table
	/// left on its row so the caller can take description and category from it; a missing code is
	/// added with cDesc and false is returned (cCType, the contribution type of the run, is not
	/// kept with the code).
	/// </summary>
	[ClipperCallingConvention(new string[] { "cType", "cCode", "cDesc", "cCType" })]
	public virtual __Usual SupportCodeCheck(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		string cType = nArgs >= 1 && IsString(args[0]) ? (string)args[0] : "";
		string cCode = nArgs >= 2 && IsString(args[1]) ? (string)args[1] : "";
		string cDesc = nArgs >= 3 && IsString(args[2]) ? (string)args[2] : "";

		if (oIvComKsh == null || Empty(cCode))
		{
			return false;
		}
		oIvComKsh.SetOrder("CODE");
		if ((bool)oIvComKsh.Seek(cType + cCode, false, false))
		{
			return true;
		}
		oIvComKsh.NoLockAppend();
		oIvComKsh.FIELDPUT(FieldSymbols._ftype, cType);
		oIvComKsh.FIELDPUT(FieldSymbols._fcode, cCode);
		oIvComKsh.FIELDPUT(FieldSymbols._fdesc, Empty(cDesc) ? cCode : cDesc);
		oIvComKsh.XReplQ();
		oIvComKsh.XReplDT();
		return false;
	}

	/// <summary>
	/// The structure of the table an FEC file is loaded into; for CAND the candidate master
	/// feccand.dbf with the fields FillCandMaster writes and the FEC import seeks on.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cFecType" })]
	public virtual __Usual FECStruct(params __Usual[] args)
	{
		__Array aStruct = new __Array(new __Usual[0]);
		AAdd(aStruct, new __Array(new __Usual[] { "CANDID", "C", 9, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "FULLNAME", "C", 38, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "PREFIX", "C", 10, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "FIRSTNAME", "C", 20, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "MNAME", "C", 20, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "LASTNAME", "C", 30, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "SUFFIX", "C", 10, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "OFFICE", "C", 1, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "CANDST", "C", 2, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "DISTRICT", "C", 2, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "PARTY", "C", 3, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "CANDICI", "C", 1, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "ITEMDATE", "C", 8, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "ADDRESS1", "C", 34, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "ADDRESS2", "C", 34, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "CITY", "C", 30, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "STATE", "C", 2, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "ZIP", "C", 9, 0 }));
		AAdd(aStruct, new __Array(new __Usual[] { "CMTEID", "C", 9, 0 }));
		return aStruct;
	}

	/// <summary>
	/// Builds the FILE order of the transfer table cName (FMASTR2, FOPN or FNOTE) lying beside the
	/// import table, so it can be opened with its index and read client by client; returns the
	/// table closed again (NIL) when it is missing.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cName" })]
	public virtual __Usual FIndexes(params __Usual[] args)
	{
		string cName = args != null && args.Length >= 1 ? Upper(AllTrim((string)args[0])) : "";
		string cPath = (string)Globals.oIMPORT.Info(24);
		string cDir = SubStr3(cPath, 1, RAt("\\", cPath));
		string cKey = cName == "FOPN" ? "STR(OANO,7)" : "STR(FANO,7)";
		XUseFile oServer;

		if (!File(cDir + cName + ".DBF"))
		{
			return __Usual._NIL;
		}
		oServer = new XUseFile(cDir + cName + ".DBF", __Usual._NIL, false, false, 5);
		oServer.CreateOrder("FILE", cDir + cName + ".CDX", cKey, MCompile(cKey));
		oServer.Close();
		return __Usual._NIL;
	}

	/// <summary>
	/// Turns a comma separated file into the table cDbf of structure aStruct, one record per line
	/// with the columns in field order (numbers read as numbers), showing the count in oHelp.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cFileName", "cDbf", "aStruct", "oHelp" })]
	public virtual __Usual MakeImportDBF(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		string cFileName = (string)args[0];
		string cDbf = (string)args[1];
		__Array aStruct = (__Array)args[2];
		object oHelp = nArgs >= 4 ? __Usual.ToObject(args[3]) : null;
		__Array aFields;
		IntPtr hFile;
		uint nLine = 0;
		XUseFile oDbf;

		// A field of no width cannot be stored; it gets one character.
		for (int i = 0; i < (int)ALen(aStruct); i++)
		{
			if ((int)((__Array)aStruct[i])[2] <= 0)
			{
				((__Array)aStruct[i])[2] = 1;
			}
		}
		if (!DbCreate(cDbf, aStruct))
		{
			return false;
		}
		hFile = FOpen2(cFileName, 0);
		if (hFile == F_ERROR)
		{
			return false;
		}
		oDbf = new XUseFile(cDbf, __Usual._NIL, false, false, 7);
		while (!FEof(hFile))
		{
			DoEvents();
			aFields = Helpers.XComma2Array(FReadLine(hFile, 2048), false, 0);
			oDbf.Append();
			for (int i = 1; i <= (int)ALen(aStruct) && i <= (int)ALen(aFields); i++)
			{
				if ((string)((__Array)aStruct[i - 1])[1] == "N")
				{
					oDbf.FIELDPUT(i, Val(AllTrim((string)aFields[i - 1])));
				}
				else
				{
					oDbf.FIELDPUT(i, aFields[i - 1]);
				}
			}
			if (oHelp != null)
			{
				IVarPut(oHelp, "Buffer", "Converting line " + LTrim(Str2(++nLine, 7)));
			}
		}
		FClose(hFile);
		oDbf.Close();
		return true;
	}

	/// <summary>
	/// The county code for what a file gives as county: a code of the county table as it is,
	/// else the code of the county of that name; anything else comes back trimmed.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cCounty" })]
	public virtual __Usual CountyResolve(params __Usual[] args)
	{
		string cCounty = args != null && args.Length >= 1 && IsString(args[0]) ? AllTrim((string)args[0]) : "";
		string cCode = cCounty;

		if (Empty(cCounty) || oIvCounty == null)
		{
			return cCounty;
		}
		// A numeric code shorter than the stored codes is padded with zeros, e.g. "7" -> "007".
		if (nCntyLen > 0 && IsDigit(cCounty) && SLen(cCounty) < (uint)nCntyLen)
		{
			cCode = PadL(cCounty, nCntyLen, "0");
		}
		oIvCounty.SetOrder("CODE");
		if ((bool)oIvCounty.Seek(cCode, false, false))
		{
			return AllTrim((string)oIvCounty.FIELDGET(FieldSymbols._fcode));
		}
		oIvCounty.SetOrder("DESC");
		if ((bool)oIvCounty.Seek(Upper(cCounty), false, false))
		{
			cCode = AllTrim((string)oIvCounty.FIELDGET(FieldSymbols._fcode));
		}
		oIvCounty.SetOrder("CODE");
		return cCode;
	}

	/// <summary>
	/// Writes the schedule row of an FEC F3 line for client nOrd: a receipt (cType "C", schedule
	/// SA) into ROPN or an expenditure (cType "E", SB) into EOPN, dated and valued from the line,
	/// unless the same entry is already there. nReplCnt (args[3]) comes back as the client's
	/// receipt count after a receipt, 0 otherwise.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cType", "nOrd", "cCounty", "nReplCnt", "aTemArr" })]
	public virtual __Usual ReplSuppt3(params __Usual[] args)
	{
		string cType = (string)args[0];
		int nOrd = (int)args[1];
		string cCounty = IsString(args[2]) ? (string)args[2] : "";
		__Array aTemArr = (__Array)args[4];
		XUseFile oOpn = cType == "C" ? oIvRopnKsh : (cType == "E" ? oIvEopnKsh : null);
		__Date dDate;
		__Usual nAmount;
		bool lFound = false;

		args[3] = 0;
		if (oOpn == null || Globals.A_DATE == 0 || Globals.A_AMOUNT == 0)
		{
			return __Usual._NIL;
		}
		dDate = SToD(AllTrim((string)aTemArr[Globals.A_DATE - 1]));
		nAmount = Val(AllTrim((string)aTemArr[Globals.A_AMOUNT - 1]));
		oOpn.SetOrder("FILE");
		if ((bool)oOpn.Seek(Str2(nOrd, 7), false, false))
		{
			while (!(bool)oOpn.EoF && __Usual.__InexactEquals(oOpn.FIELDGET(FieldSymbols._oano), nOrd))
			{
				if (__Usual.__InexactEquals(oOpn.FIELDGET(FieldSymbols._odate), dDate) && __Usual.__InexactEquals(oOpn.FIELDGET(FieldSymbols._oamt), nAmount))
				{
					lFound = true;
					break;
				}
				oOpn.Skip(1);
			}
		}
		if (!lFound)
		{
			oOpn.NoLockAppend();
			oOpn.FIELDPUT(FieldSymbols._oano, nOrd);
			oOpn.FIELDPUT(FieldSymbols._odate, dDate);
			oOpn.FIELDPUT(FieldSymbols._oamt, nAmount);
			if (Globals.A_ODESC > 0)
			{
				oOpn.FIELDPUT(FieldSymbols._odesc, aTemArr[Globals.A_ODESC - 1]);
			}
			if (Globals.A_PGYR > 0)
			{
				oOpn.FIELDPUT(FieldSymbols._opgyr, aTemArr[Globals.A_PGYR - 1]);
			}
			if (cType == "E" && Globals.A_FECCAT > 0)
			{
				oOpn.FIELDPUT(FieldSymbols._ocat, aTemArr[Globals.A_FECCAT - 1]);
			}
			oOpn.FIELDPUT(FieldSymbols._otype, cType == "C" ? cDefCType : cDefEType);
			oOpn.FIELDPUT(FieldSymbols._ocounty, cCounty);
			oOpn.FIELDPUT(FieldSymbols._otrans, Helpers.XGiveMeANumber(FieldSymbols._tno));
			oOpn.FIELDPUT(FieldSymbols._olog, Helpers.GLOcOPERATOR);
			oOpn.XReplQ();
			oOpn.XReplDT();
		}
		if (cType == "C")
		{
			args[3] = Helpers.XopnCount(nOrd, oOpn, false);
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Puts list code cCode with date dDate on client nAno in the group list (GOPN), unless the
	/// client already has that code on that date.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nAno", "cCode", "dDate", "cCounty" })]
	public virtual __Usual UpdateList(params __Usual[] args)
	{
		int nAno = (int)args[0];
		string cCode = IsString(args[1]) ? (string)args[1] : "";
		__Date dDate = (__Date)args[2];
		string cCounty = args.Length >= 4 && IsString(args[3]) ? (string)args[3] : "";

		if (Empty(cCode))
		{
			return false;
		}
		if ((bool)oIvGopnKsh.Seek(Str2(nAno, 7), false, false))
		{
			while (!(bool)oIvGopnKsh.EoF && __Usual.__InexactEquals(oIvGopnKsh.FIELDGET(FieldSymbols._oano), nAno))
			{
				if (__Usual.__InexactEquals(oIvGopnKsh.FIELDGET(FieldSymbols._ocode), cCode) && __Usual.__InexactEquals(oIvGopnKsh.FIELDGET(FieldSymbols._odate), dDate))
				{
					return false;
				}
				oIvGopnKsh.Skip(1);
			}
		}
		oIvGopnKsh.NoLockAppend();
		oIvGopnKsh.FIELDPUT(FieldSymbols._oano, nAno);
		oIvGopnKsh.FIELDPUT(FieldSymbols._ocode, cCode);
		oIvGopnKsh.FIELDPUT(FieldSymbols._odate, dDate);
		oIvGopnKsh.FIELDPUT(FieldSymbols._ocounty, cCounty);
		oIvGopnKsh.FIELDPUT(FieldSymbols._olog, Helpers.GLOcOPERATOR);
		oIvGopnKsh.XReplQ();
		oIvGopnKsh.XReplDT();
		return true;
	}

	/// <summary>
	/// Reads the voter data of an import row besides name and address: phone (args[2]), precinct
	/// code, township, ward and precinct (args[3] to args[6]), party (args[7]) and the districts
	/// (args[8] to args[10]); a column the file layout does not have (position 0) gives nothing.
	/// Districts the file lacks are taken from the ZIP table for the home state.
	/// </summary>
	[ClipperCallingConvention(new string[] { "aTemArr", "oParse", "cT1", "cPctCode", "cMunTwp", "cWard", "cPct", "cParty", "nCong", "nSenate", "nHouse" })]
	public virtual __Usual FillOtherData(params __Usual[] args)
	{
		__Array aTemArr = (__Array)args[0];
		VoterParse oParse = IsObject(args[1]) ? (VoterParse)__Usual.ToObject(args[1]) : new VoterParse();
		__Array aZipMatch;

		args[2] = Helpers.XFixPhone(oParse.Text(aTemArr, Globals.A_PHONE1 > 0 ? Globals.A_PHONE1 : Globals.A_PHONE));
		args[4] = oParse.Text(aTemArr, Globals.A_GEO1);
		args[5] = oParse.Text(aTemArr, Globals.A_DISTWARD);
		args[6] = oParse.Text(aTemArr, Globals.A_PRECINCT);
		args[3] = Globals.A_PRECSORT > 0 ? oParse.Text(aTemArr, Globals.A_PRECSORT) : (string)args[6];
		args[7] = oParse.Text(aTemArr, Globals.A_PARTY);
		args[8] = oParse.Number(aTemArr, Globals.A_DISTUSCONG);
		args[9] = oParse.Number(aTemArr, Globals.A_DISTSENATE);
		args[10] = oParse.Number(aTemArr, Globals.A_DISTHOUSE);
		if ((int)args[8] + (int)args[9] + (int)args[10] == 0 && Globals.A_ZIP5 > 0
			&& (Globals.A_RSTATE == 0 || __Usual.__InexactEquals(oParse.Text(aTemArr, Globals.A_RSTATE), Helpers.GLOcBRNSTATE)))
		{
			aZipMatch = Helpers.AZipFind(SubStr3(oParse.Text(aTemArr, Globals.A_ZIP5), 1, 5));
			if (!Empty(aZipMatch))
			{
				args[8] = (int)aZipMatch[4];
				args[9] = (int)aZipMatch[5];
				args[10] = (int)aZipMatch[6];
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Checks the delimited file open on pIMPORT: finds its line terminator (cLineTerm), counts
	/// its lines into nRecords (shown in oProcessed) and rewinds it. A file whose terminator is
	/// neither CR LF nor a single character cannot be read and gives false.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oHelp", "oProcessed" })]
	public virtual unsafe __Usual CheckImportCSV(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		object oHelp = nArgs >= 1 ? __Usual.ToObject(args[0]) : null;
		object oProcessed = nArgs >= 2 ? __Usual.ToObject(args[1]) : null;
		IntPtr hFile = (IntPtr)Globals.pIMPORT;

		cLineTerm = Globals.XCheckTerminator(Globals.pIMPORT, 4096);
		if (cLineTerm != "\r\n" && SLen(cLineTerm) != 1)
		{
			Helpers.MsgBox("The system cannot import a file of this type. Call tech support to see if there's an upgrade available.", "Unrecognized file type");
			return false;
		}
		if (oHelp != null)
		{
			IVarPut(oHelp, "Buffer", "Counting records . . . Please wait.");
		}
		nRecords = 0;
		while (!FEof(hFile))
		{
			DoEvents();
			if (cLineTerm == "\r\n")
			{
				FReadLine2(hFile, 4096);
			}
			else
			{
				Globals.XReadLine(Globals.pIMPORT, 4096, cLineTerm);
			}
			++nRecords;
			if (oProcessed != null)
			{
				IVarPut(oProcessed, "Buffer", Str2(nRecords, 7));
			}
		}
		XSharp.Core.Functions.FSeek(hFile, 0);
		return true;
	}

	/// <summary>
	/// Opens the file cFileName on pIMPORT for an import and checks it with CheckImportCSV (which
	/// leaves its line count in nRecords); returns 1 when it can be read, 0 when it cannot be
	/// opened or read (a message says why). The file is closed again; the import opens it itself.
	/// </summary>
	[ClipperCallingConvention(new string[] { "cFileName", "oHelp" })]
	public virtual unsafe __Usual CheckImportFile(params __Usual[] args)
	{
		string cFileName = (string)args[0];
		__Usual oHelp = args.Length >= 2 ? args[1] : __Usual._NIL;
		IntPtr hFile = FOpen2(cFileName, 0);

		if (hFile == F_ERROR)
		{
			Helpers.MsgBox("Couldn't open " + cFileName + ".  Check to see if the file is correctly named, and that it is a standard ASCII text file.", "File Open Error");
			return 0;
		}
		Globals.pIMPORT = (void*)hFile;
		lIsCSV = true;
		if (!(bool)CheckImportCSV(oHelp, __Usual._NIL))
		{
			FClose(hFile);
			Globals.pIMPORT = (void*)IntPtr.Zero;
			return 0;
		}
		FClose(hFile);
		return 1;
	}

	/// <summary>
	/// Takes the defaults of a run from the branch settings: program year (characters 18 to 22 of
	/// the setup), revenue, check and expense accounts; contributions are personal ("PC") on the
	/// category line of the committee's report (11A, or 17A for a presidential candidate).
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual SetDefaults(params __Usual[] args)
	{
		Helpers.GLOoIVBRANCH.GoTo(Helpers.GLOnBRNRECNO);
		cDefPGYR = SubStr3((string)Helpers.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20setup), 18, 5);
		cDefRev = (string)Helpers.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20rev);
		cDefChk = (string)Helpers.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20chk);
		cDefExp = (string)Helpers.GLOoIVBRANCH.FIELDGET(FieldSymbols._f20exp);
		cDefCType = "PC";
		cDefCat = Instr(Helpers.GLOcCMTETYPE, "FUMG") ? (Helpers.GLOlPRESCAND ? "17A " : "11A ") : Space(4);
		return __Usual._NIL;
	}

	/// <summary>Seconds past midnight of a time "hh:mm:ss" (or "hh:mm"), e.g. "22:07:00" is 79620.</summary>
	public static int Secs(string cTime)
	{
		string[] aParts = (cTime ?? "").Trim().Split(':');
		int nSecs = 0;
		for (int i = 0; i < 3; i++)
		{
			nSecs = nSecs * 60 + (i < aParts.Length ? (int)Val(aParts[i]) : 0);
		}
		return nSecs;
	}
}
