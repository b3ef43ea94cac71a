// VoterFileImport: the importers its dispatcher (VoterImport) calls and no file held: GeoVImport,
// FLBoEImport, NCBOEImport, NJBOEImport, NYBOEImport, OKImport, OHBOEImport and RNCHImport,
// written from their dispatcher entries, their names, the helpers the program keeps for them
// (FlCounties and FLVotes, NCBoEStructure and NCVotes, NYBoEStructure, OKInit/OKStructure and the
// election list of OKVoteHistory, OHBOE4Vote, RNCStructure) and their siblings (AristotleImport,
// OHSoSImport, VVImport): each reads the rows of the file (a table or a delimited file laid out
// as GetImportStru gives), maps them to the master fields, looks up or adds the precinct, finds
// the voter by id (or by name and address) and adds or updates the master and mailing records.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Globals = WindowCommands.Functions;
using Helpers = ZipCodes.Functions;

public partial class VoterFileImport
{
	// The layout of the file and the current row of a delimited file.
	private __Array aImportStru;
	private __Array aImportRow;
	private bool lFirstRow;
	private uint nLastFano;
	private uint nChecked;

	/// <summary>One voter as an importer reads it from a row, in the master's terms.</summary>
	protected sealed class VoterRow
	{
		public string cVoterID = "", cPrefix = "", cFirst = "", cMiddle = "", cLast = "", cSuffix = "";
		public string cAddr1 = "", cAddr2 = "", cCity = "", cState = "", cZip = "";
		public string cHouse = "", cStrDir = "", cStreet = "", cStrType = "", cStrPost = "", cApt = "";
		public string cMAddr1 = "", cMAddr2 = "", cMCity = "", cMState = "", cMZip = "";
		public string cSex = "", cDOB = "", cParty = "", cPhone = "", cVotes = "", cPoll = "", cIdInfo = "", cHousehold = "";
		public string cCounty = "", cPctCode = "", cMunTwp = "", cWard = "", cPct = "", cPctName = "";
		public __Date dRegDate;
		public int nCong, nSenate, nHouse;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual GeoVImport(params __Usual[] args) => PlainImport("GeoVoter Import", "GEOV", 0);

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NJBOEImport(params __Usual[] args) => PlainImport("New Jersey BoE Import", "NJBE", 0);

	/// <summary>Ohio county boards of elections, formats 1 to 3: the county comes from the window and the vote codes go through OHBOE4Vote.</summary>
	[ClipperCallingConvention(new string[] { "nFormat" })]
	public virtual __Usual OHBOEImport(params __Usual[] args)
	{
		int nFormat = args != null && args.Length >= 1 ? (int)args[0] : 1;
		return PlainImport("Ohio BoE Import", "OHB" + LTrim(Str2((uint)nFormat, 1)), nFormat);
	}

	/// <summary>
	/// The importers over the plain delimited layout: the person, address, registration and
	/// district columns and twelve vote columns (kept as marks, Y as X; the Ohio boards through
	/// OHBOE4Vote). nOhio > 0 takes the county from the window.
	/// </summary>
	protected virtual bool PlainImport(string cTitle, string cTag, int nOhio)
	{
		VoterRow v;

		StartRows();
		while (NextRow())
		{
			DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			v = PlainRow();
			if (nOhio > 0)
			{
				v.cCounty = PadL(AllTrim(AsString(oDCCountySLE.Buffer)), nCntyLen, "0");
			}
			v.cVotes = "";
			for (int i = 1; i <= 12; i++)
			{
				string cMark = Col("V" + LTrim(Str2((uint)i, 2)));
				v.cVotes += nOhio > 0 ? (string)OHBOE4Vote(cMark) : PadR(StrTran(Upper(SubStr3(cMark, 1, 1)), "Y", "X"), 1, " ");
			}
			v.cPctCode = Empty(v.cPct) ? "" : v.cCounty + "-" + v.cPct;
			SaveVoter(v, cTag);
		}
		return FinishRows(cTitle);
	}

	/// <summary>The person, address and district columns of the plain layout.</summary>
	protected VoterRow PlainRow()
	{
		VoterRow v = new VoterRow();
		string cCounty = Col("COUNTY");

		v.cVoterID = Col("VOTERID");
		v.cLast = Col("LASTNAME");
		v.cFirst = Col("FIRSTNAME");
		v.cMiddle = Col("MIDDLENAME");
		v.cSuffix = Col("SUFFIX");
		v.cHouse = Col("HOUSENUM");
		v.cStreet = Col("STREET");
		v.cApt = Col("APT");
		v.cAddr1 = JoinAddress(v, out v.cAddr2);
		v.cCity = Col("CITY");
		v.cState = Col("STATE");
		v.cZip = Col("ZIP");
		v.cMAddr1 = Col("MAILADDR1");
		v.cMAddr2 = Col("MAILADDR2");
		v.cMCity = Col("MAILCITY");
		v.cMState = Col("MAILSTATE");
		v.cMZip = Col("MAILZIP");
		v.cSex = Upper(SubStr3(Col("SEX"), 1, 1));
		v.cDOB = ReadDate(Col("BIRTHDATE"));
		v.dRegDate = SToD(ReadDate(Col("REGDATE")));
		v.cParty = Upper(SubStr3(Col("PARTY"), 1, 1));
		v.cCounty = IsDigit(cCounty) ? PadL(cCounty, nCntyLen, "0") : cCounty;
		v.cPct = Col("PRECINCT");
		v.cPctName = Col("PCTNAME");
		v.nCong = (int)Val(Col("CONG"));
		v.nSenate = (int)Val(Col("SENATE"));
		v.nHouse = (int)Val(Col("HOUSE"));
		v.cPhone = Helpers.XFixPhone(Col("PHONE"));
		return v;
	}

	/// <summary>
	/// Florida: the plain layout without vote columns; the county comes as the three-letter code
	/// of FlCounties and is stored as its number; the votes come from the history table, when one
	/// is given, through FLVotes (twelve elections).
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual FLBoEImport(params __Usual[] args)
	{
		__Array aCounties = (__Array)FlCounties();
		__Array aVotes = ArrayNew(12);
		bool lHistory = OpenHistory("FSSN");
		VoterRow v;

		StartRows();
		while (NextRow())
		{
			DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			v = PlainRow();
			for (int i = 0; i < (int)ALen(aCounties); i++)
			{
				if (__StringEquals(Upper(v.cCounty), (string)((__Array)aCounties[i])[0]))
				{
					v.cCounty = PadL((string)((__Array)aCounties[i])[2], nCntyLen, "0");
					break;
				}
			}
			if (lHistory)
			{
				FLVotes(v.cVoterID, aVotes);
				v.cVotes = JoinMarks(aVotes);
			}
			v.cPctCode = Empty(v.cPct) ? "" : v.cCounty + "-" + v.cPct;
			SaveVoter(v, "FLBE");
		}
		return FinishRows("Florida BoE Import");
	}

	/// <summary>
	/// North Carolina: the registration layout of NCBoEStructure(1); the votes come from the
	/// history table (layout NCBoEStructure(2)), when one is given, through NCVotes (24 elections).
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NCBOEImport(params __Usual[] args)
	{
		__Array aVotes = ArrayNew(24);
		bool lHistory = OpenHistory("VOTER_REG");
		VoterRow v;

		StartRows();
		while (NextRow())
		{
			DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			v = new VoterRow();
			v.cVoterID = Col("VOTER_REG");
			v.cPrefix = Col("PREFIX_CD");
			v.cLast = Col("LAST_NAME");
			v.cFirst = Col("FIRST_NAME");
			v.cMiddle = Col("MIDL_NAME");
			v.cSuffix = Col("SUFFIX_CD");
			v.cHouse = AllTrim(Col("HOUSE_NUM") + " " + Col("HALF_CODE"));
			v.cStrDir = Col("STREET_DIR");
			v.cStreet = Col("STREET");
			v.cStrType = Col("STRTYPE_CD");
			v.cStrPost = Col("STRSUFX_CD");
			v.cApt = AllTrim(Col("UNIT_DESIG") + " " + Col("UNIT_NUM"));
			v.cAddr1 = JoinAddress(v, out v.cAddr2);
			v.cCity = Col("RES_CITY_D");
			v.cState = Col("STATE_CD");
			v.cZip = Col("ZIP_CODE");
			v.cMAddr1 = Col("MAIL_ADDR1");
			v.cMAddr2 = Col("MAIL_ADDR2");
			v.cMCity = Col("MAIL_CITY");
			v.cMState = Col("MAIL_STATE");
			v.cMZip = Col("MAIL_ZIP");
			v.cPhone = Helpers.XFixPhone(Col("AREA_CODE") + Col("PHONE_NUM"));
			v.cParty = SubStr3(Col("PARTY_CD"), 1, 1);
			v.cSex = SubStr3(Col("SEX_CODE"), 1, 1);
			v.dRegDate = SToD(ReadDate(Col("REG_DATE")));
			v.cCounty = PadL(Col("COUNTY_ID"), nCntyLen, "0");
			v.cPct = Col("PCT_CODE");
			v.cPctName = Col("PCT_DESC");
			v.cMunTwp = Col("MUNI_DESC");
			v.cWard = Col("WARD_CODE");
			v.nCong = (int)Val(Col("CONG_DIST"));
			v.nSenate = (int)Val(Col("SEN_DIST"));
			v.nHouse = (int)Val(Col("HOUSE_DIST"));
			if (lHistory)
			{
				NCVotes(v.cVoterID, aVotes);
				v.cVotes = JoinMarks(aVotes);
			}
			v.cPctCode = Empty(v.cPct) ? "" : v.cCounty + "-" + v.cPct;
			SaveVoter(v, "NCBE");
		}
		return FinishRows("North Carolina BoE Import");
	}

	/// <summary>
	/// New York: the layout of NYBoEStructure, whose columns carry the master's own names; the
	/// county (not in the file) comes from the window.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NYBOEImport(params __Usual[] args)
	{
		VoterRow v;

		StartRows();
		while (NextRow())
		{
			DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			v = new VoterRow();
			v.cVoterID = Col("FSSN");
			v.cFirst = Col("FFIRST");
			v.cMiddle = Col("FMIDDLE");
			v.cLast = Col("FLAST");
			v.cSuffix = Col("FSUFF");
			v.cHouse = AllTrim(Col("FHOUSENUM") + " " + Col("FHSUFFIX"));
			v.cStreet = Col("FSTREET");
			v.cApt = Col("FAPT");
			v.cAddr1 = JoinAddress(v, out v.cAddr2);
			if (Empty(v.cAddr2))
			{
				v.cAddr2 = Col("FADDR2");
			}
			v.cCity = Col("FCITY");
			v.cState = Col("FSTATE");
			v.cZip = JoinZip(Col("FZIP"), Col("FZIP4"));
			v.cDOB = ReadDate(Col("FDOB"));
			v.cSex = Col("FSEX");
			v.cPhone = Helpers.XFixPhone(Col("AREA") + Col("PHONE"));
			v.dRegDate = SToD(ReadDate(Col("FREGDATE")));
			v.cParty = Col("FPARTY");
			v.cCounty = PadL(AllTrim(AsString(oDCCountySLE.Buffer)), nCntyLen, "0");
			v.cMunTwp = Col("FMUNTWP");
			v.cWard = Col("FWARD");
			v.cPct = Col("FPCT");
			v.nCong = (int)Val(Col("FCONG"));
			v.nSenate = (int)Val(Col("FSENATE"));
			v.nHouse = (int)Val(Col("FHOUSE"));
			v.cMAddr1 = Col("MAILADDR1");
			v.cMAddr2 = Col("MAILADDR2");
			v.cMCity = Col("MAILCITY");
			v.cMState = Col("MAILSTATE");
			v.cMZip = JoinZip(Col("MAILZIP"), Col("MAILZIP4"));
			v.cPctCode = Empty(v.cMunTwp + v.cWard + v.cPct) ? "" : v.cCounty + "-" + v.cMunTwp + v.cWard + v.cPct;
			SaveVoter(v, "NYBE");
		}
		return FinishRows("New York BoE Import");
	}

	/// <summary>
	/// Oklahoma registration file: the columns of OKInit/OKStructure; its ten history dates
	/// (VHn, with the method HMn) are marked at their slot in OKInit's election list, "X" in
	/// person ("IP"), "A" otherwise, and the 48 slots split into votes (1-24) and poll (25-48)
	/// as OKVoteHistory does. The county is the first two characters of the precinct.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OKImport(params __Usual[] args)
	{
		ElectionRecord election = new ElectionRecord();
		char[] aVotes;
		VoterRow v;

		OKInit();
		StartRows();
		while (NextRow())
		{
			DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			v = new VoterRow();
			v.cPct = Col("PRECINCT");
			v.cLast = Col("LASTNAME");
			v.cFirst = Col("FIRSTNAME");
			v.cMiddle = Col("MIDDLENAME");
			v.cSuffix = Col("SUFFIX");
			v.cVoterID = Col("VOTERID");
			v.cParty = SubStr3(Col("PARTY"), 1, 1);
			v.cHouse = Col("STNUM");
			v.cStrDir = Col("STDIR");
			v.cStreet = Col("STNAME");
			v.cStrType = Col("STTYPE");
			v.cApt = Col("BLDG");
			v.cAddr1 = JoinAddress(v, out v.cAddr2);
			v.cCity = Col("CITY");
			v.cState = "OK";
			v.cZip = Col("ZIP");
			v.cDOB = ReadDate(Col("DOB"));
			v.dRegDate = SToD(ReadDate(Col("REGDATE")));
			v.cMAddr1 = Col("MAILSTR1");
			v.cMAddr2 = Col("MAILSTR2");
			v.cMCity = Col("MAILCITY");
			v.cMState = Col("MAILSTATE");
			v.cMZip = Col("MAILZIP");
			v.cMunTwp = Col("MUNI");
			v.cCounty = PadL(SubStr3(v.cPct, 1, 2), nCntyLen, "0");
			aVotes = Space(48).ToCharArray();
			for (int i = 1; i <= 10; i++)
			{
				election.cDate = Col("VH" + LTrim(Str2((uint)i, 2)));
				uint nPos = Empty(election.cDate) ? 0 : AScan(aElections, new CodeBlock(new ValueMapper<__Usual, __Usual>(election.ya), " { |x| x[1] = cDate}"));
				if (nPos > 0 && nPos <= 48)
				{
					aVotes[nPos - 1] = __StringEquals(Col("HM" + LTrim(Str2((uint)i, 2))), "IP") ? 'X' : 'A';
				}
			}
			v.cVotes = new string(aVotes, 0, 24);
			v.cPoll = new string(aVotes, 24, 24);
			v.cPctCode = v.cPct;
			SaveVoter(v, "OKVR");
		}
		return FinishRows("Oklahoma Voter Import");
	}

	/// <summary>
	/// RNC household file (RNCStructure(2)): one row per household with up to four voters
	/// (RNCIDn, PFXn, FNn ... VOTERIDn) sharing the last name, address, precinct and districts.
	/// The county number is read as RNCImport reads it ((CY + 1) / 2); each voter's history
	/// columns go through Num2X.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual RNCHImport(params __Usual[] args)
	{
		string[] aHistory = { "VH04G", "VH04P", "VH04PP", "VH03G", "VH03P", "VH02G", "VH02P", "VH01G", "VH01P", "VH00G", "VH00P",
			"VH00PP", "VH99G", "VH99P", "VH98G", "VH98P", "VH97G", "VH97P", "VH96G", "VH96P", "VH96PP" };
		VoterRow v;

		StartRows();
		while (NextRow())
		{
			DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			for (int n = 1; n <= 4; n++)
			{
				string c = LTrim(Str2((uint)n, 1));
				if (Empty(Col("FN" + c)))
				{
					continue;
				}
				v = new VoterRow();
				v.cVoterID = Col("VOTERID" + c);
				if (Empty(v.cVoterID))
				{
					v.cVoterID = Col("RNCID" + c);
				}
				v.cIdInfo = Col("RNCID" + c);
				v.cHousehold = Col("HHSEQ");
				v.cPrefix = Col("PFX" + c);
				v.cFirst = Col("FN" + c);
				v.cMiddle = Col("MN" + c);
				v.cLast = Col("LN");
				v.cSuffix = Col("SFX" + c);
				v.cSex = Col("SEX" + c);
				v.cDOB = Col("BDATE" + c);
				v.cParty = Col("PARTY" + c);
				v.dRegDate = SToD(Col("RDATE" + c));
				v.cHouse = AllTrim(Col("RHNUM") + " " + Col("RHSFX"));
				v.cStrDir = Col("RSTPRE");
				v.cStreet = Col("RSTNAME");
				v.cStrType = Col("RSTTYPE");
				v.cStrPost = Col("RSTPOST");
				v.cApt = Col("RAPT");
				v.cAddr1 = JoinAddress(v, out v.cAddr2);
				v.cCity = Col("RCITY");
				v.cState = Col("RSTA");
				v.cZip = Col("RZIP5");
				v.cMAddr1 = Col("MADR1");
				v.cMAddr2 = Col("MADR2");
				v.cMCity = Col("MCITY");
				v.cMState = Col("MSTA");
				v.cMZip = JoinZip(Col("MZIP5"), Col("MZIP4"));
				v.cPhone = Helpers.XFixPhone(Col("TAC") + Col("TEL"));
				v.cCounty = PadL(LTrim(Str2((__Float)((Val(Col("CY")) + 1) / 2), (uint)nCntyLen)), nCntyLen, "0");
				v.cPctCode = Col("PR");
				v.cPct = Col("PR");
				v.cPctName = Col("PNAME");
				v.nCong = (int)Val(Col("CD"));
				v.nSenate = (int)Val(Col("SD"));
				v.nHouse = (int)Val(Col("LD"));
				foreach (string cVote in aHistory)
				{
					v.cVotes += (string)Num2X(Val(Col(cVote + c)));
				}
				SaveVoter(v, "RNCH");
			}
		}
		return FinishRows("RNC Household Import");
	}

	/// <summary>
	/// Opens the history table named in the window on oVOTES, ordered by voter id (field cKey,
	/// the order built into a .CDX of the table's name, as GAImport does); false when none is given.
	/// </summary>
	protected bool OpenHistory(string cKey)
	{
		string cFile = AllTrim(AsString(oDCVHistFileNameSLE.Buffer));
		string cIndex;
		XOrderSpec oIdx;

		if (Empty(cFile))
		{
			return false;
		}
		cIndex = StrTran(Upper(cFile), ".DBF", ".CDX");
		Globals.oVOTES = new XUseFile(cFile, __Usual._NIL, false, false, 5);
		oIdx = new XOrderSpec("ID", cIndex, cKey, new __Usual((object)new CodeBlock3(new ResultFactory<__Usual>(blockArgs => __FieldGet(cKey)), " { || _FIELD->" + cKey + " }")));
		oIdx.FileDesc = "Voter History";
		oIdx.OrderDesc = "VOTER ID";
		Globals.oVOTES.OrderListAdd(oIdx);
		Globals.oVOTES.CreateOrder();
		Globals.oVOTES.Close();
		Globals.oVOTES = new XUseFile(cFile, cIndex, false, false, 7);
		Globals.oVOTES.SetOrder("ID");
		return true;
	}

	/// <summary>
	/// Starts reading the rows: the layout of the type (GetImportStru), the next file number
	/// (after the highest of the master), the SSN order the voters are matched on (built when
	/// the master lacks it) and the counters.
	/// </summary>
	protected unsafe void StartRows()
	{
		aImportStru = (__Array)GetImportStru();
		lFirstRow = true;
		if (lIsCSV)
		{
			XSharp.Core.Functions.FSeek((IntPtr)Globals.pIMPORT, 0);
		}
		else
		{
			Globals.oIMPORT.GoTop();
		}
		if (oIvMaster.XOrderNo("SSN") == 0)
		{
			oIvMaster.Close();
			Helpers.XCdxfile("MASTER", 7);
			oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
		}
		nLastFano = 0;
		if (oIvMaster.RecCount > 0)
		{
			oIvMaster.SetOrder("FILE");
			oIvMaster.GoBottom();
			nLastFano = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
		}
		oIvMaster.SetOrder("SSN");
		nAdded = nChanged = nChecked = 0;
		lCllC = (bool)oDCCapsCBX.Checked;
		lAbortPrint = false;
		HelpText.Buffer = "Processing " + Transform((__Float)nRecords, "9,999,999") + " records in " + RTrim((string)oDCFileNameSLE.Buffer);
	}

	/// <summary>
	/// Moves to the next row: the next record of a table, the next line of a delimited file
	/// split into its columns (blank lines skipped). A first row holding the column names (its
	/// first column reads as the layout's first name) is a header and is passed over.
	/// </summary>
	protected unsafe bool NextRow()
	{
		string cLine;

		while (true)
		{
			if (lIsCSV)
			{
				if (FEof((IntPtr)Globals.pIMPORT))
				{
					return false;
				}
				cLine = cLineTerm == "\r\n" || Empty(cLineTerm) ? FReadLine2((IntPtr)Globals.pIMPORT, 4096) : Globals.XReadLine(Globals.pIMPORT, 4096, cLineTerm);
				if (Empty(cLine))
				{
					continue;
				}
				aImportRow = nDelimiter > 0 ? Helpers.XDelim2Array(cLine, nDelimiter) : Helpers.XComma2Array(cLine, false, 0);
			}
			else
			{
				if (!lFirstRow)
				{
					Globals.oIMPORT.Skip(1);
				}
				if ((bool)Globals.oIMPORT.EoF)
				{
					return false;
				}
			}
			if (lFirstRow)
			{
				lFirstRow = false;
				string cFirstName = ALen(aImportStru) > 0 ? Upper(AllTrim((string)((__Array)aImportStru[0])[0])) : "";
				if (!Empty(cFirstName) && Upper(Col(cFirstName)) == cFirstName)
				{
					continue;
				}
			}
			return true;
		}
	}

	/// <summary>The text of column cName of the current row (trimmed), "" when the file has no such column.</summary>
	protected string Col(string cName)
	{
		__Usual uValue;

		if (!lIsCSV)
		{
			if ((int)Globals.oIMPORT.FieldPos(cName) == 0)
			{
				return "";
			}
			uValue = Globals.oIMPORT.FIELDGET(cName);
			return IsNumeric(uValue) ? NTrim(uValue) : (IsDate(uValue) ? DToS((__Date)uValue) : AllTrim(AsString(uValue)));
		}
		int nCol = ColumnOf(aImportStru, cName);
		if (nCol == 0 || aImportRow == null || nCol > (int)ALen(aImportRow))
		{
			return "";
		}
		return AllTrim(AsString(aImportRow[nCol - 1]));
	}

	/// <summary>Ends the reading: closes a delimited file and tells how many rows were read, added and updated.</summary>
	protected unsafe bool FinishRows(string cTitle)
	{
		if (lIsCSV)
		{
			FClose((IntPtr)Globals.pIMPORT);
		}
		oIvMaster.Commit();
		oIvMastr2.Commit();
		PctFile.Commit();
		Helpers.MsgBox((lAbortPrint ? "ABORTED.  " : "FINISHED.  ") + LTrim(Transform((__Float)nChecked, "9,999,999")) + " records processed, " +
			LTrim(Transform((__Float)nAdded, "9,999,999")) + " added, " + LTrim(Transform((__Float)nChanged, "9,999,999")) + " updated.", cTitle);
		return !lAbortPrint;
	}

	/// <summary>
	/// Writes one voter, as the sibling importers do: the precinct is taken from the precinct
	/// table (or added to it), the voter is found by id on the SSN order, else by name and
	/// address (ChangeAdd; not under "fast", which always adds), names and residence go to a new
	/// record only, the registration, district, party and history fields to every one, and a
	/// mailing address unlike the residence to the mailing record of the file number.
	/// </summary>
	protected virtual void SaveVoter(VoterRow v, string cTag)
	{
		int nRecNo;
		uint nFano;
		string cCheckP;

		if (Empty(v.cFirst + v.cLast))
		{
			return;
		}
		if (!Empty(v.cPctCode))
		{
			if ((bool)PctFile.Seek(v.cPctCode, false, false))
			{
				v.cMunTwp = (string)PctFile.FIELDGET(FieldSymbols._fmuntwp);
				v.cWard = (string)PctFile.FIELDGET(FieldSymbols._fward);
				v.cPct = (string)PctFile.FIELDGET(FieldSymbols._fpct);
			}
			else
			{
				PctFile.NoLockAppend();
				PctFile.FIELDPUT(FieldSymbols._prec_code, v.cPctCode);
				PctFile.FIELDPUT(FieldSymbols._fcounty, v.cCounty);
				PctFile.FIELDPUT(FieldSymbols._fcntyname, Helpers.SayCounty(v.cCounty, Helpers.GLOcBRNSTATE, 0));
				PctFile.FIELDPUT(FieldSymbols._fmuntwp, v.cMunTwp);
				PctFile.FIELDPUT(FieldSymbols._fward, v.cWard);
				PctFile.FIELDPUT(FieldSymbols._fpct, v.cPct);
				PctFile.FIELDPUT(FieldSymbols._flocation, v.cPctName);
				PctFile.XReplQ();
				PctFile.XReplDT();
			}
		}
		if (!Empty(v.cMAddr1) && Upper(v.cMAddr1) == Upper(v.cAddr1))
		{
			v.cMAddr1 = v.cMAddr2 = v.cMCity = v.cMState = v.cMZip = "";
		}
		if (!Instr(v.cSex, "MF ") || Empty(v.cSex))
		{
			v.cSex = Space(1);
		}

		if ((bool)oDCFastCBX.Checked)
		{
			nRecNo = 0;
		}
		else if (!Empty(v.cVoterID) && (bool)oIvMaster.Seek(Upper(v.cVoterID), false, false))
		{
			nRecNo = (int)oIvMaster.RecNo;
		}
		else
		{
			nRecNo = Helpers.ChangeAdd(oIvMaster, "1", v.cFirst, v.cMiddle, v.cLast, v.cSuffix, v.cAddr1, v.cCity, v.cState, v.cZip, v.cVoterID, Globals.cLocCode, false, "NAME");
			oIvMaster.SetOrder("SSN");
		}
		if (lCllC)
		{
			LowCaseFields(ref v.cPrefix, ref v.cFirst, ref v.cMiddle, ref v.cLast, ref v.cSuffix, ref v.cAddr1, ref v.cAddr2, ref v.cCity, ref v.cMAddr1, ref v.cMAddr2, ref v.cMCity);
		}

		if (nRecNo == 0)
		{
			oIvMaster.NoLockAppend();
			nFano = ++nLastFano;
			oIvMaster.FIELDPUT(FieldSymbols._fano, nFano);
			oIvMaster.FIELDPUT(FieldSymbols._fedate, dToday);
			oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
			oIvMaster.FIELDPUT(FieldSymbols._flookup, Helpers.XMakeName(v.cPrefix, v.cFirst, v.cMiddle, v.cLast, v.cSuffix, 50, 5));
			oIvMaster.FIELDPUT(FieldSymbols._fpref, v.cPrefix);
			oIvMaster.FIELDPUT(FieldSymbols._ffirst, v.cFirst);
			oIvMaster.FIELDPUT(FieldSymbols._fmiddle, v.cMiddle);
			oIvMaster.FIELDPUT(FieldSymbols._flast, v.cLast);
			oIvMaster.FIELDPUT(FieldSymbols._fsuff, v.cSuffix);
			oIvMaster.FIELDPUT(FieldSymbols._fdob, v.cDOB);
			oIvMaster.FIELDPUT(FieldSymbols._faddr1, v.cAddr1);
			oIvMaster.FIELDPUT(FieldSymbols._faddr2, v.cAddr2);
			oIvMaster.FIELDPUT(FieldSymbols._fcity, v.cCity);
			oIvMaster.FIELDPUT(FieldSymbols._fstate, v.cState);
			oIvMaster.FIELDPUT(FieldSymbols._fzip, v.cZip);
			oIvMaster.FIELDPUT(FieldSymbols._fahw, "H");
			oIvMaster.FIELDPUT(FieldSymbols._fhousenum, PadL(v.cHouse, 6, " "));
			oIvMaster.FIELDPUT(FieldSymbols._fstrdir, Upper(v.cStrDir));
			oIvMaster.FIELDPUT(FieldSymbols._fstreet, Upper(v.cStreet));
			oIvMaster.FIELDPUT(FieldSymbols._fstrtype, Upper(v.cStrType));
			oIvMaster.FIELDPUT(FieldSymbols._fstrpost, Upper(v.cStrPost));
			oIvMaster.FIELDPUT(FieldSymbols._fapt, Upper(v.cApt));
			oIvMaster.XReplQ();
			oDCFxAdded.Buffer = Transform((__Float)(++nAdded), "9,999,999");
		}
		else
		{
			nFano = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
			oDCFxUpdate.Buffer = Transform((__Float)(++nChanged), "9,999,999");
		}

		oIvMaster.FIELDPUT(FieldSymbols._fssn, v.cVoterID);
		oIvMaster.FIELDPUT(FieldSymbols._fsex, v.cSex);
		oIvMaster.FIELDPUT(FieldSymbols._fparty, v.cParty);
		oIvMaster.FIELDPUT(FieldSymbols._fregdate, v.dRegDate);
		oIvMaster.FIELDPUT(FieldSymbols._fcounty, v.cCounty);
		oIvMaster.FIELDPUT(FieldSymbols._fpctcode, v.cPctCode);
		oIvMaster.FIELDPUT(FieldSymbols._fmuntwp, v.cMunTwp);
		oIvMaster.FIELDPUT(FieldSymbols._fward, v.cWard);
		oIvMaster.FIELDPUT(FieldSymbols._fpct, v.cPct);
		oIvMaster.FIELDPUT(FieldSymbols._fcong, v.nCong);
		oIvMaster.FIELDPUT(FieldSymbols._fsenate, v.nSenate);
		oIvMaster.FIELDPUT(FieldSymbols._fhouse, v.nHouse);
		oIvMaster.FIELDPUT(FieldSymbols._fupdate, Today());
		if (!Empty(v.cVotes))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fvotes, v.cVotes);
		}
		if (!Empty(v.cPoll))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fpoll, v.cPoll);
		}
		if (!Empty(v.cIdInfo))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fidinfo, v.cIdInfo);
		}
		if (!Empty(v.cHousehold))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fhousehold, v.cHousehold);
		}
		cCheckP = (string)(oIvMaster.FIELDGET(FieldSymbols._ft1) + oIvMaster.FIELDGET(FieldSymbols._ft2) + oIvMaster.FIELDGET(FieldSymbols._ft3));
		if (!Empty(v.cPhone) && !Instr(v.cPhone, cCheckP))
		{
			Helpers.XSaveAPhone(oIvMaster, "Phone", v.cPhone, Space(0));
		}
		oIvMaster.FIELDPUT(FieldSymbols._flog, cTag);
		oIvMaster.FIELDPUT(FieldSymbols.Fdt, Globals.cDATETIME);

		if (!Empty(v.cMAddr1))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fehw, "M");
			if (!(bool)oIvMastr2.Seek(nFano, false, false))
			{
				oIvMastr2.NoLockAppend();
				oIvMastr2.FIELDPUT(FieldSymbols._fano, nFano);
				oIvMastr2.FIELDPUT(FieldSymbols._fq, oIvMaster.FIELDGET(FieldSymbols._fq));
			}
			oIvMastr2.FIELDPUT(FieldSymbols._faddr1, v.cMAddr1);
			oIvMastr2.FIELDPUT(FieldSymbols._faddr2, v.cMAddr2);
			oIvMastr2.FIELDPUT(FieldSymbols._fcity, v.cMCity);
			oIvMastr2.FIELDPUT(FieldSymbols._fstate, v.cMState);
			oIvMastr2.FIELDPUT(FieldSymbols._fzip, v.cMZip);
			oIvMastr2.XReplDT();
		}
		oDCFxChecked.Buffer = Transform((__Float)(++nChecked), "9,999,999");
		oDCPrintBar.Advance(1);
	}

	/// <summary>
	/// The first address line of a voter from its parts (number, direction, street, type, post
	/// direction), with the apartment after a comma while the line stays under 35 characters,
	/// else on the second line (cAddr2), as RPVImport builds it.
	/// </summary>
	protected static string JoinAddress(VoterRow v, out string cAddr2)
	{
		string cAddr = AllTrim(v.cHouse + " " + v.cStrDir);
		cAddr = AllTrim(cAddr + " " + v.cStreet);
		cAddr = AllTrim(cAddr + " " + v.cStrType);
		cAddr = AllTrim(cAddr + " " + v.cStrPost);
		cAddr2 = "";
		if (!Empty(v.cApt))
		{
			if (SLen(cAddr + ", " + v.cApt) < 35)
			{
				cAddr = cAddr + ", " + v.cApt;
			}
			else
			{
				cAddr2 = v.cApt;
			}
		}
		return cAddr;
	}

	/// <summary>A ZIP code with its +4 part after a dash when there is one.</summary>
	protected static string JoinZip(string cZip, string cZip4) => Empty(cZip4) ? cZip : SubStr3(cZip, 1, 5) + "-" + cZip4;

	/// <summary>A date as the master keeps a birth date (YYYYMMDD) from MM/DD/YYYY, YYYY-MM-DD or YYYYMMDD.</summary>
	protected static string ReadDate(string cDate)
	{
		if (Instr("/", cDate))
		{
			return DToS(CToD(cDate));
		}
		return StrTran(cDate, "-", "");
	}

	/// <summary>The marks of a history array joined into a votes string.</summary>
	protected static string JoinMarks(__Array aVotes)
	{
		string cVotes = "";
		for (int i = 0; i < (int)ALen(aVotes); i++)
		{
			cVotes += PadR(AsString(aVotes[i]), 1, " ");
		}
		return cVotes;
	}
}
